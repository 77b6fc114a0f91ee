/*
 * Holds a re-export declaration as an XPO persistent object with parties, a customs office,
 * reference numbers, totals and a customs status, plus a consignment created alongside it and
 * owned by it. A new declaration is filled in AfterConstruction from the current user's business
 * environment, which supplies the issue place, company, employee and organisational unit, while
 * the issue date is set to the current time. The local reference number (LRN) comes from
 * GenerateLRN through an LRNGenerator bound to a per-year sequence name. That call happens either
 * explicitly via AssignLRN or automatically in OnSaving while LRN is still blank. Once a customs
 * status is attached, a validation rule blocks deletion and an appearance rule can hide the Delete
 * action.
 */
using System;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security.Strategy;
using lit.Module.Generators;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.REE
{
    /// <summary>
    /// The Delete-context rule fails whenever CustomsStatus is set. The appearance rule hides the
    /// Delete action only when that status also has a non-empty StatusCode. For example, a status
    /// with a blank code leaves Delete visible, but the deletion still fails validation.
    /// </summary>
    [NavigationItem("AES"), XafDisplayName("Reexport Declaration")]
    [DefaultProperty("LRN")]
    [RuleCriteria("AESREE-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
    [Appearance("AESREE-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    public class AESREEHeader : BaseObject, ICustomsDocument, ILRN
    {
        /// <summary>
        /// GenerateLRN creates this on first use and reuses it afterwards. As a private field it is
        /// not persisted, so each instance loaded from the database builds its own generator when
        /// first needed.
        /// </summary>
        private LRNGenerator LRNGenerator;

        /// <summary>
        /// The field initializer runs whenever an instance is constructed, including when it is
        /// loaded. The sequence name is therefore AESLRN followed by the four-digit year at
        /// construction time, not the year of IssueDate. An instance kept in memory across a year
        /// change still draws from the earlier year's sequence.
        /// </summary>
        private String sequenceName = "AESLRN" + DateTime.Now.Year;

        private SecuritySystemUser _Owner;

        private OurCompany _Company;

        private OurEmployee _Employee;

        private OurOrganisationalUnit _OrganisationalUnit;

        private string _OurReferenceNumber;

        private DateTime _IssueDate;

        private string _IssuePlace;

        private string _LRN;

        private string _MRN;

        private Boolean _StoringFlag;

        private DateTime _ReExportNotificationRegistrationDate;

        private CustomsOffice _CustomsOfficeOfExitDeclared;

        private Party _Declarant;

        private ContactPerson _DeclarantContactPerson;

        private Party _Representative;

        private RDRepresentativeStatus _RepresentativeStatus;

        private ContactPerson _RepresentativeContactPerson;

        private AESREEConsignment _Consignment;

        private decimal _CustomsValue;

        private decimal _StatisticalValue;

        private decimal _VATBase;

        private double _GrossMass;

        private double _NetMass;

        private int _NumberOfPackages;

        private CustomsStatus _CustomsStatus;

        /// <summary>
        /// XPO uses this constructor both for new objects and for loaded ones, so the creation
        /// defaults are set in AfterConstruction instead.
        /// </summary>
        public AESREEHeader(Session session)
          : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not when loading, so each new declaration
        /// receives these defaults exactly once.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // This may be null when no user context is available; in that case only the
            // consignment and IssueDate are initialised.
            CurrentUserBusinessEnvironment businessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            // The consignment is created in the same session and given its back-reference before
            // anything else, so the header and consignment are committed together.
            this.Consignment = new AESREEConsignment(this.Session);
            this.Consignment.Header = this;
            // DateTime.Now is local time and includes the time of day.
            this.IssueDate = System.DateTime.Now;
            if (businessEnvironment != null)
            {
                if (businessEnvironment.Company?.BasicData != null)
                {
                    // The Company?.BasicData test also covers a null Company, so CityName is read
                    // only when both exist.
                    this.IssuePlace = businessEnvironment.Company.BasicData.CityName;
                }
                if (businessEnvironment.Employee != null)
                {
                    // The environment's objects may belong to a different session. Re-fetching
                    // them by Oid in this object's session keeps every reference within one
                    // session, which XPO needs in order to save the links. The same applies to
                    // Company and OrganisationalUnit below.
                    this.Employee = this.Session.GetObjectByKey<OurEmployee>(businessEnvironment.Employee.Oid);
                }
                if (businessEnvironment.Company != null)
                {
                    this.Company = this.Session.GetObjectByKey<OurCompany>(businessEnvironment.Company.Oid);
                }
                if (businessEnvironment.OrganisationalUnit != null)
                {
                    this.OrganisationalUnit = this.Session.GetObjectByKey<OurOrganisationalUnit>(businessEnvironment.OrganisationalUnit.Oid);
                }
            }
        }

        /// <summary>
        /// Generates an LRN if none exists, then saves only when an LRN was actually obtained. If
        /// no EORI source is available, nothing is saved and LRN stays blank.
        /// </summary>
        public void AssignLRN()
        {
            this.GenerateLRN();
            if (!string.IsNullOrWhiteSpace(this.LRN))
            {
                // Save triggers OnSaving, which finds LRN already set and therefore does not
                // generate a second number.
                Save();
            }
        }

        /// <summary>
        /// Runs as part of saving, so a declaration committed without an LRN gets one just before
        /// it is written. The base implementation runs first.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                // An existing LRN, whether typed by the user or generated earlier, is never
                // replaced here.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    GenerateLRN();
                }
            }
            catch { throw; }
        }

        protected override void OnSaved()
        {
            try
            {
                base.OnSaved();
            }
            catch { throw; }
        }

        /// <summary>
        /// Chooses the EORI that seeds the LRN in priority order: the current user's company, then
        /// Representative, then Declarant. The first branch that applies is used and the others are
        /// ignored.
        /// </summary>
        public void GenerateLRN()
        {
            try
            {
                CurrentUserBusinessEnvironment be = litModule.CurrentUserBusinessEnvironmentObject;
                // Because the generator is created lazily, it uses the sequence name fixed at
                // construction, and it is reused by later calls on this instance.
                if (this.LRNGenerator == null)
                {
                    this.LRNGenerator = new LRNGenerator(this.sequenceName, this.Session);
                }
                // Returns without change when LRN is already set, so calls from both AssignLRN and
                // OnSaving yield at most one number.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    // The company EORI is used only when it is non-blank. Here be, Company and
                    // BasicData may each be null without throwing.
                    if (!string.IsNullOrWhiteSpace(be?.Company?.BasicData?.EORI))
                    {
                        LRN = LRNGenerator.GenerateLRN(be.Company.BasicData.EORI);
                    }
                    else if (Representative != null)
                    {
                        // Reached when the company EORI is blank or unavailable. For example, with
                        // no business environment and both parties set, Representative.EORI seeds
                        // the LRN and Declarant is not consulted.
                        LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                    }
                    else if (Declarant != null)
                    {
                        // This is the last fallback. If Declarant is null as well, LRN stays blank
                        // and the save continues with only the LRN required-field warning.
                        LRN = LRNGenerator.GenerateLRN(Declarant.EORI);
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// Stores the status supplied by the caller. From then on the class-level rules block
        /// deletion of this declaration.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        [DevExpress.Persistent.Base.NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer")]
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        public SecuritySystemUser Owner
        {
            // Hidden in every view and excluded from cloning.
            get
            {
                return this._Owner;
            }
            set
            {
                SetPropertyValue("Owner", ref this._Owner, value);
            }
        }

        /// <summary>Get / Set Company </summary>        
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company
        {
            // Hidden in every view and not copied on clone. It is set automatically in
            // AfterConstruction from the business environment, as are Employee and
            // OrganisationalUnit.
            get
            {
                return this._Company;
            }
            set
            {
                SetPropertyValue<OurCompany>("Company", ref this._Company, value);
            }
        }

        /// <summary>Get / Set Employee </summary>        
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee
        {
            // Assigned in AfterConstruction only when the environment has an employee; otherwise
            // it stays null.
            get
            {
                return this._Employee;
            }
            set
            {
                SetPropertyValue<OurEmployee>("Employee", ref this._Employee, value);
            }
        }

        /// <summary>Get / Set OrganisationalUnit </summary>        
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            // Assigned in AfterConstruction only when the environment has an organisational unit.
            get
            {
                return this._OrganisationalUnit;
            }
            set
            {
                SetPropertyValue<OurOrganisationalUnit>("OrganisationalUnit", ref this._OrganisationalUnit, value);
            }
        }

        /// <summary>Get / Set OurReferenceNumber </summary>
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(0)]
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        public string OurReferenceNumber
        {
            get
            {
                return this._OurReferenceNumber;
            }
            set
            {
                SetPropertyValue("OurReferenceNumber", ref this._OurReferenceNumber, value);
            }
        }


        /// <summary>Get / Set Issuedate </summary>
        [XafDisplayName("IssueDate")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable]
        public DateTime IssueDate
        {
            // Defaulted to the creation time in AfterConstruction. It is marked NonCloneable, so a
            // copy does not inherit the source's date.
            get
            {
                return this._IssueDate;
            }
            set
            {
                SetPropertyValue("Issuedate", ref this._IssueDate, value);
            }
        }

        /// <summary>Get / Set IssuePlace </summary>
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", 0)]
        public string IssuePlace
        {
            // Defaulted to the company's city name when that data exists. It is not marked
            // NonCloneable, so cloning copies it.
            get
            {
                return this._IssuePlace;
            }
            set
            {
                SetPropertyValue("IssuePlace", ref this._IssuePlace, value);
            }
        }

        /// <summary>Get / Set LRN </summary>
        [Size(22), Index(0)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [NonCloneable]
        [XafDisplayName("LRN")]
        [ToolTip("Local reference number (LRN)")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public string LRN
        {
            // Limited to 22 characters in storage. Its required rule is only a warning, so a save
            // without an LRN is allowed and OnSaving tries to fill it. It is not cloned, so a copy
            // receives a fresh number on its first save.
            get
            {
                return this._LRN;
            }
            set
            {
                SetPropertyValue("LRN", ref this._LRN, value);
            }
        }

        /// <summary>Get / Set MRN </summary>
        [Size(18), Index(2)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [NonCloneable]
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        public string MRN
        {
            // Limited to 18 characters in storage and not copied on clone, so a cloned declaration
            // starts without an MRN.
            get
            {
                return this._MRN;
            }
            set
            {
                SetPropertyValue("MRN", ref this._MRN, value);
            }
        }

        /// <summary>Get / Set StoringFlag </summary>
        [Index(0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [XafDisplayName("StoringFlag")]
        [ToolTip("Storing flag")]
        public Boolean StoringFlag
        {
            get
            {
                return this._StoringFlag;
            }
            set
            {
                SetPropertyValue("StoringFlag", ref this._StoringFlag, value);
            }
        }

        /// <summary>Get / Set ReExportNotificationRegistrationDate </summary>
        [XafDisplayName("ReExportNotificationRegistrationDate")]
        [ToolTip("Re-export notification registration date")]
        [VisibleInLookupListView(true)]
        [NonCloneable]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "BasicInformation", 0)]
        public DateTime ReExportNotificationRegistrationDate
        {
            get
            {
                return this._ReExportNotificationRegistrationDate;
            }
            set
            {
                SetPropertyValue("ReExportNotificationRegistrationDate", ref this._ReExportNotificationRegistrationDate, value);
            }
        }

        /// <summary>Get / Set CustomsOfficeOfExitDeclared </summary>
        [Index(2)]
        [XafDisplayName("CustomsOfficeOfExitDeclared")]
        [ToolTip("Supervising Customs Office.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Customs", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfExitDeclared
        {
            // Required only as a warning on save, so a declaration can be stored without this
            // office.
            get
            {
                return this._CustomsOfficeOfExitDeclared;
            }
            set
            {
                SetPropertyValue<CustomsOffice>("CustomsOfficeOfExitDeclared", ref this._CustomsOfficeOfExitDeclared, value);
            }
        }

        /// <summary>Get / Set Declarant </summary>
        [Index(1)]
        [XafDisplayName("Declarant")]
        [ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public Party Declarant
        {
            // Also serves as the last EORI source for GenerateLRN, used when neither the company
            // nor Representative applies.
            get
            {
                return this._Declarant;
            }
            set
            {
                SetPropertyValue<Party>("Declarant", ref this._Declarant, value);
            }
        }

        /// <summary>Get / Set DeclarantContactPerson </summary>
        [Index(2)]
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [DataSourceProperty("Declarant.ContactPerson")]
        public ContactPerson DeclarantContactPerson
        {
            // The lookup offers only the contact persons of the currently selected Declarant.
            // Changing Declarant does not clear a person who was already chosen.
            get
            {
                return this._DeclarantContactPerson;
            }
            set
            {
                SetPropertyValue<ContactPerson>("DeclarantContactPerson", ref this._DeclarantContactPerson, value);
            }
        }

        /// <summary>Get / Set Representative </summary>
        [Index(5)]
        [XafDisplayName("Representative")]
        [ToolTip("Representative")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        public Party Representative
        {
            // When the company has no usable EORI, this party's EORI takes priority over
            // Declarant's for the LRN.
            get
            {
                return this._Representative;
            }
            set
            {
                SetPropertyValue<Party>("Representative", ref this._Representative, value);
            }
        }

        /// <summary>Get / Set RepresentativeStatus </summary>
        [Index(6)]
        [XafDisplayName("RepresentativeStatus")]
        [ToolTip("Representative Status")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, TargetCriteria = "Representative")]
        public RDRepresentativeStatus RepresentativeStatus
        {
            // The warning applies only when TargetCriteria holds, that is, when Representative is
            // set. With no representative, an empty status passes.
            get
            {
                return this._RepresentativeStatus;
            }
            set
            {
                SetPropertyValue<RDRepresentativeStatus>("RepresentativeStatus", ref this._RepresentativeStatus, value);
            }
        }

        /// <summary>Get / Set RepresentativeContactPerson </summary>
        [Index(7)]
        [XafDisplayName("RepresentativeContactPerson")]
        [ToolTip("Representative Contact Person")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", 0)]
        [DataSourceProperty("Representative.ContactPerson")]
        public ContactPerson RepresentativeContactPerson
        {
            // The lookup is restricted to the selected Representative's contact persons; the
            // chosen value is kept if Representative changes.
            get
            {
                return this._RepresentativeContactPerson;
            }
            set
            {
                SetPropertyValue<ContactPerson>("RepresentativeContactPerson", ref this._RepresentativeContactPerson, value);
            }
        }

        /// <summary>Get / Set Consignment </summary>
        [ExpandObjectMembers(ExpandObjectMembers.Always), Aggregated]
        [XafDisplayName("Consignment")]
        [ToolTip("Data of goods shipment.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
        public AESREEConsignment Consignment
        {
            // Aggregated, so this header owns the consignment and its members are shown inline in
            // the header's tab group. AfterConstruction gives every new header one.
            get
            {
                return this._Consignment;
            }
            set
            {
                SetPropertyValue<AESREEConsignment>("Consignment", ref this._Consignment, value);
            }
        }

        /// <summary>Get / Set CustomsValue </summary>
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("CustomsValue")]
        [ToolTip("Customs Value")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal CustomsValue
        {
            // Read-only in the UI and displayed with two decimals, so only code can change it. The
            // same applies to StatisticalValue.
            get
            {
                return this._CustomsValue;
            }
            set
            {
                SetPropertyValue("CustomsValue", ref this._CustomsValue, value);
            }
        }

        /// <summary>Get / Set StatisticalValue </summary>
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("StatisticalValue")]
        [ToolTip("Statistical Value")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal StatisticalValue
        {
            get
            {
                return this._StatisticalValue;
            }
            set
            {
                SetPropertyValue("StatisticalValue", ref this._StatisticalValue, value);
            }
        }

        /// <summary>Get / Set VATBase </summary>
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("VATBase")]
        [ToolTip("VAT base")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal VATBase
        {
            // Unlike the other totals, it is hidden in every view, yet it is still stored as a
            // public persistent property.
            get
            {
                return this._VATBase;
            }
            set
            {
                SetPropertyValue("VATBase", ref this._VATBase, value);
            }
        }

        /// <summary>Get / Set GrossMass </summary>
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public double GrossMass
        {
            // Stored as a double rather than the decimal type used for the monetary totals;
            // read-only in the UI, like NetMass.
            get
            {
                return this._GrossMass;
            }
            set
            {
                SetPropertyValue("GrossMass", ref this._GrossMass, value);
            }
        }

        /// <summary>Get / Set NetMass </summary>
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public double NetMass
        {
            get
            {
                return this._NetMass;
            }
            set
            {
                SetPropertyValue("NetMass", ref this._NetMass, value);
            }
        }

        /// <summary>Get / Set NumberOfPackages </summary>
        [ModelDefault("EditMask", "d")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Totals", 0)]
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public int NumberOfPackages
        {
            // The edit mask d formats the value as a whole number; the property is read-only in
            // the UI.
            get
            {
                return this._NumberOfPackages;
            }
            set
            {
                SetPropertyValue("NumberOfPackages", ref this._NumberOfPackages, value);
            }
        }

        /// <summary>Get / Set CustomsStatus </summary>
        [ModelDefault("AllowEdit", "False")]
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Status", 0)]
        [NonCloneable]
        public CustomsStatus CustomsStatus
        {
            // Read-only in the UI and normally set through WriteCustomsStatus. It is not cloned,
            // so a copy starts without a status and stays deletable.
            get
            {
                return this._CustomsStatus;
            }
            set
            {
                SetPropertyValue<CustomsStatus>("CustomsStatus", ref this._CustomsStatus, value);
            }
        }
    }
}

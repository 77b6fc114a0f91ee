/*
 * Holds a persistent exit manifest header: who issued it, its reference numbers, the carrier,
 * border transport data, customs and billing statuses, and two aggregated child collections
 * (authorisations and manifest items). A new instance is prefilled from the current user's
 * business environment in AfterConstruction. ManifestReferenceNumber is filled by
 * GenerateManifestReferenceNumber through a per-instance LRNGenerator tied to a yearly sequence
 * name. That method runs from OnSaving whenever the number is blank, and from AssignLRN, which
 * also saves. The class attributes block deletion once a customs status exists and raise save
 * warnings about the carrier's identifiers and the contact's phone.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Security.Strategy;
using System.ComponentModel.DataAnnotations.Schema;
using DevExpress.ExpressApp.ConditionalAppearance;
using lit.Module.Generators;
using DevExpress.Data.Filtering;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.BusinessObjects.AES.MAN {
    /// <summary>
    /// The Delete rule fails for any non-null CustomsStatus, but the Delete action is hidden only
    /// when that status has a non-empty StatusCode. A status with an empty code therefore leaves
    /// the action visible while the rule still rejects the delete. The R0840 warning fires when the
    /// carrier has neither an EORI nor a TCUIN, which includes a null carrier, since the criteria
    /// treat the missing path as empty.
    /// </summary>
    [DefaultProperty("ManifestReferenceNumber"), NavigationItem("AES")]
    [XafDisplayName("Manifest")]
    [RuleCriteria("AESMAN-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
    [Appearance("AESMAN-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    [RuleCriteria("AESMAN-hdr-R0840-ExitCarrier", DefaultContexts.Save, "!IsNullOrEmpty(ExitCarrier.EORI) || !IsNullOrEmpty(ExitCarrier.TCUIN)", CustomMessageTemplate = "EORI ili TCUIN broj prijevoznika je obavezan podatak. Smiju se koristiti samo važeći brojevi.", UsedProperties = "ExitCarrier", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, Name = "R0840")]
    [RuleCriteria("AESMAN-hdr-ExitCarrierContactPerson-PhoneNumber-R", DefaultContexts.Save, 
        "Not IsNullOrEmpty(ExitCarrierContactPerson.PhoneNumber)", 
        CustomMessageTemplate = "Broj telefona je obavezan podatak.", 
        UsedProperties = "ExitCarrierContactPerson", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning, Name = "")]
    public class AESMANHeader : BaseObject, ICustomsDocument, IBillingStatus {

        /// <summary>
        /// The field initializer runs for every in-memory instance, including ones loaded from the
        /// database. The year comes from when the instance is created, not from IssueDate. An
        /// instance created during year Y uses "AESMANLRN" followed by Y.
        /// </summary>
        private string sequenceName = "AESMANLRN" + DateTime.Now.Year.ToString();
        /// <summary>
        /// Created lazily on the first GenerateManifestReferenceNumber call, then reused for this
        /// instance with this object's Session.
        /// </summary>
        private LRNGenerator LRNGenerator;
        public AESMANHeader(DevExpress.Xpo.Session session) : base(session) { }

        #region Overrides

        /// <summary>
        /// XPO calls this only for newly created objects, not for loaded ones, so these defaults
        /// never overwrite stored data. Employee, Company and OrganisationalUnit are re-fetched by
        /// Oid into this object's Session, because XPO references must belong to the same session
        /// as the object that holds them. Owner is not filled here.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            CurrentUserBusinessEnvironment CurrentUserBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            IssueDate = System.DateTime.Now;
            if(CurrentUserBusinessEnvironment != null) {
                if(CurrentUserBusinessEnvironment.Company?.BasicData != null) {
                    IssuePlace = CurrentUserBusinessEnvironment.Company.BasicData.CityName;
                }
                if(CurrentUserBusinessEnvironment.Employee != null) {
                    Employee = Session.GetObjectByKey<OurEmployee>(CurrentUserBusinessEnvironment.Employee.Oid);
                }
                if(CurrentUserBusinessEnvironment.Company != null) {
                    Company = Session.GetObjectByKey<OurCompany>(CurrentUserBusinessEnvironment.Company.Oid);
                }
                if(CurrentUserBusinessEnvironment.OrganisationalUnit != null) {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(CurrentUserBusinessEnvironment.OrganisationalUnit.Oid);
                }
                // The customs office is looked up by its ReferenceNumber key. If no such office
                // exists in this session, the lookup yields null and the field stays empty.
                if(CurrentUserBusinessEnvironment.OrganisationalUnit?.HomeCustomsOffice != null) {
                    CustomsOfficeOfExitActual = Session.GetObjectByKey<CustomsOffice>(CurrentUserBusinessEnvironment.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                }
            }
        }

        /// <summary>
        /// Assigns the LRN to the current declaration that is being worked on.
        /// <para>LRN is generated from the EORI of the current company, or else of the exit carrier.</para>
        /// </summary>
        public void AssignLRN() {
            // The save happens only if a number was actually produced. If neither the company nor
            // the exit carrier supplies a source, nothing is saved.
            GenerateManifestReferenceNumber();
            if(!String.IsNullOrWhiteSpace(ManifestReferenceNumber))
                Save();
        }

        /// <summary>
        /// A header saved without a reference number gets one here as a last step. If no EORI
        /// source exists, it stays blank, and the required-field rule on ManifestReferenceNumber
        /// only warns.
        /// </summary>
        protected override void OnSaving() {
            try {
                base.OnSaving();
                if(String.IsNullOrWhiteSpace(ManifestReferenceNumber))
                    GenerateManifestReferenceNumber();
            }
            catch(Exception) {
                throw;
            }
        }

        protected override void OnSaved() {
            try {
                base.OnSaved();
            }
            catch (Exception) {
                throw;
            }
        }

        #endregion

        #region methods
        /// <summary>
        /// An existing ManifestReferenceNumber is never overwritten. The current company's EORI
        /// takes precedence. Otherwise a non-null ExitCarrier's EORI is passed as is, even when it
        /// is blank. With neither source available, the number is left empty.
        /// </summary>
        public void GenerateManifestReferenceNumber() {
            try {
                CurrentUserBusinessEnvironment CurrentUserBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
                if(LRNGenerator == null)
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                if(String.IsNullOrWhiteSpace(ManifestReferenceNumber)) {
                    if(!String.IsNullOrWhiteSpace(CurrentUserBusinessEnvironment?.Company?.BasicData?.EORI))
                        // Assigns the LRN from current CC/Company
                        ManifestReferenceNumber = LRNGenerator.GenerateLRN(CurrentUserBusinessEnvironment.Company.BasicData.EORI);
                    else if(ExitCarrier != null)
                        // Assigns the LRN from the exit carrier
                        ManifestReferenceNumber = LRNGenerator.GenerateLRN(ExitCarrier.EORI);
                }
            }
            catch (Exception) {
                throw;
            }
        }

        /// <summary>
        /// CustomsStatus is read-only in the UI, so code sets it through this method. Once it is
        /// set, the Delete rule on the class rejects deletion.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus) {
            this.CustomsStatus = CustomsStatus;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Company, Owner, Employee and OrganisationalUnit are hidden from all views and are not
        /// copied by cloning. The first, third and fourth are prefilled in AfterConstruction.
        /// </summary>
        OurCompany _Company;
        [XafDisplayName("Company"), ToolTip("Company which owns this document."), DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [NonCloneable()]
        public OurCompany Company {
            get { return _Company; }
            set { SetPropertyValue<OurCompany>(nameof(Company), ref _Company, value); }
        }

        SecuritySystemUser _Owner;
        [XafDisplayName("Owner"), ToolTip("Current object owner."), DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [NonCloneable()]
        public SecuritySystemUser Owner {
            get { return _Owner; }
            set { SetPropertyValue<SecuritySystemUser>(nameof(Owner), ref _Owner, value); }
        }

        OurEmployee _Employee;
        [XafDisplayName("Employee"), ToolTip("Employee in company which owns this document."), DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [NonCloneable()]
        public OurEmployee Employee {
            get { return _Employee; }
            set { SetPropertyValue(nameof(Employee), ref _Employee, value); }
        }

        OurOrganisationalUnit _OrganisationalUnit;
        [XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document."), DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [NonCloneable()]
        public OurOrganisationalUnit OrganisationalUnit {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        }

        string _OurReferenceNumber;
        [XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number"), DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers")]
        [Index(0)]
        public string OurReferenceNumber {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
        }

        /// <summary>
        /// Set to the current date and time in AfterConstruction. NonCloneable keeps a clone from
        /// inheriting the original's date.
        /// </summary>
        DateTime _IssueDate;
        [XafDisplayName("IssueDate"), ToolTip("Date when this document was created.")]
        [NonCloneable()]
        [VisibleInLookupListView(true)]
        public DateTime IssueDate {
            get { return _IssueDate; }
            set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        }

        /// <summary>
        /// Prefilled from the company's city name when that data exists, and freely editable
        /// afterwards.
        /// </summary>
        string _IssuePlace;
        [XafDisplayName("IssuePlace"), ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        public string IssuePlace {
            get { return _IssuePlace; }
            set { SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); }
        }

        /// <summary>
        /// Displayed and edited with the general date/time pattern "G", so the time part is kept
        /// visible.
        /// </summary>
        DateTime _PresentationOfTheGoodsDateAndTime;
        [XafDisplayName("Date of presentation"), ToolTip("Date and time when goods are presented.")]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        [NonCloneable()]
        [VisibleInLookupListView(true)]
        public DateTime PresentationOfTheGoodsDateAndTime {
            get { return _PresentationOfTheGoodsDateAndTime; }
            set { SetPropertyValue(nameof(PresentationOfTheGoodsDateAndTime), ref _PresentationOfTheGoodsDateAndTime, value); }
        }

        /// <summary>
        /// NonCloneable leaves a clone blank, so its first save generates a fresh number instead of
        /// duplicating this one. The column holds 22 characters, and a missing value is only a
        /// warning on save.
        /// </summary>
        string _ManifestReferenceNumber;
        [XafDisplayName("ManifestReferenceNumber"), ToolTip("Manifest reference number"), DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers")]
        [Index(0)]
        [NonCloneable()]
        [Size(22), RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ManifestReferenceNumber {
            get { return _ManifestReferenceNumber; }
            set { SetPropertyValue(nameof(ManifestReferenceNumber), ref _ManifestReferenceNumber, value); }
        }

        bool _DiscrepanciesExist;
        [XafDisplayName("DiscrepanciesExist"), ToolTip("Discrepancies exist")]
        [Index(0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool DiscrepanciesExist {
            get { return _DiscrepanciesExist; }
            set { SetPropertyValue(nameof(DiscrepanciesExist), ref _DiscrepanciesExist, value); }
        }

        /// <summary>
        /// Aggregated means these authorisations are part of the header and are deleted with it.
        /// </summary>
        [Association("AESMANHeader - AESMANAuthorisation"), Aggregated]
        [XafDisplayName("Authorisation"), ToolTip("Authorisation")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESMANAuthorisation> Authorisation {
            get { return GetCollection<AESMANAuthorisation>(nameof(Authorisation)); }
        }

        CustomsOffice _CustomsOfficeOfExitActual;
        [XafDisplayName("CustomsOfficeOfExitActual"), ToolTip("CustomsOfficeOfExitActual")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Index(2)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Customs")]
        [NonCloneable()]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfExitActual {
            get { return _CustomsOfficeOfExitActual; }
            set { SetPropertyValue<CustomsOffice>(nameof(CustomsOfficeOfExitActual), ref _CustomsOfficeOfExitActual, value); }
        }

        /// <summary>
        /// Clearing the carrier also clears the contact person so that it cannot point at a contact
        /// of a carrier that is gone. Switching to a different non-null carrier keeps the current
        /// contact. A missing carrier is only a warning.
        /// </summary>
        Party _ExitCarrier;
        [XafDisplayName("ExitCarrier"), ToolTip("Exit carrier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants")]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [Index(1)]
        public Party ExitCarrier {
            get { return _ExitCarrier; }
            set {
                SetPropertyValue(nameof(ExitCarrier), ref _ExitCarrier, value);
                if(!IsLoading && !IsSaving && value == null)
                    ExitCarrierContactPerson = null;
            }
        }

        /// <summary>
        /// The lookup offers only the contacts in ExitCarrier.ContactPerson, so with no carrier the
        /// list has nothing to offer. The phone number of the chosen contact is checked by the
        /// class-level warning rule.
        /// </summary>
        ContactPerson _ExitCarrierContactPerson;
        [XafDisplayName("ContactPerson"), ToolTip("Exit carrier contact person")]
        [Index(2)]
        [DataSourceProperty(nameof(ExitCarrier)+"."+nameof(ContactPerson))]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants")]
        public ContactPerson ExitCarrierContactPerson
        {
            get => _ExitCarrierContactPerson;
            set => SetPropertyValue(nameof(ExitCarrierContactPerson), ref _ExitCarrierContactPerson, value);
        }

        RDTransportMode _ModeOfTransportAtTheBorder;
        [XafDisplayName("ModeOfTransportAtTheBorder"), ToolTip("ModeOfTransportAtTheBorder")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation")]
        public RDTransportMode ModeOfTransportAtTheBorder {
            get { return _ModeOfTransportAtTheBorder; }
            set { SetPropertyValue<RDTransportMode>(nameof(ModeOfTransportAtTheBorder), ref _ModeOfTransportAtTheBorder, value); }
        }

        /// <summary>
        /// The display format shows up to six decimals, while the edit mask allows three.
        /// </summary>
        decimal _GrossMass;
        [XafDisplayName("GrossMass"), ToolTip("GrossMass")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation")]
        [ModelDefault("DisplayFormat", "#,#.######"), ModelDefault("EditMask", "n3")]
        public decimal GrossMass {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        RDTypeOfIdentificationOfMeansOfTransport _ActiveBorderTransportMeansTypeOfIdentification;
        [XafDisplayName("ActiveBorderTransportMeansTypeOfIdentification"), ToolTip("ActiveBorderTransportMeansTypeOfIdentification")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDTypeOfIdentificationOfMeansOfTransport ActiveBorderTransportMeansTypeOfIdentification {
            get { return _ActiveBorderTransportMeansTypeOfIdentification; }
            set { SetPropertyValue<RDTypeOfIdentificationOfMeansOfTransport>(nameof(ActiveBorderTransportMeansTypeOfIdentification), ref _ActiveBorderTransportMeansTypeOfIdentification, value); }
        }

        string _ActiveBorderTransportMeansIdentificationNumber;
        [XafDisplayName("ActiveBorderTransportMeansIdentificationNumber"), ToolTip("ActiveBorderTransportMeansIdentificationNumber")]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans")]
        public string ActiveBorderTransportMeansIdentificationNumber {
            get { return _ActiveBorderTransportMeansIdentificationNumber; }
            set { SetPropertyValue(nameof(ActiveBorderTransportMeansIdentificationNumber), ref _ActiveBorderTransportMeansIdentificationNumber, value); }
        }

        Country _ActiveBorderTransportMeansNationality;
        [XafDisplayName("ActiveBorderTransportMeansNationality"), ToolTip("Nationality")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans")]
        public Country ActiveBorderTransportMeansNationality {
            get { return _ActiveBorderTransportMeansNationality; }
            set { SetPropertyValue<Country>(nameof(ActiveBorderTransportMeansNationality), ref _ActiveBorderTransportMeansNationality, value); }
        }

        /// <summary>
        /// The R0887 rule warns when two items in this collection share the same
        /// ManifestItemNumber. Aggregated items are deleted together with the header.
        /// </summary>
        [Association("AESMANHeader - AESMANManifestItem"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleUniqueValue("AESMAN-R0887-ManifestItem", DefaultContexts.Save, TargetPropertyName = "ManifestItemNumber", CustomMessageTemplate = "ManifestItemNumber is the sequential number of the listed items in this message.", ResultType = ValidationResultType.Warning, Name = "R0887")]
        public XPCollection<AESMANManifestItem> ManifestItem {
            get {
                return GetCollection<AESMANManifestItem>(nameof(ManifestItem));
            }
        }

        /// <summary>
        /// NonCloneable keeps a clone from inheriting the status, so the copy can still be deleted.
        /// Any non-null value blocks the Delete rule.
        /// </summary>
        CustomsStatus _CustomsStatus;
        [XafDisplayName("CustomsStatus"), ToolTip("Customs Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status")]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable()]
        public CustomsStatus CustomsStatus {
            get { return _CustomsStatus; }
            set { SetPropertyValue<CustomsStatus>(nameof(CustomsStatus), ref _CustomsStatus, value); }
        }

        /// <summary>
        /// Shown only in list views, not editable, and not copied by cloning. It is presumably set
        /// from outside the UI.
        /// </summary>
        BillingStatus _BillingStatus;
        [XafDisplayName("BillingStatus"), ToolTip("Billing Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable()]
        public BillingStatus BillingStatus {
            get { return _BillingStatus; }
            set { SetPropertyValue<BillingStatus>(nameof(BillingStatus), ref _BillingStatus, value); }
        }
        #endregion
    }
}

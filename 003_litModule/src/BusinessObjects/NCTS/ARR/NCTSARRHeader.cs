/*
 * Defines the persistent XPO business object for an arrival notification in XAF, listed under the
 * NCTS navigation group and keyed for display by its MRN. Attribute rules on the class and its
 * properties decide what may be saved or deleted and which consignment fields the detail view
 * shows. A new instance fills itself in AfterConstruction: it creates and links its own
 * consignment, stamps the issue date, and copies company, employee, organisational unit, issue
 * place and trader from the current user's business environment. Customs status cannot be edited
 * in views and is meant to be set from code through WriteCustomsStatus. Once a status is set,
 * deletion is blocked.
 */
using System;
using System.ComponentModel;

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Xpo;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    // Deleting fails while CustomsStatus is set, and the Delete action is hidden once that status
    // has a non-empty StatusCode. On save, warnings fire when SimplifiedProcedure is on and there
    // is no authorisation, or not exactly one of type C522, when it is off and any authorisation
    // exists, or when the actual destination office reference does not start with "HR". Each C0394
    // appearance rule hides a consignment location field unless the qualifier code selects it (V,
    // U, W, X, Y, Z or X/Y) or the field already holds a value. The Incident item hides while
    // IncidentFlag is false.
    [DefaultProperty("MRN")]
    [NavigationItem("NCTS"), XafDisplayName("Notification of Arrival")]
    [RuleCriteria("NCTSARR-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
    [Appearance("NCTSARR-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [RuleCriteria("NCTSARR-NR0014-hd", DefaultContexts.Save, "Authorisation[Type.Code = 'C522'].Count() = 1", SkipNullOrEmptyValues = false, TargetCriteria = "SimplifiedProcedure", CustomMessageTemplate = "Ako je pojednostavljeni postupak na odredištu, PE 12 12 Obobrenja mora sadržavati točno jedno ACE odobrenje", ResultType = ValidationResultType.Warning, UsedProperties = "Authorisation, SimplifiedProcedure", Name = "NR0014")]
    [RuleCriteria("NCTSTRA-NR0029-hd", DefaultContexts.Save, "StartsWith(CustomsOfficeOfDestinationActual.ReferenceNumber,'HR')", CustomMessageTemplate = "Prva dva znaka moraju imati vrijednost 'HR'.", ResultType = ValidationResultType.Warning, UsedProperties = "CustomsOfficeOfDestinationActual", Name = "NR0029")]
    [RuleCriteria("NCTSARR-C0102-hd-R", DefaultContexts.Save, "Authorisation.Count() > 0", SkipNullOrEmptyValues = false, TargetCriteria = "SimplifiedProcedure", CustomMessageTemplate = "Ako je pojednostavljeni postupak na odredištu, PE 12 12 Odobrenja je obavezan podatak.", ResultType = ValidationResultType.Warning, UsedProperties = "Authorisation, SimplifiedProcedure", Name = "C0102")]
    [RuleCriteria("NCTSARR-C0102-hd-N", DefaultContexts.Save, "Authorisation.Count() = 0", SkipNullOrEmptyValues = false, TargetCriteria = "Not SimplifiedProcedure", CustomMessageTemplate = "Ako je redovan postupak na odredištu, PE 12 12 Odobrenja se ne unosi.", ResultType = ValidationResultType.Warning, UsedProperties = "Authorisation, SimplifiedProcedure", Name = "C0102")]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsCustomsOffice", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsCustomsOffice", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'V' && IsNull(Consignment.LocationOfGoodsCustomsOffice)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsUN_LOCODE", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsUN_LOCODE", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'U' && IsNullOrEmpty(Consignment.LocationOfGoodsUN_LOCODE)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsGNSSLatitude", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsGNSSLatitude", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNullOrEmpty(Consignment.LocationOfGoodsGNSSLatitude)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsGNSSLongitude", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsGNSSLongitude", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNullOrEmpty(Consignment.LocationOfGoodsGNSSLongitude)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsGNSSEconomicOperator", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsGNSSEconomicOperator", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'X' && IsNull(Consignment.LocationOfGoodsGNSSEconomicOperator)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAuthorisationNumber", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAuthorisationNumber", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Y' && IsNullOrEmpty(Consignment.LocationOfGoodsAuthorisationNumber)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAddressStreetAndNumber", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAddressStreetAndNumber", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNullOrEmpty(Consignment.LocationOfGoodsAddressStreetAndNumber)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAddressPostcode", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAddressPostcode", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNullOrEmpty(Consignment.LocationOfGoodsAddressPostcode)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAddressCity", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAddressCity", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNullOrEmpty(Consignment.LocationOfGoodsAddressCity)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAddressCountry", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAddressCountry", Criteria = "Consignment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNull(Consignment.LocationOfGoodsAddressCountry)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-C0394-hdr-cs-LocationOfGoodsAdditionalIdentifier", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.LocationOfGoodsAdditionalIdentifier", Criteria = "Not (Consignment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')) && IsNullOrEmpty(Consignment.LocationOfGoodsAdditionalIdentifier)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    [Appearance("NCTSARR-cs-Incident", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignment.Incident", Criteria = "Not IncidentFlag", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    public class NCTSARRHeader : BaseObject, ICustomsDocument
    {
        // Backing fields for the properties below; they are written only through SetPropertyValue,
        // so XPO records the change and raises change notifications.
        private SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private string _OurReferenceNumber;
        private DateTime _IssueDate;
        private string _IssuePlace;
        private string _MRN;
        private DateTime _ArrivalNotificationDateAndTime;
        private bool _SimplifiedProcedure;
        private bool _IncidentFlag;
        private CustomsOffice _CustomsOfficeOfDestinationActual;
        private Party _TraderAtDestination;
        private RDLanguageCodes _CommunicationLanguageAtDestination;
        // Owned child created in AfterConstruction; the header is its only owner.
        private NCTSARRConsignment _Consignment;
        // The three totals are read-only in views, so only code can change them.
        private double _GrossMass;
        private double _NetMass;
        private int _NumberOfPackages;
        // Set through WriteCustomsStatus; the delete rule checks it.
        private CustomsStatus _CustomsStatus;

        // XPO builds objects loaded from the database through this constructor, and
        // AfterConstruction does not run for them, so the defaults below apply only to new
        // records.
        public NCTSARRHeader(Session session) : base(session) { }
        // Order matters: the consignment exists before anything else runs, so the detail view's
        // expanded Consignment members never point at null on a new record.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Static environment of the current user; it may be null, and then only consignment,
            // issue date and language get defaults.
            CurrentUserBusinessEnvironment CurrentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            // Created in the header's own Session, so it is committed together with the header.
            Consignment = new NCTSARRConsignment(Session);
            // Back reference, so the child knows its owning header.
            Consignment.Header = this;
            // Local time, including the time of day, not just the date.
            IssueDate = DateTime.Now;
            if ((CurrentUserBusinessEnvironmentObject != null))
            {
                if ((CurrentUserBusinessEnvironmentObject.Company != null)
                            && (CurrentUserBusinessEnvironmentObject.Company.BasicData != null))
                {
                    // Skipped when the company or its basic data is missing, so IssuePlace can
                    // stay empty.
                    IssuePlace = CurrentUserBusinessEnvironmentObject.Company.BasicData.CityName;
                }
                if (CurrentUserBusinessEnvironmentObject.Employee != null)
                {
                    // Reloaded by Oid in this object's Session, so the reference points to an
                    // instance from the same Session as the header, wherever the environment
                    // object came from.
                    Employee = Session.GetObjectByKey<OurEmployee>(CurrentUserBusinessEnvironmentObject.Employee.Oid);
                }
                if (CurrentUserBusinessEnvironmentObject.Company != null)
                {
                    // Same reload by Oid as for the employee.
                    Company = Session.GetObjectByKey<OurCompany>(CurrentUserBusinessEnvironmentObject.Company.Oid);
                }
                if (CurrentUserBusinessEnvironmentObject.OrganisationalUnit != null)
                {
                    // Same reload by Oid; stays null when the environment has no unit.
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(CurrentUserBusinessEnvironmentObject.OrganisationalUnit.Oid);
                }
                if ((CurrentUserBusinessEnvironmentObject.Company != null)
                            && (CurrentUserBusinessEnvironmentObject.Company.BasicData != null))
                {
                    // Uses the company's basic data key as a Party key; if no Party has that Oid,
                    // GetObjectByKey returns null and the required-field warning on
                    // TraderAtDestination fires at save.
                    TraderAtDestination = Session.GetObjectByKey<Party>(CurrentUserBusinessEnvironmentObject.Company.BasicData.Oid);
                }
            }
            // Runs even without a business environment; FindObject returns null when no language
            // record has Code "HR", and the field then stays empty.
            CommunicationLanguageAtDestination = Session.FindObject<RDLanguageCodes>(new BinaryOperator("Code", "HR"));
        }

        // Calls the base OnSaved; any exception is rethrown unchanged by the bare throw, keeping
        // its stack trace.
        protected override void OnSaved()
        {
            try
            {
                base.OnSaved();
            }
            catch (Exception e)
            {
                throw;
            }
        }

        // Entry point for code to set the status, since views cannot edit it; any non-null status
        // makes the delete rule fail, and one with a StatusCode also hides Delete.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        #region ICustomsDocument Members

        // Hidden in every view and not copied when cloning; AfterConstruction does not set it.
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public SecuritySystemUser Owner
        {
            get
            {
                return _Owner;
            }
            set
            {
                SetPropertyValue("Owner", ref _Owner, value);
            }
        }
        // Filled in AfterConstruction from the current environment; hidden in all views and not
        // copied to clones.
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company
        {
            get
            {
                return _Company;
            }
            set
            {
                SetPropertyValue("Company", ref _Company, value);
            }
        }
        // Filled from the environment's employee when one exists; hidden and not cloned.
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee
        {
            get
            {
                return _Employee;
            }
            set
            {
                SetPropertyValue("Employee", ref _Employee, value);
            }
        }
        // Filled from the environment's organisational unit when present; hidden and not cloned.
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get
            {
                return _OrganisationalUnit;
            }
            set
            {
                SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value);
            }
        }
        // Free text with no validation here; Index 0 places it before MRN in the ReferenceNumbers
        // group.
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        public string OurReferenceNumber
        {
            get
            {
                return _OurReferenceNumber;
            }
            set
            {
                SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value);
            }
        }
        // Set to DateTime.Now for new records; NonCloneable, so a copy does not take over the
        // source's date.
        [XafDisplayName("IssueDate")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [NonCloneable]
        public DateTime IssueDate
        {
            get
            {
                return _IssueDate;
            }
            set
            {
                SetPropertyValue("IssueDate", ref _IssueDate, value);
            }
        }
        // Prefilled from the company's city but editable.
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        public string IssuePlace
        {
            get
            {
                return _IssuePlace;
            }
            set
            {
                SetPropertyValue("IssuePlace", ref _IssuePlace, value);
            }
        }
        // The column holds 18 characters; a missing MRN is only a warning, so a record can be
        // saved without one.
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(2)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [NonCloneable]
        [Size(18)]
        public string MRN
        {
            get
            {
                return _MRN;
            }
            set
            {
                SetPropertyValue("MRN", ref _MRN, value);
            }
        }
        // Required, with an error and a warning range measured from today. The value is an error
        // outside two years back to six months ahead, and a warning outside one day back to seven
        // days ahead. For example, three days ago passes the error range but raises the warning;
        // three years ago is an error. An unset value is DateTime.MinValue, which the required
        // rule rejects.
        [XafDisplayName("Date of arrival")]
        [ToolTip("Arrival notification date and time")]
        [VisibleInLookupListView(true)]
        [NonCloneable]

        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        [RuleRange("NCTSARR-ArrivalNotificationDateAndTime-Range-Error", DefaultContexts.Save, "AddYears(Today(), -2)", "AddMonths(Today(), 6)", ParametersMode.Expression, ResultType = ValidationResultType.Error)]
        [RuleRange("NCTSARR-ArrivalNotificationDateAndTime-Range-Warn", DefaultContexts.Save, "AddDays(Today(), -1)", "AddDays(Today(), 7)", ParametersMode.Expression, ResultType = ValidationResultType.Warning)]
        [RuleRequiredField("NCTSARR-ArrivalNotificationDateAndTime-R", DefaultContexts.Save)]
        public DateTime ArrivalNotificationDateAndTime
        {
            get
            {
                return _ArrivalNotificationDateAndTime;
            }
            set
            {
                SetPropertyValue("ArrivalNotificationDateAndTime", ref _ArrivalNotificationDateAndTime, value);
            }
        }
        // Selects which authorisation rules apply. When true, the class-level rules require at
        // least one authorisation and exactly one of type C522. When false, there must be none.
        [XafDisplayName("SimplifiedProcedure")]
        [ToolTip("Simplified procedure")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool SimplifiedProcedure
        {
            get
            {
                return _SimplifiedProcedure;
            }
            set
            {
                SetPropertyValue("SimplifiedProcedure", ref _SimplifiedProcedure, value);
            }
        }
        // While false, the class-level appearance rule hides the consignment's Incident item in
        // the detail view.
        [XafDisplayName("IncidentFlag")]
        [ToolTip("Incident flag")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool IncidentFlag
        {
            get
            {
                return _IncidentFlag;
            }
            set
            {
                SetPropertyValue("IncidentFlag", ref _IncidentFlag, value);
            }
        }
        // Aggregated, so authorisations belong to this header and are edited inside it;
        // GetCollection returns the association collection that the class-level Count() rules
        // check.
        [XafDisplayName("Authorisation")]
        [ToolTip("Authorisation")]
        [Association("NCTSARRHeader - NCTSARRAuthorisation"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<NCTSARRAuthorisation> Authorisation
        {
            get
            {
                return GetCollection<NCTSARRAuthorisation>("Authorisation");
            }
        }
        // Missing values give only a warning, and a class-level rule adds a warning when the
        // reference number does not start with "HR".
        [XafDisplayName("CustomsOfficeOfDestinationActual")]
        [ToolTip("CUSTOMS OFFICE OF DESTINATION (ACTUAL)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
        [Index(1)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfDestinationActual
        {
            get
            {
                return _CustomsOfficeOfDestinationActual;
            }
            set
            {
                SetPropertyValue("CustomsOfficeOfDestinationActual", ref _CustomsOfficeOfDestinationActual, value);
            }
        }
        // Defaults to the Party matching the company's basic data; the required rule has no
        // context given and only warns.
        [XafDisplayName("TraderAtDestination")]
        [ToolTip("Trader at destination")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [Index(1)]
        public Party TraderAtDestination
        {
            get
            {
                return _TraderAtDestination;
            }
            set
            {
                SetPropertyValue("TraderAtDestination", ref _TraderAtDestination, value);
            }
        }
        // Defaults to the language record with Code "HR" when one exists.
        [XafDisplayName("CommunicationLanguageAtDeparture")]
        [ToolTip("Communication language at departure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDLanguageCodes CommunicationLanguageAtDestination
        {
            get
            {
                return _CommunicationLanguageAtDestination;
            }
            set
            {
                SetPropertyValue("CommunicationLanguageAtDestination", ref _CommunicationLanguageAtDestination, value);
            }
        }
        // ExpandObjectMembers.Always puts the consignment's own properties directly into this
        // detail view. That is why the class-level appearance rules target paths such as
        // Consignment.LocationOfGoodsUN_LOCODE. Aggregated ties the child's lifetime to the
        // header.
        [XafDisplayName("Consignment")]
        [ToolTip("Consignment")]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        [DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Aggregated]
        public NCTSARRConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue("Consignment", ref _Consignment, value);
            }
        }
        // Not editable in views; only code can change it.
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double GrossMass
        {
            get
            {
                return _GrossMass;
            }
            set
            {
                SetPropertyValue("GrossMass", ref _GrossMass, value);
            }
        }
        // Not editable in views; shown beside GrossMass in the Totals group.
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double NetMass
        {
            get
            {
                return _NetMass;
            }
            set
            {
                SetPropertyValue("NetMass", ref _NetMass, value);
            }
        }
        // Integer display mask "d"; not editable in views.
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        [ModelDefault("EditMask", "d")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public int NumberOfPackages
        {
            get
            {
                return _NumberOfPackages;
            }
            set
            {
                SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value);
            }
        }
        // Not editable in views and not copied to clones, so a copied document starts without a
        // status and can still be deleted.
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public CustomsStatus CustomsStatus
        {
            get
            {
                return _CustomsStatus;
            }
            set
            {
                SetPropertyValue("CustomsStatus", ref _CustomsStatus, value);
            }
        }
        #endregion


    }
}

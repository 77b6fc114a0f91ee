/*
 * Holds one persistent XPO request document for a shipment. It carries header data on parties,
 * transport, customs and permits, plus an aggregated collection of shipment items.
 * AfterConstruction prefills a new document from the current user's business environment. After
 * that, TypeofRequest drives two things: the class-level Appearance rules that hide detail view
 * fields, and the TargetCriteria of the save-time validation rules. Almost all of those rules only
 * warn; the class-level request type check is the one rule declared without a warning result. The
 * Manufacturer and CountryOfOrigin setters write into the item collection, and the Driver setter
 * copies a display name; each of these side effects is skipped while XPO loads or saves the
 * object.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.GSI
{
    // The RuleCriteria fails on save while TypeofRequest is still zero, which is the value a new
    // object has until a request type is picked. Because it has no ResultType, it reports at the
    // default error level and blocks the save instead of only warning. SkipNullOrEmptyValues =
    // false makes it run even when the value counts as empty. DefaultProperty makes
    // GSIReferenceNumber the text that stands for a document in captions and lookups.
    [NavigationItem("Documents")]
    [XafDisplayName("GSI Request")]
    [DefaultProperty("GSIReferenceNumber")]
    [RuleCriteria("GSI-basic-hdr-TypeOfRequest", DefaultContexts.Save, "TypeofRequest > 0",
    "Vrsta zahtjeva je obavezan podatak", SkipNullOrEmptyValues = false)]
    [Appearance("GSI-specific-hdr-ShippmentWillBePlaced",
       AppearanceItemType = "ViewItem",
       Context = "DetailView",
       TargetItems = "ShippmentWillBePlaced",
       Criteria = "not (TypeofRequest in (1,2))",
       Visibility = ViewItemVisibility.Hide)]
    [Appearance("GSI-specific-hdr-Poison-Radiation",
       AppearanceItemType = "ViewItem",
       Context = "DetailView",
       TargetItems = "PermitClass, PermitReferenceNumber, MovementType, MovementTypePropertyWrapper, CustomsOfficeOfEntry, CustomsOfficeOfExit,Itinerary",
       Criteria = "not (TypeofRequest in (3,4))",
       Visibility = ViewItemVisibility.Hide)]
    [Appearance("GSI-specific-hdr-Poison",
       AppearanceItemType = "ViewItem",
       Context = "DetailView",
       TargetItems = "TravelStartDateAndTime",
       Criteria = "not (TypeofRequest in (3))",
       Visibility = ViewItemVisibility.Hide)]
    [Appearance("GSI-specific-hdr-Radiation",
       AppearanceItemType = "ViewItem",
       Context = "DetailView",
       TargetItems = "TransportIndexOfRadiation, BillOfLading, BillOfLadingReferenceNumber",
       Criteria = "not (TypeofRequest in (4))",
       Visibility = ViewItemVisibility.Hide)]
    public class GSIRequestShipment : BaseObject
    {
        /// <summary>
        /// Backing fields for the persistent properties below. Each is written only through
        /// SetPropertyValue in its setter, so XPO records the change and raises the property change
        /// notification that views and appearance rules react to.
        /// </summary>
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private string _GSIReferenceNumber;
        private string _OurReferenceNumber;
        private DateTime _IssueDate;
        private string _IssuePlace;
        private TypeofRequest _TypeofRequest;
        private Party _Importer;
        private ContactPerson _ImporterContactPerson;
        private Party _Consignee;
        private Party _Consignor;
        private string _ConsignorInvoiceNumber;
        private Party _Carrier;
        private string _TravelDocumentNumber;
        private GSIMeansOfTransport _TransportMeansType;
        private string _TransportMeansReferenceNumber;
        private ContactPerson _Driver;
        private string _DriverName;
        private Party _Representative;
        private ContactPerson _RepresentativeContactPerson;
        private decimal _Fees;
        private decimal _Wages;
        private string _Attachments;
        private DateTime _DateOfArrival;
        private CustomsOffice _CustomsOfficeOfPresentation;
        private string _CustomsDeclarationReferenceNumber;
        private string _ConsignmentReferenceNumberUCR;
        private DateTime _ConsignmentReferenceNumberDate;
        private DateTime _CustomsDeclarationDate;
        private string _ShippmentWillBePlaced;
        private string _PermitClass;
        private string _PermitReferenceNumber;
        private MovementType _MovementType;
        private CustomsOffice _CustomsOfficeOfEntry;
        private CustomsOffice _CustomsOfficeOfExit;
        private string _Itinerary;
        private DateTime _TravelStartDateAndTime;
        private string _TransportIndexOfRadiation;
        private string _BillOfLading;
        private string _BillOfLadingReferenceNumber;
        private Country _CountryOfDispatch;
        private DateTime _ReadyForInspectionDate;
        private Party _Manufacturer;
        private Country _CountryOfOrigin;
        /// <summary>
        /// XPO binds every instance to the Session passed here. Objects assigned to reference
        /// properties of this document must come from that same session.
        /// </summary>
        public GSIRequestShipment(DevExpress.Xpo.Session session) : base(session) { }

        /// <summary>
        /// XPO calls this once for a newly created object, not when an existing one is loaded, so
        /// the defaults below never overwrite stored values.
        /// </summary>
        public override void AfterConstruction()
        {
            // The base call comes first so base initialization is complete before any property
            // here is assigned.
            base.AfterConstruction();
            // The environment can be null. In that case only IssueDate and the default Attachments
            // text are set, and the ownership references stay null.
            var env = litModule.CurrentUserBusinessEnvironmentObject;

            // Local date and time of creation, including the time of day.
            IssueDate = DateTime.Now;

            if (env != null)
            {
                // Both Company and its BasicData must be present before the city name is read;
                // otherwise IssuePlace stays empty for the user to fill in.
                if (env.Company != null && env.Company.BasicData != null)
                {
                    IssuePlace = env.Company.BasicData.CityName;
                }
                if (env.Employee != null)
                {
                    // The environment object is not assigned directly. The object with the same
                    // Oid is loaded into this document's own Session, because XPO does not allow a
                    // reference to an object that belongs to a different session. If no row with
                    // that key exists, the property receives null.
                    Employee = Session.GetObjectByKey<OurEmployee>(env.Employee.Oid);
                }
                if (env.Company != null)
                {
                    Company = Session.GetObjectByKey<OurCompany>(env.Company.Oid);
                }
                if (env.OrganisationalUnit != null)
                {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(env.OrganisationalUnit.Oid);
                }
            }
            // The default text lists three documents, one per line, joined with CR LF. The
            // multi-line Attachments editor shows them as separate rows, and the user can edit the
            // text freely afterwards.
            Attachments = "Kopiju računa isporučioca" + "\r\n" + "Graničnu prijavu za uvoz robe" + "\r\n" + "Ulaznicu porte u krug carinske ispostave";
        }

        /// <summary>
        /// Hidden in list, detail and lookup views, so users cannot edit it through this class's
        /// views. NonCloneable keeps a copied document from inheriting the original's owner.
        /// </summary>
        [XafDisplayName("Owner"), ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
        {
            get
            {
                return _Owner;
            }
            set
            {

                // SetPropertyValue only marks the object modified and notifies listeners when the
                // new value differs from the stored one.
                SetPropertyValue("Owner", ref _Owner, value);
            }
        }

        /// <summary>
        /// Filled from the business environment in AfterConstruction and hidden in every view.
        /// NonCloneable means a copy does not take over the original's company.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [XafDisplayName("Company"), ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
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

        /// <summary>
        /// Set the same way as Company, from the environment's employee reloaded in this document's
        /// session. Hidden in every view and not cloned.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [XafDisplayName("Employee"), ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 100)]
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

        /// <summary>
        /// Set from the environment's organisational unit in AfterConstruction. Hidden in every
        /// view and not cloned, like Company and Employee.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        [XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer", 100)]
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

        /// <summary>
        /// Used as the document's display text through DefaultProperty. NonCloneable, so a copied
        /// document starts without this number and needs its own.
        /// </summary>
        [XafDisplayName("GSIReferenceNumber"), ToolTip("GSI Reference Number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0),NonCloneable]
        public string GSIReferenceNumber
        {
            get
            {
                return _GSIReferenceNumber;
            }
            set
            {
                SetPropertyValue("GSIReferenceNumber", ref _GSIReferenceNumber, value);
            }
        }

        /// <summary>
        /// Unlike GSIReferenceNumber, this number has no NonCloneable attribute and is carried over
        /// when a document is copied.
        /// </summary>
        [XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number")]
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

        /// <summary>
        /// Defaults to the creation time set in AfterConstruction. It is excluded from cloning, so
        /// a copy does not take over the original's date. The required-field rule only warns.
        /// </summary>
        [XafDisplayName("Datum"), ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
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

        /// <summary>
        /// Defaults to the company's city in AfterConstruction when that data exists. A missing
        /// value produces a warning on save.
        /// </summary>
        [XafDisplayName("Mjesto"), ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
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

        /// <summary>
        /// ImmediatePostData posts a change at once, so the class-level Appearance rules are
        /// evaluated again while the user edits. With 3, ShippmentWillBePlaced and the BillOfLading
        /// group are hidden while the permit, customs office, itinerary and TravelStartDateAndTime
        /// items stay visible. With 4, TravelStartDateAndTime is hidden as well and the radiation
        /// and BillOfLading items appear. With 1 or 2, only ShippmentWillBePlaced remains among the
        /// type-specific items. The Appearance rule names read Poison and Radiation, but the code
        /// only tests these numbers.
        /// </summary>
        [XafDisplayName("VrstaZahtjeva"), ToolTip("Vrsta zahtjeva za sanitarni pregled")]
        [VisibleInLookupListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [ImmediatePostData()]
        public TypeofRequest TypeofRequest
        {
            get
            {
                return _TypeofRequest;
            }
            set
            {
                SetPropertyValue("TypeofRequest", ref _TypeofRequest, value);
            }
        }

        /// <summary>
        /// The required-field rule here names no context and only warns, so a missing importer does
        /// not block a save.
        /// </summary>
        [XafDisplayName("Importer"), ToolTip("Party which imports goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0), RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public Party Importer
        {
            get
            {
                return _Importer;
            }
            set
            {
                SetPropertyValue("Importer", ref _Importer, value);
            }
        }

        /// <summary>
        /// The lookup offers the entries of the selected Importer's ContactPerson member. Choose
        /// Importer first for a meaningful list.
        /// </summary>
        [XafDisplayName("ContactPerson"), ToolTip("Importer contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(2)]
        [DataSourceProperty("Importer.ContactPerson")]
        public ContactPerson ImporterContactPerson
        {
            get
            {
                return _ImporterContactPerson;
            }
            set
            {
                SetPropertyValue("ImporterContactPerson", ref _ImporterContactPerson, value);
            }
        }

        [XafDisplayName("Consignee"), ToolTip("Party which receives goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0)]
        public Party Consignee
        {
            get
            {
                return _Consignee;
            }
            set
            {
                SetPropertyValue("Consignee", ref _Consignee, value);
            }
        }

        [XafDisplayName("Consignor"), ToolTip("Party which sends goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0), RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public Party Consignor
        {
            get
            {
                return _Consignor;
            }
            set
            {
                SetPropertyValue("Consignor", ref _Consignor, value);
            }
        }

        /// <summary>
        /// Size sets the stored column length to 255 characters instead of XPO's default string
        /// size.
        /// </summary>
        [XafDisplayName("ConsignorInvoiceNumber"), ToolTip("Reference number of invoice issued by consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [Size(255)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ConsignorInvoiceNumber
        {
            get { return _ConsignorInvoiceNumber; }
            set { SetPropertyValue("ConsignorInvoiceNumber", ref _ConsignorInvoiceNumber, value); }
        }

        /// <summary>
        /// Required only for request types 3 and 4. Unlike the permit fields, it has no Appearance
        /// rule and is shown for every type.
        /// </summary>
        [XafDisplayName("Carrier"), ToolTip("Party which transports goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        public Party Carrier
        {
            get
            {
                return _Carrier;
            }
            set
            {
                SetPropertyValue("Carrier", ref _Carrier, value);
            }
        }

        /// <summary>
        /// Required, as a warning, only when TypeofRequest is 3 or 4. It is visible for every type.
        /// </summary>
        [XafDisplayName("TravelDocumentNumber"), ToolTip("Travel Document Number")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [Size(255)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        public string TravelDocumentNumber
        {
            get
            {
                return _TravelDocumentNumber;
            }
            set
            {
                SetPropertyValue("TravelDocumentNumber", ref _TravelDocumentNumber, value);
            }
        }

        /// <summary>
        /// Required for every request type, though only as a warning on save.
        /// </summary>
        [XafDisplayName("TransportMeansType"), ToolTip("Type of transport means.")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        public GSIMeansOfTransport TransportMeansType
        {
            get
            {
                return _TransportMeansType;
            }
            set
            {
                SetPropertyValue("TransportMeansType", ref _TransportMeansType, value);
            }
        }

        /// <summary>
        /// Stored with a 70-character limit. A missing value gives a save warning for any request
        /// type.
        /// </summary>
        [XafDisplayName("TransportMeansReferenceNumber"), ToolTip("Reference Number of transport means.")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [Size(70)]
        public string TransportMeansReferenceNumber
        {
            get
            {
                return _TransportMeansReferenceNumber;
            }
            set
            {
                SetPropertyValue("TransportMeansReferenceNumber", ref _TransportMeansReferenceNumber, value);
            }
        }

        /// <summary>
        /// The rules on Driver and DriverName form a pair: for types 3 and 4, each is demanded only
        /// while the other is empty. Either one therefore satisfies both. Example: with type 3,
        /// Driver null and DriverName empty, both rules warn. Typing a name alone clears both
        /// warnings. The lookup draws its choices from the selected Carrier's ContactPerson member.
        /// </summary>
        [XafDisplayName("Driver"), ToolTip("Driver")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Index(2)]
        [DataSourceProperty("Carrier.ContactPerson")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4) && IsNullOrEmpty(DriverName)")]
        public ContactPerson Driver
        {
            get
            {
                return _Driver;
            }
            set
            {
                SetPropertyValue("Driver", ref _Driver, value);
                // This guard keeps the copy from running while XPO fills the property from the
                // database or during saving. Without it, loading a document would overwrite a
                // stored DriverName with the current DisplayName.
                if (!IsLoading && !IsSaving)
                {
                    // Picking a contact replaces any typed name with that contact's DisplayName.
                    // Clearing Driver sets DriverName to an empty string rather than null;
                    // IsNullOrEmpty in the Driver rule treats both alike.
                    DriverName = value?.DisplayName ?? "";
                }
            }
        }

        /// <summary>
        /// Free-text name used when no Driver contact is chosen. Editing it does not change Driver,
        /// so the two can disagree after a manual edit.
        /// </summary>
        [XafDisplayName("DriverName"), ToolTip("First and family name of driver")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Size(255)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4) && IsNull(Driver)")]
        public string DriverName
        {
            get
            {
                return _DriverName;
            }
            set
            {
                SetPropertyValue("DriverName", ref _DriverName, value);
            }
        }
        
        /// <summary>
        /// Required for every request type, as a warning only. It is visible only in detail views.
        /// </summary>
        [XafDisplayName("Representative"), ToolTip("Representative")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(5), RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public Party Representative
        {
            get
            {
                return _Representative;
            }
            set
            {
                SetPropertyValue("Representative", ref _Representative, value);
            }
        }

        /// <summary>
        /// The lookup is limited to the ContactPerson entries of the chosen Representative. The
        /// field itself is optional.
        /// </summary>
        [XafDisplayName("RepresentativeContactPerson"), ToolTip("Representative Contact Person")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [Index(7)]
        [DataSourceProperty("Representative.ContactPerson")]
        public ContactPerson RepresentativeContactPerson
        {
            get
            {
                return _RepresentativeContactPerson;
            }
            set
            {
                SetPropertyValue("RepresentativeContactPerson", ref _RepresentativeContactPerson, value);
            }
        }

        /// <summary>
        /// The standard "n" format shows and edits the amount with the culture's group separators
        /// and default decimal digits, for example 1234.5 displays as 1,234.50 under an English
        /// culture.
        /// </summary>
        [XafDisplayName("Fees"), ToolTip("Fees")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Fees
        {
            get
            {
                return _Fees;
            }
            set
            {
                SetPropertyValue("Fees", ref _Fees, value);
            }
        }

        /// <summary>
        /// Same numeric display and edit format as Fees. It has no validation rule, so zero is
        /// accepted.
        /// </summary>
        [XafDisplayName("Wages"), ToolTip("Wages")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Wages
        {
            get
            {
                return _Wages;
            }
            set
            {
                SetPropertyValue("Wages", ref _Wages, value);
            }
        }

        /// <summary>
        /// Holds up to 2048 characters and is shown as a four-row editor. New documents start with
        /// the three-line default text set in AfterConstruction.
        /// </summary>
        [XafDisplayName("Attachments")]
        [ToolTip("Attached documents")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [Size(2048), ModelDefault("RowCount", "4")]
        public string Attachments
        {
            get
            {
                return _Attachments;
            }
            set
            {
                SetPropertyValue("Attachments", ref _Attachments, value);
            }
        }
        /// <summary>
        /// A missing value gives a save warning for every request type.
        /// </summary>
        [XafDisplayName("DateOfArrival"), ToolTip("Datum dolaska.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public DateTime DateOfArrival
        {
            get
            {
                return _DateOfArrival;
            }
            set
            {
                SetPropertyValue("DateOfArrival", ref _DateOfArrival, value);
            }
        }

        /// <summary>
        /// Demanded only for request types 1 and 2, the same set for which ShippmentWillBePlaced is
        /// visible. It has no Appearance rule, so it is shown for all types.
        /// </summary>
        [XafDisplayName("CustomsOfficeOfPresentation"), ToolTip("Customs office of presentation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
        [Index(1)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (1,2)")]
        public CustomsOffice CustomsOfficeOfPresentation
        {
            get
            {
                return _CustomsOfficeOfPresentation;
            }
            set
            {
                SetPropertyValue("CustomsOfficeOfPresentation", ref _CustomsOfficeOfPresentation, value);
            }
        }

        /// <summary>
        /// Required for types 1, 2 and 3, but not 4. This set differs from every Appearance rule,
        /// so the field stays visible for all types.
        /// </summary>
        [XafDisplayName("CustomsDeclarationReferenceNumber"), ToolTip("CustomsDeclarationReferenceNumber")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (1,2,3)")]
        [Size(120)]
        public string CustomsDeclarationReferenceNumber
        {
            get
            {
                return _CustomsDeclarationReferenceNumber;
            }
            set
            {
                SetPropertyValue("CustomsDeclarationReferenceNumber", ref _CustomsDeclarationReferenceNumber, value);
            }
        }

        /// <summary>
        /// Limited to 35 characters and not validated.
        /// </summary>
        [XafDisplayName("ConsignmentReferenceNumber"), ToolTip("Unique Consignment Reference Number (UCR)")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [Size(35)]
        public string ConsignmentReferenceNumberUCR
        {
            get
            {
                return _ConsignmentReferenceNumberUCR;
            }
            set
            {
                SetPropertyValue("ConsignmentReferenceNumberUCR", ref _ConsignmentReferenceNumberUCR, value);
            }
        }

        [XafDisplayName("ConsignmentDate"), ToolTip("Unique Consignment Reference Number (UCR)")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        public DateTime ConsignmentReferenceNumberDate
        {
            get
            {
                return _ConsignmentReferenceNumberDate;
            }
            set
            {
                SetPropertyValue("ConsignmentReferenceNumberDate", ref _ConsignmentReferenceNumberDate, value);
            }
        }

        /// <summary>
        /// A missing value warns on save regardless of request type.
        /// </summary>
        [XafDisplayName("CustomsDeclarationDate"), ToolTip("CustomsDeclarationDate")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public DateTime CustomsDeclarationDate
        {
            get
            {
                return _CustomsDeclarationDate;
            }
            set
            {
                SetPropertyValue("CustomsDeclarationDate", ref _CustomsDeclarationDate, value);
            }
        }

        /// <summary>
        /// The rule's set (1, 2) matches the Appearance rule that hides this field for other types.
        /// A user is never warned about a field they cannot see.
        /// </summary>
        [XafDisplayName("ShippmentWillBePlaced"), ToolTip("ShippmentWillBePlaced")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (1,2)")]
        [Size(70)]
        public string ShippmentWillBePlaced
        {
            get
            {
                return _ShippmentWillBePlaced;
            }
            set
            {
                SetPropertyValue("ShippmentWillBePlaced", ref _ShippmentWillBePlaced, value);
            }
        }

        /// <summary>
        /// This field and the other permit, movement, customs office and itinerary fields are
        /// demanded for types 3 and 4. They are hidden for every other type, so the warnings and
        /// the visible fields line up.
        /// </summary>
        [XafDisplayName("PermitClass"), ToolTip("PermitClass")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        [Size(120)]
        public string PermitClass
        {
            get
            {
                return _PermitClass;
            }
            set
            {
                SetPropertyValue("PermitClass", ref _PermitClass, value);
            }
        }

        [XafDisplayName("PermitReferenceNumber"), ToolTip("PermitReferenceNumber")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        [Size(120)]
        public string PermitReferenceNumber
        {
            get
            {
                return _PermitReferenceNumber;
            }
            set
            {
                SetPropertyValue("PermitReferenceNumber", ref _PermitReferenceNumber, value);
            }
        }

        /// <summary>
        /// The comparison warns while MovementType is still its zero value, the default for a new
        /// object, but only when TypeofRequest is 3 or 4.
        /// </summary>
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleValueComparison(ValueComparisonType.NotEquals, 0, ResultType = ValidationResultType.Warning,
           TargetCriteria = "TypeofRequest in (3,4)")]
        public MovementType MovementType
        {
            get
            {
                return _MovementType;
            }
            set
            {
                SetPropertyValue("MovementType", ref _MovementType, value);
            }
        }

        /// <summary>
        /// Required as a warning for types 3 and 4 and hidden for the other types.
        /// </summary>
        [XafDisplayName("CustomsOfficeOfEntry"), ToolTip("Customs Office Of Entry")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        public CustomsOffice CustomsOfficeOfEntry
        {
            get
            {
                return _CustomsOfficeOfEntry;
            }
            set
            {
                SetPropertyValue("CustomsOfficeOfEntry", ref _CustomsOfficeOfEntry, value);
            }
        }

        /// <summary>
        /// Same rule and visibility as CustomsOfficeOfEntry: warned about for 3 and 4, hidden
        /// otherwise.
        /// </summary>
        [XafDisplayName("CustomsOfficeOfExit"), ToolTip("Customs Office Of Exit")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        public CustomsOffice CustomsOfficeOfExit
        {
            get
            {
                return _CustomsOfficeOfExit;
            }
            set
            {
                SetPropertyValue("CustomsOfficeOfExit", ref _CustomsOfficeOfExit, value);
            }
        }

        /// <summary>
        /// Limited to 70 characters. It is required for types 3 and 4, the same set in which it is
        /// visible.
        /// </summary>
        [XafDisplayName("Itinerary"), ToolTip("Itinerary")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3,4)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [Size(70)]
        public string Itinerary
        {
            get
            {
                return _Itinerary;
            }
            set
            {
                SetPropertyValue("Itinerary", ref _Itinerary, value);
            }
        }

        /// <summary>
        /// The only field tied to type 3 alone. Both its rule and its Appearance rule use the set
        /// (3), so with type 4 it is neither shown nor demanded.
        /// </summary>
        [XafDisplayName("TravelStartDateAndTime"), ToolTip("Date when this document was created.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (3)")]
        public DateTime TravelStartDateAndTime
        {
            get
            {
                return _TravelStartDateAndTime;
            }
            set
            {
                SetPropertyValue("TravelStartDateAndTime", ref _TravelStartDateAndTime, value);
            }
        }

        /// <summary>
        /// This field and the two BillOfLading fields are demanded only for type 4, the one type
        /// for which their Appearance rule shows them.
        /// </summary>
        [XafDisplayName("TransportIndexOfRadiation"), ToolTip("Transport index of radiation")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (4)")]
        [Size(120)]
        public string TransportIndexOfRadiation
        {
            get
            {
                return _TransportIndexOfRadiation;
            }
            set
            {
                SetPropertyValue("TransportIndexOfRadiation", ref _TransportIndexOfRadiation, value);
            }
        }

        /// <summary>
        /// Demanded and visible only for request type 4, together with TransportIndexOfRadiation
        /// and BillOfLadingReferenceNumber.
        /// </summary>
        [XafDisplayName("BillOfLading"), ToolTip("Bill Of Lading")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (4)")]
        [Size(120)]
        public string BillOfLading
        {
            get
            {
                return _BillOfLading;
            }
            set
            {
                SetPropertyValue("BillOfLading", ref _BillOfLading, value);
            }
        }

        [XafDisplayName("BillOfLadingReferenceNumber"), ToolTip("BillOfLadingReferenceNumber")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Specific", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, TargetCriteria = "TypeofRequest in (4)")]
        [Size(120)]
        public string BillOfLadingReferenceNumber
        {
            get
            {
                return _BillOfLadingReferenceNumber;
            }
            set
            {
                SetPropertyValue("BillOfLadingReferenceNumber", ref _BillOfLadingReferenceNumber, value);
            }
        }

        /// <summary>
        /// Optional and not validated. Unlike CountryOfOrigin, setting it leaves the items
        /// untouched.
        /// </summary>
        [XafDisplayName("CountryOfDispatch"), ToolTip("Country Of Dispatch")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        public Country CountryOfDispatch
        {
            get
            {
                return _CountryOfDispatch;
            }
            set
            {
                SetPropertyValue("CountryOfDispatch", ref _CountryOfDispatch, value);
            }
        }

        /// <summary>
        /// A missing value gives a save warning for every request type.
        /// </summary>
        [XafDisplayName("ReadyForInspectionDate"), ToolTip("ReadyForInspectionDate")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public DateTime ReadyForInspectionDate
        {
            get
            {
                return _ReadyForInspectionDate;
            }
            set
            {
                SetPropertyValue("ReadyForInspectionDate", ref _ReadyForInspectionDate, value);
            }
        }

        /// <summary>
        /// A header-level manufacturer and per-item manufacturers are kept apart by this setter.
        /// </summary>
        [XafDisplayName("Manufacturer"), ToolTip("Party which manufacturs goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0)]
        public Party Manufacturer
        {
            get
            {
                return _Manufacturer;
            }
            set
            {
                SetPropertyValue("Manufacturer", ref _Manufacturer, value);
                // The guard stops the item reset from running when XPO assigns the stored value on
                // load or during save. Without it, opening a document would clear every item's
                // manufacturer.
                if (!IsLoading && !IsSaving)
                {
                    // Only a non-null value clears the items. Setting the header back to null
                    // leaves item values as they are, so nothing is restored either.
                    if (value != null)
                    {
                        // Iterating the collection loads the items if they are not loaded yet.
                        // Example: with two items whose manufacturers are A and B, choosing C here
                        // sets both item values to null.
                        foreach (GSIRequestShipmentItem obj in GSIRequestShipmentItem)
                        {
                            obj.Manufacturer = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like Manufacturer. A non-null header country clears CountryOfOrigin on every item,
        /// while null or load and save assignments leave the items unchanged.
        /// </summary>
        [XafDisplayName("CountryOfOrigin"), ToolTip("Country Of Origin")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Basic", 0)]
        public Country CountryOfOrigin
        {
            get
            {
                return _CountryOfOrigin;
            }
            set
            {
                SetPropertyValue("CountryOfOrigin", ref _CountryOfOrigin, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        foreach (GSIRequestShipmentItem obj in GSIRequestShipmentItem)
                        {
                            obj.CountryOfOrigin = null;
                        }
                    }
                }
            }
        }

        #region CollectedItems

        /// <summary>
        /// The association name pairs this collection with the reference on the item side that
        /// carries the same name. Aggregated makes the items part of this document, so they are
        /// deleted along with it. The required-field rule only warns when the collection is empty
        /// at save time. GetCollection creates the collection on first access and returns the same
        /// instance afterwards.
        /// </summary>
        [DevExpress.Xpo.AssociationAttribute("GSIRequestShipment - GSIRequestShipmentItem"), DevExpress.Xpo.AggregatedAttribute, RuleRequiredField(DefaultContexts.Save, CustomMessageTemplate = "The shipment doesn't have items.", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public DevExpress.Xpo.XPCollection<GSIRequestShipmentItem> GSIRequestShipmentItem { get { return GetCollection<GSIRequestShipmentItem>("GSIRequestShipmentItem"); } }
        #endregion
    }
}

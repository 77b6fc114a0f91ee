/*
 * Models an unloading remarks document tied to one movement reference number and one consignment.
 * Construction fills defaults from the current user's business environment and creates a linked
 * consignment. Setting MRN at runtime either looks up a stored IE043 message and loads its data
 * through NCTSUNLUtils, or, when blank, replaces the consignment with an empty one. The Conform
 * and HasSeals setters push values into Consignment.DiscrepanciesExist and StateOfSeals. After
 * WriteCustomsStatus assigns a status that has a code, the Delete action is hidden, and deletion
 * is validated against the status.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.UNL {
    [DefaultProperty("MRN")]
    [NavigationItem("NCTS")]
    [XafDisplayName("Unloading remarks")]
    [Appearance("NCTSUNL-HasCustomsStatus", TargetItems = "Delete", AppearanceItemType = "Action", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    [Appearance("NCTSUNL-DiscrepanciesExist-hd", TargetItems = "Consignment.AdditionalReference,Consignment.GrossMass, Consignment.GrossMassDE, Consignment.HouseConsignment, Consignment.TransportDocument, Consignment.TransportEquipment, Consignment.DepartureTransportMeans", Criteria = " Not Consignment.DiscrepanciesExist", Context = "DetailView", Enabled = false)]
    [Appearance("NCTSUNL-Conform-hd", TargetItems = "Consignment, Consignment.DiscrepanciesExist", Criteria = "Conform", Context = "DetailView", Visibility = ViewItemVisibility.Hide, Enabled = false)]
    [RuleCriteria("NCTSUNL-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", UsedProperties = "CustomsStatus", SkipNullOrEmptyValues = true)]
    public class NCTSUNLHeader : BaseObject, ICustomsDocument {

        
        /// <summary>
        /// This flag is true while FillWithIE043Data is loading. Any call that reaches the method
        /// again during that load, such as through the MRN setter, returns at once instead of
        /// nesting.
        /// </summary>
        bool InFillWithIE043Data = false;
        public NCTSUNLHeader(Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for loaded ones, so
        /// these defaults never overwrite stored data.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
            CurrentUserBusinessEnvironment ubc = litModule.CurrentUserBusinessEnvironmentObject;
            // The consignment is created and linked in both directions before any other setter
            // runs. Conform and the blank-MRN branch of MRN dereference Consignment without a null
            // check.
            this.Consignment = new NCTSUNLConsignment(Session);
            this.Consignment.Header = this;
            IssueDate = DateTime.Now;
            if (ubc != null) {
                if (ubc.Company?.BasicData != null) {
                    IssuePlace = ubc.Company.BasicData.CityName;
                }
                if (ubc.Employee != null) {
                    // The environment's objects are fetched again by key in this header's session,
                    // because XPO references must belong to the same session as the object holding
                    // them.
                    Employee = Session.GetObjectByKey<OurEmployee>(ubc.Employee.Oid);
                }
                if (ubc.Company != null) {
                    Company = Session.GetObjectByKey<OurCompany>(ubc.Company.Oid);
                }
                if (ubc.OrganisationalUnit != null) {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(ubc.OrganisationalUnit.Oid);
                }
                if (ubc.Company?.BasicData != null) {
                    // The company's BasicData Oid is used as the key of a Party, so the trader
                    // defaults to the user's own company.
                    this.TraderAtDestination = Session.GetObjectByKey<Party>(ubc.Company.BasicData.Oid);
                }
            }
            // The defaults describe a completed, conforming unloading without seals, with a fixed
            // remark text.
            StateOfSeals = false;
            UnloadingCompletion = true;
            Conform = true;
            UnloadingRemark = "ISTOVARENO";
        }
        protected override void OnSaving() {
            try {
                base.OnSaving();
            } catch {
                throw;
            }
        }
        protected override void OnSaved() {
            try {
                base.OnSaved();
            } catch {
                throw;
            }
        }
        /// <summary>
        /// CustomsStatus is read-only in the UI, so this method is the way to set it. Once a status
        /// with a code is present, Delete is hidden.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus) {
            this.CustomsStatus = CustomsStatus;
        }

        /// <summary>
        /// The method returns early when the header's own MRN is blank, and then uses the MRN
        /// argument for the lookup. The setter passes the trimmed value.
        /// </summary>
        public void FillWithIE043Data(string MRN) {

            if(string.IsNullOrWhiteSpace(this.MRN)) {
                return;
            }


            if(InFillWithIE043Data) {
                return;
            }
            InFillWithIE043Data = true;

            // The lookup finds a stored message for the MRN in this session. When none is found,
            // the header and consignment are left unchanged.
            lit.Module.BusinessObjects.CustomsG2BMessages document = NCTSUNLUtils.Find043message(Session, MRN);

            if(document != null) {
                // The stored message text is parsed into a CC043CType and copied into this header
                // and its objects. The cast throws InvalidCastException if the parser returns
                // another type.
                NCTSUNLUtils.Load043Data(this, (lit.Module.BusinessObjects.G2B.NCTS.CC043CType)NCTSUNLUtils.CreateCC043CData(document.Message));
            } 
            InFillWithIE043Data = false;
        }
        SecuritySystemUser _Owner;
        [DevExpress.ExpressApp.DC.XafDisplayName("Owner")]
        [DevExpress.Persistent.Base.ToolTip("Current object owner.")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable()]
        public SecuritySystemUser Owner {
            get { return _Owner; }
            set { SetPropertyValue<SecuritySystemUser>("Owner", ref _Owner, value); }
        }

        OurCompany _Company;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable()]
        [DevExpress.ExpressApp.DC.XafDisplayName("Company")]
        [DevExpress.Persistent.Base.ToolTip("Company which owns this document.")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company {
            get { return _Company; }
            set { SetPropertyValue<OurCompany>("Company", ref _Company, value); }
        }
        OurEmployee _Employee;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable()]
        [DevExpress.ExpressApp.DC.XafDisplayName("Employee")]
        [DevExpress.Persistent.Base.ToolTip("Employee in company which owns this document.")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee {
            get { return _Employee; }
            set { SetPropertyValue<OurEmployee>("Employee", ref _Employee, value); }
        }
        OurOrganisationalUnit _OrganisationalUnit;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable()]
        [DevExpress.ExpressApp.DC.XafDisplayName("Organisational Unit")]
        [DevExpress.Persistent.Base.ToolTip("Organisational Unit of company which owns this document.")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue<OurOrganisationalUnit>("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        string _OurReferenceNumber;
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        public string OurReferenceNumber {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue<string>("OurReferenceNumber", ref _OurReferenceNumber, value); }
        }
        DateTime _IssueDate;
        [XafDisplayName("IssueDate")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [NonCloneable()]
        public DateTime IssueDate {
            get { return _IssueDate; }
            set { SetPropertyValue<DateTime>("IssueDate", ref _IssueDate, value); }
        }
        string _IssuePlace;
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        public string IssuePlace {
            get { return _IssuePlace; }
            set { SetPropertyValue<string>("IssuePlace", ref _IssuePlace, value); 
                
            }
        }
        string _MRN;
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(2)]
        [Size(18)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [NonCloneable()]
        public string MRN
        {
            get { return _MRN; }
            set {
                SetPropertyValue<string>("MRN", ref _MRN, value);
                // Assignments made while loading or saving skip the lookup, so reading a stored
                // header never reloads message data over it. A whitespace-only value counts as
                // blank and takes the replacement branch.
                if (!IsLoading && !IsSaving) {
                    if(!string.IsNullOrWhiteSpace(value)) {
                        FillWithIE043Data(value.Trim());
                    } else {
                        // The deleted consignment is replaced by a new empty one, so the header
                        // always has a live consignment.
                        this.Consignment.Delete();
                        this.Consignment = new NCTSUNLConsignment(Session);
                        this.Consignment.Header = this;
                    }
                }
            }
        }
        string _OtherThingsToReport;
        [XafDisplayName("OtherThingsToReport")]
        [ToolTip("Other things to report")]
        [Size(512)]
        [ModelDefault("RowCount", "4")]
        public string OtherThingsToReport {
            get { return _OtherThingsToReport; }
            set { SetPropertyValue<string>("OtherThingsToReport", ref _OtherThingsToReport, value); }
        }
        CustomsOffice _CustomsOfficeOfDestinationActual;
        [XafDisplayName("CustomsOfficeOfDestinationActual")]
        [ToolTip("CUSTOMS OFFICE OF DESTINATION (ACTUAL)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(2)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Customs", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfDestinationActual
        {
            get { return _CustomsOfficeOfDestinationActual; }
            set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfDestinationActual", ref _CustomsOfficeOfDestinationActual, value); }
        }
        Party _TraderAtDestination;
        [XafDisplayName("TraderAtDestination")]
        [ToolTip("TRADER AT DESTINATION")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [Index(1)]
        public Party TraderAtDestination
        {
            get { return _TraderAtDestination; }
            set { SetPropertyValue<Party>("TraderAtDestination", ref _TraderAtDestination, value); }
        }
        bool _Conform;
        [XafDisplayName("Conform")]
        [ToolTip("Conform")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [ImmediatePostData()]
        public bool Conform {
            get { return _Conform; }
            set {   
                        // The value is stored before the side effect runs, so the consignment sees
                        // a consistent header.
                        SetPropertyValue<bool>("Conform", ref _Conform, value);
                if(!IsLoading && !IsSaving) { 

                    // Only true propagates. Setting Conform to true forces DiscrepanciesExist to
                    // false, which disables the consignment fields again. Setting it to false
                    // leaves DiscrepanciesExist as it was, for the user to set.
                    if(value) {
                        this.Consignment.DiscrepanciesExist = false;
                    }
                }
            }
        }

        bool _UnloadingCompletion;
        [XafDisplayName("UnloadingCompletion")]
        [ToolTip("Unloading completion")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public bool UnloadingCompletion {
            get { return _UnloadingCompletion; }
            set { SetPropertyValue<bool>("UnloadingCompletion", ref _UnloadingCompletion, value); }
        }

        DateTime _UnloadingDate;
        [XafDisplayName("UnloadingDate")]
        [ToolTip("Unloading date")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [NonCloneable()]
        public DateTime UnloadingDate {
            get { return _UnloadingDate; }
            set { SetPropertyValue<DateTime>("UnloadingDate", ref _UnloadingDate, value); }
        }

        bool _StateOfSeals;
        [XafDisplayName("StateOfSeals")]
        [ToolTip("State of seals")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Appearance("NCTSUNL-StateOfSeals", Visibility = ViewItemVisibility.Hide, Criteria = "Not HasSeals", Context = "DetailView")]
        public bool StateOfSeals {
            get { return _StateOfSeals; }
            set { SetPropertyValue<bool>("StateOfSeals", ref _StateOfSeals, value); }
        }

        bool _HasSeals;
        [XafDisplayName("HasSeals")]
        [ToolTip("Does transport equipment has seals.")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ImmediatePostData()]
        public bool HasSeals {
            get { return _HasSeals; }
            set { 
                SetPropertyValue<bool>("HasSeals", ref _HasSeals, value);
                // User edits copy HasSeals into StateOfSeals. Example: ticking HasSeals shows
                // StateOfSeals already true, and unticking it resets StateOfSeals to false while
                // the field is hidden. Stored values are not touched during loading.
                if(!IsLoading && !IsSaving) {
                    StateOfSeals = value;
                }
            }
        }


        string _UnloadingRemark;
        [XafDisplayName("UnloadingRemark")]
        [ToolTip("Unloading remark")]
        [Size(512)]
        [ModelDefault("RowCount", "4")]
        public string UnloadingRemark {
            get { return _UnloadingRemark; }
            set { SetPropertyValue<string>("UnloadingRemark", ref _UnloadingRemark, value); }
        }
        NCTSUNLConsignment _Consignment;
        [XafDisplayName("Consignment")]
        [ToolTip("CONSIGNMENT")]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DevExpress.Xpo.Aggregated]
        [NonCloneable()]
        public NCTSUNLConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue<NCTSUNLConsignment>("Consignment", ref _Consignment, value); }
        }


        CustomsStatus _CustomsStatus;
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Status", 0)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable()]
        public CustomsStatus CustomsStatus {
            get {
                return _CustomsStatus;
            }
            set {
                SetPropertyValue<CustomsStatus>("CustomsStatus", ref _CustomsStatus, value);
            }
        }
    }
}

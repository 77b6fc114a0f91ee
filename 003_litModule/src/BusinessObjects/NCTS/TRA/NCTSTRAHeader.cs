/*
 * Models a transit declaration header that owns its consignment and collects the declaration-level
 * data. AfterConstruction creates and links the consignment and fills defaults from the signed-in
 * user's business environment. A save in the outermost unit of work fills an empty LRN through
 * GenerateLRN. UpdateTotals sums mass and money over the house consignments and copies the mass
 * down to the consignment, and UpdateDeclarationItemNumber gives every goods item a running number
 * across the whole declaration. Once a customs status is written, the attribute rules block
 * deletion and hide the Delete action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    // Transit declaration header (IE015). Like the arrival and unloading headers it owns exactly one
    // consignment, created with it; totals are summed from the house consignments' items.
    [DefaultProperty("LRN")]
    [NavigationItem("NCTS"), XafDisplayName("Transit declaration")]
    [RuleCriteria("NCTSTRA-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
    [Appearance("NCTSTRA-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]
    public class NCTSTRAHeader : BaseObject, ICustomsDocument, ILRN, IBillingStatus
    {
        /// <summary>
        /// Not stored. While it is true, UpdateTotals returns at once, which lets a caller change
        /// many items and then call UpdateTotals once after clearing it.
        /// </summary>
        [NonPersistent, Browsable(false)] public bool SkipUpdateTotals;
        string sequenceName = "NCTSTRAHeader";
        /// <summary>
        /// UpdateTotals is not affected here; this generator is created lazily by GenerateLRN on
        /// first use with the sequence name above and this object's session, then reused for the
        /// object's lifetime.
        /// </summary>
        LRNGenerator LRNGenerator;
        SecuritySystemUser _Owner;
        OurCompany _Company;
        OurEmployee _Employee;
        OurOrganisationalUnit _OrganisationalUnit;
        string _OurReferenceNumber, _IssuePlace, _LRN, _MRN;
        /// <summary>
        /// IssueDate defaults to the current time at construction. LimitDate has no default and
        /// stays DateTime.MinValue until it is set.
        /// </summary>
        DateTime _IssueDate, _LimitDate;
        RDDeclarationType _DeclarationType;
        RDDeclarationTypeSecurity _Security;
        bool _ReducedDatasetIndicator, _BindingItinerary, _HolderOfTheTransitProcedureAEO;
        CustomsOffice _CustomsOfficeOfDeparture, _CustomsOfficeOfDestinationDeclared;
        Party _HolderOfTheTransitProcedure, _Representative;
        ContactPerson _HolderOfTheTransitProcedureContactPerson, _RepresentativeContactPerson;
        RDLanguageCodes _CommunicationLanguageAtDeparture;
        /// <summary>
        /// Set once in AfterConstruction, after which the header and consignment point at each
        /// other.
        /// </summary>
        NCTSTRAConsignment _Consignment;
        /// <summary>
        /// GrossMass and the two amounts are totals written by UpdateTotals, not by the user.
        /// </summary>
        double _GrossMass;
        decimal _InvoicedAmount, _AmountToBeCovered;
        CustomsStatus _CustomsStatus;
        BillingStatus _BillingStatus;

        public NCTSTRAHeader(Session session) : base(session) { }

        // Defaults from the current user's business environment, as in the arrival header.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The consignment is created in the same session and linked both ways, so a new header
            // already has one for UpdateTotals and the AEO flag to work on.
            Consignment = new NCTSTRAConsignment(Session);
            Consignment.Header = this;
            IssueDate = DateTime.Now;
            // The environment objects are fetched again by Oid in this session before being
            // assigned, because XPO does not allow references to objects from another session. Any
            // part the environment lacks is left unset.
            var env = litModule.CurrentUserBusinessEnvironmentObject;
            if (env != null)
            {
                if (env.Company != null) Company = Session.GetObjectByKey<OurCompany>(env.Company.Oid);
                if (env.Employee != null) Employee = Session.GetObjectByKey<OurEmployee>(env.Employee.Oid);
                if (env.OrganisationalUnit != null) OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(env.OrganisationalUnit.Oid);
                if (env.Company?.BasicData != null)
                {
                    IssuePlace = env.Company.BasicData.CityName;
                    // The holder is the Party whose key equals the company's basic data Oid, and
                    // the issue place is that data's city name. Both are skipped when the company
                    // has no basic data.
                    HolderOfTheTransitProcedure = Session.GetObjectByKey<Party>(env.Company.BasicData.Oid);
                }
            }
            // Looked up by the code "HR". It stays null when the language table has no such row.
            CommunicationLanguageAtDeparture = Session.FindObject<RDLanguageCodes>(new BinaryOperator("Code", "HR"));
        }

        // An LRN is made once, in the outermost unit of work, when none was typed in.
        protected override void OnSaving()
        {
            base.OnSaving();
            if (!(Session is NestedUnitOfWork) && string.IsNullOrWhiteSpace(LRN))
                GenerateLRN();
        }

        public void AssignLRN()
        {
            // Save runs only when an LRN came out. With neither a company EORI in the environment
            // nor a holder, GenerateLRN leaves LRN empty and nothing is saved.
            GenerateLRN();
            if (!String.IsNullOrWhiteSpace(LRN)) Save();
        }

        public void GenerateLRN()
        {
            var cube = litModule.CurrentUserBusinessEnvironmentObject;
            if (LRNGenerator == null)
                LRNGenerator = new LRNGenerator(sequenceName, Session);
            // Returns when an LRN already exists, so a second call never replaces a number.
            if (!string.IsNullOrWhiteSpace(LRN)) return;
            // The current user's company EORI takes precedence. The holder's EORI is used only
            // when the company has none.
            if (!string.IsNullOrWhiteSpace(cube?.Company?.BasicData?.EORI))
                LRN = LRNGenerator.GenerateLRN(cube.Company.BasicData.EORI);
            else if (HolderOfTheTransitProcedure != null)
                LRN = LRNGenerator.GenerateLRN(HolderOfTheTransitProcedure.EORI);
        }

        /// <summary>
        /// Once a status is set, the Delete rule on the class fails. When the status also has a
        /// non-empty StatusCode, the Delete action is hidden.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus) => this.CustomsStatus = CustomsStatus;

        // Mass, invoiced amount and duties to be covered are the sums over the house consignments.
        public void UpdateTotals()
        {
            // Returns without change while SkipUpdateTotals is set or when there is no
            // consignment.
            if (SkipUpdateTotals || Consignment == null) return;
            // The sums run over the house consignments' own totals, so those must already be
            // current. With no house consignments, all three totals become zero. Example: house
            // masses of 100.5 and 200 give 300.5, which is also copied to Consignment.GrossMass as
            // a decimal.
            GrossMass = Consignment.HouseConsignment.Sum(x => (double)x.GrossMass);
            InvoicedAmount = Consignment.HouseConsignment.Sum(x => x.TotalInvoicedAmount);
            AmountToBeCovered = Consignment.HouseConsignment.Sum(x => x.TotalDutiesAndTaxesAmount);
            Consignment.GrossMass = (decimal)GrossMass;
        }

        // Items are numbered 1..n through the whole declaration, house consignment by house consignment.
        public void UpdateDeclarationItemNumber()
        {
            if (Consignment == null) return;
            // Example: house consignment 1 with items 1 and 2, and house consignment 2 with item
            // 1, give declaration numbers 1, 2 and 3. The test compares with n before the
            // increment and writes n - 1, the same value, so only items whose number differs are
            // written.
            int n = 1;
            // The order comes from the house consignment number and then the goods item number,
            // not from the collections' stored order. OrderBy is stable, so equal numbers keep the
            // order the collection gives them.
            foreach (var hc in Consignment.HouseConsignment.OrderBy(x => x.HouseConsignmentNumber))
                foreach (var ci in hc.ConsignmentItem.OrderBy(x => x.GoodsItemNumber))
                    if (ci.DeclarationGoodsItemNumber != n++) ci.DeclarationGoodsItemNumber = n - 1;
        }

        /// <summary>
        /// These four links are hidden from every view and skipped when cloning. Company, Employee
        /// and OrganisationalUnit are filled in AfterConstruction; Owner is not set in this class.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        public SecuritySystemUser Owner { get { return _Owner; } set { SetPropertyValue(nameof(Owner), ref _Owner, value); } }
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        public OurCompany Company { get { return _Company; } set { SetPropertyValue(nameof(Company), ref _Company, value); } }
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        public OurEmployee Employee { get { return _Employee; } set { SetPropertyValue(nameof(Employee), ref _Employee, value); } }
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        public OurOrganisationalUnit OrganisationalUnit { get { return _OrganisationalUnit; } set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); } }
        [XafDisplayName("OurReferenceNumber")]
        public string OurReferenceNumber { get { return _OurReferenceNumber; } set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); } }
        /// <summary>
        /// Not carried over when the declaration is cloned.
        /// </summary>
        [XafDisplayName("IssueDate"), NonCloneable]
        public DateTime IssueDate { get { return _IssueDate; } set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); } }
        [XafDisplayName("IssuePlace")]
        public string IssuePlace { get { return _IssuePlace; } set { SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); } }
        /// <summary>
        /// Because LRN is not cloned, a copy starts without one and gets a new LRN on its first
        /// outer save. LRN is limited to 22 characters and MRN to 18.
        /// </summary>
        [XafDisplayName("LRN"), NonCloneable, Size(22)]
        public string LRN { get { return _LRN; } set { SetPropertyValue(nameof(LRN), ref _LRN, value); } }
        /// <summary>
        /// Read-only in the UI and not cloned; this class never sets it.
        /// </summary>
        [XafDisplayName("MRN"), NonCloneable, Size(18), ModelDefault("AllowEdit", "False")]
        public string MRN { get { return _MRN; } set { SetPropertyValue(nameof(MRN), ref _MRN, value); } }
        /// <summary>
        /// The required-field rules in this class produce warnings on save; they do not stop the
        /// save.
        /// </summary>
        [XafDisplayName("DeclarationType")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDDeclarationType DeclarationType { get { return _DeclarationType; } set { SetPropertyValue(nameof(DeclarationType), ref _DeclarationType, value); } }
        [XafDisplayName("Security")]
        public RDDeclarationTypeSecurity Security { get { return _Security; } set { SetPropertyValue(nameof(Security), ref _Security, value); } }
        [XafDisplayName("ReducedDatasetIndicator"), VisibleInListView(false)]
        public bool ReducedDatasetIndicator { get { return _ReducedDatasetIndicator; } set { SetPropertyValue(nameof(ReducedDatasetIndicator), ref _ReducedDatasetIndicator, value); } }
        [XafDisplayName("BindingItinerary"), VisibleInListView(false)]
        public bool BindingItinerary { get { return _BindingItinerary; } set { SetPropertyValue(nameof(BindingItinerary), ref _BindingItinerary, value); } }
        [XafDisplayName("LimitDate"), VisibleInListView(false)]
        public DateTime LimitDate { get { return _LimitDate; } set { SetPropertyValue(nameof(LimitDate), ref _LimitDate, value); } }
        [XafDisplayName("CustomsOfficeOfDeparture")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfDeparture { get { return _CustomsOfficeOfDeparture; } set { SetPropertyValue(nameof(CustomsOfficeOfDeparture), ref _CustomsOfficeOfDeparture, value); } }
        [XafDisplayName("CustomsOfficeOfDestinationDeclared")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOfficeOfDestinationDeclared { get { return _CustomsOfficeOfDestinationDeclared; } set { SetPropertyValue(nameof(CustomsOfficeOfDestinationDeclared), ref _CustomsOfficeOfDestinationDeclared, value); } }
        /// <summary>
        /// These collections are aggregated, so their rows belong to the header and are deleted
        /// with it.
        /// </summary>
        [Association("NCTSTRAHeader - NCTSTRACustomsOfficeOfTransitDeclared"), Aggregated, VisibleInListView(false)]
        public XPCollection<NCTSTRACustomsOfficeOfTransitDeclared> CustomsOfficeOfTransitDeclared { get { return GetCollection<NCTSTRACustomsOfficeOfTransitDeclared>(nameof(CustomsOfficeOfTransitDeclared)); } }
        [Association("NCTSTRAHeader - NCTSTRACustomsOfficeOfExitForTransitDeclared"), Aggregated, VisibleInListView(false)]
        public XPCollection<NCTSTRACustomsOfficeOfExitForTransitDeclared> CustomsOfficeOfExitForTransitDeclared { get { return GetCollection<NCTSTRACustomsOfficeOfExitForTransitDeclared>(nameof(CustomsOfficeOfExitForTransitDeclared)); } }
        [Association("NCTSTRAHeader - NCTSTRAAuthorisation"), Aggregated, VisibleInListView(false)]
        public XPCollection<NCTSTRAAuthorisation> Authorisation { get { return GetCollection<NCTSTRAAuthorisation>(nameof(Authorisation)); } }
        [Association("NCTSTRAHeader - NCTSTRAGuarantee"), Aggregated, VisibleInListView(false)]
        public XPCollection<NCTSTRAGuarantee> Guarantee { get { return GetCollection<NCTSTRAGuarantee>(nameof(Guarantee)); } }
        [XafDisplayName("HolderOfTheTransitProcedure")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public Party HolderOfTheTransitProcedure { get { return _HolderOfTheTransitProcedure; } set { SetPropertyValue(nameof(HolderOfTheTransitProcedure), ref _HolderOfTheTransitProcedure, value); } }
        [XafDisplayName("HolderOfTheTransitProcedureContactPerson"), VisibleInListView(false)]
        public ContactPerson HolderOfTheTransitProcedureContactPerson { get { return _HolderOfTheTransitProcedureContactPerson; } set { SetPropertyValue(nameof(HolderOfTheTransitProcedureContactPerson), ref _HolderOfTheTransitProcedureContactPerson, value); } }
        [XafDisplayName("HolderOfTheTransitProcedureAEO"), VisibleInListView(false)]
        public bool HolderOfTheTransitProcedureAEO
        {
            get { return _HolderOfTheTransitProcedureAEO; }
            set
            {
                SetPropertyValue(nameof(HolderOfTheTransitProcedureAEO), ref _HolderOfTheTransitProcedureAEO, value);
                // Skipped while loading or saving. Otherwise the consignment receives the holder's
                // AEO certificate, or an empty string when no holder is set. The call happens even
                // when the value did not change, since the result of SetPropertyValue is not
                // checked.
                if (!IsSaving && !IsLoading) Consignment?.AdjustAEOStatus("HolderOfTheTransitProcedure", HolderOfTheTransitProcedure?.AEOCertificate ?? "", value);
            }
        }
        [XafDisplayName("Representative"), VisibleInListView(false)]
        public Party Representative { get { return _Representative; } set { SetPropertyValue(nameof(Representative), ref _Representative, value); } }
        [XafDisplayName("RepresentativeContactPerson"), VisibleInListView(false)]
        public ContactPerson RepresentativeContactPerson { get { return _RepresentativeContactPerson; } set { SetPropertyValue(nameof(RepresentativeContactPerson), ref _RepresentativeContactPerson, value); } }
        [XafDisplayName("CommunicationLanguageAtDeparture"), VisibleInListView(false)]
        public RDLanguageCodes CommunicationLanguageAtDeparture { get { return _CommunicationLanguageAtDeparture; } set { SetPropertyValue(nameof(CommunicationLanguageAtDeparture), ref _CommunicationLanguageAtDeparture, value); } }
        /// <summary>
        /// Shown inline in the header's detail view. Being aggregated, it is deleted together with
        /// the header.
        /// </summary>
        [XafDisplayName("Consignment"), ExpandObjectMembers(ExpandObjectMembers.Always), VisibleInListView(false), Aggregated]
        public NCTSTRAConsignment Consignment { get { return _Consignment; } set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); } }
        /// <summary>
        /// Read-only in the UI; UpdateTotals writes this and the two amounts below.
        /// </summary>
        [XafDisplayName("GrossMass"), ModelDefault("AllowEdit", "False")]
        public double GrossMass { get { return _GrossMass; } set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); } }
        [XafDisplayName("InvoicedAmount"), ModelDefault("AllowEdit", "False")]
        public decimal InvoicedAmount { get { return _InvoicedAmount; } set { SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value); } }
        [XafDisplayName("AmountToBeCovered"), ModelDefault("AllowEdit", "False")]
        public decimal AmountToBeCovered { get { return _AmountToBeCovered; } set { SetPropertyValue(nameof(AmountToBeCovered), ref _AmountToBeCovered, value); } }
        /// <summary>
        /// Neither editable nor cloned. It is written through WriteCustomsStatus, and whether it is
        /// set drives the delete rule and the hidden Delete action.
        /// </summary>
        [XafDisplayName("CustomsStatus"), ModelDefault("AllowEdit", "False"), NonCloneable]
        public CustomsStatus CustomsStatus { get { return _CustomsStatus; } set { SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value); } }
        [XafDisplayName("BillingStatus"), VisibleInListView(false), NonCloneable]
        public BillingStatus BillingStatus { get { return _BillingStatus; } set { SetPropertyValue(nameof(BillingStatus), ref _BillingStatus, value); } }
    }
}

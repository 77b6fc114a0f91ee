/*
 * Holds an H1-H5 import declaration with its shipments, items, invoices, packaging and other
 * satellite collections, and derives values so they are not entered twice. A new declaration is
 * filled in AfterConstruction from the current user's business environment and gets one linked
 * goods shipment numbered 1. The LRN is drawn from a per-year sequence using the Representative's
 * EORI, either through AssignLRN or on save while it is still empty. Mass and amount totals are
 * summed up from the items, while header additions and deductions and header packaging rows are
 * pushed down to the items. SkipUpdateTotals lets callers pause the totals during bulk edits.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using lit.Module.Generators;
using lit.Module.BusinessObjects.HRAIS2H1H5;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// H1-H5 import declaration (standard import); built like the I1 declaration, with the H1H5
    /// satellites (invoices, items, packaging, additions and deductions, guarantees, deferred
    /// payment, attached documents) and the official tax calculation received in IE429.
    /// </summary>
    [DefaultClassOptions()]
    [DefaultProperty(nameof(LRN))]
    [NavigationItem("HRAIS2")]
    [XafDisplayName("H1-H5 declaration")]
    [RuleCriteria("HRAIS2H1H5-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null",
        CustomMessageTemplate = "Deklaracija ne smije imati status", SkipNullOrEmptyValues = false)]
    [Appearance("HRAIS2H1H5-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete",
        Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
    public class HRAIS2H1H5Header : BaseObject, ICustomsDocument, ILRN
    {
        /// <summary>
        /// Created on the first GenerateLRN call and then reused, bound to this object's Session
        /// and to sequenceName.
        /// </summary>
        LRNGenerator LRNGenerator;
        /// <summary>
        /// Not stored. While true, UpdateTotals returns at once, so callers that change many items
        /// can set it, make the changes, clear it and call UpdateTotals once.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals;
        /// <summary>
        /// One sequence per calendar year: the year is read when this instance is constructed, so a
        /// declaration built in 2024 draws from the sequence named with the suffix 2024.
        /// </summary>
        private string sequenceName = "HRAIS2H1H5LRN" + DateTime.Now.Year.ToString();

        public HRAIS2H1H5Header(Session session) : base(session) { }

        /// <summary>
        /// Runs for newly created declarations and sets their defaults; every value can still be
        /// changed before save.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // May be null, in which case only the goods shipment, IssueDate and DataSet are set.
            CurrentUserBusinessEnvironment currentBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            // The default shipment links back to this header and is numbered 1; OnSaving restores
            // the back link if it has been cleared.
            GoodsShipment = new HRAIS2H1H5GoodsShipment(Session);
            GoodsShipment.HRAIS2H1H5Header = this;
            GoodsShipment.DeclarationGoodsShipmentNumber = 1;
            IssueDate = DateTime.Now;
            if (currentBusinessEnvironment != null)
            {
                if (currentBusinessEnvironment.Company != null)
                {
                    // Each environment object is fetched again by its key so that the stored
                    // reference belongs to this declaration's Session.
                    Company = Session.GetObjectByKey<OurCompany>(currentBusinessEnvironment.Company.Oid);
                    IssuePlace = currentBusinessEnvironment.Company.BasicData?.CityName;
                }
                if (currentBusinessEnvironment.Employee != null)
                    Employee = Session.GetObjectByKey<OurEmployee>(currentBusinessEnvironment.Employee.Oid);
                if (currentBusinessEnvironment.OrganisationalUnit != null)
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(currentBusinessEnvironment.OrganisationalUnit.Oid);
                // The customs office is looked up by the unit's home office ReferenceNumber, which
                // serves as the CustomsOffice key.
                if (currentBusinessEnvironment.OrganisationalUnit?.HomeCustomsOffice != null)
                    CustomsOffice = Session.GetObjectByKey<CustomsOffice>(currentBusinessEnvironment.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                // Runs after the company step, so a city on the organisational unit overrides the
                // company's city as the place of issue.
                if (OrganisationalUnit?.CityName != null)
                    IssuePlace = OrganisationalUnit.CityName;
            }
            // Looks up the data set by its Code; if no such row exists, DataSet stays null.
            DataSet = Session.FindObject<CusDeclDataSet>(new BinaryOperator("Code", "H1"));
        }

        // Saves only when an LRN now exists; without a Representative no LRN is generated.
        public void AssignLRN()
        {
            // GenerateLRN keeps any existing LRN, so calling this on a declaration that already
            // has one saves it again without changing the number.
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
                this.Save();
        }

        protected override void OnSaving()
        {
            base.OnSaving();
            // Restores the back reference of the single GoodsShipment before the save, so it is
            // written linked to this header.
            if (GoodsShipment != null && GoodsShipment.HRAIS2H1H5Header == null)
                GoodsShipment.HRAIS2H1H5Header = this;
            // Every save retries the LRN while it is empty, so a declaration saved before a
            // Representative was chosen gets its number on a later save.
            if (string.IsNullOrWhiteSpace(LRN))
                GenerateLRN();
        }

        /// <summary>
        /// Fills LRN only when it is blank and a Representative is set, passing the
        /// Representative's EORI to the generator; it never replaces an existing number.
        /// </summary>
        public void GenerateLRN()
        {
            if (LRNGenerator == null)
                LRNGenerator = new LRNGenerator(sequenceName, Session);
            if (string.IsNullOrWhiteSpace(LRN) && Representative != null)
                LRN = LRNGenerator.GenerateLRN(Representative.EORI);
        }

        /// <summary>
        /// Any non-null status blocks deletion through the Delete rule on this class.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        /// <summary>
        /// Recomputes the masses and the invoiced amount of the declaration and of each shipment
        /// from the items that are not deleted. The shipment amount is taken from the items only
        /// when the declaration has no invoices. SkipUpdateTotals suppresses it during bulk changes.
        /// </summary>
        public void UpdateTotals()
        {
            // Both the shipment totals and the header masses stay as they were while this flag is
            // set.
            if (SkipUpdateTotals)
                return;
            decimal grossMass = 0m, netMass = 0m;
            // Covers the shipments in the collection plus the single GoodsShipment; Distinct makes
            // a shipment that appears in both places count only once.
            foreach (var gs in HRAIS2H1H5GoodsShipments.Union(GoodsShipment == null ? new HRAIS2H1H5GoodsShipment[0] : new[] { GoodsShipment }).Distinct())
            {
                // Items flagged IsDeleted are left out of every sum below.
                var items = gs.GoodsShipmentItem.Where(x => !x.IsDeleted).ToList();
                // Each item mass is rounded to three decimals before summing, for example 1.2346
                // and 2.0004 become 1.235 and 2.000, giving 3.235.
                decimal gsGross = items.Sum(x => Math.Round((decimal)x.GrossMass, 3));
                // A shipment without live items keeps its current GrossMass instead of being set
                // to zero.
                if (items.Count > 0)
                    gs.GrossMass = gsGross;
                // Once any invoice exists on the declaration, the shipment invoiced amount is no
                // longer overwritten from the items.
                if (HRAIS2H1H5Invoice.Count == 0)
                    gs.TotalAmountInvoiced = items.Sum(x => x.ItemAmountInvoiced);
            }
            // The header masses come from the header's own item collection, not from the shipment
            // sums above, with the same three-decimal rounding per item.
            foreach (var item in HRAIS2H1H5GoodsShipmentItem.Where(x => !x.IsDeleted))
            {
                grossMass += Math.Round((decimal)item.GrossMass, 3);
                netMass += Math.Round((decimal)item.NetMass, 3);
            }
            GrossMass = grossMass;
            NetMass = netMass;
        }

        /// <summary>
        /// Shares a declaration-level addition or deduction out over the goods items in proportion
        /// to their invoiced amounts; each item gets (or updates) its own line with the same code,
        /// and the last item takes the rounding difference.
        /// </summary>
        public void DivideAddictionsAndDeductions(HRAIS2H1H5AdditionsAndDeductions initiator)
        {
            // Nothing is split for a missing initiator or one without a Code, since the Code is
            // what matches the item lines.
            if (initiator == null || initiator.Code == null) return;
            var items = HRAIS2H1H5GoodsShipmentItem.Where(x => !x.IsDeleted).ToList();
            decimal total = items.Sum(x => x.ItemAmountInvoiced);
            decimal rest = initiator.Amount;
            // With no live items the loop does not run and no item lines are touched.
            for (int i = 0; i < items.Count; i++)
            {
                var item = items[i];
                // An existing item line with the same Code is updated, so running the split again
                // replaces earlier shares rather than adding new lines.
                var line = item.AdditionsAndDeductions.FirstOrDefault(x => x.Code == initiator.Code);
                if (line == null)
                {
                    line = new HRAIS2H1H5AdditionsAndDeductions(Session);
                    line.Code = initiator.Code;
                    item.AdditionsAndDeductions.Add(line);
                }
                // Shares are rounded to two decimals and the last item takes what remains: 100.00
                // over three items of equal amount gives 33.33, 33.33 and 33.34. If the invoiced
                // total is 0, every item but the last gets 0 and the last gets the whole amount.
                decimal share = i == items.Count - 1 ? rest : total == 0 ? 0 : Math.Round(initiator.Amount * item.ItemAmountInvoiced / total, 2);
                rest -= share;
                line.Amount = share;
                // Every share line written here ends with FixedAmount false.
                line.FixedAmount = false;
                // Lets the item recompute its own values for the changed AdditionsAndDeductions
                // right after its share is written.
                item.CalculateValues("AdditionsAndDeductions");
            }
        }

        /// <summary>
        /// Copies one header packaging row to every item, updating the row of the same package type
        /// or creating one; only item number 1 gets the package count, the others 0.
        /// </summary>
        public void WritePackage_Single(HRAIS2H1H5Packaging initiator)
        {
            // Walks the header item collection, including items flagged IsDeleted, and matches
            // item number "1" after trimming spaces.
            if (initiator == null) return;
            foreach (HRAIS2H1H5GoodsShipmentItem item in HRAIS2H1H5GoodsShipmentItem)
                WritePackage(item, initiator, item.DeclarationGoodsItemNumber?.Trim() == "1");
        }

        /// <summary>
        /// With several shipments, the first item of each shipment carries the package count.
        /// </summary>
        public void WritePackage_Multi(HRAIS2H1H5Packaging initiator)
        {
            // Only shipments in the HRAIS2H1H5GoodsShipments collection are visited; the single
            // GoodsShipment property is not included unless it is also in the collection.
            if (initiator == null) return;
            foreach (var gs in HRAIS2H1H5GoodsShipments)
            {
                // The first item is chosen by the string value of DeclarationGoodsItemNumber; a
                // shipment with no items yields null and its loop does nothing.
                var first = gs.GoodsShipmentItem.OrderBy(x => x.DeclarationGoodsItemNumber).FirstOrDefault();
                foreach (HRAIS2H1H5GoodsShipmentItem item in gs.GoodsShipmentItem)
                    WritePackage(item, initiator, item == first);
            }
        }

        /// <summary>
        /// Matches an existing item row by TypeOfPackages and otherwise creates one in the item's
        /// Session. Two header rows of the same type therefore write into one item row, and the
        /// later call wins.
        /// </summary>
        void WritePackage(HRAIS2H1H5GoodsShipmentItem item, HRAIS2H1H5Packaging initiator, bool withCount)
        {
            var childItem = item.Packaging.FirstOrDefault(x => x.TypeOfPackages == initiator.TypeOfPackages) ?? new HRAIS2H1H5Packaging(item.Session);
            childItem.TypeOfPackages = initiator.TypeOfPackages;
            childItem.ShippingMarks = initiator.ShippingMarks;
            childItem.NumberOfPackages = withCount ? initiator.NumberOfPackages : 0;
            item.Packaging.Add(childItem);
        }

        /// <summary>
        /// Removes, from every item, the packaging rows whose type is no longer on any header
        /// packaging row; rows without a type are kept.
        /// </summary>
        public void DeleteObsoletePackages_Single()
        {
            DeleteObsoletePackages(HRAIS2H1H5GoodsShipmentItem);
        }

        public void DeleteObsoletePackages_Multi()
        {
            DeleteObsoletePackages(HRAIS2H1H5GoodsShipments.SelectMany(x => x.GoodsShipmentItem));
        }

        void DeleteObsoletePackages(System.Collections.Generic.IEnumerable<HRAIS2H1H5GoodsShipmentItem> items)
        {
            // Header package types, with null types left out, are the list of types an item row
            // may keep.
            var pckgs = Packaging.Select(x => x.TypeOfPackages).Where(s => s != null).ToList();
            // Both loops work on array snapshots, so rows can be removed from item.Packaging while
            // its filtered contents are still being walked.
            foreach (var item in items.ToArray())
                foreach (var pckg in item.Packaging.Where(p => p.TypeOfPackages != null && !pckgs.Contains(p.TypeOfPackages)).ToArray())
                    item.Packaging.Remove(pckg);
        }

        #region HEADER
        /// <summary>
        /// The company, employee and unit are set from the business environment, hidden in every
        /// view and not copied when the declaration is cloned.
        /// </summary>
        private OurCompany _Company;
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public OurCompany Company { get => _Company; set => SetPropertyValue(nameof(Company), ref _Company, value); }
        private OurEmployee _Employee;
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public OurEmployee Employee { get => _Employee; set => SetPropertyValue(nameof(Employee), ref _Employee, value); }
        private OurOrganisationalUnit _OrganisationalUnit;
        [NonCloneable, VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public OurOrganisationalUnit OrganisationalUnit { get => _OrganisationalUnit; set => SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        private string _OurReferenceNumber;
        [XafDisplayName("OurReferenceNumber")]
        public string OurReferenceNumber { get => _OurReferenceNumber; set => SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
        /// <summary>
        /// A missing date gives only a save warning, not an error.
        /// </summary>
        private DateTime _IssueDate;
        [XafDisplayName("Datum"), NonCloneable]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public DateTime IssueDate { get => _IssueDate; set => SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        private string _IssuePlace;
        [XafDisplayName("Mjesto")]
        public string IssuePlace { get => _IssuePlace; set => SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); }
        private CusDeclDataSet _DataSet;
        [XafDisplayName("DataSet")]
        public CusDeclDataSet DataSet { get => _DataSet; set => SetPropertyValue(nameof(DataSet), ref _DataSet, value); }
        /// <summary>
        /// Read-only in the UI and limited to 22 characters; it is filled only through GenerateLRN.
        /// </summary>
        private string _LRN;
        [XafDisplayName("LRN"), NonCloneable, Size(22), ModelDefault("AllowEdit", "False")]
        public string LRN { get => _LRN; set => SetPropertyValue(nameof(LRN), ref _LRN, value); }
        private string _CustomsRegistrationNumber;
        [XafDisplayName("CustomsRegistrationNumber"), NonCloneable, Size(18), ModelDefault("AllowEdit", "False")]
        public string CustomsRegistrationNumber { get => _CustomsRegistrationNumber; set => SetPropertyValue(nameof(CustomsRegistrationNumber), ref _CustomsRegistrationNumber, value); }
        private string _MRN;
        [XafDisplayName("MRN"), NonCloneable, Size(18)]
        public string MRN { get => _MRN; set => SetPropertyValue(nameof(MRN), ref _MRN, value); }
        /// <summary>
        /// Required by the default validation contexts, as is CustomsOffice below.
        /// </summary>
        private RDDeclarationType _DeclarationType;
        [XafDisplayName("DeclarationType")]
        [RuleRequiredField()]
        public RDDeclarationType DeclarationType { get => _DeclarationType; set => SetPropertyValue(nameof(DeclarationType), ref _DeclarationType, value); }
        private RDAdditionalDeclarationType _AdditionalDeclarationType;
        [XafDisplayName("AdditionalDeclarationType")]
        public RDAdditionalDeclarationType AdditionalDeclarationType { get => _AdditionalDeclarationType; set => SetPropertyValue(nameof(AdditionalDeclarationType), ref _AdditionalDeclarationType, value); }
        #endregion

        #region CUSTOMS
        /// <summary>
        /// Defaults to the home customs office of the user's organisational unit.
        /// </summary>
        private CustomsOffice _CustomsOffice;
        [XafDisplayName("CustomsOffice")]
        [RuleRequiredField()]
        public CustomsOffice CustomsOffice { get => _CustomsOffice; set => SetPropertyValue(nameof(CustomsOffice), ref _CustomsOffice, value); }
        private CustomsOffice _SupervisingCustomsOffice;
        [XafDisplayName("SupervisingCustomsOffice")]
        public CustomsOffice SupervisingCustomsOffice { get => _SupervisingCustomsOffice; set => SetPropertyValue(nameof(SupervisingCustomsOffice), ref _SupervisingCustomsOffice, value); }
        #endregion

        #region PARTICIPANTS
        private Party _Importer;
        [XafDisplayName("Importer")]
        public Party Importer { get => _Importer; set => SetPropertyValue(nameof(Importer), ref _Importer, value); }
        private Party _Declarant;
        [XafDisplayName("Declarant")]
        public Party Declarant { get => _Declarant; set => SetPropertyValue(nameof(Declarant), ref _Declarant, value); }
        /// <summary>
        /// The lookup offers only the contact persons of the selected Declarant;
        /// RepresentativeContactPerson works the same way with the Representative.
        /// </summary>
        private ContactPerson _DeclarantContactPerson;
        [XafDisplayName("ContactPerson")]
        [DataSourceProperty(nameof(Declarant) + "." + nameof(Party.ContactPerson))]
        public ContactPerson DeclarantContactPerson { get => _DeclarantContactPerson; set => SetPropertyValue(nameof(DeclarantContactPerson), ref _DeclarantContactPerson, value); }
        private Party _PersonPayingCustomsDuty;
        [XafDisplayName("PersonPayingCustomsDuty")]
        public Party PersonPayingCustomsDuty { get => _PersonPayingCustomsDuty; set => SetPropertyValue(nameof(PersonPayingCustomsDuty), ref _PersonPayingCustomsDuty, value); }
        /// <summary>
        /// Its EORI is the input for the LRN, so without it no LRN is generated.
        /// </summary>
        private Party _Representative;
        [XafDisplayName("Representative")]
        public Party Representative { get => _Representative; set => SetPropertyValue(nameof(Representative), ref _Representative, value); }
        private RDRepresentativeStatus _RepresentativeStatus;
        [XafDisplayName("RepresentativeStatus")]
        public RDRepresentativeStatus RepresentativeStatus { get => _RepresentativeStatus; set => SetPropertyValue(nameof(RepresentativeStatus), ref _RepresentativeStatus, value); }
        private ContactPerson _RepresentativeContactPerson;
        [XafDisplayName("RepresentativeContactPerson")]
        [DataSourceProperty(nameof(Representative) + "." + nameof(Party.ContactPerson))]
        public ContactPerson RepresentativeContactPerson { get => _RepresentativeContactPerson; set => SetPropertyValue(nameof(RepresentativeContactPerson), ref _RepresentativeContactPerson, value); }
        #endregion

        #region TOTALS
        /// <summary>
        /// Read-only in the UI and written by UpdateTotals, as is NetMass.
        /// </summary>
        private decimal _GrossMass;
        [XafDisplayName("GrossMass"), ModelDefault("AllowEdit", "False")]
        public decimal GrossMass { get => _GrossMass; set => SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        private decimal _NetMass;
        [XafDisplayName("NetMass"), ModelDefault("AllowEdit", "False")]
        public decimal NetMass { get => _NetMass; set => SetPropertyValue(nameof(NetMass), ref _NetMass, value); }
        #endregion

        #region GOODSSHIPMENT
        /// <summary>
        /// The single shipment shown inline in the detail view; it is kept separate from the
        /// HRAIS2H1H5GoodsShipments collection, and UpdateTotals covers both.
        /// </summary>
        private HRAIS2H1H5GoodsShipment _GoodsShipment;
        [XafDisplayName("GoodsShipment")]
        [EditorAlias("DetailProperty")]
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [VisibleInLookupListView(false), VisibleInListView(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment { get => _GoodsShipment; set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        [XafDisplayName("GoodsShipments")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5GoodsShipment"), Aggregated]
        public XPCollection<HRAIS2H1H5GoodsShipment> HRAIS2H1H5GoodsShipments => GetCollection<HRAIS2H1H5GoodsShipment>(nameof(HRAIS2H1H5GoodsShipments));
        /// <summary>
        /// Header-level list of all items; it feeds the header masses, the split of additions and
        /// deductions, and single-shipment packaging.
        /// </summary>
        [XafDisplayName("GoodsShipmentItems")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5GoodsShipmentItem"), Aggregated]
        public XPCollection<HRAIS2H1H5GoodsShipmentItem> HRAIS2H1H5GoodsShipmentItem => GetCollection<HRAIS2H1H5GoodsShipmentItem>(nameof(HRAIS2H1H5GoodsShipmentItem));
        /// <summary>
        /// Whether this collection is empty decides if UpdateTotals overwrites the shipment
        /// invoiced amounts.
        /// </summary>
        [XafDisplayName("Invoices")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Invoice"), Aggregated]
        public XPCollection<HRAIS2H1H5Invoice> HRAIS2H1H5Invoice => GetCollection<HRAIS2H1H5Invoice>(nameof(HRAIS2H1H5Invoice));
        [XafDisplayName("Authorisation")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Authorisation"), Aggregated]
        public XPCollection<HRAIS2H1H5Authorisation> Authorisation => GetCollection<HRAIS2H1H5Authorisation>(nameof(Authorisation));
        [XafDisplayName("AdditionsAndDeductions")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5AdditionsAndDeductions"), Aggregated]
        public XPCollection<HRAIS2H1H5AdditionsAndDeductions> AdditionsAndDeductions => GetCollection<HRAIS2H1H5AdditionsAndDeductions>(nameof(AdditionsAndDeductions));
        /// <summary>
        /// Source rows for WritePackage_Single and WritePackage_Multi, and the list of allowed
        /// types for DeleteObsoletePackages.
        /// </summary>
        [XafDisplayName("Packaging")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Packaging"), Aggregated]
        public XPCollection<HRAIS2H1H5Packaging> Packaging => GetCollection<HRAIS2H1H5Packaging>(nameof(Packaging));
        [XafDisplayName("DeferredPayment")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5DeferredPayment"), Aggregated]
        public XPCollection<HRAIS2H1H5DeferredPayment> DeferredPayment => GetCollection<HRAIS2H1H5DeferredPayment>(nameof(DeferredPayment));
        [XafDisplayName("Guarantee")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Guarantee"), Aggregated]
        public XPCollection<HRAIS2H1H5Guarantee> Guarantee => GetCollection<HRAIS2H1H5Guarantee>(nameof(Guarantee));
        [XafDisplayName("AttachedDocuments")]
        [Association("HRAIS2H1H5Header - HRAIS2H1H5AttachedDocument"), Aggregated]
        public XPCollection<HRAIS2H1H5AttachedDocument> HRAIS2H1H5AttachedDocument => GetCollection<HRAIS2H1H5AttachedDocument>(nameof(HRAIS2H1H5AttachedDocument));
        #endregion

        #region status
        /// <summary>
        /// Deleting passes validation only while this is null, and the Delete action is hidden once
        /// the status has a non-empty StatusCode.
        /// </summary>
        private CustomsStatus _CustomsStatus;
        [XafDisplayName("CustomsStatus"), NonCloneable]
        public CustomsStatus CustomsStatus { get => _CustomsStatus; set => SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value); }
        private HRAIS2H1H5CalculationOfTaxesOfficial _CalculationOfTaxesOfficial;
        [XafDisplayName("CalculationOfTaxes"), NonCloneable, Aggregated, ModelDefault("AllowEdit", "False")]
        public HRAIS2H1H5CalculationOfTaxesOfficial CalculationOfTaxesOfficial { get => _CalculationOfTaxesOfficial; set => SetPropertyValue(nameof(CalculationOfTaxesOfficial), ref _CalculationOfTaxesOfficial, value); }
        #endregion
    }
}

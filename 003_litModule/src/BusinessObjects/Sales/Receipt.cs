/*
 * Defines a persistent sales receipt that fills its defaults from the current user's business
 * environment and numbers itself from a named sequence when it is first saved without a number. It
 * also keeps header totals derived from its ReceiptLine items. AfterConstruction seeds the date,
 * place, company, employee, unit, seller and currency. OnSaving calls GenerateReferenceNumber,
 * which needs Type to be set. The total getters re-sum the items on each read outside loading and
 * saving and cache the results in persistent fields, while the item count is also pushed with
 * change events through a handler hooked in CreateCollection. Setting Customer or
 * SellerSupplierParty copies that party's name, address and VAT data into editable snapshot
 * fields.
 */
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using lit.Module.Generators;
using lit.Module.BusinessObjects.Sales;
using DevExpress.Xpo.Metadata;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// DefaultProperty makes ReferenceNumber the caption shown for a receipt in lookups and links.
    /// The class is listed under the Commercial navigation group.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("ReferenceNumber")]
    [NavigationItem("Commercial")]
    [XafDisplayName("Receipt")]
    public class Receipt : BaseObject
    {
        /// <summary>
        /// Created on the first GenerateReferenceNumber call and reused afterwards on this
        /// instance. Later calls on the same object therefore keep drawing from the sequence named
        /// at that first call, even though sequenceName is recomputed each time.
        /// </summary>
        SequenceIdGenerator ReferenceNumberGenerator;
        /// <summary>
        /// Last sequence name computed by GenerateReferenceNumber; it only matters at the moment
        /// the generator is first created.
        /// </summary>
        private string sequenceName;

        /// <summary>
        /// XPO uses this session constructor both to create and to load instances, so defaults for
        /// new receipts belong in AfterConstruction rather than here.
        /// </summary>
        public Receipt(Session session) : base(session) { }

        /// <summary>
        /// Runs only for newly created receipts, not for ones loaded from the database, so stored
        /// values are never overwritten by these defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Environment of the signed-in user. When it is null, only the date, currency and type
            // defaults are applied and every owner and seller field stays empty.
            CurrentUserBusinessEnvironment cube = litModule.CurrentUserBusinessEnvironmentObject;
            IssueDate = DateTime.Now;
            if (cube != null)
            {
                // The city is taken only when the company has a basic data record; the assignment
                // further down may replace it.
                if (cube.Company?.BasicData != null)
                {
                    IssuePlace = cube.Company.BasicData.CityName;
                }

                // The environment's objects may belong to another session, so each is reloaded by
                // Oid into this receipt's Session; XPO references must share the session of the
                // object that holds them. A key with no record yields null.
                if (cube.Employee != null) { Employee = this.Session.GetObjectByKey<OurEmployee>(cube.Employee.Oid); }
                if (cube.Company != null) { Company = this.Session.GetObjectByKey<OurCompany>(cube.Company.Oid); }
                if (cube.OrganisationalUnit != null) { OrganisationalUnit = this.Session.GetObjectByKey<OurOrganisationalUnit>(cube.OrganisationalUnit.Oid); }

                // The company's basic data record is loaded as a Party. Assigning it runs the
                // SellerSupplierParty setter, which copies the seller's name, address and VAT ID
                // into the seller snapshot fields.
                if (cube.Company?.BasicData != null) { SellerSupplierParty = this.Session.GetObjectByKey<Party>(cube.Company.BasicData.Oid); }

                // Overrides the place set above: the unit's city wins, then the company's city,
                // then an empty string. For example, with no unit city and a company city, the
                // company city is kept.
                IssuePlace = cube?.OrganisationalUnit?.CityName ?? cube?.Company?.BasicData?.CityName ?? "";
            }

            // Null when no Currency has a3Code EUR. The required-field rule on DocumentCurrency
            // then blocks the save until a currency is chosen.
            DocumentCurrency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
            // Takes whichever ReceiptType FindObject returns first for this Code criterion. If
            // nothing matches, Type stays null and OnSaving will not number the receipt.
            Type = Session.FindObject<ReceiptType>(new BinaryOperator("Code", "", BinaryOperatorType.NotEqual));
        }

        /// <summary>
        /// Numbers the receipt at save time only when ReferenceNumber is blank or whitespace and a
        /// Type exists. A typed-in number, or one generated on an earlier save, is therefore kept
        /// on every later save.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();
            if (string.IsNullOrWhiteSpace(ReferenceNumber) && Type != null)
            {
                GenerateReferenceNumber();
            }
        }

        /// <summary>
        /// Type.SeqIdExp is a format string filled with {0} = IssueDate and {1} = the unit's
        /// AccntCode ("" when there is no unit), and its result names the sequence. Distinct units
        /// or date parts can therefore count separately. Type must be set before this is called;
        /// a save without a Type leaves the number blank.
        /// </summary>
        public void GenerateReferenceNumber()
        {
            try
            {
                // Example: with SeqIdExp "R-{1}" and unit AccntCode "01", the sequence is named
                // "R-01"; with no unit it becomes "R-".
                sequenceName = string.Format(Type.SeqIdExp, IssueDate, OrganisationalUnit?.AccntCode ?? "");
                if (ReferenceNumberGenerator == null) { ReferenceNumberGenerator = new SequenceIdGenerator(sequenceName, this.Session); }
                // A result of zero is treated as no number, and ReferenceNumber is left unchanged.
                long generatedId = ReferenceNumberGenerator.GenerateId();
                // RefNumExp receives {0} = generated id, {1} = IssueDate and {2} = unit AccntCode.
                // Example: "{2}/{0:D5}" with id 42 and AccntCode "01" gives "01/00042".
                if (generatedId != 0) { ReferenceNumber = string.Format(Type.RefNumExp, generatedId, IssueDate, OrganisationalUnit?.AccntCode ?? ""); }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Backing fields for the properties below. Each public setter goes through
        /// SetPropertyValue, which stores the value and raises the change notification.
        /// </summary>
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;

        private string _OurReferenceNumber;
        private ReceiptType _Type;
        private string _ReferenceNumber;
        private DateTime _IssueDate;
        private string _IssuePlace;
        private string _Note;
        private Currency _DocumentCurrency;

        /// <summary>
        /// Free-entry flag for the buyer. The Customer setter turns it off when a party is picked
        /// and on when the party is cleared.
        /// </summary>
        [XafDisplayName(""), ToolTip("If checked, entry can be not in Party lookup.")]
        private bool _CustomerFreeEntry;
        private Party _Customer;
        private string _CustomerName;
        private string _CustomerStreetName;
        private string _CustomerBuildingNumber;
        private string _CustomerPostalZone;
        private string _CustomerCityName;
        private Country _CustomerCountry;
        private string _CustomerVATID;

        /// <summary>
        /// Free-entry flag for the seller. Unlike the customer flag, no code in this class changes
        /// it; only an edit from outside does.
        /// </summary>
        [XafDisplayName(""), ToolTip("If checked, entry can be not in Party lookup.")]
        private bool _SellerSupplierPartyFreeEntry;
        private Party _SellerSupplierParty;
        private string _SellerSupplierPartyName;
        private string _SellerSupplierPartyStreetName;
        private string _SellerSupplierPartyBuildingNumber;
        private string _SellerSupplierPartyPostalZone;
        private string _SellerSupplierPartyCityName;
        private Country _SellerSupplierPartyCountry;
        private string _SellerSupplierPartyVATID;

        private GoodsCatalogue _GoodsCatalogue;

        private RDDeliveryTerm _DeliveryTermsCode;
        private string _DeliveryTermsUN_LOCODE;
        private string _DeliveryTermsLocation;
        private Country _DeliveryTermsCountry;
        private string _DeliveryTermsText;

        private RDTransportMode _ModeOfTransport;
        private RDTypeOfIdentificationOfMeansOfTransport _TransportMeansTypeOfIdentification;
        private string _TransportMeansIdentificationNumber;
        private Country _TransportMeansNationality;
        private DocumentClass _DeclarationType;
        private string _LRN;
        private string _MRN;

        /// <summary>
        /// Read-only total. The getter re-sums the lines on each read outside loading and saving.
        /// PersistentAlias maps criteria and sorting on TaxAmount to the stored _TaxAmount field.
        /// While the object loads, the getter returns the value read from the database.
        /// </summary>
        [PersistentAlias("_TaxAmount")]
        [XafDisplayName("Tax Amount")]
        [ToolTip("Tax Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Decimal TaxAmount
        {
            get
            {
                // False means no change event is raised from inside a getter, so merely reading a
                // total triggers no property-change notifications.
                if (!IsLoading&&!IsSaving) { UpdateTaxAmount(false); }
                return _TaxAmount;
            }
        }

        /// <summary>
        /// Same read-time recomputation as TaxAmount, summing each item's LineExtensionAmount.
        /// </summary>
        [PersistentAlias("_LineExtensionAmount")]
        [XafDisplayName("Line Extension Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Decimal LineExtensionAmount
        {
            get
            {
                if (!IsLoading&&!IsSaving){ UpdateLineExtensionAmount(false); }
                return _LineExtensionAmount;
            }
        }

        /// <summary>
        /// Sum of each item's TaxExclusiveAmount, recomputed on read like TaxAmount. It carries no
        /// view-visibility attributes, so default visibility applies.
        /// </summary>
        [PersistentAlias("_TaxExclusiveAmount")]
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public Decimal TaxExclusiveAmount
        {
            get
            {
                if (!IsLoading&&!IsSaving) { UpdateTaxExclusiveAmount(false); }
                return _TaxExclusiveAmount;
            }
        }

        /// <summary>
        /// Sum of each item's TaxInclusiveAmount, recomputed on read like TaxAmount.
        /// </summary>
        [PersistentAlias("_TaxInclusiveAmount")]
        [XafDisplayName("Tax Inclusive Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public Decimal TaxInclusiveAmount
        {
            get
            {
                if (!IsLoading&&!IsSaving)  { UpdateTaxInclusiveAmount(false); }
                return _TaxInclusiveAmount;
            }
        }

        /// <summary>
        /// Entered directly, not derived from the lines; none of the computed totals in this class
        /// adds it in.
        /// </summary>
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal AllowanceAmount { get { return _AllowanceAmount; } set {SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value); } }

        /// <summary>
        /// Also entered directly, and likewise not added into any computed total.
        /// </summary>
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public decimal ChargeAmount { get { return _ChargeAmount; } set { SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value); } }

        /// <summary>
        /// Count of lines. It is recomputed on read like the money totals, and it is also pushed
        /// with change events whenever a line is added or removed.
        /// </summary>
        [PersistentAlias("_TotalNumberOfItems")]
        [XafDisplayName("Items count")]
        [ToolTip("Total number of items")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public int? TotalNumberOfItems
        {
            get
            {
                if (!IsLoading&&!IsSaving)    { UpdateItemsCount(false); }
                return _TotalNumberOfItems;
            }
        }

        /// <summary>
        /// Counts lines by evaluating the criteria "ReceiptLine.Count" against this object, and
        /// Convert.ToInt32 turns the aggregate result into an int. An empty collection gives 0.
        /// </summary>
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? old = _TotalNumberOfItems;
            _TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("ReceiptLine.Count")));
            // With forceChangeEvents true, OnChanged receives the old and new counts so that bound
            // editors refresh; the collection handler uses this path.
            if (forceChangeEvents) { OnChanged("TotalNumberOfItems", old, _TotalNumberOfItems); }
        }

        /// <summary>
        /// Sums line values in memory by enumerating ReceiptLine, which loads the items if needed.
        /// Example: lines of 10.00 and 5.50 give 15.50, and no lines give 0.
        /// </summary>
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            decimal? old = _LineExtensionAmount;
            Decimal tmpVarfd = new Decimal();
            foreach (ReceiptItem obj2 in ReceiptLine) { tmpVarfd += obj2.LineExtensionAmount; }

            _LineExtensionAmount = tmpVarfd;
            if (forceChangeEvents) { OnChanged("LineExtensionAmount", old, _LineExtensionAmount); }
        }

        /// <summary>
        /// Same summing scheme over each item's TaxExclusiveAmount, raising a change event only
        /// when asked to.
        /// </summary>
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            decimal? old = _TaxExclusiveAmount;
            Decimal tmpVarfd = new Decimal();
            foreach (ReceiptItem obj2 in ReceiptLine) { tmpVarfd += obj2.TaxExclusiveAmount; }

            _TaxExclusiveAmount = tmpVarfd;
            if (forceChangeEvents) { OnChanged("TaxExclusiveAmount", old, _TaxExclusiveAmount); }
        }

        /// <summary>
        /// Same summing scheme over TaxAmount. Example: item taxes of 2.00 and 1.10 give 3.10.
        /// </summary>
        public void UpdateTaxAmount(bool forceChangeEvents)
        {
            decimal? old = _TaxAmount;
            Decimal tmpVarfd = new Decimal();
            foreach (ReceiptItem obj2 in ReceiptLine) { tmpVarfd += obj2.TaxAmount; }

            _TaxAmount = tmpVarfd;
            if (forceChangeEvents) { OnChanged("TaxAmount", old, _TaxAmount); }
        }

        /// <summary>
        /// Same summing scheme over each item's TaxInclusiveAmount.
        /// </summary>
        public void UpdateTaxInclusiveAmount(bool forceChangeEvents)
        {
            decimal old = _TaxInclusiveAmount;
            Decimal tmpVarfd = new Decimal();
            foreach (ReceiptItem obj2 in ReceiptLine) { tmpVarfd += obj2.TaxInclusiveAmount; }

            _TaxInclusiveAmount = tmpVarfd;
            if (forceChangeEvents) { OnChanged("TaxInclusiveAmount", old, _TaxInclusiveAmount); }
        }

        /// <summary>
        /// Empties ReceiptLine so that each removed item is deleted as well as detached. The
        /// previous DeleteObjectOnRemove value is saved first and restored after the loop, so other
        /// removals keep their usual behavior.
        /// </summary>
        public void RemoveAllItems()
        {

            bool tmp = ReceiptLine.DeleteObjectOnRemove;
            ReceiptLine.DeleteObjectOnRemove = true;

            // Removes the first item repeatedly until the collection is empty, instead of
            // enumerating while it shrinks. Each removal fires AfterRemove, which refreshes
            // TotalNumberOfItems with change events.
            while (ReceiptLine.Count > 0)
            {
                this.ReceiptLine.Remove(this.ReceiptLine[0]);
            }

            ReceiptLine.DeleteObjectOnRemove = tmp;
        }

        public void ImportData()
        {

        }

        /// <summary>
        /// XPO calls this when it builds a collection property for this object. The handler is
        /// attached only for ReceiptLine, so other collections are untouched.
        /// </summary>
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> d = base.CreateCollection<T>(property);
            if (property.Name == "ReceiptLine")
            {
                d.CollectionChanged += new XPCollectionChangedEventHandler(this.ReceiptLine_collection_CollectionChanged);
            }
            return d;
        }

        /// <summary>
        /// After an add or remove, refreshes only the item count, with change events. The money
        /// totals are not pushed here; they update when their getters are next read.
        /// </summary>
        private void ReceiptLine_collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
            {
                UpdateItemsCount(true);
            }
        }

        /// <summary>
        /// Hidden in every view and left out when the object is cloned; nothing in this class
        /// assigns it.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        [XafDisplayName("Owner"), ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner { get { return _Owner; } set { SetPropertyValue(nameof(Owner), ref _Owner, value); } }

        /// <summary>
        /// Set from the user's environment in AfterConstruction, hidden in views and left out of
        /// clones.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        [XafDisplayName("Company"), ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company { get { return _Company; } set { SetPropertyValue(nameof(Company), ref _Company, value); } }

        /// <summary>
        /// Set from the user's environment in AfterConstruction; unlike Company, it is shown in the
        /// detail view.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), NonCloneable]
        [XafDisplayName("Employee"), ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee { get { return _Employee; } set { SetPropertyValue(nameof(Employee), ref _Employee, value); } }

        /// <summary>
        /// Its AccntCode fills the unit placeholder in both numbering formats, and its city takes
        /// precedence for IssuePlace.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), NonCloneable]
        [XafDisplayName("Organisational Unit"), ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit { get { return _OrganisationalUnit; } set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); } }

        /// <summary>
        /// A manually entered reference; unlike ReferenceNumber, nothing in this class generates
        /// it.
        /// </summary>
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(true), NonCloneable, Index(0)]
        [XafDisplayName("OurReferenceNumber"), ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        public string OurReferenceNumber { get { return _OurReferenceNumber; } set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); } }

        /// <summary>
        /// Supplies SeqIdExp and RefNumExp to GenerateReferenceNumber. OnSaving numbers the receipt
        /// only while this is set.
        /// </summary>
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [XafDisplayName("Type"), ToolTip("Receipt type.")]
        public ReceiptType Type
        {
            get { return _Type; }
            set
            {
                SetPropertyValue("Type", ref _Type, value);
            }
        }

        /// <summary>
        /// Generated on save when blank. NonCloneable means a copied receipt starts without a
        /// number and gets its own at its first save.
        /// </summary>
        [XafDisplayName("Receipt Nr.")]
        [ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
        [DetailViewLayout("Receipt", 1), NonCloneable]
        public string ReferenceNumber { get => _ReferenceNumber; set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }

        /// <summary>
        /// Defaults to the creation time in AfterConstruction. It fills {0} of SeqIdExp and {1} of
        /// RefNumExp, so date parts in those formats come from here.
        /// </summary>
        [XafDisplayName("Issue date")]
        [ToolTip("Date when this receipt was created.")]
        [DetailViewLayout("Invoice", 1)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save), NonCloneable]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set
            {
                SetPropertyValue("IssueDate", ref _IssueDate, value);
            }
        }

        /// <summary>
        /// Filled in AfterConstruction from the organisational unit's or the company's city; after
        /// that it is free text.
        /// </summary>
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set
            {
                SetPropertyValue("IssuePlace", ref _IssuePlace, value);
            }
        }

        [XafDisplayName("Note")]
        [ToolTip("Place to write additional notes about this invoice.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }

        /// <summary>
        /// Required on save; it defaults in AfterConstruction to the Currency with a3Code EUR when
        /// one exists.
        /// </summary>
        [XafDisplayName("Currency")]
        [ToolTip("Currency of invoice.")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Currency DocumentCurrency
        {
            get { return _DocumentCurrency; }
            set { SetPropertyValue("DocumentCurrency", ref _DocumentCurrency, value); }

        }

        /// <summary>
        /// ImmediatePostData sends each change to the object at once, so the view reflects the new
        /// flag without leaving the field.
        /// </summary>
        [ImmediatePostData()]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool CustomerFreeEntry
        {
            get { return _CustomerFreeEntry; }
            set { SetPropertyValue(nameof(CustomerFreeEntry), ref _CustomerFreeEntry, value); }
        }

        /// <summary>
        /// Picking a party copies its data into the buyer snapshot fields below. ImmediatePostData
        /// makes those copies show as soon as the choice is made.
        /// </summary>
        [XafDisplayName("Buyer"), ToolTip("Entity who buys/receives goods."), ImmediatePostData()]
        [VisibleInLookupListView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public Party Customer
        {
            get => _Customer;
            set
            {
                SetPropertyValue(nameof(Customer), ref _Customer, value);
                // The copy runs only for edits, not while XPO loads or saves, so stored snapshot
                // values are never replaced by the party's current data.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        // Uses Name when it has text, otherwise joins FirstName and LastName with
                        // a space. For example, "First" and "Last" give "First Last", and two null
                        // parts give a single space.
                        CustomerName = string.IsNullOrWhiteSpace(Customer.Name) ? $"{Customer.FirstName} {Customer.LastName}" : Customer.Name;
                        CustomerStreetName = Customer.StreetName;
                        CustomerBuildingNumber = Customer.BuildingNumber;
                        CustomerCityName = Customer.CityName;
                        CustomerPostalZone = Customer.PostalZone;
                        CustomerCountry = Customer.Country;
                        CustomerVATID = Customer.VATID;
                        // Picking a party turns free entry off, while clearing it empties the
                        // fields and turns free entry on.
                        CustomerFreeEntry = false;
                    }
                    else
                    {
                        CustomerName = "";
                        CustomerStreetName = "";
                        CustomerBuildingNumber = "";
                        CustomerCityName = "";
                        CustomerPostalZone = "";
                        CustomerCountry = null;
                        CustomerVATID = "";
                        CustomerFreeEntry = true;
                    }
                }
            }
        }

        /// <summary>
        /// Snapshot filled by the Customer setter and editable afterwards, so it can differ from
        /// the party's current name.
        /// </summary>
        [XafDisplayName("Buyer name")]
        [ToolTip("Name of buyer/customer.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string CustomerName { get { return _CustomerName; } set { SetPropertyValue(nameof(CustomerName), ref _CustomerName, value); } }

        [XafDisplayName("Street name")]
        [ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CustomerStreetName { get { return _CustomerStreetName; } set { SetPropertyValue(nameof(CustomerStreetName), ref _CustomerStreetName, value); } }

        [XafDisplayName("Building number")]
        [ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CustomerBuildingNumber { get { return _CustomerBuildingNumber; } set { SetPropertyValue(nameof(CustomerBuildingNumber), ref _CustomerBuildingNumber, value); } }

        [XafDisplayName("Postal zone")]
        [ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CustomerPostalZone { get { return _CustomerPostalZone; } set { SetPropertyValue(nameof(CustomerPostalZone), ref _CustomerPostalZone, value); } }

        [XafDisplayName("City")]
        [ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CustomerCityName { get { return _CustomerCityName; } set { SetPropertyValue(nameof(CustomerCityName), ref _CustomerCityName, value); } }

        [XafDisplayName("Country")]
        [ToolTip("Country (ISO 2-character code + name ) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public Country CustomerCountry { get { return _CustomerCountry; } set { SetPropertyValue(nameof(CustomerCountry), ref _CustomerCountry, value); } }

        [XafDisplayName("VatId")]
        [ToolTip("VAT number of Buyer/Customer")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string CustomerVATID { get => _CustomerVATID; set => SetPropertyValue(nameof(CustomerVATID), ref _CustomerVATID, value); }


        [ImmediatePostData()]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public bool SellerSupplierPartyFreeEntry
        {
            get { return _SellerSupplierPartyFreeEntry; }
            set { SetPropertyValue(nameof(SellerSupplierPartyFreeEntry), ref _SellerSupplierPartyFreeEntry, value); }
        }

        /// <summary>
        /// Same copy-on-set scheme as Customer, but a null party yields empty strings and a null
        /// country without touching SellerSupplierPartyFreeEntry. There is no first-and-last-name
        /// fallback for the name.
        /// </summary>
        [XafDisplayName("Seller"), ToolTip("Entity who sells/supplies goods."), ImmediatePostData()]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [VisibleInLookupListView(true)]
        public Party SellerSupplierParty
        {
            get => _SellerSupplierParty;
            set
            {
                SetPropertyValue(nameof(SellerSupplierParty), ref _SellerSupplierParty, value);
                // Skipped while loading or saving, so a stored seller snapshot survives reloads
                // unchanged.
                if (!IsSaving&&!IsLoading)
                {
                    SellerSupplierPartyName = SellerSupplierParty?.Name ?? "";
                    SellerSupplierPartyStreetName = SellerSupplierParty?.StreetName ?? "";
                    SellerSupplierPartyBuildingNumber = SellerSupplierParty?.BuildingNumber ?? "";
                    SellerSupplierPartyCityName = SellerSupplierParty?.CityName ?? "";
                    SellerSupplierPartyPostalZone = SellerSupplierParty?.PostalZone ?? "";
                    SellerSupplierPartyCountry = SellerSupplierParty?.Country;
                    SellerSupplierPartyVATID = SellerSupplierParty?.VATID ?? "";
                }
            }
        }

        /// <summary>
        /// Snapshot of the seller's name, filled by the SellerSupplierParty setter and editable
        /// afterwards.
        /// </summary>
        [XafDisplayName("Seller name")]
        [ToolTip("Name of seller/supplier.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyName { get { return _SellerSupplierPartyName; } set { SetPropertyValue(nameof(SellerSupplierPartyName), ref _SellerSupplierPartyName, value); } }

        [XafDisplayName("Street name")]
        [ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyStreetName { get { return _SellerSupplierPartyStreetName; } set { SetPropertyValue(nameof(SellerSupplierPartyStreetName), ref _SellerSupplierPartyStreetName, value); } }

        [XafDisplayName("Building number")]
        [ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyBuildingNumber { get { return _SellerSupplierPartyBuildingNumber; } set { SetPropertyValue(nameof(SellerSupplierPartyBuildingNumber), ref _SellerSupplierPartyBuildingNumber, value); } }

        [XafDisplayName("Postal zone")]
        [ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyPostalZone { get { return _SellerSupplierPartyPostalZone; } set { SetPropertyValue(nameof(SellerSupplierPartyPostalZone), ref _SellerSupplierPartyPostalZone, value); } }

        [XafDisplayName("City")]
        [ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyCityName { get { return _SellerSupplierPartyCityName; } set { SetPropertyValue(nameof(SellerSupplierPartyCityName), ref _SellerSupplierPartyCityName, value); } }

        [XafDisplayName("Country")]
        [ToolTip("Country (ISO 2-character code + name )part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public Country SellerSupplierPartyCountry { get { return _SellerSupplierPartyCountry; } set { SetPropertyValue(nameof(SellerSupplierPartyCountry), ref _SellerSupplierPartyCountry, value); } }

        [XafDisplayName("VatId")]
        [ToolTip("VAT number of Seller/Supplier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyVATID { get => _SellerSupplierPartyVATID; set => SetPropertyValue(nameof(SellerSupplierPartyVATID), ref _SellerSupplierPartyVATID, value); }
                 
        [XafDisplayName("Goods catalogue")]
        [ToolTip("Sellers/Suppliers catalogue of goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public GoodsCatalogue GoodsCatalogue { get { return _GoodsCatalogue; } set { SetPropertyValue(nameof(GoodsCatalogue), ref _GoodsCatalogue, value); } }

        [XafDisplayName("DeliveryTermsCode"), ToolTip("Delivery Terms Code")]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public RDDeliveryTerm DeliveryTermsCode { get { return _DeliveryTermsCode; } set { SetPropertyValue(nameof(DeliveryTermsCode), ref _DeliveryTermsCode, value); } }

        /// <summary>
        /// Size(17) sets the stored column length to 17 characters.
        /// </summary>
        [XafDisplayName("DeliveryTermsUN_LOCODE"), ToolTip("Delivery Terms UN_LOCODE")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1), Size(17)]
        public string DeliveryTermsUN_LOCODE { get { return _DeliveryTermsUN_LOCODE; } set { SetPropertyValue(nameof(DeliveryTermsUN_LOCODE), ref _DeliveryTermsUN_LOCODE, value); } }

        /// <summary>
        /// Size(35) sets the stored column length to 35 characters.
        /// </summary>
        [XafDisplayName("DeliveryTermsLocation"), ToolTip("Delivery Terms Location")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1), Size(35)]
        public string DeliveryTermsLocation { get { return _DeliveryTermsLocation; } set { SetPropertyValue(nameof(DeliveryTermsLocation), ref _DeliveryTermsLocation, value); } }

        [XafDisplayName("DeliveryTermsCountry"), ToolTip("Delivery Terms Country")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        public Country DeliveryTermsCountry { get { return _DeliveryTermsCountry; } set { SetPropertyValue(nameof(DeliveryTermsCountry), ref _DeliveryTermsCountry, value); } }

        /// <summary>
        /// Stored in a 512-character column and edited in a two-row text box through the RowCount
        /// model default.
        /// </summary>
        [XafDisplayName("DeliveryTermsText"), ToolTip("Delivery Terms Text")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1), Size(512), ModelDefault("RowCount", "2")]
        public string DeliveryTermsText { get { return _DeliveryTermsText; } set { SetPropertyValue(nameof(DeliveryTermsText), ref _DeliveryTermsText, value); } }

        [XafDisplayName("ModeOfTransport"), ToolTip("ModeOfTransport")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public RDTransportMode ModeOfTransport { get { return _ModeOfTransport; } set { SetPropertyValue(nameof(ModeOfTransport), ref _ModeOfTransport, value); } }

        [XafDisplayName("TransportMeansTypeOfIdentification"), ToolTip("TransportMeansTypeOfIdentification")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public RDTypeOfIdentificationOfMeansOfTransport TransportMeansTypeOfIdentification { get { return _TransportMeansTypeOfIdentification; } set { SetPropertyValue(nameof(TransportMeansTypeOfIdentification), ref _TransportMeansTypeOfIdentification, value); } }

        /// <summary>
        /// Size(35) sets the stored column length to 35 characters.
        /// </summary>
        [XafDisplayName("TransportMeansIdentificationNumber"), ToolTip("TransportMeansIdentificationNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0), Size(35)]
        public string TransportMeansIdentificationNumber { get { return _TransportMeansIdentificationNumber; } set { SetPropertyValue(nameof(TransportMeansIdentificationNumber), ref _TransportMeansIdentificationNumber, value); } }

        [XafDisplayName("TransportMeansNationality"), ToolTip("Transport Means Nationality")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public Country TransportMeansNationality { get { return _TransportMeansNationality; } set { SetPropertyValue(nameof(TransportMeansNationality), ref _TransportMeansNationality, value); } }

        [XafDisplayName("DeclarationType"), ToolTip("Declaration Type")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumbers", 0)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public DocumentClass DeclarationType { get { return _DeclarationType; } set { SetPropertyValue(nameof(DeclarationType), ref _DeclarationType, value); } }

        /// <summary>
        /// Size(22) sets the stored column length to 22 characters.
        /// </summary>
        [XafDisplayName("LRN"), ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(0), Size(22)]
        public string LRN { get { return _LRN; } set { SetPropertyValue(nameof(LRN), ref _LRN, value); } }

        /// <summary>
        /// Size(18) sets the stored column length to 18 characters.
        /// </summary>
        [XafDisplayName("MRN"), ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(2), Size(18)]
        public string MRN { get { return _MRN; } set { SetPropertyValue(nameof(MRN), ref _MRN, value); } }

        /// <summary>
        /// Stored totals written by the Update methods and returned by the read-only properties.
        /// The PersistentAlias on each total points to these fields, and the Persistent names fix
        /// their column names.
        /// </summary>
        [Persistent("TaxAmount")]
        private decimal _TaxAmount;
        [Persistent("LineExtensionAmount")]
        private decimal _LineExtensionAmount;
        [Persistent("TaxExclusiveAmount")]
        private decimal _TaxExclusiveAmount;
        [Persistent("TaxInclusiveAmount")]
        private decimal _TaxInclusiveAmount;
        /// <summary>
        /// Backing fields for the directly edited allowance and charge amounts.
        /// </summary>
        private decimal _AllowanceAmount;
        private decimal _ChargeAmount;
        /// <summary>
        /// Declared nullable, but once UpdateItemsCount has run it always holds a number, because
        /// Convert.ToInt32 returns an int.
        /// </summary>
        [Persistent("TotalNumberOfItems")]
        private int? _TotalNumberOfItems;

        /// <summary>
        /// An empty item list is reported as a warning on save rather than an error. Aggregated
        /// makes the items part of the receipt, so deleting the receipt deletes its items. The
        /// association name must match the one on the ReceiptItem side.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save, CustomMessageTemplate = "The invoice doesn't have items.", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        [DevExpress.Xpo.Association("Receipt-ReceiptItem"), Aggregated()]
        public XPCollection<ReceiptItem> ReceiptLine { get { return GetCollection<ReceiptItem>("ReceiptLine"); } }
    }
}

/*
 * Models one invoice attached to a header object as a persisted XPO business object with save-time
 * validation rules, and keeps its document-level figures spread over its invoice lines. Parties
 * and currency flow both ways between the invoice and the header's goods shipment. The header
 * setter and AfterConstruction pull them into empty fields, and OnSaving pushes them back where
 * the shipment's fields are empty. Invoice-level net mass, gross mass, allowance and charges are
 * divided over the lines in proportion, either as soon as a related property changes or again in
 * OnSaving. Totals and the line count are cached in persisted fields that the getters fill, and
 * Seq numbers invoices 1..n within their header.
 */
using System;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    // Four save rules guard the object. The first compares two booleans, so it passes only when
    // the proof-of-origin type and number are both set or both empty. The second does the same for
    // the type, number and date of the previous document. The currency rule applies only when the
    // header's shipment has an invoice currency, and then demands the same a3Code. The allowance
    // rule rejects any save where either allowance field is non-zero, and its message points the
    // user to another place for entering the rebate.
    [NavigationItem(false)]
    [XafDisplayName("Invoice")]
    [DefaultProperty(nameof(ID))]
    [RuleCriteria("HRAIS2H1H5Invoice-ProofOfOriginDocument-1", DefaultContexts.Save, "IsNull(ProofOfOriginDocumentType) =  IsNullOrEmpty(ProofOfOriginID)", CustomMessageTemplate = "Obavezno je popuniti sve rubrike.", SkipNullOrEmptyValues = false, UsedProperties = "ProofOfOriginDocumentType,ProofOfOriginID", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2H1H5Invoice-PreviousDocument-1", DefaultContexts.Save, "IsNull(PreviousDocumentType) =  IsNullOrEmpty(PreviousDocumentID) AND  IsNull(PreviousDocumentType) =  IsNull(PreviousDocumentDate)", CustomMessageTemplate = "Obavezno je popuniti sve rubrike.", SkipNullOrEmptyValues = false, UsedProperties = "PreviousDocumentType,PreviousDocumentID,PreviousDocumentDate", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2H1H5Invoice-Currency-1", DefaultContexts.Save, "DocumentCurrency.a3Code = HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency.a3Code", CustomMessageTemplate = "Valuta računa mora biti jednaka valuti na pošiljci.", TargetCriteria = "Not IsNull(HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency)", UsedProperties = "DocumentCurrency", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2H1H5Invoice-Allowance-1", DefaultContexts.Save, "AllowanceAmount ==0 && AllowancePercent == 0", CustomMessageTemplate = "Rabat se unosi pod oznakom BF ili BI u PE 14 04 Uvećanja i odbici. (Vidi: Carinski vjesnik 2-3/2023 str. 204)", UsedProperties = "AllowanceAmount, AllowancePercent", ResultType = ValidationResultType.Error)]
    public class HRAIS2H1H5Invoice : BaseObject, ISeq
    {
        public HRAIS2H1H5Invoice(Session session) : base(session)
        { }

        // Copies seller, buyer and currency from the header's goods shipment only into fields that
        // are still empty, so values already present are never overwritten.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // This block runs only when GoodsShipment is set, and inside it GoodsShipment is
            // dereferenced.
            if (HRAIS2H1H5Header != null && HRAIS2H1H5Header.GoodsShipment != null)
            {
                if (SellerSupplierParty == null && HRAIS2H1H5Header.GoodsShipment.Exporter != null)
                {
                    SellerSupplierParty = HRAIS2H1H5Header.GoodsShipment.Exporter;
                }
                if (BuyerCustomerParty == null && HRAIS2H1H5Header.GoodsShipment.Buyer != null)
                {
                    BuyerCustomerParty = HRAIS2H1H5Header.GoodsShipment.Buyer;
                }
                if (DocumentCurrency == null && HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency != null)
                {
                    DocumentCurrency = HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency;
                }
            }
        }
        // Writes the invoice's parties and currency back to the goods shipment, each only where
        // the shipment's field is still empty. It then reruns all three divisions so the lines
        // match the invoice totals at save time.
        protected override void OnSaving()
        {
            base.OnSaving();
            if (HRAIS2H1H5Header != null && HRAIS2H1H5Header.GoodsShipment != null)
            {
                if (SellerSupplierParty != null)
                {
                    if (HRAIS2H1H5Header.GoodsShipment.Exporter == null)
                    {
                        HRAIS2H1H5Header.GoodsShipment.Exporter = SellerSupplierParty;
                    }
                }
                if (BuyerCustomerParty != null)
                {
                    // The buyer is copied only when the header has an importer and the buyer is a
                    // different party, so a buyer that is just the importer does not become the
                    // shipment buyer.
                    if (HRAIS2H1H5Header.GoodsShipment.Buyer == null && HRAIS2H1H5Header.Importer != null && BuyerCustomerParty != HRAIS2H1H5Header.Importer)
                    {
                        HRAIS2H1H5Header.GoodsShipment.Buyer = BuyerCustomerParty;
                    }
                }
                if (DocumentCurrency != null) 
                {
                    if (HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency == null)
                    {
                        HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency = DocumentCurrency;
                    }
                }
            }
            // Order matters here. DivideNetMass writes each line's NetMass, which DivideGrossMass
            // uses as its weights and DivideAllowancesCharges uses for the charge by mass, so
            // running net mass first feeds both with fresh values.
            DivideNetMass();
            DivideGrossMass();
            DivideAllowancesCharges();
        }
        protected override void OnSaved()
        {
            base.OnSaved();

        }
        // Renumbers the remaining sibling invoices 1..n in their current Seq order, leaving out
        // this one. For example, with Seq 1, 2, 3 and number 2 deleted, the invoices left are
        // numbered 1 and 2. Only changed numbers are assigned, and nothing is saved here.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (this.HRAIS2H1H5Header?.HRAIS2H1H5Invoice != null)
            {
                int i = 1;
                foreach (ISeq x in this.HRAIS2H1H5Header.HRAIS2H1H5Invoice.Where(x => x != this).OrderBy(x => x.Seq))
                {
                    if (x.Seq != i)
                    {
                        x.Seq = i;
                    }
                    i++;
                }
            }
        }
        // Does the same renumbering over a given collection, skipping objects already marked
        // deleted and saving each invoice whose Seq changed. For example, Seq 1, 3, 4 becomes 1,
        // 2, 3.
        internal static void Renumerate(XPCollection<HRAIS2H1H5Invoice> s)
        {
            int i = 1;
            foreach (HRAIS2H1H5Invoice x in s.Where(x => x.IsDeleted == false).OrderBy(x => x.Seq))
            {
                if (x.Seq != i)
                {
                    x.Seq = i;
                    x.Save();
                }
                i++;
            }
        }

        #region CollectionsEvents
        // Hooks only the collection whose member name is InvoiceLine, so adding or removing a line
        // recounts TotalNumberOfItems and raises its change notification.
        protected override XPCollection<T> CreateCollection<T>(DevExpress.Xpo.Metadata.XPMemberInfo property)
        {
            XPCollection<T> col = base.CreateCollection<T>(property);
            if (property.Name == "InvoiceLine")
            {
                col.CollectionChanged += new XPCollectionChangedEventHandler(collection_CollectionChanged);
            }
            return col;
        }
        void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // Other change kinds are ignored, so the count is taken only after the collection has
            // actually changed.
            if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
            {
                UpdateItemsCount(true);
            }
        }
        #endregion CollectionsEvents

        private int _Seq;
        private string _ID;
        private RDDocumentTypeCommon _DocumentType;
        private DateTime _IssueDate;
        private string _ProofOfOriginID;
        private RDDocumentTypeCommon _ProofOfOriginDocumentType;
        private bool _ProofOfOriginOnAllItems;
        private string _PreviousDocumentID;
        private RDDocumentTypeCommon _PreviousDocumentType;
        private DateTime _PreviousDocumentDate;
        private string _Note;
        private Currency _DocumentCurrency;
        private Party _BuyerCustomerParty;
        private Party _SellerSupplierParty;
        // These totals and the item count are stored in columns and exposed read-only through
        // PersistentAlias properties, whose getters fill them on demand.
        [Persistent("LineExtensionAmount")]
        private Nullable<decimal> _LineExtensionAmount;
        [Persistent("TaxExclusiveAmount")]
        private Nullable<decimal> _TaxExclusiveAmount;
        private decimal _AllowancePercent;
        private decimal _AllowanceAmount;
        private decimal _ChargeAmount;
        private decimal _ChargeByNettMassAmount;
        [Persistent("TotalNumberOfItems")]
        private Nullable<int> _TotalNumberOfItems;
        private GoodsCatalogue _GoodsCatalogue;
        // Created lazily by AvailableGoodsCatalogues and re-filtered on each read.
        private XPCollection<GoodsCatalogue> _AvailableGoodsCatalogues;
        private float _GrossMass;
        private bool _GrossMassDivide;
        private float _NetMass;
        private bool _NetMassDivide;
        [XafDisplayName("HRAIS2H1H5Header")]
        [ToolTip("HRAIS2H1H5Header")]
        private HRAIS2H1H5Header _HRAIS2H1H5Header;

        // Position of the invoice within its header, starting at 1. The header setter assigns it,
        // deletion renumbers it, and it is not copied when the object is cloned.
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false), ModelDefault("AllowEdit", "False"), NonCloneable]
        public int Seq
        {
            get { return _Seq; }
            set { SetPropertyValue(nameof(Seq), ref _Seq, value); }
        }

        [XafDisplayName("Invoice Nr.")]
        [ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public string ID
        {
            get { return _ID; }
            set { SetPropertyValue(nameof(ID), ref _ID, value); }
        }

        [XafDisplayName("Type")]
        [ToolTip("Type of document (Invoice, Proforma, ...)")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDDocumentTypeCommon DocumentType
        {
            get { return _DocumentType; }
            set { SetPropertyValue(nameof(DocumentType), ref _DocumentType, value); }
        }

        [XafDisplayName("Issue date")]
        [ToolTip("Date when this invoice was created.")]
        [DetailViewLayout("Invoice", 1)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue("Issuedate", ref _IssueDate, value); }
        }

        // This number is required only when a proof-of-origin type is chosen, and the type below
        // is required only when this number is filled, so the two are entered together.
        [XafDisplayName("Nr.")]
        [ToolTip("Proof of origin reference number.")]
        [DetailViewLayout("ProofOfOrigin", 1)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "ProofOfOriginDocumentType != null", ResultType = ValidationResultType.Error)]
        public string ProofOfOriginID
        {
            get { return _ProofOfOriginID; }
            set { SetPropertyValue(nameof(ProofOfOriginID), ref _ProofOfOriginID, value); }
        }

        [XafDisplayName("Type")]
        [ToolTip("Proof of origin - Type of document (Invoice, Proforma, ...)")]
        [DetailViewLayout("ProofOfOrigin", 1)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "Not IsNullOrEmpty(ProofOfOriginID)", ResultType = ValidationResultType.Error)]
        public RDDocumentTypeCommon ProofOfOriginDocumentType
        {
            get { return _ProofOfOriginDocumentType; }
            set { SetPropertyValue(nameof(ProofOfOriginDocumentType), ref _ProofOfOriginDocumentType, value); }
        }


        [XafDisplayName("ProofOfOriginOnAllItems")]
        [ToolTip("Proof of origin on all items.")]
        [DetailViewLayout("ProofOfOrigin", 1)]
        public bool ProofOfOriginOnAllItems
        {
            get { return _ProofOfOriginOnAllItems; }
            set { SetPropertyValue("ProofOfOriginOnAllItems", ref _ProofOfOriginOnAllItems, value); }
        }


        // The previous-document number, type and date follow the same pairing: filling either the
        // number or the type makes the others required.
        [XafDisplayName("Nr.")]
        [ToolTip("Previous document reference number.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("PreviousDocument", 1)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "PreviousDocumentType != null", ResultType = ValidationResultType.Error)]
        public string PreviousDocumentID
        {
            get { return _PreviousDocumentID; }
            set { SetPropertyValue(nameof(PreviousDocumentID), ref _PreviousDocumentID, value); }
        }

        [XafDisplayName("Type")]
        [ToolTip("Previous document - Type of document (I1, I2, T1, ...)")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("PreviousDocument", 1)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "Not IsNullOrEmpty(PreviousDocumentID)", ResultType = ValidationResultType.Error)]
        public RDDocumentTypeCommon PreviousDocumentType
        {
            get { return _PreviousDocumentType; }
            set { SetPropertyValue(nameof(PreviousDocumentType), ref _PreviousDocumentType, value); }
        }

        [XafDisplayName("Previous document date")]
        [ToolTip("Date when this document was issued.")]
        [DetailViewLayout("PreviousDocument", 1)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "Not IsNullOrEmpty(PreviousDocumentID)", ResultType = ValidationResultType.Error)]
        public DateTime PreviousDocumentDate
        {
            get { return _PreviousDocumentDate; }
            set { SetPropertyValue(nameof(PreviousDocumentDate), ref _PreviousDocumentDate, value); }
        }

        [XafDisplayName("Note")]
        [ToolTip("Place to write additional notes about this invoice.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }

        [XafDisplayName("Currency")]
        [ToolTip("Currency of invoice.")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Currency DocumentCurrency
        {
            get { return _DocumentCurrency; }
            set { SetPropertyValue(nameof(DocumentCurrency), ref _DocumentCurrency, value); }
        }

        // ImmediatePostData commits a new buyer at once in the UI, so the catalogue lookup, which
        // is re-filtered on each read, reflects it right away.
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [XafDisplayName("Buyer")]
        [ToolTip("Entity who buys/receives goods.")]
        [VisibleInLookupListView(true)]
        [ImmediatePostData]
        public Party BuyerCustomerParty
        {
            get { return _BuyerCustomerParty; }
            set 
            { 
                SetPropertyValue(nameof(BuyerCustomerParty), ref _BuyerCustomerParty, value);
            }
        }

        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [VisibleInLookupListView(true)]
        [XafDisplayName("Seller")]
        [ToolTip("Entity who sells/supplies goods.")]
        [ImmediatePostData]
        public Party SellerSupplierParty
        {
            get { return _SellerSupplierParty; }
            set
            {
                SetPropertyValue(nameof(SellerSupplierParty), ref _SellerSupplierParty, value);
            }
        }

        [XafDisplayName("Goods catalogue")]
        [ToolTip("Sellers/Suppliers catalogue of goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [DataSourceProperty(nameof(AvailableGoodsCatalogues))]
        public GoodsCatalogue GoodsCatalogue
        {
            get { return _GoodsCatalogue; }
            set { SetPropertyValue(nameof(GoodsCatalogue), ref _GoodsCatalogue, value); }
        }

        // Builds the collection on the first read outside loading and saving, and re-applies the
        // seller and buyer filter on each such read. A read during loading or saving before that
        // returns null.
        [Browsable(false)]
        public XPCollection<GoodsCatalogue> AvailableGoodsCatalogues
        {
            get
            {
                if (!IsLoading && !IsSaving)
                {
                    if (_AvailableGoodsCatalogues == null)
                    {
                        _AvailableGoodsCatalogues = new XPCollection<GoodsCatalogue>(Session);
                    }
                    RefreshAvailableGoodsCatalogues();
                }
                return _AvailableGoodsCatalogues;
            }
        }

        private void RefreshAvailableGoodsCatalogues()
        {
            if (_AvailableGoodsCatalogues == null)
            {
                return;
            }
            // The filter allows catalogues owned by the seller or by the buyer, plus catalogues
            // with no owner. Refreshing clears the selected catalogue only when it is no longer
            // in the filtered list.
            _AvailableGoodsCatalogues.Criteria = CriteriaOperator.Parse("[SellerSupplierParty] in (?,?) or IsNull([SellerSupplierParty]) ", SellerSupplierParty, BuyerCustomerParty);
            if (GoodsCatalogue != null && !_AvailableGoodsCatalogues.Contains(GoodsCatalogue))
                GoodsCatalogue = null;
        }

        // Changing the total outside loading and saving redistributes it over the lines at once,
        // and OnSaving redistributes it again.
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        public float GrossMass
        {
            get { return _GrossMass; }
            set 
            { 
                SetPropertyValue(nameof(GrossMass), ref _GrossMass, value);
                if (!IsSaving && !IsLoading)
                { 
                    DivideGrossMass();
                }
            }
        }

        // Turning the flag on triggers the split right away. While it is off, DivideGrossMass
        // returns without touching the lines.
        [XafDisplayName("DivideGrossMass")]
        [ToolTip("Determine if grossmass will be divided")]
        public bool GrossMassDivide
        {
            get { return _GrossMassDivide; }
            set
            {
                SetPropertyValue(nameof(GrossMassDivide), ref _GrossMassDivide, value);
                if (!IsSaving && !IsLoading)
                {
                    DivideGrossMass();
                }
            }
        }

        // Changing the net total redistributes it over the lines by their value at once, outside
        // loading and saving.
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        public float NetMass
        {
            get { return _NetMass; }
            set
            {
                SetPropertyValue(nameof(NetMass), ref _NetMass, value);
                if (!IsSaving && !IsLoading)
                {
                    DivideNetMass();
                }
            }
        }

        [XafDisplayName("DivideNetMass")]
        [ToolTip("Determine if netmass will be divided")]
        public bool NetMassDivide
        {
            get { return _NetMassDivide; }
            set
            {
                SetPropertyValue(nameof(NetMassDivide), ref _NetMassDivide, value);
                if (!IsSaving && !IsLoading)
                {
                    DivideNetMass();
                }
            }
        }

        // Sums the lines only while the cached value is null. Once computed, with 0 for an invoice
        // without lines, the stored value is returned as is until UpdateLineExtensionAmount runs
        // again.
        [PersistentAlias("_LineExtensionAmount")]
        [XafDisplayName("Line Extension Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal? LineExtensionAmount
        {
            get
            {
                if(!IsLoading && !IsSaving && _LineExtensionAmount is null)
                {
                    UpdateLineExtensionAmount(false);
                }
                return _LineExtensionAmount;
            }
        }

        // Unlike LineExtensionAmount, this is recomputed on every read outside loading and saving,
        // without raising a change event.
        [PersistentAlias("_TaxExclusiveAmount")]
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal? TaxExclusiveAmount
        {
            get
            {
                if (!IsLoading && !IsSaving)
                {
                    UpdateTaxExclusiveAmount(false);
                }
                return _TaxExclusiveAmount;
            }
        }

        [XafDisplayName("Allowance %")]
        [ToolTip("Percent of allowance.")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        public decimal AllowancePercent
        {
            get
            {
                return _AllowancePercent;
            }
            set
            {
                // The percent drives AllowanceAmount. For example, 5 on a line total of 1234.56
                // gives 61.728, which rounds to 61.73 under Math.Round's default midpoint-to-even
                // rule. Setting AllowanceAmount then spreads it over the lines.
                SetPropertyValue(nameof(AllowancePercent), ref _AllowancePercent, value);
                if (!IsSaving && !IsLoading)
                {
                    if (LineExtensionAmount is not null)
                    {
                        AllowanceAmount = Math.Round((decimal)LineExtensionAmount * value / 100, 2);
                    }
                }
            }
        }

        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public decimal AllowanceAmount
        {
            get
            {
                return _AllowanceAmount;
            }
            set
            {
                // Unlike the mass setters, this redistributes even during saving, and skips only
                // loading. ChargeAmount and ChargeByNettMassAmount below behave the same way.
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                if(!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public decimal ChargeAmount
        {
            get
            {
                return _ChargeAmount;
            }
            set
            {
                SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value);
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        [XafDisplayName("Charge by Weight Amount")]
        [ToolTip("Charge Amount depending on weight (netto mass)")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public decimal ChargeByNettMassAmount
        {
            get
            {
                return _ChargeByNettMassAmount;
            }
            set
            {
                SetPropertyValue(nameof(ChargeByNettMassAmount), ref _ChargeByNettMassAmount, value);
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        // Recounted through the session on each read outside loading and saving, without a change
        // event.
        [PersistentAlias("_TotalNumberOfItems")]
        [XafDisplayName("Items count")]
        [ToolTip("Total number of items")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public int? TotalNumberOfItems
        {
            get
            {
                if (!IsLoading && !IsSaving)
                {
                    UpdateItemsCount(false);
                }

                return _TotalNumberOfItems;
            }
        }

        // The required-field rule rejects saving an invoice without lines. Aggregated makes the
        // lines part of the invoice, so they are deleted together with it.
        [RuleRequiredField(DefaultContexts.Save, CustomMessageTemplate = "The invoice doesn't have items.", ResultType = ValidationResultType.Error)]
        [Association("HRAIS2H1H5Invoice-HRAIS2H1H5InvoiceItem"), Aggregated]
        public XPCollection<HRAIS2H1H5InvoiceItem> InvoiceLine
        {
            get { return GetCollection<HRAIS2H1H5InvoiceItem>(nameof(InvoiceLine)); }
        }

        // Assigning a header outside loading and saving always replaces the buyer with the
        // header's importer. It falls back to the shipment buyer only when that importer is null,
        // and takes seller and currency from the shipment only when they are empty.
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Invoice")]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get { return _HRAIS2H1H5Header; }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5Header, value);
                // Nothing is copied while loading, so parties and Seq read from the database are
                // not overwritten by the association being restored.
                if (!IsSaving && !IsLoading && value != null)
                {
                    BuyerCustomerParty = value.Importer;
                    if (SellerSupplierParty == null && _HRAIS2H1H5Header.GoodsShipment != null && _HRAIS2H1H5Header.GoodsShipment.Exporter != null)
                    {
                        SellerSupplierParty = _HRAIS2H1H5Header.GoodsShipment.Exporter;
                    }
                    if (BuyerCustomerParty == null && _HRAIS2H1H5Header.GoodsShipment != null && _HRAIS2H1H5Header.GoodsShipment.Buyer != null)
                    {
                        BuyerCustomerParty = _HRAIS2H1H5Header.GoodsShipment.Buyer;
                    }
                    if (DocumentCurrency == null && _HRAIS2H1H5Header.GoodsShipment != null && _HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency != null)
                    {
                        DocumentCurrency = _HRAIS2H1H5Header.GoodsShipment.InvoiceCurrency;
                    }
                    // Seq becomes one more than the header's other non-deleted invoices. For
                    // example, a header that already holds two invoices gives 3.
                    int nextSeq = value.HRAIS2H1H5Invoice.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    if (Seq != nextSeq)
                    {
                        Seq = nextSeq;
                    }
                }
            }
        }

        // Counts lines by evaluating a criteria in the session. With forceChangeEvents, the old
        // and new counts go to OnChanged so bound views refresh; the collection handler requests
        // this, while the getter does not.
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? oldTotalNumberOfItems = _TotalNumberOfItems;
            _TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents)
            {
                OnChanged("TotalNumberOfItems", oldTotalNumberOfItems, _TotalNumberOfItems);
            }
        }

        // Adds up each line's LineExtensionAmount into the cached total, so an invoice with no
        // lines gets 0 rather than null.
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            Nullable<decimal> oldTotalNumberOfItems = _LineExtensionAmount;
            decimal LEXA = 0;
            foreach (var item in InvoiceLine)
            {
                LEXA += item.LineExtensionAmount;
            }
            _LineExtensionAmount = LEXA;
            if (forceChangeEvents)
            {
                OnChanged("LineExtensionAmount", oldTotalNumberOfItems, _LineExtensionAmount);
            }
        }
        // Adds up each line's TaxExclusiveAmount in the same way, with 0 for no lines.
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            Nullable<decimal> oldTotalNumberOfItems = _TaxExclusiveAmount;
            decimal TEXA = 0;
            foreach (var item in InvoiceLine)
            {
                TEXA += item.TaxExclusiveAmount;
            }
            _TaxExclusiveAmount = TEXA;
            if (forceChangeEvents)
            {
                OnChanged("TaxExclusiveAmount", oldTotalNumberOfItems, _TaxExclusiveAmount);
            }
        }
        // Splits AllowanceAmount and ChargeAmount over the lines in proportion to their
        // LineExtensionAmount, and ChargeByNettMassAmount in proportion to their NetMass. Each
        // line takes its share of what is still undivided, relative to the weight still left, so
        // rounding leftovers move to later lines and the last line closes the sum exactly. The
        // lines are not saved here.
        public void DivideAllowancesCharges()
        {
            decimal AllowancePercentage = 0;
            decimal ChargePercentage = 0;
            decimal ChargeByNettMassPercentage = 0;
            decimal LEXASum = 0;
            decimal NetMassSum = 0;
            foreach (var item in InvoiceLine)
            {
                LEXASum += item.LineExtensionAmount;
                NetMassSum += (decimal)item.NetMass;
            }
            decimal AllowanceAmountLeft = AllowanceAmount;
            decimal LEXASum1 = LEXASum;
            decimal ChargeAmountLeft = ChargeAmount;
            decimal LEXASum2 = LEXASum;
            decimal ChargeByNettMassAmountLeft = ChargeByNettMassAmount;
            decimal NetMassSum1 = NetMassSum;

            // For example, an allowance of 10.00 over three lines of 1.00 each: 10/3 gives 3.33,
            // leaving 6.67 over 2. Then 6.67/2 is 3.335, which rounds away from zero to 3.34,
            // leaving 3.33, and the last line takes 3.33 for a total of 10.00.
            foreach (var item in InvoiceLine)
            {
                // A zero remaining weight skips the split, so lines after it, or all lines when
                // the sum is zero, keep whatever share they already had.
                if (LEXASum1 != 0)
                {
                    AllowancePercentage = AllowanceAmountLeft / LEXASum1;
                    item.AllowanceAmountDocumentLevelPart = Math.Round(item.LineExtensionAmount * AllowancePercentage, 2, MidpointRounding.AwayFromZero);
                    AllowanceAmountLeft -= item.AllowanceAmountDocumentLevelPart;
                    LEXASum1 -= item.LineExtensionAmount;
                }
                if (LEXASum2 != 0)
                {
                    ChargePercentage = ChargeAmountLeft / LEXASum2;
                    item.ChargeAmountDocumentLevelPart = Math.Round(item.LineExtensionAmount * ChargePercentage, 2, MidpointRounding.AwayFromZero);
                    ChargeAmountLeft -= item.ChargeAmountDocumentLevelPart;
                    LEXASum2 -= item.LineExtensionAmount;
                }
                if (NetMassSum1 != 0)
                {
                    ChargeByNettMassPercentage = ChargeByNettMassAmountLeft / NetMassSum1;
                    item.ChargeByNettMassAmountDocumentLevelPart = Math.Round((decimal)item.NetMass * ChargeByNettMassPercentage, 2, MidpointRounding.AwayFromZero);
                    ChargeByNettMassAmountLeft -= item.ChargeByNettMassAmountDocumentLevelPart;
                    NetMassSum1 -= (decimal)item.NetMass;
                }
            }
        }

        // Spreads GrossMass over lines not marked GrossMassIsFixed, weighted by each line's
        // NetMass, after taking out the gross mass already held by fixed lines. The weight base is
        // the invoice NetMass minus the fixed lines' net masses, not a sum over the lines.
        public void DivideGrossMass()
        {
            if (GrossMassDivide != true) return;

            bool GrossMassOK = true;
            IEnumerable<HRAIS2H1H5InvoiceItem> ItemsWithFixedValues;
            float GrossMassValuesSum = 0;
            float GrossMassLeft = 0;
            float GrossMassDiviatorSum = 0;
            float FixedNetMassSum = 0;

            // A zero total clears the gross mass of every non-fixed line and stops; these lines
            // are not saved here.
            if (GrossMass == 0 && GrossMassDivide == true)
            {
                foreach (HRAIS2H1H5InvoiceItem p in InvoiceLine.Select(x => x).Where(x => x.GrossMassIsFixed == false))
                {
                    p.GrossMass = 0;
                    p.GrossMassIsFixed = false;
                }
                return;
            }

            ItemsWithFixedValues = InvoiceLine.Select(x => x).Where(x => x.GrossMassIsFixed == true);
            GrossMassValuesSum = 0;
            GrossMassDiviatorSum = 0;
            FixedNetMassSum = 0;
            GrossMassValuesSum = ItemsWithFixedValues.Sum(x => x.GrossMass);
            GrossMassLeft = GrossMass - GrossMassValuesSum;
            // If the fixed lines hold more than the total, or the weight base is zero, all lines
            // stay unchanged.
            if (GrossMassLeft < 0) GrossMassOK = false;

            if (GrossMassOK == true)
            {
                FixedNetMassSum = ItemsWithFixedValues.Sum(x => x.NetMass);
                GrossMassDiviatorSum = NetMass - FixedNetMassSum;
            }
            if (GrossMassDiviatorSum == 0)
            {
                GrossMassOK = false;
            }
            if (GrossMassOK == true)
            {
                float p_grossmass = 0;
                float div = 0;
                // For example, take GrossMass 100 and NetMass 80, with one fixed line of gross 20
                // and net 10, so 80 is left over a base of 70. A line of net 30 gets 30*80/70,
                // about 34.286, leaving about 45.714 over a base of 40. A line of net 40 then
                // brings the base to zero and takes the whole rest, about 45.714.
                foreach (HRAIS2H1H5InvoiceItem d in InvoiceLine.Where(p => ItemsWithFixedValues.Contains(p) == false))
                {
                    if (GrossMassDiviatorSum == 0)
                    {
                        return;
                    }
                    div = GrossMassLeft / GrossMassDiviatorSum;
                    p_grossmass = (float)Math.Round(d.NetMass * div, 3);
                    GrossMassDiviatorSum -= d.NetMass;
                    // The line that brings the base to exactly zero receives the whole rest, which
                    // absorbs the rounding of the earlier lines. The next iteration then returns
                    // at the check above. Each line handled is marked non-fixed and saved.
                    if (GrossMassDiviatorSum == 0)
                    {
                        d.GrossMass = (float)Math.Round(GrossMassLeft, 3);
                        GrossMassLeft = 0;
                    }
                    else
                    {
                        d.GrossMass = p_grossmass;
                        GrossMassLeft -= p_grossmass;
                    }
                    d.GrossMassIsFixed = false;
                    d.Save();
                }
            }
        }

        // Uses the same scheme as DivideGrossMass for NetMass, but weighted by each line's
        // LineExtensionAmount. The base is the invoice LineExtensionAmount minus that of lines
        // marked NetMassIsFixed, and this decimal base is converted to float for each share.
        public void DivideNetMass()
        {
            if (NetMassDivide != true) return;

            bool NetMassOK = true;
            IEnumerable<HRAIS2H1H5InvoiceItem> ItemsWithFixedValues;
            float NetMassValuesSum = 0;
            float NetMassLeft = 0;
            decimal NetMassDiviatorSum = 0;
            decimal FixedLineExtensionAmountSum = 0;

            // A zero total clears the net mass of every non-fixed line and stops, without saving
            // them.
            if (NetMass == 0 && NetMassDivide == true)
            {
                foreach (HRAIS2H1H5InvoiceItem p in InvoiceLine.Select(x => x).Where(x => x.NetMassIsFixed == false))
                {
                    p.NetMass = 0;
                    p.NetMassIsFixed = false;
                }
                return;
            }

            ItemsWithFixedValues = InvoiceLine.Select(x => x).Where(x => x.NetMassIsFixed == true);
            NetMassValuesSum = 0;
            NetMassDiviatorSum = 0;
            FixedLineExtensionAmountSum = 0;
            NetMassValuesSum = ItemsWithFixedValues.Select(x => x).Where(x => x.NetMassIsFixed == true).Sum(x => x.NetMass);
            NetMassLeft = NetMass - NetMassValuesSum;
            if (NetMassLeft < 0) NetMassOK = false;

            if (NetMassOK == true)
            {
                FixedLineExtensionAmountSum = ItemsWithFixedValues.Sum(x => x.LineExtensionAmount);
                // LineExtensionAmount.Value reads through the getter, which first fills the cached
                // total when it is null.
                NetMassDiviatorSum = LineExtensionAmount.Value - FixedLineExtensionAmountSum;
            }
            if (NetMassDiviatorSum == 0)
            {
                NetMassOK = false;
            }
            if (NetMassOK == true)
            {
                float p_netmass = 0;
                float div = 0;
                foreach (HRAIS2H1H5InvoiceItem d in InvoiceLine.Where(p => ItemsWithFixedValues.Contains(p) == false))
                {
                    if (NetMassDiviatorSum == 0)
                    {
                        return;
                    }
                    div = NetMassLeft / (float)NetMassDiviatorSum;
                    p_netmass = (float)Math.Round((float)d.LineExtensionAmount * div, 3);
                    NetMassDiviatorSum -= d.LineExtensionAmount;
                    // The line that reaches a zero base takes the rounded remainder, and the next
                    // iteration returns at the check above.
                    if (NetMassDiviatorSum == 0)
                    {
                        d.NetMass = (float)Math.Round(NetMassLeft, 3);
                    }
                    else
                    {
                        d.NetMass = p_netmass;
                        NetMassLeft -= p_netmass;
                    }
                    d.NetMassIsFixed = false;
                    d.Save();
                }
            }
        }

        // Temporarily sets DeleteObjectOnRemove so each removed line is also deleted, then
        // restores the caller's setting. Each removal fires the AfterRemove handler, which
        // recounts TotalNumberOfItems.
        public void RemoveAllItems()
        {
            bool sDel = InvoiceLine.DeleteObjectOnRemove;
            InvoiceLine.DeleteObjectOnRemove = true;
            while (InvoiceLine.Count > 0)
            {
                InvoiceLine.Remove(InvoiceLine[0]);
            }
            InvoiceLine.DeleteObjectOnRemove = sDel;
        }

        public void ImportData()
        {
        }

    }
}

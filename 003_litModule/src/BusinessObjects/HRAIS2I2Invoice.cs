/*
 * A persistent invoice for an XPO/XAF application: it keeps header fields and parties, owns a
 * collection of invoice lines, and stores three totals (item count, line extension amount, tax
 * exclusive amount) in private persisted fields behind read-only alias properties that refresh
 * themselves when read outside loading and saving. Setting any of the three document-level
 * allowance or charge amounts calls DivideAllowancesCharges, which spreads those amounts over the
 * current lines and writes each line's share onto the line. Adding or removing a line raises a
 * collection event that recounts the items with change notification. The goods catalogue lookup is
 * filtered by the seller and buyer parties.
 */
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;



namespace lit.Module.BusinessObjects
{
    [DefaultProperty("ID")]
    [XafDisplayName("Invoice")]

    [NavigationItem(false)]
    public class HRAIS2I2Invoice : BaseObject
    {
        public HRAIS2I2Invoice(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        #region Actions
        /// <summary>
        /// Writes the backing field directly instead of using SetPropertyValue, so no change
        /// notification is raised unless forceChangeEvents is true. The getter passes false so that
        /// a read raises no events. The collection handler passes true so bound views see the new
        /// count.
        /// </summary>
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? oldValue = this._TotalNumberOfItems;
            // Evaluate runs the "InvoiceLine.Count" criteria against this object and returns an
            // object, which Convert.ToInt32 turns into the count. An empty collection gives 0.
            this._TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents)
                OnChanged("TotalNumberOfItems", oldValue, this._TotalNumberOfItems);
        }

        /// <summary>
        /// Sums LineExtensionAmount over all lines. An empty collection stores 0 rather than null,
        /// so after the first call the property getter stops recalculating until this method is
        /// called again.
        /// </summary>
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            decimal? oldValue = this._LineExtensionAmount;
            decimal lineExtensionAmount = 0;
            foreach (HRAIS2I2InvoiceItem item in InvoiceLine)
            {
                lineExtensionAmount += item.LineExtensionAmount;
            }
            this._LineExtensionAmount = lineExtensionAmount;
            if (forceChangeEvents)
                OnChanged("LineExtensionAmount", oldValue, this._LineExtensionAmount);
        }

        /// <summary>
        /// Same pattern as UpdateLineExtensionAmount, applied to each line's TaxExclusiveAmount.
        /// </summary>
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            decimal? oldValue = this._TaxExclusiveAmount;
            decimal taxExclusiveAmount = 0;
            foreach (HRAIS2I2InvoiceItem item in InvoiceLine)
            {
                taxExclusiveAmount += item.TaxExclusiveAmount;
            }
            this._TaxExclusiveAmount = taxExclusiveAmount;
            if (forceChangeEvents)
                OnChanged("TaxExclusiveAmount", oldValue, this._TaxExclusiveAmount);
        }

        /// <summary>
        /// Spreads AllowanceAmount and ChargeAmount in proportion to line amounts, and
        /// ChargeByNettMassAmount in proportion to line net mass. Each line gets its share of what
        /// is still left, rounded to cents, and that share is then taken off the remainder. Because
        /// of this, the last line with a nonzero base absorbs the rounding and the parts add up
        /// exactly. Example: allowance 10.00 over three lines of 1 each gives 10/3 → 3.33 (6.67
        /// left over a base of 2), then 3.335 → 3.34 (3.33 left over a base of 1), then 3.33, for a
        /// total of 10.00.
        /// </summary>
        public void DivideAllowancesCharges()
        {
            decimal factor = 0;
            decimal itemsSumm = 0;
            decimal factor2 = 0;
            decimal itemsNetMassSumm = 0;
            // The first pass only builds the two bases: the sum of line amounts and the sum of net
            // masses, with the float mass converted to decimal.
            foreach (HRAIS2I2InvoiceItem item in InvoiceLine)
            {
                itemsSumm += item.LineExtensionAmount;
                itemsNetMassSumm += (decimal)item.NetMass;
            }
            decimal remainingAllowance = AllowanceAmount;
            decimal remainingItemsSum = itemsSumm;
            decimal remainingCharge = ChargeAmount;
            decimal remainingItemsSum1 = itemsSumm;
            decimal remainingChargeByNettMassAmount = ChargeByNettMassAmount;
            decimal remainingChargeByNettMassAmountSum = itemsNetMassSumm;
            foreach (HRAIS2I2InvoiceItem item in InvoiceLine)
            {

                // Guards against dividing by zero. If the remaining base is zero, because every
                // line so far left nothing or all amounts are zero, this line's allowance part is
                // not written and keeps its earlier value.
                if (remainingItemsSum != 0)
                {
                    factor = remainingAllowance / remainingItemsSum;
                    item.AllowanceAmountDocumentLevelPart = decimal.Round(item.LineExtensionAmount * factor, 2, MidpointRounding.AwayFromZero);
                    remainingAllowance -= item.AllowanceAmountDocumentLevelPart;
                    remainingItemsSum -= item.LineExtensionAmount;
                }

                // A separate remainder pair is kept for the charge so that its rounding does not
                // mix with the allowance's, even though both use the same line amounts.
                if (remainingItemsSum1 != 0)
                {
                    factor2 = remainingCharge / remainingItemsSum1;
                    item.ChargeAmountDocumentLevelPart = decimal.Round(item.LineExtensionAmount * factor2, 2, MidpointRounding.AwayFromZero);
                    remainingCharge -= item.ChargeAmountDocumentLevelPart;
                    remainingItemsSum1 -= item.LineExtensionAmount;
                }


                // The weight-based charge uses the same remainder method but with NetMass as the
                // base. The variable factor2 is simply reused here.
                if(remainingChargeByNettMassAmountSum != 0)
                {
                    factor2 = remainingChargeByNettMassAmount / remainingChargeByNettMassAmountSum;
                    item.ChargeByNettMassAmountDocumentLevelPart = decimal.Round(((decimal)item.NetMass) * factor2, 2, MidpointRounding.AwayFromZero);
                    remainingChargeByNettMassAmount -= item.ChargeByNettMassAmountDocumentLevelPart;
                    remainingChargeByNettMassAmountSum -= ((decimal)item.NetMass);
                }
            }
        }

        /// <summary>
        /// Turns on DeleteObjectOnRemove for the duration of the call, so each removed line is
        /// deleted rather than just unlinked, and then restores the caller's setting. Each Remove
        /// raises AfterRemove, so the item count is refreshed with events on every step.
        /// </summary>
        public void RemoveAllItems()
        {
            bool xpcDeleteObjectsOnRemove = InvoiceLine.DeleteObjectOnRemove;
            InvoiceLine.DeleteObjectOnRemove = true;
            while (InvoiceLine.Count > 0)
            {
                // Always removes index 0 while the count is positive, which avoids changing the
                // collection while looping over it.
                InvoiceLine.Remove(InvoiceLine[0]);
            }
            InvoiceLine.DeleteObjectOnRemove = xpcDeleteObjectsOnRemove;
        }

        public void ImportData()
        {
            
        }

        #endregion

        #region Persistent Properties
        private string _ID;
        /// <summary>
        /// A save fails validation while the invoice number is empty.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        [ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
        [XafDisplayName("Invoice Nr.")]
        [DetailViewLayout("Invoice", 1)]
        public string ID
        {
            get
            {
                return _ID;
            }
            set
            {
                SetPropertyValue("ID", ref _ID, value);
            }
        }

        RDDocumentTypeCommon _DocumentType;
        /// <summary>
        /// Required on save, so an invoice cannot be stored without a type.
        /// </summary>
        [ToolTip("Type of document (Invoice, Proforma, ...)")]
        [XafDisplayName("Type")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDDocumentTypeCommon DocumentType
        {
            get
            {
                return _DocumentType;
            }
            set
            {
                SetPropertyValue("DocumentType", ref _DocumentType, value);
            }
        }


        /// <summary>
        /// DateTime is a value type, so the required rule here checks against its default value
        /// rather than null.
        /// </summary>
        DateTime _IssueDate;
        [ToolTip("Date when this invoice was created.")]
        [XafDisplayName("Issue date")]
        [DetailViewLayout("Invoice", 1)]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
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

        string _Note;
        [ToolTip("Place to write additional notes about this invoice.")]
        [XafDisplayName("Note")]
        public string Note
        {
            get
            {
                return _Note;
            }
            set
            {
                SetPropertyValue("Note", ref _Note, value);
            }
        }

        Currency _DocumentCurrency;
        [ToolTip("Currency of invoice.")]
        [XafDisplayName("Currency")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Currency DocumentCurrency
        {
            get
            {
                return _DocumentCurrency;
            }
            set
            {
                SetPropertyValue("DocumentCurrency", ref _DocumentCurrency, value);
            }
        }

        /// <summary>
        /// ImmediatePostData sends a changed buyer to the object at once, so the catalogue lookup
        /// filter, which depends on both parties, sees the new value on its next read.
        /// </summary>
        Party _BuyerCustomerParty;
        [ToolTip("Entity who buys/receives goods.")]
        [XafDisplayName("Buyer")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInLookupListView(true)]
        [ImmediatePostData]
        public Party BuyerCustomerParty
        {
            get
            {
                return _BuyerCustomerParty;
            }
            set
            {
                SetPropertyValue("BuyerCustomerParty", ref _BuyerCustomerParty, value);
            }
        }

        Party _SellerSupplierParty;
        [ToolTip("Entity who sells/supplies goods.")]
        [XafDisplayName("Seller")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [VisibleInLookupListView(true)]
        [ImmediatePostData]
        public Party SellerSupplierParty
        {
            get
            {
                return _SellerSupplierParty;
            }
            set
            {
                SetPropertyValue("SellerSupplierParty", ref _SellerSupplierParty, value);
            }
        }

        GoodsCatalogue _GoodsCatalogue;
        /// <summary>
        /// DataSourceProperty limits the lookup editor to the filtered AvailableGoodsCatalogues
        /// list instead of all catalogues.
        /// </summary>
        [ToolTip("Sellers/Suppliers catalogue of goods.")]
        [XafDisplayName("Goods catalogue")]
        [DataSourceProperty("AvailableGoodsCatalogues")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public GoodsCatalogue GoodsCatalogue
        {
            get { return _GoodsCatalogue; }
            set { SetPropertyValue("GoodsCatalogue", ref _GoodsCatalogue, value); }
        }

        XPCollection<GoodsCatalogue> _AvailableGoodsCatalogues;
        [Browsable(false)]
        public XPCollection<GoodsCatalogue> AvailableGoodsCatalogues
        {
            get
            {
                // The collection is created lazily, and only outside loading and saving. A first
                // read during either of those returns null.
                if (!IsLoading && !IsSaving)
                {
                    if (_AvailableGoodsCatalogues == null)
                    {
                        _AvailableGoodsCatalogues = new XPCollection<GoodsCatalogue>(Session);
                    }
                    // Each read re-applies the filter. Through RefreshAvailableGoodsCatalogues,
                    // each read also clears a GoodsCatalogue that the filter no longer allows.
                    RefreshAvailableGoodsCatalogues();
                }
                return _AvailableGoodsCatalogues;
            }
        }

        /// <summary>
        /// Returns without doing anything until the collection has been created, so it can only
        /// take effect after AvailableGoodsCatalogues has been read.
        /// </summary>
        private void RefreshAvailableGoodsCatalogues()
        {
            if (_AvailableGoodsCatalogues == null)

                return;

            // Allows catalogues that belong to the seller or the buyer, as well as catalogues with
            // no owning party. Both parties are bound as positional parameters.
            _AvailableGoodsCatalogues.Criteria = CriteriaOperator.Parse("[SellerSupplierParty] in (?,?) or IsNull([SellerSupplierParty]) ", SellerSupplierParty, BuyerCustomerParty);

            // Contains checks against the newly filtered collection. A selected catalogue that no
            // longer matches the parties is cleared through the property, which raises a change
            // notification.
            if (GoodsCatalogue != null && !_AvailableGoodsCatalogues.Contains(GoodsCatalogue))
                GoodsCatalogue = null;
        }

        float _GrossMass;
        [ToolTip("Gross Mass")]
        [XafDisplayName("GrossMass")]
        public float GrossMass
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

        float _NetMass;
        [ToolTip("Netto Mass")]
        [XafDisplayName("NetMass")]
        public float NetMass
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


        /// <summary>
        /// The private field is stored in a column named LineExtensionAmount. The public property
        /// has no setter, and PersistentAlias points criteria and sorting at this stored field.
        /// </summary>
        [Persistent("LineExtensionAmount")]
        decimal? _LineExtensionAmount;
        [PersistentAlias("_LineExtensionAmount")]
        [ToolTip("LineExtensionAmount")]
        [XafDisplayName("Line Extension Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? LineExtensionAmount
        {
            get
            {
                // Recomputed only while the value is null, which happens for a new object or a
                // null column. A stored or already computed value is returned as it is.
                if (!IsLoading && !IsSaving && !_LineExtensionAmount.HasValue)
                    UpdateLineExtensionAmount(false);

                return _LineExtensionAmount;
            }
        }

        [Persistent("TaxExclusiveAmount")]
        decimal? _TaxExclusiveAmount;
        [PersistentAlias("_TaxExclusiveAmount")]
        [ToolTip("LineExtensionAmount")]
        [XafDisplayName("Tax Exclusive Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? TaxExclusiveAmount
        {
            get
            {
                // Unlike LineExtensionAmount, this total is recomputed from the lines on every
                // read outside loading and saving, without raising change events.
                if (!IsLoading && !IsSaving)
                    UpdateTaxExclusiveAmount(false);

                return _TaxExclusiveAmount;
            }
        }

        #endregion

        #region Persistent Aggregated Properties
        decimal _AllowancePercent;
        [ToolTip("Percent of allowance.")]
        [XafDisplayName("Allowance %")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowancePercent
        {
            get
            {
                return _AllowancePercent;
            }
            set
            {
                SetPropertyValue("AllowancePercent", ref _AllowancePercent, value);
            }
        }

        decimal _AllowanceAmount;
        [ToolTip("Allowance amount")]
        [XafDisplayName("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowanceAmount
        {
            get => _AllowanceAmount;
            set
            {
                SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value);
                // The IsLoading check stops values read from the database from rewriting line
                // shares. Any other assignment redistributes all three amounts over the current
                // lines.
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        decimal _ChargeAmount;
        [ToolTip("Charge Amount")]
        [XafDisplayName("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeAmount
        {
            get => _ChargeAmount;
            set
            {
                SetPropertyValue("ChargeAmount", ref _ChargeAmount, value);
                // Setting ChargeAmount also recalculates the allowance and weight-based shares,
                // because DivideAllowancesCharges always handles all three together.
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }



        decimal _ChargeByNettMassAmount;
        [ToolTip("Charge Amount depending on weight (netto mass)")]
        [XafDisplayName("Charge by Weight Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeByNettMassAmount
        {
            get { return _ChargeByNettMassAmount; }
            set {
                SetPropertyValue("ChargeByNettMassAmount", ref _ChargeByNettMassAmount, value);
                // Redistributes by net mass. The lines' NetMass values must already be in place
                // for the shares to be meaningful.
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        /// <summary>
        /// Stored like the other totals: a persisted private field exposed through a read-only
        /// alias.
        /// </summary>
        [Persistent("TotalNumberOfItems")]
        int? _TotalNumberOfItems;
        [PersistentAlias("_TotalNumberOfItems")]
        [ToolTip("Total number of items")]
        [XafDisplayName("Items count")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public int? TotalNumberOfItems
        {
            get
            {
                // Recounts on every read outside loading and saving, through Evaluate, instead of
                // trusting the stored value.
                if (!IsLoading && !IsSaving)
                    UpdateItemsCount(false);

                return _TotalNumberOfItems;
            }
        }

        
        
        /// <summary>
        /// Aggregated makes the lines part of the invoice, so deleting the invoice deletes them as
        /// well. The required rule reports an empty collection as a warning, not an error, with the
        /// custom message shown.
        /// </summary>
        [Aggregated]
        [Association("HRAIS2I2Invoice-HRAIS2I2InvoiceItem")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, CustomMessageTemplate = "The invoice doesn't have items.")]
        public XPCollection<HRAIS2I2InvoiceItem> InvoiceLine
        {
            get { return GetCollection<HRAIS2I2InvoiceItem>("InvoiceLine"); }
        }

        [XafDisplayName("HRAIS2I2Header")]
        [ToolTip("HRAIS2I2Header")]
        HRAIS2I2Header _HRAIS2I2Header;

        [Association("HRAIS2I2Header - HRAIS2I2Invoice")]
        public HRAIS2I2Header HRAIS2I2Header
        {
            get { return _HRAIS2I2Header; }
            set
            {
                SetPropertyValue("HRAIS2I2Header", ref _HRAIS2I2Header, value);
                // Assigning a header outside loading copies its Importer into the buyer and
                // overwrites any buyer already set. Setting the header to null leaves the buyer as
                // it was.
                if (!IsLoading && value != null)
                {
                    BuyerCustomerParty = value.Importer;
                }
            }
        }
        #endregion

        /// <summary>
        /// XPO calls this when it creates a collection property. The handler is attached only to
        /// InvoiceLine, once for each collection instance that is created.
        /// </summary>
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            XPCollection<T> collection = base.CreateCollection<T>(property);
            if (property.Name == "InvoiceLine")
            {
                collection.CollectionChanged += new XPCollectionChangedEventHandler(collection_CollectionChanged);
            }
            return collection;
        }
        void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // Only adds and removes refresh the count, and only the count. The amount totals and
            // the allowance and charge shares are not recalculated here.
            if ((e.CollectionChangedType == XPCollectionChangedType.AfterAdd) || (e.CollectionChangedType == XPCollectionChangedType.AfterRemove))
            {
                UpdateItemsCount(true);
            }
        }
    }
}

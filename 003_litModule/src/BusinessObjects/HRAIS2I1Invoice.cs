/*
 * Persists an invoice that belongs to an HRAIS2I1Header and owns a list of HRAIS2I1InvoiceItem
 * lines, keeping its totals and the split of document-level allowances and charges in step with
 * those lines. Totals are cached in persistent fields and refilled from InvoiceLine by the Update
 * methods. Most are refilled lazily from the read-only property getters, and the item count is
 * also refilled by a CollectionChanged handler that CreateCollection attaches to InvoiceLine.
 * Setting AllowanceAmount, ChargeAmount or ChargeByNettMassAmount runs DivideAllowancesCharges,
 * which writes a share onto every line. Reading AvailableGoodsCatalogues refilters the catalogue
 * lookup by seller and buyer, and assigning a header copies its importer into the buyer.
 */
namespace lit.Module.BusinessObjects
{
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Validation;
    using DevExpress.Data.Filtering;
    using System;
    using System.ComponentModel;
    using DevExpress.Xpo;
    using System.Linq;

    [NavigationItem(false), DefaultProperty("ID")]
    [XafDisplayName("Invoice")]
    [RuleCriteria("HRAIS2I1Invoice-Currency-1", DefaultContexts.Save, "DocumentCurrency.a3Code = HRAIS2I1Header.GoodsShipment.InvoiceCurrency.a3Code", CustomMessageTemplate="Valuta računa mora biti jednaka valuti na pošiljci.", TargetCriteria="Not IsNull(HRAIS2I1Header.GoodsShipment.InvoiceCurrency)", ResultType=ValidationResultType.Warning, UsedProperties="DocumentCurrency")]
    public class HRAIS2I1Invoice : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
    {
        public HRAIS2I1Invoice(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        private string _ID;
        private RDDocumentTypeCommon _DocumentType;
        private DateTime _IssueDate;
        private string _Note;
        private Currency _DocumentCurrency;

        private Party _BuyerCustomerParty;
        private Party _SellerSupplierParty;
        private GoodsCatalogue _GoodsCatalogue;
        private XPCollection<GoodsCatalogue> _AvailableGoodsCatalogues;

        private float _GrossMass;
        private float _NetMass;
        /// <summary>
        /// The public property is a read-only PersistentAlias over this field, so the stored value
        /// is written only by UpdateLineExtensionAmount. A null value means it has not been
        /// computed yet, and the getter then computes it.
        /// </summary>
        [Persistent("LineExtensionAmount")]
        private Nullable<decimal> _LineExtensionAmount;
        /// <summary>
        /// Written only by UpdateTaxExclusiveAmount, through the read-only TaxExclusiveAmount
        /// property that aliases it.
        /// </summary>
        [Persistent("TaxExclusiveAmount")]
        private Nullable<decimal> _TaxExclusiveAmount;
        private decimal _AllowancePercent;
        private decimal _AllowanceAmount;
        private decimal _ChargeAmount;
        private decimal _ChargeByNettMassAmount;
        /// <summary>
        /// Written by UpdateItemsCount, both from the TotalNumberOfItems getter and from the
        /// InvoiceLine change handler.
        /// </summary>
        [Persistent("TotalNumberOfItems")]
        private Nullable<int> _TotalNumberOfItems;

        [XafDisplayName("HRAIS2I1Header")]
        [ToolTip("HRAIS2I1Header")]
        private lit.Module.BusinessObjects.HRAIS2I1Header _HRAIS2I1Header;
        #region TOTALS

        /// <summary>
        /// The flag decides whether a property change notification is raised. Getters pass false so
        /// that merely reading a value does not report a change, while the collection handler
        /// passes true so bound views see the new count.
        /// </summary>
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            Nullable<int> old = _TotalNumberOfItems;
            // The criteria is evaluated against this object, so it counts the lines reached
            // through the InvoiceLine association.
            _TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents)
            {
                OnChanged("TotalNumberOfItems", old, _TotalNumberOfItems);
            }
        }

        /// <summary>
        /// Sums the lines' LineExtensionAmount. An empty list yields 0 rather than null, so after
        /// one call the getter stops recomputing until the field is null again.
        /// </summary>
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            Nullable<decimal> old = _LineExtensionAmount;
            decimal val = 0;

            foreach (HRAIS2I1InvoiceItem item in InvoiceLine)
            {
                val += item.LineExtensionAmount;
            }
            _LineExtensionAmount = val;

            if (forceChangeEvents)
            {
                OnChanged("LineExtensionAmount", old, _LineExtensionAmount);
            }
        }

        /// <summary>
        /// Same summing as UpdateLineExtensionAmount but over the lines' TaxExclusiveAmount. The
        /// TaxExclusiveAmount getter calls it on every read.
        /// </summary>
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            Nullable<decimal> old = _TaxExclusiveAmount;
            decimal val = 0;

            foreach (HRAIS2I1InvoiceItem item in InvoiceLine)
            {
                val += item.TaxExclusiveAmount;
            }
            _TaxExclusiveAmount = val;

            if (forceChangeEvents)
            {
                OnChanged("TaxExclusiveAmount", old, _TaxExclusiveAmount);
            }
        }

        /// <summary>
        /// Spreads three document-level amounts over the lines. AllowanceAmount and ChargeAmount
        /// are shared by each line's LineExtensionAmount, and ChargeByNettMassAmount is shared by
        /// each line's NetMass. Each share is rounded to 2 decimals and written to the line's
        /// matching DocumentLevelPart property.
        /// </summary>
        public void DivideAllowancesCharges()
        {
            decimal proportion = 0;
            decimal chargeProportion = 0;
            decimal allowanceChargeNettMassProportion = 0;
            decimal linesSum = 0;
            decimal linesNetMass = 0;

            // The first pass only gathers the bases. Line net masses are used here, not the
            // invoice's own NetMass field.
            foreach (HRAIS2I1InvoiceItem item in InvoiceLine)
            {
                linesSum += item.LineExtensionAmount;
                // Casting a float to decimal throws OverflowException for NaN, infinity or values
                // outside the decimal range.
                linesNetMass += (decimal)item.NetMass;
            }

            decimal restAllowances = AllowanceAmount;
            decimal restLines = linesSum;
            decimal restCharges = ChargeAmount;
            decimal restLinesForCharges = linesSum;
            decimal restNetMassCharges = ChargeByNettMassAmount;
            decimal restLinesNetMassForCharges = linesNetMass;

            // Each share is computed from what is still left, not from the original totals, so
            // rounding errors carry into later lines. For example, with an allowance of 10 over
            // three lines of 10.00, the shares are 10×10/30=3.33, then 10×6.67/20=3.335→3.34, then
            // 10×3.33/10=3.33. These add up to exactly 10, because the last line receives whatever
            // remains.
            foreach (HRAIS2I1InvoiceItem item in InvoiceLine)
            {
                // Guards the division once nothing is left to share by. If every line amount is
                // zero, no line is assigned a part, and each keeps whatever value it held before.
                if (restLines != 0)
                {
                    proportion = restAllowances / restLines;

                    // AwayFromZero rounds a midpoint such as 3.335 up to 3.34, where the default
                    // banker's rounding would give 3.34 here but 3.32 for 3.325.
                    item.AllowanceAmountDocumentLevelPart = decimal.Round(item.LineExtensionAmount * proportion, 2, MidpointRounding.AwayFromZero);

                    restAllowances -= item.AllowanceAmountDocumentLevelPart;
                    restLines -= item.LineExtensionAmount;
                }
                if (restLinesForCharges != 0)
                {
                    chargeProportion = restCharges / restLinesForCharges;

                    item.ChargeAmountDocumentLevelPart = decimal.Round(item.LineExtensionAmount * chargeProportion, 2, MidpointRounding.AwayFromZero);

                    restCharges -= item.ChargeAmountDocumentLevelPart;
                    restLinesForCharges -= item.LineExtensionAmount;
                }
                // The same remainder scheme as above, with net mass as the base. Lines with zero
                // net mass receive a part of 0 and leave the remainders unchanged.
                if (restLinesNetMassForCharges != 0)
                {
                    allowanceChargeNettMassProportion = restNetMassCharges / restLinesNetMassForCharges;

                    item.ChargeByNettMassAmountDocumentLevelPart = decimal.Round(((decimal)item.NetMass) * allowanceChargeNettMassProportion, 2, MidpointRounding.AwayFromZero);

                    restNetMassCharges -= item.ChargeByNettMassAmountDocumentLevelPart;
                    restLinesNetMassForCharges -= (decimal)item.NetMass;
                }
            }
        }
        #endregion
        /// <summary>
        /// DeleteObjectOnRemove is switched on so the removed lines are deleted from the session
        /// instead of just being detached, and the caller's setting is restored afterwards.
        /// </summary>
        public void RemoveAllItems()
        {
            bool temp = InvoiceLine.DeleteObjectOnRemove;
            InvoiceLine.DeleteObjectOnRemove = true;
            while (InvoiceLine.Count > 0)
            {
                // Always taking index 0 avoids shifting indexes while removing. Each removal fires
                // AfterRemove, so the item count is refreshed once per line.
                InvoiceLine.Remove(InvoiceLine[0]);
            }
            InvoiceLine.DeleteObjectOnRemove = temp;
        }
        public void ImportData()
        {
        }
        /// <summary>
        /// XPO calls this when it first builds a collection for an association property. Here only
        /// InvoiceLine gets the change handler, so the count follows adds and removes made through
        /// that collection.
        /// </summary>
        protected override XPCollection<T> CreateCollection<T>(DevExpress.Xpo.Metadata.XPMemberInfo property)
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
            // Reacting only to the After events means the count is taken once the line is already
            // in or out of the list.
            if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
            {
                UpdateItemsCount(true);
            }
        }

        [XafDisplayName("Invoice Nr."), ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2"), DetailViewLayout("Invoice", 1), RuleRequiredField(DefaultContexts.Save)]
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

        [XafDisplayName("Type"), DetailViewLayout("Invoice", 1), RuleRequiredField(DefaultContexts.Save), ToolTip("Type of document (Invoice, Proforma, ...)")]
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

        [XafDisplayName("Issue date"), DetailViewLayout("Invoice", 1), VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save), ToolTip("Date when this invoice was created.")]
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
        [XafDisplayName("Note"), ToolTip("Place to write additional notes about this invoice.")]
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
        [XafDisplayName("Currency"), ToolTip("Currency of invoice."), DetailViewLayout("Invoice", 1), RuleRequiredField(DefaultContexts.Save)]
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

        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer"), XafDisplayName("Buyer"), VisibleInLookupListView(true), ToolTip("Entity who buys/receives goods.")]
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

        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier"), VisibleInLookupListView(true), XafDisplayName("Seller"), ToolTip("Entity who sells/supplies goods."), ImmediatePostData]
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

        [XafDisplayName("Goods catalogue"), ToolTip("Sellers/Suppliers catalogue of goods."), DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier")]
        [DataSourceProperty("AvailableGoodsCatalogues")]
        public GoodsCatalogue GoodsCatalogue
        {
            get
            {
                return _GoodsCatalogue;
            }
            set
            {
                SetPropertyValue("GoodsCatalogue", ref _GoodsCatalogue, value);
            }
        }
        [Browsable(false)]
        public XPCollection<GoodsCatalogue> AvailableGoodsCatalogues
        {
            get
            {
                // While the object is loading or saving, the list is neither created nor
                // refiltered. In that case the cached list is returned as it is, which may be null
                // if it was never read before.
                if (!IsLoading && !IsSaving)
                {
                    if (_AvailableGoodsCatalogues == null)
                    {
                        _AvailableGoodsCatalogues = new XPCollection<GoodsCatalogue>(Session);
                    }
                    // Every read of this property refilters the list; GoodsCatalogue is cleared
                    // only when the filter no longer allows it.
                    RefreshAvailableGoodsCatalogues();
                }
                return _AvailableGoodsCatalogues;
            }
        }
        void RefreshAvailableGoodsCatalogues()
        {
            if (_AvailableGoodsCatalogues == null)
                return;
            // Allows catalogues whose SellerSupplierParty is the invoice's seller or its buyer,
            // plus catalogues with no party at all.
            _AvailableGoodsCatalogues.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(
                   "[SellerSupplierParty] in (?,?) or IsNull([SellerSupplierParty]) ", SellerSupplierParty, BuyerCustomerParty);
            // A catalogue picked earlier may not match the new filter, so the selection is reset then.
            if (GoodsCatalogue != null && !_AvailableGoodsCatalogues.Contains(GoodsCatalogue))
                GoodsCatalogue = null;
        }

        [XafDisplayName("GrossMass"), ToolTip("Gross Mass")]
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
        [XafDisplayName("NetMass"), ToolTip("Netto Mass")]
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
        /// The sum is computed only when the field is null. Once a value is stored or loaded, the
        /// getter returns it without summing the lines again.
        /// </summary>
        [PersistentAlias("_LineExtensionAmount"), XafDisplayName("Line Extension Amount")]
        [ToolTip("LineExtensionAmount"), DetailViewLayout(LayoutColumnPosition.Right, "Totals"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public Nullable<decimal> LineExtensionAmount
        {
            get
            {
                if (!(IsLoading || IsSaving) && !(_LineExtensionAmount.HasValue))
                {
                    UpdateLineExtensionAmount(false);
                }
                return _LineExtensionAmount;
            }
        }
        [PersistentAlias("_TaxExclusiveAmount"), XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("LineExtensionAmount"), DetailViewLayout(LayoutColumnPosition.Right, "Totals"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public Nullable<decimal> TaxExclusiveAmount
        {
            get
            {
                // Unlike LineExtensionAmount, this is recomputed on every read outside loading and
                // saving, so it follows edits to the lines.
                if (!(IsLoading || IsSaving))
                {
                    UpdateTaxExclusiveAmount(false);
                }
                return _TaxExclusiveAmount;
            }
        }

        [XafDisplayName("Allowance %"), ToolTip("Percent of allowance."), DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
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

        [XafDisplayName("Allowance Amount"), ToolTip("Allowance amount"), DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal AllowanceAmount
        {
            get
            {
                return _AllowanceAmount;
            }
            set
            {
                SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value);
                // Skipped during loading, so the per-line parts stored in the database are not
                // recomputed while the header values are being read in. The same applies to the
                // other two charge setters below.
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        [XafDisplayName("Charge Amount"), ToolTip("Charge Amount"), DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal ChargeAmount
        {
            get
            {
                return _ChargeAmount;
            }
            set
            {
                SetPropertyValue("ChargeAmount", ref _ChargeAmount, value);
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        [XafDisplayName("Charge by Weight Amount"), ToolTip("Charge Amount depending on weight (netto mass)"), DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal ChargeByNettMassAmount
        {
            get
            {
                return _ChargeByNettMassAmount;
            }
            set
            {
                SetPropertyValue("ChargeByNettMassAmount", ref _ChargeByNettMassAmount, value);
                if (!IsLoading)
                {
                    DivideAllowancesCharges();
                }
            }
        }

        [PersistentAlias("_TotalNumberOfItems"), XafDisplayName("Items count"), ToolTip("Total number of items"), DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public Nullable<int> TotalNumberOfItems
        {
            get
            {
                // Recounts on every read outside loading and saving, but without raising a change
                // notification.
                if (!IsLoading && !IsSaving)
                {
                    UpdateItemsCount(false);
                }
                return _TotalNumberOfItems;
            }
        }

        /// <summary>
        /// On save, an invoice without lines produces a warning rather than blocking the save.
        /// Aggregated makes the lines part of the invoice, so XPO deletes them together with it.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, CustomMessageTemplate="The invoice doesn't have items.")]
        [Association("HRAIS2I1Invoice-HRAIS2I1InvoiceItem"), Aggregated]
        public XPCollection<HRAIS2I1InvoiceItem> InvoiceLine
        {
            get
            {
                return GetCollection<HRAIS2I1InvoiceItem>("InvoiceLine");
            }
        }

        [Association("HRAIS2I1Header - HRAIS2I1Invoice")]
        public HRAIS2I1Header HRAIS2I1Header
        {
            get
            {
                return _HRAIS2I1Header;
            }
            set
            {
                SetPropertyValue("HRAIS2I1Header", ref _HRAIS2I1Header, value);
                // The buyer is filled from the header's Importer only on interactive assignment of
                // a non-null header. Loading a stored header does not overwrite the saved buyer,
                // and clearing the header leaves the buyer as it was.
                if (!IsLoading)
                {
                    if(HRAIS2I1Header!=null)
                    {
                        BuyerCustomerParty = value.Importer;
                    }
                }
            }
        }
    }
}

/*
 * Persists one invoice of an export declaration as an XPO object, edited in XAF, with its invoice
 * lines as an owned collection. Totals are stored in private fields and shown through read-only
 * properties. They change only when UpdateItemsCount, UpdateLineExtensionAmount or
 * UpdateTaxExclusiveAmount run, which recount or re-sum the lines and can raise change
 * notifications. Linking the invoice to a header fills in its currency from the header when none
 * is set, and RemoveAllItems empties the lines by deleting them.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.EXP
{
    /// <summary>
    /// Invoice of an export declaration: its lines are the invoice items that the goods shipment
    /// items draw on (same shape as the import invoices).
    /// </summary>
    [NavigationItem(false)]
    [XafDisplayName("Invoice")]
    [DefaultProperty(nameof(ID))]
    public class AESEXPInvoice : BaseObject
    {
        /// <summary>
        /// XPO objects are created inside a Session, which tracks and saves them.
        /// </summary>
        public AESEXPInvoice(Session session) : base(session) { }

        /// <summary>
        /// Backing fields for the persistent properties. Setters go through SetPropertyValue, so
        /// XPO sees each change.
        /// </summary>
        private string _ID;
        private RDDocumentTypeCommon _DocumentType;
        private DateTime _IssueDate;
        private string _ProofOfOriginID;
        private RDDocumentTypeCommon _ProofOfOriginDocumentType;
        private bool _ProofOfOriginOnAllItems;
        private Currency _DocumentCurrency;
        private GoodsCatalogue _GoodsCatalogue;
        private Party _BuyerCustomerParty;
        private double _GrossMass;
        private double _NetMass;
        /// <summary>
        /// Totals stay null until the matching Update method first runs, and have no public setter.
        /// </summary>
        private decimal? _LineExtensionAmount;
        private decimal? _TaxExclusiveAmount;
        private int? _TotalNumberOfItems;
        private AESEXPHeader _AESEXPHeader;

        /// <summary>
        /// Saving fails validation with an error while ID is empty.
        /// </summary>
        [XafDisplayName("Invoice Nr.")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public string ID { get { return _ID; } set { SetPropertyValue(nameof(ID), ref _ID, value); } }

        /// <summary>
        /// Also required before saving.
        /// </summary>
        [XafDisplayName("Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDDocumentTypeCommon DocumentType { get { return _DocumentType; } set { SetPropertyValue(nameof(DocumentType), ref _DocumentType, value); } }

        /// <summary>
        /// A DateTime that is never set stays at DateTime.MinValue rather than null.
        /// </summary>
        [XafDisplayName("Issue date")]
        public DateTime IssueDate { get { return _IssueDate; } set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); } }

        [XafDisplayName("Nr.")]
        [ToolTip("Proof of origin reference number.")]
        public string ProofOfOriginID { get { return _ProofOfOriginID; } set { SetPropertyValue(nameof(ProofOfOriginID), ref _ProofOfOriginID, value); } }

        [XafDisplayName("Type")]
        [ToolTip("Proof of origin - Type of document")]
        public RDDocumentTypeCommon ProofOfOriginDocumentType { get { return _ProofOfOriginDocumentType; } set { SetPropertyValue(nameof(ProofOfOriginDocumentType), ref _ProofOfOriginDocumentType, value); } }

        [XafDisplayName("ProofOfOriginOnAllItems")]
        public bool ProofOfOriginOnAllItems { get { return _ProofOfOriginOnAllItems; } set { SetPropertyValue(nameof(ProofOfOriginOnAllItems), ref _ProofOfOriginOnAllItems, value); } }

        [XafDisplayName("Currency")]
        public Currency DocumentCurrency { get { return _DocumentCurrency; } set { SetPropertyValue(nameof(DocumentCurrency), ref _DocumentCurrency, value); } }

        [XafDisplayName("Buyer")]
        public Party BuyerCustomerParty { get { return _BuyerCustomerParty; } set { SetPropertyValue(nameof(BuyerCustomerParty), ref _BuyerCustomerParty, value); } }

        [XafDisplayName("Goods catalogue")]
        public GoodsCatalogue GoodsCatalogue { get { return _GoodsCatalogue; } set { SetPropertyValue(nameof(GoodsCatalogue), ref _GoodsCatalogue, value); } }

        public double GrossMass { get { return _GrossMass; } set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); } }

        public double NetMass { get { return _NetMass; } set { SetPropertyValue(nameof(NetMass), ref _NetMass, value); } }

        /// <summary>
        /// PersistentAlias maps the read-only property to the field, so criteria and views can use
        /// LineExtensionAmount by name.
        /// </summary>
        [PersistentAlias("_LineExtensionAmount")]
        public decimal? LineExtensionAmount { get { return _LineExtensionAmount; } }

        [PersistentAlias("_TaxExclusiveAmount")]
        public decimal? TaxExclusiveAmount { get { return _TaxExclusiveAmount; } }

        [PersistentAlias("_TotalNumberOfItems")]
        public int? TotalNumberOfItems { get { return _TotalNumberOfItems; } }

        /// <summary>
        /// Aggregated: the lines belong to the invoice and are deleted with it. The association
        /// name must match the one on the item side.
        /// </summary>
        [Association("AESEXPInvoice-AESEXPInvoiceItem"), Aggregated]
        public XPCollection<AESEXPInvoiceItem> InvoiceLine { get { return GetCollection<AESEXPInvoiceItem>(nameof(InvoiceLine)); } }

        [Association("AESEXPHeader - AESEXPInvoice")]
        public AESEXPHeader AESEXPHeader
        {
            get { return _AESEXPHeader; }
            set
            {
                // Stores the link first, so the currency step below sees the new header.
                SetPropertyValue(nameof(AESEXPHeader), ref _AESEXPHeader, value);
                // The header's InvoiceCurrency is copied only during user edits (not while loading
                // or saving), only for a non-null header, and only when no currency is chosen yet.
                // For example, linking a header that has an invoice currency to an invoice with no
                // currency gives the invoice that currency, but a currency already picked stays
                // unchanged.
                if (!IsSaving && !IsLoading && value != null && DocumentCurrency == null)
                    DocumentCurrency = value.InvoiceCurrency;
            }
        }

        /// <summary>
        /// When forceChangeEvents is false, the field changes without notifying listeners.
        /// </summary>
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? old = _TotalNumberOfItems;
            // Counts the lines through an XPO criteria expression; with no lines this gives 0, not
            // null.
            _TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents) OnChanged(nameof(TotalNumberOfItems), old, _TotalNumberOfItems);
        }

        /// <summary>
        /// Sums the lines' LineExtensionAmount. For example, lines of 10.50 and 4.25 give 14.75,
        /// and no lines give 0.
        /// </summary>
        public void UpdateLineExtensionAmount(bool forceChangeEvents)
        {
            decimal? old = _LineExtensionAmount;
            decimal sum = 0;
            foreach (var item in InvoiceLine) sum += item.LineExtensionAmount;
            _LineExtensionAmount = sum;
            if (forceChangeEvents) OnChanged(nameof(LineExtensionAmount), old, _LineExtensionAmount);
        }

        /// <summary>
        /// Same summing as above, over each line's TaxExclusiveAmount.
        /// </summary>
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents)
        {
            decimal? old = _TaxExclusiveAmount;
            decimal sum = 0;
            foreach (var item in InvoiceLine) sum += item.TaxExclusiveAmount;
            _TaxExclusiveAmount = sum;
            if (forceChangeEvents) OnChanged(nameof(TaxExclusiveAmount), old, _TaxExclusiveAmount);
        }

        /// <summary>
        /// Removes every line and deletes it, then restores the collection's earlier
        /// DeleteObjectOnRemove setting.
        /// </summary>
        public void RemoveAllItems()
        {
            bool sDel = InvoiceLine.DeleteObjectOnRemove;
            // Set to true so removal deletes each line instead of only detaching it.
            InvoiceLine.DeleteObjectOnRemove = true;
            // Always removes index 0 until the count reaches 0. For example, with three lines it
            // removes three times, and an empty collection skips the loop.
            while (InvoiceLine.Count > 0)
                InvoiceLine.Remove(InvoiceLine[0]);
            InvoiceLine.DeleteObjectOnRemove = sDel;
        }
    }
}

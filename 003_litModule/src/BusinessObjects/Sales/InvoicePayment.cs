/*
 * Stores payment details for an invoice as an XPO persistent object and builds a PDF417 barcode
 * text from them and from the owning invoice. DueDays and DueDate are kept in step: outside
 * loading and saving, and with a Header set, changing either one recomputes the other from
 * Header.IssueDate. PDF417BarcodeTxt reads the invoice's amount, currency, customer and seller
 * address fields, adds this object's IBAN, creditor model, reference, purpose and description, and
 * returns an empty string when the currency is not EUR or any step throws. Header is needed for
 * both the date sync and the barcode, and a save without it fails validation.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.utils;
using lit.Module.utils;
using System;
using System.Linq;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.Sales
{
    [
    XafDisplayName("Goods"),
    ]
    public class InvoicePayment : BaseObject
    {
        /// <summary>
        /// XPO uses this session constructor for both new and loaded objects.
        /// </summary>
        public InvoicePayment(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        PaymentMeans _PaymentMeans;
        [
        XafDisplayName("PaymentMeans"),
        ToolTip("Payment means according to UNTDID 4461 code list."),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public PaymentMeans PaymentMeans
        {
            get { return _PaymentMeans; }
            set
            {
                // The setter only stores the value; no other property reacts to a change here.
                SetPropertyValue(nameof(PaymentMeans), ref _PaymentMeans, value);
            }
        }

        /// <summary>
        /// Whole days from Header.IssueDate to DueDate, kept in step with DueDate by the two
        /// setters.
        /// </summary>
        int _DueDays;
        [
        XafDisplayName("DueDays"),
        ToolTip("Days after invoice has to be paid."),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public int DueDays
        {
            get { return _DueDays; }
            set
            {
                // Captures the previous value before the store, so the setter can tell whether
                // anything actually changed.
                var oldValue = _DueDays;
                SetPropertyValue(nameof(DueDays), ref _DueDays, value);
                // The IsLoading and IsSaving guards keep database loads and saves from rewriting
                // the paired date. The change check is what ends the mutual recursion between the
                // two setters.
                if (!IsLoading && !IsSaving && oldValue != _DueDays && Header != null)
                {
                    // For example, setting DueDays to 30 makes DueDate IssueDate plus 30 days. The
                    // DueDate setter then computes 30 days back, finds DueDays already 30 and
                    // stops.
                    DueDate = Header.IssueDate.AddDays(value);
                }
            }
        }

        /// <summary>
        /// NonCloneable keeps the due date from being copied when XAF clones the object, as with
        /// the other NonCloneable fields.
        /// </summary>
        DateTime _DueDate;
        [
        XafDisplayName("DueDate"),
        ToolTip("Due Date"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public DateTime DueDate
        {
            get { return _DueDate; }
            set
            {
                var oldValue = _DueDate;
                SetPropertyValue(nameof(DueDate), ref _DueDate, value);
                if (!IsLoading && !IsSaving && oldValue != _DueDate && Header != null)
                {
                    // The int cast truncates TotalDays toward zero. Suppose DueDays was 30 and
                    // DueDate is set 2.5 days after the issue date: DueDays becomes 2, and its
                    // setter then resets DueDate to exactly issue date plus 2 days. A date before
                    // the issue date gives a negative count.
                    DueDays = (int)(value - Header.IssueDate).TotalDays;
                }
            }
        }

        /// <summary>
        /// The period start and end dates are stored independently; nothing orders them or links
        /// them to the due date.
        /// </summary>
        DateTime _InvoicePeriodStartDate;
        [
        XafDisplayName("InvoicePeriodStartDate"),
        ToolTip("Invoice period start date"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public DateTime InvoicePeriodStartDate
        {
            get { return _InvoicePeriodStartDate; }
            set { SetPropertyValue(nameof(InvoicePeriodStartDate), ref _InvoicePeriodStartDate, value); }
        }

        DateTime _InvoicePeriodEndDate;
        [
        XafDisplayName("InvoicePeriodEndDate"),
        ToolTip("Invoice period end date"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public DateTime InvoicePeriodEndDate
        {
            get { return _InvoicePeriodEndDate; }
            set { SetPropertyValue(nameof(InvoicePeriodEndDate), ref _InvoicePeriodEndDate, value); }
        }

        string _Description;
        [
        XafDisplayName("Description"),
        ToolTip("Description of payment"),
        DetailViewLayout(LayoutColumnPosition.Right, "Payment", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        /// <summary>
        /// Sizes 4 and 22 equal the limits that PDF417BarcodeTxt passes to Text.Truncate for
        /// CreditorModel and CreditorReference.
        /// </summary>
        string _CreditorModel;
        [
        XafDisplayName("CreditorModel"),
        ToolTip("Creditor payment model"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        Size(4),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public string CreditorModel
        {
            get { return _CreditorModel; }
            set { SetPropertyValue(nameof(CreditorModel), ref _CreditorModel, value); }
        }

        string _CreditorReference;
        [
        XafDisplayName("CreditorReference"),
        ToolTip("Creditor payment reference"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        Size(22),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public string CreditorReference
        {
            get { return _CreditorReference; }
            set { SetPropertyValue(nameof(CreditorReference), ref _CreditorReference, value); }
        }

        /// <summary>
        /// Has the same 4-character size as its barcode limit. Unlike its neighbours it has no
        /// visibility attributes.
        /// </summary>
        string _Purpose;
        [
        XafDisplayName("Purpose"),
        Size(4),
        ToolTip("Purpose of payment"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        NonCloneable,
        ]
        public string Purpose
        {
            get { return _Purpose; }
            set { SetPropertyValue(nameof(Purpose), ref _Purpose, value); }
        }

        /// <summary>
        /// Free-text terms of up to 2048 characters in a two-line editor. The barcode does not use
        /// them.
        /// </summary>
        string _Terms;
        [
        XafDisplayName("Terms"),
        ToolTip("Terms of payment"),
        DetailViewLayout(LayoutColumnPosition.Left, "Payment", 0),
        ModelDefault("RowCount", "2"),
        Size(2048),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public string Terms
        {
            get { return _Terms; }
            set { SetPropertyValue(nameof(Terms), ref _Terms, value); }
        }

        /// <summary>
        /// Size 21 equals the IBAN limit used in the barcode.
        /// </summary>
        string _IBAN;
        [
        XafDisplayName("IBAN"),
        ToolTip("IBAN of Seller"),
        DetailViewLayout(LayoutColumnPosition.Right, "Payment", 0),
        Size(21),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ]
        public string IBAN
        {
            get { return _IBAN; }
            set { SetPropertyValue(nameof(IBAN), ref _IBAN, value); }
        }

        /// <summary>
        /// Computed afresh on each read from the current values. It has no backing field or setter
        /// and is hidden in all views.
        /// </summary>
        [
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        ]
        public string PDF417BarcodeTxt
        {
            get
            {
                try 
                {
                    // Formats the amount with two decimals and drops every non-digit, so the
                    // decimal separator disappears whatever the culture: 1234.5 becomes 1234.50
                    // and then 123450.
                    var digits = string.Join("", Header.TaxInclusiveAmount.ToString("F2").Where(char.IsDigit));
                    // Left-pads with zeros to 15 digits, giving 000000000123450. This runs before
                    // the currency check, so a null Header throws at the previous line and ends in
                    // the catch.
                    digits = digits.Trim().PadLeft(15, '0');
                    // Only EUR produces a payload. A missing currency or code falls back to an
                    // empty code and also returns an empty string.
                    if ((Header?.DocumentCurrency?.a3Code ?? "") != "EUR") return "";
                    // Joins the lines with \n in a fixed order: a header tag, the currency, the
                    // amount, three payer lines, three recipient lines, then IBAN, model,
                    // reference, purpose and description. Each value goes through Text.Truncate
                    // with its limit and is then trimmed, so a line built from empty parts, such
                    // as " ", ends up empty.
                    return string.Join("\n", new [] 
                    {
                        "HRVHUB30",
                        "EUR",
                        digits,
                        Text.Truncate(Header.CustomerName?.Trim() ?? "", 30),
                        Text.Truncate((Header.CustomerStreetName?.Trim() ?? "")+" "+(Header.CustomerBuildingNumber?.Trim() ?? ""), 27),
                        Text.Truncate((Header.CustomerPostalZone?.Trim() ?? "")+" "+(Header.CustomerCityName?.Trim() ?? ""), 27),
                        
                        Text.Truncate(Header.SellerSupplierPartyName ?? "", 25),
                        Text.Truncate((Header.SellerSupplierPartyStreetName?.Trim() ?? "")+" "+(Header.SellerSupplierPartyBuildingNumber?.Trim() ?? ""), 25),
                        Text.Truncate((Header.SellerSupplierPartyPostalZone?.Trim() ?? "")+" "+(Header.SellerSupplierPartyCityName?.Trim() ?? ""), 27),

                        Text.Truncate(IBAN ?? "", 21),
                        Text.Truncate(CreditorModel ?? "", 4),
                        Text.Truncate(CreditorReference ?? "", 22),
                        Text.Truncate(Purpose ?? "", 4),
                        Text.Truncate(Description ?? "", 35)
                    }.Select(x => x.Trim()).ToArray());
                } catch (Exception e)
                {
                    // The escaped braces leave a literal {0} in the format string for the tracer
                    // to fill with the exception. Returning an empty string keeps a read of the
                    // property from throwing.
                    Tracing.Tracer.LogError($"Invoice.PDF417BarcodeTxt {{0}}", e);
                    return "";
                }
            }
        }

        /// <summary>
        /// Owning invoice, hidden from the UI by Browsable(false) and required on save. Both the
        /// DueDays and DueDate sync and the barcode text read it.
        /// </summary>
        Invoice _Header;
        [
        RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error),
        Browsable(false),
        ]
        public Invoice Header
        {
            get { return _Header; }
            set
            {
                SetPropertyValue(nameof(Header), ref _Header, value);
            }
        }
    }
}

/*
 * Models one line of a sales receipt, stored through XPO, and keeps a chain of derived amounts
 * consistent as the user edits it. The chain runs: Price times InvoicedQuantity gives
 * InvoicedAmount; adding ChargeAmount and subtracting AllowanceAmount gives LineExtensionAmount;
 * that is copied to TaxExclusiveAmount, which with TaxPercent gives TaxAmount and then
 * TaxInclusiveAmount. Each amount setter calls CalculateAmount with its own property name, which
 * picks the stage to start from, and three guard flags stop the nested setter calls from
 * recalculating again. After local changes, the setters call Update methods on the parent Receipt
 * so it can refresh its totals. Choosing a Service copies its name, tariff, price and measure into
 * the line.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// The item is captioned by its number, and list views let lines be edited in place, with the
    /// new-item row at the bottom.
    /// </summary>
    [DefaultProperty("Nr")]
    [XafDisplayName("Items")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class ReceiptItem : BaseObject
    {
        /// <summary>
        /// Reentrancy guards, one per calculation method: each is true only while its method runs,
        /// so a setter called from inside that method returns from its nested call at once.
        /// </summary>
        private bool _InCalculateInvoicedAmount;
        private bool _InCalculateLineExtensionAmount;
        private bool _InCalculateAmount;

        int _Nr;
        Service _Code;
        string _Name;
        decimal _Price;
        double _InvoicedQuantity;
        UnitsOfMeasure _InvoicedMeasure;
        decimal _InvoicedAmount;
        decimal _AllowanceAmount;
        decimal _ChargeAmount;
        decimal _LineExtensionAmount;
        TaxTariff _TaxTariff;
        decimal _TaxExclusiveAmount;
        decimal _TaxPercent;
        decimal _TaxAmount;
        decimal _TaxInclusiveAmount;

        string _Description;

        Receipt _Receipt;

        public ReceiptItem(DevExpress.Xpo.Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for ones loaded from the
        /// database; no defaults are set here.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        /// <summary>
        /// Sets InvoicedAmount only when the change came from Price or InvoicedQuantity; any other
        /// initiator leaves it as it is. For example, Price 12.50 and quantity 3 give 37.50.
        /// </summary>
        public void CalculateInvoicedAmount(string initiator)
        {
            if (_InCalculateInvoicedAmount)
                return;

            // The flag is raised before the assignment so that a nested call to this method, made
            // while the InvoicedAmount setter runs, returns without doing anything.
            _InCalculateInvoicedAmount = true;

            if (initiator == "Price" || initiator == "InvoicedQuantity")
            {
                // The double quantity is cast to decimal before multiplying; Math.Round uses
                // banker's rounding by default, so 0.125 rounds to 0.12, not 0.13.
                InvoicedAmount = Math.Round(Price * (decimal)InvoicedQuantity, 2);
            }

            _InCalculateInvoicedAmount = false;
        }
        /// <summary>
        /// Recomputes the net line amount only for the three inputs it depends on. For example,
        /// 37.50 + 2.00 - 1.50 gives 38.00.
        /// </summary>
        public void CalculateLineExtensionAmount(string initiator)
        {
            if (_InCalculateLineExtensionAmount)
                return;

            _InCalculateLineExtensionAmount = true;

            if (initiator == "InvoicedAmount" || initiator == "ChargeAmount" || initiator == "AllowanceAmount")
            {
                LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
            }

            _InCalculateLineExtensionAmount = false;
        }
        /// <summary>
        /// Recalculates the chain from the stage the initiator feeds into, down to
        /// TaxInclusiveAmount, so values upstream of the edited one stay as they are. A higher p
        /// means a later starting stage, and each "p &lt; n" test below runs one stage in order.
        /// </summary>
        public void CalculateAmount(string initiator)
        {
            if (_InCalculateAmount)
                return;

            // Each assignment below runs a setter that calls CalculateAmount again with its own
            // name. This flag makes those nested calls return at once, but the receipt updates in
            // those setters still run.
            _InCalculateAmount = true;

            // An initiator matching no branch, such as "TaxInclusiveAmount", leaves p at 0, so
            // every stage is recomputed from Price and InvoicedQuantity.
            int p = 0;

            if (initiator == "Price" || initiator == "InvoicedQuantity")
            {

                p = 1;
            }
            else if (initiator == "InvoicedAmount" || initiator == "ChargeAmount" || initiator == "AllowanceAmount")
            {

                p = 2;

            }
            else if (initiator == "LineExtensionAmount")
            {

                p = 3;

            }
            else if (initiator == "TaxExclusiveAmount" || initiator == "TaxPercent")
            {

                p = 4;

            }
            else if (initiator == "TaxAmount")
            {

                p = 5;

            }

            // Worked example: Price 12.50 and quantity 3 give InvoicedAmount 37.50. With a charge
            // of 2.00 and an allowance of 1.50, the line amount is 38.00. At 20 percent tax,
            // TaxAmount is 7.60 and TaxInclusiveAmount is 45.60.
            if (p < 2)
                InvoicedAmount = Math.Round(Price * (decimal)InvoicedQuantity, 2);

            if (p < 3)
                LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;

            if (p < 4)
                TaxExclusiveAmount = LineExtensionAmount;

            // TaxPercent is in percent units, so it is divided by 100: 38.00 * 20 / 100 = 7.60,
            // rounded to two places.
            if (p < 5)
                TaxAmount = Math.Round(TaxExclusiveAmount * TaxPercent / 100, 2);

            // p is at most 5, so this stage runs for every initiator.
            if (p < 6)
                TaxInclusiveAmount = TaxExclusiveAmount + TaxAmount;

            _InCalculateAmount = false;
        }



        [DetailViewLayout(LayoutColumnPosition.Left)]
        [XafDisplayName("No."), ToolTip("Item number"), ModelDefault("AllowEdit", "False")]
        public int Nr
        {
            get => _Nr;
            // Editing is turned off in the model; the Receipt setter assigns the number when the
            // item joins a receipt.
            set => SetPropertyValue(nameof(Nr), ref _Nr, value);
        }

        [XafDisplayName("Code"), ToolTip("Code of service - usually sellers/suppliers code.")]
        public Service Code
        {
            get => _Code;
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
                // Defaults are copied only on a user change, not while XPO loads or saves the
                // object, so stored values read back from the database stay unchanged.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        // TaxTariff is set before Price so that its setter has already updated
                        // TaxPercent when the Price setter runs the full calculation.
                        TaxTariff = value.TaxTariff;
                        Name = value.Name;
                        Price = CalculatePrice(value);
                        // Setting the quantity to 1 runs the calculation again, this time with the
                        // copied price.
                        InvoicedQuantity = 1;
                        InvoicedMeasure = value.InvoicedMeasure;
                    }
                    else
                    {
                        // Clearing the service resets the line to an empty state with quantity 1
                        // and no tax.
                        TaxTariff = null;
                        Name = "";
                        Price = 0;
                        InvoicedQuantity = 1;
                        InvoicedMeasure = null;
                        TaxPercent = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when the service has no Calculation. A Fixed calculation returns its Amount;
        /// any other type leaves p at 0.
        /// </summary>
        decimal CalculatePrice(Service value)
        {
            decimal p = 0;

            if (value.Calculation == null)
                return 0;
            if (value.Calculation.Type == PriceType.Fixed)
            {
                p = value.Calculation.Amount;
            }
            else if (value.Calculation.Type == PriceType.Calculated)
            {

            }
            return p;
        }

        [Size(512), ModelDefault("RowCount", "2"), XafDisplayName("Name"), ToolTip("Name of service.")]
        public string Name
        {
            get => _Name;
            set => SetPropertyValue(nameof(Name), ref _Name, value);
        }

        [XafDisplayName("Price"), ToolTip("Price"), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Price
        {
            get => _Price;
            set
            {
                SetPropertyValue(nameof(Price), ref _Price, value);
                if (!IsLoading && !IsSaving)
                {
                    // A price change recomputes everything from InvoicedAmount downward.
                    CalculateAmount("Price");
                }
            }
        }
        [XafDisplayName("Invoiced quantity"), ToolTip("InvoicedQuantity")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public double InvoicedQuantity
        {
            get => _InvoicedQuantity;
            set
            {
                SetPropertyValue(nameof(InvoicedQuantity), ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateAmount("InvoicedQuantity");
                }
            }
        }

        [XafDisplayName("Invoiced measure"), ToolTip("Invoiced quantity measure"), DetailViewLayout(LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get => _InvoicedMeasure;
            set => SetPropertyValue(nameof(InvoicedMeasure), ref _InvoicedMeasure, value);
        }

        [XafDisplayName("Invoiced amount"), ToolTip("Invoiced quantity * Unit Gross Price"), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get => _InvoicedAmount;
            set
            {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // A direct edit starts the chain at LineExtensionAmount, so the entered
                    // InvoicedAmount is kept rather than rebuilt from Price times quantity.
                    CalculateAmount("InvoicedAmount");
                }
            }
        }

        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal AllowanceAmount
        {
            get => _AllowanceAmount;
            set
            {
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Allowance changes recompute the line amount here, and the
                    // LineExtensionAmount setter then carries the change down the tax stages and
                    // on to the receipt.
                    LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
                }
            }
        }
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ChargeAmount
        {
            get => _ChargeAmount;
            set
            {
                SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Same rule as AllowanceAmount: net = invoiced + charge - allowance.
                    LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount;
                }
            }
        }


        [XafDisplayName("LineExtensionAmount"), ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided."), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal LineExtensionAmount
        {
            get => _LineExtensionAmount;
            set
            {
                SetPropertyValue(nameof(LineExtensionAmount), ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // The tax stages are computed before the receipt refreshes its line total, and
                    // they are computed again from LineExtensionAmount after that update has run.
                    CalculateAmount("LineExtensionAmount");
                    if (Receipt != null) Receipt.UpdateLineExtensionAmount(true);
                    CalculateAmount("LineExtensionAmount");

                }
            }
        }

        [XafDisplayName("TaxTariff"), ToolTip("TaxTariff")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public TaxTariff TaxTariff
        {
            get => _TaxTariff;
            set
            {
                SetPropertyValue(nameof(TaxTariff), ref _TaxTariff, value);
                if (!IsLoading && !IsSaving)
                {
                    // A null tariff gives a 0 percent rate. With a receipt set, the TaxPercent
                    // setter then recomputes TaxAmount.
                    TaxPercent = value != null ? value.Rate : 0;
                }
            }
        }

        [XafDisplayName("Tax Exclusive Amount"), ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided."), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal TaxExclusiveAmount
        {
            get => _TaxExclusiveAmount;
            set
            {
                SetPropertyValue(nameof(TaxExclusiveAmount), ref _TaxExclusiveAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // Without a receipt, editing this value recalculates nothing. The
                    // recalculation copies nothing back into this field; it recomputes TaxAmount
                    // and TaxInclusiveAmount.
                    if (Receipt != null)
                    {
                        CalculateAmount("TaxExclusiveAmount");
                        Receipt.UpdateTaxExclusiveAmount(true);
                    }
                }
            }
        }

        [XafDisplayName("Tax Percent"), ToolTip(""), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        public decimal TaxPercent
        {
            get => _TaxPercent;
            set
            {
                SetPropertyValue(nameof(TaxPercent), ref _TaxPercent, value);
                if (!IsLoading && !IsSaving)
                {
                    // Changing the rate recomputes TaxAmount and TaxInclusiveAmount before the
                    // receipt refreshes its tax total.
                    if (Receipt != null)
                    {
                        CalculateAmount("TaxPercent");
                        Receipt.UpdateTaxAmount(true);
                    }
                }
            }
        }

        [XafDisplayName("Tax Amount"), ToolTip(""), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        public decimal TaxAmount
        {
            get => _TaxAmount;
            set
            {
                SetPropertyValue(nameof(TaxAmount), ref _TaxAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    if (Receipt != null)
                    {
                        // Starting at p = 5 keeps the entered TaxAmount and recomputes only
                        // TaxInclusiveAmount from it.
                        CalculateAmount("TaxAmount");
                        Receipt.UpdateTaxAmount(true);
                    }
                }
            }
        }

        [XafDisplayName("Tax Inclusive Amount"), ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided."), DetailViewLayout(LayoutColumnPosition.Left), ModelDefault("DisplayFormat", "n")
            , ModelDefault("EditMask", "n")]
        public decimal TaxInclusiveAmount
        {
            get => _TaxInclusiveAmount;
            set
            {
                SetPropertyValue(nameof(TaxInclusiveAmount), ref _TaxInclusiveAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    if (Receipt != null)
                    {
                        // No branch in CalculateAmount matches this name, so the whole chain is
                        // rebuilt from Price and quantity, and this field ends as
                        // TaxExclusiveAmount plus TaxAmount.
                        CalculateAmount("TaxInclusiveAmount");
                        Receipt.UpdateTaxInclusiveAmount(true);
                    }
                }
            }
        }


        [Size(512), ModelDefault("RowCount", "2"), XafDisplayName("Description"), ToolTip("Description"), DetailViewLayout(LayoutColumnPosition.Left)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string Description
        {
            get => _Description;
            set => SetPropertyValue(nameof(Description), ref _Description, value);
        }


        [Association("Receipt-ReceiptItem")]
        public Receipt Receipt
        {
            get => _Receipt;
            set
            {
                // The previous receipt is kept so that its counts and totals can be refreshed
                // after the item leaves it.
                Receipt backup = _Receipt;
                SetPropertyValue(nameof(Receipt), ref _Receipt, value);
                if (!IsLoading && !IsSaving && backup != _Receipt)
                {
                    // The number is written straight to the field, so no change notification is
                    // raised for Nr. It is one more than the receipt's current line count; for
                    // example, three lines give 4. Deleted items are not renumbered.
                    if (!IsDeleted && _Receipt != null)
                        _Nr = Receipt.ReceiptLine.Count() + 1;

                    // When the item moves from no receipt to a receipt, the new receipt is the one
                    // whose counts and totals get updated. Otherwise the previous receipt is
                    // updated, and the new receipt too when there is one.
                    if (backup == null) backup = _Receipt;
                    backup.UpdateItemsCount(true);
                    backup.UpdateLineExtensionAmount(true);
                    // When the item moves between two receipts, both are refreshed: the old one
                    // first, then the new one.
                    if (_Receipt != null && _Receipt != backup)
                    {
                        _Receipt.UpdateItemsCount(true);
                        _Receipt.UpdateLineExtensionAmount(true);
                    }
                }
            }
        }


    }
}

/*
 * Models one stored invoice line whose setters keep its amounts consistent. Price and
 * InvoicedQuantity give InvoicedAmount, which with charges and allowances gives
 * LineExtensionAmount, and from that come the tax-exclusive, tax and tax-inclusive amounts.
 * Outside loading and saving, most amount setters call CalculateAmount with their own property
 * name, and that name picks where the cascade restarts. A shared reentrancy flag stops the nested
 * setter calls from starting the cascade again, while those setters still ask the owning Invoice
 * to refresh its totals. Choosing a Service in Code copies its defaults and computed price into
 * the line, and a bool property backs a save rule that checks the service's residence and VAT-id
 * limits against the invoice's customer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using SecureBlackbox;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Lines show in an editable list with the new-item row at the bottom. Both class-level rules
    /// are save-time warnings. BR-G-05 applies to e-invoices whose tariff category code trims to AE
    /// and expects TaxPercent to be 0. BR-S-10 applies when the category code trims to S and
    /// expects all four exemption fields of the tariff to be empty.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty(nameof(Nr))]
    [XafDisplayName("Items")]
    [RuleCriteria("einvoice-BR-G-05", DefaultContexts.Save, "TaxPercent= 0", CustomMessageTemplate = "[BR-G-05]-Za stavku računa (BG-25) u kojoj je kod kategorije PDV-a fakturiranog artikla(BT-151) \"Izvoz izvan EU - a\", stopa PDV-a fakturirane stavke (BT-152) mora biti 0 (nula).", Name = "BR-G-05", TargetCriteria = "Invoice.eInvoice && Trim(TaxTariff.Category.Code) = 'AE'", UsedProperties = "TaxPercent", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("einvoice-item-BR-S-10", DefaultContexts.Save, "IsnullOrEmpty(TaxTariff.ExemptionCode) &&  IsnullOrEmpty(TaxTariff.ExemptionText) &&  IsnullOrEmpty(TaxTariff.ExemptionTextCoded) &&  IsnullOrEmpty(TaxTariff.ExemptionMark)", CustomMessageTemplate = "Stavka s kodom kategorije PDV-a (BT-118) \"standardna stopa\" ne smije imati kod razloga za izuzeće od PDV-a (BT-121) niti tekst razloga za izuzeće od PDV-a (BT-120)", Name = "BR-S-10", TargetCriteria = "Trim(TaxTariff.Category.Code) = 'S'", UsedProperties = "TaxTariff", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
    public class InvoiceItem : BaseObject, IHRClassOfProdByAct
    {
        public InvoiceItem(Session session) : base(session) { }
        /// <summary>
        /// Sets no defaults, so a new line starts with zero amounts and Nr 0; Nr is filled in
        /// later, when the line is attached to an invoice.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction(); // Place your initialization code here
        }

        /// <summary>
        /// Reentrancy guard for CalculateInvoicedAmount only, separate from the flag used by
        /// CalculateAmount.
        /// </summary>
        private bool _InCalculateInvoicedAmount;

        /// <summary>
        /// Recomputes InvoicedAmount only when the initiator is Price or InvoicedQuantity; any
        /// other name leaves it untouched. The assignment runs the InvoicedAmount setter, which
        /// starts CalculateAmount, so the rest of the line follows.
        /// </summary>
        public void CalculateInvoicedAmount(string initiator)
        {
            if (_InCalculateInvoicedAmount) return;
            _InCalculateInvoicedAmount = true;

            // FIRST
            if (initiator == "Price" || initiator == "InvoicedQuantity")
            {
                // Quantity is a double and is cast to decimal before multiplying; the product is
                // rounded to two places with Math.Round's default to-even rule, e.g. 19.99 * 2.5 =
                // 49.975 becomes 49.98.
                this.InvoicedAmount = Math.Round(this.Price * (decimal)this.InvoicedQuantity, 2);
            }

            // LAST
            _InCalculateInvoicedAmount = false;
        }

        private bool _InCalculateLineExtensionAmount;

        /// <summary>
        /// Same pattern for the net line amount. Only the InvoicedAmount, ChargeAmount and
        /// AllowanceAmount initiators trigger it, and the assignment goes through the
        /// LineExtensionAmount setter with that setter's own follow-up work.
        /// </summary>
        public void CalculateLineExtensionAmount(string initiator)
        {
            if (_InCalculateLineExtensionAmount) return;
            _InCalculateLineExtensionAmount = true;

            // FIRST
            if (initiator == "InvoicedAmount" || initiator == "ChargeAmount" || initiator == "AllowanceAmount")
            {
                // Charges add and allowances subtract: 30.00 + 2.00 - 1.00 gives 31.00.
                this.LineExtensionAmount = this.InvoicedAmount + this.ChargeAmount - this.AllowanceAmount;
            }

            // LAST
            _InCalculateLineExtensionAmount = false;
        }

        /// <summary>
        /// Shared by every setter that calls CalculateAmount. While it is set, assignments made
        /// inside CalculateAmount still run their setters, but their own CalculateAmount calls
        /// return at once.
        /// </summary>
        private bool _InCalculateAmount;

        /// <summary>
        /// Reruns the line's calculation chain from the step after the initiator to the end, so a
        /// value the user typed is kept and only the values derived from it are rewritten. Example
        /// with Price 10, quantity 3, charge 2, allowance 1 and 25 percent tax: InvoicedAmount
        /// 30.00, LineExtensionAmount 31.00, TaxExclusiveAmount 31.00, TaxAmount 7.75,
        /// TaxInclusiveAmount 38.75.
        /// </summary>
        public void CalculateAmount(string initiator)
        {
            if (_InCalculateAmount) return;
            _InCalculateAmount = true;

            // Maps the initiator to the number of steps to skip: 1 for Price or quantity, 2 for
            // the inputs of the net line, 3 for the net line, 4 for the tax base or rate, and 5
            // for the tax. Any other name, such as TaxInclusiveAmount, leaves state at 0, so every
            // step runs and the whole line is recomputed from Price and quantity.
            int state = 0;

            if (initiator == "Price" || initiator == "InvoicedQuantity")
            {
                state = 1;
            } else
            if (initiator == "InvoicedAmount" || initiator == "ChargeAmount" || initiator == "AllowanceAmount")
            {
                state = 2;
            } else
            if (initiator == "LineExtensionAmount")
            {
                state = 3;
            } else
            if (initiator == "TaxExclusiveAmount"  || initiator == "TaxPercent")
            {
                state = 4;
            } else
            if (initiator == "TaxAmount")
            {
                state = 5;
            }

            // FIRST
            if (state < 2)
            {
                // Each assignment below goes through the property setter, so change notifications
                // fire. The net line and tax setters pass the new values on to the Invoice totals,
                // while their own recalculation is blocked by the flag.
                this.InvoicedAmount = Math.Round(this.Price * (decimal)this.InvoicedQuantity, 2);
            }

            if (state < 3)
            {
                this.LineExtensionAmount = this.InvoicedAmount + this.ChargeAmount - this.AllowanceAmount;
            }

            if (state < 4)
            {
                // The tax base is taken as the net line amount unchanged; no step sits between
                // them.
                this.TaxExclusiveAmount = this.LineExtensionAmount;
            }

            if (state < 5)
            {
                // The rate is a percentage: 31.00 * 25 / 100 = 7.75, rounded to two places the
                // same way as InvoicedAmount.
                this.TaxAmount = Math.Round(this.TaxExclusiveAmount * this.TaxPercent / 100, 2);
            }

            if (state < 6)
            {
                // State never exceeds 5, so the tax-inclusive total is refreshed on every run
                // whatever the initiator.
                this.TaxInclusiveAmount = this.TaxExclusiveAmount + this.TaxAmount;
            }

            // LAST
            _InCalculateAmount = false;
        }

        /// <summary>
        /// Position of the line within its invoice. It is read-only in the UI and is assigned by
        /// the Invoice setter while it is still 0.
        /// </summary>
        private int _Nr;

        [XafDisplayName("No.")]
        [ToolTip("Item number")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public int Nr
        {
            get { return _Nr; }
            set { SetPropertyValue(nameof(Nr), ref _Nr, value); }
        }

        private Service _Code;

        /// <summary>
        /// ImmediatePostData makes the editor commit a new choice at once, so the fields copied
        /// from the service appear in the view straight away.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code of service - usually sellers/suppliers code.")]
        [ImmediatePostData]
        public Service Code
        {
            get { return _Code; }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
                // Skipped while XPO loads or saves the object, so stored line values are not
                // overwritten by the service's current defaults.
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        // Setting TaxTariff also sets TaxPercent through its setter, and Price and
                        // InvoicedQuantity each run the amount chain. The quantity reset to 1
                        // comes after Price, so the final amounts are the new price times one.
                        this.TaxTariff = value.TaxTariff;
                        this.Name = value.Name;
                        this.Description = value.Description;
                        this.HRClassOfProdByAct = value.HRClassOfProdByAct;
                        this.Price = CalculatePrice(value);
                        this.InvoicedQuantity = 1;
                        this.InvoicedMeasure = value.InvoicedMeasure;
                    }
                    else
                    {
                        this.TaxTariff = null;
                        this.Name = "";
                        this.Description = "";
                        this.HRClassOfProdByAct = null;
                        this.Price = 0;
                        this.InvoicedQuantity = 1;
                        this.InvoicedMeasure = null;
                        this.TaxPercent = 0;
                    }

                    // Runs both for a chosen and for a cleared service, and only when the line
                    // belongs to an invoice.
                    this.Invoice?.UpdateNoteText(true);
                }
            }
        }

        /// <summary>
        /// Returns 0 when the service has no calculation, and the fixed amount for Fixed. For
        /// Calculated it returns calc.Rate percent of one amount from the invoice's goods
        /// declaration, rounded to two places. It stays 0 with no invoice or goods declaration, for
        /// the VatAndDutyAndExcise and NumberOfItems bases, and for any other price type.
        /// </summary>
        private decimal CalculatePrice(Service value)
        {
            decimal price;
            price = 0;
            var calc = value?.Calculation;
            if (calc == null)
                return 0;

            switch (value.Calculation.Type)
            {
                case PriceType.Fixed:
                    price = value?.Calculation?.Amount ?? 0;
                    break;
                case PriceType.Calculated:
                    if (this != null && this.Invoice?.GoodsDeclaration != null)
                        switch (calc.Base)
                        {
                            case PriceCalculationBase.VatAndDutyAndExcise:
                            case PriceCalculationBase.NumberOfItems:
                                break;
                            case PriceCalculationBase.VAT:
                                // Example: a declaration VAT of 250.00 at rate 2 gives 250.00 * 2
                                // / 100 = 5.00.
                                price = Math.Round(this.Invoice.GoodsDeclaration.VATAmount * calc.Rate / 100, 2);
                                break;
                            case PriceCalculationBase.Duty:
                                price = Math.Round(this.Invoice.GoodsDeclaration.DutyAmount * calc.Rate / 100, 2);
                                break;
                            case PriceCalculationBase.VatAndDuty:
                                // Duty and VAT are summed before the rate is applied, so there is
                                // a single rounding: duty 100.00 and VAT 250.00 at rate 3 give
                                // 10.50.
                                price = Math.Round((this.Invoice.GoodsDeclaration.DutyAmount + this.Invoice.GoodsDeclaration.VATAmount) * calc.Rate / 100, 2);
                                break;
                            case PriceCalculationBase.Excise:
                                price = Math.Round(this.Invoice.GoodsDeclaration.ExciseAmount * calc.Rate / 100, 2);
                                break;
                            case PriceCalculationBase.GoodsValue:
                                price = Math.Round(this.Invoice.GoodsDeclaration.GoodsValue * calc.Rate / 100, 2);
                                break;
                        }
                    break;
            }

            return price;
        }

        private string _Name;

        [XafDisplayName("Name")]
        [ToolTip("Name of service.")]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue(nameof(Name), ref _Name, value); }
        }

        private decimal _Price;

        [XafDisplayName("Price")]
        [ToolTip("Price")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Price
        {
            get { return _Price; }
            set
            {
                SetPropertyValue(nameof(Price), ref _Price, value);
                // As in the other setters, while XPO is loading or saving only the field is stored
                // and no recalculation runs, so values read from the database stay as saved.
                if (!IsLoading && !IsSaving)
                {
                    CalculateAmount(nameof(Price));
                }
            }
        }

        private double _InvoicedQuantity;

        [XafDisplayName("Invoiced quantity")]
        [ToolTip("InvoicedQuantity")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public double InvoicedQuantity
        {
            get { return _InvoicedQuantity; }
            set
            {
                SetPropertyValue(nameof(InvoicedQuantity), ref _InvoicedQuantity, value);
                if (!IsLoading && !IsSaving)
                {
                    CalculateAmount(nameof(InvoicedQuantity));
                }
            }
        }

        private UnitsOfMeasure _InvoicedMeasure;

        [XafDisplayName("Invoiced measure")]
        [ToolTip("Invoiced quantity measure")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public UnitsOfMeasure InvoicedMeasure
        {
            get { return _InvoicedMeasure; }
            set { SetPropertyValue<UnitsOfMeasure>(nameof(InvoicedMeasure), ref _InvoicedMeasure, value); }
        }

        private decimal _InvoicedAmount;

        [XafDisplayName("Invoiced amount")]
        [ToolTip("Invoiced quantity * Unit Gross Price")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal InvoicedAmount
        {
            get { return _InvoicedAmount; }
            set
            {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // A typed InvoicedAmount is kept: state 2 skips the Price times quantity step
                    // and starts the chain at the net line amount.
                    CalculateAmount(nameof(InvoicedAmount));
                }
            }
        }

        private decimal _AllowanceAmount;

        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance Amount")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal AllowanceAmount
        {
            get { return _AllowanceAmount; }
            set
            {
                SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceAmount, value);
                // Allowance does not call CalculateAmount itself. Assigning LineExtensionAmount
                // here hands the rest of the chain, and the invoice total update, to that
                // property's setter.
                if (!IsLoading && !IsSaving)
                { LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount; }

            }
        }

        private string _AllowanceReason;

        [XafDisplayName("Allowance Reason")]
        [ToolTip("Allowance Raeson")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(128)]
        public string AllowanceReason
        {
            get { return _AllowanceReason; }
            set { SetPropertyValue(nameof(AllowanceAmount), ref _AllowanceReason, value); }
        }

        private decimal _ChargeAmount;

        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ChargeAmount
        {
            get { return _ChargeAmount; }
            set
            {
                SetPropertyValue(nameof(ChargeAmount), ref _ChargeAmount, value);
                if (!IsLoading && !IsSaving)
                { LineExtensionAmount = InvoicedAmount + ChargeAmount - AllowanceAmount; }
            }
        }

        private string _ChargeReason;

        [XafDisplayName("Charge Reason")]
        [ToolTip("Charge Reason")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(128)]
        public string ChargeReason
        {
            get { return _ChargeReason; }
            set { SetPropertyValue(nameof(ChargeReason), ref _ChargeReason, value); }
        }

        private decimal _LineExtensionAmount;

        [XafDisplayName("LineExtensionAmount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal LineExtensionAmount
        {
            get { return _LineExtensionAmount; }
            set
            {
                SetPropertyValue(nameof(LineExtensionAmount), ref _LineExtensionAmount, value);
                if (!IsLoading && !IsSaving)
                {
                    // When reached from inside CalculateAmount, both calls return at once and only
                    // the invoice update runs. When LineExtensionAmount is set directly, the first
                    // call rederives the tax base, tax and tax-inclusive amounts before the
                    // invoice total is refreshed, and the second repeats them after the invoice
                    // update.
                    CalculateAmount(nameof(LineExtensionAmount));
                    if (Invoice != null)
                    { Invoice.UpdateLineExtensionAmount(true); }
                    CalculateAmount(nameof(LineExtensionAmount));
                }
            }
        }

        private TaxTariff _TaxTariff;

        [XafDisplayName("TaxTariff")]
        [ToolTip("TaxTariff")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        public TaxTariff TaxTariff
        {
            get { return _TaxTariff; }
            set
            {
                SetPropertyValue(nameof(TaxTariff), ref _TaxTariff, value);
                if (!IsLoading && !IsSaving)
                {
                    // Copies the tariff's Rate into TaxPercent, and no tariff means 0 percent. The
                    // TaxPercent setter then recalculates the tax when the line has an invoice.
                    TaxPercent = (value == null) ? 0 : value.Rate;
                }
            }
        }

        private decimal _TaxExclusiveAmount;

        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public decimal TaxExclusiveAmount
        {
            get { return _TaxExclusiveAmount; }
            set
            {
                SetPropertyValue(nameof(TaxExclusiveAmount), ref _TaxExclusiveAmount, value);
                // Unlike the Price and quantity setters, this setter and the tax setters below
                // only store the value while the line has no invoice.
                if (!IsLoading && !IsSaving && Invoice != null)
                {
                    CalculateAmount(nameof(TaxExclusiveAmount));
                    Invoice.UpdateTaxExclusiveAmount(true);
                }
            }
        }

        private decimal _TaxPercent;

        [XafDisplayName("Tax Percent")]
        [ToolTip("")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal TaxPercent
        {
            get { return _TaxPercent; }
            set
            {
                SetPropertyValue(nameof(TaxPercent), ref _TaxPercent, value);
                if (!IsLoading && !IsSaving && Invoice != null)
                {
                    // A new rate rederives the tax and tax-inclusive amounts (state 4), and then
                    // the invoice's tax total is refreshed.
                    CalculateAmount(nameof(TaxPercent));
                    Invoice.UpdateTaxAmount(true);
                }
            }
        }

        private decimal _TaxAmount;

        [XafDisplayName("Tax Amount")]
        [ToolTip("")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal TaxAmount
        {
            get { return _TaxAmount; }
            set
            {
                SetPropertyValue(nameof(TaxAmount), ref _TaxAmount, value);
                if (!IsLoading && !IsSaving && Invoice != null)
                {
                    // A typed tax amount is kept (state 5), and only TaxInclusiveAmount is
                    // rederived from it.
                    CalculateAmount(nameof(TaxAmount));
                    Invoice.UpdateTaxAmount(true);
                }
            }
        }

        private decimal _TaxInclusiveAmount;

        [XafDisplayName("Tax Inclusive Amount")]
        [ToolTip("Each line in an invoice must contain the total amount of the line. The amount is “net” without VAT, i.e. inclusive of line level allowances and charges as well as relevant taxes, except VAT which must be excluded from the amount. Line extension amount = Invoiced quantity * Unit Gross Price + Charges - Allowances.If applicable, allowances and charges must be provided.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal TaxInclusiveAmount
        {
            get { return _TaxInclusiveAmount; }
            set
            {
                SetPropertyValue(nameof(TaxInclusiveAmount), ref _TaxInclusiveAmount, value);
                if (!IsLoading && !IsSaving && Invoice != null)
                {
                    // TaxInclusiveAmount has no entry in the state mapping, so a direct assignment
                    // starts a full recalculation. That replaces the assigned value with
                    // TaxExclusiveAmount plus TaxAmount and rederives InvoicedAmount from Price
                    // and quantity.
                    CalculateAmount(nameof(TaxInclusiveAmount));
                    Invoice.UpdateTaxInclusiveAmount(true);
                }
            }
        }

        private HRClassOfProdByAct _HRClassOfProdByAct;
        /// <summary>
        /// Required on save only for lines whose invoice is an e-invoice; on other invoices it may
        /// stay empty.
        /// </summary>
        [XafDisplayName("HRClassOfProdByAct")]
        [ToolTip("HRClassOfProdByAct")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [RuleRequiredField("einvoice-HR-BR-25", DefaultContexts.Save, CustomMessageTemplate = "[HR-BR-25] - Svaki artikl MORA imati identifikator klasifikacije artikla iz sheme Klasifikacija proizvoda po djelatnostima: KPD(CPA) - listID \"CG\", osim u slučaju računa za predujam i odobrenja.", Name = "HR-BR-25", TargetCriteria = "Invoice.eInvoice")]
        public HRClassOfProdByAct HRClassOfProdByAct
        {
            get { return _HRClassOfProdByAct; }
            set { SetPropertyValue<HRClassOfProdByAct>(nameof(HRClassOfProdByAct), ref _HRClassOfProdByAct, value); }
        }

        private string _Description;

        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        private Invoice _Invoice;

        [Association("Invoice-InvoiceItem")]
        public Invoice Invoice
        {
            get { return _Invoice; }
            set
            {
                // The old invoice is captured before the assignment so that a change can be
                // detected and totals refreshed on the right invoice.
                var prevValue = _Invoice;
                SetPropertyValue<Invoice>(nameof(Invoice), ref _Invoice, value);
                if (!IsLoading && !IsSaving)
                {
                    // When the line moves, the count and the net total are refreshed on the
                    // previous invoice if there was one, and otherwise on the new one.
                    if (prevValue != _Invoice)
                    {
                        // A line is numbered only while Nr is 0, so a numbered line keeps its
                        // number when moved, and deleted lines are not numbered. The number is the
                        // new invoice's line count plus one, written to the field directly, which
                        // bypasses SetPropertyValue and raises no change notification.
                        if (!IsDeleted && _Nr == 0)
                        {
                            _Nr = Invoice.InvoiceLine
                                .Count() + 1;
                        }

                        (prevValue ?? _Invoice).UpdateItemsCount(true);
                        (prevValue ?? _Invoice).UpdateLineExtensionAmount(true);
                    }
                }
            }
        }

        /// <summary>
        /// Hidden from the UI; it backs the Limitations save rule, which fails with an error when
        /// this returns false.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("Invoice-Item-Limitations", DefaultContexts.Save, Name = "Limitations", CustomMessageTemplate = "Stavka nije u skladu s ograničenjima.", ResultType = ValidationResultType.Error, UsedProperties = "Code")]
        public bool Invoice_Item_Limitations
        {
            get
            {
                bool result = true;
                // A line without a service, or whose service has no limitations flag or no
                // limitations object, passes.
                if (Code == null) return true;
                if (Code != null && (!Code.HasLimitations || Code?.Limitations == null)) return true;

                // The customer's country code, or an empty string when the invoice, its country or
                // the code is missing.
                string cust = this.Invoice?.CustomerCountry?.a2Code ?? "";

                // Residence check: Domestic needs HR, ForeignEU needs an EU code other than HR,
                // ForeginNonEU needs a code outside the EU list, and ForeignALL needs anything but
                // HR. NoLImit or any other value leaves the check passed.
                switch (Code.Limitations.Residence)
                {
                    case ServiceLimitationsResidence.Domestic:
                        result = (cust == "HR");
                        break;
                    case ServiceLimitationsResidence.ForeignEU:
                        result = (cust != "HR" && Country.EUCountryCodeList.Contains(cust));
                        break;
                    case ServiceLimitationsResidence.ForeginNonEU:
                        result = (!Country.EUCountryCodeList.Contains(cust));
                        break;
                    case ServiceLimitationsResidence.ForeignALL:
                        result = (cust != "HR");
                        break;
                    case ServiceLimitationsResidence.NoLImit:
                    default:
                        break;
                }

                // Returns early, so the VAT id check runs only for customers that passed the
                // residence check.
                if (result == false) return false;

                // Takes the first two characters of the customer's VAT id. HR12345678901 gives HR,
                // a one-letter id such as X gives X after padding and trimming, and a missing id
                // gives an empty string; the padding keeps Substring within range.
                string customvatid = (this.Invoice?.CustomerVATID ?? "").PadRight(2).Substring(0, 2).Trim();

                // VAT id check on that prefix: WithoutVATId needs it empty, and WithVATIdAll needs
                // it non-empty. The domestic and EU cases compare it with HR and the EU list.
                // WithVATForeignAll compares the customer country, not the VAT prefix, with HR.
                switch (Code.Limitations.VATId)
                {
                    case ServiceLimitationsVATId.WithoutVATId:
                        result = String.IsNullOrEmpty(customvatid);
                        break;
                    case ServiceLimitationsVATId.WithVATDomestic:
                        result = (customvatid == "HR");
                        break;
                    case ServiceLimitationsVATId.WithVATForeignEU:
                        result = (customvatid != "HR" && Country.EUCountryCodeList.Contains(customvatid));
                        break;
                    case ServiceLimitationsVATId.WithVATForeignNonEU:
                        result = (!Country.EUCountryCodeList.Contains(customvatid));
                        break;
                    case ServiceLimitationsVATId.WithVATForeignAll:
                        result = (cust != "HR");
                        break;
                    case ServiceLimitationsVATId.WithVATIdAll:
                        result = (!String.IsNullOrEmpty(customvatid));
                        break;
                    case ServiceLimitationsVATId.NoLImit:
                    default:
                        break;
                }
                return result;
            }
        }
    }
}

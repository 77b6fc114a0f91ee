/*
 * Holds one tax calculation line of a transit consignment item and works out duty, excise and VAT
 * amounts for it as an XPO persistent object. Setting a commodity makes SetCalculationParameters
 * load that commodity's TARIC measures through TaricMeasureLoader into tm. It then builds the
 * Excise and VAT lookup lists from tm, narrows tm to the active set tma for the chosen codes, and
 * fills measurement-unit slots and formula texts. Property setters then call CalculateValues. It
 * uses the tariff computation when the commodity has a code and the flat rate otherwise, and then
 * asks the parent ConsignmentItem to refresh its totals unless inDetailView is set. The fields
 * tml, tm and tma are shared state: tm must be filled before the list builders or
 * GetActiveTariffMeasures run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.NCTS.TRA {

    // Save raises warnings, not errors, when a unit is chosen but its quantity is not positive.
    // The detail view hides each unit and quantity pair, and the Excise and VAT pickers, while
    // they are empty and have nothing to offer.
    [DefaultProperty("DisplayName")]
    [XafDisplayName("CalculationOfTaxes")]
    [RuleCriteria("NCTSTRA-CalculationOfTaxes-Q1-0", DefaultContexts.Save, "Quantity1 > 0", TargetCriteria = "Not IsNull(Measure1)", ResultType = ValidationResultType.Warning, UsedProperties = "Quantity1")]
    [RuleCriteria("NCTSTRA-CalculationOfTaxes-Q2-0", DefaultContexts.Save, "Quantity2 > 0", TargetCriteria = "Not IsNull(Measure2)", ResultType = ValidationResultType.Warning, UsedProperties = "Quantity2")]
    [RuleCriteria("NCTSTRA-CalculationOfTaxes-Q3-0", DefaultContexts.Save, "Quantity3 > 0", TargetCriteria = "Not IsNull(Measure3)", ResultType = ValidationResultType.Warning, UsedProperties = "Quantity3")]
    [Appearance("NCTSTRA-CalculationOfTaxes-MQ1-0X", AppearanceItemType = "ViewItem", TargetItems = "Measure1;Quantity1", Visibility = ViewItemVisibility.Hide, Criteria = "Isnull(Measure1) && Quantity1 = 0")]
    [Appearance("NCTSTRA-CalculationOfTaxes-MQ2-0X", AppearanceItemType = "ViewItem", TargetItems = "Measure2;Quantity2", Visibility = ViewItemVisibility.Hide, Criteria = "Isnull(Measure2) && Quantity2 = 0")]
    [Appearance("NCTSTRA-CalculationOfTaxes-MQ3-0X", AppearanceItemType = "ViewItem", TargetItems = "Measure3;Quantity3", Visibility = ViewItemVisibility.Hide, Criteria = "Isnull(Measure3) && Quantity3 = 0")]
    [Appearance("NCTSTRA-CalculationOfTaxes-Excise-0X", AppearanceItemType = "ViewItem", TargetItems = "Excise", Visibility = ViewItemVisibility.Hide, Criteria = "Isnull(Excise) && ExciseList.Count() = 0")]
    [Appearance("NCTSTRA-CalculationOfTaxes-VAT-0X", AppearanceItemType = "ViewItem", TargetItems = "VAT", Visibility = ViewItemVisibility.Hide, Criteria = "Isnull(VAT) && VATList.Count() = 0")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRACalculationOfTaxes : BaseObject {
        // Percentage used by the flat-rate path and by the first step of the tariff path; for
        // example 1000.00 EUR gives a TaxAmount of 300.00.
        static private decimal FlatTaxRate = 30M;
        static private string TaxCalculationType = "F";
        // Measure type codes treated as excise here. The same literals are repeated in
        // GetExciseCodesList and GetTariffMeasures, so the three lists must be kept in step.
        static private string[] exCodeList = new string[] { "306", "ALK", "BAL", "DUH", "ELE", "KAV", "UGN", "MIN", "PLN", "VIN", "PIV" };

        public NCTSTRACalculationOfTaxes(Session session) : base(session) { }

        // New objects get their loader at once; loaded objects get it in OnLoaded or lazily from
        // the methods that check tml for null.
        public override void AfterConstruction() {
            base.AfterConstruction();
            SetTml(new TaricMeasureLoader(Session));
        }

        protected override void OnSaving() {
            try {
                base.OnSaving();
                // Refreshing the parent's totals before the write lets them include this line's
                // current amounts.
                ConsignmentItem?.UpdateTotals();
            } catch {
                throw;
            }
        }

        protected override void OnSaved() {
            try {
                base.OnSaved();
            } catch {
                throw;
            }
        }

        protected override void OnDeleting() {
            try {
                base.OnDeleting();
                // Refreshes the parent's totals as this line is removed.
                ConsignmentItem?.UpdateTotals();
            } catch {
                throw;
            }
        }
        // tm and tma are plain fields, so they are rebuilt here after a load. The order matters:
        // measures first, then the active subset, then the lookup lists. This path does not call
        // SetMeasuresUnits or ShowFormulas, so the stored units, quantities and formulas stay as
        // loaded. Without a commodity, nothing is rebuilt and the lists keep their loaded values.
        protected override void OnLoaded() {
            base.OnLoaded();
            if (CommodityCode != null) {
                if (tml == null) {
                    SetTml();
                }
                if (tm == null) {
                    tm = GetTariffMeasures(tml.CreateTARICMeasureList(TradeDirection.Import, CommodityCode?.goodsNomenclatureCode ?? "", "1011", "100", DateTime.Now));
                }
                if (tma == null) {
                    GetActiveTariffMeasures();
                }
                GetVATCodesList();
                GetExciseCodesList();
            }
        }

        // When true, CalculateValues skips ConsignmentItem.UpdateTotals, so edits in the detail
        // view do not refresh the parent after every change.
        [NonCloneable]
        [NonPersistent]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public bool inDetailView;

        // Reloads measures, lists and formulas for the current commodity. It does this through the
        // overload that leaves the Measure slots untouched.
        public void SetCalculationParameters() {
            SetCalculationParameters(CommodityCode);
        }

        // Loader for TARIC measures. Every user checks for null and calls SetTml first, so it can
        // be swapped through the public overload before use.
        TaricMeasureLoader tml;
        public void SetTml() {
            SetTml(new TaricMeasureLoader(Session));
        }
        public void SetTml(TaricMeasureLoader tml) {
            this.tml = tml;
        }
        // tm holds all measures of the handled types for the commodity; tma is the subset that
        // applies to the chosen VAT and Excise codes and drives the amounts.
        List<TARICMeasureView> tm;
        List<TARICMeasureView> tma;

        // Text is built by the persistent alias expression from amount, currency and commodity.
        [PersistentAlias("concat(InvoicedAmount,' ',InvoiceCurrency, ' ',CommodityCode)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public string DisplayName {
            get { return (string)(object)EvaluateAlias(nameof(DisplayName)); }
        }

        Currency _InvoiceCurrency;
        [XafDisplayName("InvoiceCurrency")]
        [ToolTip("Invoice Currency")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "InvoicedAmount > 0", ResultType = ValidationResultType.Warning)]
        public Currency InvoiceCurrency {
            get { return _InvoiceCurrency; }
            set {
                SetPropertyValue(nameof(InvoiceCurrency), ref _InvoiceCurrency, value);
                // Recalculation runs only for edits, not while XPO loads or saves the object, so
                // stored amounts are not recomputed. This setter has no change check, so assigning
                // the same currency still recalculates.
                if (!IsLoading && !IsSaving) {
                    CalculateValues(nameof(InvoiceCurrency));
                }
            }
        }

        decimal _InvoicedAmount;
        [XafDisplayName("InvoicedAmount")]
        [ToolTip("Invoiced amount")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        public decimal InvoicedAmount {
            get { return _InvoicedAmount; }
            set {
                SetPropertyValue(nameof(InvoicedAmount), ref _InvoicedAmount, value);
                if (!IsLoading && !IsSaving) {
                    CalculateValues(nameof(InvoicedAmount));
                }
            }
        }

        decimal _InvoicedAmountEUR;
        [XafDisplayName("InvoicedAmountEUR")]
        [ToolTip("Invoiced amount in EUR")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal InvoicedAmountEUR {
            get { return _InvoicedAmountEUR; }
            set {
                // This property is assigned from inside the calculation itself, which re-enters
                // CalculateValues with this name as initiator. With no change check, each such
                // assignment recomputes TaxAmount and may refresh the parent totals again.
                SetPropertyValue(nameof(InvoicedAmountEUR), ref _InvoicedAmountEUR, value);
                if (!IsLoading && !IsSaving) {
                    CalculateValues(nameof(InvoicedAmountEUR));
                }
            }
        }

        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ImmediatePostData]
        public TARICGoodsNomenclature CommodityCode {
            get { return _CommodityCode; }
            set {
                // The order matters. SetCalculationParameters must rebuild ExciseList and VATList
                // before the code below picks or clears Excise and VAT against them. Those
                // assignments run their own setters and recalculate again.
                bool changed = SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
                if (!IsLoading && !IsSaving && changed) {
                    SetCalculationParameters(nameof(CommodityCode));
                    if (value == null) {
                        Excise = null;
                        VAT = null;
                    } else {
                        // With a new list, an empty Excise takes the first entry. A previous
                        // choice is kept only if the new list still contains it; otherwise it is
                        // cleared. This also covers an empty list.
                        if (ExciseList.Count > 0 && Excise == null) {
                            Excise = ExciseList[0];
                        } else if (!ExciseList.Contains(Excise)) {
                            Excise = null;
                        }
                        if (VATList.Count > 0 && VAT == null) {
                            // Prefers the VAT entry whose Code is V999 and falls back to the first
                            // entry.
                            VAT = VATList.Where(x => x.Code == "V999").FirstOrDefault() ?? VATList[0];
                        } else if (!VATList.Contains(VAT)) {
                            VAT = null;
                        }
                    }
                    CalculateValues(nameof(CommodityCode));
                }
            }
        }

        float _NetMass;
        [XafDisplayName("")]
        [ToolTip("")]
        [ModelDefault("DisplayFormat", "0.#")]
        [ModelDefault("EditMask", "n3")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public float NetMass {
            get { return _NetMass; }
            set {
                // NetMass feeds the three mass-derived quantities in the four-argument
                // CalculateValueMQ, which is used for excise.
                bool changed = SetPropertyValue(nameof(NetMass), ref _NetMass, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(NetMass));
                }
            }
        }

        float _Quantity1;
        [XafDisplayName("")]
        [ToolTip("")]
        [ModelDefault("DisplayFormat", "0.######")]
        [ModelDefault("EditMask", "n6")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleValueComparison(ValueComparisonType.NotEquals, 0, TargetCriteria = "Not IsNull(Measure1)", ResultType = ValidationResultType.Warning)]
        public float Quantity1 {
            get { return _Quantity1; }
            set {
                // Quantities are matched to tariff components through the unit in the Measure slot
                // of the same number.
                bool changed = SetPropertyValue(nameof(Quantity1), ref _Quantity1, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Quantity1));
                }
            }
        }

        // Its Code is compared with a component's meuc and meuqc joined together to select
        // Quantity1 in CalculateValueMQ.
        RDMeasurementUnitAndQualifier _Measure1;
        [XafDisplayName("")]
        [ToolTip("")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDMeasurementUnitAndQualifier Measure1 {
            get { return _Measure1; }
            set {
                bool changed = SetPropertyValue(nameof(Measure1), ref _Measure1, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Measure1));
                }
            }
        }

        float _Quantity2;
        [XafDisplayName("")]
        [ToolTip("")]
        [ModelDefault("DisplayFormat", "0.######")]
        [ModelDefault("EditMask", "n6")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleValueComparison(ValueComparisonType.NotEquals, 0, TargetCriteria = "Not IsNull(Measure2)", ResultType = ValidationResultType.Warning)]
        public float Quantity2 {
            get { return _Quantity2; }
            set {
                bool changed = SetPropertyValue(nameof(Quantity2), ref _Quantity2, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Quantity2));
                }
            }
        }

        RDMeasurementUnitAndQualifier _Measure2;
        [XafDisplayName("Measure2")]
        [ToolTip("")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDMeasurementUnitAndQualifier Measure2 {
            get { return _Measure2; }
            set {
                bool changed = SetPropertyValue(nameof(Measure2), ref _Measure2, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Measure2));
                }
            }
        }

        float _Quantity3;
        [XafDisplayName("")]
        [ToolTip("")]
        [ModelDefault("DisplayFormat", "0.######")]
        [ModelDefault("EditMask", "n6")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleValueComparison(ValueComparisonType.NotEquals, 0, TargetCriteria = "Not IsNull(Measure3)", ResultType = ValidationResultType.Warning)]
        public float Quantity3 {
            get { return _Quantity3; }
            set {
                bool changed = SetPropertyValue(nameof(Quantity3), ref _Quantity3, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Quantity3));
                }
            }
        }
        RDMeasurementUnitAndQualifier _Measure3;

        [XafDisplayName("Measure3")]
        [ToolTip("")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDMeasurementUnitAndQualifier Measure3 {
            get { return _Measure3; }
            set {
                bool changed = SetPropertyValue(nameof(Measure3), ref _Measure3, value);
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(Measure3));
                }
            }
        }

        RDNationalAdditionalCode _Excise;
        [XafDisplayName("Excise")]
        [ToolTip("")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DataSourceProperty(nameof(ExciseList))]
        public RDNationalAdditionalCode Excise {
            get { return _Excise; }
            set {
                // Choices are limited to ExciseList. A change reselects the active measures,
                // revalidates units and redraws only ExciseFormula before recalculating.
                bool changed = SetPropertyValue(nameof(Excise), ref _Excise, value);
                if (!IsLoading && !IsSaving && changed) {
                    SetCalculationParameters(nameof(Excise));
                    CalculateValues(nameof(Excise));
                }
            }
        }

        RDNationalAdditionalCode _VAT;
        [XafDisplayName("VAT")]
        [ToolTip("")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DataSourceProperty(nameof(VATList))]
        public RDNationalAdditionalCode VAT {
            get { return _VAT; }
            set {
                // Choices are limited to VATList. A change reselects the active measures,
                // revalidates units and redraws only VATFormula.
                bool changed = SetPropertyValue(nameof(VAT), ref _VAT, value);
                if (!IsLoading && !IsSaving && changed) {
                    SetCalculationParameters(nameof(VAT));
                    CalculateValues(nameof(VAT));
                }
            }
        }

        // The flat path sets this to the flat-rate share of InvoicedAmountEUR. The tariff path
        // overwrites it with the sum of duty, excise and VAT.
        decimal _TaxAmount;
        [XafDisplayName("TaxAmount")]
        [ToolTip("Tax Amount")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TaxAmount {
            get { return _TaxAmount; }
            set {
                bool changed = SetPropertyValue(nameof(TaxAmount), ref _TaxAmount, value);
                // The change check ends the chain started when the calculation assigns this
                // property. The nested tariff call has no case for this initiator and assigns the
                // same sum again, which is then unchanged.
                if (!IsLoading && !IsSaving && changed) {
                    CalculateValues(nameof(TaxAmount));
                }
            }
        }

        // Filled by GetExciseCodesList with the national additional codes found on the excise-type
        // measures; it is also the data source of the Excise picker.
        IList<RDNationalAdditionalCode> _ExciseList;
        [Browsable(false)]
        [NonCloneable]
        public IList<RDNationalAdditionalCode> ExciseList {
            get { return _ExciseList; }
            set { SetPropertyValue(nameof(ExciseList), ref _ExciseList, value); }
        }

        // Filled by GetVATCodesList from the measures of type 305.
        IList<RDNationalAdditionalCode> _VATList;
        [Browsable(false)]
        [NonCloneable]
        public IList<RDNationalAdditionalCode> VATList {
            get { return _VATList; }
            set { SetPropertyValue(nameof(VATList), ref _VATList, value); }
        }

        // Text of the duty measure components, shown read-only next to DutyAmount in the
        // Calculation group.
        string _DutyFormula;
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Calculation")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string DutyFormula {
            get { return _DutyFormula; }
            set { SetPropertyValue(nameof(DutyFormula), ref _DutyFormula, value); }
        }

        // Set only by CalculateValuesTariff; the UI does not allow editing it.
        decimal _DutyAmount;
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Calculation")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal DutyAmount {
            get { return _DutyAmount; }
            set { SetPropertyValue(nameof(DutyAmount), ref _DutyAmount, value); }
        }

        string _VATFormula;
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Calculation")]
        [Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string VATFormula {
            get { return _VATFormula; }
            set { SetPropertyValue(nameof(VATFormula), ref _VATFormula, value); }
        }

        decimal _VATAmount;
        [ModelDefault("AllowEdit", "False")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Calculation")]
        [Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal VATAmount {
            get { return _VATAmount; }
            set { SetPropertyValue(nameof(VATAmount), ref _VATAmount, value); }
        }

        string _ExciseFormula;
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Calculation")]
        [Index(1)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ExciseFormula {
            get { return _ExciseFormula; }
            set { SetPropertyValue(nameof(ExciseFormula), ref _ExciseFormula, value); }
        }

        decimal _ExciseAmount;
        [ModelDefault("AllowEdit", "False")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Calculation")]
        [Index(1)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal ExciseAmount {
            get { return _ExciseAmount; }
            set { SetPropertyValue(nameof(ExciseAmount), ref _ExciseAmount, value); }
        }

        // Computed on each read and not stored. After a tariff calculation it equals TaxAmount. A
        // decimal overflow in the sum is caught and reads as 0.
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Calculation")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        [Index(3)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public decimal TotalDutiesAndTaxesAmount {
            get {
                try {
                    return DutyAmount + ExciseAmount + VATAmount;
                } catch (Exception) {
                    return 0;
                }
            }
        }

        // Unlike the string overload, this one does not call SetMeasuresUnits, so the existing
        // unit choices are kept. A null commodity gives an empty tm, and every list is rebuilt
        // from nothing.
        private void SetCalculationParameters(TARICGoodsNomenclature value) {
            if (tml == null) {
                SetTml();
            }
            if (value == null) {
                tm = new();
            } else {
                // The loader is called with fixed arguments and today's date, so the measures
                // found can differ from one day to the next.
                tm = GetTariffMeasures(tml.CreateTARICMeasureList(TradeDirection.Import, value?.goodsNomenclatureCode ?? "", "1011", "100", DateTime.Now));
            }
            GetMeasureUnits(tm);
            GetExciseCodesList();
            GetVATCodesList();
            GetActiveTariffMeasures();
            ShowFormulas();
        }
        // Runs only the steps the initiating property needs. A commodity change rebuilds
        // everything; an Excise or VAT change keeps tm and the lists and only reselects the active
        // measures.
        private void SetCalculationParameters(string initiator) {
            if (tml == null) {
                SetTml();
            }
            switch (initiator) {
                case nameof(CommodityCode):
                    if (CommodityCode == null) {
                        tm = new();
                    } else {
                        tm = GetTariffMeasures(tml.CreateTARICMeasureList(TradeDirection.Import, CommodityCode?.goodsNomenclatureCode ?? "", "1011", "100", DateTime.Now));
                    }
                    GetMeasureUnits(tm);
                    GetExciseCodesList();
                    GetVATCodesList();
                    GetActiveTariffMeasures();
                    // Must follow GetActiveTariffMeasures, because it reads the unit codes from
                    // tma.
                    SetMeasuresUnits();
                    ShowFormulas();
                    break;
                case nameof(Excise):
                    GetActiveTariffMeasures();
                    SetMeasuresUnits();
                    ShowFormula(nameof(ExciseFormula));
                    break;
                case nameof(VAT):
                    GetActiveTariffMeasures();
                    SetMeasuresUnits();
                    ShowFormula(nameof(VATFormula));
                    break;
            }
        }
        // The local array named tma hides the field and holds only the measure type code. Each VAT
        // code is formed by joining a measure's act and ac, the same form compared with
        // RDNationalAdditionalCode.Code.
        private void GetVATCodesList() {
            string[] tma = new string[] { "305" };
            string[] list4 = (from x in tm where tma.Contains(x.mt) select x.act + x.ac).ToArray();
            var op4 = new InOperator("Code", list4);
            VATList = new XPCollection<RDNationalAdditionalCode>(Session, op4);
        }

        // Always takes every type-103 measure. For VAT it takes the type-305 measures whose act
        // and ac match the chosen code, or those with both parts empty if no VAT is chosen. Excise
        // types follow the same rule. tm must not be null here.
        private void GetActiveTariffMeasures() {
            tma = new();
            tma.AddRange(tm.Where(x => x.mt == "103"));
            if (!string.IsNullOrWhiteSpace(VAT?.Code)) {
                tma.AddRange(tm.Where(x => x.mt == "305" && x.act + x.ac == VAT.Code));
            } else {
                tma.AddRange(tm.Where(x => (x.mt == "305" && (x.act == "" && x.ac == ""))));
            }
            if (!string.IsNullOrWhiteSpace(Excise?.Code)) {
                tma.AddRange(tm.Where(x => exCodeList.Contains(x.mt) && x.act + x.ac == Excise.Code));
            } else {
                tma.AddRange(tm.Where(x => exCodeList.Contains(x.mt) && (x.act == "" && x.ac == "")));
            }
        }

        private void GetMeasureUnits(List<TARICMeasureView> tm) {
            var mumqcList = (
                from p in (from a in tm
                           where a.mcps != null
                           from b in a.mcps
                           select b.meuc + b.meuqc)
                where !string.IsNullOrWhiteSpace(p)
                select p).Distinct().ToList();
        }

        // Builds the excise lookup the same way as GetVATCodesList, but over the excise measure
        // types; the local tma again hides the field.
        private void GetExciseCodesList() {
            string[] tma = new string[] { "306", "ALK", "BAL", "DUH", "ELE", "KAV", "UGN", "MIN", "PLN", "VIN", "PIV" };
            string[] list4 = (from x in tm where tma.Contains(x.mt) select x.act + x.ac).ToArray();
            var op4 = new InOperator("Code", list4);
            ExciseList = new XPCollection<RDNationalAdditionalCode>(Session, op4);
        }

        // Keeps only the measure types handled here. For the first measure with act T and ac 803,
        // its components are replaced by one fixed component. That object is the same one held in
        // the caller's list, so the change is visible there too.
        static List<TARICMeasureView> GetTariffMeasures(List<TARICMeasureView> tms) {
            string[] tmCodes = new string[] { "103", "305", "306", "ALK", "BAL", "DUH", "ELE", "KAV", "UGN", "MIN", "PLN", "VIN", "PIV" };
            var tm = (from x in tms select x).Where(x => tmCodes.Contains(x.mt)).ToList();
            TARICMeasureView outMeasure = (from l in tm where l.act == "T" && l.ac == "803" select l).FirstOrDefault();
            if (outMeasure != null) {
                if (outMeasure.mcps != null) {
                    outMeasure.mcps.Clear();
                } else {
                    outMeasure.mcps = new();
                }
                outMeasure.mcps.Add(new mcp("01", 383, "EUR", "KLT", ""));
            }
            return tm;
        }
        // Collects the distinct unit codes, meuc joined to meuqc, from the components of the
        // active measures. Slots whose unit is no longer needed are cleared together with their
        // quantity. Each Measure assignment runs its setter and recalculates.
        private void SetMeasuresUnits() {
            var mumqcList = (
                from p in (from a in tma
                           where a.mcps != null
                           from b in a.mcps
                           select b.meuc + b.meuqc)
                where !string.IsNullOrWhiteSpace(p)
                select p).Distinct().ToList();
            if (Measure1?.Code != null && !mumqcList.Contains(Measure1.Code)) {
                Measure1 = null;
                Quantity1 = 0;
            }
            if (Measure2?.Code != null && !mumqcList.Contains(Measure2.Code)) {
                Measure2 = null;
                Quantity2 = 0;
            }
            if (Measure3?.Code != null && !mumqcList.Contains(Measure3.Code)) {
                Measure3 = null;
                Quantity3 = 0;
            }
            // Each needed unit not already in a slot goes into the first empty slot, in order 1 to
            // 3. With codes A and B needed and only Measure1 holding A, B lands in Measure2. Units
            // beyond three slots are dropped. If the lookup finds no record, the slot stays empty
            // and the next unit tries the same slot.
            foreach (var mumqc in mumqcList) {
                if (mumqc != (Measure1?.Code ?? "")) {
                    if (mumqc != (Measure2?.Code ?? "")) {
                        if (mumqc != (Measure3?.Code ?? "")) {
                            BinaryOperator op4 = new("Code", mumqc);
                            if (string.IsNullOrEmpty(Measure1?.Code)) {
                                Measure1 = new XPCollection<RDMeasurementUnitAndQualifier>(Session, op4).FirstOrDefault();
                            } else if (string.IsNullOrEmpty(Measure2?.Code)) {
                                Measure2 = new XPCollection<RDMeasurementUnitAndQualifier>(Session, op4).FirstOrDefault();
                            } else if (string.IsNullOrEmpty(Measure3?.Code)) {
                                Measure3 = new XPCollection<RDMeasurementUnitAndQualifier>(Session, op4).FirstOrDefault();
                            }
                        }
                    }
                }
            }
        }
        // Redraws all three formula texts; used after the measures themselves change.
        private void ShowFormulas() {
            ShowFormula(nameof(DutyFormula));
            ShowFormula(nameof(VATFormula));
            ShowFormula(nameof(ExciseFormula));
        }
        // A missing loader triggers a full parameter rebuild, and that rebuild calls back into
        // ShowFormulas. The duty text reads tma; the VAT and excise texts read tm with the same
        // filters GetActiveTariffMeasures uses, so both give the same first measure.
        private void ShowFormula(string formula) {
            if (tml == null) {
                SetTml();
                SetCalculationParameters(nameof(CommodityCode));
            }
            if (tm == null) {
                return;
            }
            switch (formula) {
                case nameof(DutyFormula):
                    DutyFormula = TaricMeasureLoader.GetMeasureComponentsTxt(tma.Where(x => x.mt == "103").FirstOrDefault()?.mcps);
                    break;
                case nameof(VATFormula):
                    List<mcp> l;
                    if (!string.IsNullOrWhiteSpace(VAT?.Code)) {
                        l = tm.Where(x => x.mt == "305" && x.act + x.ac == VAT.Code).FirstOrDefault()?.mcps;
                    } else {
                        l = tm.Where(x => x.mt == "305" && (x.act == "" && x.ac == "")).FirstOrDefault()?.mcps;
                    }
                    VATFormula = TaricMeasureLoader.GetMeasureComponentsTxt(l);
                    break;
                case nameof(ExciseFormula):
                    if (!string.IsNullOrWhiteSpace(Excise?.Code)) {
                        l = tm.Where(x => exCodeList.Contains(x.mt) && x.act + x.ac == Excise.Code).FirstOrDefault()?.mcps;
                    } else {
                        l = tm.Where(x => exCodeList.Contains(x.mt) && (x.act == "" && x.ac == "")).FirstOrDefault()?.mcps;
                    }
                    ExciseFormula = TaricMeasureLoader.GetMeasureComponentsTxt(l);
                    break;
            }
        }
        // A commodity with a non-blank CommodityCode uses the tariff rules; anything else,
        // including no commodity, uses the flat rate.
        public void CalculateValues(string initiator) {
            if (!string.IsNullOrWhiteSpace(CommodityCode?.CommodityCode)) {
                CalculateValuesTariff(initiator);
            } else {
                CalculateValuesFlatRate(initiator);
            }
            if (!inDetailView) {
                ConsignmentItem?.UpdateTotals();
            }
        }
        // Uses today's exchange rate for the invoice currency. Without a currency, or with a rate
        // of 0, nothing is changed. For example, 1175 at a rate of 1.175 gives 1000.00 EUR and a
        // TaxAmount of 300.00. Initiators other than the three named cases also change nothing.
        public void CalculateValuesFlatRate(string src) {
            bool b = true;
            decimal exr = 0;
            if ((b)) {
                if (InvoiceCurrency != null) {
                    exr = CustomsValueExchangerate.GetExchangeRate(DateTime.Now, InvoiceCurrency, Session);
                } else {
                    exr = 0M;
                }
                if (exr == 0) {
                    b = false;
                }
            }
            if ((b)) {
                switch (src) {
                    case "InvoiceCurrency":
                        InvoicedAmountEUR = Math.Round(_InvoicedAmount / exr, 2);
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                    case "InvoicedAmount":
                        InvoicedAmountEUR = Math.Round(_InvoicedAmount / exr, 2);
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                    // The EUR amount was entered or derived, so only the tax is recomputed from
                    // it.
                    case "InvoicedAmountEUR":
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                }
            }
        }
        // First converts the invoice amount as the flat path does, then computes duty, excise and
        // VAT in that order, because each later base includes the earlier amounts. Any exception
        // is logged and leaves the amounts as far as they got.
        private void CalculateValuesTariff(string initiator) {
            if (tml == null) {
                SetTml();
                SetCalculationParameters(nameof(CommodityCode));
            }
            try {
                decimal exr;
                switch (initiator) {
                    case "InvoiceCurrency":
                        // A missing currency gives a rate of 0. The division then throws, and the
                        // catch below skips the duty, excise and VAT steps.
                        exr = InvoiceCurrency != null ? CustomsValueExchangerate.GetExchangeRate(DateTime.Now, InvoiceCurrency, Session) : 0;
                        InvoicedAmountEUR = Math.Round(_InvoicedAmount / exr, 2);
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                    case "InvoicedAmount":
                        exr = InvoiceCurrency != null ? CustomsValueExchangerate.GetExchangeRate(DateTime.Now, InvoiceCurrency, Session) : 0;
                        InvoicedAmountEUR = Math.Round(_InvoicedAmount / exr, 2);
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                    case "InvoicedAmountEUR":
                        TaxAmount = Math.Round(InvoicedAmountEUR * FlatTaxRate / 100, 2);
                        break;
                }

                // Components of the first active type-103 measure fall into three sums by dei: 15,
                // 17 and all others. A component without a unit adds a percentage of
                // InvoicedAmountEUR; one with a unit adds quantity times da.
                DutyAmount = 0;
                decimal dutEUR = 0;
                decimal dutKG = 0;
                decimal dutHLP = 0;
                List<mcp> l = tma.Where(x => x.mt == "103").FirstOrDefault()?.mcps;
                if (l != null) {
                    foreach (var j in l) {
                        switch (j.dei) {
                            case "15":  //  Ad valorem - ProcentnaCarina - Dažbina
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutKG += InvoicedAmountEUR * j.da / 100;        //  Dutiable amount in Euro * duty percentage
                                } else {
                                    dutKG += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                            case "17":  //  Highest import duty applicable - ViseneIzCarine - 
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutHLP += InvoicedAmountEUR * j.da / 100;
                                } else {
                                    dutHLP += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                            default:
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutEUR += InvoicedAmountEUR * j.da / 100;
                                } else {
                                    dutEUR += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                        }
                    }
                }
                // The result is the larger of the dei-15 sum and the other-codes sum, the latter
                // capped by the dei-17 sum when that sum is positive. For example, 120, a cap of
                // 100 and 80 give 100; without a cap they give 120.
                DutyAmount = Math.Max(dutHLP > 0 ? Math.Min(dutEUR, dutHLP) : dutEUR, dutKG);

                // The excise base adds DutyAmount to the EUR value. Unit-based parts use the
                // four-argument overload, which adds mass-derived quantities and the monetary
                // unit. ExciseAmount stays 0 when no excise measure is active.
                ExciseAmount = 0;
                dutEUR = 0;
                dutKG = 0;
                dutHLP = 0;
                l = tma.Where(x => exCodeList.Contains(x.mt)).FirstOrDefault()?.mcps;
                if (l != null) {
                    foreach (var j in l) {
                        switch (j.dei) {
                            case "15":  //  Ad valorem - ProcentnaCarina - Dažbina
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutKG += (InvoicedAmountEUR + DutyAmount) * j.da / 100;        //  Dutiable amount in Euro * duty percentage
                                } else {
                                    dutKG += CalculateValueMQ(j.meuc, j.meuqc, j.da, j.mouc);
                                }
                                break;
                            case "17":  //  Highest import duty applicable - ViseneIzCarine - 
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutHLP += (InvoicedAmountEUR + DutyAmount) * j.da / 100;
                                } else {
                                    dutHLP += CalculateValueMQ(j.meuc, j.meuqc, j.da, j.mouc);
                                }
                                break;
                            default:
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutEUR += (InvoicedAmountEUR + DutyAmount) * j.da / 100;
                                } else {
                                    dutEUR += CalculateValueMQ(j.meuc, j.meuqc, j.da, j.mouc);
                                }
                                break;
                        }
                    }
                    ExciseAmount = Math.Max(dutHLP > 0 ? Math.Min(dutEUR, dutHLP) : dutEUR, dutKG);
                }

                // The VAT base adds both duty and excise. For example, 1000 EUR, duty 100, excise
                // 50 and a da of 20 give 1150 × 20 / 100 = 230.
                VATAmount = 0;
                dutEUR = 0;
                dutKG = 0;
                dutHLP = 0;
                l = tma.Where(x => x.mt == "305").FirstOrDefault()?.mcps;
                if (l != null) {
                    foreach (var j in l) {
                        switch (j.dei) {
                            case "15":  //  Ad valorem - ProcentnaCarina - Dažbina
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutKG += (InvoicedAmountEUR + DutyAmount + ExciseAmount) * j.da / 100;        //  Dutiable amount in Euro * duty percentage
                                } else {
                                    dutKG += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                            case "17":  //  Highest import duty applicable - ViseneIzCarine - 
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutHLP += (InvoicedAmountEUR + DutyAmount + ExciseAmount) * j.da / 100;
                                } else {
                                    dutHLP += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                            default:
                                if (string.IsNullOrEmpty(j.meuc)) {  //  Nema merne jedinice
                                    dutEUR += (InvoicedAmountEUR + DutyAmount + ExciseAmount) * j.da / 100;
                                } else {
                                    dutEUR += CalculateValueMQ(j.meuc, j.meuqc, j.da);
                                }
                                break;
                        }
                        // Recomputed after each component, so the value left after the loop
                        // reflects all of them.
                        VATAmount = Math.Max(dutHLP > 0 ? Math.Min(dutEUR, dutHLP) : dutEUR, dutKG);
                    }
                }
                // Assigning the sum re-enters the setter; the recalculation that follows produces
                // the same sum, so the chain stops there.
                TaxAmount = DutyAmount + ExciseAmount + VATAmount;
            } catch (Exception ex) {
                Tracing.Tracer.LogError($"CalculateValuesTariff {ex}");
            }
        }
        // Returns the unrounded quantity × da for the first Measure slot whose Code equals meuc
        // joined to meuqc, or 0 when no slot matches.
        private decimal CalculateValueMQ(string meuc, string meuqc, decimal da) {
            if (Measure1?.Code == meuc + meuqc) {
                return (decimal)Quantity1 * da;
            } else if (Measure2?.Code == meuc + meuqc) {
                return (decimal)Quantity2 * da;
            } else if (Measure3?.Code == meuc + meuqc) {
                return (decimal)Quantity3 * da;
            } else {
                return 0;
            }
        }
        // Builds a fresh quantity map on each call. KGM holds NetMass, DTN holds NetMass / 100 and
        // TNE holds NetMass / 1000, followed by the three Measure slots.
        private decimal CalculateValueMQ(string meuc, string meuqc, decimal da, string mouc) {
            Dictionary<string, float> dmq = new();
            if (!dmq.ContainsKey("KGM")) {
                dmq.Add("KGM", NetMass);
            }
            if (!dmq.ContainsKey("DTN")) {
                dmq.Add("DTN", NetMass / 100);
            }
            if (!dmq.ContainsKey("TNE")) {
                dmq.Add("TNE", NetMass / 1000);
            }

            string k;
            k = Measure1?.Code ?? "";
            // Preset keys and earlier slots win: a slot whose code is already in the map is
            // skipped, so a Measure holding KGM does not override NetMass.
            if (!string.IsNullOrWhiteSpace(k) && !dmq.ContainsKey(k)) {
                dmq.Add(k, Quantity1);
            }
            k = Measure2?.Code ?? "";
            if (!string.IsNullOrWhiteSpace(k) && !dmq.ContainsKey(k)) {
                dmq.Add(k, Quantity2);
            }
            k = Measure3?.Code ?? "";
            if (!string.IsNullOrWhiteSpace(k) && !dmq.ContainsKey(k)) {
                dmq.Add(k, Quantity3);
            }

            float qty = 0;
            string x = meuc + meuqc;
            // The combined codes 1011 and 101 take their own quantity multiplied by the MIL
            // quantity; either missing counts as 0.
            if (meuc + meuqc == "1011") {
                qty = (dmq.ContainsKey("1011") ? dmq["1011"] : 0) * (dmq.ContainsKey("MIL") ? dmq["MIL"] : 0);
            } else if (meuc + meuqc == "101") {
                qty = (dmq.ContainsKey("101") ? dmq["101"] : 0) * (dmq.ContainsKey("MIL") ? dmq["MIL"] : 0);
            } else {
                if (dmq.ContainsKey(x)) {
                    qty = dmq[x];
                }
            }
            // With no monetary unit the rate is a percentage; with EUR it is an amount per unit;
            // any other unit contributes 0. For example, NetMass 250 on DTN with a da of 12 in EUR
            // gives 2.5 × 12 = 30.00.
            switch (mouc) {
                case "":
                    return Math.Round((decimal)qty * da / 100, 2);
                case "EUR":
                    return Math.Round((decimal)qty * da, 2);
                default:
                    return 0;
            }
        }
        private NCTSTRAConsignmentItem _ConsignmentItem;

        // Parent item whose UpdateTotals is called on save, on delete and after each recalculation
        // outside the detail view.
        [Association("NCTSTRAConsignmentItem - NCTSTRACalculationOfTaxes")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }
}

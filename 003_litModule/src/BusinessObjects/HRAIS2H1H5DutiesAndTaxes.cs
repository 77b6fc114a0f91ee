/*
 * Models one duties-and-taxes entry under a goods shipment item: a tax type, a payable amount, a
 * method of payment and an owned collection of tax bases. Setters go through SetPropertyValue so
 * XPO tracks each change, while DisplayName is computed from an alias expression and is not
 * stored. The validation attributes run on save and report warnings rather than errors. Each rule
 * applies only when the owning header's data set code is one of H1 to H5.
 */
namespace lit.Module.BusinessObjects
{
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    /// <summary>
    /// NP0109 needs MethodOfPayment.Code to be A or R. NP0139 forbids A when the item's requested
    /// procedure is 44, 48, 51, 53 or 71; for any other procedure its Iif yields true and the rule
    /// passes. Worked cases: procedure 51 with method A fails NP0139, method R passes both rules,
    /// and procedure 40 with method A passes both. So for the listed procedures, R is the only code
    /// that satisfies both rules.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("DutiesAndTaxes")]

    //NP0109
    [RuleCriteria("HRAIS2H1H5-NP0109", DefaultContexts.Save, "MethodOfPayment.Code in ('A','R')", CustomMessageTemplate = "PE 14 03 038 je obavezno i mora biti unesena šifra = A ili R", Name = "NP0109", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", ResultType = ValidationResultType.Warning, UsedProperties = "MethodOfPayment")]
    //NP0139
    [RuleCriteria("HRAIS2H1H5-NP0139", DefaultContexts.Save, "Iif(HRAIS2H1H5GoodsShipmentItem.RequestedProcedure.Code in ('44','48','51','53','71'), MethodOfPayment.Code <> 'A',true)", CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena oznaka 51, 53 ili 71, ili 44, te 48 onda u PE 1403038 Način plaćanja ne smije biti unesena šifra = A.", Name = "NP0139", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", ResultType = ValidationResultType.Warning, UsedProperties = "MethodOfPayment")]

    public class HRAIS2H1H5DutiesAndTaxes : BaseObject
    {
        public HRAIS2H1H5DutiesAndTaxes(Session session)
            : base(session) { }

        /// <summary>
        /// Hidden in every view but used as the object's caption through DefaultProperty. The alias
        /// joins TaxType and PayableTaxAmount with ' - '.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(TaxType,' - ', PayableTaxAmount)")]
        public string DisplayName
        {
            // EvaluateAlias computes the PersistentAlias expression for this object on each read,
            // so the value always follows the current TaxType and amount.
            get { return (string)this.EvaluateAlias(); }
        }

        private RDTypeOfTax _TaxType;
        [XafDisplayName("TaxType")]
        [ToolTip("Tax Type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public RDTypeOfTax TaxType
        {
            get { return this._TaxType; }
            set { SetPropertyValue(nameof(this.TaxType), ref this._TaxType, value); }
        }

        private decimal _PayableTaxAmount;
        /// <summary>
        /// NP0146 compares the amount with 0 on save and warns for any other value: 0 passes, 12.50
        /// warns. A new entry starts at the decimal default of 0, so it passes unless a value is
        /// typed in.
        /// </summary>
        [XafDisplayName("PayableTaxAmount")]
        [ToolTip("Payable Tax Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [RuleValueComparison("HRAIS2H1H5-NP0146-pta", DefaultContexts.Save, ValueComparisonType.Equals, 0, Name = "NP0146", CustomMessageTemplate = "U ulaznim podacima se ne deklariraju podaci koji se obračunavaju.", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", ResultType = ValidationResultType.Warning)]
        public decimal PayableTaxAmount
        {
            get { return this._PayableTaxAmount; }
            set { SetPropertyValue(nameof(this.PayableTaxAmount), ref this._PayableTaxAmount, value); }
        }

        private RDMethodOfPayment _MethodOfPayment;
        /// <summary>
        /// An empty reference gives a save warning for H1 to H5 data sets. NP0109 and NP0139 on the
        /// class also read this reference's Code.
        /// </summary>
        [XafDisplayName("MethodOfPayment")]
        [ToolTip("Method Of Payment")]
        [RuleRequiredField(DefaultContexts.Save, CustomMessageTemplate = "Način plaćanja je obavezan podatak.", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1','H2','H3','H4','H5')", ResultType = ValidationResultType.Warning)]
        public RDMethodOfPayment MethodOfPayment
        {
            get { return this._MethodOfPayment; }
            set { SetPropertyValue(nameof(this.MethodOfPayment), ref this._MethodOfPayment, value); }
        }

        #region Relationships

        //1:N HRAIS2H1H5TaxBase - HRAIS2H1H5DutiesAndTaxes (1:N)
        [Association("HRAIS2H1H5DutiesAndTaxes - HRAIS2H1H5TaxBase"), Aggregated]
        public XPCollection<HRAIS2H1H5TaxBase> TaxBase
        {
            // Aggregated makes the tax bases owned parts of this entry, so XPO deletes them
            // together with it. GetCollection returns the collection for the association named on
            // this property.
            get { return GetCollection<HRAIS2H1H5TaxBase>(nameof(this.TaxBase)); }
        }

        //1:N HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5DutiesAndTaxes (1:N)
        private HRAIS2H1H5GoodsShipmentItem _HRAIS2H1H5GoodsShipmentItem;
        /// <summary>
        /// The association name must match the one on the item's collection exactly, or XPO cannot
        /// pair the two ends. Assigning this reference places the entry in that item's collection.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5DutiesAndTaxes")]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get { return this._HRAIS2H1H5GoodsShipmentItem; }
            set
            {
                SetPropertyValue(nameof(this.HRAIS2H1H5GoodsShipmentItem), ref this._HRAIS2H1H5GoodsShipmentItem, value);
            }
        }
        #endregion
    }
}

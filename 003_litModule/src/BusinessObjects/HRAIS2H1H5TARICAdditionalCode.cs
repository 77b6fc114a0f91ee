/*
 * Ties one TARIC additional code to a parent record. The class carries two independent parent
 * links, one to a goods shipment item and one to an authorisation-based commodity code record,
 * each through its own association. The code itself is a reference object, checked on save with a
 * warning, and DisplayName is derived from it.
 */
namespace lit.Module.BusinessObjects
{
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("TARICAdditionalCode")]

    public class HRAIS2H1H5TARICAdditionalCode : BaseObject
    {
        public HRAIS2H1H5TARICAdditionalCode(Session session)
            : base(session) { }

        /// <summary>
        /// The alias appends ' - ' to Code. The result serves as the caption through
        /// DefaultProperty and is recomputed on each read.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ')")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private TARICAdditionalCode _Code;
        /// <summary>
        /// Code references a TARICAdditionalCode object. Leaving it empty gives a warning rather
        /// than a blocking error.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public TARICAdditionalCode Code
        {
            get { return this._Code; }
            set { SetPropertyValue(nameof(this.Code), ref this._Code, value); }
        }

        //NOTE: Relationships

        //1:N GoodsShipmentItem (N)
        private HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        /// <summary>
        /// The backing field name differs from the property name. SetPropertyValue is given the
        /// property name, so change notification and association handling use the property.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5TARICAdditionalCode")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get { return this._GoodsShipmentItem; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5GoodsShipmentItem), ref this._GoodsShipmentItem, value); }
        }

        //1:N AuthorisationBasedOnDeclarationCommodityCode (N)
        private HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode _HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode;
        /// <summary>
        /// This second parent link is independent of the item link. Its association name must match
        /// the attribute declared on the commodity-code class.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode - HRAIS2H1H5TARICAdditionalCode")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode
        {
            get { return this._HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode), ref this._HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode, value); }
        }
    }
}

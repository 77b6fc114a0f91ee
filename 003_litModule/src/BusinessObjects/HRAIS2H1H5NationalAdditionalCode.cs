/*
 * Ties one national additional code reference to a parent record. The class carries two
 * independent parent links, one to a goods shipment item and one to an authorisation-based
 * commodity code record, each backed by its own association. DisplayName is derived from an alias,
 * and leaving the code empty is reported as a save warning.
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
    [XafDisplayName("NationalAdditionalCode")]

    public class HRAIS2H1H5NationalAdditionalCode : BaseObject
    {
        public HRAIS2H1H5NationalAdditionalCode(Session session)
            : base(session) { }

        /// <summary>
        /// Evaluated from the alias on each read by appending ' - ' to Code; it serves as the
        /// caption through DefaultProperty.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ')")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private RDNationalAdditionalCode _Code;
        /// <summary>
        /// Code references a code-list object, not free text. Leaving it empty yields a warning
        /// rather than a blocking error.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDNationalAdditionalCode Code
        {
            get { return this._Code; }
            set { SetPropertyValue(nameof(this.Code), ref this._Code, value); }
        }

        //NOTE: Relationships

        //1:N GoodsShipmentItem (N)
        private HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        /// <summary>
        /// The backing field is named differently from the property. SetPropertyValue receives the
        /// property name, so change notification and association handling use the property.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5NationalAdditionalCode")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get { return this._GoodsShipmentItem; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5GoodsShipmentItem), ref this._GoodsShipmentItem, value); }
        }

        //1:N AuthorisationBasedOnDeclarationCommodityCode (N)
        private HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode _HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode;
        /// <summary>
        /// This second parent link is separate from the item link. Its association name must match
        /// the one declared on the commodity-code class.
        /// </summary>
        [Association("HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode - HRAIS2H1H5NationalAdditionalCode")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode
        {
            get { return this._HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode), ref this._HRAIS2H1H5AuthorisationBasedOnDeclarationCommodityCode, value); }
        }
    }
}

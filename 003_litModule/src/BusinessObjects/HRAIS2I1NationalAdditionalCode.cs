/*
 * Persists one national additional code as an XPO object. Two independent associations let it hang
 * under a goods shipment item, under an authorisation commodity code, or under both. A code must
 * be selected before saving, and DisplayName builds the caption from that code.
 */
namespace lit.Module.BusinessObjects {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;

    /// <summary>
    /// Edited inline in its parent's list, with new rows appearing at the bottom and no detail
    /// pane.
    /// </summary>
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("NationalAdditionalCode")]
    public class HRAIS2I1NationalAdditionalCode : BaseObject {
        public HRAIS2I1NationalAdditionalCode(Session session)
            : base(session) {
        }

        private RDNationalAdditionalCode _Code;
        /// <summary>
        /// Saving is blocked while no code object is selected.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDNationalAdditionalCode Code {
            get {
                return _Code;
            }
            set {
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }
        /// <summary>
        /// Computed by EvaluateAlias from the concat expression each time it is read, never stored;
        /// it gives the caption used wherever this object is shown by its default property.
        /// </summary>
        [PersistentAlias("concat(Code,' - ')")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// The field name differs from the property name. SetPropertyValue is keyed by nameof of
        /// the property, so change notifications carry the property name HRAIS2I1GoodsShipmentItem.
        /// </summary>
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        [Association(@"HRAIS2I1GoodsShipmentItem - HRAIS2I1NationalAdditionalCode"), Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem {
            get {
                return _GoodsShipmentItem;
            }
            set {
                SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }

        /// <summary>
        /// This is a second, separate owner link. Setting it leaves the goods item link untouched,
        /// so both links can be filled at once.
        /// </summary>
        HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode;
        [Association(@"HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode - HRAIS2I1NationalAdditionalCode"), Browsable(false)]
        public HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode {
            get {
                return _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode;
            }
            set {
                SetPropertyValue(nameof(HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode), ref _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode, value);
            }
        }
    }
}

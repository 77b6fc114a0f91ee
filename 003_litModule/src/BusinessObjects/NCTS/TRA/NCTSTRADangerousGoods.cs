/*
 * Records one UN dangerous-goods code for a consignment item. It holds only a reference to the
 * code record and the link to its owning item. The UN number doubles as the caption through the
 * DisplayName alias, and a missing number is flagged on save as a warning.
 */
namespace lit.Module.BusinessObjects.NCTS.TRA {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;


    // For more information on how to update Business Objects and their persistent data, refer to the following help topics:
    // https://docs.devexpress.com/eXpressAppFramework/113452/data-manipulation-and-business-logic/business-objects
    // https://docs.devexpress.com/eXpressAppFramework/113711/data-manipulation-and-business-logic/built-in-validation
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("DangerousGoods")]
    public class NCTSTRADangerousGoods : BaseObject {

        public NCTSTRADangerousGoods(Session session) : base(session) {
        }

        #region Fields
        private RDUnDangerousGoodsCode _UNNumber;
        private NCTSTRAConsignmentItem _ConsignmentItem;
        #endregion

        /// <summary>
        /// The alias yields the referenced code object itself, not a string, so the getter converts
        /// it with ToString instead of casting. The null-conditional returns null when no UN number
        /// is chosen.
        /// </summary>
        [PersistentAlias("UNNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get { return EvaluateAlias(nameof(DisplayName))?.ToString(); }
        }

        [XafDisplayName(nameof(UNNumber))]
        [ToolTip("UN Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDUnDangerousGoodsCode UNNumber {
            get { return _UNNumber; }
            set { SetPropertyValue(nameof(UNNumber), ref _UNNumber, value); }
        }

        /// <summary>
        /// Unlike its sibling classes, this row has a single owner type, the consignment item,
        /// linked through this named association.
        /// </summary>
        [Association("NCTSTRAConsignmentItem - NCTSTRADangerousGoods")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }

}

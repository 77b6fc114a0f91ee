/*
 * Persists one goods item number that a piece of transport equipment refers to, as an XPO object.
 * Every change goes through SetPropertyValue, and saving is rejected while the item number is
 * empty. The DisplayName alias turns the number into the object's caption.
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
    /// Shown as an inline-editable list with no separate detail pane, with the new-item row at the
    /// bottom.
    /// </summary>
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("GoodsReference")]
    public class HRAIS2I1GoodsReference : BaseObject {
        public HRAIS2I1GoodsReference(Session session)
            : base(session) {
        }

        private string _DeclarationGoodsItemNumber;
        /// <summary>
        /// RuleRequiredField blocks saving while this value is null or empty; at most five
        /// characters are declared for it.
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(5)]
        public string DeclarationGoodsItemNumber {
            get {
                return _DeclarationGoodsItemNumber;
            }
            set {
                // SetPropertyValue stores the value and raises the change notification that XPO
                // uses to mark the object modified and refresh bound editors.
                SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value);
            }
        }
        
        HRAIS2I1TransportEquipment _TransportEquipment;
        /// <summary>
        /// Reference end of a named one-to-many association. It is hidden from the UI, so the
        /// owning equipment is set through the association rather than edited here.
        /// </summary>
        [Association(@"HRAIS2I1TransportEquipment - HRAIS2I1GoodsReference"), Browsable(false)]
        public HRAIS2I1TransportEquipment TransportEquipment {
            get {
                return _TransportEquipment;
            }
            set {
                SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
            }
        }

        /// <summary>
        /// Not stored; EvaluateAlias computes the concat expression on each read. For example, item
        /// number 00012 yields the caption "00012 - ".
        /// </summary>
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }
    }
}

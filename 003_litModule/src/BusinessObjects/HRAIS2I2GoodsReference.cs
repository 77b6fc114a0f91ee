/*
 * Persistent XPO object naming one declaration goods item number. It is held as a child of a
 * HRAIS2I2TransportEquipment through an association whose name matches the aggregated collection
 * on that class.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("GoodsReference")]
    public class HRAIS2I2GoodsReference : BaseObject
    {
        public HRAIS2I2GoodsReference(Session session) : base(session) { }

        /// <summary>
        /// Evaluates concat(DeclarationGoodsItemNumber,' - '), so item number '3' is shown as '3 -
        /// ' with nothing after the separator.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        private string _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(5)]
        public string DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        private HRAIS2I2TransportEquipment _TransportEquipment;
        /// <summary>
        /// This association name string must equal the one on TransportEquipment.GoodsReference, or
        /// XPO cannot pair the two ends.
        /// </summary>
        [Association("HRAIS2I2TransportEquipment - HRAIS2I2GoodsReference")]
        [Browsable(false)]
        public HRAIS2I2TransportEquipment TransportEquipment
        {
            get { return _TransportEquipment; }
            set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); }
        }
    }
}

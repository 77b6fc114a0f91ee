/*
 * Persists one goods item number referenced by a piece of transport equipment, linked to its owner
 * through the "NCTSARRTransportEquipment - NCTSARRGoodsReference" association, with a caption
 * built from that number.
 */
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("GoodsReference")]
    public class NCTSARRGoodsReference : BaseObject
    {
        public NCTSARRGoodsReference(Session session)
            : base(session) { }


        /// <summary>
        /// With DeclarationGoodsItemNumber 3 the alias yields "3 - ", because the trailing
        /// separator is part of the expression itself.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// A new object starts at 0, so the greater-than-zero rule flags it until a positive number
        /// is entered. Zero and negative values only produce a warning, so such records can still
        /// be saved.
        /// </summary>
        private int _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [RuleValueComparison(ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]

        public int DeclarationGoodsItemNumber
        {
            get
            {
                return _DeclarationGoodsItemNumber;
            }
            set
            {
                SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value);
            }
        }

        /// <summary>
        /// Owner reference. The owner's matching collection is marked Aggregated, so these records
        /// belong to their transport equipment and are removed with it.
        /// </summary>
        private NCTSARRTransportEquipment _TransportEquipment;
        [Association("NCTSARRTransportEquipment - NCTSARRGoodsReference"), Browsable(false)]
        public NCTSARRTransportEquipment TransportEquipment
        {
            get
            {
                return _TransportEquipment;
            }
            set
            {
                SetPropertyValue<NCTSARRTransportEquipment>(nameof(TransportEquipment), ref _TransportEquipment, value);
            }
        }
    }
}

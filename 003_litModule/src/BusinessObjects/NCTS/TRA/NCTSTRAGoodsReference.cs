/*
 * Stores one goods item number referenced by a piece of transport equipment, linking the equipment
 * to declared goods items by number. The number is a short string required on save at warning
 * level, and the row belongs to its equipment through an aggregated association.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [XafDisplayName("GoodsReference")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRAGoodsReference : BaseObject
    {
        public NCTSTRAGoodsReference(Session session) : base(session) { }

        /// <summary>
        /// Caption is the item number followed by a dash separator.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Kept as text of up to 5 characters rather than a number; only presence is checked, not
        /// format.
        /// </summary>
        string _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber"), ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(5)]
        public string DeclarationGoodsItemNumber { get { return _DeclarationGoodsItemNumber; } set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); } }

        #region Collections
        
        /// <summary>
        /// Owning equipment; the equipment side marks this collection aggregated, so the row is
        /// removed with it.
        /// </summary>
        NCTSTRATransportEquipment _TransportEquipment;
        [Association(@"NCTSTRATransportEquipment - NCTSTRAGoodsReference")]
        [Browsable(false)]
        public NCTSTRATransportEquipment TransportEquipment { get { return _TransportEquipment; } set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); } }
        #endregion
    }
}

/*
 * Persistent XPO record holding one declaration goods item number and linking it to the transport
 * equipment it belongs to. The equipment owns these records through an aggregated collection, so
 * they are created and removed together with it. The TransportEquipment reference is the
 * many-to-one end of that pairing and is hidden from the UI because it is filled in from the
 * parent side.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("GoodsReference")]
    public class AESEXTGoodsReference : BaseObject
    {
        public AESEXTGoodsReference(Session session) : base(session) { }

        /// <summary>
        /// Display text is computed from the persisted column through the alias expression, so it
        /// can also be used in sorting and filtering criteria; an item number of 00001 shows as
        /// "00001 - ".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private string _DeclarationGoodsItemNumber;// 12 01 012 000
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(5)]
        public string DeclarationGoodsItemNumber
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

        [Association("AESEXTTransportEquipment - AESEXTGoodsReference")]
        [Browsable(false)]
        public AESEXTTransportEquipment TransportEquipment
        {
            get
            {
                return _TransportEquipment;
            }
            set
            {
                SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
            }
        }

        private AESEXTTransportEquipment _TransportEquipment;
    }
}

/*
 * Persistent seal record carrying one identifier of at most 20 characters. A transport equipment
 * record owns it through an aggregated association, so it is saved and deleted with that parent.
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
    [XafDisplayName("Seal")]
    public class AESEXTSeal : BaseObject
    {
        public AESEXTSeal(Session session) : base(session) { }

        /// <summary>
        /// The alias passes only Identifier to concat, so the display text is the identifier
        /// itself.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Identifier)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private string _Identifier;// 12 01 215 000
        /// <summary>
        /// The required check runs on save but only warns, so a seal with an empty identifier can
        /// still be stored.
        /// </summary>
        [XafDisplayName("Identifier")]
        [ToolTip("Identifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(20)]
        public string Identifier
        {
            get
            {
                return _Identifier;
            }
            set
            {
                SetPropertyValue(nameof(Identifier), ref _Identifier, value);
            }
        }

        /// <summary>
        /// Back reference paired by name with the Seal collection on the equipment.
        /// </summary>
        [Association("AESEXTTransportEquipment - AESEXTSeal")]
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

/*
 * Persists one seal identifier belonging to a piece of transport equipment, reachable from the
 * owner's aggregated Seal collection through the "NCTSARRTransportEquipment - NCTSARRSeal"
 * association.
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
    [XafDisplayName("Seal")]
    public class NCTSARRSeal : BaseObject
    {
        public NCTSARRSeal(Session session)
            : base(session) { }


        /// <summary>
        /// The caption is just the identifier; concat with its single argument turns that value
        /// into the DefaultProperty caption string.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Identifier)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Capped at 20 characters. Leaving it empty only raises a warning on save, so a seal
        /// without an identifier can still be stored.
        /// </summary>
        private string _Identifier;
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
        /// Because of the association, adding or removing a seal in the owner's Seal collection
        /// updates this reference.
        /// </summary>
        private NCTSARRTransportEquipment _TransportEquipment;
        [Association("NCTSARRTransportEquipment - NCTSARRSeal"), Browsable(false)]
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

/*
 * Stores one seal identifier fitted to a piece of transport equipment. The identifier is required
 * on save at warning level, and uniqueness among an equipment's seals is checked from the
 * equipment's Seal collection, not here.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [XafDisplayName("Seal")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRASeal : BaseObject
    {
        public NCTSTRASeal(Session session) : base(session) { }

        /// <summary>
        /// Caption is the identifier alone.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Identifier)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Up to 20 characters; the owning equipment compares this value across its seals.
        /// </summary>
        string _Identifier;
        [XafDisplayName("Identifier"), ToolTip("Identifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(20)]
        public string Identifier { get { return _Identifier; } set { SetPropertyValue(nameof(Identifier), ref _Identifier, value); } }

        #region Collections

        /// <summary>
        /// Owning equipment, set through its aggregated Seal collection.
        /// </summary>
        NCTSTRATransportEquipment _TransportEquipment;
        [Association(@"NCTSTRATransportEquipment - NCTSTRASeal")]
        [Browsable(false)]
        public NCTSTRATransportEquipment TransportEquipment { get { return _TransportEquipment; } set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); } }
        #endregion
    }
}

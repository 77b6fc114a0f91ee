/*
 * Defines a stored record for one seal identifier on a transport equipment item. The equipment's
 * Seal collection owns these records. The equipment also checks that identifiers are unique within
 * that collection and that the number of seals agrees with its NumberOfSeals value. An empty
 * Identifier raises a save warning only.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2 {
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Seal")]
    public class ICS2ENSSeal : BaseObject {
        public ICS2ENSSeal(Session session) : base(session) { }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Identifier)")]
        public string DisplayName {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }

        private string _Identifier;
        [XafDisplayName("Identifier")]
        [ToolTip("Identifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(20)]
        public string Identifier {
            get { return _Identifier; }
            set { SetPropertyValue("Identifier", ref _Identifier, value); }
        }

        private ICS2ENSTransportEquipment _TransportEquipment;
        /// <summary>
        /// This name matches the Aggregated Seal collection on ICS2ENSTransportEquipment, so a seal
        /// is deleted together with its equipment.
        /// </summary>
        [Association("ICS2F50TransportEquipment - ICS2F50Seal")]
        [Browsable(false)]
        public ICS2ENSTransportEquipment TransportEquipment {
            get { return _TransportEquipment; }
            set { SetPropertyValue("TransportEquipment", ref _TransportEquipment, value); }
        }
    }
}

/*
 * Persistent container record that can belong to a PRE previous document, a master consignment and
 * a house consignment through three separate XPO associations. Its display text is the container
 * identification number, which is required and format-checked on save, both as warnings.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2.PRE {
    [XafDisplayName("TransportEquipment")]
    [DefaultProperty("DisplayName")]
    public class ICS2PRETransportEquipment : BaseObject { // ICS2PRETransportEquipment
        public ICS2PRETransportEquipment(Session session)
            : base(session) {
        }
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("ContainerIdentificationNumber")]
        public string DisplayName => (string)(EvaluateAlias("DisplayName"));

        /// <summary>
        /// The regex allows surrounding whitespace and needs three letters, then one of U, J or Z
        /// in any case, then six digits and one final digit. "ABCU1234567" matches and "ABC1234567"
        /// does not. The last digit is matched as any digit and is not recomputed.
        /// </summary>
        private string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        [RuleRegularExpression("ICS2PRE-NR0018-fmt", DefaultContexts.Save, @"^\s*\b(([a-zA-Z]{3})([UJZujz])(\d{6})(\d)){1}\b\s*$",
            CustomMessageTemplate = "Mora biti upisan u obliku ZZZZ9999999 (ISO 6346).",
            Name = "NR0018", ResultType = ValidationResultType.Warning)]
        public string ContainerIdentificationNumber {
            get { return _ContainerIdentificationNumber; }
            set { SetPropertyValue("ContainerIdentificationNumber", ref _ContainerIdentificationNumber, value); }
        }

        /// <summary>
        /// Each of the three back references is hidden and set from the owning side; this one pairs
        /// with the aggregated TransportEquipment collection that NR0018 counts.
        /// </summary>
        private ICS2PREPreviousDocument _PreviousDocument;
        [Association("ICS2PREPreviousDocument - ICS2PRETransportEquipment")]
        [Browsable(false)]
        public ICS2PREPreviousDocument PreviousDocument {
            get { return _PreviousDocument; }
            set { SetPropertyValue<ICS2PREPreviousDocument>("PreviousDocument", ref _PreviousDocument, value); }
        }
        private ICS2PREMasterConsignment _MasterConsignment;
        [Association("ICS2PREMasterConsignment - ICS2PRETransportEquipment")]
        [Browsable(false)]
        public ICS2PREMasterConsignment MasterConsignment {
            get { return _MasterConsignment; }
            set { SetPropertyValue<ICS2PREMasterConsignment>("MasterConsignment", ref _MasterConsignment, value); }
        }

        private ICS2PREHouseConsignment _HouseConsignment;
        [Association("ICS2PREHouseConsignment - ICS2PRETransportEquipment")]
        [Browsable(false)]
        public ICS2PREHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set { SetPropertyValue<ICS2PREHouseConsignment>("HouseConsignment", ref _HouseConsignment, value); }
        }
    }
}

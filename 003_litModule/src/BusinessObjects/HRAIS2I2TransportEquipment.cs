/*
 * Persistent XPO object for one piece of transport equipment in a goods shipment, identified by
 * ContainerIdentificationNumber. It owns a child list of HRAIS2I2GoodsReference records, each
 * giving a declaration goods item number, and belongs to HRAIS2I2GoodsShipment through a named
 * association.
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
    [XafDisplayName("TransportEquipment")]
    public class HRAIS2I2TransportEquipment : BaseObject
    {
        public HRAIS2I2TransportEquipment(Session session) : base(session) { }

        /// <summary>
        /// Evaluates concat(ContainerIdentificationNumber,' - '), so every number is shown with a
        /// trailing ' - '.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        private string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField("HRAIS2I2-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        public string ContainerIdentificationNumber
        {
            get { return _ContainerIdentificationNumber; }
            set { SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value); }
        }

        /// <summary>
        /// Aggregated makes the goods references part of this object, so XPO deletes them together
        /// with the equipment. The GetCollection string must equal the property name.
        /// </summary>
        [Association("HRAIS2I2TransportEquipment - HRAIS2I2GoodsReference")]
        [Aggregated]
        [Browsable(false)]
        public XPCollection<HRAIS2I2GoodsReference> GoodsReference { get { return GetCollection<HRAIS2I2GoodsReference>("GoodsReference"); } }

        private HRAIS2I2GoodsShipment _GoodsShipment;
        [Association("HRAIS2I2GoodsShipment - HRAIS2I2TransportEquipment")]
        [Browsable(false)]
        public HRAIS2I2GoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }
    }
}

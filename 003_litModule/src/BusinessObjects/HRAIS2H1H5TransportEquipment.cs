/*
 * Describes one container by its identification number and belongs to a goods shipment. It owns a
 * collection of goods references that name declaration goods items. Because that collection is
 * aggregated, deleting the equipment also deletes its goods references.
 */
namespace lit.Module.BusinessObjects
{
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("TransportEquipment")]
 
    public class HRAIS2H1H5TransportEquipment : BaseObject
    {
        public HRAIS2H1H5TransportEquipment(Session session)
            : base(session) { }


        /// <summary>
        /// The alias appends ' - ' to the container number, so "ABCD1234567" is shown as
        /// "ABCD1234567 - ". It serves as the caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

      

        private string _ContainerIdentificationNumber;
        /// <summary>
        /// Size(17) limits the column to 17 characters. The rule id HRAIS2H1H5-NP0086-treq
        /// identifies the required-field check, which warns on empty values.
        /// </summary>
        [Size(17)]
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField("HRAIS2H1H5-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ContainerIdentificationNumber
        {
            get { return this._ContainerIdentificationNumber; }
            set { SetPropertyValue(nameof(this.ContainerIdentificationNumber), ref this._ContainerIdentificationNumber, value); }
        }

        //NOTE: Relationships

        //1:N HRAIS2H1H5GoodsReference - HRAIS2H1H5TransportEquipment (N)
        [Association("HRAIS2H1H5TransportEquipment - HRAIS2H1H5GoodsReference"), Aggregated]
        [System.ComponentModel.Browsable(false)]
        public XPCollection<HRAIS2H1H5GoodsReference> GoodsReference
        {
            // GetCollection loads the goods references whose TransportEquipment points to this
            // object. Adding an item to the collection sets that reference on the item.
            get { return GetCollection<HRAIS2H1H5GoodsReference>(nameof(this.GoodsReference)); }
        }

        //1:N GoodsShipment (N)
        private HRAIS2H1H5GoodsShipment _GoodsShipment;
        /// <summary>
        /// Hidden parent link. Its association name must match the one declared on the shipment's
        /// collection.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5TransportEquipment")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get { return this._GoodsShipment; }
            set { SetPropertyValue(nameof(this.GoodsShipment), ref this._GoodsShipment, value); }
        }
    }
}

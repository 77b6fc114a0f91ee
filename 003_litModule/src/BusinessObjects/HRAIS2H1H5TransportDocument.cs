/*
 * Holds one transport document as a document type plus a reference number. A record can link to a
 * goods shipment, a goods shipment item or both, since the class has two separate association
 * properties. Both values are checked on save with warnings, and DisplayName combines them for
 * captions.
 */
namespace lit.Module.BusinessObjects
{
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("TransportDocument")]
 
    public class HRAIS2H1H5TransportDocument : BaseObject
    {
        public HRAIS2H1H5TransportDocument(Session session)
            : base(session) { }

        /// <summary>
        /// For example, type T with number 456 is shown as "T - 456". The value is evaluated from
        /// the alias on each read.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private RDTransportDocumentType _Type;
        /// <summary>
        /// Type references a code-list object. An empty value raises a save warning.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDTransportDocumentType Type
        {
            get { return this._Type; }
            set { SetPropertyValue(nameof(this.Type), ref this._Type, value); }
        }

        private string _ReferenceNumber;
        /// <summary>
        /// Size(70) sets the column length. An empty number gives a save warning.
        /// </summary>
        [Size(70)]
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ReferenceNumber
        {
            get { return this._ReferenceNumber; }
            set { SetPropertyValue(nameof(this.ReferenceNumber), ref this._ReferenceNumber, value); }
        }

        //NOTE: Relationships

        //1:N GoodsShipment (N)
        private HRAIS2H1H5GoodsShipment _GoodsShipment;
        /// <summary>
        /// Shipment-level link, hidden from the UI. Its association name must match the one on the
        /// shipment's collection.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5TransportDocument")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get { return this._GoodsShipment; }
            set { SetPropertyValue(nameof(this.GoodsShipment), ref this._GoodsShipment, value); }
        }

        //1:N GoodsShipmentItem (N)
        private HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        /// <summary>
        /// Item-level link, set independently of the shipment link. The backing field name differs
        /// from the property, and SetPropertyValue uses the property name.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5TransportDocument")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get { return this._GoodsShipmentItem; }
            set { SetPropertyValue(nameof(this.HRAIS2H1H5GoodsShipmentItem), ref this._GoodsShipmentItem, value); }
        }
    }
}

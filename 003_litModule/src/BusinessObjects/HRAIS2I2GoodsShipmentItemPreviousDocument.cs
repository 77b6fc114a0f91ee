/*
 * Stores one previous document declared for a goods item: its type, reference number, item
 * identifier, and optional package and quantity details. It is linked back to the owning item
 * through that item's aggregated PreviousDocument collection. The item's NP0085 rule checks its
 * Type codes, and the type, reference number and item identifier must be filled before saving.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Shown as an editable list with the new-item row at the bottom, so entries are typed inline
    /// under the goods item.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("PreviousDocument")]
    public class HRAIS2I2GoodsShipmentItemPreviousDocument : DevExpress.Persistent.BaseImpl.BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public HRAIS2I2GoodsShipmentItemPreviousDocument(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Joins the type and reference number with " - " between them. As a persistent alias it is
        /// evaluated from the stored fields and has no column of its own.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        private RDPreviousDocumentType _Type;
        [XafDisplayName(@"Type")]
        [ToolTip(@"Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDPreviousDocumentType Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }
        /// <summary>
        /// Stored with a column size of 70 characters.
        /// </summary>
        private string _ReferenceNumber;
        [XafDisplayName(@"ReferenceNumber")]
        [ToolTip(@"ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }
        private RDKindOfPackages _TypeOfPackages;
        [XafDisplayName(@"TypeOfPackages")]
        [ToolTip(@"Type Of Packages")]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            set { SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value); }
        }
        private int _NumberOfPackages;
        [XafDisplayName(@"NumberOfPackages")]
        [ToolTip(@"NumberOfPackages")]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }
        private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;

        [XafDisplayName(@"MeasurementUnitAndQualifier")]
        [ToolTip(@"MeasurementUnitAndQualifier")]
        [VisibleInListView(false)]
        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get { return _MeasurementUnitAndQualifier; }
            set { SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value); }
        }
        /// <summary>
        /// Displayed and edited with the numeric "n" format, and hidden in list views.
        /// </summary>
        private decimal _Quantity;
        [XafDisplayName(@"Quantity")]
        [ToolTip(@"Quantity")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        public decimal Quantity
        {
            get { return _Quantity; }
            set { SetPropertyValue(nameof(Quantity), ref _Quantity, value); }
        }
        /// <summary>
        /// Stored with a column size of five characters, and required on save like Type and
        /// ReferenceNumber.
        /// </summary>
        private string _GoodsItemIdentifier;
        [XafDisplayName(@"GoodsItemIdentifier")]
        [ToolTip(@"Goods Item Identifier")]
        [RuleRequiredField(DefaultContexts.Save)]
        [VisibleInListView(false)]
        [Size(5)]
        public string GoodsItemIdentifier
        {
            get { return _GoodsItemIdentifier; }
            set { SetPropertyValue(nameof(GoodsItemIdentifier), ref _GoodsItemIdentifier, value); }
        }

        /// <summary>
        /// Back-reference for the goods item's aggregated PreviousDocument collection; assigning it
        /// places this entry in that collection.
        /// </summary>
        private HRAIS2I2GoodsShipmentItem _GoodsShipmentItem;
        [Association(@"HRAIS2I2GoodsShipmentItem - HRAIS2I2GoodsShipmentItemPreviousDocument")]
        public HRAIS2I2GoodsShipmentItem HRAIS2I2GoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(HRAIS2I2GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }
}

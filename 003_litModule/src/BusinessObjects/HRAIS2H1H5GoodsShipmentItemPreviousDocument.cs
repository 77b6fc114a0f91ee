/*
 * Records one previous document cited by a goods shipment item. It holds the document's type, its
 * reference number, optional package and quantity details, and the identifier of the goods item it
 * refers to. Each value goes through SetPropertyValue so that XPO tracks the change. On save,
 * required-field rules block the object until Type, ReferenceNumber and GoodsItemIdentifier are
 * filled. The object belongs to one HRAIS2H1H5GoodsShipmentItem through an XPO association, and
 * its caption is computed from Type and ReferenceNumber rather than stored.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Nested lists show without a detail pane beside them, and new rows are entered inline at the
    /// bottom.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom),
    DefaultProperty("DisplayName"), XafDisplayName("PreviousDocument")]
    public class HRAIS2H1H5GoodsShipmentItemPreviousDocument : BaseObject
    {

        public HRAIS2H1H5GoodsShipmentItemPreviousDocument(Session session) : base(session)
        {
        }

        /// <summary>
        /// Computed on demand from the alias: concat joins the Type reference and ReferenceNumber
        /// with ' - '. It is hidden in list views, where both values already have their own
        /// columns.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }
        private RDPreviousDocumentType _Type;

        [XafDisplayName("Type"), ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDPreviousDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }
        private string _ReferenceNumber;

        /// <summary>
        /// Required on save; Size(70) sets the column length, so values longer than 70 characters
        /// do not fit.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }
        private RDKindOfPackages _TypeOfPackages;
        [XafDisplayName("TypeOfPackages"), ToolTip("Type Of Packages")]
        public RDKindOfPackages TypeOfPackages
        {
            get
            {
                return _TypeOfPackages;
            }
            set
            {
                SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
            }
        }
        /// <summary>
        /// An int, so an unfilled count reads as 0 rather than missing, and no rule here requires
        /// it.
        /// </summary>
        private int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages"), ToolTip("NumberOfPackages")]
        public int NumberOfPackages
        {
            get
            {
                return _NumberOfPackages;
            }
            set
            {
                SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
            }
        }
        private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;

        [XafDisplayName("MeasurementUnitAndQualifier"), ToolTip("MeasurementUnitAndQualifier")]
        [VisibleInListView(false)]

        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get
            {
                return _MeasurementUnitAndQualifier;
            }
            set
            {
                SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value);
            }
        }
        /// <summary>
        /// The 'n' display format and edit mask show the value as a grouped number with the
        /// culture's default decimal places.
        /// </summary>
        private decimal _Quantity;
        [XafDisplayName("Quantity"), ToolTip("Quantity")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        public decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                SetPropertyValue(nameof(Quantity), ref _Quantity, value);
            }
        }
        private string _GoodsItemIdentifier;

        /// <summary>
        /// Required on save and limited to five characters by Size(5), so a longer identifier does
        /// not fit the column.
        /// </summary>
        [XafDisplayName("GoodsItemIdentifier"), ToolTip("Goods Item Identifier")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [VisibleInListView(false)]
        [Size(5)]
        public string GoodsItemIdentifier
        {
            get
            {
                return _GoodsItemIdentifier;
            }
            set
            {
                SetPropertyValue(nameof(GoodsItemIdentifier), ref _GoodsItemIdentifier, value);
            }
        }

        /// <summary>
        /// Owning item; XPO keeps this reference in step with the item's collection for the same
        /// association name.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;

        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5GoodsShipmentItemPreviousDocument")]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }

    }
}

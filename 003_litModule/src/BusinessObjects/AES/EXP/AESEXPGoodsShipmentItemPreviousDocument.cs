/*
 * Holds one previous-document reference attached to an export goods shipment item: the document
 * type and reference number, plus optional goods item, package and quantity details. Each setter
 * goes through SetPropertyValue, so XPO tracks the change and raises notifications for the UI. The
 * parent item owns these rows through the hidden association property, and DisplayName joins type
 * and reference number for captions.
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
namespace lit.Module.BusinessObjects.AES.EXP
{
    /// <summary>
    /// ListViewOnly means rows are edited in the grid only, with no detail view opened beside it;
    /// inline editing adds new rows at the bottom.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("PreviousDocument")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class AESEXPGoodsShipmentItemPreviousDocument : BaseObject
    {
        //Fields
        RDPreviousDocumentType _Type;
        string _ReferenceNumber;
        int _GoodsItemNumber;
        RDKindOfPackages _TypeOfPackages;
        int _NumberOfPackages;
        RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;
        decimal _Quantity;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        #region constructor
        public AESEXPGoodsShipmentItemPreviousDocument(Session session) : base(session) { }
        #endregion

        #region Common
        /// <summary>
        /// Evaluated from the alias expression rather than stored, so it stays in step with Type
        /// and ReferenceNumber without an extra column and can be used in criteria.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Warning result type: a missing Type is reported on save but does not block it, unlike
        /// the supporting-document Type, which uses the default blocking result.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDPreviousDocumentType Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }

        /// <summary>
        /// Size(70) limits the mapped column to 70 characters; the same non-blocking warning
        /// applies when it is left empty.
        /// </summary>
        [XafDisplayName("ReferenceNumber")] 
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        /// <summary>
        /// Value-type properties here carry no required rule, so an untouched GoodsItemNumber or
        /// NumberOfPackages stays 0 and is saved as 0.
        /// </summary>
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Goods Item Number")]
        [VisibleInListView(false)]
        public int GoodsItemNumber
        {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); }
        }

        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type Of Packages")]
        public RDKindOfPackages TypeOfPackages
        {
            get { return _TypeOfPackages; }
            set { SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value); }
        }

        [XafDisplayName("NumberOfPackages")]
        [ToolTip("NumberOfPackages")]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        [XafDisplayName("MeasurementUnitAndQualifier")]
        [ToolTip("MeasurementUnitAndQualifier")]
        [VisibleInListView(false)]
        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get { return _MeasurementUnitAndQualifier; }
            set { SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value); }
        }

        /// <summary>
        /// The "n" format shows group separators and the culture's default decimals, for example
        /// 1234.5 appears as 1,234.50 under an en-US culture.
        /// </summary>
        [XafDisplayName("Quantity")]
        [ToolTip("Quantity")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        public decimal Quantity
        {
            get { return _Quantity; }
            set { SetPropertyValue(nameof(Quantity), ref _Quantity, value); }
        }
        #endregion

        #region Association
        /// <summary>
        /// Hidden from the UI; adding a row to the parent's collection of the same association name
        /// sets this reference, and the name must match on both ends.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPGoodsShipmentItemPreviousDocument")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value); }

        }

        #endregion
    }
}

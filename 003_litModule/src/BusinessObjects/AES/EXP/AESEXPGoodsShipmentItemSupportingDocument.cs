/*
 * Holds one supporting document listed for an export goods shipment item: a type and reference
 * number that must be filled before saving, plus an optional line number, issuer, validity date,
 * quantity and monetary amount. Every setter goes through SetPropertyValue, so XPO records the
 * change for the session and notifies the UI. Rows belong to their parent item through the hidden
 * association, and DisplayName builds the caption from type and reference number.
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
    /// Same grid-only editing setup as the previous-document class: no detail view, and new rows
    /// are added at the bottom of the list.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("SupportingDocument")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class AESEXPGoodsShipmentItemSupportingDocument : BaseObject
    {
        //Fields
        RDSupportingDocumentType _Type;
        String _ReferenceNumber;
        int _DocumentLineItemNumber;
        string _IssuingAuthorityName;
        DateTime _DateOfValidity;
        RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;
        decimal _Quantity;
        Currency _Currency;
        decimal _Amount;

        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        #region constructor
        public AESEXPGoodsShipmentItemSupportingDocument(Session session) : base(session) { }
        #endregion

        #region Common
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Default Error result: saving with Type empty fails validation, whereas the
        /// previous-document Type only warns.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Supporting Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDSupportingDocumentType Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }

        /// <summary>
        /// Also blocks the save when empty; Size(70) caps the stored text at 70 characters.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public String ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        [XafDisplayName("DocumentLineItemNumber")]
        [ToolTip("Document Line Item Number")]
        [VisibleInListView(false)]
        public int DocumentLineItemNumber
        {
            get { return _DocumentLineItemNumber; }
            set { SetPropertyValue(nameof(DocumentLineItemNumber), ref _DocumentLineItemNumber, value); }
        }

        /// <summary>
        /// Free text capped at 70 characters; no rule requires it.
        /// </summary>
        [XafDisplayName("IssuingAuthorityName")]
        [ToolTip("Issuing Authority Name")]
        [VisibleInListView(false)]
        [Size(70)]
        public string IssuingAuthorityName
        {
            get { return _IssuingAuthorityName; }
            set { SetPropertyValue(nameof(IssuingAuthorityName), ref _IssuingAuthorityName, value); }
        }

        /// <summary>
        /// Not required and not nullable, so a row saved without a date keeps DateTime.MinValue
        /// rather than an empty value.
        /// </summary>
        [XafDisplayName("DateOfValidity")]
        [ToolTip("Date Of Validity")]
        [VisibleInListView(false)]
        public DateTime DateOfValidity
        {
            get { return _DateOfValidity; }
            set { SetPropertyValue(nameof(DateOfValidity), ref _DateOfValidity, value); }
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
        /// A decimal left blank stays 0; it is shown and edited with the "n" numeric mask, for
        /// example 2500 as 2,500.00 under en-US.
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

        [XafDisplayName("Currency")]
        [ToolTip("Currency")]
        [VisibleInListView(false)]
        public Currency Currency
        {
            get { return _Currency; }
            set { SetPropertyValue(nameof(Currency), ref _Currency, value); }
        }

        /// <summary>
        /// Amount is stored as a bare decimal; the Currency reference is the only place its
        /// denomination is recorded.
        /// </summary>
        [XafDisplayName("Amount")]
        [ToolTip("Amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        public decimal Amount
        {
            get { return _Amount; }
            set { SetPropertyValue(nameof(Amount), ref _Amount, value); }
        }

        #endregion

        #region Association
        /// <summary>
        /// Hidden in the UI; XPO fills this when the row is added to the parent's collection
        /// declared with the same association name.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPGoodsShipmentItemSupportingDocument")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
        #endregion
    }
}

/*
 * Persistent XPO record for a previous document cited by a goods shipment item. It holds the
 * document type, reference number, packages, a measured quantity and a goods item identifier. The
 * back reference ties it to its owning item. The list view edits rows inline and adds new rows at
 * the bottom. DisplayName joins Type and ReferenceNumber to form the caption. Of the required
 * fields, a missing GoodsItemIdentifier blocks saving, while missing Type or ReferenceNumber only
 * raise warnings.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

using System;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
	[DefaultProperty("DisplayName")]
	[XafDisplayName("PreviousDocument")]
	public class HRAIS2I1GoodsShipmentItemPreviousDocument : BaseObject
	{
		private RDPreviousDocumentType _Type;
		private string _ReferenceNumber;
		private RDKindOfPackages _TypeOfPackages;
		private int _NumberOfPackages;
		private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;
		private decimal _Quantity;
		private string _GoodsItemIdentifier;
		private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

		public HRAIS2I1GoodsShipmentItemPreviousDocument(Session session)
			: base(session)
		{
		}
		/// <summary>
		/// This is computed by XPO from the expression and not stored. For example, reference
		/// number "A1" yields the type's text followed by " - A1".
		/// </summary>
		[PersistentAlias(@"concat(Type,' - ',ReferenceNumber)")]
		[VisibleInListView(false)]
		public string DisplayName
		{
			get
			{
				return (string)EvaluateAlias("DisplayName");
			}
		}
		[XafDisplayName("Type")]
		[ToolTip("Previous Document Type")]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public RDPreviousDocumentType Type
		{
			get
			{
				return _Type;
			}
			set
			{
				SetPropertyValue("Type", ref _Type, value);
			}
		}
		[XafDisplayName("ReferenceNumber")]
		[ToolTip("ReferenceNumber")]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		[Size(70)]
		public string ReferenceNumber
		{
			get
			{
				return _ReferenceNumber;
			}
			set
			{
				SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value);
			}
		}
		[XafDisplayName("TypeOfPackages")]
		[ToolTip("Type Of Packages")]
		public RDKindOfPackages TypeOfPackages
		{
			get
			{
				return _TypeOfPackages;
			}
			set
			{
				SetPropertyValue("TypeOfPackages", ref _TypeOfPackages, value);
			}
		}
		/// <summary>
		/// The value defaults to 0, and no rule requires or bounds it.
		/// </summary>
		[XafDisplayName("NumberOfPackages")]
		[ToolTip("NumberOfPackages")]
		public int NumberOfPackages
		{
			get
			{
				return _NumberOfPackages;
			}
			set
			{
				SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value);
			}
		}
		[XafDisplayName("MeasurementUnitAndQualifier")]
		[ToolTip("MeasurementUnitAndQualifier")]
		[VisibleInListView(false)]
		public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
		{
			get
			{
				return _MeasurementUnitAndQualifier;
			}
			set
			{
				SetPropertyValue("MeasurementUnitAndQualifier", ref _MeasurementUnitAndQualifier, value);
			}
		}
		[XafDisplayName("Quantity")]
		[ToolTip("Quantity")]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		[VisibleInListView(false)]
		public decimal Quantity
		{
			get
			{
				return _Quantity;
			}
			set
			{
				SetPropertyValue("Quantity", ref _Quantity, value);
			}
		}
		[XafDisplayName("GoodsItemIdentifier")]
		[ToolTip("Goods Item Identifier")]
		[RuleRequiredField(DefaultContexts.Save)]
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
				SetPropertyValue("GoodsItemIdentifier", ref _GoodsItemIdentifier, value);
			}
		}
		/// <summary>
		/// The name must match the association declared on the item's side, or XPO cannot pair the
		/// two ends.
		/// </summary>
		[Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1GoodsShipmentItemPreviousDocument")]
		public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
		{
			get
			{
				return _GoodsShipmentItem;
			}
			set
			{
				SetPropertyValue("HRAIS2I1GoodsShipmentItem", ref _GoodsShipmentItem, value);
			}
		}
	}
}

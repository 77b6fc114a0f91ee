/*
 * Persistent XPO record for a supporting document attached to a goods shipment item. It holds the
 * type and reference, the issuing authority, a validity date, quantity, amount and currency.
 * Validation runs on save. Type and ReferenceNumber are required as errors. A class-level criteria
 * rule raises a warning when Type has one of three listed codes. DisplayName joins Type and
 * ReferenceNumber to build the caption, and the association links each record to its owning item.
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
	/// <summary>
	/// A warning is raised when the selected Type's Code is 40T1, 40T2 or 40T3. Its message says
	/// these approval types are declared only at shipment level. Because the rule is a warning, the
	/// save is not rejected outright. UsedProperties ties the message to the Type field.
	/// </summary>
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
	[DefaultProperty("DisplayName")]
	[XafDisplayName("SupportingDocument")]
	[RuleCriteria("HRAIS2I1-NP0170", DefaultContexts.Save, "Not Type.Code  in ('40T1','40T2','40T3')", Name = "NP0170", UsedProperties = "Type", CustomMessageTemplate = "SEED odobrenja se u polju(12 03 002 000) – priložene isprave deklariraju isključivo na razini pošiljke.", ResultType = ValidationResultType.Warning)]
	public class HRAIS2I1GoodsShipmentItemSupportingDocument : BaseObject
	{
		private RDSupportingDocumentType _Type;
		private string _ReferenceNumber;
		private int _DocumentLineItemNumber;
		private string _IssuingAuthorityName;
		/// <summary>
		/// DateTime is a value type, so an unset date is DateTime.MinValue rather than null, and no
		/// rule requires it.
		/// </summary>
		private DateTime _DateOfValidity;
		private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;
		private decimal _Quantity;
		private Currency _Currency;
		private decimal _Amount;
		private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

		public HRAIS2I1GoodsShipmentItemSupportingDocument(Session session)
			: base(session)
		{
		}
		/// <summary>
		/// This is computed by XPO from the expression and not stored. For example, reference "R-7"
		/// gives the type's text followed by " - R-7".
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
		[ToolTip("Supporting Document Type")]
		[RuleRequiredField(DefaultContexts.Save)]
		public RDSupportingDocumentType Type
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
		[RuleRequiredField(DefaultContexts.Save)]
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
		/// <summary>
		/// The value defaults to 0 when left unset, and nothing checks its range.
		/// </summary>
		[XafDisplayName("DocumentLineItemNumber")]
		[ToolTip("Document Line Item Number")]
		[VisibleInListView(false)]
		public int DocumentLineItemNumber
		{
			get
			{
				return _DocumentLineItemNumber;
			}
			set
			{
				SetPropertyValue("DocumentLineItemNumber", ref _DocumentLineItemNumber, value);
			}
		}
		[XafDisplayName("IssuingAuthorityName")]
		[ToolTip("Issuing Authority Name")]
		[VisibleInListView(false)]
		[Size(70)]
		public string IssuingAuthorityName
		{
			get
			{
				return _IssuingAuthorityName;
			}
			set
			{
				SetPropertyValue("IssuingAuthorityName", ref _IssuingAuthorityName, value);
			}
		}
		[XafDisplayName("DateOfValidity")]
		[ToolTip("Date Of Validity")]
        [VisibleInListView(false)]
        public DateTime DateOfValidity
		{
			get
			{
				return _DateOfValidity;
			}
			set
			{
				SetPropertyValue("DateOfValidity", ref _DateOfValidity, value);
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
		[VisibleInListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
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
		/// <summary>
		/// Currency is a separate object, and nothing here checks that it is set when Amount is
		/// non-zero.
		/// </summary>
		[XafDisplayName("Currency")]
		[ToolTip("Currency")]
		[VisibleInListView(false)]
		public Currency Currency
		{
			get
			{
				return _Currency;
			}
			set
			{
				SetPropertyValue("Currency", ref _Currency, value);
			}
		}
		/// <summary>
		/// Amount uses the same "n" display format and edit mask as Quantity, so both show as
		/// grouped decimals.
		/// </summary>
		[XafDisplayName("Amount")]
		[ToolTip("Amount")]
		[VisibleInListView(false)]
		[ModelDefault("DisplayFormat", "n")]
		[ModelDefault("EditMask", "n")]
		public decimal Amount
		{
			get
			{
				return _Amount;
			}
			set
			{
				SetPropertyValue("Amount", ref _Amount, value);
			}
		}
		/// <summary>
		/// This name must be identical to the association on the goods shipment item's side,
		/// because XPO matches the two ends of the relation by the string.
		/// </summary>
		[Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1GoodsShipmentItemSupportingDocument")]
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

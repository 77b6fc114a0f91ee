/*
 * Persistent XPO record describing one packaging line of a goods shipment item: the kind of
 * packages, their number and the shipping marks. DisplayName builds a caption from all three
 * values. TypeOfPackages and ShippingMarks must be filled before saving. Rows are edited inline in
 * the list, with new rows added at the bottom.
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
	[XafDisplayName("Packaging")]
	public class HRAIS2I1Packaging : BaseObject
	{
		private RDKindOfPackages _TypeOfPackages;
		private int _NumberOfPackages;
		private string _ShippingMarks;
		private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

		public HRAIS2I1Packaging(Session session)
			: base(session)
		{
		}

		/// <summary>
		/// This is computed by XPO and not stored. For example, 3 packages marked "ABC" give the
		/// package kind's text, then " - 3 - ABC".
		/// </summary>
		[PersistentAlias(@"concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")]
		[VisibleInListView(false)]
		public string DisplayName
		{
			get
			{
				return (string)EvaluateAlias("DisplayName");
			}
		}
		[XafDisplayName("TypeOfPackages")]
		[ToolTip("Type Of Packages")]
		[RuleRequiredField(DefaultContexts.Save)]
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
		/// Unset, the count is 0, and no rule requires a positive value.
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
		/// <summary>
		/// The field is labelled "Code" in the UI even though it holds ShippingMarks. The column
		/// allows up to 512 characters, RowCount 1 keeps the editor to a single line, and Index(2)
		/// fixes its position among the view's columns.
		/// </summary>
		[XafDisplayName("Code")]
		[ToolTip("Code")]
		[RuleRequiredField(DefaultContexts.Save)]
		[Size(512)]
		[ModelDefault("RowCount", "1")]
		[Index(2)]
		[VisibleInListView(true)]
		public string ShippingMarks
		{
			get
			{
				return _ShippingMarks;
			}
			set
			{
				SetPropertyValue("ShippingMarks", ref _ShippingMarks, value);
			}
		}
		/// <summary>
		/// XPO pairs this end with the item's collection by the association name, so both sides
		/// must use the same string.
		/// </summary>
		[Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1Packaging")]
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

/*
 * Persistent XPO record that links one additional procedure to a goods shipment item, and many
 * records can point to the same item. Its caption comes from DisplayName, which is computed from
 * Procedure. Saving fails validation while Procedure is empty.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

using System.ComponentModel;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
	[DefaultListViewOptions(true, NewItemRowPosition.Bottom)]
	[DefaultProperty("DisplayName")]
	[XafDisplayName("AdditionalProcedure")]
	public class HRAIS2I1AdditionalProcedure : BaseObject
	{
		private RDAdditionalProcedure _Procedure;
		private HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

		public HRAIS2I1AdditionalProcedure(Session session)
			: base(session)
		{
		}

		/// <summary>
		/// The alias is evaluated from the criteria expression each time the getter runs, so the
		/// value is not kept in a field of its own.
		/// </summary>
		[PersistentAlias(@"concat(Procedure)")]
		[VisibleInListView(false)]
		public string DisplayName
		{
			get
			{
				return (string)EvaluateAlias("DisplayName");
			}
		}
		[XafDisplayName("AdditionalProcedure")]
		[ToolTip("Additional Procedure")]
		[RuleRequiredField(DefaultContexts.Save)]
		public RDAdditionalProcedure Procedure
		{
			get
			{
				return _Procedure;
			}
			set
			{
				SetPropertyValue("Procedure", ref _Procedure, value);
			}
		}
		/// <summary>
		/// XPO pairs the two ends of the relation by this association name, so the goods shipment
		/// item's side must use the same string.
		/// </summary>
		[Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalProcedure")]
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

/*
 * Persistent XPO record pairing an additional-reference type with a reference number, which can be
 * attached to a master consignment item, a house consignment or a house consignment item. It is
 * edited in place in a grid and labelled by joining the type and the number.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.PNTS
{
	/// <summary>
	/// ListViewOnly with allowEdit set to true keeps editing inside the grid, and new rows appear
	/// at the bottom.
	/// </summary>
	[DefaultProperty(nameof(DisplayName)), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("AdditionalReference")]
    public class PNTSAdditionalReference : BaseObject
    {
		public PNTSAdditionalReference(Session session) : base(session)
		{
		}

        #region Properties

        /// <summary>
        /// The caption is built from the alias expression: the Type value, " - ", then
        /// ReferenceNumber.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));


        /// <summary>
        /// A missing Type only produces a warning on save, so the record can still be stored
        /// without it.
        /// </summary>
        RDAdditionalReference _Type;
        [XafDisplayName("Type"), ToolTip("Additional Reference Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalReference Type { get => _Type; set => SetPropertyValue(nameof(Type), ref _Type, value); }

        string _ReferenceNumber;
        /// <summary>
        /// This rule has no ResultType, so it uses the default error level and an empty
        /// ReferenceNumber blocks the save. Storage is capped at 70 characters.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber { get => _ReferenceNumber; set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }


        /// <summary>
        /// This class has three parent links and none to a master consignment itself, unlike the
        /// additional-information record.
        /// </summary>
        PNTSMasterConsignmentItem _MasterConsignmentItem;
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalReference"), Browsable(false)]
        public PNTSMasterConsignmentItem PNTSMasterConsignmentItem { get => _MasterConsignmentItem; set => SetPropertyValue(nameof(PNTSMasterConsignmentItem), ref _MasterConsignmentItem, value); }

        PNTSHouseConsignment _HouseConsignment;
        [Association("PNTSHouseConsignment - PNTSAdditionalReference"), Browsable(false)]
        public PNTSHouseConsignment HouseConsignment { get => _HouseConsignment; set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }

        PNTSHouseConsignmentItem _HouseConsignmentItem;
        [Association("PNTSHouseConsignmentItem - PNTSAdditionalReference"), Browsable(false)]
        public PNTSHouseConsignmentItem HouseConsignmentItem { get => _HouseConsignmentItem; set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value); }
        #endregion
    }
}

/*
 * Persistent XPO record pairing a supporting-document type with a reference number, which can be
 * attached to a master consignment, a master consignment item, a house consignment or a house
 * consignment item. Type and reference number are both required at error level, so an incomplete
 * row cannot be saved. It is edited in place in a grid and labelled by joining the type and the
 * number.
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
	/// ListViewOnly with allowEdit set to true lets users add and change documents directly in the
	/// grid, with the new-item row at the bottom.
	/// </summary>
	[DefaultProperty(nameof(DisplayName)), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("SupportingDocument")]
    public class PNTSSupportingDocument : BaseObject
    {
		public PNTSSupportingDocument(Session session) : base(session)
		{
		}

        #region Properties

        /// <summary>
        /// The caption comes from the alias expression: the Type value, " - ", then
        /// ReferenceNumber.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));


        RDSupportingDocumentType _Type;
        /// <summary>
        /// This rule uses the default error level, unlike the warning-only rules on the
        /// additional-information record, so a missing type blocks the save.
        /// </summary>
        [XafDisplayName("Type"), ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDSupportingDocumentType Type { get => _Type; set => SetPropertyValue(nameof(Type), ref _Type, value); }

        string _ReferenceNumber;
        /// <summary>
        /// The reference number is limited to 70 characters in storage and is also required at
        /// error level.
        /// </summary>
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber { get => _ReferenceNumber; set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }


        PNTSMasterConsignment _MasterConsignment;
        [Association("PNTSMasterConsignment - PNTSSupportingDocument"), Browsable(false)]
        public PNTSMasterConsignment MasterConsignment { get => _MasterConsignment; set => SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value); }

        PNTSMasterConsignmentItem _MasterConsignmentItem;
        /// <summary>
        /// The property here is named MasterConsignmentItem, not PNTSMasterConsignmentItem as in
        /// the sibling records. Code that reads this link across classes must use the name each
        /// class declares.
        /// </summary>
        [Association("PNTSMasterConsignmentItem - PNTSSupportingDocument"), Browsable(false)]
        public PNTSMasterConsignmentItem MasterConsignmentItem { get => _MasterConsignmentItem; set => SetPropertyValue(nameof(MasterConsignmentItem), ref _MasterConsignmentItem, value); }

        PNTSHouseConsignment _HouseConsignment;
        [Association("PNTSHouseConsignment - PNTSSupportingDocument"), Browsable(false)]
        public PNTSHouseConsignment HouseConsignment { get => _HouseConsignment; set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }

        PNTSHouseConsignmentItem _HouseConsignmentItem;
        [Association("PNTSHouseConsignmentItem - PNTSSupportingDocument"), Browsable(false)]
        public PNTSHouseConsignmentItem HouseConsignmentItem { get => _HouseConsignmentItem; set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value); }
        #endregion
    }
}

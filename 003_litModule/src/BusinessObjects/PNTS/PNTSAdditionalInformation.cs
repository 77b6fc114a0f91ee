/*
 * Persistent XPO record holding one coded item of extra information plus free text, which can be
 * attached to a master consignment, a master consignment item, a house consignment or a house
 * consignment item through four separate associations. XAF shows these records as a grid that is
 * edited in place, with the new-item row at the bottom, and labels each record by joining its code
 * and text.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.PNTS
{
	/// <summary>
	/// DefaultProperty makes lookups and captions use DisplayName. ListViewOnly with allowEdit set
	/// to true lets users type rows straight into the grid instead of opening a detail view.
	/// </summary>
	[DefaultProperty(nameof(DisplayName)), DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom), XafDisplayName("AdditionalInformation")]
    public class PNTSAdditionalInformation : BaseObject
    {
		public PNTSAdditionalInformation(Session session) : base(session)
		{
		}

        #region Properties

        /// <summary>
        /// The value comes from the alias expression, so it can also be used in filtering and
        /// sorting. For Text "Fragile" it yields the Code value, then " - ", then "Fragile". It is
        /// hidden in both views because it serves only as a caption.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Code,' - ',Text)")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));


        /// <summary>
        /// The required rule is a warning only: on save the user is told that Code is empty but may
        /// still save.
        /// </summary>
        RDAdditionalInformation _Code;
        [XafDisplayName("Code"), ToolTip("PNTSAdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalInformation Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        string _Text;
        /// <summary>
        /// Text is stored with at most 512 characters and edited in a two-row text box; as with
        /// Code, leaving it empty only raises a warning.
        /// </summary>
        [XafDisplayName("Text"), ToolTip("Text")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Text { get => _Text; set => SetPropertyValue(nameof(Text), ref _Text, value); }


        /// <summary>
        /// Each parent reference is one end of a named XPO association, and setting it through
        /// SetPropertyValue lets XPO keep the collection with the same association name in step.
        /// Browsable(false) keeps the link out of the editors.
        /// </summary>
        PNTSMasterConsignment _MasterConsignment;
        [Association("PNTSMasterConsignment - PNTSAdditionalInformation"), Browsable(false)]
        public PNTSMasterConsignment MasterConsignment { get => _MasterConsignment; set => SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value); }

        /// <summary>
        /// The property is named PNTSMasterConsignmentItem while its field is
        /// _MasterConsignmentItem; nameof and the UI use the property name.
        /// </summary>
        PNTSMasterConsignmentItem _MasterConsignmentItem;
        [Association("PNTSMasterConsignmentItem - PNTSAdditionalInformation"), Browsable(false)]
        public PNTSMasterConsignmentItem PNTSMasterConsignmentItem { get => _MasterConsignmentItem; set => SetPropertyValue(nameof(PNTSMasterConsignmentItem), ref _MasterConsignmentItem, value); }

        PNTSHouseConsignment _HouseConsignment;
        [Association("PNTSHouseConsignment - PNTSAdditionalInformation"), Browsable(false)]
        public PNTSHouseConsignment HouseConsignment { get => _HouseConsignment; set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }

        PNTSHouseConsignmentItem _HouseConsignmentItem;
        [Association("PNTSHouseConsignmentItem - PNTSAdditionalInformation"), Browsable(false)]
        public PNTSHouseConsignmentItem HouseConsignmentItem { get => _HouseConsignmentItem; set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value); }
        #endregion
    }
}

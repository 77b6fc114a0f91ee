/*
 * Stores one additional-information entry: a reference-data code plus up to 512 characters of
 * text. The entry hangs under a consignment, a house consignment or a consignment item through XPO
 * associations. Each setter goes through SetPropertyValue so XPO tracks the change. DisplayName is
 * computed from the persisted Code and Text through a criteria alias and serves as the object's
 * default caption. List views edit rows inline and add new rows at the bottom.
 */
namespace lit.Module.BusinessObjects.NCTS.TRA {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;


    // For more information on how to update Business Objects and their persistent data, refer to the following help topics:
    // https://docs.devexpress.com/eXpressAppFramework/113452/data-manipulation-and-business-logic/business-objects
    // https://docs.devexpress.com/eXpressAppFramework/113711/data-manipulation-and-business-logic/built-in-validation
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionalInformation")]
    public class NCTSTRAAdditionalInformation : BaseObject {

        public NCTSTRAAdditionalInformation(Session session) : base(session) {
        }

        #region Fields
        private RDAdditionalInformation _Code;
        private string _Text;
        private NCTSTRAConsignment _Consignment;
        private NCTSTRAHouseConsignment _HouseConsignment;
        private NCTSTRAConsignmentItem _ConsignmentItem;
        #endregion

        /// <summary>
        /// The alias is evaluated against the current Code and Text on every read, so the caption
        /// follows edits without a stored column of its own. It is hidden from list and detail
        /// views.
        /// </summary>
        [PersistentAlias("concat(Code,' - ',Text)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        /// <summary>
        /// A missing Code is reported on save as a warning rather than an error, so an incomplete
        /// entry can still be kept.
        /// </summary>
        [XafDisplayName(nameof(Code))]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalInformation Code {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        /// <summary>
        /// The column holds 512 characters, while RowCount 1 makes the editor a single line.
        /// </summary>
        [XafDisplayName(nameof(Text))]
        [ToolTip("Text")]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        public string Text {
            get { return _Text; }
            set { SetPropertyValue(nameof(Text), ref _Text, value); }
        }

        /// <summary>
        /// Each owner link fills this row's side of a named association, so the name must stay
        /// identical to the one on the owner's collection. Nothing here requires exactly one of the
        /// three owners to be set, and all three are hidden from generic views.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRAAdditionalInformation")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        [Association("NCTSTRAHouseConsignment - NCTSTRAAdditionalInformation")]
        [Browsable(false)]
        public NCTSTRAHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        [Association("NCTSTRAConsignmentItem - NCTSTRAAdditionalInformation")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }

}

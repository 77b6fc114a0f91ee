/*
 * Persistent goods item number that links to a PRE previous document and to a house consignment
 * through two XPO associations. The previous-document side owns it as an aggregated collection,
 * and list views edit it inline with a new-item row at the bottom.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.ICS2.PRE
{
    [XafDisplayName("GoodsItemIdentifier")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class ICS2PREGoodsItemIdentifier : BaseObject { // ICS2PREGoodsItemIdentifier
        public ICS2PREGoodsItemIdentifier(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// Identifier is an int, so the evaluated alias comes back boxed and is converted with
        /// ToString rather than cast; Identifier 42 displays as "42", and a null result stays null.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("Identifier")]
        public string DisplayName => EvaluateAlias("DisplayName")?.ToString();

        private int _Identifier;
        [XafDisplayName("Identifier")]
        [ToolTip("Identifier")]
        public int Identifier
        {
            get { return _Identifier; }
            set { SetPropertyValue("Identifier", ref _Identifier, value); }
        }

        /// <summary>
        /// This association name must match the GoodsItemIdentifier collection on
        /// ICS2PREPreviousDocument for XPO to pair both ends.
        /// </summary>
        private ICS2PREPreviousDocument _PreviousDocument;
        [Association("ICS2PREPreviousDocument - ICS2PREGoodsItemIdentifier")]
        [Browsable(false)]
        public ICS2PREPreviousDocument PreviousDocument
        {
            get { return _PreviousDocument; }
            set { SetPropertyValue<ICS2PREPreviousDocument>("PreviousDocument", ref _PreviousDocument, value); }
        }

        private ICS2PREHouseConsignment _HouseConsignment;
        [Association("ICS2PREHouseConsignment - ICS2PREGoodsItemIdentifier")]
        [Browsable(false)]
        public ICS2PREHouseConsignment HouseConsignment
        {
            get { return _HouseConsignment; }
            set { SetPropertyValue<ICS2PREHouseConsignment>("HouseConsignment", ref _HouseConsignment, value); }
        }
    }
}

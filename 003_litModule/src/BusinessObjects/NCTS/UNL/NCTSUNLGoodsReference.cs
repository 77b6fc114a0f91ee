/*
 * Persists one goods reference under a transport equipment record in the UNL discrepancy data.
 * Unlike the other classes here it has no D.E. flags: its two numbers are plain stored fields.
 * Only DiscrepancyType records a discrepancy; it defaults to Unexpected for new objects in
 * AfterConstruction and appears in lists as a one-character flag.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("GoodsReference")]
    public class NCTSUNLGoodsReference : BaseObject, IDiscrepancyType
    {
        public NCTSUNLGoodsReference(Session session) : base(session) { }

        /// <summary>
        /// This runs only for objects created in code, so loaded goods references keep their stored
        /// type.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = DiscrepancyType.Unexpected;
        }

        /// <summary>
        /// The alias is built from the item number plus a trailing separator: for
        /// DeclarationGoodsItemNumber 5 it yields "5 - ". Because an int defaults to 0, an unset
        /// item shows "0 - ".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        /// <summary>
        /// Editing this number, like the item number below, never marks a discrepancy, because
        /// neither setter touches a flag.
        /// </summary>
        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        private int _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(2)]
        public int DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get { return _DiscrepancyType; }
            set { SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }
        }

        /// <summary>
        /// The mapping is the same as in the other discrepancy classes: numeric value 1 shows '-',
        /// 2 '+', 3 '≠', 0 a blank, and any other value '?'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag
        {
            get { return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag))); }
        }

        /// <summary>
        /// This is the parent link to the transport equipment, hidden in the UI and the only
        /// association on this class.
        /// </summary>
        [Association(@"NCTSUNLTransportEquipment - NCTSUNLGoodsReference"), Browsable(false)]
        public NCTSUNLTransportEquipment TransportEquipment
        {
            get { return _TransportEquipment; }
            set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); }
        }
        private NCTSUNLTransportEquipment _TransportEquipment;
    }
}

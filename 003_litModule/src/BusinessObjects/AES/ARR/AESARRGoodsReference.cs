/*
 * Persists one goods-item reference attached to a transport equipment record, built on XPO.
 * Editing DeclarationGoodsItemNumber outside loading or saving raises its DE flag. User edits are
 * therefore marked as discrepancies, while values read from the database or written during commit
 * are not. DiscrepancyType is stored, and DiscrepancyTypeFlag renders it as a one-character symbol
 * for list views. The owning AESARRTransportEquipment holds these objects in an aggregated
 * collection joined through the shared association name.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.BusinessObjects.AES.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [DevExpress.ExpressApp.DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [XafDisplayName("GoodsReference")]
    public class AESARRGoodsReference : BaseObject, IDiscrepancyType
    {
        public AESARRGoodsReference(Session session) : base(session)
        {
        }

        /// <summary>
        /// DisplayName is computed by the criteria engine rather than stored; an item number "12"
        /// gives "12 - ".
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

        private int _SequenceNumber;
        [XafDisplayName("SequenceNumber"), ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value);
        }

        private string _DeclarationGoodsItemNumber;
        /// <summary>
        /// Size(5) limits the database column to five characters, and the Save rule rejects saving
        /// while the value is empty.
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber"), ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(5)]
        public string DeclarationGoodsItemNumber
        {
            get => _DeclarationGoodsItemNumber;
            set
            {
                SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value);
                // IsLoading is true while XPO fills the object from storage and IsSaving during
                // commit, so loaded rows stay unflagged. Any other assignment sets the flag, even
                // one that repeats the current value, because the result of SetPropertyValue is
                // not checked.
                if (!IsSaving && !IsLoading)
                {
                    this.DeclarationGoodsItemNumberDE = true;
                }
            }
        }

        private bool _DeclarationGoodsItemNumberDE;
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in ")]
        public bool DeclarationGoodsItemNumberDE { get => _DeclarationGoodsItemNumberDE; set => SetPropertyValue(nameof(DeclarationGoodsItemNumberDE), ref _DeclarationGoodsItemNumberDE, value); }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType"), ToolTip("Discrepancy type")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType { get => _DiscrepancyType; set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }

        /// <summary>
        /// Evaluated in the criteria language: 0 gives a blank, 1 gives '-', 3 gives '≠', and any
        /// value outside 0 to 3 gives '?'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F."), ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag => Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag"));

        /// <summary>
        /// This name string must match the GoodsReference collection on AESARRTransportEquipment
        /// exactly for XPO to pair the two ends.
        /// </summary>
        [Association("AESARRTransportEquipment - AESARRGoodsReference"), Browsable(false)]
        public AESARRTransportEquipment TransportEquipment
        {
            get => _TransportEquipment;
            set => SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
        }

        private AESARRTransportEquipment _TransportEquipment;
    }
}

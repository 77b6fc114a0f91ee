/*
 * Stores one seal of a piece of transport equipment as an XPO object. A new seal starts as
 * Unexpected, and its list flag is derived from DiscrepancyType. Unlike its sibling classes, it
 * has no per-field D.E. flags, so editing Identifier marks nothing.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Validation;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Seal")]
    public class NCTSUNLSeal : BaseObject, IDiscrepancyType
    {
        public NCTSUNLSeal(Session session) : base(session) { }

        /// <summary>
        /// This runs only for objects created in code, so loaded seals keep their stored
        /// DiscrepancyType.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = lit.Module.BusinessObjects.NCTS.DiscrepancyType.Unexpected;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias(@"concat(Identifier)")]
        public string DisplayName
        {
            get
            {
                return (string)(EvaluateAlias("DisplayName"));
            }
        }


        int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(1)]
        public int SequenceNumber
        {
            get => _SequenceNumber;
            set => SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value);
        }

        /// <summary>
        /// A plain setter: changes are stored but raise no discrepancy flag. Size(20) sets the
        /// column length.
        /// </summary>
        string _Identifier;
        [XafDisplayName("Identifier")]
        [ToolTip("Identifier")]
        [Size(20)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public string Identifier
        {
            get => _Identifier;
            set => SetPropertyValue(nameof(Identifier), ref _Identifier, value);
        }

        DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType
        {
            get => _DiscrepancyType;
            set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value);
        }

        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag
        {
            get
            {
                return Convert.ToString(EvaluateAlias(nameof(DiscrepancyTypeFlag)));
            }
        }

        /// <summary>
        /// This is the child end of the aggregated Seal collection on NCTSUNLTransportEquipment;
        /// the association name must match that collection.
        /// </summary>
        [Association("NCTSUNLTransportEquipment - NCTSUNLSeal")]
        [Browsable(false)]
        public NCTSUNLTransportEquipment TransportEquipment
        {
            get => _TransportEquipment;
            set => SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
        }
        NCTSUNLTransportEquipment _TransportEquipment;
    }
}

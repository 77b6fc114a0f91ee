/*
 * Stores one container or other transport equipment as an XPO object. It owns its seals and goods
 * references through aggregated collections. A new object starts as Unexpected. Assigning
 * ContainerIdentificationNumber or NumberOfSeals outside XPO loading and saving raises the
 * matching D.E. flag, which no code here lowers. DisplayName and DiscrepancyTypeFlag are evaluated
 * from PersistentAlias expressions rather than stored. The equipment hangs under a consignment
 * through one association.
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
    [XafDisplayName("TransportEquipment")]
    public class NCTSUNLTransportEquipment : BaseObject, IDiscrepancyType
    {
        public NCTSUNLTransportEquipment(Session session) : base(session) { }

        /// <summary>
        /// AfterConstruction runs only for objects created in code, so equipment loaded from the
        /// database keeps its stored DiscrepancyType.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            DiscrepancyType = lit.Module.BusinessObjects.NCTS.DiscrepancyType.Unexpected;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias(@"concat(ContainerIdentificationNumber,' - ')")]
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

        string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [Size(17)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(0)]
        public string ContainerIdentificationNumber
        {
            get => _ContainerIdentificationNumber;
            set
            {
                SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value);
                // The guard skips XPO's own assignments during loading and saving; otherwise,
                // every piece of equipment read back would be flagged. An assignment that repeats
                // the old value still sets the flag, because SetPropertyValue's result is ignored.
                if (!IsSaving && !IsLoading)
                {
                    ContainerIdentificationNumberDE = true;
                }
            }
        }

        bool _ContainerIdentificationNumberDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in container identification number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public bool ContainerIdentificationNumberDE
        {
            get => _ContainerIdentificationNumberDE;
            set => SetPropertyValue(nameof(ContainerIdentificationNumberDE), ref _ContainerIdentificationNumberDE, value);
        }

        /// <summary>
        /// A separately entered count. Nothing here ties it to the number of objects in the Seal
        /// collection, so the two can differ.
        /// </summary>
        int _NumberOfSeals;
        [XafDisplayName("NumberOfSeals")]
        [ToolTip("NumberOfSeals")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(2)]
        public int NumberOfSeals
        {
            get => _NumberOfSeals;
            set
            {
                SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value);
                // Same guard as ContainerIdentificationNumber: only assignments outside XPO
                // loading and saving raise NumberOfSealsDE.
                if (!IsSaving && !IsLoading)
                {
                    NumberOfSealsDE = true;
                }
            }
        }

        bool _NumberOfSealsDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in ")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(3)]
        public bool NumberOfSealsDE
        {
            get => _NumberOfSealsDE;
            set => SetPropertyValue(nameof(NumberOfSealsDE), ref _NumberOfSealsDE, value);
        }

        /// <summary>
        /// Aggregated makes each seal part of this equipment: XPO deletes the seals along with the
        /// equipment and treats them as owned. Each seal's TransportEquipment reference is the
        /// other end of this association.
        /// </summary>
        [Association("NCTSUNLTransportEquipment - NCTSUNLSeal"), Aggregated]
        [Browsable(true)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(4)]
        public XPCollection<NCTSUNLSeal> Seal
        {
            get { return GetCollection<NCTSUNLSeal>(nameof(Seal)); }
        }

        /// <summary>
        /// Also aggregated, so goods references are owned by and deleted with this equipment.
        /// </summary>
        [Association("NCTSUNLTransportEquipment - NCTSUNLGoodsReference")]
        [Aggregated]
        [Browsable(true)]
        public XPCollection<NCTSUNLGoodsReference> GoodsReference
        {
            get { return GetCollection<NCTSUNLGoodsReference>(nameof(GoodsReference)); }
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
        /// This is the only parent link for equipment. The association name must match the
        /// collection declared on NCTSUNLConsignment.
        /// </summary>
        [Association("NCTSUNLConsignment - NCTSUNLTransportEquipment")]
        [Browsable(false)]
        public NCTSUNLConsignment Consignment
        {
            get => _Consignment;
            set => SetPropertyValue(nameof(Consignment), ref _Consignment, value);
        }
        NCTSUNLConsignment _Consignment;
    }
}

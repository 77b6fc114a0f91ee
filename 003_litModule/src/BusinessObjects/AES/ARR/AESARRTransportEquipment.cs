/*
 * Represents a container or other transport equipment in the arrival data that owns its seals and
 * goods references and belongs to an AESARRGoodsShipment. Setters for
 * ContainerIdentificationNumber and NumberOfSeals raise their DE flags on edits made outside XPO
 * loading and saving. Seal and GoodsReference are aggregated collections, so their items are
 * treated as part of this object and deleted with it. The child classes hold the other ends under
 * the same association names. DiscrepancyType and its flag follow the same scheme as the child
 * objects.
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
    [XafDisplayName("TransportEquipment")]
    public class AESARRTransportEquipment : BaseObject, IDiscrepancyType
    {
        public AESARRTransportEquipment(Session session) : base(session)
        {
        }

        /// <summary>
        /// Computed, not stored; a container number "ABCU1234567" displays as "ABCU1234567 - ".
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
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

        private string _ContainerIdentificationNumber;
        /// <summary>
        /// The rule has an explicit identifier, so it can be referred to by name. As a Warning, an
        /// empty value is reported without blocking the save, and Size(17) limits the column
        /// length.
        /// </summary>
        [XafDisplayName("ContainerIdentificationNumber"), ToolTip("Container Identification Number")]
        [RuleRequiredField("AESARR-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        public string ContainerIdentificationNumber
        {
            get => _ContainerIdentificationNumber;
            set
            {
                SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value);
                // Values written while the object is loading or committing do not raise the flag.
                // Every other assignment does, even one that keeps the same value.
                if (!IsSaving && !IsLoading)
                {
                    this.ContainerIdentificationNumberDE = true;
                }
            }
        }

        private bool _ContainerIdentificationNumberDE;
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in container identification number")]
        public bool ContainerIdentificationNumberDE { get => _ContainerIdentificationNumberDE; set => SetPropertyValue(nameof(ContainerIdentificationNumberDE), ref _ContainerIdentificationNumberDE, value); }

        /// <summary>
        /// This value is stored separately from the Seal collection, and nothing here keeps it
        /// equal to the number of seal objects.
        /// </summary>
        private int _NumberOfSeals;
        [XafDisplayName("NumberOfSeals"), ToolTip("NumberOfSeals")]
        public int NumberOfSeals
        {
            get => _NumberOfSeals; set
            {
                SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value);
                // Follows the same flagging rule as the container number.
                if (!IsSaving && !IsLoading)
                {
                    this.NumberOfSealsDE = true;
                }
            }
        }

        private bool _NumberOfSealsDE;
        [XafDisplayName("D.E."), ToolTip("Discrepancies exist in number of seals.")]
        public bool NumberOfSealsDE { get => _NumberOfSealsDE; set => SetPropertyValue(nameof(NumberOfSealsDE), ref _NumberOfSealsDE, value); }


        /// <summary>
        /// Aggregated makes each seal part of this object: it is saved and deleted with it. The
        /// name passed to GetCollection must match the property name.
        /// </summary>
        [Association("AESARRTransportEquipment - AESARRSeal"), Aggregated, Browsable(true)]
        public XPCollection<AESARRSeal> Seal => GetCollection<AESARRSeal>("Seal");

        /// <summary>
        /// Goods references are owned the same way; AESARRGoodsReference carries the matching
        /// association name.
        /// </summary>
        [Association("AESARRTransportEquipment - AESARRGoodsReference"), Aggregated, Browsable(true)]
        public XPCollection<AESARRGoodsReference> GoodsReference => GetCollection<AESARRGoodsReference>("GoodsReference");

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType"), ToolTip("Discrepancy type")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [Index(0)]
        public DiscrepancyType DiscrepancyType { get => _DiscrepancyType; set => SetPropertyValue(nameof(DiscrepancyType), ref _DiscrepancyType, value); }

        /// <summary>
        /// Shows the stored DiscrepancyType as a symbol; for example, 1 gives '-' and a value
        /// outside 0 to 3 gives '?'.
        /// </summary>
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        [VisibleInListView(true), VisibleInDetailView(false), VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F."), ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        public string DiscrepancyTypeFlag => Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag"));

        /// <summary>
        /// The many side of the shipment's equipment association; the name must match the
        /// collection end on AESARRGoodsShipment.
        /// </summary>
        [Association("AESARRGoodsShipment - AESARRTransportEquipment"), Browsable(false)]
        public AESARRGoodsShipment GoodsShipment
        {
            get => _GoodsShipment;
            set => SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        }

        private AESARRGoodsShipment _GoodsShipment;
    }
}

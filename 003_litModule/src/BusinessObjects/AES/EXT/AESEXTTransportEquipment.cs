/*
 * Persistent transport equipment record for a consignment, holding a container identification
 * number, a seal count, and two aggregated child collections of seals and goods references. The
 * children point back through their TransportEquipment properties. Because the collections are
 * aggregated, the children are edited inside this record's detail view and deleted along with it.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TransportEquipment")]
    public class AESEXTTransportEquipment : BaseObject
    {
        public AESEXTTransportEquipment(Session session) : base(session) { }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private string _ContainerIdentificationNumber;// 12 01 008 000
        /// <summary>
        /// This rule has an explicit id and only warns on save, so equipment without a container
        /// number can still be stored.
        /// </summary>
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField("AESEXT-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        public string ContainerIdentificationNumber
        {
            get
            {
                return _ContainerIdentificationNumber;
            }
            set
            {
                SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value);
            }
        }

        private int _NumberOfSeals;// 12 01 214 000
        /// <summary>
        /// Stored as entered; nothing in this class compares it with the number of items in Seal.
        /// </summary>
        [XafDisplayName("NumberOfSeals")]
        [ToolTip("NumberOfSeals")]
        public int NumberOfSeals
        {
            get
            {
                return _NumberOfSeals;
            }
            set
            {
                SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value);
            }
        }

        /// <summary>
        /// GetCollection loads the seals lazily through the association; adding a seal here sets
        /// its TransportEquipment to this record.
        /// </summary>
        [Association("AESEXTTransportEquipment - AESEXTSeal"), Aggregated]
        [Browsable(true)]
        public XPCollection<AESEXTSeal> Seal
        {
            get
            {
                return GetCollection<AESEXTSeal>(nameof(Seal));
            }
        }

        /// <summary>
        /// Same pattern for goods references; the association name must exactly match the string on
        /// AESEXTGoodsReference.TransportEquipment.
        /// </summary>
        [Association("AESEXTTransportEquipment - AESEXTGoodsReference"), Aggregated]
        [Browsable(true)]
        public XPCollection<AESEXTGoodsReference> GoodsReference
        {
            get
            {
                return GetCollection<AESEXTGoodsReference>(nameof(GoodsReference));
            }
        }

        [Association("AESEXTConsignment - AESEXTTransportEquipment")]
        [Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
            }
        }

        private AESEXTConsignment _Consignment;
    }
}

/*
 * Persists one piece of transport equipment: a container number of up to 17 characters, a seal
 * count, and collections of seals and goods references, plus a reference to an incident. The Seal
 * and GoodsReference collections are the owning side of associations whose child classes hold the
 * TransportEquipment reference. Marking them Aggregated makes those children part of this object,
 * so they are deleted along with it. The caption is the container number followed by " - ".
 */
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("TransportEquipment")]
    public class NCTSARRTransportEquipment : BaseObject
    {
        public NCTSARRTransportEquipment(Session session)
            : base(session) { }


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        private string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField("NCTSARR-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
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

        /// <summary>
        /// Stored as entered; nothing in this class compares it with the number of items in the
        /// Seal collection.
        /// </summary>
        private int _NumberOfSeals;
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
        /// GetCollection returns XPO's collection for this association, loaded from the database on
        /// first access. Adding a seal here sets that seal's TransportEquipment.
        /// </summary>
        [Browsable(true)]
        [Association("NCTSARRTransportEquipment - NCTSARRSeal"), Aggregated]
        public XPCollection<NCTSARRSeal> Seal
        {
            get
            {
                return GetCollection<NCTSARRSeal>(nameof(Seal));
            }
        }

        [Browsable(true)]
        [Association("NCTSARRTransportEquipment - NCTSARRGoodsReference"), Aggregated]
        public XPCollection<NCTSARRGoodsReference> GoodsReference
        {
            get
            {
                return GetCollection<NCTSARRGoodsReference>(nameof(GoodsReference));
            }
        }

        /// <summary>
        /// Hidden from the UI and linked to NCTSARRIncident by the association name, so XPO keeps
        /// it in step with that side.
        /// </summary>
        private NCTSARRIncident _Incident;
        [Association("NCTSARRIncident - NCTSARRTransportEquipment"), Browsable(false)]
        public NCTSARRIncident Incident
        {
            get
            {
                return _Incident;
            }
            set
            {
                SetPropertyValue<NCTSARRIncident>(nameof(Incident), ref _Incident, value);
            }
        }
    }
}

/*
 * Models a house consignment inside a PNTS master consignment: its number, goods items, transport
 * equipment, parties, references and documents, with the collections owned through aggregated
 * associations. UpdateTotals keeps TotalGrossMass as the sum of the items' gross masses, and
 * SkipUpdateTotals can suspend it. Saving a house consignment asks the header above its master
 * consignment to recalculate that header's totals. Attaching the consignment to a master gives it
 * the next free number under that master. The validation rules on save raise warnings rather than
 * errors: one for a consignment with no items, and others for parties that clash with the ones
 * declared on the master.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects.PNTS
{
    /// <summary>
    /// SkipNullOrEmptyValues = false makes the rule run even when the collection is empty, which is
    /// the very case it reports. Because its result type is Warning, it is shown to the user rather
    /// than reported as an error.
    /// </summary>
    [RuleCriteria("PNTS-HC-ConsignmentItem-1", DefaultContexts.Save, "ConsignmentItem.Count() > 0", CustomMessageTemplate = "Pošiljka mora imati stavke.", Name = nameof(ConsignmentItem), UsedProperties = nameof(ConsignmentItem), SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
    public class PNTSHouseConsignment : BaseObject
    {
        /// <summary>
        /// A public, non-persistent flag that lets callers stop UpdateTotals from overwriting
        /// TotalGrossMass. It is not stored, so every newly constructed or reloaded instance starts
        /// with false.
        /// </summary>
        [NonPersistent, Browsable(false)]
        public bool SkipUpdateTotals = false;

        public PNTSHouseConsignment(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// No defaults are set on creation. HouseConsignmentNumber is assigned later by the
        /// MasterConsignment setter.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                // Runs after the base save logic. The null-conditional calls make this do nothing
                // while there is no master or the master has no header. Any exception, including
                // one from the header's recalculation, reaches the caller unchanged.
                MasterConsignment?.Header?.UpdateTotals();
            }
            catch
            {
                throw;
            }
        }

        public  void UpdateTotals()
        {
            // While the flag is set, the stored total keeps its last value.
            if (SkipUpdateTotals) return;
            decimal TotalGrossMass = default;
            // For items of 1.5 and 2.25 the total is 3.75; with no items it stays 0.
            foreach (PNTSHouseConsignmentItem item in ConsignmentItem) { TotalGrossMass += item.GrossMass; }
            // The local variable shadows the property, so this. is needed to assign the property
            // and raise its change notification.
            this.TotalGrossMass = TotalGrossMass;
        }

        /// <summary>
        /// NonCloneable keeps a copied consignment from taking over this number; the
        /// MasterConsignment setter assigns a fresh one.
        /// </summary>
        int _HouseConsignmentNumber;
        [XafDisplayName("HouseConsignmentNumber")]
        [ToolTip("HouseConsignmentNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation")]
        [NonCloneable]
        public int HouseConsignmentNumber
        {
            get => _HouseConsignmentNumber;
            set => SetPropertyValue(nameof(HouseConsignmentNumber), ref _HouseConsignmentNumber, value);
        }

        /// <summary>
        /// The items belong to this consignment and are deleted with it. Their GrossMass values
        /// feed TotalGrossMass in UpdateTotals, and the class-level rule warns when this list is
        /// empty.
        /// </summary>
        [Association("PNTSHouseConsignment - PNTSHouseConsignmentItem"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSHouseConsignmentItem> ConsignmentItem
        {
            get => GetCollection<PNTSHouseConsignmentItem>(nameof(ConsignmentItem));
        }

        [Association("PNTSHouseConsignment - PNTSTransportEquipment"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<PNTSTransportEquipment> TransportEquipment
        {
            get => GetCollection<PNTSTransportEquipment>(nameof(TransportEquipment));
        }

        /// <summary>
        /// UpdateTotals sets this value, but users can also edit it. The display format shows up to
        /// six decimals, while the edit mask uses three.
        /// </summary>
        decimal _TotalGrossMass;
        [XafDisplayName("TotalGrossMass")]
        [ToolTip("TotalGrossMass")]
        [ModelDefault("DisplayFormat", "#.######")]
        [ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation")]
        public decimal TotalGrossMass
        {
            get => _TotalGrossMass;
            set => SetPropertyValue(nameof(TotalGrossMass), ref _TotalGrossMass, value);
        }

        /// <summary>
        /// The two rules on this property share the name NP0023 and split on the master's
        /// Consignor. When the master has none, the inverted rule warns if this Consignor is
        /// filled. When the master has one, the plain rule warns if this one is empty.
        /// </summary>
        Party _Consignor;
        [XafDisplayName("Consignor")]
        [ToolTip("Consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation")]
        [RuleRequiredField("PNTS_HC_Consignor_1", DefaultContexts.Save, CustomMessageTemplate = "Pošiljatelj se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", InvertResult = true, ResultType = ValidationResultType.Warning, TargetCriteria = "IsNull(MasterConsignment.Consignor)", Name = "NP0023")]
        [RuleRequiredField("PNTS_HC_Consignor_2", DefaultContexts.Save, CustomMessageTemplate = "Pošiljatelj se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(MasterConsignment.Consignor)", Name = "NP0023")]
        public Party Consignor
        {
            get => _Consignor;
            set => SetPropertyValue<Party>(nameof(Consignor), ref _Consignor, value);
        }
        
        /// <summary>
        /// Uses the same paired warning rules as Consignor, keyed on the master's Consignee.
        /// </summary>
        Party _Consignee;
        [XafDisplayName("Consignee")]
        [ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation")]
        [RuleRequiredField("PNTS_HC_Consignee_1", DefaultContexts.Save, CustomMessageTemplate = "Primatelj se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", InvertResult = true, ResultType = ValidationResultType.Warning, TargetCriteria = "IsNull(MasterConsignment.Consignee)", Name = "NP0023")]
        [RuleRequiredField("PNTS_HC_Consignee_2", DefaultContexts.Save, CustomMessageTemplate = "Primatelj se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(MasterConsignment.Consignee)", Name = "NP0023")]
        public Party Consignee
        {
            get => _Consignee;
            set => SetPropertyValue<Party>(nameof(Consignee), ref _Consignee, value);
        }

        /// <summary>
        /// Uses the same paired warning rules as Consignor, keyed on the master's NotifyParty.
        /// </summary>
        Party _NotifyParty;
        [XafDisplayName("NotifyParty")]
        [ToolTip("NotifyParty")]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation")]
        [RuleRequiredField("PNTS_HC_NotifyParty_1", DefaultContexts.Save, CustomMessageTemplate = "Stranka koju treba obavijestiti se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", InvertResult = true, ResultType = ValidationResultType.Warning, TargetCriteria = "IsNull(MasterConsignment.NotifyParty)", Name = "NP0023")]
        [RuleRequiredField("PNTS_HC_NotifyParty_2", DefaultContexts.Save, CustomMessageTemplate = "Stranka koju treba obavijestiti se deklarira na razini glavne pošiljke/interne pošiljke ili na razini stavke robe glavne pošiljke/interne pošiljke.", ResultType = ValidationResultType.Warning, TargetCriteria = "Not IsNull(MasterConsignment.NotifyParty)", Name = "NP0023")]
        public Party NotifyParty
        {
            get => _NotifyParty;
            set => SetPropertyValue<Party>(nameof(NotifyParty), ref _NotifyParty, value);
        }
        /// <summary>
        /// Like the other aggregated collections here, its entries are owned by this consignment
        /// and removed when it is deleted.
        /// </summary>
        [Association("PNTSHouseConsignment - PNTSAdditionalInformation"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSAdditionalInformation> AdditionalInformation
        {
            get => GetCollection<PNTSAdditionalInformation>(nameof(AdditionalInformation));
        }

        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Association("PNTSHouseConsignment - PNTSAdditionalSupplyChainActor"), Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation")]
        public XPCollection<PNTSAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get => GetCollection<PNTSAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor));
        }
        [Association("PNTSHouseConsignment - PNTSSupportingDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSSupportingDocument> SupportingDocument
        {
            get => GetCollection<PNTSSupportingDocument>(nameof(SupportingDocument));
        }

        /// <summary>
        /// No visibility or layout attributes are set here, so the default view visibility applies.
        /// </summary>
        [Association("PNTSHouseConsignment - PNTSAdditionalReference"), Aggregated]
        public XPCollection<PNTSAdditionalReference> AdditionalReference
        {
            get => GetCollection<PNTSAdditionalReference>(nameof(AdditionalReference));
        }
        [Association("PNTSHouseConsignment - PNTSPreviousDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<PNTSPreviousDocument> PreviousDocument
        {
            get => GetCollection<PNTSPreviousDocument>(nameof(PreviousDocument));
        }

        /// <summary>
        /// Shown only in the detail view, outside the Other group used by the sibling document
        /// collections.
        /// </summary>
        [Association("PNTSHouseConsignment - PNTSTransportDocument"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<PNTSTransportDocument> TransportDocument
        {
            get => GetCollection<PNTSTransportDocument>(nameof(TransportDocument));
        }

        /// <summary>
        /// Size(35) caps the stored column at 35 characters.
        /// </summary>
        string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation")]
        [Size(35)]
        public string ReferenceNumberUCR
        {
            get => _ReferenceNumberUCR;
            set => SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value);
        }

        PNTSMasterConsignment _MasterConsignment;
        /// <summary>
        /// Hidden from the UI. The association pairs this reference with the master's
        /// HouseConsignment collection, which the setter reads when it numbers consignments.
        /// </summary>
        [Browsable(false)]
        [Association("PNTSMasterConsignment - PNTSHouseConsignment")]
        public PNTSMasterConsignment MasterConsignment
        {
            get => _MasterConsignment;
            set
            {
                SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value);
                // The number is assigned only on assignments made in code or the UI. It is skipped
                // while XPO loads or saves the object, so stored numbers survive reloads. It is
                // also skipped when the master is cleared, so setting null keeps the old number.
                // Moving the consignment to another master renumbers it there.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // The number is one more than the highest number among the live consignments
                    // already under this master, not counting this one. With numbers 1, 2 and 3 it
                    // becomes 4, and with none it is 1. Deleted consignments are skipped.
                    int HouseConsignmentNumber = value.HouseConsignment.Where(x => !x.IsDeleted && x != this).Select(x => x.HouseConsignmentNumber).DefaultIfEmpty(0).Max() + 1;
                    this.HouseConsignmentNumber = HouseConsignmentNumber;
                }
            }
        }
    }
}

/*
 * Persistent previous-document record under a PRE master consignment, with a reference, a document
 * type and aggregated lists of goods item identifiers and transport equipment. Save-time XAF
 * criteria rules check the type code, the reference layout, and whether equipment is present given
 * the consignment header's type of presentation; each rule reports a warning. The Consignment back
 * reference ties the record to its owner and feeds the rule targets.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;

namespace lit.Module.BusinessObjects.ICS2.PRE {
    // NR0014 applies only when Consignment is set. Len > 16 guarantees that zero-based index 16
    // exists, and Substring(Reference,16,1) reads the 17th character, which must be 'T'. An
    // 18-character reference with 'T' in position 17 passes, and a 16-character one fails. The two
    // NR0018 rules split on the header's presentation code: with 'CON', at least one transport
    // equipment entry is required; otherwise the list must be empty. Both rules show the same
    // message.
    [XafDisplayName("SupportingDocument")]
    [DefaultProperty("DisplayName")]
    [RuleCriteria("ICS2PRE-NR0013-PreviousDocument-Type", DefaultContexts.Save,
        "Type.Code = 'N355'",
        CustomMessageTemplate = "Vrsta prethodnog dokumenta mora imati vrijednost N355.",
        UsedProperties = "Type",
        Name = "NR0013", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("ICS2PRE-NR0014-PreviousDocument-Reference-c17", DefaultContexts.Save,
        "Len(Reference) > 16 && Substring(Reference,16,1) in ('T')",
        CustomMessageTemplate = "Referentna oznaka mora biti važeći MRN. 17. znak mora biti 'T'.",
        UsedProperties = "Reference", TargetCriteria = "Not IsNull(Consignment)",
        Name = "NR0014", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("ICS2PRE-NR0018-prevdoc-TransportEquipment-R", DefaultContexts.Save,
        "TransportEquipment.Count() > 0",
        CustomMessageTemplate = "Podatkovni element Prijevozna oprema je obavezan za popunjavanje za vrstu podnošenja 'CON', inače se ne smije koristiti.",
        UsedProperties = "TransportEquipment",
        TargetCriteria = "Consignment.Header.TypeOfpresentation.Code = 'CON'",
        Name = "NR0018", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("ICS2PRE-NR0018-prevdoc-TransportEquipment-N", DefaultContexts.Save,
        "TransportEquipment.Count() = 0",
        CustomMessageTemplate = "Podatkovni element Prijevozna oprema je obavezan za popunjavanje za vrstu podnošenja 'CON', inače se ne smije koristiti.",
        UsedProperties = "TransportEquipment",
        TargetCriteria = "Consignment.Header.TypeOfpresentation.Code != 'CON'",
        Name = "NR0018", ResultType = ValidationResultType.Warning)]

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class ICS2PREPreviousDocument : BaseObject { // ICS2PREPreviousDocument
        public ICS2PREPreviousDocument(Session session)
            : base(session) {
        }
        // The alias joins Type and Reference with " - " and is evaluated on read; it is hidden in
        // views but serves as the default display text.
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',Reference)")]
        public string DisplayName => (string)(EvaluateAlias("DisplayName"));

        private string _Reference;
        [XafDisplayName("Reference")]
        [ToolTip("Reference")]
        [Size(70)]
        [Index(1)]
        public string Reference {
            get { return _Reference; }
            set { SetPropertyValue("Reference", ref _Reference, value); }
        }

        // The lookup offers only entries with Code 'N355', in line with NR0013; Index 0 and Index
        // 1 place Type before Reference in generated layouts.
        private RDPreviousDocumentType _Type;
        [XafDisplayName("Type")]

        [ToolTip("Supporting Document Type")]
        [DataSourceCriteria("Code = 'N355'")]
        [Index(0)]
        public RDPreviousDocumentType Type {
            get { return _Type; }
            set { SetPropertyValue<RDPreviousDocumentType>("Type", ref _Type, value); }
        }

        // Aggregated, so goods item identifiers belong to this document and are deleted with it;
        // the association name pairs with PreviousDocument on ICS2PREGoodsItemIdentifier.
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Association("ICS2PREPreviousDocument - ICS2PREGoodsItemIdentifier"), Aggregated]
        public XPCollection<ICS2PREGoodsItemIdentifier> GoodsItemIdentifier { get { return GetCollection<ICS2PREGoodsItemIdentifier>("GoodsItemIdentifier"); } }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Association("ICS2PREPreviousDocument - ICS2PRETransportEquipment"), Aggregated]
        public XPCollection<ICS2PRETransportEquipment> TransportEquipment { get { return GetCollection<ICS2PRETransportEquipment>("TransportEquipment"); } }

        // The owning master consignment; NR0014 runs only when this is set, and NR0018 reads the
        // presentation code through it.
        private ICS2PREMasterConsignment _Consignment;
        [Association("ICS2PREMasterConsignment - ICS2PREPreviousDocument")]
        [Browsable(false)]
        public ICS2PREMasterConsignment Consignment {
            get { return _Consignment; }
            set { SetPropertyValue<ICS2PREMasterConsignment>("Consignment", ref _Consignment, value); }
        }
    }
}

/*
 * Describes one piece of transport equipment in a consignment: an optional container number, a
 * declared seal count, and owned collections of seals and goods item references. The two C0569
 * rules tie the Seal collection to NumberOfSeals on save, and a unique-value rule on the
 * collection checks seal identifiers; all report warnings.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    /// <summary>
    /// The C0569 rules split on the declared count: above zero at least one Seal row is needed, at
    /// zero none may exist. NumberOfSeals 2 with no seals warns, 0 with one seal warns, and 2 with
    /// one seal passes because only presence is compared; a negative count matches neither target.
    /// SkipNullOrEmptyValues false keeps the first rule active for an empty collection.
    /// </summary>
    [XafDisplayName("TransportEquipment")]
    [DefaultProperty(nameof(DisplayName))]
    [RuleCriteria("NCTSTRA-C0569-R",
        DefaultContexts.Save,
        "Seal.Count() > 0",
        Name = "C0569",
        CustomMessageTemplate = "PE 19 10 068 Oznake plombi su obavezan podatak",
        UsedProperties = "Seal",
        TargetCriteria = "NumberOfSeals > 0",
        SkipNullOrEmptyValues = false,
        ResultType = ValidationResultType.Warning)]
    [RuleCriteria("NCTSTRA-C0569-N",
        DefaultContexts.Save,
        "Seal.Count() = 0",
        Name = "C0569",
        CustomMessageTemplate = "PE 19 10 068 Oznake plombi se ne koriste",
        UsedProperties = "Seal",
        TargetCriteria = "NumberOfSeals = 0",
        ResultType = ValidationResultType.Warning)]
    public class NCTSTRATransportEquipment : BaseObject
    {
        public NCTSTRATransportEquipment(Session session) : base(session) { }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Optional, up to 17 characters; no rule here requires it.
        /// </summary>
        string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber"), ToolTip("Container Identification Number")]
        [Size(17)]
        public string ContainerIdentificationNumber { get { return _ContainerIdentificationNumber; } set { SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value); } }

        /// <summary>
        /// Declared seal count that selects which C0569 rule applies; it is not derived from the
        /// Seal collection.
        /// </summary>
        int _NumberOfSeals;
        [XafDisplayName("NumberOfSeals"), ToolTip("NumberOfSeals")]
        public int NumberOfSeals { get { return _NumberOfSeals; } set { SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value); } }

        #region Collections

        /// <summary>
        /// Aggregated, so seals are owned by and deleted with this equipment; R0107 warns when two
        /// seals in this collection share the same Identifier.
        /// </summary>
        [Association(@"NCTSTRATransportEquipment - NCTSTRASeal")]
        [Aggregated]
        [Browsable(true)]
        [RuleUniqueValue("NCTSTRA-R0107-Seal", DefaultContexts.Save, TargetPropertyName = "Identifier", ResultType = ValidationResultType.Warning)]
        public XPCollection<NCTSTRASeal> Seal { get { return GetCollection<NCTSTRASeal>(nameof(Seal)); } }

        /// <summary>
        /// Owned list of goods item numbers this equipment carries, deleted with it.
        /// </summary>
        [Association(@"NCTSTRATransportEquipment - NCTSTRAGoodsReference")]
        [Aggregated]
        [Browsable(true)]
        public XPCollection<NCTSTRAGoodsReference> GoodsReference { get { return GetCollection<NCTSTRAGoodsReference>(nameof(GoodsReference)); } }

        /// <summary>
        /// Back-reference to the owning consignment through the named association.
        /// </summary>
        NCTSTRAConsignment _Consignment;
        [Association(@"NCTSTRAConsignment - NCTSTRATransportEquipment")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment { get { return _Consignment; } set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); } }
        #endregion
    }
}

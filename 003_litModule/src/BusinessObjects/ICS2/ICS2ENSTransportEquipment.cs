/*
 * Defines a stored record for one container or other piece of transport equipment, linked to a
 * house consignment or a goods item and owning its seals. Validation on save checks the container
 * number's shape, flags duplicate seal identifiers, and checks that seals are present or absent to
 * match NumberOfSeals. Every rule here gives a warning rather than an error, so incomplete data
 * can still be saved.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2 {
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TransportEquipment")]
    public class ICS2ENSTransportEquipment : BaseObject {
        public ICS2ENSTransportEquipment(Session session) : base(session) { }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(ContainerIdentificationNumber,' - ',ContainerSizeAndType)")]
        public string DisplayName {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }

        private RDContainerSizeAndTypeIdentification _ContainerSizeAndType;
        [XafDisplayName("ContainerSizeAndType")]
        [ToolTip("Container Size And Type")]
        [Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public RDContainerSizeAndTypeIdentification ContainerSizeAndType {
            get { return _ContainerSizeAndType; }
            set { SetPropertyValue<RDContainerSizeAndTypeIdentification>("ContainerSizeAndType", ref _ContainerSizeAndType, value); }
        }

        private RDContainerPackedStatus _ContainerPackedStatus;
        [XafDisplayName("ContainerPackedStatus")]
        [ToolTip("ContainerSupplierType")]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public RDContainerPackedStatus ContainerPackedStatus {
            get { return _ContainerPackedStatus; }
            set { SetPropertyValue<RDContainerPackedStatus>("ContainerPackedStatus", ref _ContainerPackedStatus, value); }
        }

        private RDContainerSupplierType _ContainerSupplierType;
        [XafDisplayName("ContainerSupplierType")]
        [ToolTip("ContainerSupplierType")]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public RDContainerSupplierType ContainerSupplierType {
            get { return _ContainerSupplierType; }
            set { SetPropertyValue<RDContainerSupplierType>("ContainerSupplierType", ref _ContainerSupplierType, value); }
        }

        private string _ContainerIdentificationNumber;
        [XafDisplayName("ContainerIdentificationNumber")]
        [ToolTip("Container Identification Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(17)]
        [RuleRegularExpression("ICS2-R3021", DefaultContexts.Save, @"^\s*\b(([a-zA-Z]{3})([UJZujz])(\d{6})(\d)){1}\b\s*$", Name = "R3021", CustomMessageTemplate = "Mora biti upisan u obliku ZZZZ9999999 (ISO 6346).", ResultType = ValidationResultType.Warning)]
        public string ContainerIdentificationNumber {
            get { return _ContainerIdentificationNumber; }
            set { SetPropertyValue("ContainerIdentificationNumber", ref _ContainerIdentificationNumber, value); }
        }

        /// <summary>
        /// Declared seal count. The Seal collection rules read only whether it is zero or positive.
        /// </summary>
        private int _NumberOfSeals;
        [XafDisplayName("NumberOfSeals")]
        [ToolTip("NumberOfSeals")]
        public int NumberOfSeals {
            get { return _NumberOfSeals; }
            set { SetPropertyValue("NumberOfSeals", ref _NumberOfSeals, value); }
        }

        /// <summary>
        /// Aggregated makes the seals part of this object, so they are deleted with it and edited
        /// inside its detail view.
        /// </summary>
        [Association("ICS2F50TransportEquipment - ICS2F50Seal"), Aggregated]
        [Browsable(true)]
        [RuleUniqueValue("ICS2-Seal", DefaultContexts.Save, TargetPropertyName = "Identifier", ResultType = ValidationResultType.Warning)]
        [RuleValueComparison("ICS2-C3017-N", DefaultContexts.Save, ValueComparisonType.Equals, 0, Name = "C3017", TargetCollectionAggregate = Aggregate.Count, CustomMessageTemplate = "Ako je broj plombi 0,  onda se ovaj podatak ne smije koristiti.", TargetCriteria = "NumberOfSeals = 0")]
        [RuleValueComparison("ICS2-C3017-R", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, Name = "C3017", TargetCollectionAggregate = Aggregate.Count, CustomMessageTemplate = "Ako je broj plombi > 0,  onda je ovaj podatak obavezan.", TargetCriteria = "NumberOfSeals > 0")]
        public XPCollection<ICS2ENSSeal> Seal {
            get { return GetCollection<ICS2ENSSeal>("Seal"); }
        }

        private ICS2ENSHouseConsignment _HouseConsignment;
        [Association("ICS2F50HouseConsignment - ICS2F50TransportEquipment")]
        [Browsable(false)]
        public ICS2ENSHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set {
                SetPropertyValue("HouseConsignment", ref _HouseConsignment, value);
            }
        }

        private ICS2ENSGoodsItem _GoodsItem;
        [Association("ICS2F50GoodsItem - ICS2F50TransportEquipment")]
        [Browsable(false)]
        public ICS2ENSGoodsItem GoodsItem {
            get { return _GoodsItem; }
            set { SetPropertyValue("GoodsItem", ref _GoodsItem, value); }
        }
    }
}

/*
 * Describes one previous document for a transit declaration: its type and reference number, plus
 * optional goods item, package, quantity and extra-information fields. The object can hang under a
 * consignment, a house consignment or a consignment item through three separate associations.
 * Their setters only store the value, so nothing keeps just one of them set. Type and reference
 * are required on save, and a document under a house consignment must also pass the R0416
 * reference check.
 */
using System.ComponentModel;
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.ValueConverters;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    /// <summary>
    /// R0416 reads the character at zero-based index 16, the 17th one, and accepts only 'A', 'B' or
    /// 'E'; it is checked only when HouseConsignment is set. Example: a reference whose 17th
    /// character is 'B' passes, while one whose 17th character is 'X' fails. Documents under a
    /// consignment or an item skip the check.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("PreviousDocument")]
    [RuleCriteria("NCTSTRA-R0416-hcs-PreviousDocument-ReferenceNumber-c17", DefaultContexts.Save, "Substring(ReferenceNumber,16,1) in ('A','B','E')", Name = "R0416", CustomMessageTemplate = "Referentna oznaka mora biti važeći MRN. 17. znak mora biti 'A', 'B' ili 'E'", UsedProperties = "ReferenceNumber", TargetCriteria = "Not IsNull(HouseConsignment)", ResultType = ValidationResultType.Error)]
    public class NCTSTRAPreviousDocument : DevExpress.Persistent.BaseImpl.BaseObject
    {

        public NCTSTRAPreviousDocument(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// Computed from Type and ReferenceNumber joined by ' - ' each time it is read; not stored.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]

        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }


        RDPreviousDocumentType _Type;

        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]

        public RDPreviousDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue<RDPreviousDocumentType>("Type", ref _Type, value);
            }
        }
        string _ReferenceNumber;

        /// <summary>
        /// Stored up to 70 characters and required on save; the R0416 rule reads its 17th
        /// character.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [Size(70)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]

        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue<string>("ReferenceNumber", ref _ReferenceNumber, value);
            }
        }
        int _GoodsItemNumber;

        /// <summary>
        /// Plain int, so an unset value reads as 0 rather than empty.
        /// </summary>
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Goods item number")]

        public int GoodsItemNumber
        {
            get
            {
                return _GoodsItemNumber;
            }
            set
            {
                SetPropertyValue<int>("GoodsItemNumber", ref _GoodsItemNumber, value);
            }
        }
        RDKindOfPackages _TypeOfPackages;

        [XafDisplayName("TypeOfPackages")]
        [ToolTip("Type of packages")]

        public RDKindOfPackages TypeOfPackages
        {
            get
            {
                return _TypeOfPackages;
            }
            set
            {
                SetPropertyValue<RDKindOfPackages>("TypeOfPackages", ref _TypeOfPackages, value);
            }
        }
        int _NumberOfPackages;

        /// <summary>
        /// Like GoodsItemNumber, it defaults to 0. Nothing in this class ties it to TypeOfPackages.
        /// </summary>
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("Number of packages")]

        public int NumberOfPackages
        {
            get
            {
                return _NumberOfPackages;
            }
            set
            {
                SetPropertyValue<int>("NumberOfPackages", ref _NumberOfPackages, value);
            }
        }

        RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;

        [XafDisplayName("MeasurementUnitAndQualifier")]
        [ToolTip("Measurement unit and qualifier")]

        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get
            {
                return _MeasurementUnitAndQualifier;
            }
            set
            {
                SetPropertyValue<RDMeasurementUnitAndQualifier>("MeasurementUnitAndQualifier", ref _MeasurementUnitAndQualifier, value);
            }
        }
        float _Quantity;

        /// <summary>
        /// Single-precision float, so it keeps about seven significant digits.
        /// </summary>
        [XafDisplayName("Quantity")]
        [ToolTip("Quantity")]

        public float Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                SetPropertyValue<float>("Quantity", ref _Quantity, value);
            }
        }
        string _ComplementOfInformation;

        /// <summary>
        /// Up to 70 characters; shown in the detail view only.
        /// </summary>
        [XafDisplayName("ComplementOfInformation")]
        [ToolTip("Complement of information")]
        [VisibleInDetailView(true)]
        [VisibleInListView(false)]
        [VisibleInLookupListView(false)]
        [Size(70)]
        public string ComplementOfInformation
        {
            get
            {
                return _ComplementOfInformation;
            }
            set
            {
                SetPropertyValue<string>("ComplementOfInformation", ref _ComplementOfInformation, value);
            }
        }
        NCTSTRAConsignment _Consignment;

        /// <summary>
        /// Consignment, HouseConsignment and ConsignmentItem are three independent association
        /// ends, each hidden from the UI. Whichever one is set decides the list in which the
        /// document appears.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRAPreviousDocument")]
        [Browsable(false)]

        public NCTSTRAConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue<NCTSTRAConsignment>("Consignment", ref _Consignment, value);
            }
        }
        NCTSTRAHouseConsignment _HouseConsignment;

        /// <summary>
        /// Setting this reference brings the document under the R0416 reference check.
        /// </summary>
        [Association("NCTSTRAHouseConsignment - NCTSTRAPreviousDocument")]
        [Browsable(false)]

        public NCTSTRAHouseConsignment HouseConsignment
        {
            get
            {
                return _HouseConsignment;
            }
            set
            {
                SetPropertyValue<NCTSTRAHouseConsignment>("HouseConsignment", ref _HouseConsignment, value);
            }
        }
        NCTSTRAConsignmentItem _ConsignmentItem;

        [Association("NCTSTRAConsignmentItem - NCTSTRAPreviousDocument")]
        [Browsable(false)]

        public NCTSTRAConsignmentItem ConsignmentItem
        {
            get
            {
                return _ConsignmentItem;
            }
            set
            {
                SetPropertyValue<NCTSTRAConsignmentItem>("ConsignmentItem", ref _ConsignmentItem, value);
            }
        }
    }
}

/*
 * Stores one supporting document cited by a goods shipment item and enforces a set of save rules
 * on it. Four class-level criteria rules look at the document's Type code. Some codes may not
 * appear at item level at all. A list of Y codes is refused when the owning header's DataSet is
 * one of H1 to H5, I1 or I2. For listed C, L and N codes, the quantity and measurement unit must
 * be present and must equal either the item's net mass in KGM or its supplementary units.
 * Property-level required rules add the same code gate for DocumentLineItemNumber and
 * MeasurementUnitAndQualifier.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace lit.Module.BusinessObjects
{
    // NP0170 has no TargetCriteria, so it rejects the three listed codes on every item-level
    // supporting document. NP0195 applies only when its TargetCriteria finds the owning header's
    // DataSet code among H1–H5, I1 and I2, and then rejects the listed Y codes. NP0193 and NP0207
    // gate on Type.Code through TargetCriteria, so other document types are never checked for
    // quantity or unit.
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom),
    DefaultProperty("DisplayName"), XafDisplayName("SupportingDocument")]
    [RuleCriteria("HRAIS2H1H5-NP0170", DefaultContexts.Save, "Not Type.Code  in ('40T1','40T2','40T3')", UsedProperties = nameof(HRAIS2H1H5GoodsShipmentItemSupportingDocument.Type), Name = "NP0170", CustomMessageTemplate = "SEED odobrenja se u polju(12 03 002 000) – priložene isprave deklariraju isključivo na razini pošiljke.", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2H1H5-NP0195-gsi-suppdoc", DefaultContexts.Save, "Not Type.Code in ('Y120','Y121','Y123','Y125','Y138','Y152','Y154','Y163','Y797','Y798','Y799','Y951','Y972','Y986')", UsedProperties = nameof(HRAIS2H1H5GoodsShipmentItemSupportingDocument.Type), Name = "NP0195", CustomMessageTemplate = "CERTEX dokumenti sa šifrom Y se deklariraju u PE 12 04 Dodatna referentna oznaka", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2') ", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2H1H5-NP0193-gsi-suppdoc-MeasurementUnitAndQualifier", DefaultContexts.Save, "Quantity > 0  AND Not IsNullOREmpty(MeasurementUnitAndQualifier.Code) ", Name = "NP0193", CustomMessageTemplate = "Uz CERTEX odobrenje obvezno je deklarirati količinu i mjernu jedinicu.", ResultType = ValidationResultType.Error, TargetCriteria = "Type.Code in ('C057','C079','C082','C085','C640','C644','C678','L100','N853')")]
    [RuleCriteria("HRAIS2H1H5-NP0207-gsi-suppdoc-MeasurementUnitAndQualifier", DefaultContexts.Save, "(Trim(MeasurementUnitAndQualifier.Code) = 'KGM' AND Quantity = HRAIS2H1H5GoodsShipmentItem.NetMass) OR (MeasurementUnitAndQualifier.Code = HRAIS2H1H5GoodsShipmentItem.SupplementaryUnitsMeasurementUnit.Code AND Quantity = HRAIS2H1H5GoodsShipmentItem.SupplementaryUnits ) ", Name = "NP0207", CustomMessageTemplate = "Uz CERTEX odobrenje obvezno je deklarirati količinu i mjernu jedinicu jednaku neto masi ili dodatnoj jedinici mjere.", ResultType = ValidationResultType.Error, TargetCriteria = "Type.Code in ('C057', 'C079', 'C082', 'C085', 'C640', 'C644', 'C678', 'L049', 'L050', 'L065', 'L100', 'N853')")]
    public class HRAIS2H1H5GoodsShipmentItemSupportingDocument : BaseObject
    {

        public HRAIS2H1H5GoodsShipmentItemSupportingDocument(Session session) : base(session)
        {
        }

        // Computed on demand from the alias, joining Type and ReferenceNumber with ' - '; hidden
        // in list views, where both values have their own columns.
        [VisibleInListView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }
        private RDSupportingDocumentType _Type;

        [XafDisplayName("Type"), ToolTip("Supporting Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDSupportingDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }
        private string _ReferenceNumber;

        // Required on save; Size(70) limits the column to 70 characters.
        [XafDisplayName("ReferenceNumber"), ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }
        private int _DocumentLineItemNumber;

        // Placed in the detail layout group named here. It is required only for the nine Type
        // codes in TargetCriteria, and then it shows the custom message.
        [XafDisplayName("DocumentLineItemNumber"), ToolTip("Document Line Item Number")]
        [VisibleInListView(true), DetailViewLayout(LayoutColumnPosition.Left, "CERTEX", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error, TargetCriteria = "Type.Code in ('C057','C079','C082','C085','C640','C644','C678','L100','N853')", CustomMessageTemplate = "Obavezan podatak za CERTEX odobrenja.")]
        public int DocumentLineItemNumber
        {
            get
            {
                return _DocumentLineItemNumber;
            }
            set
            {
                SetPropertyValue(nameof(DocumentLineItemNumber), ref _DocumentLineItemNumber, value);
            }
        }
        private string _IssuingAuthorityName;

        [XafDisplayName("IssuingAuthorityName"), ToolTip("Issuing Authority Name")]
        [VisibleInListView(false)]
        [Size(70)]
        public string IssuingAuthorityName
        {
            get
            {
                return _IssuingAuthorityName;
            }
            set
            {
                SetPropertyValue(nameof(IssuingAuthorityName), ref _IssuingAuthorityName, value);
            }
        }
        private DateTime _DateOfValidity;

        // DateTime is not nullable, so an unset date reads as DateTime.MinValue rather than null,
        // and no rule requires it.
        [XafDisplayName("DateOfValidity"), ToolTip("Date Of Validity")]
        [VisibleInListView(false)]
        public DateTime DateOfValidity
        {
            get
            {
                return _DateOfValidity;
            }
            set
            {
                SetPropertyValue(nameof(DateOfValidity), ref _DateOfValidity, value);
            }
        }
        // For the same nine types, NP0193 on the class needs Quantity above 0 and a non-empty unit
        // code. This required rule covers the same nine, so a missing unit fails both rules.
        private RDMeasurementUnitAndQualifier _MeasurementUnitAndQualifier;

        [XafDisplayName("MeasurementUnitAndQualifier"), ToolTip("MeasurementUnitAndQualifier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "CERTEX", 0)]
        [VisibleInListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error, TargetCriteria = "Type.Code in ('C057','C079','C082','C085','C640','C644','C678','L100','N853')", CustomMessageTemplate = "Obavezan podatak za CERTEX odobrenja.")]
        public RDMeasurementUnitAndQualifier MeasurementUnitAndQualifier
        {
            get
            {
                return _MeasurementUnitAndQualifier;
            }
            set
            {
                SetPropertyValue(nameof(MeasurementUnitAndQualifier), ref _MeasurementUnitAndQualifier, value);
            }
        }
        private decimal _Quantity;
        // NP0207 ties this value to the owning item. With unit 'KGM ' (trimmed to KGM) and NetMass
        // 12.5, a Quantity of 12.5 passes. If the unit instead matches
        // SupplementaryUnitsMeasurementUnit.Code, Quantity must equal SupplementaryUnits; only the
        // KGM branch trims the code. L049, L050 and L065 are checked by NP0207 but not by NP0193.
        // The column keeps six fractional digits, and the format drops trailing zeros, so 1.500000
        // shows as 1.5.
        [XafDisplayName("Quantity"), ToolTip("Quantity")]
        [ModelDefault("DisplayFormat", "{0:0.######}"), ModelDefault("EditMask", "n6")]
        [DetailViewLayout(LayoutColumnPosition.Left, "CERTEX", 0)]
        [VisibleInListView(true)]
        [DbType("decimal(16,6)")]
        public decimal Quantity
        {
            get
            {
                return _Quantity;
            }
            set
            {
                SetPropertyValue(nameof(Quantity), ref _Quantity, value);
            }
        }
        private Currency _Currency;
        // Currency and Amount are optional and hidden from list views; no rule in this class reads
        // them.
        [XafDisplayName("Currency"), ToolTip("Currency")]
        [VisibleInListView(false)]
        public Currency Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                SetPropertyValue(nameof(Currency), ref _Currency, value);
            }
        }
        private decimal _Amount;
        [XafDisplayName("Amount"), ToolTip("Amount")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [VisibleInListView(false)]
        public decimal Amount
        {
            get
            {
                return _Amount;
            }
            set
            {
                SetPropertyValue(nameof(Amount), ref _Amount, value);
            }
        }

        // Owning item; the class rules NP0195 and NP0207 navigate through it, so they depend on it
        // being set.
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;

        // XPO pairs this reference with the item-side collection that carries the same association
        // name.
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5GoodsShipmentItemSupportingDocument")]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }

    }
}

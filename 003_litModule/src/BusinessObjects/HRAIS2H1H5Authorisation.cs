/*
 * Models an authorisation (type, reference number and holder) that XPO stores under either a
 * declaration header or a goods shipment item, and attaches save-time validation rules to it. The
 * properties only store values, and all checking is declarative. Several class-level rules come in
 * pairs. The -hd variant reaches the importer and representative directly through
 * HRAIS2H1H5Header, and the -gdi variant reaches the same header through the item's GoodsShipment.
 * The TargetCriteria of the class-level rules limit them to declarations whose header DataSet code
 * is H1 to H5, I1 or I2. Every rule in the file reports as a warning rather than an error.
 */
using System;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    // Each class-level criteria rule uses IIf(type in list, check, true), so authorisations of any
    // other type pass. For C506 and C514 (NP0157) and for 4ODM (NP0158), the holder's EORI must
    // equal the representative's or the importer's. For C601 (NP0165) and the NP0156 code list, it
    // must equal the importer's. The EORI rule requires the holder to have a non-empty EORI.
    // NP0032 requires C626 and C627 to sit on an item with no header link. For example, a C601
    // authorisation whose holder EORI differs from the importer's raises NP0165 on save.
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Authorisation")]
    [RuleCriteria("HRAIS2H1H5-NP0157-hd", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'), HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Importer.EORI ,true)"
         , Name = "NP0157", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
         TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0157-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'), HolderOfTheAuthorisation.EORI == HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.Importer.EORI ,true)"
         , Name = "NP0157", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
         TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0158-hd", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Importer.EORI , true)"
         , Name = "NP0158", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
         TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0158-gdi", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.Importer.EORI ,true)"
         , Name = "NP0158", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
         TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0165-hd", DefaultContexts.Save, "IIf(Type.Code in ('C601'),HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Importer.EORI ,true)"
         , Name = "NP0165", CustomMessageTemplate =
             "Za zahtjevani postupak 51 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000).",
         TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-Authorisation-HolderOfTheAuthorisation-EORI-R", DefaultContexts.Save, "Not IsNullOrEmpty(HolderOfTheAuthorisation.EORI)"
         , Name = "EORI", CustomMessageTemplate =
             "Nositelj odobrenja mora imati upisan EORI broj.",
         TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0156-hd", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2H1H5Header.Importer.EORI,true)"
         , Name = "NP0156", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika.",
         TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0156-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.Importer.EORI,true)"
         , Name = "NP0156", CustomMessageTemplate =
             "Deklarirano odobrenje ne glasi na uvoznika.",
         TargetCriteria = "HRAIS2H1H5GoodsShipmentItem.GoodsShipment.HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2H1H5-NP0032", DefaultContexts.Save, "IIf(Type.Code in ('C626','C627'),not IsNull(HRAIS2H1H5GoodsShipmentItem) && isNull(HRAIS2H1H5Header),true)"
        , Name = "NP0032", CustomMessageTemplate =
            "Ako je u PE 1212002 deklarirana šifra C626 (BTI odobrenje) i C627 (BOI odobrenje) onda ista mora biti unesena na nivou stavke i ne smije biti navedena na nivou glave.",
        TargetCriteria = "HRAIS2H1H5Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    public class HRAIS2H1H5Authorisation : BaseObject
    {
        public HRAIS2H1H5Authorisation(Session session) : base(session) { }

        // Evaluated by XPO from the alias (Type as text, ' - ', then ReferenceNumber) and hidden
        // from list and detail views.
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName
        {
            get { return ((String)(EvaluateAlias("DisplayName"))); }
        }

        // The type's Code decides which class-level rules and which ReferenceNumber pattern apply.
        // The field is required, but a missing value only produces a warning.
        RDAuthorisationType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAuthorisationType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue<RDAuthorisationType>("Type", ref _Type, value);
            }
        }

        // NP0022 applies only to C626 authorisations attached to an item. The number must be ZZBTI
        // followed by exactly 29 letters or digits, 34 characters in all, which fits Size(35). A
        // ZZBTI number with 28 trailing characters, or one containing a hyphen, is flagged.
        String _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2H1H5-NP0022-suppdoc", DefaultContexts.Save, @"^\b((ZZBTI){1}[0-9a-zA-Z]{29}){1}\b$", Name = "NP0022", CustomMessageTemplate = "Podatak u polju Authorisation.Reference number mora biti upisano u sljedećem formatu: ZZBTIan..29", TargetCriteria = "HRAIS2H1H5GoodsShipmentItem != null && Type.Code in ('C626')", ResultType = ValidationResultType.Warning)]
        [Size(35)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue("ReferenceNumber", ref _ReferenceNumber, value);
            }
        }

        // Its EORI is the value every class-level rule compares with the importer's or
        // representative's EORI. A holder without an EORI trips the EORI rule when the
        // authorisation sits on a qualifying header.
        Party _HolderOfTheAuthorisation;
        [XafDisplayName("HolderOfTheAuthorisation")]
        [ToolTip("Holder Of The Authorisation")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public Party HolderOfTheAuthorisation
        {
            get
            {
                return _HolderOfTheAuthorisation;
            }
            set
            {
                SetPropertyValue<Party>("HolderOfTheAuthorisation", ref _HolderOfTheAuthorisation, value);
            }
        }

        // Stored and shown as a plain flag; nothing in this class reads it.
        Boolean _PropagateToItems;
        [XafDisplayName("PropagateToItems")]
        [ToolTip("Propagate To Items")]
        public Boolean PropagateToItems
        {
            get
            {
                return _PropagateToItems;
            }
            set
            {
                SetPropertyValue("PropagateToItems", ref _PropagateToItems, value);
            }
        }

        // Set when the authorisation is declared at header level. The -hd rules, NP0165 and the
        // EORI rule navigate through this reference. NP0032 requires it to be null for C626 and
        // C627.
        HRAIS2H1H5Header _HRAIS2H1H5;
        [Association("HRAIS2H1H5Header - HRAIS2H1H5Authorisation")]
        [Browsable(false)]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get
            {
                return _HRAIS2H1H5;
            }
            set
            {
                SetPropertyValue<HRAIS2H1H5Header>("HRAIS2H1H5Header", ref _HRAIS2H1H5, value);
            }
        }

        // Set when the authorisation is declared on an item. The -gdi rules reach the header
        // through this item's GoodsShipment, and NP0022 and NP0032 test whether it is null.
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5Authorisation")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue<HRAIS2H1H5GoodsShipmentItem>("HRAIS2H1H5GoodsShipmentItem", ref _GoodsShipmentItem, value);
            }
        }
    }
}

/*
 * Persistent XPO object for one authorisation, attached either at header level through
 * HRAIS2I2Header or at item level through HRAIS2I2GoodsShipmentItem. It needs a Type, a
 * ReferenceNumber and a holder Party before it saves. Its class-level RuleCriteria checks run on
 * save as warnings only, and only when the owning header's DataSet code is H1 to H5, I1 or I2.
 * Each wraps its test in IIf(Type.Code in (...), test, true), so authorisations of other types
 * pass. Three rules come in pairs: the -hd variant reads the header directly, and the -gdi variant
 * reaches it through the item's GoodsShipment.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    // NP0032 requires C626 and C627 authorisations to sit on an item with no header link, so
    // Type.Code 'C626' with HRAIS2I2Header set and no item yields false and a warning. NP0156 and
    // NP0165 require the holder's EORI to equal the importer's. NP0157, for C506 and C514,
    // compares it with the representative's EORI when RepresentativeStatus.Code is 3 and with the
    // importer's otherwise, so status 3 with a holder matching only the importer warns. NP0158,
    // for 4ODM, accepts a match with either party. Every rule reports its message against
    // ReferenceNumber and HolderOfTheAuthorisation.
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Authorisation")]
    [RuleCriteria("HRAIS2I2-NP0032", DefaultContexts.Save, "IIf(Type.Code in ('C626','C627'),not IsNull(HRAIS2I2GoodsShipmentItem) && isNull(HRAIS2I2Header),true)", Name = "NP0032",
        CustomMessageTemplate = "Ako je u PE 1212002 deklarirana šifra C626 (BTI odobrenje) i C627 (BOI odobrenje) onda ista mora biti unesena na nivou stavke i ne smije biti navedena na nivou glave.",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0156-hd", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Importer.EORI,true)", Name = "NP0156",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika.",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0156-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C019','C512','C515','C516','C990','D019','N990','40R1','C504'),HolderOfTheAuthorisation.EORI == HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.Importer.EORI,true)", Name = "NP0156",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika.",
        TargetCriteria = "HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0157-hd", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'),Iif(HRAIS2I2Header.RepresentativeStatus.Code == 3, HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Representative.EORI, HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Importer.EORI) ,true)", Name = "NP0157",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0157-gdi", DefaultContexts.Save, "IIf(Type.Code in ('C506', 'C514'),Iif(HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.RepresentativeStatus.Code == 3, HolderOfTheAuthorisation.EORI == HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.Representative.EORI, HolderOfTheAuthorisation.EORI == HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.Importer.EORI) ,true)", Name = "NP0157",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
        TargetCriteria = "HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0158-hd", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Importer.EORI ,true)", Name = "NP0158",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0158-gdi", DefaultContexts.Save, "IIf(Type.Code in ('4ODM'),HolderOfTheAuthorisation.EORI == HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.Representative.EORI || HolderOfTheAuthorisation.EORI == HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.Importer.EORI ,true)", Name = "NP0158",
        CustomMessageTemplate = "Deklarirano odobrenje ne glasi na uvoznika ili zastupnika.",
        TargetCriteria = "HRAIS2I2GoodsShipmentItem.GoodsShipment.HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I2-NP0165-hd", DefaultContexts.Save, "IIf(Type.Code in ('C601'),HolderOfTheAuthorisation.EORI == HRAIS2I2Header.Importer.EORI ,true)", Name = "NP0165",
        CustomMessageTemplate = "Za zahtjevani postupak 51 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000).",
        TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", ResultType = ValidationResultType.Warning)]
    public class HRAIS2I2Authorisation : BaseObject
    {
        // XPO constructor; the session passed in handles loading and saving this object.
        public HRAIS2I2Authorisation(Session session) : base(session) { }

        // Evaluates the PersistentAlias, which joins Type and ReferenceNumber with ' - '.
        // DefaultProperty makes it the object's caption, so renaming it means changing the
        // EvaluateAlias string and DefaultProperty too.
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        // Required on save; its Code drives every class-level rule and the ReferenceNumber format
        // check.
        private RDAuthorisationType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAuthorisationType Type
        {
            get { return _Type; }
            // The property name is passed as a string here, so it must follow any rename of Type
            // to keep change notifications correct.
            set { SetPropertyValue("Type", ref _Type, value); }
        }

        private string _ReferenceNumber;
        // Warning-only format check for item-level C626 authorisations: 'ZZBTI' followed by
        // exactly 29 letters or digits, 34 characters in all, within Size(35). 'ZZBTI' plus 28
        // characters warns.
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("HRAIS2I2-NP0022-suppdoc", DefaultContexts.Save, "^\\b((ZZBTI){1}[0-9a-zA-Z]{29}){1}\\b$", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Podatak u polju Authorisation.Reference number mora biti upisano u sljedećem formatu: ZZBTIan..29", Name = "NP0022", TargetCriteria = "HRAIS2I2GoodsShipmentItem != null && Type.Code in ('C626')")]
        [Size(35)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        private Party _HolderOfTheAuthorisation;
        // The rules NP0156, NP0157, NP0158 and NP0165 compare this party's EORI against the
        // importer or representative.
        [XafDisplayName("HolderOfTheAuthorisation")]
        [ToolTip("Holder Of The Authorisation")]
        [RuleRequiredField(DefaultContexts.Save)]
        public Party HolderOfTheAuthorisation
        {
            get { return _HolderOfTheAuthorisation; }
            set { SetPropertyValue("HolderOfTheAuthorisation", ref _HolderOfTheAuthorisation, value); }
        }

        private bool _PropagateToItems;
        [XafDisplayName("PropagateToItems")]
        [ToolTip("Propagate To Items")]
        public bool PropagateToItems
        {
            get { return _PropagateToItems; }
            set { SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value); }
        }

        // Header end of the header–authorisation association, read by NP0032 and the -hd rules.
        // The backing field name differs from the property name, and the SetPropertyValue string
        // must match the property, not the field.
        private HRAIS2I2Header _HRAIS2I2;
        [Association("HRAIS2I2Header - HRAIS2I2Authorisation")]
        [Browsable(false)]
        public HRAIS2I2Header HRAIS2I2Header
        {
            get { return _HRAIS2I2; }
            set { SetPropertyValue("HRAIS2I2Header", ref _HRAIS2I2, value); }
        }

        // Item end of the item–authorisation association. The -gdi rules walk from here through
        // GoodsShipment to the header, and NP0032 requires this link for C626 and C627.
        private HRAIS2I2GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2I2GoodsShipmentItem - HRAIS2I2Authorisation")]
        [Browsable(false)]
        public HRAIS2I2GoodsShipmentItem HRAIS2I2GoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue("HRAIS2I2GoodsShipmentItem", ref _GoodsShipmentItem, value); }
        }
    }
}

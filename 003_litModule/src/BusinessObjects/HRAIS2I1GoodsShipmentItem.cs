/*
 * Holds one goods item of a declaration as a persistent XPO object, with its procedure codes,
 * origin countries, commodity code, masses, invoiced amount and owned child collections. The
 * class-level rule attributes run on save and check how the item's procedures, authorisations and
 * additional information agree with the header. Assigning a header through HRAIS2I1Header numbers
 * the item after its siblings and copies the shipment link and procedure codes from the header.
 * Saving first refreshes the header totals and then drops TARIC additional codes that have no
 * Code. Deleting detaches invoice items and renumbers the remaining items of the shipment.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp.SystemModule;

namespace lit.Module.BusinessObjects {
    // Every rule here runs in the Save context, and its TargetCriteria limits it to headers whose
    // DataSet.Code is in the listed set. Most rules use Iif(condition, check, true), so they fail
    // only when the condition holds and the check is false. NP0092, NP0093 and NP0124 join the two
    // procedure codes as strings: RequestedProcedure.Code '40' and PreviousProcedure.Code '51'
    // give '4051', which is then looked up in the list. Rules that read
    // HRAIS2I1Header.Authorisation count the header's authorisations. NP0151 and NP0153 read this
    // item's own Authorisation collection. NP0113 passes when either the shipment's or the item's
    // GrossMass is positive, but NetMass must always be positive.
    [XafDisplayName("GoodsShipmentItem")]
    [DefaultProperty("DeclarationGoodsItemNumber")]
    [RuleCriteria("HRAIS2I1-NP0045", DefaultContexts.Save, @"CountryOfOrigin != null || CountryOfPreferentialOrigin != null", Name = "NP0045",
        CustomMessageTemplate = "PE1608 Zemlja podrijetla ILI PE1609 Zemlja povlaštenog podrijetla uvijek mora biti popunjena za skup podataka H1, H3, H4 i H5.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1')", SkipNullOrEmptyValues = false,
        UsedProperties = "CountryOfOrigin", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0085-gdi", DefaultContexts.Save, @"PreviousDocument[Not Type.Code in ('7DH2', '7DH3', '7DH4', '7DI1', '7DI2', '7DBC', 'N355', 'N821', 'N822', 'N820', 'N825','N337')].Count() = 0", Name = "NP0085",
        CustomMessageTemplate = "Za skup podataka I1 i I2 može se deklarirati u PE 1201002 samo šifre slijedećih dokumenata: 7DH2, 7DH3, 7DH4, 7DI1, 7DI2, 7DBC, N355, N821, N822, N820, N825 i N337.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('I1', 'I2')", UsedProperties = "PreviousDocument", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0089-gdi", DefaultContexts.Save, "Iif(RequestedProcedure.Code in ('46','48'), HRAIS2I1Header.Authorisation[Type.Code = 'C019'].Count() > 0, true)",
        Name = "NP0089", CustomMessageTemplate = "Ako je u polju PE 1109001 Zatraženi postupak unesena šifra =46 ili 48, onda u PE 12 012 002 Vrsta odobrenja mora biti unesena šifra C019 .",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "HRAIS2I1Header.Authorisation",
        SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0090-gdi", DefaultContexts.Save, "Iif(RequestedProcedure.Code = '51' || PreviousProcedure.Code in ('51', '54'), HRAIS2I1Header.Authorisation[Type.Code = 'C601'].Count() = 1, true)",
        Name = "NP0090", CustomMessageTemplate = "Ako je u PE 1109001 Zatraženi postupak ili u PE 11 09 002 Prethodni postupak unesena šifra = 51, ili ako je u PE 11 09 002 Prethodni postupak unesena šifra = 54,onda u PE 12 012 002 Vrsta odobrenja točno JEDNOM šifra C601 za tip odobrenja IPO.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I1Header.Authorisation",
        SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0091-gdi", DefaultContexts.Save, "Iif(RequestedProcedure.Code in ('61', '63', '68') && PreviousProcedure.Code in ('21'), HRAIS2I1Header.Authorisation[Type.Code = 'C019'].Count() = 1, true)",
        Name = "NP0091", CustomMessageTemplate = "Ako je u PE 1109001 Zatraženi postupak unesena šifra = 61, 63 ili 68, a u PE 11 09 002 Prethodni postupak unesena šifra = 21, onda u PE 12 012 002 Vrsta odobrenja točno JEDNOM šifra C019 za tip odobrenja OPO.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I1Header.Authorisation",
        SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0092-gdi", DefaultContexts.Save, "Iif(RequestedProcedure.Code + PreviousProcedure.Code in ('4051', '4251', '4054', '4254', '4451', '4454', '4551', '4554', '5151', '5351', '5354', '7151', '7154') && AdditionalProcedure.Count() = 0, AdditionalInformation[Code in ('00700','00800')].Count() = 1, true)",
        Name = "NP0092", CustomMessageTemplate = @"Ako je u PE 11 09 Postupak unesena jedan od sljedećih šifri: 4051, 4251, 4054, 4254, 4451, 4454, 4551, 4554, 5151, 5351, 5354, 7151 ili 7154 i ako je PE 11 10 000 Dodatni postupak nepopunjeno(prazno) onda u PE 12 02 008 Dodatni podaci oznaka mora biti unesena oznaka 00700 ili 00800.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "AdditionalInformation",
        SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0093-gdi", DefaultContexts.Save, "Iif(RequestedProcedure.Code + PreviousProcedure.Code in ('4053', '4253', '4453', '5153', '5353','7153'), AdditionalInformation[Code = '00900'].Count() = 1, true)",
        Name = "NP0093", CustomMessageTemplate = "Ako je u PE 11 09 Postupak unesena jedan od sljedećih šifri: 4053, 4253, 4453, 5153, 5353 ili 7153 onda u PE 12 02 008 Dodatni podaci oznaka mora biti unesena oznaka 00900.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "AdditionalInformation",
        SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0106-gdi", DefaultContexts.Save, "Iif(HRAIS2I1Header.Authorisation[Type.Code in ('C517','C518','C519','C600')].Count() > 0,RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71',true)",
        Name = "NP0106", CustomMessageTemplate = "Za odobrenje u PE 12 12 002 Odobrenje Vrsta C600, C517, C518 ili C519 prethodni ili zatraženi postupak mora biti 71.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure ", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0151-gdi", DefaultContexts.Save, "Authorisation[Type.Code in ('C019','C506','C512','C514','C515','C516','C517','C518','C519','C601','C990','D019','N990','4ODM','40R1')].Count() = 0",
        Name = "NP0151", CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini stavke deklaracije nije dozvoljeno deklarirati šifre:'C019' 'C506' 'C512' 'C514' 'C515' 'C516' 'C517' 'C518' 'C519' 'C601' 'C990' 'D019' 'N990', '4ODM','40R1'. Odobrenje se deklarira na razini glave deklaracije.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "Authorisation", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0113-gdi", DefaultContexts.Save, "(GoodsShipment.GrossMass > 0 || GrossMass > 0) && NetMass > 0",
        Name = "NP0113", CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa na nivou pošiljke ili stavke i u PE 18 01 Neto masa mora biti veća od nule.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "GrossMass,NetMass", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0117-gdi", DefaultContexts.Save, @"Iif(HRAIS2I1Header.AdditionalDeclarationType.Code = 'O' && AdditionalProcedure[Procedure.Code = '1ND'].Count() > 0, RequestedProcedure.Code = '40' && PreviousProcedure.Code = '51',true)",
        Name = "NP0117", CustomMessageTemplate = "Ako je u PE 11 02 000 Vrsta dodatne deklaracije unesena oznaka O, i u PE 11 10 000 Dodatni postupak unesena šifra 1ND, onda u PE 11 09 Postupak mora biti unesena oznaka 4051",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "RequestedProcedure, PreviousProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0118-gdi", DefaultContexts.Save, "Iif((RequestedProcedure.Code = '53' || PreviousProcedure.Code = '53') && RequestedProcedure.Code <> PreviousProcedure.Code, HRAIS2I1Header.Authorisation[Type.Code in ('C516')].Count() = 1,true)",
        Name = "NP0118", CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra 53, a u PE 11 09 002 Prethodni postupak šifra različita od 53, ili Ako je u PE 11 09 001 Zatraženi postupak unesena šifra različita od 53, a u PE 11 09 002 Prethodni postupak šifra 53, onda u PE 12 12 001 mora biti točno jednom unesena šifra C516.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I1Header.Authorisation", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0121-gdi", DefaultContexts.Save, "Iif(GoodsShipment.AdditionalInformation[Code in ('DT003')].Count() > 0 , PreviousProcedure.Code in ('51', '54'),true)",
        Name = "NP0121", CustomMessageTemplate = "Ako je u PE 12 02 000 000 Dodatni podaci unesena šifra = DT003, onda u PE 11 09 002 000 mora biti upisana šifra 51 ili 54.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "PreviousProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0124-gdi", DefaultContexts.Save, @"Iif(RequestedProcedure.Code + PreviousProcedure.Code in ('4051', '4251', '4054', '4254', '5351', '5354', '7151', '7154') && AdditionalProcedure[Procedure.Code = 'F44'].Count() > 0, AdditionalInformation[Code = 'DT003'].Count() = 1, true)",
        Name = "NP0124", CustomMessageTemplate = "Ako je u PE 11 09 unesene oznake 4051, 4251, 4054, 4254, 5351, 5354, 7151 ili 7154 i ako je u PE 11 10 000 000 Dodatni postupak unesena oznaka F44 onda u PE 12 02 008 000 mora biti točno jedanput unesena oznaka DT003",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "RequestedProcedure, PreviousProcedure, AdditionalInformation, AdditionalProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0125-gdi", DefaultContexts.Save, "Iif(HRAIS2I1Header.AdditionalDeclarationType.Code = 'O' && RequestedProcedure.Code = '40' && PreviousProcedure.Code = '51', AdditionalProcedure[Procedure.Code = '1ND'].Count() > 0, true)",
        Name = "NP0125", CustomMessageTemplate = @"Ako je u PE 11 02 000 000 Vrsta dodatne deklaracije unesena oznaka „O“, i ako je u PE 11 09 unesena oznaka 4051, onda u PE 11 10 000 Dodatni postupak mora biti unesena šifra 1ND.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "RequestedProcedure, PreviousProcedure, AdditionalProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0126-gdi", DefaultContexts.Save, "Iif(HRAIS2I1Header.AdditionalDeclarationType.Code = 'O' && RequestedProcedure.Code = '40' && PreviousProcedure.Code = '53', AdditionalProcedure[Procedure.Code = 'D51'].Count() > 0, true)",
        Name = "NP0126", CustomMessageTemplate = @"Ako je u PE 11 02 000 000 Vrsta dodatne deklaracije unesena oznaka „O“, i ako je u PE 11 09 unesena oznaka 4053, onda u PE 11 10 000 Dodatni postupak mora biti unesena šifra D51.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "RequestedProcedure, PreviousProcedure, AdditionalProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0127-gdi", DefaultContexts.Save, "Iif(AdditionalInformation[Code in ('00700','00800')].Count() > 0 , AdditionalInformation[Code in ('DT003')].Count() = 0 ,true)",
        Name = "NP0127", CustomMessageTemplate = "Ako je u PE 12 02 008 Dodatni podaci unesena oznaka „00700“ ili „00800“ onda u PE 12 02 008 ne smije biti upisana šifra DT003.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')", UsedProperties = "AdditionalInformation", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0135-gdi", DefaultContexts.Save, "Iif((RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71') && RequestedProcedure.Code <> PreviousProcedure.Code, HRAIS2I1Header.Authorisation[Type.Code in ('C600','C517','C518','C519')].Count() = 1,true)",
        Name = "NP0135", CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra 71 i u polje 11 09 002 Prethodni postupak unesena šifra različita od 71 Ili Ako je u polju 11 09 001 Zatraženi postupak unesena šifra različita od 71, a u polju 11 09 002 Prethodni postupak unesena šifra 71, Onda u PE 12 12 001 mora biti točno jednom unesena šifra C517, C518 i C519.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I1Header.Authorisation", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP0153-gdi", DefaultContexts.Save, @"Authorisation[Type.Code = 'C100'].Count() = 0",
        Name = "NP0153", CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini stavke deklaracije nije dozvoljeno deklarirati šifru C100. Odobrenje se deklarira kao Priloženi dokument na razini stavke.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "Authorisation", ResultType = ValidationResultType.Error)]
    [RuleCriteria("HRAIS2I1-NP001-gdi", DefaultContexts.Save, "ToInt(DeclarationGoodsItemNumber) <= HRAIS2I1Header.HRAIS2I1GoodsShipmentItem.Count()",
        Name = "NP0001", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.",
        TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", ResultType = ValidationResultType.Error)]
    public class HRAIS2I1GoodsShipmentItem : BaseObject {
        // Holds the item number as text of width 3, right-aligned, as produced by
        // string.Format("{0,3}", n): 7 becomes "  7". The HRAIS2I1Header setter and OnDeleting
        // write it.
        private string _DeclarationGoodsItemNumber;
        private string _ReferenceNumberUCR;
        private RDProcedureRequested _RequestedProcedure;
        private RDPreviousProcedure _PreviousProcedure;
        private Party _Exporter;
        private Country _CountryOfOrigin;
        private Country _CountryOfPreferentialOrigin;
        private Country _CountryOfDispatch;
        private string _DescriptionOfGoods;
        private string _CUSCode;
        private TARICGoodsNomenclature _CommodityCode;
        private float _GrossMass;
        private float _NetMass;
        private RDMeasurementUnitAndQualifier _SupplementaryUnitsMeasurementUnit;
        private float _SupplementaryUnits;
        // Kept as decimal rather than float, so invoiced amounts avoid binary rounding, unlike the
        // mass and unit fields above.
        private decimal _ItemAmountInvoiced;
        private HRAIS2I1GoodsShipment _GoodsShipment;
        // Backing field of the HRAIS2I1Header property; its name differs from the property name.
        private HRAIS2I1Header _HRAIS2I1;
        // XPO objects are bound to the Session they are created in, and every object looked up or
        // created in this class uses that same session.
        public HRAIS2I1GoodsShipmentItem(Session session)
            : base(session) {
        }
        // XPO calls this only for newly created objects, not for objects loaded from the database,
        // so it is the place for new-object defaults.
        public override void AfterConstruction() {
            base.AfterConstruction();
            HRAIS2I1Header h = HRAIS2I1Header;
        }
        protected override void OnDeleted() {
            base.OnDeleted();
        }
        // OnDeleting runs before the deletion is committed. Each linked invoice item stays but has
        // its GoodsShipmentItem cleared. The ToArray snapshot is needed because clearing the
        // reference removes the invoice item from InvoiceItems through the association, and
        // changing a collection while enumerating it would throw.
        protected override void OnDeleting() {
            base.OnDeleting();
            foreach (var item in InvoiceItems.ToArray()) item.GoodsShipmentItem = null;
            // Counter for the renumbering below. For example, with items "  1", "  2" and "  3",
            // deleting "  2" renumbers the others to "  1" and "  2".
            int i = 1;
            // Renumbers the remaining items of the shipment from 1 in collection order, skipping
            // only this item, so the deleted position leaves no gap. Items already marked deleted
            // are not filtered here, unlike the numbering in the HRAIS2I1Header setter, so they
            // would take a number too. Nothing is renumbered when GoodsShipment is null.
            if (GoodsShipment != null) foreach (var item in GoodsShipment.GoodsShipmentItem.Where(x => x != this)) { item.DeclarationGoodsItemNumber = string.Format("{0,3}", i); i++; }
        }
        // UpdateTotals on the header runs before base.OnSaving, so the header's totals are
        // recalculated on each item save. It is skipped when the shipment or its header is
        // missing.
        protected override void OnSaving() {
            if(GoodsShipment!=null && GoodsShipment.HRAIS2I1Header != null) GoodsShipment.HRAIS2I1Header.UpdateTotals();
            base.OnSaving();
            // Removes TARIC additional code rows whose Code is still null, so empty rows are not
            // saved. The ToArray copy lets Remove change the collection while the filtered list is
            // walked.
            foreach (var c in TARICAdditionalCode.Select(x => (HRAIS2I1TARICAdditionalCode)x).Where(x => x.Code == null).ToArray()) TARICAdditionalCode.Remove(c);
        }

        // Evaluates the PersistentAlias expression, which is just the item number, so the caption
        // keeps the padding ("  3"). Being an alias, it can also be used in criteria and sorting
        // on the database side. It is hidden in list and detail views.
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName {
            get {
                return ((string)(EvaluateAlias("DisplayName")));
            }
        }
        #region Header
        // Disabled in the detail view, so users cannot type the number; it changes only through
        // the header setter and deletion renumbering. NonCloneable keeps a cloned item from
        // carrying over the same number, which would repeat it. NP0001 compares ToInt of this
        // value with the header's item count.
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [Appearance("DeclarationGoodsItemNumberDisabled", Context = "HRAIS2I1GoodsShipmentItem_DetailView", AppearanceItemType = "ViewItem", Enabled = false)]
        [NonCloneable]
        public string DeclarationGoodsItemNumber {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue("DeclarationGoodsItemNumber", ref _DeclarationGoodsItemNumber, value); }
        }
        // Size(35) sets the database column length and the maximum the editor accepts.
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [Size(35)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ReferenceNumberUCR {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue("ReferenceNumberUCR", ref _ReferenceNumberUCR, value); }
        }
        // Aggregated makes these authorisations owned by the item, so they are deleted with it and
        // edited inside its views. Rules NP0151 and NP0153 forbid some Type codes in this
        // item-level list. Most authorisation checks read the header's collection instead.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1Authorisation")]
        [Aggregated]
        public XPCollection<HRAIS2I1Authorisation> Authorisation {
            get {
                return GetCollection<HRAIS2I1Authorisation>("Authorisation");
            }
        }
        // Required on save. A new value is copied from the header whenever HRAIS2I1Header is
        // assigned, which overwrites any earlier choice. Its Code is compared alone and also
        // joined with PreviousProcedure.Code in the class rules.
        [XafDisplayName("RequestedProcedure")]
        [ToolTip("Requested Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField]
        public RDProcedureRequested RequestedProcedure {
            get { return _RequestedProcedure; }
            set { SetPropertyValue("RequestedProcedure", ref _RequestedProcedure, value); }
        }
        // Required on save and copied from the header together with RequestedProcedure. Several
        // rules apply only when the two codes differ, for example '53' against anything else in
        // NP0118.
        [XafDisplayName("PreviousProcedure")]
        [ToolTip("Previous Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField]
        public RDPreviousProcedure PreviousProcedure {
            get { return _PreviousProcedure; }
            set { SetPropertyValue("PreviousProcedure", ref _PreviousProcedure, value); }
        }
        // The HRAIS2I1Header setter adds one entry when the header has an AdditionalProcedure.
        // Rules NP0092, NP0117, NP0124, NP0125 and NP0126 test this list for emptiness or for
        // particular Procedure.Code values.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalProcedure")]
        [Aggregated]
        public XPCollection<HRAIS2I1AdditionalProcedure> AdditionalProcedure {
            get {
                return GetCollection<HRAIS2I1AdditionalProcedure>("AdditionalProcedure");
            }
        }
        // Owned child list (Aggregated), so its entries are deleted with the item.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalSupplyChainActor")]
        [Aggregated]
        public XPCollection<HRAIS2I1AdditionalSupplyChainActor> AdditionalSupplyChainActor {
            get {
                return GetCollection<HRAIS2I1AdditionalSupplyChainActor>("AdditionalSupplyChainActor");
            }
        }
        #endregion
        #region Detail
        [XafDisplayName("Exporter")]
        [ToolTip("Exporter")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public Party Exporter {
            get { return _Exporter; }
            set { SetPropertyValue("Exporter", ref _Exporter, value); }
        }
        // NP0045 requires this or CountryOfPreferentialOrigin to be set for the listed data sets;
        // either one alone is enough.
        [XafDisplayName("CountryOfOrigin")]
        [ToolTip("Country Of Origin")]
        public Country CountryOfOrigin {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue("CountryOfOrigin", ref _CountryOfOrigin, value); }
        }
        // Alternative to CountryOfOrigin under rule NP0045; leaving both null fails the save for
        // the listed data sets.
        [XafDisplayName("CountryOfPreferentialOrigin")]
        [ToolTip("Country Of Preferential Origin")]
        public Country CountryOfPreferentialOrigin {
            get { return _CountryOfPreferentialOrigin; }
            set { SetPropertyValue("CountryOfPreferentialOrigin", ref _CountryOfPreferentialOrigin, value); }
        }
        // InvertResult turns the required-field rule around, so the save fails when a value is
        // present. The field must stay empty on the item.
        [XafDisplayName("CountryOfDispatch")]
        [ToolTip("Country Of Dispatch")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField("HRAIS2I1-NP0044-item", DefaultContexts.Save, Name = "NP0044",
            CustomMessageTemplate = "PE 1606 Zemlja otpreme popunjava se na razini pošiljke.", InvertResult = true, ResultType = ValidationResultType.Error)]
        public Country CountryOfDispatch {
            get { return _CountryOfDispatch; }
            set { SetPropertyValue("CountryOfDispatch", ref _CountryOfDispatch, value); }
        }
        // Size(512) sets the column length. The RowCount model default shows a two-line editor in
        // views.
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string DescriptionOfGoods {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue("DescriptionOfGoods", ref _DescriptionOfGoods, value); }
        }
        // Size(9) limits the stored code to nine characters.
        [XafDisplayName("CUSCode")]
        [ToolTip("CUSCode")]
        [Size(9)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string CUSCode {
            get { return _CUSCode; }
            set { SetPropertyValue("CUSCode", ref _CUSCode, value); }
        }
        // Required only when the header reached through GoodsShipment has one of the listed data
        // set codes. Other data sets may leave it empty.
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        [RuleRequiredField(Name = "HRAIS2I1-NP0087", TargetCriteria = "GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1')", CustomMessageTemplate = "PE 1809 Oznaka robe (nivo stavke) obavezna za skup podataka H1, H3, H4, H5 i I1.", ResultType = ValidationResultType.Error)]
        public TARICGoodsNomenclature CommodityCode {
            get { return _CommodityCode; }
            set {
                SetPropertyValue("CommodityCode", ref _CommodityCode, value);
                // Runs only for edits, not while XPO loads or saves the object, so stored data is
                // never overwritten on load. When the chosen commodity has a non-blank suc, that
                // value is used as the key to look up the measurement unit, which then replaces
                // the current one. Clearing the commodity leaves the unit unchanged.
                if (!IsLoading && !IsSaving && value != null && !string.IsNullOrWhiteSpace(value.suc)) {
                    SupplementaryUnitsMeasurementUnit = (RDMeasurementUnitAndQualifier)Session.GetObjectByKey(typeof(RDMeasurementUnitAndQualifier), value.suc);
                }
            }
        }
        // Rows added here with a null Code are removed in OnSaving, so only coded rows are saved.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1TARICAdditionalCode")]
        [Aggregated]
        public XPCollection<HRAIS2I1TARICAdditionalCode> TARICAdditionalCode {
            get { return GetCollection<HRAIS2I1TARICAdditionalCode>("TARICAdditionalCode"); }
        }
        // The inverted required-field rule fails when this collection has entries, so it must stay
        // empty for data set I1.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1NationalAdditionalCode")]
        [Aggregated]
        [RuleRequiredField("HRAIS2I1-NP0082-item", DefaultContexts.Save, Name = "NP0082",
            CustomMessageTemplate = "PE 1809060 Dodatna nacionalna oznaka ne popunjava se za skup podataka I1.", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('I1')", InvertResult = true, ResultType = ValidationResultType.Error)]
        public XPCollection<HRAIS2I1NationalAdditionalCode> NationalAdditionalCode {
            get { return GetCollection<HRAIS2I1NationalAdditionalCode>("NationalAdditionalCode"); }
        }
        // Checked together with the shipment's GrossMass by class rule NP0113: either one must be
        // positive.
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        public float GrossMass {
            get { return _GrossMass; }
            set { SetPropertyValue("GrossMass", ref _GrossMass, value); }
        }
        // This property rule repeats the net-mass part of class rule NP0113 but reaches the data
        // set through GoodsShipment.HRAIS2I1Header. A net mass of 0, the default, fails for the
        // listed data sets.
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        [RuleValueComparison("HRAIS2I1-NP0113-gdi-nm", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, Name = "NP0113",
            TargetCriteria = "GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1')",
            CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa na nivou pošiljka ili stavka i u PE 18 01 Neto masa mora biti veća od nule.", ResultType = ValidationResultType.Error)]
        public float NetMass {
            get { return _NetMass; }
            set { SetPropertyValue("NetMass", ref _NetMass, value); }
        }
        // Filled by the CommodityCode setter from the commodity's suc key. It can be changed by
        // hand afterwards, and picking another commodity with a suc overwrites it again.
        [XafDisplayName("SupplementaryUnitsMeasurementUnit")]
        [ToolTip("Measurement unit of supplementary unit")]
        public RDMeasurementUnitAndQualifier SupplementaryUnitsMeasurementUnit {
            get { return _SupplementaryUnitsMeasurementUnit; }
            set { SetPropertyValue("SupplementaryUnitsMeasurementUnit", ref _SupplementaryUnitsMeasurementUnit, value); }
        }
        [XafDisplayName("SupplementaryUnits")]
        [ToolTip("Quantity in supplementary unit")]
        public float SupplementaryUnits {
            get { return _SupplementaryUnits; }
            set { SetPropertyValue("SupplementaryUnits", ref _SupplementaryUnits, value); }
        }
        // SkipNullOrEmptyValues = false means the default 0 is checked too, so a new item cannot
        // be saved with a zero amount for the listed data sets. The "n" format and mask show and
        // accept group separators and decimals.
        [XafDisplayName("ItemAmountInvoiced")]
        [ToolTip("Item Amount Invoiced")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [RuleValueComparison("HRAIS2I1-NP0048", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0,
            TargetCriteria = "GoodsShipment.HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1')", Name = "NP0048",
            CustomMessageTemplate = "PE 1408 Fakturirani iznos stavke obavezan je podatak za skup podataka H1, H3, H4, H5 i I1.", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
        public decimal ItemAmountInvoiced {
            get { return _ItemAmountInvoiced; }
            set { SetPropertyValue("ItemAmountInvoiced", ref _ItemAmountInvoiced, value); }
        }
        #endregion
        #region Lists
        // Each list in this region is aggregated, so its entries belong to this item and are
        // deleted with it.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1Packaging")]
        [Aggregated]
        public XPCollection<HRAIS2I1Packaging> Packaging {
            get { return GetCollection<HRAIS2I1Packaging>("Packaging"); }
        }
        // NP0085 requires every entry's Type.Code to be in its allowed list when the data set is
        // I1 or I2.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1GoodsShipmentItemPreviousDocument")]
        [Aggregated]
        public XPCollection<HRAIS2I1GoodsShipmentItemPreviousDocument> PreviousDocument {
            get { return GetCollection<HRAIS2I1GoodsShipmentItemPreviousDocument>("PreviousDocument"); }
        }
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1GoodsShipmentItemSupportingDocument")]
        [Aggregated]
        public XPCollection<HRAIS2I1GoodsShipmentItemSupportingDocument> SupportingDocument {
            get { return GetCollection<HRAIS2I1GoodsShipmentItemSupportingDocument>("SupportingDocument"); }
        }
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1TransportDocument")]
        [Aggregated]
        public XPCollection<HRAIS2I1TransportDocument> TransportDocument {
            get { return GetCollection<HRAIS2I1TransportDocument>("TransportDocument"); }
        }
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalReference")]
        [Aggregated]
        public XPCollection<HRAIS2I1AdditionalReference> AdditionalReference {
            get { return GetCollection<HRAIS2I1AdditionalReference>("AdditionalReference"); }
        }
        // Class rules count entries by Code here: NP0092 and NP0093 require certain codes for some
        // procedure pairs, and NP0127 forbids DT003 next to 00700 or 00800.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalInformation")]
        [Aggregated]
        public XPCollection<HRAIS2I1AdditionalInformation> AdditionalInformation {
            get { return GetCollection<HRAIS2I1AdditionalInformation>("AdditionalInformation"); }
        }
        // Hidden in list, detail and lookup views, so it can only be filled from code.
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalFiscalReference")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1AdditionalFiscalReference> AdditionalFiscalReference {
            get { return GetCollection<HRAIS2I1AdditionalFiscalReference>("AdditionalFiscalReference"); }
        }
        #endregion
        #region Association
        // Set from the header's GoodsShipment when HRAIS2I1Header is assigned. OnSaving reaches
        // the header for totals through it, OnDeleting renumbers over its item list, and rules
        // NP0113 and NP0121 read its values.
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1GoodsShipmentItem")]
        public HRAIS2I1GoodsShipment GoodsShipment {
            get { return _GoodsShipment; }
            set { SetPropertyValue("GoodsShipment", ref _GoodsShipment, value); }
        }
        // Hidden in all views; the link is normally made by adding the item to the header's
        // collection, which calls this setter through the association.
        [Association("HRAIS2I1Header - HRAIS2I1GoodsShipmentItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public HRAIS2I1Header HRAIS2I1Header {
            get { return _HRAIS2I1; }
            set {
                SetPropertyValue("HRAIS2I1Header", ref _HRAIS2I1, value);
                // Runs only on a real assignment of a non-null header, not while loading or
                // saving, so loaded items keep their stored number, procedures and additional
                // procedures.
                if (!IsLoading && !IsSaving && value != null) {
                    GoodsShipment = value.GoodsShipment;
                    // Counts the header's other items that are not deleted, whether or not the
                    // association has already added this one, and adds one. With two existing
                    // items the new item becomes "  3".
                    int i = value.HRAIS2I1GoodsShipmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    DeclarationGoodsItemNumber = string.Format("{0,3}", i);

                    // Overwrites the item's procedures with the header's current ones, even if
                    // values were already set, so assigning the header again resets them.
                    RequestedProcedure = value.RequestedProcedure;
                    PreviousProcedure = value.PreviousProcedure;

                    // Each non-null assignment creates a new child entry in this item's session
                    // pointing to the header's additional procedure. Entries added by an earlier
                    // assignment are not removed.
                    if (value.AdditionalProcedure != null) {
                        var ap = new HRAIS2I1AdditionalProcedure(Session);
                        ap.Procedure = value.AdditionalProcedure;
                        AdditionalProcedure.Add(ap);
                    }
                }
            }
        }
        // Hidden in all views; OnDeleting clears the back-reference on each entry instead of
        // deleting the invoice items.
        [Association("HRAIS2I1GoodsShipmentItem-HRAIS2I1InvoiceItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1InvoiceItem> InvoiceItems {
            get { return GetCollection<HRAIS2I1InvoiceItem>("InvoiceItems"); }
        }
        #endregion
    }
}

/*
 * Persists one goods item of a customs declaration, along with its authorisations, packaging,
 * previous documents and linked invoice items, and checks it on save with criteria rules against
 * its parent header's data set and authorisations. Attaching the item to a goods shipment or a
 * header gives it the next item number and copies the requested and previous procedure from the
 * header. Setting the header also fills in the shipment from it when none is set. Deleting the
 * item detaches its invoice items and renumbers the shipment's other items from 1 in collection
 * order. Every validation rule declared here reports a warning rather than an error.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base.General;

namespace lit.Module.BusinessObjects
{
    // Each criteria rule runs in the Save context, and only for items whose header data set code
    // matches its TargetCriteria; NP0085 applies to I1 and I2, and NP0150 to I2 alone. Most rules
    // take the form Iif(condition, check, true), so they pass whenever the procedure condition is
    // false. Rules that read HRAIS2I2Header.Authorisation count header-level authorisation types,
    // while NP0151 and NP0153 require the item's own Authorisation collection to hold none of the
    // listed types. For example, NP0090 with RequestedProcedure code 51 passes only when the
    // header has exactly one authorisation of type C601.
    [XafDisplayName("GoodsShipmentItem")]
    [DefaultProperty(nameof(DisplayName))]
    [RuleCriteria("HRAIS2I2-NP0085-gdi", DefaultContexts.Save, @"PreviousDocument[Not Type.Code in ('7DH2', '7DH3', '7DH4', '7DI1', '7DI2', '7DBC', 'N355', 'N821', 'N822', 'N820', 'N825','N337')].Count() = 0"
            , Name = "NP0085", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('I1', 'I2')", UsedProperties = "PreviousDocument"
            , CustomMessageTemplate = "Za skup podataka I1 i I2 može se deklarirati u PE 1201002 samo šifre slijedećih dokumenata: 7DH2, 7DH3, 7DH4, 7DI1, 7DI2, 7DBC, N355, N821, N822, N820, N825 i N337.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0089-gdi", DefaultContexts.Save, @"Iif(RequestedProcedure.Code in ('46','48'), HRAIS2I2Header.Authorisation[Type.Code = 'C019'].Count() > 0, true)"
            , Name = "NP0089", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "HRAIS2I2Header.Authorisation"
            , CustomMessageTemplate = "Ako je u polju PE 1109001 Zatraženi postupak unesena šifra =46 ili 48, onda u PE 12 012 002 Vrsta odobrenja mora biti unesena šifra C019 .", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0090-gdi", DefaultContexts.Save, @"Iif(RequestedProcedure.Code = '51' || PreviousProcedure.Code in ('51', '54'), HRAIS2I2Header.Authorisation[Type.Code = 'C601'].Count() = 1, true)"
            , Name = "NP0090", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I2Header.Authorisation"
            , CustomMessageTemplate = "Ako je u PE 1109001 Zatraženi postupak ili u PE 11 09 002 Prethodni postupak unesena šifra = 51, ili ako je u PE 11 09 002 Prethodni postupak unesena šifra = 54,"
            + "onda u PE 12 012 002 Vrsta odobrenja točno JEDNOM šifra C601 za tip odobrenja IPO.", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0091-gdi", DefaultContexts.Save, @"Iif(RequestedProcedure.Code in ('61', '63', '68') && PreviousProcedure.Code in ('21'), HRAIS2I2Header.Authorisation[Type.Code = 'C019'].Count() = 1, true)"
            , Name = "NP0091", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I2Header.Authorisation"
            , CustomMessageTemplate = "Ako je u PE 1109001 Zatraženi postupak unesena šifra = 61, 63 ili 68, a u PE 11 09 002 Prethodni postupak unesena šifra = 21, onda u PE 12 012 002 Vrsta odobrenja točno JEDNOM šifra C019 za tip odobrenja OPO."
            , SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0106-gdi", DefaultContexts.Save, @"Iif(HRAIS2I2Header.Authorisation[Type.Code in ('C517','C518','C519','C600')].Count() > 0,RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71',true)"
             , Name = "NP0106", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure "
             , CustomMessageTemplate = "Za odobrenje u PE 12 12 002 Odobrenje Vrsta C600, C517, C518 ili C519 prethodni ili zatraženi postupak mora biti 71.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0150-gdi", DefaultContexts.Save, @"GoodsShipment.GrossMass > 0 || GrossMass > 0"
             , Name = "NP0150", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('I2')", UsedProperties = "GrossMass"
             , CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa na nivou pošiljka ili stavka mora biti veća od nule.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0151-gdi", DefaultContexts.Save, @"Authorisation[Type.Code in ('C019','C506','C512','C514','C515','C516','C517','C518','C519','C601','C990','D019','N990','4ODM','40R1')].Count() = 0"
             , Name = "NP0151", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "Authorisation"
             , CustomMessageTemplate = @"U PE (12 12 002 000) Authorisation.Type na razini stavke deklaracije nije dozvoljeno deklarirati šifre:'C019' 'C506' 'C512' 'C514' 'C515' 'C516' 'C517' 'C518' 'C519' 'C601' 'C990' 'D019' 'N990', '4ODM','40R1'. Odobrenje se deklarira na razini glave deklaracije.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0118-gdi", DefaultContexts.Save, @"Iif((RequestedProcedure.Code = '53' || PreviousProcedure.Code = '53') && RequestedProcedure.Code <> PreviousProcedure.Code, HRAIS2I2Header.Authorisation[Type.Code in ('C516')].Count() = 1,true)"
             , Name = "NP0118", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I2Header.Authorisation"
             , CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra 53, a u PE 11 09 002 Prethodni postupak šifra različita od 53, ili Ako je u PE 11 09 001 Zatraženi postupak unesena šifra različita od 53, a u PE 11 09 002 Prethodni postupak šifra 53, "
             + "onda u PE 12 12 001 mora biti točno jednom unesena šifra C516.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0135-gdi", DefaultContexts.Save, @"Iif((RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71') && RequestedProcedure.Code <> PreviousProcedure.Code, HRAIS2I2Header.Authorisation[Type.Code in ('C600','C517','C518','C519')].Count() = 1,true)"
             , Name = "NP0135", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')", UsedProperties = "RequestedProcedure, PreviousProcedure, HRAIS2I2Header.Authorisation"
             , CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra 71 i u polje 11 09 002 Prethodni postupak unesena šifra različita od 71 Ili Ako je u polju 11 09 001 Zatraženi postupak unesena šifra različita od 71, a u polju 11 09 002 Prethodni postupak unesena šifra 71, "
             + "Onda u PE 12 12 001 mora biti točno jednom unesena šifra C517, C518 i C519.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0153-gdi", DefaultContexts.Save, @"Authorisation[Type.Code = 'C100'].Count() = 0"
             , Name = "NP0153", TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')", UsedProperties = "Authorisation"
             , CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini stavke deklaracije nije dozvoljeno deklarirati šifru C100. Odobrenje se deklarira kao Priloženi dokument na razini stavke.", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I2-NP0001-gdi", DefaultContexts.Save, @"ToInt(DeclarationGoodsItemNumber) <= HRAIS2I2Header.HRAIS2I2GoodsShipmentItem.Count()", Name = "NP0001", ResultType = ValidationResultType.Warning,
     TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", CustomMessageTemplate = @"PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.")]

    public class HRAIS2I2GoodsShipmentItem : DevExpress.Persistent.BaseImpl.BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public HRAIS2I2GoodsShipmentItem(Session session)
            : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        protected override void OnDeleted()
        {
            base.OnDeleted();
        }

        // Runs before the item is deleted. It unlinks every invoice item from this goods item,
        // then renumbers the sibling items of the same shipment.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // ToArray takes a snapshot first, because clearing an invoice item's back-reference
            // removes it from this association collection while the loop is still running.
            foreach (HRAIS2I2InvoiceItem item in InvoiceItems.ToArray())
            {
                item.GoodsShipmentItem = null;
            }

            // An item that belongs to no shipment has no siblings to renumber.
            if (GoodsShipment == null)
                return;

            int i = 1;//Dodijeli broj stavke deklaracije svima sljedecima
            // Numbering restarts at 1 and follows the shipment collection's order, skipping only
            // this item. With items A, this, B, item A becomes "  1" and item B becomes "  2".
            foreach (HRAIS2I2GoodsShipmentItem item in GoodsShipment.GoodsShipmentItem.Where(x => x != this))
            {
                // The format right-aligns the number to a width of three characters, so 7 becomes
                // "  7" and 12 becomes " 12". Values of 1000 or more take four or more characters.
                item.DeclarationGoodsItemNumber = $"{i,3}";
                i++;
            }
        }

        // Evaluated from a persistent alias over the item number, so it can be used in criteria.
        // The class's DefaultProperty makes it the caption shown for this item in lookups and
        // references.
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        private string _DeclarationGoodsItemNumber;
        // Filled by code when the item is attached to a shipment or header, and when a sibling is
        // deleted. The detail view shows it read-only, and NonCloneable keeps a cloned item from
        // copying it. NP0001 converts it with ToInt and compares it with the count of the header's
        // goods items.
        [XafDisplayName(@"DeclarationGoodsItemNumber")]
        [ToolTip(@"Declaration Goods Item Number")]
        [Appearance("DeclarationGoodsItemNumberDisabled", Context = "HRAIS2I2GoodsShipmentItem_DetailView"
            , AppearanceItemType = "ViewItem", Enabled = false)]
        [NonCloneable]
        public string DeclarationGoodsItemNumber
        {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }
        // Aggregated, so these authorisations are owned by the item and removed with it. NP0151
        // and NP0153 restrict which authorisation types may appear here.
        [Association(@"HRAIS2I2GoodsShipmentItem - HRAIS2I2Authorisation"), Aggregated]
        public XPCollection<HRAIS2I2Authorisation> Authorisation
        {
            get { return GetCollection<HRAIS2I2Authorisation>(nameof(Authorisation)); }
        }

        // Copied from the header when the item is attached, and editable per item afterwards. The
        // required-field rule only warns when it is empty.
        private RDProcedureRequested _RequestedProcedure;
        [XafDisplayName(@"RequestedProcedure")]
        [ToolTip(@"Requested Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public RDProcedureRequested RequestedProcedure
        {
            get { return _RequestedProcedure; }
            set { SetPropertyValue(nameof(RequestedProcedure), ref _RequestedProcedure, value); }
        }
        // Set from the header together with RequestedProcedure. NP0090, NP0091, NP0106, NP0118 and
        // NP0135 compare the codes of the two procedures.
        private RDPreviousProcedure _PreviousProcedure;
        [XafDisplayName(@"PreviousProcedure")]
        [ToolTip(@"Previous Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        public RDPreviousProcedure PreviousProcedure
        {
            get { return _PreviousProcedure; }
            set { SetPropertyValue(nameof(PreviousProcedure), ref _PreviousProcedure, value); }
        }

        private string _DescriptionOfGoods;
        [XafDisplayName(@"DescriptionOfGoods")]
        [ToolTip(@"Description Of Goods")]
        [RuleRequiredField("HRAIS2I2-DescriptionOfGoods", DefaultContexts.Save, Name = "DescriptionOfGoods", ResultType = ValidationResultType.Warning)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }
        // NP0150 accepts zero here when the shipment's own GrossMass is above zero; that rule is
        // checked only for data set I2.
        private float _GrossMass;
        [XafDisplayName(@"GrossMass")]
        [ToolTip(@"Gross Mass")]
        public float GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        // The required-field rule on this collection warns when the item has no packaging entries.
        [Association(@"HRAIS2I2GoodsShipmentItem - HRAIS2I2Packaging"), Aggregated]
        [RuleRequiredField("HRAIS2I2-Packaging", DefaultContexts.Save, Name = "Packaging", ResultType = ValidationResultType.Warning)]
        public XPCollection<HRAIS2I2Packaging> Packaging
        {
            get { return GetCollection<HRAIS2I2Packaging>(nameof(Packaging)); }
        }

        // NP0085 checks the Type codes of these entries for data sets I1 and I2.
        [Association(@"HRAIS2I2GoodsShipmentItem - HRAIS2I2GoodsShipmentItemPreviousDocument"), Aggregated]
        public XPCollection<HRAIS2I2GoodsShipmentItemPreviousDocument> PreviousDocument
        {
            get { return GetCollection<HRAIS2I2GoodsShipmentItemPreviousDocument>(nameof(PreviousDocument)); }
        }

        private HRAIS2I2GoodsShipment _GoodsShipment;

        [Association(@"HRAIS2I2GoodsShipment - HRAIS2I2GoodsShipmentItem")]
        public HRAIS2I2GoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
                // The guard keeps numbering and procedure copying out of loading and saving, so
                // stored values are not overwritten when XPO restores the reference. Assigning
                // null only clears the reference.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Counts the shipment's non-deleted items other than this one and adds one.
                    // With two such siblings, res is 3 and the number becomes "  3". This item is
                    // excluded because the collection may already contain it.
                    int res = value.GoodsShipmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    DeclarationGoodsItemNumber = $"{res,3}";

                    // HRAIS2I2 CSD 5.3 Upis sifri postupka
                    if (value.HRAIS2I2Header != null)
                    {
                        // When the shipment has a header, the header-based numbering in
                        // GetvaluesFromHeader replaces the padded number just assigned, and the
                        // procedures are copied.
                        GetvaluesFromHeader(value.HRAIS2I2Header);
                    }
                }
            }
        }

        private HRAIS2I2Header _HRAIS2I2;
        [Association(@"HRAIS2I2Header - HRAIS2I2GoodsShipmentItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public HRAIS2I2Header HRAIS2I2Header
        {
            get { return _HRAIS2I2; }
            set
            {
                SetPropertyValue(nameof(HRAIS2I2Header), ref _HRAIS2I2, value);
                if (!IsLoading && !IsSaving && value != null)
                {
                    // The shipment is taken from the header only when none is set, so an item
                    // already placed in a shipment keeps it. Assigning it runs the GoodsShipment
                    // setter, which numbers the item and may already call GetvaluesFromHeader
                    // through the shipment's header.
                    if (GoodsShipment == null)
                        GoodsShipment = value.GoodsShipment;
                    // Runs after the shipment step, so the final number is the header-based count
                    // without padding, e.g. "3" rather than "  3".
                    GetvaluesFromHeader(value);
                }
            }
        }

        // Numbers the item by counting the header's non-deleted goods items other than this one
        // and adding one, written as plain digits. It then overwrites both procedures with the
        // header's values, including null when the header has none.
        private void GetvaluesFromHeader(HRAIS2I2Header value)
        {
            // Dodijeli broj stavke deklaracije svima sljedecima
            DeclarationGoodsItemNumber = (value.HRAIS2I2GoodsShipmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1).ToString();
            // HRAIS2I2 CSD 5.3 Upis sifri postupka
            RequestedProcedure = value.RequestedProcedure;
            PreviousProcedure = value.PreviousProcedure;
        }

        // Invoice items that reference this goods item. The association is not aggregated, and
        // OnDeleting clears their reference to this item.
        [Association(@"HRAIS2I2GoodsShipmentItem-HRAIS2I2InvoiceItem")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I2InvoiceItem> InvoiceItems
        {
            get { return GetCollection<HRAIS2I2InvoiceItem>(nameof(InvoiceItems)); }
        }
    }
}

/*
 * Holds one goods line of a declaration as a persistent XPO object owned by a header, and shows it
 * in XAF list and detail views. The line carries description, mass, payment method, places of
 * loading and unloading, parties, commodity code and containers. It also owns aggregated
 * collections of documents, special mentions and packaging. Class-level criteria rules and
 * property rules compare the line with its header at save and report every finding as a warning
 * rather than an error; appearance rules hide editors the header already covers. The Header setter
 * numbers a newly attached line, OnDeleting renumbers the remaining siblings, and OnSaving calls
 * UpdateTotals on the header on every save.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using DevExpress.DataAccess.Native.Sql.QueryBuilder.SqlGeneration;
using DevExpress.XtraReports.Native.Data;

namespace lit.Module.BusinessObjects.ICS {

    // In each criteria rule, TargetCriteria decides whether the rule applies and the main criteria
    // must then hold, or a warning is raised. SkipNullOrEmptyValues = false is needed because most
    // rules test for emptiness and would otherwise be skipped exactly when they matter. For
    // example, under C574, if the header holds a loading location and this line also holds one,
    // the warning fires; if the line's value is empty it passes. The appearance rules below hide
    // an editor only when the header has the value and the line is empty, so a line value that
    // breaks a rule stays visible and can be cleared.
    [ RuleCriteria("ICS-C584-gi-Consignee-NotifyParty-NotUsed", DefaultContexts.Save, "IsNull(Consignee) And IsNull(NotifyParty)",
        CustomMessageTemplate = "Ako je upisan Primatelj na nivou zaglavlja, tada se Primatelj i Stranka za obavijestiti na nivou stavke ne smiju koristiti.",
        TargetCriteria = "Not IsNull(Header.Consignee)", UsedProperties = "Consignee,NotifyParty",
        SkipNullOrEmptyValues = false, Name = "C584", ResultType = ValidationResultType.Warning)]

    [ RuleCriteria("ICS-C576-gi-MethodOfPayment", DefaultContexts.Save, "IsNull(MethodOfPayment)",
    CustomMessageTemplate = "Ako je upisan Način plaćanja na nivou zaglavlja, tada se na nivou stavke ne smije koristiti.",
    TargetCriteria = "Not IsNull(Header.MethodOfPayment)",UsedProperties = "MethodOfPayment",
    SkipNullOrEmptyValues = false, Name = "C576", ResultType = ValidationResultType.Warning)]

    [ RuleCriteriaAttribute("ICS-C574-gi-PlaceOfLoadingLocation", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfLoadingLocation)",
    CustomMessageTemplate = "Podatak se ne upisuje ako je upisan na zaglavlju ili je Indikator posebnih okolnosti = 'A'.",
    TargetCriteria = "Not IsnullOrEmpty(Header.PlaceOfLoadingLocation) || Header.SpecificCircumstanceIndicator.Code = 'A'",
    SkipNullOrEmptyValues = false, Name ="C574", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("ICS-C579-gi-PlaceOfUnloadingLocation", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfUnloadingLocation)",
    CustomMessageTemplate = "Podatak se ne upisuje ako je upisan na zaglavlju ili je Indikator posebnih okolnosti = 'E'.",
    TargetCriteria = "Not IsnullOrEmpty(Header.PlaceOfUnloadingLocation) || Header.SpecificCircumstanceIndicator.Code = 'E'",
    SkipNullOrEmptyValues = false, Name = "C579", ResultType = ValidationResultType.Warning)]

    [RuleCriteriaAttribute("ICS-C574-gi-PlaceOfLoadingCountry", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfLoadingCountry)",
    CustomMessageTemplate = "Podatak se ne upisuje ako je upisan na zaglavlju ili je Indikator posebnih okolnosti = 'A'.",
    TargetCriteria = "Not IsnullOrEmpty(Header.PlaceOfLoadingCountry) || Header.SpecificCircumstanceIndicator.Code = 'A'",
    SkipNullOrEmptyValues = false, Name = "C574", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("ICS-C579-gi-PlaceOfUNLoadingCountry", DefaultContexts.Save, "IsNullOrEmpty(PlaceOfUNLoadingCountry)",
    CustomMessageTemplate = "Podatak se ne upisuje ako je upisan na zaglavlju ili je Indikator posebnih okolnosti = 'E'.",
    TargetCriteria = "Not IsnullOrEmpty(Header.PlaceOfUNLoadingCountry) || Header.SpecificCircumstanceIndicator.Code = 'E'",
    SkipNullOrEmptyValues = false, Name = "C579", ResultType = ValidationResultType.Warning)]

    [RuleCriteriaAttribute("ICS-C567-gi-ProducedDocumentCertificates", DefaultContexts.Save, "ProducedDocumentCertificates.Count() > 0 ",
    CustomMessageTemplate = "Ako nisu upisani Jedinstveni referentni brojevi pošiljki, tada je obavezno upisati barem jedan prijevozni dokument.",
    TargetCriteria = "IsnullOrEmpty(ReferenceNumberUCR) && IsNullOrEmpty(Header.ReferenceNumberUCR) && Header.SpecificCircumstanceIndicator.Code != 'A'",
    SkipNullOrEmptyValues = false, Name = "C511",  UsedProperties = "ProducedDocumentCertificates", ResultType = ValidationResultType.Warning )]

    [ RuleCriteria("ICS-C585-gi-CommodityCode", DefaultContexts.Save, "Not IsNullOrEmpty(CommodityCode.CommodityCode)", 
    CustomMessageTemplate = "Tarifni broj je obavezan podatak, ako nije upisan opis robe.",
    SkipNullOrEmptyValues = false, Name = "C585",
    TargetCriteria = "IsnullOrEmpty(DescriptionOfGoods)", UsedProperties = "CommodityCode", ResultType = ValidationResultType.Warning)]


    [RuleCriteriaAttribute("ICS-R834-gi-Consignee", DefaultContexts.Save, "Consignee.AEO",
    CustomMessageTemplate = "Ako je indikator posebnih okolnosti = 'E', primatelj mora imati AEOF ili AEOS status",
    TargetCriteria = "Header.SpecificCircumstanceIndicator.Code = 'E'", UsedProperties = "Consignee", Name = "R834", ResultType = ValidationResultType.Warning)]

    [ RuleCriteria("ICS-an..280-gi-DescriptionOfGoods", DefaultContexts.Save, "Len(DescriptionOfGoods) < 281",
    CustomMessageTemplate = "Maksimalna dužina teksta je 280 slova.", UsedProperties = "DescriptionOfGoods", Name = "an..280", ResultType = ValidationResultType.Warning)]

    [Appearance("ICS-C584-gi-Consignee-NotUsed", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignee", 
          Criteria = "Not IsNullOrEmpty(Header.Consignee) AND IsNullOrEmpty(Consignee)",
          Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS-C584-gi-NotifyParty-NotUsed", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "NotifyParty",
      Criteria = "Not IsNullOrEmpty(Header.Consignee) AND IsNullOrEmpty(NotifyParty)",
      Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS-C511-gi-Consignor-NotUsed", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "Consignor",
      Criteria = "Not IsNullOrEmpty(Header.Consignor) AND IsNullOrEmpty(Consignor)",
      Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS-C576-gi-MethodOfPayment", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "MethodOfPayment",
      Criteria = "Not IsNullOrEmpty(Header.MethodOfPayment) AND IsNullOrEmpty(MethodOfPayment)",
      Visibility = ViewItemVisibility.Hide)]

    [ Appearance("ICS-C574-gi-PlaceOfLoadingLocation", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "PlaceOfLoadingLocation",
      Criteria = "Not IsNullOrEmpty(Header.PlaceOfLoadingLocation) AND IsNullOrEmpty(PlaceOfLoadingLocation)",
      Visibility = ViewItemVisibility.Hide)]

    [ Appearance("ICS-C579-gi-PlaceOfUnloadingLocation", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "PlaceOfUnloadingLocation",
      Criteria = "Not IsNullOrEmpty(Header.PlaceOfUnloadingLocation) AND IsNullOrEmpty(PlaceOfUnloadingLocation)",
      Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS-C574-gi-PlaceOfLoadingCountry", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "PlaceOfLoadingCountry",
      Criteria = "Not IsNullOrEmpty(Header.PlaceOfLoadingCountry) AND IsNullOrEmpty(PlaceOfLoadingCountry)",
      Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS-C579-gi-PlaceOfUNLoadingCountry", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "PlaceOfUNLoadingCountry",
      Criteria = "Not IsNullOrEmpty(Header.PlaceOfUNLoadingCountry) AND IsNullOrEmpty(PlaceOfUNLoadingCountry)",
      Visibility = ViewItemVisibility.Hide)]




    public class ICSENSGoodsItem : BaseObject
    {
        // Backing fields for the persistent properties below; every setter writes through
        // SetPropertyValue, which stores the value and raises change notification so XPO tracks
        // the modification and views and rules refresh.
        int _GoodsItemNumber;
        String _DescriptionOfGoods;
        double _GrossMass;
        RDTransportChargesMethodOfPayment _MethodOfPayment;
        String _ReferenceNumberUCR;
        RDUnDangerousGoodsCode _UNNumber;
        Country _PlaceOfLoadingCountry;
        String _PlaceOfLoadingLocation;
        // Backs PlaceOfUNLoadingCountry; rule and appearance criteria must use that exact property
        // spelling, not this field's.
        Country _PlaceOfUnLoadingCountry;
        String _PlaceOfUnloadingLocation;
        Party _Consignor;
        TARICGoodsNomenclature _CommodityCode;
        Party _Consignee;
        String _ContainerNumber;
        String _MeansOfTransportAtBorderIdentity;
        Party _NotifyParty;
        decimal _ItemAmountInvoiced;
        // Written only through the Header setter, which also numbers the line.
        ICSENSHeader _Header;

        // XPO needs this Session constructor both to create new lines and to materialize stored
        // ones.
        public ICSENSGoodsItem(Session session) : base(session)
        {
        }

        // Runs only when a new object is created, not when one is loaded; no defaults are set here
        // because the line number comes from the Header setter.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        // NonCloneable keeps a cloned line from copying this number; the value is set by the
        // Header setter and rewritten by OnDeleting, so manual edits can be overwritten.
        [XafDisplayName("GoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [NonCloneable]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public int GoodsItemNumber
        {
            get { return _GoodsItemNumber; }
            set { SetPropertyValue(nameof(GoodsItemNumber), ref _GoodsItemNumber, value); }
        }

        // The column holds up to 512 characters, but the an..280 rule warns above 280, so a
        // 300-character description still saves, with a warning. An empty description makes C585
        // require a commodity code.
        [ XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        [ Size(512), ModelDefault("RowCount", "2"), VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public String DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue<String>(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        // DisplayFormat 0.### shows up to three decimals without padding: 12.5 displays as 12.5
        // and 12.34567 as 12.346; the n3 mask edits with three decimals.
        [XafDisplayName("GrossMass")]
        [ToolTip("GrossMass")]
        [DetailViewLayout(LayoutColumnPosition.Right), ModelDefault("DisplayFormat", "0.###"),  ModelDefault("EditMask", "n3")]
        public double GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue<double>(nameof(GrossMass), ref _GrossMass, value); }
           
        }

        // Checked by C576, which warns when this is set while the header has its own payment
        // method; the appearance rule hides the empty editor in that case.
        [XafDisplayName("TransportChargesMethodOfPayment")]
        [ToolTip("Method Of Payment of transport charges.")]
        [ VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue<RDTransportChargesMethodOfPayment>(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        // Used by the C511-named certificate rule: when this value and the header's are both empty
        // and the header indicator is not 'A', the line must have at least one produced document.
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [ VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(35)]
        public String ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue<String>(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        [XafDisplayName("UNNumber")]
        [ToolTip("UN Number")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public RDUnDangerousGoodsCode UNNumber
        {
            get { return _UNNumber; }
            set { SetPropertyValue<RDUnDangerousGoodsCode>(nameof(UNNumber), ref _UNNumber, value); }
        }

        // Shown in the Transport layout group; C574 warns when it is filled while the header has a
        // loading country or the indicator is 'A'.
        [XafDisplayName("CountryOfLoading")]
        [ToolTip("PlaceOfLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Transport", 0)]
        public Country PlaceOfLoadingCountry
        {
            get { return _PlaceOfLoadingCountry; }
            set { SetPropertyValue<Country>(nameof(PlaceOfLoadingCountry), ref _PlaceOfLoadingCountry, value); }
        }

        // This required rule and the class-level C574 rule split the data between header and line.
        // With the header empty and the indicator not 'A', the line must be filled. With the
        // header filled, or the indicator 'A', the line must stay empty. So with indicator 'A' and
        // an empty header, neither place needs a value.
        [ XafDisplayName("PlaceOfLoading")]
        [ToolTip("PlaceOfLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place."),
        VisibleInListView(false),  VisibleInDetailView(true),  VisibleInLookupListView(false), Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("C574-2", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(Header.PlaceOfLoadingLocation) && Header.SpecificCircumstanceIndicator.Code != 'A'",
          CustomMessageTemplate = "Obavezan unos ako nije upisan na zaglavlju.", Name = "C574", ResultType = ValidationResultType.Warning)]
        public String PlaceOfLoadingLocation
        {
            get { return _PlaceOfLoadingLocation; }
            set { SetPropertyValue<String>(nameof(PlaceOfLoadingLocation), ref _PlaceOfLoadingLocation, value); }
        }

        // Mirrors PlaceOfLoadingCountry for unloading, checked by C579 against the header country
        // and indicator 'E'.
        [XafDisplayName("CountryOfUnLoading")]
        [ToolTip("PlaceOfUnLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Transport", 0)]
        public Country PlaceOfUNLoadingCountry
        {
            get { return _PlaceOfUnLoadingCountry; }
            set { SetPropertyValue<Country>(nameof(PlaceOfUNLoadingCountry), ref _PlaceOfUnLoadingCountry, value); }
        }

        // Same split as the loading location, but keyed on indicator 'E' and reported under R670:
        // required when the header is empty and the indicator is not 'E', and expected empty
        // otherwise under C579.
        [ XafDisplayName("PlaceOfUnloading")]
        [ToolTip("Place Of Unloading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place."),
        VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("R670-2", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(Header.PlaceOfUnloadingLocation) && Header.SpecificCircumstanceIndicator.Code != 'E'",
        CustomMessageTemplate = "Obavezan unos ako nije upisan na zaglavlju.", Name = "R670", ResultType = ValidationResultType.Warning)]
        public String PlaceOfUnloadingLocation
        {
            get { return _PlaceOfUnloadingLocation; }
            set { SetPropertyValue<String>(nameof(PlaceOfUnloadingLocation), ref _PlaceOfUnloadingLocation, value); }
        }

        // Aggregated makes these documents part of the line, so they are edited with it and
        // removed when it is deleted; the certificate rule counts this collection.
        [Association("ICSGoodsItem - ICSProducedDocumentCertificates"), Aggregated]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public XPCollection<ICSENSProducedDocumentCertificates> ProducedDocumentCertificates
        {
            get { return GetCollection<ICSENSProducedDocumentCertificates>(nameof(ProducedDocumentCertificates)); }
        }

        // Aggregated children of the line, handled like ProducedDocumentCertificates.
        [Association("ICSGoodsItem - ICSSpecialMentions"), Aggregated]
        [ VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public XPCollection<ICSENSSpecialMentions> SpecialMentions
        {
            get { return GetCollection<ICSENSSpecialMentions>(nameof(SpecialMentions)); }
        }

        // Two rules cover both header states. C511-1 requires a consignor when the header has
        // none. C511-2 uses InvertResult, so when the header has a consignor the required check is
        // reversed and a filled value warns. For example, if the header's consignor is set and
        // this line also names one, C511-2 reports its message.
        [XafDisplayName("Consignor")]
        [ToolTip("Consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("C511-1", DefaultContexts.Save, TargetCriteria = "IsNull(Header.Consignor)", Name ="C511", ResultType = ValidationResultType.Warning)]
        [RuleRequiredField("C511-2", DefaultContexts.Save, TargetCriteria = "Not IsNull(Header.Consignor)", Name ="C511", InvertResult = true,
        CustomMessageTemplate = "Ako je Pošiljatelj upisan na nivou zaglavlja, tada se na nivou stavke ne smije koristiti.", ResultType = ValidationResultType.Warning)]
        [ Index(1)]
        public Party Consignor
        {
            get { return _Consignor; }
            set { SetPropertyValue<Party>(nameof(Consignor), ref _Consignor, value); }
        }

        // C585 reads the nested CommodityCode.CommodityCode member; with no reference selected
        // that path is empty, so a line with neither description nor code gets the warning.
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); }
        }

        // R834 requires Consignee.AEO to be true when the header indicator is 'E'; C584 instead
        // expects it empty whenever the header has a consignee.
        [XafDisplayName("Consignee")]
        [ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public Party Consignee
        {
            get { return _Consignee; }
            set { SetPropertyValue<Party>(nameof(Consignee), ref _Consignee, value); }
        }

        // Several container numbers share this one string, separated by semicolons as the tooltip
        // says; NonCloneable makes a cloned line start without containers.
        [XafDisplayName("Containers")]
        [ToolTip("Containers, separated with ;")]
        [ DetailViewLayout(LayoutColumnPosition.Right), Index(2), NonCloneable]
        [ Size(512)]
        public String ContainerNumber
        {
            get { return _ContainerNumber; }
            set { SetPropertyValue<String>(nameof(ContainerNumber), ref _ContainerNumber, value); }
        }

        // C019-2 requires a value when the header has none and the indicator is not 'A'. C019-1 is
        // inverted, so it warns on a filled value when the header's border transport mode code is
        // '4' or the header already has an identity.
        [XafDisplayName("MeansOfTransportAtBorderIdentity")]
        [ToolTip("Identification Number of means of transport crossing border.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [RuleRequiredField("C019-2", DefaultContexts.Save, TargetCriteria = "IsNullOrEmpty(Header.MeansOfTransportCrossingBorderIdentity) && Header.SpecificCircumstanceIndicator.Code !='A'", 
            Name ="C019", ResultType = ValidationResultType.Warning)]
        [RuleRequiredField("C019-1", DefaultContexts.Save, TargetCriteria = "Header.TransportModeAtTheBorder.Code in ('4') || Not IsNullOrEmpty(Header.MeansOfTransportCrossingBorderIdentity)",
          CustomMessageTemplate = "Ne koristi se ako je upisano na zaglavlju ili je Vrsta prometa na granici = 4.",
          Name ="C019", InvertResult = true, ResultType = ValidationResultType.Warning)]
        [Size(35)]
        public String MeansOfTransportAtBorderIdentity
        {
            get { return _MeansOfTransportAtBorderIdentity; }
            set { SetPropertyValue<String>(nameof(MeansOfTransportAtBorderIdentity), ref _MeansOfTransportAtBorderIdentity, value); }
        }

        // Aggregated packaging entries that belong to this line and go with it on delete.
        [Association("ICSGoodsItem - ICSPackaging"), Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Right)]
        public XPCollection<ICSENSPackaging> Packaging
        {
            get { return GetCollection<ICSENSPackaging>(nameof(Packaging)); }
        }

        // Covered by C584 together with Consignee: when the header has a consignee, a filled value
        // here warns and an empty editor is hidden.
        [XafDisplayName("NotifyParty")]
        [ToolTip("Party to notify")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Index(1)]
        public Party NotifyParty
        {
            get { return _NotifyParty; }
            set { SetPropertyValue<Party>(nameof(NotifyParty), ref _NotifyParty, value); }
        }


        // Kept as decimal so amounts keep exact decimal values; n formats with group separators.
        [XafDisplayName("ItemAmountInvoiced")]
        [ToolTip("Item Amount Invoiced")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal ItemAmountInvoiced
        {
            get { return _ItemAmountInvoiced; }
            set { SetPropertyValue<decimal>(nameof(ItemAmountInvoiced), ref _ItemAmountInvoiced, value); }
        }


        // Pairs with the header's GoodsItem collection through the named association, so setting
        // this also places the line in that collection; Browsable(false) keeps it out of the
        // views.
        [Association("ICSHeader - ICSGoodsItem")]
        [Browsable(false)]
        public ICSENSHeader Header
        {
            get { return _Header; }
            // The number is assigned only for user changes: while XPO loads or saves, IsLoading or
            // IsSaving is true, so stored numbers are not replaced. Setting Header to null leaves
            // the current number as is.
            set {
                SetPropertyValue<ICSENSHeader>(nameof(Header), ref _Header, value);
                // fill item number automaticaly
                if (!IsLoading && !IsSaving && value != null) {
                    // Numbers this line one past the highest number in use among the other live
                    // lines on the header. If the header holds lines 1 and 3 (after a gap), a new
                    // line gets 4. Excluding this
                    // object keeps the result stable when the setter runs again for a line already
                    // in the collection.
                    var max_number = value.GoodsItem.Where(x => !x.IsDeleted  && x != this).Select(x => x.GoodsItemNumber).DefaultIfEmpty(0).Max() + 1;
                    // Goes through the GoodsItemNumber setter, so the new number is tracked as a
                    // change and saved with the line.
                    GoodsItemNumber = max_number;
                }
            }
        }

        // Calls UpdateTotals on the header on every save of this line, so header totals follow
        // line changes.
        protected override void OnSaving()
        {
            try
            {
                // The base call comes first; the null-conditional call lets a line with no header
                // save without touching any totals.
                base.OnSaving();
                // sum up after every save
                Header?.UpdateTotals();
            }
            catch
            {

                // A bare throw rethrows the same exception with its stack trace, so callers see
                // the failure as if there were no try block.
                throw;
            }
            
        }

        // The base handling comes first; the sibling renumbering then runs while the line is being
        // deleted.
        protected override void OnDeleting()
        {
            base.OnDeleting();
            //renumber the remaining items of the header
            if (Header == null)
                return;

            var counter = 1;
            // Numbers the remaining lines 1, 2, 3… in the collection's current order, so the order
            // of GoodsItem decides the new numbers, not the old GoodsItemNumber values. Lines
            // already marked deleted are skipped, as in the Header setter.
            foreach (var item in Header.GoodsItem.Where(x => x != this && !x.IsDeleted))
            {
                // Each assignment goes through the setter, so every renumbered sibling is marked
                // modified and its new number is stored at the next commit.
                item.GoodsItemNumber = counter;
                counter++;
            }

        }
    }
}

/*
 * Stores the shipment-level part of a declaration as an XPO object. Each shipment belongs to one
 * header, owns several aggregated child collections and carries the save-time validation rules for
 * this level. Assigning the header outside loading stamps DeclarationGoodsShipmentNumber from the
 * header's shipment count. Removing an item from GoodsShipmentItem, outside loading and saving,
 * asks the header to recompute its totals. On load the supporting documents are sorted by Seq, and
 * on save they go to HRAIS2I1SupportingDocument.Renumerate whenever any of them still has Seq
 * zero.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;

namespace lit.Module.BusinessObjects
{
    // The shipment number is also the display text XAF shows for this object in lookups and
    // captions. Every class-level rule below runs in the Save context and reports a warning. Each
    // TargetCriteria limits its rule to certain header DataSet codes: NP0063 and NP0088 also cover
    // I2, while NP0014 and NP0015 do not. The Iif(cond, check, true) form passes whenever cond is
    // false. With no DT001 or DT012 entry in AdditionalInformation, NP0014 passes whatever the
    // declaration type is; with one DT012 entry and type 'A', it warns. NP0153 warns as soon as
    // one shipment-level supporting document has type C100.
    [DefaultProperty(nameof(DeclarationGoodsShipmentNumber))]
    [XafDisplayName("GoodsShipment")]

    //SK12 - Additional Information AND Additional Declaration Type
    [RuleCriteria("HRAIS2I1-NP0014-gd", DefaultContexts.Save,
     "Iif(AdditionalInformation[Code in ('DT001','DT012')].Count() > 0 ," +
         "HRAIS2I1Header.AdditionalDeclarationType.Code in ('X','Y','Z','U','V') ,true)",
     Name = "NP0014",
     CustomMessageTemplate = "Ako je podatak u PE ADDITIONAL INFORMATION CODE dekalarirana šifra DT001 ili DT012 tada: " +
                             "u PE ADDITIONAL DECLARATION TYPE mora biti deklarirana jedna od sljedećih vrijednosti:  X, Y, Z, U, V " +
                             "u PE ADDITIONAL INFORMATION TEXT uz navedenu šifru mora biti podatak " +
                             "• u datumskom formatu YYYYMMDD " +
                             " datumske vrijednosti manje ili jednake datumu zaprimanja poruke IE415",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "AdditionalInformation",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]

    //SK13
    [RuleCriteria("HRAIS2I1-NP0015-gd", DefaultContexts.Save,
     "Iif(AdditionalInformation[Code in ('DT002')].Count() > 0 ," +
         "HRAIS2I1Header.AdditionalDeclarationType.Code in ('O') ,true)",
     Name = "NP0015",
     CustomMessageTemplate = "Ako je podatak u PE ADDITIONAL INFORMATION CODE dekalarirana šifra DT002 tada: " +
                             "u PE ADDITIONAL DECLARATION TYPE mora biti deklarirana vrijednost: O " +
                             "u PE ADDITIONAL INFORMATION TEXT uz navedenu šifru mora biti podatak u datumskom formatu YYYYMMDD,  " +
                             "datumske vrijednosti manje ili jednake datumu zaprimanja poruke IE415",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "AdditionalInformation",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]

    //SK20
    [RuleCriteria("HRAIS2I1-NP0063-gd", DefaultContexts.Save,
     "LocationOfGoodsQualifierOfIdentification.Code in ('V','Z')",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
     CustomMessageTemplate = "U PE 1615045 može biti upisan samo podatak 'V' ili 'Z'.",
     UsedProperties = "LocationOfGoodsType",
     ResultType = ValidationResultType.Warning
     )]
    [RuleCriteria("HRAIS2I1-NP0088-gd", DefaultContexts.Save,
     "GrossMass >= GoodsShipmentItem.sum(GrossMass)",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')",
     CustomMessageTemplate = "PE 1804 Bruto masa na pošiljci mora biti jednak ili veći od zbroja podataka unesenih u PE 1804 na nivou stavke.",
     UsedProperties = "GrossMass, GoodsShipmentItem",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]
    [RuleCriteria("HRAIS2I1-NP0113-gd", DefaultContexts.Save,
    "GrossMass > 0 || GoodsShipmentItem[GrossMass=0].Count() = 0",
     Name = "NP0113",
     CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa na nivou pošiljka ili stavka i u PE 18 01 Neto masa mora biti veća od nule.",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "GrossMass",
     ResultType = ValidationResultType.Warning
     )]
    [RuleCriteria("HRAIS2I1-NP0153-gd", DefaultContexts.Save,
     "SupportingDocument[Type.Code = 'C100'].Count() = 0",
     Name = "NP0153",
     CustomMessageTemplate = "U PE (12 03 002 000) Supporting document.Type na razini pošiljke deklaracije nije dozvoljeno deklarirati šifru C100. " +
                             "Odobrenje se deklarira kao Priloženi dokument na razini stavke.",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')",
     UsedProperties = "SupportingDocument",
     ResultType = ValidationResultType.Warning
     )]

    [RuleCriteria("HRAIS2I1-NP0172-gd", DefaultContexts.Save,
     "Iif( GoodsShipmentItem[AdditionalProcedure[Procedure.Code in ('1TS', '2TS', '3TS')]].Count() > 0," +
                 "SupportingDocument[Type.Code in ('40T1','40T3')].Count() = 1,true)",
     Name = "NP0172",
     CustomMessageTemplate = "Ako je u polju (11 10 000 000) upisana šifra = 1TS, 2TS ili 3TS onda " +
                             "u polju (12 03 002 000), mora biti točno jedanput unesena jedna od šifri: 40T1 ili 40T3.",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "SupportingDocument",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]

    [RuleCriteria("HRAIS2I1-NP0173-gd", DefaultContexts.Save,
     "Iif( GoodsShipmentItem[RequestedProcedure = '42' && AdditionalProcedure[Procedure.Code in ('1TS')]].Count() > 0," +
                 "SupportingDocument[Type.Code in ('40T3')].Count() > 0,true)",
     Name = "NP0173",
     CustomMessageTemplate = "Ako je u polju (11 09 001 000) – zahtijevani postupak upisana šifra = 42 i ako je u polju (11 10 000 000) " +
                             "upisana šifra = 1TS, onda u polju (12 03 002 000) – priložene isprave – mora biti unesena šifra = 40T3.",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "SupportingDocument",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]

    [RuleCriteria("HRAIS2I1-NP0174-gd", DefaultContexts.Save,
    "Iif( GoodsShipmentItem[RequestedProcedure = '07' && AdditionalProcedure[Procedure.Code in ('1PT')]].Count() > 0," +
                "SupportingDocument[Type.Code in ('40T1')].Count() > 0,true)",
    Name = "NP0174",
    CustomMessageTemplate = "Ako je u PE 11 09 001 000 upisana šifra 07 i ako j eu PE 11 10 000 000 upisana šifra = 1PT, onda u PE 12 03 002 mora biti " +
                            "upisano odobrenje 40T1.",
    TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
    UsedProperties = "SupportingDocument",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning
    )]

    [RuleCriteria("HRAIS2I1-NP0175-gd", DefaultContexts.Save,
     "Iif( GoodsShipmentItem[RequestedProcedure = '40' && AdditionalProcedure[Procedure.Code in ('1OK')]].Count() > 0," +
                 "SupportingDocument[Type.Code in ('40T2')].Count() > 0,true)",
     Name = "NP0175",
     CustomMessageTemplate = "Ako je u PE 11 09 001 000 upisana šifra 40 i ako je u PE 11 10 000 000 upisana šifra = 1OK," +
                             "onda u PE 12 03 002 mora biti upisano odobrenje 40T2.",
     TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
     UsedProperties = "SupportingDocument",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Warning
     )]

    public class HRAIS2I1GoodsShipment : BaseObject
    {
        // XPO creates new instances and loads stored ones through this constructor, which binds
        // the object to the given session. Any object assigned later to a reference property here,
        // such as the header, a currency, a country or a party, has to belong to that same
        // session.
        public HRAIS2I1GoodsShipment(Session session)
            : base(session)
        {
        }
        // XPO runs this only for newly created objects, never when loading stored ones. No
        // defaults are set, so a new shipment starts with number, amount and mass at zero and
        // every reference at null until the header and other values are assigned.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        // Save hook that treats a Seq of zero as the trigger for renumbering. A single zero
        // anywhere passes the whole collection to Renumerate. A collection whose Seq values are
        // all nonzero is left as it is, even if those values have gaps or repeats.
        protected override void OnSaving()
        {
            base.OnSaving();

            if (SupportingDocument != null)
            {
                // For example, Seq values 1, 2, 0 lead to the Renumerate call, while 1, 3, 3 do
                // not, because only an exact zero is tested.
                if (SupportingDocument.Where(x => x.Seq == 0).Count() > 0)
                {
                    // The whole collection is handed over, not only the entries with Seq zero, so
                    // entries that already had a number are passed in as well.
                    HRAIS2I1SupportingDocument.Renumerate(SupportingDocument);
                }
            }
        }
        // Runs after XPO has filled this object from the database. Reading SupportingDocument here
        // creates that collection through CreateCollection, and the sort is then set on it.
        protected override void OnLoaded()
        {
            base.OnLoaded();
            // With this sort, enumerating the collection yields documents in ascending Seq order.
            // Documents stored with Seq 3, 1, 2 come back as 1, 2, 3, whatever order the database
            // returned.
            SupportingDocument.Sorting = new SortingCollection(new SortProperty("Seq", DevExpress.Xpo.DB.SortingDirection.Ascending));
        }
        // XPO calls this when GetCollection first needs a given collection property, and the
        // resulting collection is reused afterwards. Subscribing here rather than in a property
        // getter attaches the handler once per collection instance.
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            //SK34
            XPCollection<T> col = base.CreateCollection<T>(property);
            // The literal has to match the property name exactly. If GoodsShipmentItem is renamed
            // and this string is not, the handler is never attached and item removals stop
            // refreshing the header totals, with no error raised.
            if (property.Name == "GoodsShipmentItem")
            {
                col.CollectionChanged += GoodsShipmentItem_CollectionChanged;
            }
            // Every collection, hooked or not, is returned unchanged, so the other aggregated
            // collections behave exactly as the base class builds them.
            return col;
        }
        // Reacts only to AfterRemove, so adding an item or editing an item's values does not reach
        // UpdateTotals through this handler. Events raised while the object is loading or saving
        // are ignored, so XPO's own filling of the collection and its commit work cause no
        // recomputation. A removed object of another type, or a shipment that has no header yet,
        // is ignored too.
        private void GoodsShipmentItem_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if ((!IsLoading && !IsSaving) && (e.CollectionChangedType == XPCollectionChangedType.AfterRemove) &&
                e.ChangedObject is HRAIS2I1GoodsShipmentItem && HRAIS2I1Header != null)
            {
                // The totals live on the header, not on the shipment. Each removed item raises its
                // own AfterRemove, so removing three items one after another calls UpdateTotals
                // three times.
                HRAIS2I1Header.UpdateTotals();
            }
        }
        // Ordinal of this shipment within its header. It is filled by the HRAIS2I1Header setter
        // rather than by a database sequence or by the user.
        private int _DeclarationGoodsShipmentNumber;

        // NonCloneable keeps the XAF clone action from copying this value. A cloned shipment
        // therefore keeps the int default of zero until a header is assigned to it.
        [XafDisplayName("DeclarationGoodsShipmentNumber")]
        [ToolTip("Declaration Goods Shipment Number")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [NonCloneable]
        public int DeclarationGoodsShipmentNumber
        {
            get { return _DeclarationGoodsShipmentNumber; }
            // SetPropertyValue raises a change notification and marks the object modified only
            // when the new value differs from the stored one. Every persistent property in this
            // class uses the same pattern.
            set { SetPropertyValue(nameof(DeclarationGoodsShipmentNumber), ref _DeclarationGoodsShipmentNumber, value); }
        }

        // Invoiced total kept as decimal, so amounts are stored without binary rounding.
        private decimal _TotalAmountInvoiced;

        // The value-comparison rule warns on save when the amount is not strictly greater than
        // zero: 0 or -5 warns and 0.01 passes. The "n" display format and edit mask show the
        // number with group separators.
        [XafDisplayName("TotalAmountInvoiced")]
        [ToolTip("Total Amount Invoiced")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "BasicInformation", 0)]
        [RuleValueComparison("", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, ResultType = ValidationResultType.Warning)]
        public decimal TotalAmountInvoiced
        {
            get { return _TotalAmountInvoiced; }
            set { SetPropertyValue(nameof(TotalAmountInvoiced), ref _TotalAmountInvoiced, value); }
        }

        // Stored as a reference to a Currency object. Null is accepted, and no rule in this class
        // checks it.
        private Currency _InvoiceCurrency;

        [XafDisplayName("InvoiceCurrency")]
        [ToolTip("Invoice Currency")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "BasicInformation", 0)]
        public Currency InvoiceCurrency
        {
            get { return _InvoiceCurrency; }
            set { SetPropertyValue(nameof(InvoiceCurrency), ref _InvoiceCurrency, value); }
        }

        //1704 Additional Supply Chain Actor 
        [XafDisplayName("Additional Supply Chain Actor")]
        [ToolTip("AdditionalSupplyChainActor")]
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1AdditionalSupplyChainActor")]
        [Aggregated]
        [DetailViewLayout(LayoutColumnPosition.Left, "AdditionalInformation", 0)]
        public XPCollection<HRAIS2I1AdditionalSupplyChainActor> AdditionalSupplyChainActor { get { return GetCollection<HRAIS2I1AdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); } }

        // Exporter is a reference to a Party. The same type is used for the location-of-goods
        // economic operator, so one party object can be assigned to both roles.
        private Party _Exporter;

        // .18 Exporter
        [XafDisplayName("Exporter")]
        [ToolTip("Exporter")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public Party Exporter
        {
            get { return _Exporter; }
            set { SetPropertyValue(nameof(Exporter), ref _Exporter, value); }
        }

        // Reference to a Country object. No rule in this class checks it, so null passes.
        private Country _CountryOfDispatch;

        // .28	//Country Of Dispatch/Export
        [XafDisplayName("CountryOfDispatch")]
        [ToolTip("Country Of Dispatch")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public Country CountryOfDispatch
        {
            get { return _CountryOfDispatch; }
            set { SetPropertyValue(nameof(CountryOfDispatch), ref _CountryOfDispatch, value); }
        }

        //1405 Previus Document 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1PreviousDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<HRAIS2I1PreviousDocument> PreviousDocument { get { return GetCollection<HRAIS2I1PreviousDocument>(nameof(PreviousDocument)); } }

        //1604 Supporting Document 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1SupportingDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        [RuleValueComparison("HRAIS2I1-NP0080-sd", DefaultContexts.Save,
            ValueComparisonType.Equals, "40T2", Name = "NP0080",
            TargetCriteria = "GoodsShipment.HRAIS2I1Header.AdditionalDeclarationType.Code == '1OK' && HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1')",
            TargetPropertyName = "Type",
            //SK126			
            CustomMessageTemplate = "Ako je u PE 1110000000 dodatni postupak deklariran oznaka 1OK tada " +            
                                    "podatak u polju PE (1203 002 000) Goods Shipment.Supporting document.Reference number mora biti upisano '40T2'",
            ResultType = ValidationResultType.Warning)]
        public XPCollection<HRAIS2I1SupportingDocument> SupportingDocument { get { return GetCollection<HRAIS2I1SupportingDocument>(nameof(SupportingDocument)); } }

        //1202 Additional Reference 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1AdditionalReference")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<HRAIS2I1AdditionalReference> AdditionalReference { get { return GetCollection<HRAIS2I1AdditionalReference>(nameof(AdditionalReference)); } }

        //1510 Additional Information AddValCode06 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1AdditionalInformation")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<HRAIS2I1AdditionalInformation> AdditionalInformation { get { return GetCollection<HRAIS2I1AdditionalInformation>(nameof(AdditionalInformation)); } }

        //1114 Additional Fiscal Reference 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1AdditionalFiscalReference")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Other", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<HRAIS2I1AdditionalFiscalReference> AdditionalFiscalReference { get { return GetCollection<HRAIS2I1AdditionalFiscalReference>(nameof(AdditionalFiscalReference)); } }

        // GrossMass feeds NP0088 and NP0113. NP0088 compares it with the sum over the items: with
        // items of 40 and 60, a shipment mass of 100 or more passes and 99.5 warns. NP0113 passes
        // when the shipment mass is above zero or when no item has a mass of exactly zero. A
        // shipment at 0 with items at 40 and 60 passes, a shipment at 5 with one item at 0 passes,
        // and a shipment at 0 with one item at 0 warns.
        private decimal _GrossMass;

        // .05 Gross Mass 
        [XafDisplayName("GrossMass")]
        [ToolTip("GrossMass")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        //1619 Transport Equipment 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1TransportEquipment")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1TransportEquipment> TransportEquipment { get { return GetCollection<HRAIS2I1TransportEquipment>(nameof(TransportEquipment)); } }

        // Size(35) sets the database column length for this string to 35 characters. The other
        // Size attributes in this class set column lengths the same way.
        private string _ReferenceNumberUCR;

        // .35 Reference Number UCR
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        [Size(35)]
        public string ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        // NP0062 warns on save when no location type is selected, for data sets H1 to H5, I1 and
        // I2.
        private RDTypeOfLocation _LocationOfGoodsType;

        // .36 Type
        [XafDisplayName("LocationOfGoodsType")]
        [ToolTip("LocationOfGoods")]        
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I1-NP0062", DefaultContexts.Save,
            Name = "NP0062", CustomMessageTemplate = "PE 1615 Lokacija robe obavezan je podatak za H1, H2, H3, H4, H5, I1 i I2.",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
            ResultType = ValidationResultType.Warning
        )]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get { return _LocationOfGoodsType; }
            set { SetPropertyValue(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value); }
        }

        // The class-level rule NP0063 reads this qualifier's Code and passes only for 'V' or 'Z',
        // for data sets H1 to H5, I1 and I2; any other code, for example 'U', warns.
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;

        // .37 Qualifier Of The Identification
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification")]
        [ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get { return _LocationOfGoodsQualifierOfIdentification; }
            set { SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value); }
        }

        // Free-text authorisation number limited to 35 characters. No rule checks it.
        private string _LocationOfGoodsAuthorisationNumber;

        // .38 Authorisation Number
        [XafDisplayName("LocationOfGoodsAuthorisationNumber")]
        [ToolTip("Authorisation Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAuthorisationNumber
        {
            get { return _LocationOfGoodsAuthorisationNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAuthorisationNumber), ref _LocationOfGoodsAuthorisationNumber, value); }
        }

        // Limited to four characters by its Size attribute. No rule checks it.
        private string _LocationOfGoodsAdditionalIdentifier;

        // .39 Additional Identifier
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier")]
        [ToolTip("AdditionalIdentifier")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(4)]
        public string LocationOfGoodsAdditionalIdentifier
        {
            get { return _LocationOfGoodsAdditionalIdentifier; }
            set { SetPropertyValue(nameof(LocationOfGoodsAdditionalIdentifier), ref _LocationOfGoodsAdditionalIdentifier, value); }
        }


        // Stored as plain text of up to 17 characters. Nothing here checks the value against a
        // code list.
        private string _LocationOfGoodsUN_LOCODE;

        // .40 UN_LOCODE
        [XafDisplayName("LocationOfGoodsUN_LOCODE")]
        [ToolTip("Location Of Goods UN_LOCODE")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsUN_LOCODE
        {
            get { return _LocationOfGoodsUN_LOCODE; }
            set { SetPropertyValue(nameof(LocationOfGoodsUN_LOCODE), ref _LocationOfGoodsUN_LOCODE, value); }
        }


        // Reference to a CustomsOffice object, shown in the LocationOfGoods layout group. Null is
        // accepted.
        private CustomsOffice _LocationOfGoodsCustomsOffice;

        // .43 CustomsOffice
        [XafDisplayName("LocationOfGoodsCustomsOffice")]
        [ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get { return _LocationOfGoodsCustomsOffice; }
            set { SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value); }
        }

        // The GNSS, economic-operator and postcode-address fields are hidden in the detail view
        // and carry NP0064 rules with InvertResult. That inversion turns "required" into "must be
        // empty": for H1, H3, H4, H5, I1 and I2 a filled value fails, while H2 is not targeted at
        // all. These rules set no ResultType, so they use the framework default rather than the
        // Warning used elsewhere. Each rule has its own id while all of them share the Name
        // NP0064.
        private string _LocationOfGoodsGNSSLatitude;

        // .41 LocationOfGoodsGNSSLatitude
        [XafDisplayName("LocationOfGoodsGNSSLatitude")]
        [ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I1-NP0064_GNSSLatitude", DefaultContexts.Save,
            Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public string LocationOfGoodsGNSSLatitude
        {
            get { return _LocationOfGoodsGNSSLatitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLatitude), ref _LocationOfGoodsGNSSLatitude, value); }
        }

        // Checked on its own, independently of the latitude rule. A filled latitude with an empty
        // longitude still fails on the latitude rule.
        private string _LocationOfGoodsGNSSLongitude;

        //.42 LocationOfGoodsGNSSLongitude
        [XafDisplayName("LocationOfGoodsGNSSLongitude")]
        [ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I1-NP0064_GNSSLongitude", DefaultContexts.Save,
            Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public string LocationOfGoodsGNSSLongitude
        {
            get { return _LocationOfGoodsGNSSLongitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLongitude), ref _LocationOfGoodsGNSSLongitude, value); }
        }

        // The backing field is named _LocationOfGoodsEconomicOperator, but the setter passes
        // LocationOfGoodsGNSSEconomicOperator to SetPropertyValue. Change notifications and the
        // NP0064 rule therefore refer to the property name, not the field name.
        private Party _LocationOfGoodsEconomicOperator;

        // .44 
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator")]
        [ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I1-NP0064_GNSSEconomicOperator", DefaultContexts.Save,
            Name = "NP0064",
            CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get { return _LocationOfGoodsEconomicOperator; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSEconomicOperator), ref _LocationOfGoodsEconomicOperator, value); }
        }

        // Hidden like the GNSS fields but without an NP0064 rule, so a street value passes for
        // every data set.
        private string _LocationOfGoodsAddressStreetAndNumber;

        // .45  Street And Number
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber")]
        [ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get { return _LocationOfGoodsAddressStreetAndNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressStreetAndNumber), ref _LocationOfGoodsAddressStreetAndNumber, value); }
        }

        // Postcode of the street address, with no rule attached. It is separate from the
        // postcode-address postcode further down, which NP0064 requires to be empty.
        private string _LocationOfGoodsAddressPostcode;

        // .46 Postcode
        [XafDisplayName("LocationOfGoodsAddressPostcode")]
        [ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get { return _LocationOfGoodsAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressPostcode), ref _LocationOfGoodsAddressPostcode, value); }
        }

        // City of the street address, up to 35 characters, with no rule attached.
        private string _LocationOfGoodsAddressCity;

        // .47 City
        [XafDisplayName("LocationOfGoodsAddressCity")]
        [ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get { return _LocationOfGoodsAddressCity; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCity), ref _LocationOfGoodsAddressCity, value); }
        }

        // Country of the street address, with no rule attached. The postcode-address country below
        // is a separate field under NP0064.
        private Country _LocationOfGoodsAddressCountry;

        // .48 Country
        [XafDisplayName("LocationOfGoodsAddressCountry")]
        [ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get { return _LocationOfGoodsAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCountry), ref _LocationOfGoodsAddressCountry, value); }
        }

        // NP0064, inverted: under data set H3 a house number of "12" fails on save, an empty value
        // passes, and under H2 the field is not checked.
        private string _LocationOfGoodsPostcodeAddressHouseNumber;

        // .49 HouseNumber
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber")]
        [ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        [RuleRequiredField("HRAIS2I1-NP0064_PostcodeAddressHouseNumber", DefaultContexts.Save,
            Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressHouseNumber), ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
        }

        // Same inverted NP0064 check as the house number. Any non-empty postcode fails for the
        // targeted data sets.
        private string _LocationOfGoodsPostcodeAddressPostcode;

        //.50 Postcode
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode")]
        [ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        [RuleRequiredField("HRAIS2I1-NP0064_PostcodeAddressPostcode", DefaultContexts.Save,
            Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get { return _LocationOfGoodsPostcodeAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressPostcode), ref _LocationOfGoodsPostcodeAddressPostcode, value); }
        }

        // As a reference, this field counts as filled as soon as any Country object is assigned,
        // so for the targeted data sets only null passes NP0064.
        private Country _LocationOfGoodsPostcodeAddressCountry;

        // .51 Country
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry")]
        [ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("HRAIS2I1-NP0064_PostcodeAddressCountry", DefaultContexts.Save,
            Name = "NP0064", CustomMessageTemplate = "Podatkovni skup 1615018 Adresa, 1615048 GNSS, PE Gospodarski subjekt i PE1615081 Adresa poštanskog broja ne popunjava se",
            TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H3','H4','H5','I1','I2')",
            InvertResult = true)]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get { return _LocationOfGoodsPostcodeAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressCountry), ref _LocationOfGoodsPostcodeAddressCountry, value); }
        }

        //1612 Transport Document 
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1TransportDocument")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1TransportDocument> TransportDocument { get { return GetCollection<HRAIS2I1TransportDocument>(nameof(TransportDocument)); } }

        // DateTime is a value type, so an unset date holds DateTime.MinValue rather than null.
        private DateTime _DateOfAcceptance;

        // Unlike most rules here, NP0031 is selected by the header's AdditionalDeclarationType
        // code 'Z' or 'V', not by the DataSet code. It reports a warning.
        [XafDisplayName("DateOfAcceptance")]
        [ToolTip("Date Of Acceptance")]
        [RuleRequiredField("HRAIS2I1-NP0031", DefaultContexts.Save,
         Name = "NP0031", CustomMessageTemplate = "PE 1509 Datum prihvaćanja na razini pošiljke obavezan je podatak ako je u PE 1102 deklariran podatak 'Z' ili 'V' (Unos u evidenciju deklaranta) te mora biti jednak DT001 ili DT002",
         TargetCriteria = "HRAIS2I1Header.AdditionalDeclarationType.Code in ('Z','V')",
         SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
        public DateTime DateOfAcceptance
        {
            get { return _DateOfAcceptance; }
            set { SetPropertyValue(nameof(DateOfAcceptance), ref _DateOfAcceptance, value); }
        }

        // NP0001 compares DeclarationGoodsItemNumber across all items: 1, 2, 2 warns and 1, 2, 3
        // passes. The item collection also drives NP0172 to NP0175. A bracketed filter on a
        // collection with no aggregate means "exists", so the nested AdditionalProcedure filter is
        // true when any item has such a procedure. With one 1TS item, NP0172 needs exactly one
        // 40T1 or 40T3 document, and both zero and two warn.
        [Association(@"HRAIS2I1GoodsShipment - HRAIS2I1GoodsShipmentItem")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [RuleUniqueValue("HRAIS2I1 - NP001-gd", DefaultContexts.Save, Name = "NP0001", CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. " +
                             "U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", TargetPropertyName = "DeclarationGoodsItemNumber", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", ResultType = ValidationResultType.Warning)]
        public XPCollection<HRAIS2I1GoodsShipmentItem> GoodsShipmentItem
        {
            // Going through GetCollection makes the CreateCollection override run for this
            // property, which is where the removal handler gets attached.
            get { return GetCollection<HRAIS2I1GoodsShipmentItem>(nameof(GoodsShipmentItem)); }
        }

        // Backing field for the owning header. Its name differs from the property name, which does
        // no harm because SetPropertyValue is given the property name explicitly.
        HRAIS2I1Header _HRAIS2I1;
        // Reference side of a one-to-many association. XPO pairs it by the association name with
        // the header's HRAIS2I1GoodsShipments collection. Most rules in this class navigate
        // through this property to DataSet or AdditionalDeclarationType.
        [Association(@"HRAIS2I1Header - HRAIS2I1GoodsShipment")]
        public HRAIS2I1Header HRAIS2I1Header
        {
            get
            {
                return _HRAIS2I1;
            }
            set
            {
                // The value is stored before the count below is read. The shipment number is
                // therefore the size of the header's shipment collection at that moment: a header
                // listing three shipments gives 3.
                SetPropertyValue<HRAIS2I1Header>(nameof(HRAIS2I1Header), ref _HRAIS2I1, value);
                // The check is skipped while loading, so numbers read from the database are not
                // replaced by the current count. It is also skipped for null, so detaching a
                // shipment keeps its old number. Nothing in this class recomputes the number
                // later, so removing another shipment leaves this one's number unchanged.
                if (!IsLoading && value != null)
                {
                    //SK11
                    DeclarationGoodsShipmentNumber = value.HRAIS2I1GoodsShipments.Count();
                }
            }
        }

    }
}

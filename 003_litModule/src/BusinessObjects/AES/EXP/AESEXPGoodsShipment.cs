/*
 * Holds the goods-shipment level of an export declaration as a persisted XPO object. It belongs to
 * an AESEXPHeader through Header and owns goods items, documents, transport equipment, transport
 * means and routing countries through aggregated associations. Most of its behaviour is
 * declarative: XAF validation rules on the class and its properties check the record on save,
 * often comparing shipment fields with the goods items or the header and switching on whether
 * Header.IssueDate is before or after one fixed cutoff. Setting Carrier, Consignor or Consignee
 * copies that party's AEO flag into the matching flag, whose setter pushes role, certificate and
 * flag to every goods item. Saving renumbers routing countries when any has Seq 0; loading sorts
 * them by Seq.
 */
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.ConditionalAppearance;
using lit.Module.BusinessObjects.NCTS.TRA;
namespace lit.Module.BusinessObjects.AES.EXP
{
  // Every RuleCriteria on this class runs in the Save context. A rule with TargetCriteria is
  // checked only on objects matching that criteria, and there its criterion must be true or the
  // custom message is reported. Several rules compare GetDate(Header.IssueDate) with one fixed
  // cutoff: the E1301 and B1865 rules apply on or before it, and the C0211, C0273, C0890, C0834,
  // C0283 and C0503 rules apply only after it. Editing the header's IssueDate can therefore switch
  // which set applies to this shipment without any change here.
  [DefaultProperty(nameof(DisplayName))]
  [XafDisplayName("GoodsShipment")]

    [RuleCriteria("AESEXP-NP001-gs", DefaultContexts.Save,
      "GrossMass = GoodsShipmentItem.sum(GrossMass)",
      CustomMessageTemplate = "Zbroj bruto mase po stavkama mora biti jednak bruto masi na razini pošiljke.",
      UsedProperties = "GrossMass, GoodsShipmentItem",
      Name = "NP001",
      SkipNullOrEmptyValues =false,
      ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-NP008-gs-1", DefaultContexts.Save,
      "LocationOfGoodsQualifierOfIdentification.Code='Z'", 
       CustomMessageTemplate = "Ako je za vrsta lokacije navedeno: \n B - Ovlašteno mjesto \n C - Odobreno mjesto \n D – Ostalo \n kao kvalifikator identifikacije navodi se Z(adresa).",
       UsedProperties = "LocationOfGoodsQualifierOfIdentification,LocationOfGoodsType",
       TargetCriteria = "LocationOfGoodsType.Code in ('B','C','D')",
       Name = "NP008",
       SkipNullOrEmptyValues = false, 
       ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-NP008-gs-2", DefaultContexts.Save,
      "LocationOfGoodsQualifierOfIdentification.Code='V'",
       CustomMessageTemplate = "Ako je za vrsta lokacije navedeno: \n A - Određena lokacija \n kao kvalifikator identifikacije navodi se V (Identifikator carinskog ureda).",
       UsedProperties = "LocationOfGoodsQualifierOfIdentification,LocationOfGoodsType",
       TargetCriteria = "LocationOfGoodsType.Code in ('A')",
       Name = "NP008",
       SkipNullOrEmptyValues = false,
       ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-R0994-gs", DefaultContexts.Save,
        "GrossMass >= GoodsShipmentItem.sum(GrossMass)",
        CustomMessageTemplate = "Zbroj bruto mase po stavkama mora biti jednak bruto masi na razini pošiljke.",
        UsedProperties = "GrossMass, GoodsShipmentItem",
        Name = "R0994",
        SkipNullOrEmptyValues = false,
        ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-gs-GrossMass", DefaultContexts.Save,
      "GrossMass > 0 ",
      CustomMessageTemplate = "Podatak upisan u PE 18 04 Bruto masa mora biti veća od nule.",
      UsedProperties = "GrossMass",
      Name = "GrossMass",
      ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0846-gs-Consignor", DefaultContexts.Save,
      "Isnull(Consignor)",
      CustomMessageTemplate = "Ako je Pošiljatelj upisan na razini stavke, onda se ne smije koristiti na razini pošiljke.",
      UsedProperties = "Consignor",
      Name = "C0846",
      TargetCriteria = "GoodsShipmentItem[!Isnull(Consignor)].Count() > 0",
      ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0843-gs-InlandModeOfTransport-1", DefaultContexts.Save,
        "Isnull(InlandModeOfTransport)",
        CustomMessageTemplate = "Ako je 17 01 Carinski ured izlaza jednak 17 02 Carinskom uredu izvoza, 19 04 Vrsta prometa u unutrašnjosti se ne koristi.",
        TargetCriteria = "Header.CustomsOfficeOfExport.ReferenceNumber = Header.CustomsOfficeOfExitDeclared.ReferenceNumber",
        UsedProperties = "InlandModeOfTransport",
        Name = "C0846",
        SkipNullOrEmptyValues = false,
        ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0843-gs-InlandModeOfTransport-2", DefaultContexts.Save,
     "!Isnull(InlandModeOfTransport)",
     CustomMessageTemplate = "Ako je 17 01 Carinski ured izlaza različit od  17 02 Carinskom uredu izvoza, 19 04 Vrsta prometa u unutrašnjosti je obavezan podatak.",
     TargetCriteria = "Header.CustomsOfficeOfExport.ReferenceNumber != Header.CustomsOfficeOfExitDeclared.ReferenceNumber",
     UsedProperties = "InlandModeOfTransport",
     Name = "C0846",
     SkipNullOrEmptyValues = false,
     ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0596-Text-N", DefaultContexts.Save,
    "IsNullOrEmpty(DeliveryTermsText)",
    CustomMessageTemplate = "Tekst se upisuje samo za vrstu pariteta XXX",
    Name = "C0596",
    TargetCriteria = "DeliveryTermsCode.Code != 'XXX'",
    ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0596-UN_LOCODE-N", DefaultContexts.Save,
        "IsNullOrEmpty(DeliveryTermsUN_LOCODE)",
        CustomMessageTemplate = "UN_LOCODE se popunjava ako nisu popunjeni Država i Lokacija i ako je vrsta pariteta različita od XXX",
        Name = "C0596",
        TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && (Not IsNullOrEmpty(DeliveryTermsCountry) || Not IsNullOrEmpty(DeliveryTermsLocation))",
     ResultType = ValidationResultType.Error,
     UsedProperties = "DeliveryTermsUN_LOCODE")]

    [RuleCriteria("AESEXP-C0596-Country-N", DefaultContexts.Save,
      "IsNullOrEmpty(DeliveryTermsCountry)",
      CustomMessageTemplate = "Država se popunjava ako nije popunjen UN_LOCODE i ako je vrsta pariteta različita od XXX",
      Name = "C0596",
      TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && Not IsNullOrEmpty(DeliveryTermsUN_LOCODE)",
      ResultType = ValidationResultType.Error,
      UsedProperties = "DeliveryTermsCountry")]

    [RuleCriteria("AESEXP-C0596-Location-N", DefaultContexts.Save,
    "IsNullOrEmpty(DeliveryTermsLocation)",
    CustomMessageTemplate = "Lokacija se popunjava ako nije popunjen UN_LOCODE i ako je vrsta pariteta različita od XXX",
    Name = "C0596",
    TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && Not IsNullOrEmpty(DeliveryTermsUN_LOCODE)",
    ResultType = ValidationResultType.Error,
    UsedProperties = "DeliveryTermsLocation")]

    [RuleCriteria("AESEXP-C0596-Code-N", DefaultContexts.Save,
        "IsNullOrEmpty(DeliveryTermsLocation) && IsNullOrEmpty(DeliveryTermsCountry) && IsNullOrEmpty(DeliveryTermsUN_LOCODE) ",
        CustomMessageTemplate = "Lokacija, Država i UN_LOCODE se ne popunjavaju ako je vrsta pariteta jednaka XXX",
        Name = "C0596",
        TargetCriteria = "DeliveryTermsCode.Code = 'XXX'",
        ResultType = ValidationResultType.Error,
        UsedProperties = "DeliveryTermsLocation, DeliveryTermsCountry, DeliveryTermsUN_LOCODE")]

    [RuleCriteria("AESEXP-E1301-gs-TransportDocument", DefaultContexts.Save,
      "TransportDocument.Count()=0",
      CustomMessageTemplate = "Prijevozni dokument se ne koristi na razini pošiljke.",
      UsedProperties = "TransportDocument",
      Name = "E1301",
      TargetCriteria = "GetDate(Header.IssueDate) <= #2025-12-14# ",
      ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-E1301-gs-PreviousDocument", DefaultContexts.Save,
        "PreviousDocument.Count()=0",
        CustomMessageTemplate = "Prethodni dokument se ne koristi na razini pošiljke.",
        UsedProperties = "PreviousDocument",
        Name = "E1301",
        TargetCriteria = "GetDate(Header.IssueDate) <= #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-E1301-gs-SupportingDocument", DefaultContexts.Save,
        "SupportingDocument.Count()=0",
        CustomMessageTemplate = "Priloženi dokument se ne koristi na razini pošiljke.",
        UsedProperties = "SupportingDocument",
        Name = "E1301",
        TargetCriteria = "GetDate(Header.IssueDate) <= #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-E1301-gs-AdditionalReference", DefaultContexts.Save,
        "AdditionalReference.Count()=0",
        CustomMessageTemplate = "Dodatne oznake se ne koriste na razini pošiljke.",
        UsedProperties = "AdditionalReference",
        Name = "E1301",
        TargetCriteria = "GetDate(Header.IssueDate) <= #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-E1301-gs-AdditionalInformation", DefaultContexts.Save,
        "AdditionalInformation.Count()=0",
        CustomMessageTemplate = "Dodatne informacije se ne koriste na razini pošiljke.",
        UsedProperties = "AdditionalInformation",
        Name = "E1301",
        TargetCriteria = "GetDate(Header.IssueDate) <= #2025-12-14# ",
        ResultType = ValidationResultType.Error)]
      
      [RuleCriteria("AESEXP-B1865-gs-Consignee", DefaultContexts.Save,
        "Isnull(Consignee)",
        CustomMessageTemplate = "Ako je Primatelj upisan na razini stavke, onda se ne smije koristiti na razini pošiljke.",
        Name = "B1865",
        TargetCriteria = "GoodsShipmentItem[!Isnull(Consignee)].Count() > 0 && GetDate(Header.IssueDate) <= #2025-12-14# ",
        UsedProperties = "Consignee",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0211-gs-CountryOfRoutingOfConsignment", DefaultContexts.Save,
      "CountryOfRoutingOfConsignment.Count()>0",
      CustomMessageTemplate = "Obavezan podatak ako je sigurnost = 2",
      UsedProperties = "CountryOfRoutingOfConsignment",
      Name = "C0211-1",
      TargetCriteria = "Header.Security.Code = '2' && GetDate(Header.IssueDate) > #2025-12-14# ",
      ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0273-gs-CountryOfExport-N", DefaultContexts.Save,
      "Isnull(CountryOfExport)",
      CustomMessageTemplate = "Ako je Država izvoza upisana na razini stavke, onda se ne smije koristiti na razini pošiljke.",
      UsedProperties = "CountryOfExport",
      Name = "C0273",
      TargetCriteria = "GoodsShipmentItem[!Isnull(CountryOfExport)].Count() > 0  && GetDate(Header.IssueDate) > #2025-12-14# ",
      ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0273-gs-NatureOfTransaction-N", DefaultContexts.Save,
        "Isnull(NatureOfTransaction)",
        CustomMessageTemplate = "Ako je Vrsta transakcije upisana na razini stavke, onda se ne smije koristiti na razini pošiljke.",
        UsedProperties = "NatureOfTransaction",
        Name = "C0273",
        TargetCriteria = "GoodsShipmentItem[!Isnull(NatureOfTransaction)].Count() > 0  && GetDate(Header.IssueDate) > #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0890-gs-ActiveBorderTransportMeans-1N", DefaultContexts.Save,
        "Isnull(ActiveBorderTransportMeansTypeOfIdentification)",
        CustomMessageTemplate = "Aktivno prijevozno sredstvo se ne koristi.",
        UsedProperties = "ActiveBorderTransportMeansTypeOfIdentification",
        Name = "C0890",
        TargetCriteria = "isNull(ModeOfTransportAtTheBorder)  && GetDate(Header.IssueDate) > #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0834-gs-DepartureTransportMeans-N", DefaultContexts.Save,
        "DepartureTransportMeans.Count() = 0",
        CustomMessageTemplate = "Prijevozno sredstvo u polasku se ne koristi.",
        UsedProperties = "DepartureTransportMeans",
        Name = "C0834",
        TargetCriteria = "isNull(InlandModeOfTransport)  && GetDate(Header.IssueDate) > #2025-12-14# ",
        ResultType = ValidationResultType.Error)]

      [RuleCriteria("AESEXP-C0283-gs-Consignee", DefaultContexts.Save,
        "Isnull(Consignee)",
        CustomMessageTemplate = "Ako je Primatelj upisan na razini stavke, onda se ne smije koristiti na razini pošiljke.",
        Name = "C0283",
        TargetCriteria = "GoodsShipmentItem[!Isnull(Consignee)].Count() > 0 && GetDate(Header.IssueDate) > #2025-12-14# ",
        UsedProperties = "Consignee",
        ResultType = ValidationResultType.Error)]

    [RuleCriteria("AESEXP-C0503-gs-CountryOfDestination-N", DefaultContexts.Save,
    "Isnull(CountryOfDestination)",
    CustomMessageTemplate = "Ako je Zemlja odredišta upisana na razini stavke, onda se ne smije koristiti na razini pošiljke.",
    UsedProperties = "CountryOfDestination",
    Name = "C0503",
    TargetCriteria = "GoodsShipmentItem[!Isnull(CountryOfDestination)].Count() > 0  && GetDate(Header.IssueDate) > #2025-12-14# ",
    ResultType = ValidationResultType.Error)]
    public class AESEXPGoodsShipment : BaseObject
    {
        // XPO needs this Session constructor: the object is tracked by, and saved through, the
        // session it is created in.
        public AESEXPGoodsShipment(Session session) : base(session) { }
        // Sets no defaults, so on a new object GrossMass is 0, the three AEO flags are false and
        // every reference and string is null until assigned.
        public override void AfterConstruction() { base.AfterConstruction(); }
        // Backing fields for the persistent properties below. Every setter in this class writes
        // them through SetPropertyValue, which raises change notification and marks the object
        // modified so the session saves it.
        private RDNatureOfTransaction _NatureOfTransaction;
        private Country _CountryOfExport;
        private Country _CountryOfDestination;
        // The four delivery-term fields are bound together by the C0596 rules. When
        // DeliveryTermsCode.Code is 'XXX', only the text may be filled and location, country and
        // UN_LOCODE must stay empty. For any other code the text must be empty, and either
        // UN_LOCODE or the country and location pair must be given, but not both. Example: a
        // non-'XXX' code with both UN_LOCODE and country filled fails C0596-Country-N, and also
        // C0596-UN_LOCODE-N.
        private RDDeliveryTerm _DeliveryTermsCode;
        private string _DeliveryTermsUN_LOCODE; 
        private string _DeliveryTermsLocation; 
        private Country _DeliveryTermsCountry;
        private string _DeliveryTermsText;
        private RDWarehouseType _WarehouseType;
        private string _WarehouseIdentifier; 
        private bool _ContainerIndicator;
        // Both transport-mode fields reference RDTransportMode. The rules read their Code through
        // Trim, so codes stored with padding still match the listed values.
        private RDTransportMode _InlandModeOfTransport;
        private RDTransportMode _ModeOfTransportAtTheBorder;
        // Three save rules check this value. It must be above zero. NP001 requires it to equal the
        // sum of the goods items' GrossMass, and R0994 requires it to be at least that sum, so
        // NP001 is the one that decides. Example: items of 10.5 and 4.5 sum to 15; a shipment mass
        // of 16 passes R0994 but fails NP001, and only 15 passes both.
        private decimal _GrossMass;
        private string _ReferenceNumberUCR;
        // Each party field below is paired with an AEO flag that its setter fills from the party
        // and that other code may change afterwards.
        private Party _Carrier;
        private bool _CarrierAEO;
        private Party _Consignor;
        private bool _ConsignorAEO;
        private Party _Consignee;
        private bool _ConsigneeAEO;
        // Location-of-goods data. The type is required by NP0062. Under NP008, types 'B', 'C' and
        // 'D' require qualifier 'Z' (address), and type 'A' requires qualifier 'V' (customs office
        // identifier). After the cutoff a missing qualifier also raises the C0392 warning.
        private RDTypeOfLocation _LocationOfGoodsType;
        private RDQualifierOfTheIdentification _LocationOfGoodsQualifierOfIdentification;
        private string _LocationOfGoodsAuthorisationNumber;
        private string _LocationOfGoodsAdditionalIdentifier;
        private string _LocationOfGoodsUN_LOCODE;
        private CustomsOffice _LocationOfGoodsCustomsOffice;
        private string _LocationOfGoodsGNSSLatitude;
        private string _LocationOfGoodsGNSSLongitude;
        private Party _LocationOfGoodsEconomicOperator;
        private string _LocationOfGoodsAddressStreetAndNumber;
        private string _LocationOfGoodsAddressPostcode;
        private string _LocationOfGoodsAddressCity;
        private Country _LocationOfGoodsAddressCountry;
        private string _LocationOfGoodsPostcodeAddressHouseNumber;
        private string _LocationOfGoodsPostcodeAddressPostcode;
        private Country _LocationOfGoodsPostcodeAddressCountry;
        private ContactPerson _LocationOfGoodsContactPerson;
        // The active border transport means is described by these three flat fields rather than by
        // a child collection. Only the type of identification carries rules, the C0890 set.
        private RDTypeOfIdentificationOfMeansOfTransport _ActiveBorderTransportMeansTypeOfIdentification;
        private string _ActiveBorderTransportMeansIdentificationNumber;
        private Country _ActiveBorderTransportMeansNationality;
        private RDTransportChargesMethodOfPayment _MethodOfPayment;
        // The owning declaration header. Many rule criteria navigate through it, for example
        // Header.IssueDate, Header.Security, Header.DeclarationType and the customs offices.
        private AESEXPHeader _Header;

        // Runs while XPO writes the object, after base.OnSaving. The routing countries are
        // renumbered only when at least one of them still has Seq 0. When every row already has a
        // nonzero Seq, the collection is saved as it is.
        protected override void OnSaving()
        {
            base.OnSaving();
            // Guards the collection access before the rows are filtered.
            if (CountryOfRoutingOfConsignment != null) {
                // Where and Count go through every loaded row. The test is only whether any row
                // has Seq 0, not how many do.
                if (CountryOfRoutingOfConsignment.Where(x => x.Seq == 0).Count() > 0)
                {
                    // Receives the whole collection, not only the rows whose Seq is 0.
                    AESEXPCountryOfRoutingOfConsignment.Renumerate(CountryOfRoutingOfConsignment);
                }
            }
        }
        // Runs after XPO has filled the fields of an object read from the database. It sets the
        // routing collection's sort to ascending Seq, so anything that enumerates it sees the
        // countries in sequence order. A newly constructed object does not pass through here, so
        // its collection keeps the default order until it is loaded again.
        protected override void OnLoaded()
        {
            base.OnLoaded();
            CountryOfRoutingOfConsignment.Sorting= new SortingCollection(new SortProperty("Seq", DevExpress.Xpo.DB.SortingDirection.Ascending));
        }
        // Delegates to the owning header. When Header is null the result is null rather than an
        // empty list, so callers must handle null.
        internal List<AEOStatus> GetAEOStatuses()
        {
            return Header?.GetAEOStatuses();

        }
        // Fans one party role's AEO change out to every goods item in the collection; each item
        // decides what to do with the role name, certificate and flag. With no items it does
        // nothing. The three AEO flag setters call it only when the object is not loading or
        // saving.
        internal void AdjustAEOStatus(string role, string cert, bool status)
        {
            foreach (AESEXPGoodsShipmentItem gsi in GoodsShipmentItem)
            {
                gsi.AdjustAEOStatus(role, cert, status);
            }
        }

        // The alias is the constant expression '1', so EvaluateAlias returns "1" for every
        // shipment. As the class's DefaultProperty, this is the caption shown wherever the
        // shipment is referenced. It stores no column of its own.
        [VisibleInListView(false)]
        [PersistentAlias("'1'")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }
      
        // After the cutoff, the C0273 rule requires this to be empty when any goods item has its
        // own NatureOfTransaction. The value belongs either at shipment level or on the items, not
        // both.
        [XafDisplayName("NatureOfTransaction"), ToolTip("Nature Of Transaction")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public RDNatureOfTransaction NatureOfTransaction
        {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue(nameof(NatureOfTransaction), ref _NatureOfTransaction, value); }
        }

        // Same C0273 rule as NatureOfTransaction. After the cutoff this must be empty as soon as
        // any goods item sets its own CountryOfExport.
        [XafDisplayName("CountryOfExport"), ToolTip("Country Of Export")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public Country CountryOfExport
        {
            get { return _CountryOfExport; }
            set { SetPropertyValue(nameof(CountryOfExport), ref _CountryOfExport, value); }
        }
        // After the cutoff, rule C0503 requires this to be empty when any goods item has its own
        // CountryOfDestination.
        [XafDisplayName("CountryOfDestination"), ToolTip("Country Of Destination")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public Country CountryOfDestination
        {
            get { return _CountryOfDestination; }
            set { SetPropertyValue(nameof(CountryOfDestination), ref _CountryOfDestination, value); }
        }

        // Aggregated, so the actors are owned by this shipment: they are edited inside its detail
        // view and deleted together with it.
        [XafDisplayName("Additional Supply Chain Actor"), ToolTip("AdditionalSupplyChainActor")]
        [Association("AESEXPGoodsShipment - AESEXPAdditionalSupplyChainActor"), Aggregated]
        public XPCollection<AESEXPAdditionalSupplyChainActor> AdditionalSupplyChainActor
        {
            get { return GetCollection<AESEXPAdditionalSupplyChainActor>(nameof(AdditionalSupplyChainActor)); }
        }

        // Its Code decides which of the other delivery-term fields are required or forbidden; see
        // the C0596 rules on the class and on the properties below.
        [XafDisplayName("DeliveryTermsCode"), ToolTip("Delivery Terms Code")]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        public RDDeliveryTerm DeliveryTermsCode
        {
            get { return _DeliveryTermsCode; }
            set { SetPropertyValue(nameof(DeliveryTermsCode), ref _DeliveryTermsCode, value); }
        }
        // Required when the code is not 'XXX' and either the country or the location is missing,
        // so half of the country and location pair cannot stand in for it. Example: the location
        // is filled and the country is empty, so UN_LOCODE becomes required. Once it is set,
        // C0596-Location-N requires the location to be cleared. Size(17) limits the stored length.
        [XafDisplayName("DeliveryTermsUN_LOCODE"), ToolTip("Delivery Terms UN_LOCODE")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        [Size(17)]
        [RuleRequiredField("AESEXP-C0596-UN_LOCODE-1", DefaultContexts.Save,
          CustomMessageTemplate = "Obavezan podatak za vrstu pariteta različitu od XXX",
          TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && (IsNullOrEmpty(DeliveryTermsCountry) || IsNullOrEmpty(DeliveryTermsLocation))",
          Name = "C0596",  ResultType = ValidationResultType.Error)]
        public string DeliveryTermsUN_LOCODE
        {
            get { return _DeliveryTermsUN_LOCODE; }
            set { SetPropertyValue(nameof(DeliveryTermsUN_LOCODE), ref _DeliveryTermsUN_LOCODE, value); }
        }
        // Required when the code is not 'XXX' and UN_LOCODE is empty. It is the location half of
        // the alternative to UN_LOCODE, and it must be empty again once UN_LOCODE is set. Stored
        // length is limited to 35.
        [XafDisplayName("DeliveryTermsLocation"), ToolTip("Delivery Terms Location")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        [Size(35)]
        [RuleRequiredField("AESEXP-C0596-Location-1", DefaultContexts.Save,
         CustomMessageTemplate = "Obavezan podatak za vrstu pariteta različitu od XXX",
         TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && IsNullOrEmpty(DeliveryTermsUN_LOCODE)",
         Name = "C0596", ResultType = ValidationResultType.Error)]
        public string DeliveryTermsLocation
        {
            get { return _DeliveryTermsLocation; }
            set { SetPropertyValue(nameof(DeliveryTermsLocation), ref _DeliveryTermsLocation, value); }
        }
        // Required under the same condition as DeliveryTermsLocation: a code other than 'XXX' with
        // no UN_LOCODE. Together the two fields replace UN_LOCODE.
        [XafDisplayName("DeliveryTermsCountry"), ToolTip("Delivery Terms Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        [RuleRequiredField("AESEXP-C0596-Country-1", DefaultContexts.Save,
         CustomMessageTemplate = "Obavezan podatak za vrstu pariteta različitu od XXX",
         TargetCriteria = "DeliveryTermsCode.Code != 'XXX' && IsNullOrEmpty(DeliveryTermsUN_LOCODE)",
         Name = "C0596", ResultType = ValidationResultType.Error)]
        public Country DeliveryTermsCountry
        {
            get { return _DeliveryTermsCountry; }
            set { SetPropertyValue(nameof(DeliveryTermsCountry), ref _DeliveryTermsCountry, value); }
        }
        // Required only when the code is 'XXX', and C0596-Text-N requires it to be empty for any
        // other code, so the text and the code move together. RowCount 2 gives the editor two
        // visible lines; the stored length is limited to 512.
        [XafDisplayName("DeliveryTermsText"), ToolTip("Delivery Terms Text")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "DeliveryTerms", 1)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [RuleRequiredField("AESEXP-C0596-Text-1", DefaultContexts.Save,
         CustomMessageTemplate = "Obavezan podatak za vrstu pariteta XXX",
         TargetCriteria = "DeliveryTermsCode.Code = 'XXX'",
         Name = "C0596", ResultType = ValidationResultType.Error)]
        public string DeliveryTermsText
        {
            get { return _DeliveryTermsText; }
            set { SetPropertyValue(nameof(DeliveryTermsText), ref _DeliveryTermsText, value); }
        }
        // The warehouse type and identifier are optional here; no rule in this class ties one to
        // the other.
        [XafDisplayName("WarehouseType"), ToolTip("Warehouse Type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Warehouse", 0)]
        public RDWarehouseType WarehouseType
        {
            get { return _WarehouseType; }
            set { SetPropertyValue(nameof(WarehouseType), ref _WarehouseType, value); }
        }
        [XafDisplayName("WarehouseIdentifier"), ToolTip("Warehouse Identifier")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Warehouse", 0)]
        public string WarehouseIdentifier
        {
            get { return _WarehouseIdentifier; }
            set { SetPropertyValue(nameof(WarehouseIdentifier), ref _WarehouseIdentifier, value); }
        }
        // This collection and the next three are shipment-level lists that the E1301 rules require
        // to be empty on or before the cutoff. After the cutoff no rule in this class restricts
        // them. Each is aggregated, so its rows are owned and deleted with the shipment.
        [Association("AESEXPGoodsShipment - AESEXPPreviousDocument"),Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXPPreviousDocument> PreviousDocument
        {
            get { return GetCollection<AESEXPPreviousDocument>(nameof(PreviousDocument)); }
        }
        // Must be empty on or before the cutoff under E1301, like PreviousDocument.
        [Association("AESEXPGoodsShipment - AESEXPSupportingDocument"),Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXPSupportingDocument> SupportingDocument
        {
            get { return GetCollection<AESEXPSupportingDocument>(nameof(SupportingDocument)); }
        }
        // Must be empty on or before the cutoff under E1301.
        [Association("AESEXPGoodsShipment - AESEXPAdditionalReference"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXPAdditionalReference> AdditionalReference
        {
            get { return GetCollection<AESEXPAdditionalReference>(nameof(AdditionalReference)); }
        }
        // Must be empty on or before the cutoff under E1301.
        [Association("AESEXPGoodsShipment - AESEXPAdditionalInformation"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout("Other", LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<AESEXPAdditionalInformation> AdditionalInformation
        {
            get { return GetCollection<AESEXPAdditionalInformation>(nameof(AdditionalInformation)); }
        }

        // A plain flag with no rule attached in this class; it defaults to false on new objects.
        [XafDisplayName("ContainerIndicator"), ToolTip("Container Indicator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public bool ContainerIndicator
        {
            get { return _ContainerIndicator; }
            set { SetPropertyValue(nameof(ContainerIndicator), ref _ContainerIndicator, value); }
        }
        // Governed by the C0843 pair on the class. It must be empty when the header's export and
        // exit customs offices have the same ReferenceNumber, and it is required when they differ.
        // After the cutoff, leaving it null also requires DepartureTransportMeans to be empty, and
        // its trimmed code decides whether departure means are expected.
        [XafDisplayName("InlandModeOfTransport"), ToolTip("InlandModeOfTransport")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public RDTransportMode InlandModeOfTransport
        {
            get { return _InlandModeOfTransport; }
            set { SetPropertyValue(nameof(InlandModeOfTransport), ref _InlandModeOfTransport, value); }
        }
        // After the cutoff, a null border mode requires
        // ActiveBorderTransportMeansTypeOfIdentification to be empty, and its trimmed code decides
        // the C0890 required rules on that field.
        [XafDisplayName("ModeOfTransportAtTheBorder"), ToolTip("ModeOfTransportAtTheBorder")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public RDTransportMode ModeOfTransportAtTheBorder
        {
            get { return _ModeOfTransportAtTheBorder; }
            set { SetPropertyValue(nameof(ModeOfTransportAtTheBorder), ref _ModeOfTransportAtTheBorder, value); }
        }
        // The display format shows up to three decimals and drops trailing zeros, so 12.500
        // appears as 12.5. The n3 mask edits with three decimals. See the backing field for the
        // rules on this value.
        [XafDisplayName("GrossMass"), ToolTip("GrossMass")]
        [ModelDefault("DisplayFormat", "{0:0.###}")]
        [ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }
        // Free-text reference with a stored length of 35 and no validation rule.
        [XafDisplayName("ReferenceNumberUCR"), ToolTip("Reference Number UCR")]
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
        // Setting a party copies its AEO flag into CarrierAEO, and clearing it sets the flag to
        // false. This is skipped while XPO loads or saves, so stored flags are not overwritten
        // with the party's current value. Because CarrierAEO's own setter then runs, a change here
        // also reaches every goods item.
        [XafDisplayName("Carrier"), ToolTip("Carrier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Carrier
        {
            get { return _Carrier; }
            set
            {
                // Stored first, so that when the CarrierAEO setter runs next it reads the new
                // Carrier's certificate and not the previous one.
                SetPropertyValue(nameof(Carrier), ref _Carrier, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        CarrierAEO = value.AEO;
                    }
                    else
                    {
                        CarrierAEO = false;
                    }
                }
            }
        }
        // ImmediatePostData makes the UI commit the checkbox at once, so its propagation to the
        // goods items runs as soon as the user toggles it. A manual toggle is kept until Carrier
        // is set again.
        [XafDisplayName("AEO"), ToolTip("Carrier has AEO status"), Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [ImmediatePostData]
        public bool CarrierAEO
        {
            get { return _CarrierAEO; }
            set
            {
                SetPropertyValue(nameof(CarrierAEO), ref _CarrierAEO, value);
                if (!IsSaving && !IsLoading)
                {
                    // The role is passed as the literal property name "Carrier". The certificate
                    // becomes an empty string, not null, when no carrier is set.
                    AdjustAEOStatus(nameof(Carrier), Carrier?.AEOCertificate ?? "", value);
                }
            }
        }
        // Same AEO copying as Carrier. Rule C0846 on the class also requires this to be empty
        // whenever any goods item has its own Consignor.
        [XafDisplayName("Consignor"), ToolTip("Consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Consignor
        {
            get { return _Consignor; }
            set
            {
                // Stored before the flag is updated, so the ConsignorAEO setter sees the new
                // party's certificate.
                SetPropertyValue(nameof(Consignor), ref _Consignor, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        ConsignorAEO = value.AEO;
                    }
                    else
                    {
                        ConsignorAEO = false;
                    }
                }
            }
        }
        // Pushes role "Consignor", the consignor's certificate (or an empty string) and the new
        // flag to every goods item. It is skipped while loading or saving.
        [XafDisplayName("AEO"), ToolTip("Consignor has AEO status"), Index(0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [ImmediatePostData]
        public bool ConsignorAEO
        {
            get { return _ConsignorAEO; }
            set
            {
                SetPropertyValue(nameof(ConsignorAEO), ref _ConsignorAEO, value);
                if (!IsSaving && !IsLoading)
                {
                    AdjustAEOStatus(nameof(Consignor), Consignor?.AEOCertificate ?? "", value);
                }
            }
        }
        // The RuleRequiredField applies in every context, but only when no goods item has its own
        // consignee. The class-level rules require Consignee to stay empty when any goods item
        // has its own consignee.
        [XafDisplayName("Consignee"), ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField(TargetCriteria = "GoodsShipmentItem[!Isnull(Consignee)].Count() = 0", ResultType = ValidationResultType.Error)]
        [Index(1)]
        public Party Consignee
        {
            // Like Carrier and Consignor, setting this outside loading and saving copies the
            // party's AEO flag into ConsigneeAEO, and clearing it sets the flag to false. Two
            // class rules, B1865 on or before the cutoff and C0283 after it, keep it empty when
            // any item has its own consignee.
            get { return _Consignee; }
            set
            {
                // Stored before ConsigneeAEO is assigned, because that setter reads
                // Consignee?.AEOCertificate.
                SetPropertyValue(nameof(Consignee), ref _Consignee, value);
                if (!IsLoading && !IsSaving)
                {
                    if (value != null)
                    {
                        ConsigneeAEO = value.AEO;
                    }
                    else
                    {
                        ConsigneeAEO = false;
                    }
                }
            }
        }
        // Toggling it outside loading and saving sends role "Consignee", the consignee's
        // certificate or an empty string, and the flag to every goods item.
        [XafDisplayName("AEO"), ToolTip("Consignee has AEO status"), Index(2)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [ImmediatePostData]
        public bool ConsigneeAEO
        {
            get { return _ConsigneeAEO; }
            set
            {
                SetPropertyValue(nameof(ConsigneeAEO), ref _ConsigneeAEO, value);
                if (!IsSaving && !IsLoading)
                {
                    AdjustAEOStatus(nameof(Consignee), Consignee?.AEOCertificate ?? "", value);
                }
            }
        }
        // Aggregated child list of transport equipment; this class puts no rule on it.
        [Association("AESEXPGoodsShipment - AESEXPTransportEquipment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESEXPTransportEquipment> TransportEquipment
        {
            get { return GetCollection<AESEXPTransportEquipment>(nameof(TransportEquipment)); }
        }
        // Required on save under NP0062. Its code also selects the qualifier that NP008 demands,
        // as listed at the location-of-goods fields.
        [XafDisplayName("LocationOfGoodsType"), ToolTip("LocationOfGoods")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [RuleRequiredField("AESEXP-NP0062", DefaultContexts.Save, CustomMessageTemplate = "PE 1615 Lokacija robe obavezan je podatak.", Name = "NP0062", ResultType = ValidationResultType.Error)]
        public RDTypeOfLocation LocationOfGoodsType
        {
            get { return _LocationOfGoodsType; }
            set { SetPropertyValue(nameof(LocationOfGoodsType), ref _LocationOfGoodsType, value); }
        }
        // Under C0392, a missing qualifier after the cutoff is reported as a warning rather than
        // an error. The NP008 class rules, by contrast, report an error whenever the type is 'A',
        // 'B', 'C' or 'D' and the qualifier code does not match.
        [XafDisplayName("LocationOfGoodsQualifierOfIdentification"), ToolTip("Qualifier Of Identification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "GetDate(Header.IssueDate) > #2025-12-14# ",
            Name = "C0392", ResultType = ValidationResultType.Warning)]
        public RDQualifierOfTheIdentification LocationOfGoodsQualifierOfIdentification
        {
            get { return _LocationOfGoodsQualifierOfIdentification; }
            set { SetPropertyValue(nameof(LocationOfGoodsQualifierOfIdentification), ref _LocationOfGoodsQualifierOfIdentification, value); }
        }
        // This and the following location fields are optional strings and references with no rule
        // in this class. Each Size sets the stored length, for example 4 for the additional
        // identifier.
        [XafDisplayName("LocationOfGoodsAuthorisationNumber"), ToolTip("Authorisation Number")]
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
        [XafDisplayName("LocationOfGoodsAdditionalIdentifier"), ToolTip("AdditionalIdentifier")]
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
        // The location's UN_LOCODE, separate from DeliveryTermsUN_LOCODE and not covered by the
        // C0596 rules.
        [XafDisplayName("LocationOfGoodsUN_LOCODE"), ToolTip("Location Of Goods UN_LOCODE")]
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

        // Reference to a CustomsOffice record, shown in the location-of-goods group.
        [XafDisplayName("LocationOfGoodsCustomsOffice"), ToolTip("Location Of Goods Customs Office")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public CustomsOffice LocationOfGoodsCustomsOffice
        {
            get { return _LocationOfGoodsCustomsOffice; }
            set { SetPropertyValue(nameof(LocationOfGoodsCustomsOffice), ref _LocationOfGoodsCustomsOffice, value); }
        }
        // Hidden from list, detail and lookup views, so it can only be set from code. Coordinates
        // are stored as text of up to 17 characters.
        [XafDisplayName("LocationOfGoodsGNSSLatitude"), ToolTip("Location Of Goods GNSS Latitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLatitude
        {
            get { return _LocationOfGoodsGNSSLatitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLatitude), ref _LocationOfGoodsGNSSLatitude, value); }
        }
        [XafDisplayName("LocationOfGoodsGNSSLongitude"), ToolTip("Location Of Goods GNSS Longitude")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsGNSSLongitude
        {
            get { return _LocationOfGoodsGNSSLongitude; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSLongitude), ref _LocationOfGoodsGNSSLongitude, value); }
        }
        // Backed by _LocationOfGoodsEconomicOperator. SetPropertyValue reports changes under this
        // property's name.
        [XafDisplayName("LocationOfGoodsGNSSEconomicOperator"), ToolTip("Location Of Goods GNSS Economic Operator")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "LocationOfGoods")]
        public Party LocationOfGoodsGNSSEconomicOperator
        {
            get { return _LocationOfGoodsEconomicOperator; }
            set { SetPropertyValue(nameof(LocationOfGoodsGNSSEconomicOperator), ref _LocationOfGoodsEconomicOperator, value); }
        }
        // The street address fields have stored lengths of 70, 17 and 35.
        [XafDisplayName("LocationOfGoodsAddressStreetAndNumber"), ToolTip("Location Of Goods Address Street And Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(70)]
        public string LocationOfGoodsAddressStreetAndNumber
        {
            get { return _LocationOfGoodsAddressStreetAndNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressStreetAndNumber), ref _LocationOfGoodsAddressStreetAndNumber, value); }
        }
        [XafDisplayName("LocationOfGoodsAddressPostcode"), ToolTip("Location Of Goods Address Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsAddressPostcode
        {
            get { return _LocationOfGoodsAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressPostcode), ref _LocationOfGoodsAddressPostcode, value); }
        }
        [XafDisplayName("LocationOfGoodsAddressCity"), ToolTip("Location Of Goods Address City")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsAddressCity
        {
            get { return _LocationOfGoodsAddressCity; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCity), ref _LocationOfGoodsAddressCity, value); }
        }
        // Hidden from every view, like the postcode-address fields below.
        [XafDisplayName("LocationOfGoodsAddressCountry"), ToolTip("Location Of Goods Address Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsAddressCountry
        {
            get { return _LocationOfGoodsAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsAddressCountry), ref _LocationOfGoodsAddressCountry, value); }
        }
        // These postcode-address fields are hidden from every view and carry no rule, so only code
        // sets them.
        [XafDisplayName("LocationOfGoodsPostcodeAddressHouseNumber"), ToolTip("Location Of Goods PostcodeAddress HouseNumber")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(35)]
        public string LocationOfGoodsPostcodeAddressHouseNumber
        {
            get { return _LocationOfGoodsPostcodeAddressHouseNumber; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressHouseNumber), ref _LocationOfGoodsPostcodeAddressHouseNumber, value); }
        }
        [XafDisplayName("LocationOfGoodsPostcodeAddressPostcode"), ToolTip("Location Of Goods PostcodeAddress Postcode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        [Size(17)]
        public string LocationOfGoodsPostcodeAddressPostcode
        {
            get { return _LocationOfGoodsPostcodeAddressPostcode; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressPostcode), ref _LocationOfGoodsPostcodeAddressPostcode, value); }
        }
        [XafDisplayName("LocationOfGoodsPostcodeAddressCountry"), ToolTip("Location Of Goods PostcodeAddress Country")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "LocationOfGoods")]
        public Country LocationOfGoodsPostcodeAddressCountry
        {
            get { return _LocationOfGoodsPostcodeAddressCountry; }
            set { SetPropertyValue(nameof(LocationOfGoodsPostcodeAddressCountry), ref _LocationOfGoodsPostcodeAddressCountry, value); }
        }
        // Although it is placed in the Participants layout group, it is hidden from every view.
        [XafDisplayName("ContactPerson"), ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Index(2)]
        public ContactPerson LocationOfGoodsContactPerson
        {
            get { return _LocationOfGoodsContactPerson; }
            set { SetPropertyValue(nameof(LocationOfGoodsContactPerson), ref _LocationOfGoodsContactPerson, value); }
        }
        // Two C0834 warnings apply only after the cutoff. They expect at least one departure means
        // when the trimmed inland mode code is not '5' or '7' and either the declaration type is
        // 'EX' with requested procedure '10', '11', '23' or '31', or the type is 'CO' with
        // procedure '76' or '77'. Example: EX, procedure '10', inland code '3' with an empty list
        // gives the warning. A class rule separately requires the list to be empty when the inland
        // mode is null.
        [Association("AESEXPGoodsShipment - AESEXPDepartureTransportMeans"),Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false), DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [RuleRequiredField("AESEXP-C0834-gs-DepartureTransportMeans-1R", DefaultContexts.Save,
            TargetCriteria = "Not (Trim(InlandModeOfTransport.Code) in ('5','7')) && Trim(Header.DeclarationType.Code) = 'EX' && Header.RequestedProcedure.Code in ('10', '11', '23', '31') && GetDate(Header.IssueDate) > #2025-12-14# ",
            Name = "C0834", ResultType = ValidationResultType.Warning)]
        [RuleRequiredField("AESEXP-C0834-gs-DepartureTransportMeans-2R", DefaultContexts.Save,
            TargetCriteria = "Not (Trim(InlandModeOfTransport.Code) in ('5', '7')) && Trim(Header.DeclarationType.Code) = 'CO' && Header.RequestedProcedure.Code in ('76', '77') && GetDate(Header.IssueDate) > #2025-12-14# ",
            Name = "C0834", ResultType = ValidationResultType.Warning)]
        public XPCollection<AESEXPDepartureTransportMeans> DepartureTransportMeans
        { get { return GetCollection<AESEXPDepartureTransportMeans>(nameof(DepartureTransportMeans)); } }
        // When the header's Security code is '2' after the cutoff, the list must not be empty.
        // C0211-2 here reports this as a warning, and class rule C0211-1 checks the same condition
        // as an error. Order comes from Seq: it is sorted in OnLoaded and renumbered in OnSaving.
        [Association("AESEXPGoodsShipment - AESEXPCountryOfRoutingOfConsignment"), Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)
        , RuleRequiredField(DefaultContexts.Save, TargetCriteria = "Header.Security.Code = '2' && GetDate(Header.IssueDate) > #2025-12-14# ", Name = "C0211-2", ResultType = ValidationResultType.Warning)]
        public XPCollection<AESEXPCountryOfRoutingOfConsignment> CountryOfRoutingOfConsignment
        {
            get { return GetCollection<AESEXPCountryOfRoutingOfConsignment>(nameof(CountryOfRoutingOfConsignment)); }
        }
        // After the cutoff these errors require a value in two cases. The first is a trimmed
        // border mode code other than '2', '5' or '7' on an 'EX' declaration with procedure '10',
        // '11', '23' or '31'. The second is a code other than '5' or '7' on a 'CO' declaration
        // with procedure '76' or '77'. Example: EX, procedure '23', border code '3' requires it,
        // while border code '2' does not. A class rule forbids a value when the border mode is
        // null.
        [XafDisplayName("ActiveBorderTransportMeansTypeOfIdentification"), ToolTip("ActiveBorderTransportMeansTypeOfIdentification")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans", 0)]
        [RuleRequiredField("AESEXP-C0890-gs-ActiveBorderTransportMeans-1R", DefaultContexts.Save,
        TargetCriteria = "Not (Trim(ModeOfTransportAtTheBorder.Code) in ('2','5','7')) && Trim(Header.DeclarationType.Code) = 'EX' && Header.RequestedProcedure.Code in ('10', '11', '23', '31') && GetDate(Header.IssueDate) > #2025-12-14# ",
            Name = "C0890", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
        [RuleRequiredField("AESEXP-C0890-gs-ActiveBorderTransportMeans-2R", DefaultContexts.Save,
        TargetCriteria = "Not (Trim(ModeOfTransportAtTheBorder.Code) in ('5', '7')) && Trim(Header.DeclarationType.Code) = 'CO' && Header.RequestedProcedure.Code in ('76', '77') && GetDate(Header.IssueDate) > #2025-12-14# ",
           Name = "C0890", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Error)]
        public RDTypeOfIdentificationOfMeansOfTransport ActiveBorderTransportMeansTypeOfIdentification
        {
            get { return _ActiveBorderTransportMeansTypeOfIdentification; }
            set { SetPropertyValue(nameof(ActiveBorderTransportMeansTypeOfIdentification), ref _ActiveBorderTransportMeansTypeOfIdentification, value); }
        }
        // Free text of up to 35 characters; no rule here ties it to the type of identification.
        [XafDisplayName("ActiveBorderTransportMeansIdentificationNumber"), ToolTip("ActiveBorderTransportMeansIdentificationNumber")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans", 0)]
        [Size(35)]
        public string ActiveBorderTransportMeansIdentificationNumber
        {
            get { return _ActiveBorderTransportMeansIdentificationNumber; }
            set { SetPropertyValue(nameof(ActiveBorderTransportMeansIdentificationNumber), ref _ActiveBorderTransportMeansIdentificationNumber, value); }
        }
        // Country reference for the border means; no rule in this class checks it.
        [XafDisplayName("ActiveBorderTransportMeansNationality"), ToolTip("ActiveBorderTransportMeansNationality")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ActiveBorderTransportMeans", 0)]
        public Country ActiveBorderTransportMeansNationality
        {
            get { return _ActiveBorderTransportMeansNationality; }
            set { SetPropertyValue(nameof(ActiveBorderTransportMeansNationality), ref _ActiveBorderTransportMeansNationality, value); }
        }
        // On or before the cutoff, E1301 requires this shipment-level list to be empty.
        [Association("AESEXPGoodsShipment - AESEXPTransportDocument"),Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public XPCollection<AESEXPTransportDocument> TransportDocument
        {
            get { return GetCollection<AESEXPTransportDocument>(nameof(TransportDocument)); }
        }
        // Optional reference with no rule in this class.
        [XafDisplayName("TransportChargesMethodOfPayment"), ToolTip("Method Of Payment of transport charges.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        // RuleUniqueValue checks that no two items in this collection share a
        // DeclarationGoodsItemNumber. Example: items numbered 1, 2, 2 fail, and 1, 2, 3 pass.
        // Several class rules also read this collection: the GrossMass sum, and the counts of
        // items that set their own Consignor, Consignee, CountryOfExport, NatureOfTransaction or
        // CountryOfDestination.
        [Association("AESEXPGoodsShipment - AESEXPGoodsShipmentItem"),Aggregated, VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [RuleUniqueValue("AESEXP-gs-DeclarationGoodsItemNumber", DefaultContexts.Save,
            CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.",
            TargetPropertyName = "DeclarationGoodsItemNumber", Name = "NP0001", ResultType = ValidationResultType.Error)]
        public XPCollection<AESEXPGoodsShipmentItem> GoodsShipmentItem
        {
            get { return GetCollection<AESEXPGoodsShipmentItem>(nameof(GoodsShipmentItem));}
        }
        // Hidden from every view and set by the owning code. A missing Header only raises a
        // warning on save. Without it, the rules that navigate through Header cannot read its
        // values, and GetAEOStatuses returns null.
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public AESEXPHeader Header
        {
            get { return _Header; }
            set { SetPropertyValue(nameof(Header), ref _Header, value); }
        }
    }
}

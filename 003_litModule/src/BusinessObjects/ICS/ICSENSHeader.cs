/*
 * Models an entry summary declaration header in XPO, with its participant parties, transport and
 * place data, goods items, itinerary and customs offices, and sums its goods items into header
 * totals. New instances are filled from the current user's business environment in
 * AfterConstruction: issue date and place, company, employee, organisational unit, first-entry
 * office, lodging party and a default currency. At save, OnSaving draws an LRN from a per-year
 * sequence, but only outside a nested unit of work. The class-level criteria rules and the
 * per-property rules check field combinations on Save, and one rule blocks Delete. UpdateTotals
 * rebuilds mass, package, item and invoice totals. It runs when a goods item is removed from the
 * collection, or whenever a caller invokes it.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects.Main;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.ICS
{
    // Delete passes only while CustomsStatus is null. The Appearance rule also hides the Delete
    // action, but only when the status has a non-empty StatusCode, so a status with an empty code
    // leaves the action visible while the rule still refuses deletion. In the Save rules below,
    // TargetCriteria decides when a rule applies and Criteria must then be true. For example, C570
    // wants at least one itinerary row when the indicator code is 'A' and at least two otherwise,
    // so a single row passes under 'A' and fails under 'C'.
    [RuleCriteria("ICS-HasCustomsStatus", DefaultContexts.Delete,
        Criteria = "CustomsStatus= null",
        CustomMessageTemplate = "Deklaracija ne smije imati status",
        SkipNullOrEmptyValues = true)]
    [Appearance("ICS-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete",
       Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)",
       Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Hide)]

    #region Global ValidationRules - Header
    [RuleCriteria("ICS-C511-hd-Consignor", DefaultContexts.Save,
        Name = "C511",
        Criteria = "Isnull(Consignor)",
        TargetCriteria = "GoodsItem[!Isnull(Consignor)].Count() > 0",
        CustomMessageTemplate = "Ako je Pošiljatelj upisan na razini stavke, onda se ne smije koristiti na razini deklaracije.",
        UsedProperties = "Consignor",
        SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-C529-hd-TransportModeAtTheBorder-1", DefaultContexts.Save,
        Name = "C529",
        UsedProperties = "TransportModeAtTheBorder",
        Criteria = "Not (TransportModeAtTheBorder.Code in ('7','9'))",
        TargetCriteria = "SpecificCircumstanceIndicator.Code = 'A'",
        CustomMessageTemplate = "Ako je Indikator posebnih okolnosti = A, onda Vrsta prometa na granici mora biti različita od 7 ili 9.",
        SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-C529-hd-TransportModeAtTheBorder-2", DefaultContexts.Save,
        Name = "C529",
        UsedProperties = "TransportModeAtTheBorder",
        Criteria = "Not (TransportModeAtTheBorder.Code in ('1','2','4','7','8','9'))",
        TargetCriteria = "SpecificCircumstanceIndicator.Code = 'C'",
        CustomMessageTemplate = "Ako je Indikator posebnih okolnosti = C, onda Vrsta prometa na granici mora biti različita od 1, 2, 4, 7, 8 ili 9.",
        SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-C529-hd-TransportModeAtTheBorder-3", DefaultContexts.Save,
        Name = "C529",
        UsedProperties = "TransportModeAtTheBorder",
        Criteria = "Not (TransportModeAtTheBorder.Code in ('1','3','4','7','8','9'))",
        TargetCriteria = "SpecificCircumstanceIndicator.Code = 'D'",
        CustomMessageTemplate = "Ako je Indikator posebnih okolnosti = D, onda Vrsta prometa na granici mora biti različita od 1, 3, 4, 7, 8 ili 9.",
        SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-C583-hd-Consignee", DefaultContexts.Save,
        Name = "C583",
        Criteria = "Isnull(Consignee)",
        TargetCriteria = "GoodsItem[!Isnull(Consignee)].Count() > 0",
        CustomMessageTemplate = "Ako je Primatelj upisan na razini stavke, onda se ne smije koristiti na razini deklaracije.",
        UsedProperties = "Consignee")]
    [RuleCriteria("ICS-C583-hd-NotifyParty", DefaultContexts.Save,
        Name = "C583",
        Criteria = "Isnull(NotifyParty)",
        TargetCriteria = "GoodsItem[!Isnull(NotifyParty)].Count() > 0",
        CustomMessageTemplate = "Ako je Stranka za obavijestiti upisan na razini stavke, onda se ne smije koristiti na razini deklaracije.",
        UsedProperties = "NotifyParty",
        SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-C570-hd-Itinerary", DefaultContexts.Save,
       Name = "C570",
       Criteria = "Iif(SpecificCircumstanceIndicator.Code == 'A',Itinerary.Count()>0,Itinerary.Count()>1)",
       CustomMessageTemplate = "Ako je Indikator posebnih okolnosti = 'A', tada mora biti upisana barem jedna država (min. 1 vrijednost) inače je potrebno upisati barem dvije (min. 2 vrijednosti)",
       UsedProperties = "Itinerary")]
    [RuleCriteria("ICS-R827-hd-CustomsOfficeOfLodgement", DefaultContexts.Save,
       Name = "R827",
       Criteria = "CustomsOfficeOfLodgement.ReferenceNumber != CustomsOfficeOfFirstEntry.ReferenceNumber",
       CustomMessageTemplate = "Carinski ured podnošenja mora biti različit od carinskog ureda prvog ulaska.",
       UsedProperties = "CustomsOfficeOfLodgement",
       SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-R837-hd-LSDPersonParty", DefaultContexts.Save,
       Name = "R837",
       Criteria = "Not IsNullOrEmpty(LSDPersonParty.EORI)",
       CustomMessageTemplate = "EORI broj je obavezan podatak.",
       UsedProperties = "LSDPersonParty",
       TargetCriteria = "!Isnull(LSDPersonParty)",
       SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-R837-hd-Representative", DefaultContexts.Save,
       Name = "R837",
       Criteria = "Not IsNullOrEmpty(Representative.EORI)",
       CustomMessageTemplate = "EORI broj je obavezan podatak.",
       UsedProperties = "Representative",
       TargetCriteria = "!Isnull(Representative)",
       SkipNullOrEmptyValues = false)]
    [RuleCriteria("ICS-R834-hd-LSDPersonParty", DefaultContexts.Save,
      Name = "R834",
      Criteria = "LSDPersonParty.AEO",
      CustomMessageTemplate = "Ako je indikator posebnih okolnosti = 'E', podnositelj mora imati AEOF ili AEOS status",
      UsedProperties = "LSDPersonParty",
      TargetCriteria = "SpecificCircumstanceIndicator.Code = 'E'")]
    [RuleCriteria("ICS-R834-hd-Consignee", DefaultContexts.Save,
      Name = "R834",
      Criteria = "Consignee.AEO",
      CustomMessageTemplate = "Ako je indikator posebnih okolnosti = 'E', primatelj mora imati AEOF ili AEOS status",
      UsedProperties = "Consignee",
      TargetCriteria = "SpecificCircumstanceIndicator.Code = 'E'")]
    [RuleCriteria("ICS-R834-hd-Representative", DefaultContexts.Save,
      Name = "R834",
      Criteria = "Representative.AEO",
      CustomMessageTemplate = "Ako je indikator posebnih okolnosti = 'E', zastupnik mora imati AEOF ili AEOS status",
      UsedProperties = "Representative",
      TargetCriteria = "SpecificCircumstanceIndicator.Code = 'E'")]
    [RuleCriteria("ICS-R896-hdr-Representative", DefaultContexts.Save,
       Name = "R0896",
       Criteria = "Representative.EORI != LSDPersonParty.EORI",
       CustomMessageTemplate = "Zastupnik mora biti različit od podnositelja.",
       UsedProperties = "Representative")]
    #endregion
    [DefaultProperty("LRN")]
    [NavigationItem("ICS")]
    [XafDisplayName("ISSD")]
    public class ICSENSHeader : BaseObject
    {
        // Built in the field initializer, so it takes the year at the moment this instance is
        // constructed, which includes loading an existing row. GenerateLRN passes it to the
        // generator, so LRNs are drawn from a sequence named per year.
        string sequenceName = "ICSENSLRN" + DateTime.Now.Year.ToString();
        // Created lazily by GenerateLRN and bound to this object's Session, then reused by later
        // calls on the same instance.
        private LRNGenerator LRNGenerator;
        // When true, UpdateTotals returns at once and the stored totals are kept. NonPersistent
        // keeps this public field out of the database, and Browsable(false) keeps it out of the
        // UI.
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals;

        //BusinessObjects

        private SecuritySystemUser _Owner;
        // Hidden from every view and excluded from cloning; nothing in this class assigns it.
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public SecuritySystemUser Owner
        {
            get { return _Owner; }
            set { SetPropertyValue(nameof(Owner), ref _Owner, value); }
        }

        // Set in AfterConstruction to the current user's company, re-fetched in this object's
        // Session. Its BasicData key is also used to default LSDPersonParty.
        private OurCompany _Company;
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue(nameof(Company), ref _Company, value); }
        }

        // Read-only in the model and hidden in views; it is filled only in AfterConstruction from
        // the current user's employee.
        private OurEmployee _Employee;
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue(nameof(Employee), ref _Employee, value); }
        }

        // Filled in AfterConstruction. A non-null CityName from it overrides the IssuePlace taken
        // from the company.
        private OurOrganisationalUnit _OrganisationalUnit;
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue(nameof(OrganisationalUnit), ref _OrganisationalUnit, value); }
        }

        //Properties

        private string _OurReferenceNumber;
        // Free-text reference, shown in both list and detail views, and it is copied when the
        // object is cloned.
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(0)]
        public string OurReferenceNumber
        {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
        }

        // Limited to 22 characters. It stays empty on a new object until OnSaving or AssignLRN
        // generates it. NonCloneable means a cloned declaration starts blank and draws its own
        // number at save.
        private string _LRN;
        [XafDisplayName("LRN")]
        [ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(0), NonCloneable, Size(22)]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue(nameof(LRN), ref _LRN, value); }
        }

        // Limited to 18 characters and excluded from cloning; no code in this class writes it.
        private string _MRN;
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0), Index(2), NonCloneable, Size(18)]
        public string MRN
        {
            get { return _MRN; }
            set { SetPropertyValue(nameof(MRN), ref _MRN, value); }
        }

        // Required on save. Its Code drives the class-level C529 rules and the C017 and C024 rules
        // on the transport identity and nationality fields.
        private RDTransportMode _TransportModeAtTheBorder;
        [XafDisplayName("TransportModeAtTheBorder")]
        [ToolTip("R826 For air cargo transported with other modes of transported than air, the other mode of transport shall be declared(e.g. for air cargo transported on road, the mode of transport '3'(road) shall be declared).")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDTransportMode TransportModeAtTheBorder
        {
            get { return _TransportModeAtTheBorder; }
            set { SetPropertyValue(nameof(TransportModeAtTheBorder), ref _TransportModeAtTheBorder, value); }
        }

        // C017-1 makes this required when the border mode code is 1 or 8. C017-2 uses
        // InvertResult, so under code 4 the field must be empty. For any other code it may be
        // filled or left blank.
        private string _MeansOfTransportCrossingBorderIdentity;
        [XafDisplayName("MeansOfTransportCrossingBorderIdentity")]
        [ToolTip("Identification Number of means of transport crossing border.")]
        [RuleRequiredField("C017-1", DefaultContexts.Save, TargetCriteria = "TransportModeAtTheBorder.Code in ('1','8')", Name = "C017", CustomMessageTemplate = "Obavezan unos ako je Vrsta prometa na granici = 1 ili 8.", ResultType = ValidationResultType.Error)]
        [RuleRequiredField("C017-2", DefaultContexts.Save, TargetCriteria = "TransportModeAtTheBorder.Code in ('4')", InvertResult = true, Name = "C017", CustomMessageTemplate = "Ne koristi se ako je Vrsta prometa na granici = 4.", ResultType = ValidationResultType.Error)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [Size(27)]
        public string MeansOfTransportCrossingBorderIdentity
        {
            get { return _MeansOfTransportCrossingBorderIdentity; }
            set { SetPropertyValue(nameof(MeansOfTransportCrossingBorderIdentity), ref _MeansOfTransportCrossingBorderIdentity, value); }
        }

        private Country _MeansOfTransportCrossingBorderNationality;
        // C024-1 requires the nationality only when the border mode is 3 and a crossing identity
        // has been entered; C024-N uses InvertResult, so otherwise the field must stay empty.
        [XafDisplayName("MeansOfTransportCrossingBorderNationality")]
        [ToolTip("Nationality of means of transport crossing border.")]
        [RuleRequiredField("C024-1", DefaultContexts.Save, TargetCriteria = "TransportModeAtTheBorder.Code in ('3') && Not IsNullOrEmpty(MeansOfTransportCrossingBorderIdentity)", Name = "C024", CustomMessageTemplate = "Obavezan unos ako je Vrsta prometa na granici = 3 i upisana je oznaka prijevoznog sredstva koje prelazi granicu.", ResultType = ValidationResultType.Error)]
        [RuleRequiredField("C024-N", DefaultContexts.Save, TargetCriteria = "Not(TransportModeAtTheBorder.Code in ('3')) || IsNullOrEmpty(MeansOfTransportCrossingBorderIdentity)", InvertResult = true, Name = "C024", CustomMessageTemplate = "Obavezan unos ako je Vrsta prometa na granici = 3 i upisana je oznaka prijevoznog sredstva koje prelazi granicu, inače se ne koristi.", ResultType = ValidationResultType.Error)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public Country MeansOfTransportCrossingBorderNationality
        {
            get { return _MeansOfTransportCrossingBorderNationality; }
            set { SetPropertyValue(nameof(MeansOfTransportCrossingBorderNationality), ref _MeansOfTransportCrossingBorderNationality, value); }
        }

        // Read-only in the UI; UpdateTotals writes the number of rows in GoodsItem here.
        private int _NumberOfGoodsItems;
        [XafDisplayName("NumberOfGoodsItems")]
        [ToolTip("NumberOfGoodsItems")]
        [ModelDefault("EditMask", "d"), ModelDefault("AllowEdit", "False")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        public int NumberOfGoodsItems
        {
            get { return _NumberOfGoodsItems; }
            set { SetPropertyValue(nameof(NumberOfGoodsItems), ref _NumberOfGoodsItems, value); }
        }

        // Written by UpdateTotals. Each packaging row adds its NumberOfPackages, or exactly 1 if
        // its kind code is in the BULK list. For example, rows of 10 and 5 plus one bulk row give
        // 16.
        private int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("R105 The total number of packages is equal to the sum of all ‘Number of packages’ +all ‘Number of pieces’ +a value of ‘1’ for each declared ‘bulk’.")]
        [ModelDefault("EditMask", "d"), ModelDefault("AllowEdit", "False")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        // Sum of the items' GrossMass, written by UpdateTotals and displayed with up to three
        // decimals.
        private double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [ModelDefault("AllowEdit", "False"), ModelDefault("DisplayFormat", "0.###"), ModelDefault("EditMask", "n3")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public double GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        // Sum of the items' ItemAmountInvoiced, written by UpdateTotals. The save rule rejects the
        // declaration if that sum is below zero.
        private decimal _TotalAmountInvoiced;
        [XafDisplayName("TotalAmountInvoiced")]
        [ToolTip("Total Amount Invoiced (for I1 declaration).")]
        [ModelDefault("AllowEdit", "False"), ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        [RuleValueComparison("", DefaultContexts.Save, ValueComparisonType.GreaterThanOrEqual, 0)]
        public decimal TotalAmountInvoiced
        {
            get { return _TotalAmountInvoiced; }
            set { SetPropertyValue(nameof(TotalAmountInvoiced), ref _TotalAmountInvoiced, value); }
        }

        // Defaults to the Currency whose a3Code is "EUR", both in AfterConstruction and again in
        // OnSaving if it is null. If no such currency exists, FindObject yields null and the field
        // stays empty.
        private Currency _InvoiceCurrency;
        [XafDisplayName("InvoiceCurrency")]
        [ToolTip("Invoice Currency (for I1 declaration).")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
        public Currency InvoiceCurrency
        {
            get { return _InvoiceCurrency; }
            set { SetPropertyValue(nameof(InvoiceCurrency), ref _InvoiceCurrency, value); }
        }

        // Set in AfterConstruction, first from the company's BasicData.CityName and then from the
        // organisational unit's CityName when present. It is not copied on clone.
        private string _IssuePlace;
        [XafDisplayName("IssuePlace")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true), NonCloneable]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { SetPropertyValue(nameof(IssuePlace), ref _IssuePlace, value); }
        }

        // Its Code is compared with 'A', 'C', 'D' and 'E' by the class-level C529, C570 and R834
        // rules, so changing it can change which rules apply at save.
        private RDSpecificCircumstanceIndicator _SpecificCircumstanceIndicator;
        [XafDisplayName("SpecificCircumstanceIndicator")]
        [ToolTip("Indicator of specific circumstance")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDSpecificCircumstanceIndicator SpecificCircumstanceIndicator
        {
            get { return _SpecificCircumstanceIndicator; }
            set { SetPropertyValue(nameof(SpecificCircumstanceIndicator), ref _SpecificCircumstanceIndicator, value); }
        }

        // The property is named MethodOfPayment but is displayed as
        // TransportChargesMethodOfPayment; it is only stored and shown here.
        private RDTransportChargesMethodOfPayment _MethodOfPayment;
        [XafDisplayName("TransportChargesMethodOfPayment")]
        [ToolTip("Method Of Payment of transport charges.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public RDTransportChargesMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        // Limited to 35 characters; no rule in this class checks it.
        private string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0), Size(35)]
        public string ReferenceNumberUCR
        {
            get { return _ReferenceNumberUCR; }
            set { SetPropertyValue(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value); }
        }

        private string _ConveyanceReferenceNumber;
        [XafDisplayName("ConveyanceReferenceNumber")]
        [ToolTip("Conveyance Reference Number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0), Size(35)]
        public string ConveyanceReferenceNumber
        {
            get { return _ConveyanceReferenceNumber; }
            set { SetPropertyValue(nameof(ConveyanceReferenceNumber), ref _ConveyanceReferenceNumber, value); }
        }

        // The loading place is split into a Country reference and a separate free-text location,
        // each with its own field and editor.
        private Country _PlaceOfLoadingCountry;
        [XafDisplayName("CountryOfLoading")]
        [ToolTip("PlaceOfLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public Country PlaceOfLoadingCountry
        {
            get { return _PlaceOfLoadingCountry; }
            set { SetPropertyValue(nameof(PlaceOfLoadingCountry), ref _PlaceOfLoadingCountry, value); }
        }

        private string _PlaceOfLoadingLocation;
        [XafDisplayName("PlaceOfLoading")]
        [ToolTip("PlaceOfLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public string PlaceOfLoadingLocation
        {
            get { return _PlaceOfLoadingLocation; }
            set { SetPropertyValue(nameof(PlaceOfLoadingLocation), ref _PlaceOfLoadingLocation, value); }
        }


        // The backing field is spelled _PlaceOfUnLoadingCountry while the property is
        // PlaceOfUNLoadingCountry. SetPropertyValue uses nameof on the property, so change
        // notification and criteria must use the property's spelling.
        private Country _PlaceOfUnLoadingCountry;
        [XafDisplayName("CountryOfUnLoading")]
        [ToolTip("PlaceOfUnLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public Country PlaceOfUNLoadingCountry
        {
            get { return _PlaceOfUnLoadingCountry; }
            set { SetPropertyValue(nameof(PlaceOfUNLoadingCountry), ref _PlaceOfUnLoadingCountry, value); }
        }

        // Free-text counterpart of PlaceOfUNLoadingCountry, limited to 35 characters.
        private string _PlaceOfUnloadingLocation;
        [XafDisplayName("PlaceOfUnloading")]
        [ToolTip("PlaceOfUnLoading\rR670 The first two digits of the 'Place of loading' and 'Place of unloading' shall consist of the country code followed by the name of a seaport, airport, freight terminal, rail station or other place.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public string PlaceOfUnloadingLocation
        {
            get { return _PlaceOfUnloadingLocation; }
            set { SetPropertyValue(nameof(PlaceOfUnloadingLocation), ref _PlaceOfUnloadingLocation, value); }
        }

        // Set to the local time when the object is created. It is required on save and not copied
        // on clone, so a copy keeps the time it was itself created.
        private DateTime _IssueDate;
        [XafDisplayName("IssueDate")]
        [ToolTip("Date when this document was created.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [NonCloneable]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        }

        // Rule C511 rejects a save with a header Consignor once any goods item has its own
        // Consignor.
        private Party _Consignor;
        [XafDisplayName("Consignor")]
        [ToolTip("Consignor")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(1)]
        public Party Consignor
        {
            get { return _Consignor; }
            set
            {
                SetPropertyValue(nameof(Consignor), ref _Consignor, value);
            }
        }

        // C583 forbids it when any item has a Consignee. When the indicator code is 'E', R834
        // requires Consignee.AEO to be true.
        private Party _Consignee;
        [XafDisplayName("Consignee")]
        [ToolTip("Consignee")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(1)]
        public Party Consignee
        {
            get { return _Consignee; }
            set
            {
                SetPropertyValue(nameof(Consignee), ref _Consignee, value);
            }
        }

        // C583 forbids a header NotifyParty when any goods item carries one.
        private Party _NotifyParty;
        [XafDisplayName("NotifyParty")]
        [ToolTip("Party to notify")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(1)]
        public Party NotifyParty
        {
            get { return _NotifyParty; }
            set
            {
                SetPropertyValue(nameof(NotifyParty), ref _NotifyParty, value);
            }
        }

        // Aggregated, so items are owned by and deleted with the header. CreateCollection
        // subscribes to this collection's changes, so removing an item recalculates the totals.
        // Header rules C511 and C583 count the items' own parties.
        [Association("ICSHeader - ICSGoodsItem"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Items", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup)]
        public XPCollection<ICSENSGoodsItem> GoodsItem
        {
            get
            {
                return GetCollection<ICSENSGoodsItem>(nameof(GoodsItem));
            }
        }

        // Aggregated rows whose count is checked by C570: at least one when the indicator code is
        // 'A', at least two otherwise.
        [Association("ICSHeader - ICSItinerary"), Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        public XPCollection<ICSENSItinerary> Itinerary
        {
            get
            {
                return GetCollection<ICSENSItinerary>(nameof(Itinerary));
            }
        }

        // R827 requires its ReferenceNumber to differ from that of CustomsOfficeOfFirstEntry. It
        // is not copied on clone.
        private CustomsOffice _CustomsOfficeOfLodgement;
        [XafDisplayName("CustomsOfficeOfLodgement")]
        [ToolTip("Customs Office Of Lodgement")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Additional", 0), Index(2)]
        [NonCloneable]
        public CustomsOffice CustomsOfficeOfLodgement
        {
            get { return _CustomsOfficeOfLodgement; }
            set { SetPropertyValue(nameof(CustomsOfficeOfLodgement), ref _CustomsOfficeOfLodgement, value); }
        }

        // R837 requires a non-empty EORI when set, R834 requires AEO under indicator 'E', and R896
        // requires its EORI to differ from LSDPersonParty's. GenerateLRN falls back to this EORI
        // when the user's company has none.
        private Party _Representative;
        [XafDisplayName("Representative")]
        [ToolTip("Representative")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(5)]
        public Party Representative
        {
            get { return _Representative; }
            set
            {
                SetPropertyValue(nameof(Representative), ref _Representative, value);
            }
        }

        // Required by validation. AfterConstruction fills it with the Party whose key equals
        // Company.BasicData.Oid, so it stays empty when no company was resolved.
        private Party _LSDPersonParty;
        [XafDisplayName("LSDPersonParty")]
        [ToolTip("Party which lodging summary declaration notify")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), RuleRequiredField, Index(1)]
        public Party LSDPersonParty
        {
            get { return _LSDPersonParty; }
            set
            {
                SetPropertyValue(nameof(LSDPersonParty), ref _LSDPersonParty, value);
            }
        }

        // Several seals are held in one string separated by semicolons, up to 256 characters,
        // edited in a two-row editor and not copied on clone.
        private string _SealID;
        [XafDisplayName("Seals")]
        [ToolTip("Seals, separated with ;")]
        [Index(2), NonCloneable, Size(256)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Transport", 0)]
        [ModelDefault("RowCount", "2")]
        public string SealID
        {
            get { return _SealID; }
            set { SetPropertyValue(nameof(SealID), ref _SealID, value); }
        }

        // Required on save. AfterConstruction defaults it from the organisational unit's home
        // customs office, looked up by that office's ReferenceNumber as key.
        private CustomsOffice _CustomsOfficeOfFirstEntry;
        [XafDisplayName("CustomsOfficeOfFirstEntry")]
        [ToolTip("Customs Office Of First Entry")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0), Index(2), RuleRequiredField(DefaultContexts.Save), NonCloneable]
        public CustomsOffice CustomsOfficeOfFirstEntry
        {
            get { return _CustomsOfficeOfFirstEntry; }
            set { SetPropertyValue(nameof(CustomsOfficeOfFirstEntry), ref _CustomsOfficeOfFirstEntry, value); }
        }

        // Required on save and never defaulted in this class, so the user must enter it. It is not
        // copied on clone.
        private DateTime _ArrivalDateAndTime;
        [XafDisplayName("ArrivalDateAndTime")]
        [ToolTip("Date and time of arrival at place of first entry.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [NonCloneable]
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G")]
        public DateTime ArrivalDateAndTime
        {
            get { return _ArrivalDateAndTime; }
            set { SetPropertyValue(nameof(ArrivalDateAndTime), ref _ArrivalDateAndTime, value); }
        }
        // Aggregated collection owned by the header, so its rows are deleted along with it.
        [Association("ICSHeader - ICSCustomsOfficeOfSubsequentEntry"), Aggregated]
        [XafDisplayName("CustomsOfficeOfSubsequentEntry")]
        [ToolTip("CustomsOfficeOfSubsequentEntry")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Additional", 0)]
        public XPCollection<ICSENSCustomsOfficeOfSubsequentEntry> CustomsOfficeOfSubsequentEntry
        {
            get
            {
                return GetCollection<ICSENSCustomsOfficeOfSubsequentEntry>(nameof(CustomsOfficeOfSubsequentEntry));
            }
        }
        // No rule in this class checks it; it is stored and shown in the participants group.
        private Party _Carrier;
        [XafDisplayName("Carrier")]
        [ToolTip("Carrier\rR806 The data group is required if different from the data group 'PERSON Lodging the summary declaration'.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0), Index(1)]
        public Party Carrier
        {
            get { return _Carrier; }
            set
            {
                SetPropertyValue(nameof(Carrier), ref _Carrier, value);
            }
        }
        // Read-only in the UI and set through WriteCustomsStatus. Once non-null, the class-level
        // delete rule refuses deletion.
        private CustomsStatus _CustomsStatus;
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public CustomsStatus CustomsStatus
        {
            get { return _CustomsStatus; }
            set { SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value); }
        }
        // Shown only in list views, read-only, and not copied on clone; no code in this class
        // assigns it.
        private BillingStatus _BillingStatus;
        [XafDisplayName("BillingStatus")]
        [ToolTip("Billing Status")]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public BillingStatus BillingStatus
        {
            get { return _BillingStatus; }
            set { SetPropertyValue(nameof(BillingStatus), ref _BillingStatus, value); }
        }

        //Methods

        public ICSENSHeader(Session session) : base(session)
        {

        }

        // Runs only for newly created objects, not for rows loaded from the database. Each
        // referenced object from the user environment is re-fetched with Session.GetObjectByKey,
        // so the header references objects of its own session. The order matters: Company must be
        // assigned before LSDPersonParty is derived from it, and the organisational unit's city
        // must come after the company's so that it wins.
        public override void AfterConstruction()
        {
            try
            {
                base.AfterConstruction();
                // May be null, for instance with no current business environment. In that case
                // only IssueDate and InvoiceCurrency are set.
                var pUser = litModule.CurrentUserBusinessEnvironmentObject;

                IssueDate = DateTime.Now;
                if (pUser != null)
                {
                    if (pUser.Company?.BasicData != null)
                    {
                        IssuePlace = pUser.Company.BasicData.CityName;
                    }
                    // Each lookup is skipped independently, so a user with a company but no
                    // employee still gets Company and OrganisationalUnit filled.
                    if (pUser.Employee != null) { Employee = Session.GetObjectByKey<OurEmployee>(pUser.Employee.Oid); }
                    if (pUser.Company != null) { Company = Session.GetObjectByKey<OurCompany>(pUser.Company.Oid); }
                    if (pUser.OrganisationalUnit != null) { OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(pUser.OrganisationalUnit.Oid); }
                    // Passes the home office's ReferenceNumber as the key, not an Oid. A key that
                    // matches nothing yields null here.
                    if (pUser.OrganisationalUnit?.HomeCustomsOffice != null) { CustomsOfficeOfFirstEntry = Session.GetObjectByKey<CustomsOffice>(pUser.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber); }
                    // Overrides the company city assigned above whenever the unit has a city name.
                    if (OrganisationalUnit?.CityName != null) { IssuePlace = OrganisationalUnit.CityName; }
                }
                // Reads the Company assigned above, so without a current user this block does
                // nothing.
                if (Company?.BasicData?.Oid != null)
                {
                    LSDPersonParty = Session.GetObjectByKey<Party>(Company.BasicData.Oid);
                }
                // Looks the currency up by its a3Code; the result is null when no match exists.
                InvoiceCurrency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));

            }
            catch
            {

                throw;
            }
        }
        // Generates an LRN only when the save is not in a NestedUnitOfWork, so a nested commit
        // into a parent session draws no number and the root session's save does. An existing
        // non-blank LRN is never replaced.
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                if (!(Session is NestedUnitOfWork))
                {
                    if (string.IsNullOrWhiteSpace(LRN))
                    {
                        GenerateLRN();
                    }
                }
                // Covers objects whose currency was cleared or never resolved at construction; it
                // can still end null if no "EUR" currency exists.
                if (InvoiceCurrency == null)
                {
                    InvoiceCurrency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
                }
            }
            catch
            {
                throw;
            }

        }
        protected override void OnSaved()
        {
            try
            {
                base.OnSaved();

            }
            catch
            {

                throw;
            }

        }
        // Generates an LRN and saves only if one was produced. The Save call reaches OnSaving with
        // a non-blank LRN, so no second number is drawn. With no EORI source, nothing is saved.
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
            {
                this.Save();
            }
        }
        // Fills LRN only when blank. The EORI passed to the generator comes from the current
        // user's company if it is non-empty, otherwise from Representative, whose EORI is passed
        // as it stands. When neither source applies, LRN stays blank.
        public void GenerateLRN()
        {
            try
            {

                var pUser = litModule.CurrentUserBusinessEnvironmentObject;

                // The generator keeps the sequenceName fixed when this instance was constructed,
                // and this object's Session.
                if (LRNGenerator == null) { LRNGenerator = new lit.Module.Generators.LRNGenerator(sequenceName, Session); }
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    if (!string.IsNullOrWhiteSpace(pUser?.Company?.BasicData?.EORI))
                    {
                        LRN = LRNGenerator.GenerateLRN(pUser.Company.BasicData.EORI);
                    }
                    else if (Representative != null)
                    {
                        LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                    }
                }
            }
            catch
            {

                throw;
            }
        }
        // Only sets the property; the change is persisted when the caller saves or commits. The
        // parameter shadows the property name, hence the explicit this.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }
        // Recomputes all four totals from scratch by iterating GoodsItem and overwrites the stored
        // values. For example, two items with gross masses 1.5 and 2.25 give GrossMass 3.75 and
        // NumberOfGoodsItems 2.
        public void UpdateTotals()
        {
            if (SkipUpdateTotals) { return; }

            // Package kind codes that count as 1 package per packaging row. A row with no kind
            // maps to "", which is not in the list, so its NumberOfPackages is used.
            string[] BULK = new string[] { "VQ", "VG", "VL", "VY", "VR", "VS", "VO" };
            double GMTotal = 0;
            int NOPTotal = 0;
            int NOP = 0;
            decimal TAITotal = 0;
            // Enumerating the collection loads it if it has not been loaded yet.
            foreach (ICSENSGoodsItem Item in GoodsItem)
            {
                GMTotal += Item.GrossMass;
                NOPTotal += Item.Packaging.Sum(x => BULK.Contains(x.KindOfPackages?.Code ?? "") ? 1 : x.NumberOfPackages);
                TAITotal += Item.ItemAmountInvoiced;
                NOP++;
            }
            this.GrossMass = GMTotal;
            this.NumberOfPackages = NOPTotal;
            this.NumberOfGoodsItems = NOP;
            this.TotalAmountInvoiced = TAITotal;


        }

        // Called when XPO builds a collection for an association property. Only the GoodsItem
        // collection gets the change handler, so removals from the other aggregated collections do
        // not touch the totals.
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property)
        {
            var col = base.CreateCollection<T>(property);
            if (property.Name == nameof(GoodsItem))
            {
                col.CollectionChanged += GoodsShipmentItem_CollectionChanged;
            }
            return col;
        }
        // Recalculates totals only after a goods item is removed. Additions and other change types
        // do nothing here.
        private void GoodsShipmentItem_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            // Skips recalculation while the object is being loaded or saved, so stored totals are
            // not rewritten during those phases.
            if (IsLoading)
            {
                return;
            }
            if (IsSaving)
            {
                return;
            }
            if (e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
            {
                if (e.ChangedObject is ICSENSGoodsItem)
                {
                    UpdateTotals();
                }
            }
        }


    }
}

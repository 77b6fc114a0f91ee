/*
 * Declares the XPO persistent objects for a customs authorisation and for the additional
 * reference, fiscal reference and information rows that hang off goods shipments or shipment
 * items, plus one in-memory buffer row for invoice import data. The authorisation owns its
 * customs-office rows and commodity-code rows through aggregated one-to-many associations, and
 * each commodity-code row in turn owns TARIC and national additional-code rows. Deleting an
 * authorisation therefore cascades two levels down. Each of the three reference classes holds two
 * back-references, one to a shipment and one to a shipment item, and their XAF rules look at which
 * one is set to warn when a code is declared at the wrong level. Most rules are warnings, which
 * report on save without blocking it. Only the required-field rules left at their default result
 * type (ReferenceNumber, Role, VATIdentificationNumber) stop a save.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// A flat row of invoice line values. It derives from no XPO base class and takes no Session,
    /// so it lives only in memory and is never stored by XPO. NavigationItem(false) keeps it out of
    /// the navigation menu.
    /// </summary>
    [NavigationItem(false)]
    public class HRAISH1H5InvoiceImportBufferRecord
    {
        public int RecordNumber { get; set; }
        /// <summary>
        /// A plain flag with no logic behind it. Whatever code fills the row must set it; it
        /// defaults to false.
        /// </summary>
        public bool RecordIsValid { get; set; }
        public string CommodityCode { get; set; }
        /// <summary>
        /// Quantity, weight, price and VAT rate are single-precision floats, while InvoicedAmount
        /// is decimal. Arithmetic that mixes them needs an explicit conversion.
        /// </summary>
        public float InvoicedQuantity { get; set; }
		public string MeasureUnit { get; set; }
		public float NettoWeight { get; set; }
		public float InvoicedPrice { get; set; }
		public decimal InvoicedAmount { get; set; }
        public string Name { get; set; }
        public string GoodsCode { get; set; }
        public string CountryOfOriginCode { get; set; }
        public float VATRate { get; set; }
        public string PreferentialOriginCode { get; set; }
        public string PreferentialOriginDocumentCode { get; set; }
        public bool HasPreferentialOrigin { get; set; }
	}
    
    /// <summary>
    /// Persistent authorisation record. Its two child collections appear only in the detail view,
    /// and its scalar fields are plain values or a Party reference.
    /// </summary>
    public class HRAIS2I1AuthorisationBasedOnDeclaration : BaseObject // Authorisation based on Single Authorised Place of Unloading Procedure Declaration
    { // PE-CUSTOMS - AUTHORISATION BASED ON SINGLE AUTHORISED PLACE OF UNLOADING PROCEDURE DECLARATION 
        /// <summary>
        /// XPO needs this Session constructor both to create new instances and to load stored ones.
        /// </summary>
        public HRAIS2I1AuthorisationBasedOnDeclaration(Session session) : base(session) { }

        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for loaded ones, so
        /// defaults for new authorisations belong here. It does nothing beyond the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        Party _OwnerOfTheGoods; // HRAIS16 - OWNER OF THE GOODS

        /// <summary>
        /// The association name must match the one on the child's back-reference exactly, or XPO
        /// cannot pair the two ends. Aggregated makes the child rows part of this object, so they
        /// are deleted with it and edited inside its detail view.
        /// </summary>
        [XafDisplayName("CustomsOfficeOfDischarge")]
        [ToolTip("Customs Office Of Discharge")]
        [Association("HRAIS2I1AuthorisationBasedOnDeclaration - HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge> CustomsOfficeOfDischarge
        { // HRAIS14 - CUSTOMS OFFICE OF DISCHARGE
            // GetCollection takes the property name as a string, so renaming the property means
            // changing this literal too. The collection holds the child rows whose back-reference
            // points at this object.
            get { return GetCollection<HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge>("CustomsOfficeOfDischarge"); }
        }


        /// <summary>
        /// Pairs with the HRAIS2I1AuthorisationBasedOnDeclaration reference on the commodity-code
        /// class. Each row in this collection carries its own aggregated TARIC and national
        /// additional-code collections.
        /// </summary>
        [Association("HRAIS2I1AuthorisationBasedOnDeclaration - HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode> CommodityCode
        { // HRAIS17 - COMMODITY CODE
            get { return GetCollection<HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode>("CommodityCode"); }
        }


        [XafDisplayName("OwnerOfTheGoods")]
        [ToolTip("Owner Of The Goods")]
        public Party OwnerOfTheGoods
        { // HRAIS16 - OWNER OF THE GOODS
            get { return _OwnerOfTheGoods; }
            // SetPropertyValue stores the value and raises the change notification XPO uses to
            // mark the object modified. Writing the field directly would bypass change tracking
            // and skip the save.
            set { SetPropertyValue<Party>(nameof(OwnerOfTheGoods), ref _OwnerOfTheGoods, value); }
        }

        /// <summary>
        /// An int with no unit given. On a new object it reads 0, which cannot be told apart from
        /// an entered 0.
        /// </summary>
        int _EstimatedPeriod;
        [XafDisplayName("EstimatedPeriod")]
        [ToolTip("Estimated Period")]
        public int EstimatedPeriod
        { // HRAIS15 - ESTIMATED PERIOD
            get { return _EstimatedPeriod; }
            set { SetPropertyValue(nameof(EstimatedPeriod), ref _EstimatedPeriod, value); }
        }

        int _AutomaticExtension;
        [XafDisplayName("AutomaticExtension")]
        [ToolTip("Automatic Extension")]
        [Size(2)]
        public int AutomaticExtension
        { // HRAIS18 - AUTOMATIC EXTENSION
            get { return _AutomaticExtension; }
            set { SetPropertyValue(nameof(AutomaticExtension), ref _AutomaticExtension, value); }
        }

        int _CalculationOfTheAmount;
        [XafDisplayName("CalculationOfTheAmount")]
        [ToolTip("Calculation Of The Amount")]
        [Size(2)]
        public int CalculationOfTheAmount
        { // HRAIS19 - CALCULATION OF THE AMOUNT
            get { return _CalculationOfTheAmount; }
            set { SetPropertyValue(nameof(CalculationOfTheAmount), ref _CalculationOfTheAmount, value); }
        }

        /// <summary>
        /// Size(512) makes the stored column 512 characters wide, and RowCount 2 shows the field as
        /// a two-line text box. The other free-text fields in this class repeat the same pair.
        /// </summary>
        string _RateOfYield;
        [XafDisplayName("RateOfYield")]
        [ToolTip("Rate Of Yield")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string RateOfYield
        { // HRAIS20 - RATE OF YIELD
            get { return _RateOfYield; }
            set { SetPropertyValue(nameof(RateOfYield), ref _RateOfYield, value); }
        }

        /// <summary>
        /// Size(1) gives the database column room for a single character.
        /// </summary>
        string _IdentificationOfGoodsCode;
        [XafDisplayName("IdentificationOfGoodsCode")]
        [ToolTip("Identification Of Goods Code")]
        [Size(1)]
        public string IdentificationOfGoodsCode
        { // HRAIS21 - IDENTIFICATION OF GOODS CODE
            get { return _IdentificationOfGoodsCode; }
            set { SetPropertyValue(nameof(IdentificationOfGoodsCode), ref _IdentificationOfGoodsCode, value); }
        }

        string _IdentificationOfGoodsText;
        [XafDisplayName("IdentificationOfGoodsText")]
        [ToolTip("Identification Of Goods Text")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string IdentificationOfGoodsText
        { // HRAIS22 - IDENTIFICATION OF GOODS TEXT
            get { return _IdentificationOfGoodsText; }
            set { SetPropertyValue(nameof(IdentificationOfGoodsText), ref _IdentificationOfGoodsText, value); }
        }

        /// <summary>
        /// A two-character column. The matching free text lives separately in
        /// EconomicConditionsText.
        /// </summary>
        string _EconomicConditionsCode;
        [XafDisplayName("EconomicConditionsCode")]
        [ToolTip("Economic Conditions Code")]
        [Size(2)]
        public string EconomicConditionsCode
        { // HRAIS23 - ECONOMIC CONDITIONS CODE
            get { return _EconomicConditionsCode; }
            set { SetPropertyValue(nameof(EconomicConditionsCode), ref _EconomicConditionsCode, value); }
        }

        string _EconomicConditionsText;
        [XafDisplayName("EconomicConditionsText")]
        [ToolTip("Economic Conditions Text")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string EconomicConditionsText
        { // HRAIS24 - ECONOMIC CONDITIONS TEXT
            get { return _EconomicConditionsText; }
            set { SetPropertyValue(nameof(EconomicConditionsText), ref _EconomicConditionsText, value); }
        }

        string _DetailsOfThePlannedActivites;
        [XafDisplayName("DetailsOfThePlannedActivites")]
        [ToolTip("Details Of The Planned Activites")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string DetailsOfThePlannedActivites
        { // HRAIS25 - DETAILS OF THE PLANNED ACTIVITES
            get { return _DetailsOfThePlannedActivites; }
            set { SetPropertyValue(nameof(DetailsOfThePlannedActivites), ref _DetailsOfThePlannedActivites, value); }
        }

        string _AdditionalInformation;
        [XafDisplayName("AdditionalInformation")]
        [ToolTip("Additional Information")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string AdditionalInformation
        { // HRAIS26 - ADDITIONAL INFORMATION
            get { return _AdditionalInformation; }
            set { SetPropertyValue(nameof(AdditionalInformation), ref _AdditionalInformation, value); }
        }
    }

    /// <summary>
    /// One customs office attached to an authorisation. It exists as a separate row so an
    /// authorisation can list several offices.
    /// </summary>
    public class HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge : BaseObject // HRAIS14 - CUSTOMS OFFICE OF DISCHARGE
    {
        public HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        CustomsOffice _CustomsOfficeOfDischarge; // HRALIS10 - CUSTOMS OFFICE
        HRAIS2I1AuthorisationBasedOnDeclaration _AuthorisationBasedOnDeclaration; // CUSTOMS - AUTHORISATION BASED ON SINGLE AUTHORISED PLACE OF UNLOADING PROCEDURE DECLARATION

        [XafDisplayName("DetailsOfThePlannedActivites")]
        [ToolTip("Customs Office Of Discharge")]
        public CustomsOffice CustomsOfficeOfDischarge
        { // HRAIS14 - CUSTOMS OFFICE OF DISCHARGE
            get { return _CustomsOfficeOfDischarge; }
            set { SetPropertyValue<CustomsOffice>(nameof(CustomsOfficeOfDischarge), ref _CustomsOfficeOfDischarge, value); }
        }

        /// <summary>
        /// The many side of the aggregated CustomsOfficeOfDischarge collection. Assigning it adds
        /// the row to that parent's collection, and setting it to null detaches the row.
        /// </summary>
        [Association("HRAIS2I1AuthorisationBasedOnDeclaration - HRAIS2I1AuthorisationBasedOnDeclarationCustomsOfficeOfDischarge")]
        public HRAIS2I1AuthorisationBasedOnDeclaration HRAIS2I1AuthorisationBasedOnDeclaration
        { // CUSTOMS - AUTHORISATION BASED ON SINGLE AUTHORISED PLACE OF UNLOADING PROCEDURE DECLARATION
            get { return _AuthorisationBasedOnDeclaration; }
            set { SetPropertyValue<HRAIS2I1AuthorisationBasedOnDeclaration>(nameof(HRAIS2I1AuthorisationBasedOnDeclaration), ref _AuthorisationBasedOnDeclaration, value); }
        }
    }
    /// <summary>
    /// One commodity entry of an authorisation. It combines a TARIC nomenclature reference with a
    /// free description and owns its own additional-code lists.
    /// </summary>
    public class HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode : BaseObject // HRAIS17 - TARIC Commodity code for authorised place of unloading procedure
    {
        public HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode(Session session) : base(session) { }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }


        string _DescriptionOfGoods;
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string DescriptionOfGoods
        { // HRAIS25 - DESCRIPTION OF GOODS
            get { return _DescriptionOfGoods; }
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }

        /// <summary>
        /// Points at a shared nomenclature object rather than owning it. Deleting this row leaves
        /// the nomenclature entry in place.
        /// </summary>
        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        { // HRAIS26 - TARIC COMMODITY CODE
            get { return _CommodityCode; }
            set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); }
        }

        /// <summary>
        /// The second level of aggregation. Deleting the authorisation deletes its commodity rows,
        /// and each of those deletes these additional-code rows.
        /// </summary>
        [Association("HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode - HRAIS2I1TARICAdditionalCode")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1TARICAdditionalCode> TARICAdditionalCode
        { // HRAIS27 - TARIC ADDITIONAL CODE
            get { return GetCollection<HRAIS2I1TARICAdditionalCode>("TARICAdditionalCode"); }
        }

        /// <summary>
        /// Works like TARICAdditionalCode, but through a separate association name, so the two
        /// lists never mix.
        /// </summary>
        [Association("HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode - HRAIS2I1NationalAdditionalCode")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I1NationalAdditionalCode> NationalAdditionalCode
        { // HRAIS28 - NATIONAL ADDITIONAL CODE
            get { return GetCollection<HRAIS2I1NationalAdditionalCode>("NationalAdditionalCode"); }
        }

        HRAIS2I1AuthorisationBasedOnDeclaration _AuthorisationBasedOnDeclaration; // CUSTOMS - AUTHORISATION BASED ON SINGLE AUTHORISED PLACE OF UNLOADING PROCEDURE DECLARATION
        /// <summary>
        /// Must carry the same association name as the parent's CommodityCode collection. Setting
        /// it moves the row into that parent's list.
        /// </summary>
        [Association("HRAIS2I1AuthorisationBasedOnDeclaration - HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode")]
        public HRAIS2I1AuthorisationBasedOnDeclaration HRAIS2I1AuthorisationBasedOnDeclaration
        { // CUSTOMS - AUTHORISATION BASED ON SINGLE AUTHORISED PLACE OF UNLOADING PROCEDURE DECLARATION
            get { return _AuthorisationBasedOnDeclaration; }
            set { SetPropertyValue<HRAIS2I1AuthorisationBasedOnDeclaration>(nameof(HRAIS2I1AuthorisationBasedOnDeclaration), ref _AuthorisationBasedOnDeclaration, value); }
        }
    }

    /// <summary>
    /// DefaultProperty makes DisplayName the caption in lookups and links. The list-view options
    /// make the list editable in place, with the new-item row at the bottom, instead of opening a
    /// detail view.
    /// </summary>
    [System.ComponentModel.DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionalReference")]
    public class HRAIS2I1AdditionalReference : BaseObject
    {
        public HRAIS2I1AdditionalReference(Session session) : base(session) { }

        RDAdditionalReference _Code;
        string _ReferenceNumber;
        HRAIS2I1GoodsShipment _GoodsShipment;
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            // EvaluateAlias computes the expression against the current field values, so the
            // result follows edits to Code or ReferenceNumber. This class raises no change
            // notification for DisplayName itself.
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }


        #region 1008 Additional Reference
        [XafDisplayName("Code")]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalReference Code
        { //HRAIS20 - ADDITIONAL REFERENCE
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        { //HRAIS21 - REFERENCE NUMBER
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }
        #endregion

        /// <summary>
        /// This class enforces no choice between the shipment and item back-references: either,
        /// both or neither may be set. Browsable(false) hides both, so the link is made through the
        /// parent's collection.
        /// </summary>
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1AdditionalReference")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
        { // HRAIS2I1GoodsShipment
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }

        /// <summary>
        /// The association name must match the collection declared on the shipment item class.
        /// </summary>
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalReference")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
        { // +HRAIS2I1GoodsShipmentItem
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }

    [System.ComponentModel.DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionalFiscalReference")]
    [RuleCriteria("HRAIS2I1-NP0018-addfis", DefaultContexts.Save, "IsNull(HRAIS2I1GoodsShipmentItem)", CustomMessageTemplate = "PE ADDITIONAL FISCAL REFERENCE popunjava se na razini pošiljke", Name = "NP0018", ResultType = ValidationResultType.Warning)]
    public class HRAIS2I1AdditionalFiscalReference : BaseObject
    {
        public HRAIS2I1AdditionalFiscalReference(Session session) : base(session) { }
        /// <summary>
        /// Role is a reference object. The VAT number rules below select themselves through
        /// Role.Code.
        /// </summary>
        RDAdditionalFiscalReferencesRole _Role;
        string _VATIdentificationNumber;
        HRAIS2I1GoodsShipment _GoodsShipment;
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Role,' - ',VATIdentificationNumber)")]
        public string DisplayName
        {
            // Built the same way as the additional reference's DisplayName, with Role and
            // VATIdentificationNumber joined by ' - '.
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(3)]
        public RDAdditionalFiscalReferencesRole Role
        { //HRAIS21
            get { return _Role; }
            set { SetPropertyValue(nameof(Role), ref _Role, value); }
        }

        /// <summary>
        /// Each pattern applies only to its listed role codes. Format is checked, but not whether
        /// the number is registered in any outside system, despite what the messages say. FR5
        /// expects IM plus 10 digits, for example IM0123456789, which is 12 characters. FR7 expects
        /// HR plus 11 digits, 13 characters. FR1 to FR4 expect up to 14 letters or digits.
        /// Size(17) is wide enough for all three. Roles outside these codes are not format-checked
        /// at all.
        /// </summary>
        [XafDisplayName("VATIdentificationNumber")]
        [ToolTip("VAT Identification Number")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("HRAIS2I1-NP0019-addinf", DefaultContexts.Save, @"^\b((IM){1}[0-9]{10}){1}\b$", TargetCriteria = "Role.Code in ('FR5')", Name = "NP0019", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Ako je u PE ADDITIONAL FISCAL REFERENCE ROLE deklarirana šifra FR5 tada vrijednost PE ADDITIONAL FISCAL REFERENCE VAT IDENTIFICATION NUMBER uz tu šifru mora biti u formatu IM + n10 (npr.IM4524584563) i biti validan u VAT IOSS sustavu na datum provjere.")]
        [RuleRegularExpression("HRAIS2I1-NP0020-addinf", DefaultContexts.Save, @"^\b((HR){1}[0-9]{11}){1}\b$", TargetCriteria = "Role.Code in ('FR7')", Name = "NP0020", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Ako je u PE ADDITIONAL FISCAL REFERENCE ROLE deklarirana šifra FR7 tada vrijednost PE ADDITIONAL FISCAL REFERENCE VAT IDENTIFICATION NUMBER uz tu šifru mora biti u formatu HR + OIB i validan sustavu obračunskog PDV - a i glasiti na PE IMPORTER IDENTIFICATION NUMBER.")]
        [RuleRegularExpression("HRAIS2I1-NP0023-addinf", DefaultContexts.Save, @"^\b([0-9a-zA-Z]{1,14}){1}\b$", TargetCriteria = "Role.Code in ('FR1','FR2','FR3','FR4')", Name = "NP0023", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Ako je u PE 1316031 Dodatna porezna oznaka - Uloga, deklarirana oznaka 'FR1, FR2, FR3, ili FR4 onda u PE 1316034 mora biti upisan VATID u formatu an..14 i biti ispravan u VIES sustavu.")]
        [Size(17)]
        public string VATIdentificationNumber
        { //HRAIS22
            get { return _VATIdentificationNumber; }
            set { SetPropertyValue(nameof(VATIdentificationNumber), ref _VATIdentificationNumber, value); }
        }

        /// <summary>
        /// Shipment-level link. Per NP0018, this is the only link a fiscal reference is expected to
        /// use.
        /// </summary>
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1AdditionalFiscalReference")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
        { // HRAIS2I1GoodsShipment
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }

        /// <summary>
        /// Setting this link fires the NP0018 warning on the next save.
        /// </summary>
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalFiscalReference")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
        { // +HRAIS2I1GoodsShipmentItem
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
    }

    [System.ComponentModel.DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionalInformation")]
    [RuleCriteria("HRAIS2I1-NP0013-addinf", DefaultContexts.Save, "Not(Code.Code in ( 'DT001','DT002','DT003','DT004','DT012'))", TargetCriteria = "HRAIS2I1GoodsShipmentItem != null", CustomMessageTemplate = "Dodatna informacija DT001, DT002, DT003, DT004 i DT012 se može deklarirati isključivo na razini pošiljke.", Name = "NP0013", UsedProperties = "Code", ResultType = ValidationResultType.Warning)]
    [RuleCriteria("HRAIS2I1-NP0025-addinf", DefaultContexts.Save, "Not(Code.Code in ( '00100'))", TargetCriteria = "HRAIS2I1GoodsShipmentItem != null", CustomMessageTemplate = "Šifra '00100' u PE 1202 Dodatni podaci može biti popunjena samo na razini pošiljke deklaracije (GS).", Name = "NP0025", UsedProperties = "Code", ResultType = ValidationResultType.Warning)]
    public class HRAIS2I1AdditionalInformation : BaseObject
    {
        public HRAIS2I1AdditionalInformation(Session session) : base(session) { }
        /// <summary>
        /// Code's Code string selects which of the class-level and Text rules apply.
        /// </summary>
        RDAdditionalInformation _Code;
        string _Text;

        HRAIS2I1GoodsShipment _GoodsShipment;
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',Text)")]
        public string DisplayName
        {
            // Joins Code and Text with ' - '. Text can be up to 512 characters, so this caption
            // can get long.
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        #region 1202 HRAIS28 - AdditionalInformation description
        [XafDisplayName("Code")]
        [ToolTip("HRAIS2I1AdditionalInformation Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalInformation Code
        { //HRAIS28 - ADDITIONAL INFORMATION
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [XafDisplayName("Text")]
        [ToolTip("Text")]
        [Size(512)]
        [RuleRegularExpression("HRAIS2I1-NP0014-addinf", DefaultContexts.Save, @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*", CustomMessageTemplate = "Dodatnu informaciju DT001 ili DT012 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije", TargetCriteria = "Code.Code in ('DT001', 'DT012')", Name = "NP0014", ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2I1-NP0015-addinf", DefaultContexts.Save, @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*", CustomMessageTemplate = "Dodatnu informaciju DT002 moguuće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije", TargetCriteria = "Code != null &&  Code.Code in ('DT002')", Name = "NP0015", ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2I1-NP0016-addinf", DefaultContexts.Save, @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*", TargetCriteria = "Code.Code in ('DT003')", CustomMessageTemplate = "Dodatnu informaciju DT003 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije", Name = "NP0016", ResultType = ValidationResultType.Warning)]
        [RuleRegularExpression("HRAIS2I1-NP0017-addinf", DefaultContexts.Save, @"\s*\b(((19)|(20)){1}[0-9]{2}[0-1]{1}[0-9]{1}[0-3]{1}[0-9]{1}){1}\b\s*", TargetCriteria = "Code.Code in ('DT004')", CustomMessageTemplate = "Dodatnu informaciju DT004 moguće je deklarirati samo za tip deklaracije H1, H2, H3, H4 ili H5 te datum uz navedenu šifru mora biti u formatu YYYYMMDD i manji ili jednak datumu zaprimanja deklaracije", Name = "NP0017", ResultType = ValidationResultType.Warning)]
        [ModelDefault("RowCount", "2")]
        public string Text
        { //HRAIS29 - TEXT
            get { return _Text; }
            set { SetPropertyValue(nameof(Text), ref _Text, value); }
        }
        #endregion

        /// <summary>
        /// Shipment-level link. Codes restricted by NP0013 and NP0025 are only valid on rows that
        /// use this link rather than the item link.
        /// </summary>
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1AdditionalInformation")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
        { // HRAIS2I1GoodsShipment
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }

        /// <summary>
        /// When this link is non-null, the class-level TargetCriteria holds and NP0013 and NP0025
        /// both check the Code.
        /// </summary>
        [Association("HRAIS2I1GoodsShipmentItem - HRAIS2I1AdditionalInformation")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem
        { // +HRAIS2I1GoodsShipmentItem
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }

    }
}

/*
 * Stores one invoice for cross-border goods reporting as a persistent XPO business object: its
 * parties, delivery and transport details, expenses, totals and owned item lines. Setting the
 * seller or buyer copies that party's address fields and its country into the invoice, and
 * save-time rules check the countries against Croatia ('HR'). The totals and the items count are
 * cached in persisted fields and refreshed by the Update methods, either lazily from the getters
 * or, for the count, whenever a line is added or removed. DivideAllowancesCharges and
 * DivideExpenses spread invoice-level amounts over the lines in proportion to each line's
 * LineExtensionAmount, carrying the rounding remainder forward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.Metadata;
using static lit.Module.BusinessObjects.Intrastat;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;

namespace lit.Module.BusinessObjects {
    // The save rules work as a set: RH002 needs at least one party's country to be 'HR'. RH003
    // applies only when the buyer's country is 'HR' and then needs DestinationCountry 'HR'. RH004
    // and RH005 apply only when the seller's country is 'HR' and check CountryOfDispatch. The two
    // Appearance rules disable the copied party fields in the detail view unless the matching
    // FreeEntry flag is set, so by default those fields only take values from the chosen Party.
    [DefaultClassOptions, NavigationItem("Intrastat")]
    [ImageName("BO_Invoice")]
    [DefaultProperty("ID")]
    [RuleCriteria("RH002", DefaultContexts.Save, "SellerSupplierParty.Country.a2Code='HR' || BuyerCustomerParty.Country.a2Code='HR'", "At least one of parties must be from Croatia", UsedProperties = "SellerSupplierParty,BuyerCustomerParty")]
    [RuleCriteria("RH003", DefaultContexts.Save, "DestinationCountry.a2Code='HR'", "Destination country must be Croatia", TargetCriteria = "BuyerCustomerParty.Country.a2Code='HR'", UsedProperties = "DestinationCountry")]
    [RuleCriteria("RH004", DefaultContexts.Save, "CountryOfDispatch.a2Code='HR'", "Country of dispatch must be Croatia", TargetCriteria = "SellerSupplierParty.Country.a2Code='HR'", UsedProperties = "CountryOfDispatch")]
    [RuleCriteria("RH005", DefaultContexts.Save, "CountryOfDispatch.a2Code='HR' || DestinationCountry.a2Code='HR'", "Country of dispatch or destination country must be Croatia", TargetCriteria = "SellerSupplierParty.Country.a2Code='HR'", UsedProperties = "CountryOfDispatch,DestinationCountry")]
    [Appearance("BuyerCustomerPartyNotFreeEntry", TargetItems = "BuyerCustomerPartyName;BuyerCustomerPartyStreetName;BuyerCustomerPartyBuildingNumber;BuyerCustomerPartyPostalZone;BuyerCustomerPartyCityName;BuyerCustomerPartyCountry,BuyerCustomerPartyVATID", Criteria = "!BuyerCustomerPartyFreeEntry", Context = "DetailView", Enabled = false)]
    [Appearance("SellerSupplierPartyNotFreeEntry", TargetItems = "SellerSupplierPartyName;SellerSupplierPartyStreetName;SellerSupplierPartyBuildingNumber;SellerSupplierPartyPostalZone;SellerSupplierPartyCityName;SellerSupplierPartyCountry,SellerSupplierPartyVATID", Criteria = "!SellerSupplierPartyFreeEntry", Context = "DetailView", Enabled = false)]
    public class IntrastatInvoice:BaseObject
    {
        string _ID;
        [XafDisplayName("Invoice Nr.")]
        [ToolTip("Definition:\tAn identifier for the Invoice assigned by the Creditor\nBusinessrules: Most important information must be at the end of the ID\nRecommendation: Maximum 35 characters is recommended\nExample: 298423 - 2")]
        [DetailViewLayout("Invoice", 1)]
        public string ID {
            get { return _ID; }
            set { SetPropertyValue("ID", ref _ID, value); }
        }
        // Required on save, and shown in lookup lists alongside the party columns.
        DateTime _IssueDate;
        [XafDisplayName("Issue date")]
        [ToolTip("Date when this invoice was created.")]
        [VisibleInLookupListView(true)]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField]
        public DateTime Issuedate {
            get { return _IssueDate; }
            set { SetPropertyValue("Issuedate", ref _IssueDate, value); }
        }
        string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Place to write additional notes about this invoice.")]
        public string Note {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
        Currency _DocumentCurrency;
        [XafDisplayName("Currency")]
        [ToolTip("Currency of invoice.")]
        [DetailViewLayout("Invoice", 1)]
        [RuleRequiredField]
        public Currency DocumentCurrency {
            get { return _DocumentCurrency; }
            set { SetPropertyValue<Currency>("DocumentCurrency", ref _DocumentCurrency, value); }
        }

        // When false, the Appearance rule on the class disables the copied buyer fields.
        // ImmediatePostData makes a toggle re-run that rule at once instead of on save.
        [XafDisplayName("")]
        [ToolTip("If checked, entry can be not in Party lookup.")]
        bool _BuyerCustomerPartyFreeEntry;
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [ImmediatePostData]
        public bool BuyerCustomerPartyFreeEntry {
            get { return _BuyerCustomerPartyFreeEntry; }
            set { SetPropertyValue("BuyerCustomerPartyFreeEntry", ref _BuyerCustomerPartyFreeEntry, value); }
        }

        // Choosing a buyer overwrites every copied buyer field and DestinationCountry with the
        // Party's current values. Those fields are then kept separately from the Party, so later
        // edits to the Party do not reach this invoice.
        Party _BuyerCustomerParty;
        [DevExpress.ExpressApp.DC.XafDisplayName("Buyer")]
        [DevExpress.Persistent.Base.ToolTip("Entity who buys/receives goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        [VisibleInLookupListView(true)]
        [ImmediatePostData]
        public Party BuyerCustomerParty {
            get { return _BuyerCustomerParty; }
            set { SetPropertyValue<Party>("BuyerCustomerParty", ref _BuyerCustomerParty, value);
                // IsLoading is true while XPO fills the object from the database. Without this
                // guard, loading would overwrite stored copies with the Party's current data. A
                // null buyer leaves the old copied values in place.
                if (!IsLoading && BuyerCustomerParty != null) {
                    BuyerCustomerPartyName = BuyerCustomerParty.Name;
                    BuyerCustomerPartyStreetName = BuyerCustomerParty.StreetName;
                    BuyerCustomerPartyBuildingNumber = BuyerCustomerParty.BuildingNumber;
                    BuyerCustomerPartyCityName = BuyerCustomerParty.CityName;
                    BuyerCustomerPartyPostalZone = BuyerCustomerParty.PostalZone;
                    BuyerCustomerPartyCountry = BuyerCustomerParty.Country;
                    BuyerCustomerPartyVATID = BuyerCustomerParty.VATID;
                    // The buyer's country becomes the destination. RH003 then passes whenever the
                    // buyer is Croatian, and a user may still change the destination afterwards.
                    DestinationCountry = BuyerCustomerParty.Country;
                }
            }
        }

        // This and the following buyer fields hold copies filled by the BuyerCustomerParty setter.
        // They are editable only when BuyerCustomerPartyFreeEntry is set.
        string _BuyerCustomerPartyName;
        [XafDisplayName("Buyer name")]
        [DevExpress.Persistent.Base.ToolTip("Name of buyer/customer.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyName {
            get { return _BuyerCustomerPartyName; }
            set { SetPropertyValue("BuyerCustomerPartyName", ref _BuyerCustomerPartyName, value); }
        }
        string _BuyerCustomerPartyStreetName;
        [XafDisplayName("Street name")]
        [DevExpress.Persistent.Base.ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyStreetName {
            get { return _BuyerCustomerPartyStreetName; }
            set { SetPropertyValue("BuyerCustomerPartyStreetName", ref _BuyerCustomerPartyStreetName, value); }
        }
        string _BuyerCustomerPartyBuildingNumber;
        [XafDisplayName("Building number")]
        [DevExpress.Persistent.Base.ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyBuildingNumber {
            get { return _BuyerCustomerPartyBuildingNumber; }
            set { SetPropertyValue("BuyerCustomerPartyBuildingNumber", ref _BuyerCustomerPartyBuildingNumber, value); }
        }
        string _BuyerCustomerPartyPostalZone;
        [XafDisplayName("Postal zone")]
        [DevExpress.Persistent.Base.ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyPostalZone {
            get { return _BuyerCustomerPartyPostalZone; }
            set { SetPropertyValue("BuyerCustomerPartyPostalZone", ref _BuyerCustomerPartyPostalZone, value); }
        }
        string _BuyerCustomerPartyCityName;
        [XafDisplayName("City")]
        [DevExpress.Persistent.Base.ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyCityName {
            get { return _BuyerCustomerPartyCityName; }
            set { SetPropertyValue("BuyerCustomerPartyCityName", ref _BuyerCustomerPartyCityName, value); }
        }
        Country _BuyerCustomerPartyCountry;
        [XafDisplayName("Country")]
        [DevExpress.Persistent.Base.ToolTip("Country (ISO 2-character code + name ) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public Country BuyerCustomerPartyCountry {
            get { return _BuyerCustomerPartyCountry; }
            set { SetPropertyValue<Country>("BuyerCustomerPartyCountry", ref _BuyerCustomerPartyCountry, value); }
        }
        string _BuyerCustomerPartyVATID;
        [XafDisplayName("VatId")]
        [DevExpress.Persistent.Base.ToolTip("VAT number of Buyer/Customer")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BuyerCustomer", 0)]
        public string BuyerCustomerPartyVATID {
            get { return _BuyerCustomerPartyVATID; }
            set { SetPropertyValue("BuyerCustomerPartyVATID", ref _BuyerCustomerPartyVATID, value); }
        }

        // Same role as BuyerCustomerPartyFreeEntry, but for the seller fields.
        [XafDisplayName("")]
        [ToolTip("If checked, entry can be not in Party lookup.")]
        bool _SellerSupplierPartyFreeEntry;
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [ImmediatePostData]
        public bool SellerSupplierPartyFreeEntry {
            get { return _SellerSupplierPartyFreeEntry; }
            set { SetPropertyValue("SellerSupplierPartyFreeEntry", ref _SellerSupplierPartyFreeEntry, value); }
        }
        // Mirrors BuyerCustomerParty. Choosing a seller overwrites the copied seller fields and
        // CountryOfDispatch, and nothing is copied while loading or when the value is null.
        Party _SellerSupplierParty;
        [VisibleInLookupListView(true)]
        [DevExpress.ExpressApp.DC.XafDisplayName("Seller")]
        [DevExpress.Persistent.Base.ToolTip("Entity who sells/supplies goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        [ImmediatePostData]
        public Party SellerSupplierParty {
            get { return _SellerSupplierParty; }
            set { SetPropertyValue<Party>("SellerSupplierParty", ref _SellerSupplierParty, value);
                if (!IsLoading && SellerSupplierParty != null) {
                    SellerSupplierPartyName = SellerSupplierParty.Name;
                    SellerSupplierPartyStreetName = SellerSupplierParty.StreetName;
                    SellerSupplierPartyBuildingNumber = SellerSupplierParty.BuildingNumber;
                    SellerSupplierPartyCityName = SellerSupplierParty.CityName;
                    SellerSupplierPartyPostalZone = SellerSupplierParty.PostalZone;
                    SellerSupplierPartyCountry = SellerSupplierParty.Country;
                    SellerSupplierPartyVATID = SellerSupplierParty.VATID;
                    // The seller's country becomes the country of dispatch. RH004 and RH005
                    // therefore pass for a Croatian seller unless the user changes it later.
                    CountryOfDispatch = SellerSupplierParty.Country;
                }
            }
        }
        string _SellerSupplierPartyName;
        [XafDisplayName("Seller name")]
        [DevExpress.Persistent.Base.ToolTip("Name of seller/supplier.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyName {
            get { return _SellerSupplierPartyName; }
            set { SetPropertyValue("SellerSupplierPartyName", ref _SellerSupplierPartyName, value); }
        }
        string _SellerSupplierPartyStreetName;
        [XafDisplayName("Street name")]
        [DevExpress.Persistent.Base.ToolTip("Street name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyStreetName {
            get { return _SellerSupplierPartyStreetName; }
            set { SetPropertyValue("SellerSupplierPartyStreetName", ref _SellerSupplierPartyStreetName, value); }
        }
        string _SellerSupplierPartyBuildingNumber;
        [XafDisplayName("Building number")]
        [DevExpress.Persistent.Base.ToolTip("Building number part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyBuildingNumber {
            get { return _SellerSupplierPartyBuildingNumber; }
            set { SetPropertyValue("SellerSupplierPartyBuildingNumber", ref _SellerSupplierPartyBuildingNumber, value); }
        }
        string _SellerSupplierPartyPostalZone;
        [XafDisplayName("Postal zone")]
        [DevExpress.Persistent.Base.ToolTip("Postal zone (code assigned by domestic post authority) part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyPostalZone {
            get { return _SellerSupplierPartyPostalZone; }
            set { SetPropertyValue("SellerSupplierPartyPostalZone", ref _SellerSupplierPartyPostalZone, value); }
        }
        string _SellerSupplierPartyCityName;
        [XafDisplayName("City")]
        [DevExpress.Persistent.Base.ToolTip("City name part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyCityName {
            get { return _SellerSupplierPartyCityName; }
            set { SetPropertyValue("SellerSupplierPartyCityName", ref _SellerSupplierPartyCityName, value); }
        }
        Country _SellerSupplierPartyCountry;
        [XafDisplayName("Country")]
        [DevExpress.Persistent.Base.ToolTip("Country (ISO 2-character code + name )part of address.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public Country SellerSupplierPartyCountry {
            get { return _SellerSupplierPartyCountry; }
            set { SetPropertyValue<Country>("SellerSupplierPartyCountry", ref _SellerSupplierPartyCountry, value); }
        }
        string _SellerSupplierPartyVATID;
        [XafDisplayName("VatId")]
        [DevExpress.Persistent.Base.ToolTip("VAT number of Seller/Supplier")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public string SellerSupplierPartyVATID {
            get { return _SellerSupplierPartyVATID; }
            set { SetPropertyValue("SellerSupplierPartyVATID", ref _SellerSupplierPartyVATID, value); }
        }
        // Grouped with the seller in the detail layout. No code here links it to the chosen
        // seller.
        GoodsCatalogue _GoodsCatalogue;
        [XafDisplayName("Goods catalogue")]
        [DevExpress.Persistent.Base.ToolTip("Sellers/Suppliers catalogue of goods.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "SellerSupplier", 0)]
        public GoodsCatalogue GoodsCatalogue {
            get { return _GoodsCatalogue; }
            set { SetPropertyValue<GoodsCatalogue>("GoodsCatalogue", ref _GoodsCatalogue, value); }
        }
        // The named required-field rules RH006, RH007, RH008_1 and RH008_2 block saving while
        // transport mode, nature of transaction, delivery terms code or delivery place code is
        // empty.
        RDDeliveryTerm _DeliveryTermsCode;
        [XafDisplayName("Delivery terms")]
        [ToolTip("Delivery terms defined according to INCOTERMS 2010 rules.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField("RH008_1", DefaultContexts.Save)]
        public RDDeliveryTerm DeliveryTermsCode {
            get { return _DeliveryTermsCode; }
            set { SetPropertyValue<RDDeliveryTerm>("DeliveryTermsCode", ref _DeliveryTermsCode, value); }
        }
        RDPlaceOfDelivery _DeliveryTermsPlaceCode;
        [XafDisplayName("Delivery place code")]
        [ToolTip("Code of delivery place defined according to INCOTERMS 2010 rules.")]
        [RuleRequiredField("RH008_2", DefaultContexts.Save)]
        public RDPlaceOfDelivery DeliveryTermsPlaceCode {
            get { return _DeliveryTermsPlaceCode; }
            set { SetPropertyValue<RDPlaceOfDelivery>("DeliveryTermsPlaceCode", ref _DeliveryTermsPlaceCode, value); }
        }
        string _DeliveryTermsPlacename;
        [XafDisplayName("Delivery place name")]
        [ToolTip("Name of place of delivery according to INCOTERMS 2010 rules.")]
        public string DeliveryTermsPlacename {
            get { return _DeliveryTermsPlacename; }
            set { SetPropertyValue("DeliveryTermsPlacename", ref _DeliveryTermsPlacename, value); }
        }
        RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("Nature of transaction")]
        [ToolTip("Nature of transaction")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField("RH007", DefaultContexts.Save)]
        public RDNatureOfTransaction NatureOfTransaction {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue<RDNatureOfTransaction>("NatureOfTransaction", ref _NatureOfTransaction, value); }
        }
        RDTransportMode _TransportMode;
        [XafDisplayName("Transport mode")]
        [ToolTip("Code of mode of transport corresponding to the active means of transport by " +
                 "which the goods(presumably) left domestic territory or arrived on domestic " +
                 "territory")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField("RH006", DefaultContexts.Save)]
        public RDTransportMode TransportMode {
            get { return _TransportMode; }
            set { SetPropertyValue<RDTransportMode>("TransportMode", ref _TransportMode, value); }
        }
        MeansOfTransport _MeansOfTransport;
        [XafDisplayName("Means of transport")]
        [ToolTip("Code of means of transport by which the goods(presumably) left domestic " +
                 "territory or arrived on domestic territory")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public MeansOfTransport MeansOfTransport {
            get { return _MeansOfTransport; }
            set { SetPropertyValue<MeansOfTransport>("MeansOfTransport", ref _MeansOfTransport, value); }
        }
        string _MeansOfTransportIdentity;
        [XafDisplayName("Identity of means of transport")]
        [ToolTip("Identity of means of transport by which the goods(presumably) left domestic " +
                 "territory or arrived on domestic territory")]
        [VisibleInLookupListView(true)]
        public string MeansOfTransportIdentity {
            get { return _MeansOfTransportIdentity; }
            set { SetPropertyValue("MeansOfTransportIdentity", ref _MeansOfTransportIdentity, value); }
        }
        Country _MeansOfTransportNationality;
        [XafDisplayName("Nationality of means of transport")]
        [ToolTip("Nationality of means of transport by which the goods(presumably) left " +
                 "domestic territory or arrived on domestic territory")]
        [VisibleInLookupListView(true)]
        public Country MeansOfTransportNationality {
            get { return _MeansOfTransportNationality; }
            set { SetPropertyValue<Country>("MeansOfTransportNationality", ref _MeansOfTransportNationality, value); }
        }
        // Filled from the seller's country by the SellerSupplierParty setter. Required on save and
        // checked against 'HR' by RH004 and RH005.
        Country _CountryOfDispatch;
        [XafDisplayName("Dispatch Country")]
        [ToolTip("Country of dispatch or consignment")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Country CountryOfDispatch {
            get { return _CountryOfDispatch; }
            set { SetPropertyValue<Country>("CountryOfDispatch", ref _CountryOfDispatch, value); }
        }
        // Filled from the buyer's country by the BuyerCustomerParty setter. Required on save and
        // checked by RH003.
        Country _DestinationCountry;
        [XafDisplayName("Destination Country")]
        [ToolTip("Country of destination (for dispatches) or consignment (for arrivals)")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Country DestinationCountry {
            get { return _DestinationCountry; }
            set { SetPropertyValue<Country>("DestinationCountry", ref _DestinationCountry, value); }
        }
        // The invoice-level domestic expense that DivideExpenses spreads over lines flagged
        // ExpenseDomesticIsCalculated, after subtracting amounts entered by hand on the other
        // lines.
        decimal _ExpenseDomesticAmount;
        [XafDisplayName("Domestic expense")]
        [ToolTip("Amount of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseDomesticAmount {
            get { return _ExpenseDomesticAmount; }
            set { SetPropertyValue("ExpenseDomesticAmount", ref _ExpenseDomesticAmount, value); }
        }
        Currency _ExpenseDomesticCurrency;
        [XafDisplayName("Domestic expense currency")]
        [ToolTip("Currency of expenses made in domestic country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Currency ExpenseDomesticCurrency {
            get { return _ExpenseDomesticCurrency; }
            set { SetPropertyValue<Currency>("ExpenseDomesticCurrency", ref _ExpenseDomesticCurrency, value); }
        }
        // The invoice-level foreign expense, divided by DivideExpenses the same way over lines
        // flagged ExpenseForeignIsCalculated.
        decimal _ExpenseForeignAmount;
        [XafDisplayName("Foreign expense")]
        [ToolTip("Amount of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Expenses")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ExpenseForeignAmount {
            get { return _ExpenseForeignAmount; }
            set { SetPropertyValue("ExpenseForeignAmount", ref _ExpenseForeignAmount, value); }
        }
        Currency _ExpenseForeignCurrency;
        [XafDisplayName("Foreign expense currency")]
        [ToolTip("Currency of expenses made in foreign country.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Expenses")]
        public Currency ExpenseForeignCurrency {
            get { return _ExpenseForeignCurrency; }
            set { SetPropertyValue<Currency>("ExpenseForeignCurrency", ref _ExpenseForeignCurrency, value);
            }
        }
        // Cached sum of the lines' LineExtensionAmount, stored in the LineExtensionAmount column.
        // Null means it has not been computed yet.
        [Persistent("LineExtensionAmount")]
        decimal? _LineExtensionAmount;
        // The property has no setter. Its value comes from UpdateLineExtensionAmount, and the
        // PersistentAlias lets criteria and sorting use the stored column.
        [PersistentAlias("_LineExtensionAmount")]
        [XafDisplayName("Line Extension Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? LineExtensionAmount {
            get {
                // Computes only when the cache is null, so once filled the value stays until
                // UpdateLineExtensionAmount is called again. Reads during loading or saving return
                // the stored value unchanged.
                if(!IsLoading && !IsSaving && !_LineExtensionAmount.HasValue){
                    UpdateLineExtensionAmount(false);
                }
                return _LineExtensionAmount;
            }
        }
        // Cached sum of the lines' TaxExclusiveAmount, stored in the TaxExclusiveAmount column.
        [Persistent("TaxExclusiveAmount")]
        decimal? _TaxExclusiveAmount;
        [PersistentAlias("_TaxExclusiveAmount")]
        [XafDisplayName("Tax Exclusive Amount")]
        [ToolTip("LineExtensionAmount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal? TaxExclusiveAmount {
            get {
                // Unlike LineExtensionAmount, this recomputes from the lines on every read outside
                // loading and saving, so it always matches the current lines. The cost is one pass
                // over InvoiceLine per read.
                if (!IsLoading && !IsSaving) {
                    UpdateTaxExclusiveAmount(false);
                }
                return _TaxExclusiveAmount;
            }
        }
        // Invoice-level allowance that DivideAllowancesCharges splits into each line's
        // AllowanceAmountDocumentLevelPart.
        decimal _AllowanceAmount;
        [XafDisplayName("Allowance Amount")]
        [ToolTip("Allowance amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal AllowanceAmount {
            get { return _AllowanceAmount; }
            set { SetPropertyValue("AllowanceAmount", ref _AllowanceAmount, value); }
        }
        // Invoice-level charge that DivideAllowancesCharges splits into each line's
        // ChargeAmountDocumentLevelPart.
        decimal _ChargeAmount;
        [XafDisplayName("Charge Amount")]
        [ToolTip("Charge Amount")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        public decimal ChargeAmount {
            get { return _ChargeAmount; }
            set { SetPropertyValue("ChargeAmount", ref _ChargeAmount, value); }
        }
        // Cached line count, stored in the TotalNumberOfItems column. It is refreshed by reads and
        // by the InvoiceLine change handler.
        [Persistent("TotalNumberOfItems")]
        int? _TotalNumberOfItems;
        [PersistentAlias("_TotalNumberOfItems")]
        [XafDisplayName("Items count")]
        [ToolTip("Total number of items")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Totals")]
        public int? TotalNumberOfItems {
            get {
                // Recounts on every read outside loading and saving. It passes false so that
                // reading the property raises no change notification.
                if (!IsLoading && !IsSaving) {
                    UpdateItemsCount(false);
                }
                return _TotalNumberOfItems;
            }
        }
        // Aggregated makes the lines owned by the invoice. The required-field rule on an empty
        // collection gives only a warning, so an invoice without lines can still be saved.
        [Association("C-C"), Aggregated]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning, CustomMessageTemplate = "The invoice doesn't have items.")]
        public XPCollection<IntrastatInvoiceItem> InvoiceLine {
            get { return GetCollection<IntrastatInvoiceItem>("InvoiceLine"); }
        }

        // Links this invoice to Intrastat report objects through the named association.
        [Association("Intrastat-IntrastatInvoice")]
        [XafDisplayName("Intrastat reports")]
        [ToolTip("Intrastat reports in which this invoice participate.")]
        public XPCollection<Intrastat> Intrastats {
            get {
                return GetCollection<Intrastat>("Intrastats");
            }
        }

        // XPO objects are created within a Session that tracks and persists them.
        public IntrastatInvoice(Session session) : base(session) { }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        // Sets the cached count. With forceChangeEvents true it also raises a change notification
        // so bound views refresh. The property getter passes false, and the collection handler
        // passes true.
        public void UpdateItemsCount(bool forceChangeEvents) {
            int? oldValue = _TotalNumberOfItems;
            // Evaluates the criteria expression "InvoiceLine.Count" on this object. An empty
            // collection yields 0.
            _TotalNumberOfItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("InvoiceLine.Count")));
            if (forceChangeEvents)
                OnChanged("TotalNumberOfItems", oldValue, _TotalNumberOfItems);
        }
        
        // Sums the line amounts into the cache. With no lines the result is 0, not null, so the
        // getter's lazy check does not run again. The notification follows the same
        // forceChangeEvents rule as UpdateItemsCount.
        public void UpdateLineExtensionAmount(bool forceChangeEvents) {
            decimal? oldValue = _LineExtensionAmount;
            decimal totalAmount = 0;
            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                totalAmount += rLine.LineExtensionAmount;
            }
            _LineExtensionAmount = totalAmount;
            if (forceChangeEvents)
                OnChanged("LineExtensionAmount", oldValue, _LineExtensionAmount);
        }
        // Same pattern as UpdateLineExtensionAmount, but it sums each line's TaxExclusiveAmount.
        public void UpdateTaxExclusiveAmount(bool forceChangeEvents) {
            decimal? oldValue = _TaxExclusiveAmount;
            decimal totalAmount = 0;
            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                totalAmount += rLine.TaxExclusiveAmount;
            }
            _TaxExclusiveAmount = totalAmount;
            if (forceChangeEvents)
                OnChanged("TaxExclusiveAmount", oldValue, _TaxExclusiveAmount);
        }
        public void DivideAllowancesCharges() {
            decimal ratio = 0;
            decimal chargeratio = 0;
            decimal totalExtensionAmount = 0;

            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                totalExtensionAmount += rLine.LineExtensionAmount;
            }
            // Each running total pairs a remaining amount with the remaining extension base.
            // Allowance and charge use separate copies because both are reduced inside the same
            // loop.
            decimal totalAllowance = AllowanceAmount;
            decimal totalExtensionAmount1 = totalExtensionAmount;
            decimal totalCharge = ChargeAmount;
            decimal totalExtensionAmount2 = totalExtensionAmount;
            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                // When the remaining base is 0, for example when every line's LineExtensionAmount
                // is 0, the ratio is 0 and the line gets no share instead of dividing by zero.
                ratio = totalExtensionAmount1 != 0 ? totalAllowance / totalExtensionAmount1 : 0;
                rLine.AllowanceAmountDocumentLevelPart = Math.Round(rLine.LineExtensionAmount * ratio, 2, MidpointRounding.AwayFromZero);
                // Subtracting the rounded share rather than the exact one is what makes the final
                // lines absorb the rounding difference.
                totalAllowance -= rLine.AllowanceAmountDocumentLevelPart;
                totalExtensionAmount1 -= rLine.LineExtensionAmount;
                chargeratio = totalExtensionAmount2 != 0 ? totalCharge / totalExtensionAmount2 : 0;
                rLine.ChargeAmountDocumentLevelPart = Math.Round(rLine.LineExtensionAmount * chargeratio, 2, MidpointRounding.AwayFromZero);
                totalCharge -= rLine.ChargeAmountDocumentLevelPart;
                totalExtensionAmount2 -= rLine.LineExtensionAmount;
            }
        }
        // Spreads ExpenseForeignAmount and ExpenseDomesticAmount independently of each other.
        // Lines whose IsCalculated flag is false keep their own expense. What remains after
        // subtracting those is divided among the flagged lines by LineExtensionAmount, using the
        // same running-remainder rounding as DivideAllowancesCharges.
        public void DivideExpenses() {
            decimal totalExpenseForeign = 0;
            decimal totalLineExtensionAmountWithoutCalculated = 0;
            decimal totalLineExtensionAmountWithoutCalculatedForeign = 0;
            decimal totalExpenseDomestic = 0;
            decimal totalLineExtensionAmountDomestic = 0;
            decimal totalLineExtensionAmountWithoutCalculatedDomestic = 0;
            int calculatedForeignCount = 0;
            int calculatedDomesticCount = 0;
            decimal ratioForeign = 0;
            decimal ratioDomestic = 0;
            decimal totalExtensionAmount = 0;
            // In the first pass, for each kind of expense, unflagged lines add their entered
            // expense to the amount to subtract. Flagged lines add their LineExtensionAmount to
            // the base that the remainder is divided over.
            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                totalExtensionAmount += rLine.LineExtensionAmount;
                if (!rLine.ExpenseForeignIsCalculated) {
                    totalExpenseForeign += rLine.ExpenseForeignAmount;
                    totalLineExtensionAmountWithoutCalculated += rLine.LineExtensionAmount;
                }
                else {
                    calculatedForeignCount++;
                    totalLineExtensionAmountWithoutCalculatedForeign += rLine.LineExtensionAmount;
                }
                if (!rLine.ExpenseDomesticIsCalculated) {
                    totalExpenseDomestic += rLine.ExpenseDomesticAmount;
                    totalLineExtensionAmountDomestic += rLine.LineExtensionAmount;
                }
                else {
                    calculatedDomesticCount++;
                    totalLineExtensionAmountWithoutCalculatedDomestic += rLine.LineExtensionAmount;
                }
            }
            if (calculatedForeignCount > 0 && totalExtensionAmount - totalLineExtensionAmountWithoutCalculated != 0) {
                ratioForeign = ExpenseForeignAmount / (totalExtensionAmount - totalLineExtensionAmountWithoutCalculated);
            }
            if (calculatedDomesticCount > 0 && totalExtensionAmount - totalLineExtensionAmountDomestic != 0) {
                ratioDomestic = ExpenseDomesticAmount / (totalExtensionAmount - totalLineExtensionAmountDomestic);
            }
            // Pool and base for each kind. Example: foreign expense 50, an unflagged line with 20
            // entered, and flagged lines with extensions 100 and 300. That gives a pool of 30 over
            // a base of 400. The first flagged line gets round(100 × 0.075) = 7.50, and the second
            // gets the rest, 22.50.
            decimal totalExpenseForeign1 = ExpenseForeignAmount - totalExpenseForeign;
            decimal totalExpenseForeign2 = totalLineExtensionAmountWithoutCalculatedForeign;
            decimal totalExpenseDomestic1 = ExpenseDomesticAmount - totalExpenseDomestic;
            decimal totalExpenseDomestic2 = totalLineExtensionAmountWithoutCalculatedDomestic;
            foreach (IntrastatInvoiceItem rLine in InvoiceLine) {
                // A base of 0 skips the line, so flagged lines that come after the base is used
                // up, or that have zero extension, are left unchanged by this method.
                if (rLine.ExpenseForeignIsCalculated && totalExpenseForeign2 != 0) {
                    ratioForeign = totalExpenseForeign1 / totalExpenseForeign2;
                    // The new amount is written through SetCalculatedExpenseForeign. The next line
                    // then reduces the pool by the line's ExpenseForeignAmount as read after that
                    // call.
                    rLine.SetCalculatedExpenseForeign(Math.Round(rLine.LineExtensionAmount * ratioForeign, 2, MidpointRounding.AwayFromZero));
                    totalExpenseForeign1 -= rLine.ExpenseForeignAmount;
                    totalExpenseForeign2 -= rLine.LineExtensionAmount;
                }
                // Domestic counterpart of the foreign block above, with its own pool and base.
                if (rLine.ExpenseDomesticIsCalculated && totalExpenseDomestic2 != 0) {
                    ratioDomestic = totalExpenseDomestic1 / totalExpenseDomestic2;
                    rLine.SetCalculatedExpenseDomestic(Math.Round(rLine.LineExtensionAmount * ratioDomestic, 2, MidpointRounding.AwayFromZero));
                    totalExpenseDomestic1 -= rLine.ExpenseDomesticAmount;
                    totalExpenseDomestic2 -= rLine.LineExtensionAmount;
                }
            }
        }
        // Deletes every line as well as detaching it. DeleteObjectOnRemove is switched on only for
        // the loop and then put back, so other callers' Remove behaviour does not change.
        public void RemoveAllItems() {
            bool origDeleteProperty = InvoiceLine.DeleteObjectOnRemove;
            InvoiceLine.DeleteObjectOnRemove = true;
            // Removing index 0 until the list is empty avoids changing the collection while
            // enumerating it. Each removal fires AfterRemove, which refreshes TotalNumberOfItems
            // with a notification.
            while (InvoiceLine.Count > 0) {
                InvoiceLine.Remove(InvoiceLine[0]);
            }
            InvoiceLine.DeleteObjectOnRemove = origDeleteProperty;
        }

        public void ImportData() {
        }

        // XPO calls this when it builds a collection property. Only InvoiceLine gets the change
        // handler, and the Intrastats collection is returned as the base creates it.
        protected override XPCollection<T> CreateCollection<T>(XPMemberInfo property) {
            XPCollection<T> collection = base.CreateCollection<T>(property);
            if (property.Name == "InvoiceLine") {
                collection.CollectionChanged += new XPCollectionChangedEventHandler(collection_CollectionChanged);
            }
            return collection;
        }
        // Reacts only to completed adds and removes. Other change types leave TotalNumberOfItems
        // as it is, and the totals are not refreshed here.
        private void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e) {
            if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd || e.CollectionChangedType == XPCollectionChangedType.AfterRemove) {
                UpdateItemsCount(true);
            }
        }
    }
}

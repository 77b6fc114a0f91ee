/*
 * Holds the header of an export declaration as a persistent XPO object. Class-level rules warn
 * about inconsistent party, location-of-goods and contact data, and deletion is blocked once a
 * customs status is recorded. A new instance takes defaults from the current user's business
 * environment and creates its aggregated goods shipment, whose items carry most of the figures.
 * UpdateTotals rebuilds the header totals from those items, and the currency and
 * additions-and-deductions setters call it after recalculating or redistributing item values. The
 * paired Delete…/Write…_Single methods copy header-level packaging and documents down to the
 * shipment or its items, prune rows whose type the header no longer lists, and AEO check boxes
 * keep matching additional references in sync.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security.Strategy;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Xpo.DB.Helpers;
using lit.Module.BusinessObjects.NCTS;
using TRA = lit.Module.BusinessObjects.NCTS.TRA;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.AES.EXP;

// In the location-of-goods rules below, each field must be filled exactly when the qualifier code
// matches its own letter, for example the UN/LOCODE only for 'U', and the address parts must be
// all filled or all empty. The paired appearance rules hide a field only when the qualifier
// differs and the field is still empty, so a value left over from an earlier qualifier stays
// visible and can be cleared. Most rules here are warnings or information results, which do not
// stop a save the way an error does.
[DefaultProperty("LRN")]
[NavigationItem("AES")]
[XafDisplayName("Export Declaration")]
[RuleCriteria("AESEXP-HasCustomsStatus", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = true)]
[Appearance("AESEXP-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete", Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]
[RuleCriteria("AESEXP-R0893-hdr-Representative", DefaultContexts.Save, "Representative.EORI != Declarant.EORI", Name = "R0893", CustomMessageTemplate = "Zastupnik mora biti različit od deklaranta.", UsedProperties = "Representative", ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-hdr-Exporter-EORI", DefaultContexts.Save, "!IsnullOrEmpty(Exporter.EORI)", Name = "Exporter", CustomMessageTemplate = "Izvoznik bez EORI broja će biti prijavljen s ADHOC EORI brojem.", UsedProperties = "Exporter", ResultType = ValidationResultType.Information)]
[RuleCriteria("AESEXP-hdr-Declarant-EORI", DefaultContexts.Save, "!IsnullOrEmpty(Declarant.EORI)", Name = "Declarant", CustomMessageTemplate = "Deklarant bez EORI broja će biti prijavljen s ADHOC EORI brojem.", UsedProperties = "Declarant", ResultType = ValidationResultType.Information)]
#region C0394

[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsCustomsOffice", DefaultContexts.Save, " IsNull(GoodsShipment.LocationOfGoodsCustomsOffice) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'V')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'V', obavezan je unos Carinskog ureda, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsCustomsOffice", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsUN_LOCODE", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsUN_LOCODE) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'U')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'U', obavezan je unos UNLOCODE, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsUN_LOCODE", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsGNSS", DefaultContexts.Save, " (IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSLatitude) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'W')) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSLongitude) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'W'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'W', obavezan je unos zemljopisne dužine i širine, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsGNSSLongitude, GoodsShipment.LocationOfGoodsGNSSLatitude", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsGNSSEconomicOperator", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsGNSSEconomicOperator) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'X')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'X', obavezan je unos gospodarskog subjekta, inače se ne smije koristiti.", UsedProperties = " GoodsShipment.LocationOfGoodsGNSSEconomicOperator", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsAuthorisationNumber", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsAuthorisationNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Y')", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'Y', obavezan je unos odobrenja, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsAuthorisationNumber", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsAddress", DefaultContexts.Save, "(IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber)==IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressPostcode)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressCity)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == IsNull(GoodsShipment.LocationOfGoodsAddressCountry)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Z'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'Z', obavezan je unos adrese, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsAddressStreetAndNumber,GoodsShipment.LocationOfGoodsAddressPostcode,GoodsShipment.LocationOfGoodsAddressCity,GoodsShipment.LocationOfGoodsAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-C0394-hdr-gd-LocationOfGoodsPostcodeAddress", DefaultContexts.Save, " (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber)==IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressPostcode))AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber) == IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressCountry)) AND (IsNullOrEmpty(GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber) == (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'T'))", Name = "C0394", CustomMessageTemplate = "Ako je kvalifikator lokacije = 'T', obavezan je unos poštanske adrese, inače se ne smije koristiti.", UsedProperties = "GoodsShipment.LocationOfGoodsPostcodeAddressHouseNumber, GoodsShipment.LocationOfGoodsPostcodeAddressPostcode, GoodsShipment.LocationOfGoodsPostcodeAddressCountry", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsCustomsOffice", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsCustomsOffice", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'V' && IsNull(GoodsShipment.LocationOfGoodsCustomsOffice)", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsUN_LOCODE", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsUN_LOCODE", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'U' && IsNull(GoodsShipment.LocationOfGoodsUN_LOCODE)", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsGNSS", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsGNSSLatitude,GoodsShipment.LocationOfGoodsGNSSLongitude", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNull(GoodsShipment.LocationOfGoodsGNSSLatitude) && IsNull(GoodsShipment.LocationOfGoodsGNSSLongitude)", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsGNSSEconomicOperator", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsGNSSEconomicOperator", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'X' && IsNull(GoodsShipment.LocationOfGoodsGNSSEconomicOperator)", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsAuthorisationNumber", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAuthorisationNumber", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Y' && IsNull(GoodsShipment.LocationOfGoodsAuthorisationNumber)", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-C0394-hdr-gd-LocationOfGoodsAddress", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAddressStreetAndNumber,GoodsShipment.LocationOfGoodsAddressPostcode,GoodsShipment.LocationOfGoodsAddressCity,GoodsShipment.LocationOfGoodsAddressCountry", Criteria = "GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNull(GoodsShipment.LocationOfGoodsAddressStreetAndNumber) && IsNull(GoodsShipment.LocationOfGoodsAddressPostcode) && IsNull(GoodsShipment.LocationOfGoodsAddressCity) && IsNull(GoodsShipment.LocationOfGoodsAddressCountry)", Visibility = ViewItemVisibility.Hide)]
#endregion C0394

#region C0671
[RuleCriteria("AESEXP-C0671-hdr-gd-LocationOfGoodsAdditionalIdentifier", DefaultContexts.Save, " IsNullOrEmpty(GoodsShipment.LocationOfGoodsAdditionalIdentifier)", Name = "C0671", CustomMessageTemplate = "Ako je kvalifikator lokacije različit 'Y' ili 'X', dodatna oznaka se ne smije koristiti.", TargetCriteria = "Not GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')", UsedProperties = "GoodsShipment.LocationOfGoodsAdditionalIdentifier", ResultType = ValidationResultType.Warning)]
[Appearance("AESEXT-C0671-hdr-cs-LocationOfGoodsAdditionalIdentifier", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.LocationOfGoodsAdditionalIdentifier", Criteria = "Not (GoodsShipment.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')) && IsNull(GoodsShipment.LocationOfGoodsAdditionalIdentifier)", Visibility = ViewItemVisibility.Hide)]
#endregion C0671

[RuleCriteria("AESEXP-R0471-hdr-RepresentativeStatus", DefaultContexts.Save, "RepresentativeStatus.Code = 2", Name = "R0471", CustomMessageTemplate = "Za ovaj PE dopuštena je samo vrijednost '2'.", TargetCriteria = "!IsNull(Representative)", UsedProperties = "RepresentativeStatus", ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-hdr-RepresentativeContactPerson-N", DefaultContexts.Save, "IsNull(RepresentativeContactPerson)", Name = "", CustomMessageTemplate = "Ovo polje se ne popunjava ako ne postoji zastupstvo.", TargetCriteria = "IsNull(Representative)", UsedProperties = "RepresentativeContactPerson", ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-hdr-DeclarantContactPerson-PhoneNumber-R", DefaultContexts.Save, "Not IsNullOrEmpty(DeclarantContactPerson.PhoneNumber)", Name = "", CustomMessageTemplate = "Broj telefona je obavezan podatak.", UsedProperties = "DeclarantContactPerson", ResultType = ValidationResultType.Warning)]
[RuleCriteria("AESEXP-hdr-RepresentativeContactPerson-PhoneNumber-R", DefaultContexts.Save, "Not IsNullOrEmpty(RepresentativeContactPerson.PhoneNumber)", Name = "", CustomMessageTemplate = "Broj telefona je obavezan podatak.", UsedProperties = "RepresentativeContactPerson", ResultType = ValidationResultType.Warning)]
[Appearance("AESEXP-hdr-DeclarantAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "DeclarantAEO", Criteria = "Not DeclarantAEO && (Not Declarant.AEO || IsNull(Declarant))", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-hdr-ExporterAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "ExporterAEO", Criteria = "Not ExporterAEO && (Not Exporter.AEO || IsNull(Exporter))", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-hdr-RepresentativeAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "RepresentativeAEO", Criteria = "Not RepresentativeAEO && (Not Representative.AEO || IsNull(Representative))", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-hdr-gd-CarrierAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.CarrierAEO", Criteria = "Not GoodsShipment.CarrierAEO && (Not GoodsShipment.Carrier.AEO || IsNull(GoodsShipment.Carrier))", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-hdr-gd-ConsignorAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.ConsignorAEO", Criteria = "Not GoodsShipment.ConsignorAEO && (Not GoodsShipment.Consignor.AEO || IsNull(GoodsShipment.Consignor))", Visibility = ViewItemVisibility.Hide)]
[Appearance("AESEXP-hdr-gd-ConsigneeAEO", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GoodsShipment.ConsigneeAEO", Criteria = "Not GoodsShipment.ConsigneeAEO && (Not GoodsShipment.Consignee.AEO || IsNull(GoodsShipment.Consignee))", Visibility = ViewItemVisibility.Hide)]
public class AESEXPHeader : BaseObject, ICustomsDocument, ILRN, lit.Module.BusinessObjects.Sales.IBillingStatus
{
    /// <summary>
    /// Created lazily by GenerateLRN on its first call and reused for later calls on this same
    /// instance; it is not persisted, so every loaded or newly built instance starts without one.
    /// </summary>
    private LRNGenerator LRNGenerator;
    /// <summary>
    /// Sequence name built from a fixed prefix plus the current year, taken when this instance is
    /// constructed (for new and loaded objects alike), so the LRN sequence follows the year at
    /// construction and not the year of the save that calls GenerateLRN.
    /// </summary>
    private string sequenceName = "AESEXPLRN" + DateTime.Now.Year.ToString();
    /// <summary>
    /// When true, UpdateTotals returns without touching any total, which lets a caller change many
    /// items and then clear the flag and call UpdateTotals once; the flag is non-persistent and
    /// starts false on every instance.
    /// </summary>
    [NonPersistent][Browsable(false)] public bool SkipUpdateTotals = false;

    /// <summary>
    /// Re-entry guard shared by both divide methods: each sets it on entry and clears it at its
    /// normal end, and a call made while it is set returns at once. It is not cleared in a finally
    /// block, so an exception inside a distribution loop leaves it set and later divides on this
    /// instance do nothing.
    /// </summary>
    private bool _InDivideAddictionsAndDeductions;

    #region PropertyDescriptions

    /// <summary>
    /// XPO session constructor; all defaults live in AfterConstruction, which runs only for new
    /// objects, so loaded declarations keep their stored values.
    /// </summary>
    public AESEXPHeader(Session session) : base(session) { }

    #endregion PropertyDescriptions

    /// <summary>
    /// Runs only when a new declaration is created, not when one is loaded, so every default below
    /// applies once.
    /// </summary>
    public override void AfterConstruction()
    {
        base.AfterConstruction();
        // The environment object may be null, in which case only the goods shipment, issue date,
        // currencies and circumstance indicator are set.
        var cube = litModule.CurrentUserBusinessEnvironmentObject;
        GoodsShipment = new AESEXPGoodsShipment(Session);
        GoodsShipment.Header = this;
        // Local time of creation; the transport-document methods compare it with a fixed pivot
        // date to decide whether documents live on the shipment or on each item.
        IssueDate = DateTime.Now;
        if (cube != null)
        {
            if (cube.Company?.BasicData != null)
                IssuePlace = cube.Company.BasicData.CityName;
            if (cube.Employee != null)
                Employee = Session.GetObjectByKey<OurEmployee>(cube.Employee.Oid);
            if (cube.Company != null)
                Company = Session.GetObjectByKey<OurCompany>(cube.Company.Oid);
            if (cube.OrganisationalUnit != null)
                OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(cube.OrganisationalUnit.Oid);
            // The home customs office is found by its ReferenceNumber used as the key; if no such
            // office exists in this session, CustomsOfficeOfExport stays null and its
            // required-field warning appears on save.
            if (cube.OrganisationalUnit?.HomeCustomsOffice != null)
                CustomsOfficeOfExport = Session.GetObjectByKey<CustomsOffice>(cube.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
            if (OrganisationalUnit?.CityName != null)
                IssuePlace = OrganisationalUnit.CityName;
        }
        // FindObject returns null when no currency has the a3Code EUR; InternalCurrencyUnit then
        // stays empty and only a warning is raised on save.
        InternalCurrencyUnit = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
        // This setter also recalculates every item and calls UpdateTotals; on a fresh declaration
        // the shipment has no items, so all totals are simply set to zero.
        InvoiceCurrency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
        // Preselects the indicator with code B1 when that row exists; otherwise the property stays
        // null.
        SpecificCircumstanceIndicator = Session.FindObject<RDSpecificCircumstanceIndicatorCode>(new BinaryOperator("Code", "B1"));
    }

    #region PrimaryProperties

    /// <summary>
    /// Not assigned anywhere in this class, hidden in every view and excluded from cloning.
    /// </summary>
    private SecuritySystemUser _Owner;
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
        set { SetPropertyValue<SecuritySystemUser>("Owner", ref _Owner, value); }
    }

    /// <summary>
    /// Set in AfterConstruction from the current environment; hidden in every view and not copied
    /// when the declaration is cloned.
    /// </summary>
    private OurCompany _Company;
    [XafDisplayName("Company")]
    [ToolTip("Company which owns this document.")]
    [NonCloneable]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
    public OurCompany Company
    {
        get { return _Company; }
        set { SetPropertyValue<OurCompany>("Company", ref _Company, value); }
    }

    /// <summary>
    /// Set from the current environment's employee when a new declaration is created; hidden and
    /// not cloned.
    /// </summary>
    private OurEmployee _Employee;
    [XafDisplayName("Employee")]
    [ToolTip("Employee in company which owns this document.")]
    [NonCloneable]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
    public OurEmployee Employee
    {
        get { return _Employee; }
        set { SetPropertyValue<OurEmployee>("Employee", ref _Employee, value); }
    }

    /// <summary>
    /// Set from the environment's organisational unit; its city becomes IssuePlace and its home
    /// customs office becomes CustomsOfficeOfExport on creation.
    /// </summary>
    private OurOrganisationalUnit _OrganisationalUnit;
    [XafDisplayName("Organisational Unit")]
    [ToolTip("Organisational Unit of company which owns this document.")]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public OurOrganisationalUnit OrganisationalUnit
    {
        get { return _OrganisationalUnit; }
        set { SetPropertyValue<OurOrganisationalUnit>("OrganisationalUnit", ref _OrganisationalUnit, value); }
    }

    private string _OurReferenceNumber;
    [XafDisplayName("OurReferenceNumber")]
    [ToolTip("Our reference number")]
    [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
    [Index(0)]
    public string OurReferenceNumber
    {
        get { return _OurReferenceNumber; }
        set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
    }

    /// <summary>
    /// Not cloned, so a copied declaration gets a fresh creation date; the time part matters for
    /// the pivot comparison in the transport-document methods.
    /// </summary>
    private DateTime _IssueDate;
    [XafDisplayName("IssueDate")]
    [ToolTip("Date when this document was created.")]
    [VisibleInLookupListView(true)]
    [NonCloneable]
    public DateTime IssueDate
    {
        get { return _IssueDate; }
        set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
    }

    /// <summary>
    /// Defaulted on creation from the organisational unit's city, or from the company's city when
    /// the unit has none.
    /// </summary>
    private string _IssuePlace;
    [XafDisplayName("IssuePlace")]
    [ToolTip("Place where this document was created.")]
    [VisibleInLookupListView(true)]
    public string IssuePlace
    {
        get { return _IssuePlace; }
        set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
    }

    /// <summary>
    /// Column limited to 22 characters. OnSaving fills it through GenerateLRN while it is blank and
    /// never replaces an existing value. It is excluded from cloning, so a copy gets its own number
    /// on its first save.
    /// </summary>
    private string _LRN;
    [XafDisplayName("LRN")]
    [ToolTip("Local reference number (LRN)")]
    [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
    [Index(0)]
    [Size(22)]
    [NonCloneable]
    public string LRN
    {
        get { return _LRN; }
        set { SetPropertyValue("LRN", ref _LRN, value); }
    }

    /// <summary>
    /// Column limited to 18 characters and excluded from cloning; nothing in this class writes it.
    /// </summary>
    private string _MRN;
    [XafDisplayName("MRN")]
    [ToolTip("Movement reference number (MRN)")]
    [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
    [Index(2)]
    [NonCloneable]
    [Size(18)]
    public string MRN
    {
        get { return _MRN; }
        set { SetPropertyValue("MRN", ref _MRN, value); }
    }

    /// <summary>
    /// The lookup offers only data sets whose code is in the listed five values; a value set from
    /// code is not checked against that list here.
    /// </summary>
    private CusDeclDataSet _DataSet;
    [XafDisplayName("DataSet")]
    [ToolTip("Type of dataset.")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Declaration", 0)]
    [DataSourceCriteria("Code in ('B1','B2','B3','B4','C1')")]
    [Index(0)]
    public CusDeclDataSet DataSet
    {
        get { return _DataSet; }
        set { SetPropertyValue<CusDeclDataSet>("DataSet", ref _DataSet, value); }
    }

    /// <summary>
    /// Required with the default error result, so a declaration without a type cannot be saved; the
    /// lookup is limited to EX and CO, and the Security rule depends on this code.
    /// </summary>
    private RDDeclarationType _DeclarationType;
    [XafDisplayName("DeclarationType")]
    [ToolTip("Type of declaration.")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Declaration", 0)]
    [DataSourceCriteria("Code in ('EX','CO')")]
    [RuleRequiredField]
    [Index(1)]
    public RDDeclarationType DeclarationType
    {
        get { return _DeclarationType; }
        set { SetPropertyValue<RDDeclarationType>("DeclarationType", ref _DeclarationType, value); }
    }

    /// <summary>
    /// Required with the default error result, so saving fails while it is empty.
    /// </summary>
    private RDAdditionalDeclarationType _AdditionalDeclarationType;
    [XafDisplayName("AdditionalDeclarationType")]
    [ToolTip("AdditionalDeclarationType")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Declaration", 0)]
    [RuleRequiredField]
    [Index(2)]
    public RDAdditionalDeclarationType AdditionalDeclarationType
    {
        get { return _AdditionalDeclarationType; }
        set { SetPropertyValue<RDAdditionalDeclarationType>("AdditionalDeclarationType", ref _AdditionalDeclarationType, value); }
    }

    /// <summary>
    /// The G display and edit masks show and edit both date and time; excluded from cloning.
    /// </summary>
    private DateTime _PresentationOfTheGoodsDateAndTime;
    [XafDisplayName("Date of presentation")]
    [ToolTip("Date and time when goods are presented.")]
    [VisibleInLookupListView(true)]
    [ModelDefault("DisplayFormat", "{0:G}")]
    [ModelDefault("EditMask", "G")]
    [NonCloneable]
    public DateTime PresentationOfTheGoodsDateAndTime
    {
        get { return _PresentationOfTheGoodsDateAndTime; }
        set { SetPropertyValue("PresentationOfTheGoodsDateAndTime", ref _PresentationOfTheGoodsDateAndTime, value); }
    }

    /// <summary>
    /// Required only as a warning, and only when the declaration type code is not CO.
    /// </summary>
    private RDDeclarationTypeSecurity _Security;
    [XafDisplayName("Security")]
    [ToolTip("Security")]
    [VisibleInLookupListView(true)]
    [RuleRequiredField("AESEXP-hdr-Security-2", DefaultContexts.Save, TargetCriteria = "DeclarationType.Code != 'CO'", ResultType = ValidationResultType.Warning)]
    public RDDeclarationTypeSecurity Security
    {
        get { return _Security; }
        set { SetPropertyValue<RDDeclarationTypeSecurity>("Security", ref _Security, value); }
    }

    /// <summary>
    /// The lookup lists only indicators with code A20, while AfterConstruction preselects the B1
    /// row directly.
    /// </summary>
    private RDSpecificCircumstanceIndicatorCode _SpecificCircumstanceIndicator;
    [XafDisplayName("SpecificCircumstanceIndicator")]
    [ToolTip("Indicator of specific circumstance")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DataSourceCriteria("Code in ('A20')")]
    public RDSpecificCircumstanceIndicatorCode SpecificCircumstanceIndicator
    {
        get { return _SpecificCircumstanceIndicator; }
        set { SetPropertyValue<RDSpecificCircumstanceIndicatorCode>("SpecificCircumstanceIndicator", ref _SpecificCircumstanceIndicator, value); }
    }

    /// <summary>
    /// Hidden mirror of InvoicedAmount written by UpdateTotals. Its value rule must be greater than
    /// zero with the default error result, so a declaration whose items invoice zero or less in
    /// total cannot be saved. DivideAddictionsAndDeductionsbyValue reads it as its base, so it must
    /// be current before that method runs.
    /// </summary>
    private decimal _TotalAmountInvoiced;
    [XafDisplayName("TotalAmountInvoiced")]
    [ToolTip("Total Amount Invoiced")]
    [ModelDefault("DisplayFormat", "n")]
    [ModelDefault("EditMask", "n")]
    [DetailViewLayout(LayoutColumnPosition.Right, "FinancialData", 0)]
    [RuleValueComparison("", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0)]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public decimal TotalAmountInvoiced
    {
        get { return _TotalAmountInvoiced; }
        set { SetPropertyValue("TotalAmountInvoiced", ref _TotalAmountInvoiced, value); }
    }

    /// <summary>
    /// Required only when items invoice more than zero, and then only as a warning.
    /// </summary>
    private Currency _InvoiceCurrency;
    [XafDisplayName("InvoiceCurrency")]
    [ToolTip("Invoice Currency")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "TotalAmountInvoiced > 0", ResultType = ValidationResultType.Warning)]
    [DetailViewLayout(LayoutColumnPosition.Right, "FinancialData", 0)]
    public Currency InvoiceCurrency
    {
        get { return _InvoiceCurrency; }
        set
        {
            SetPropertyValue("InvoiceCurrency", ref _InvoiceCurrency, value);
            // Skipped during loading and saving so stored items are not recalculated. Otherwise
            // each item recalculates with the path of the changed property, and the header totals
            // are rebuilt afterwards so they match the new item values.
            if (!(IsLoading || IsSaving))
            {
                foreach (AESEXPGoodsShipmentItem i in GoodsShipment.GoodsShipmentItem)
                    i.CalculateValues("GoodsShipment.Header.InvoiceCurrency");
                UpdateTotals();
            }
        }
    }

    /// <summary>
    /// Aggregated, so the authorisations are deleted together with the header.
    /// </summary>
    [XafDisplayName("Authorisation")]
    [ToolTip("Authorisation")]
    [Association("AESEXPHeader - AESEXPAuthorisation"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPAuthorisation> Authorisation
    {
        get { return GetCollection<AESEXPAuthorisation>("Authorisation"); }
    }

    /// <summary>
    /// Hidden in every view and not set anywhere in this class.
    /// </summary>
    private CustomsOffice _CustomsOfficeOfPresentation;
    [XafDisplayName("CustomsOfficeOfPresentation")]
    [ToolTip("Customs office of presentation")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
    [Index(1)]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public CustomsOffice CustomsOfficeOfPresentation
    {
        get { return _CustomsOfficeOfPresentation; }
        set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfPresentation", ref _CustomsOfficeOfPresentation, value); }
    }

    /// <summary>
    /// Defaulted on creation from the organisational unit's home customs office; missing it only
    /// raises a warning.
    /// </summary>
    private CustomsOffice _CustomsOfficeOfExport;
    [XafDisplayName("CustomsOfficeOfExport")]
    [ToolTip("Customs office of export")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
    [Index(1)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    public CustomsOffice CustomsOfficeOfExport
    {
        get { return _CustomsOfficeOfExport; }
        set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfExport", ref _CustomsOfficeOfExport, value); }
    }

    private CustomsOffice _CustomsOfficeOfExitDeclared;
    [XafDisplayName("CustomsOfficeOfExitDeclared")]
    [ToolTip("Declared customs office of exit.")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [Index(2)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0)]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    public CustomsOffice CustomsOfficeOfExitDeclared
    {
        get { return _CustomsOfficeOfExitDeclared; }
        set { SetPropertyValue<CustomsOffice>("CustomsOfficeOfExitDeclared", ref _CustomsOfficeOfExitDeclared, value); }
    }

    /// <summary>
    /// Outside loading and saving, picking a party copies its AEO flag into ExporterAEO, and that
    /// setter adds or removes the matching additional reference. Clearing the party sets the flag
    /// false, which removes the reference.
    /// </summary>
    private Party _Exporter;
    [XafDisplayName("Exporter")]
    [ToolTip("Exporter")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
    [RuleRequiredField(ResultType = ValidationResultType.Warning)]
    [Index(1)]
    public Party Exporter
    {
        get { return _Exporter; }
        set
        {
            SetPropertyValue<Party>("Exporter", ref _Exporter, value);
            if (!IsLoading && !IsSaving)
            {
                if (value != null)
                    ExporterAEO = value.AEO;
                else
                    ExporterAEO = false;
            }
        }
    }

    /// <summary>
    /// ImmediatePostData posts each tick at once, so the additional references change while the
    /// user edits. The appearance rule hides the box when it is unticked and the exporter is
    /// missing or not AEO.
    /// </summary>
    private bool _ExporterAEO;
    [XafDisplayName("AEO")]
    [ToolTip("Exporter has AEO status")]
    [Index(2)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
    [ImmediatePostData]
    public bool ExporterAEO
    {
        get { return _ExporterAEO; }
        set
        {
            SetPropertyValue("ExporterAEO", ref _ExporterAEO, value);
            // Runs on every assignment outside loading and saving, even when the value did not
            // change. The certificate comes from the current exporter, and an empty string, used
            // when there is no exporter, means ticking the box adds no reference.
            if (!(IsSaving || IsLoading)) AdjustAEOStatus("Exporter", Exporter?.AEOCertificate ?? "", value);
        }
    }

    /// <summary>
    /// Same AEO chain as Exporter. Clearing the declarant also clears DeclarantContactPerson, whose
    /// lookup is drawn from the declarant's own contacts.
    /// </summary>
    private Party _Declarant;
    [XafDisplayName("Declarant")]
    [ToolTip("Declarant")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
    [RuleRequiredField(ResultType = ValidationResultType.Warning)]
    [Index(3)]
    public Party Declarant
    {
        get { return _Declarant; }
        set
        {
            SetPropertyValue<Party>("Declarant", ref _Declarant, value);
            // Only user or code edits trigger this; values read from the database or written
            // during a save leave the AEO flag and contact person alone.
            if (!IsLoading && !IsSaving)
            {
                if (value != null)
                    DeclarantAEO = value.AEO;
                else
                {
                    DeclarantAEO = false;
                    DeclarantContactPerson = null;
                }
            }
        }
    }

    /// <summary>
    /// Same behaviour as ExporterAEO, feeding the declarant role into AdjustAEOStatus.
    /// </summary>
    private bool _DeclarantAEO;
    [XafDisplayName("AEO")]
    [ToolTip("Declarant has AEO status")]
    [Index(4)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
    [ImmediatePostData]
    public bool DeclarantAEO
    {
        get { return _DeclarantAEO; }
        set
        {
            SetPropertyValue("DeclarantAEO", ref _DeclarantAEO, value);
            if (!(IsSaving || IsLoading)) AdjustAEOStatus("Declarant", Declarant?.AEOCertificate ?? "", value);
        }
    }

    /// <summary>
    /// Hidden in every view, with its lookup drawn from Declarant.ContactPerson. A class-level
    /// warning asks for a phone number on it, and clearing Declarant resets it to null.
    /// </summary>
    private ContactPerson _DeclarantContactPerson;
    [XafDisplayName("ContactPerson")]
    [ToolTip("Declarant contact person")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
    [Index(5)]
    [DataSourceProperty("Declarant.ContactPerson")]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public ContactPerson DeclarantContactPerson
    {
        get { return _DeclarantContactPerson; }
        set { SetPropertyValue<ContactPerson>("DeclarantContactPerson", ref _DeclarantContactPerson, value); }
    }

    /// <summary>
    /// Same AEO chain as Exporter. Clearing the representative also clears its contact person.
    /// Class-level warnings fire when its EORI equals the declarant's and when a representative is
    /// set with a status code other than 2.
    /// </summary>
    private Party _Representative;
    [XafDisplayName("Representative")]
    [ToolTip("Representative")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
    [Index(6)]
    public Party Representative
    {
        get { return _Representative; }
        set
        {
            SetPropertyValue<Party>("Representative", ref _Representative, value);
            if (!IsLoading && !IsSaving)
            {
                if (value != null)
                    RepresentativeAEO = value.AEO;
                else
                {
                    RepresentativeAEO = false;
                    RepresentativeContactPerson = null;
                }
            }
        }
    }

    /// <summary>
    /// A class-level warning allows only code 2 while a representative is set; without a
    /// representative it is not checked.
    /// </summary>
    private RDRepresentativeStatus _RepresentativeStatus;
    [XafDisplayName("RepresentativeStatus")]
    [ToolTip("Representative Status")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
    [Index(7)]
    public RDRepresentativeStatus RepresentativeStatus
    {
        get { return _RepresentativeStatus; }
        set { SetPropertyValue<RDRepresentativeStatus>("RepresentativeStatus", ref _RepresentativeStatus, value); }
    }

    /// <summary>
    /// Lookup drawn from the representative's contacts. A class-level warning fires when it is set
    /// without a representative, another when it has no phone number, and clearing Representative
    /// resets it.
    /// </summary>
    private ContactPerson _RepresentativeContactPerson;
    [XafDisplayName("RepresentativeContactPerson")]
    [ToolTip("Representative Contact Person")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
    [Index(9)]
    [DataSourceProperty("Representative.ContactPerson")]
    public ContactPerson RepresentativeContactPerson
    {
        get { return _RepresentativeContactPerson; }
        set { SetPropertyValue<ContactPerson>("RepresentativeContactPerson", ref _RepresentativeContactPerson, value); }
    }

    /// <summary>
    /// Same behaviour as ExporterAEO, feeding the representative role into AdjustAEOStatus.
    /// </summary>
    private bool _RepresentativeAEO;
    [XafDisplayName("AEO")]
    [ToolTip("Representative has AEO status")]
    [Index(8)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
    [ImmediatePostData]
    public bool RepresentativeAEO
    {
        get { return _RepresentativeAEO; }
        set
        {
            SetPropertyValue("RepresentativeAEO", ref _RepresentativeAEO, value);
            if (!(IsSaving || IsLoading)) AdjustAEOStatus("Representative", Representative?.AEOCertificate ?? "", value);
        }
    }

    /// <summary>
    /// Defaulted to the EUR row on creation; an empty value only raises a warning.
    /// </summary>
    private Currency _InternalCurrencyUnit;
    [XafDisplayName("InternalCurrencyUnit")]
    [ToolTip("Internal currency unit")]
    [ModelDefault("TextPosition", "Top")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "FinancialData", 0)]
    [Index(1)]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    public Currency InternalCurrencyUnit
    {
        get { return _InternalCurrencyUnit; }
        set
        {
            SetPropertyValue("InternalCurrencyUnit", ref _InternalCurrencyUnit, value);
        }
    }

    /// <summary>
    /// Shown and edited with five decimals; nothing in this class reads it.
    /// </summary>
    private decimal _CurrencyExchangeRate;
    [XafDisplayName("CurrencyExchangeRate")]
    [ToolTip("Exchange rate")]
    [ModelDefault("DisplayFormat", "n5")]
    [ModelDefault("EditMask", "n5")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "FinancialData", 0)]
    [Index(1)]
    public decimal CurrencyExchangeRate
    {
        get { return _CurrencyExchangeRate; }
        set
        {
            SetPropertyValue("CurrencyExchangeRate", ref _CurrencyExchangeRate, value);
        }
    }

    private DeferredPayment _DeferredPayment;
    [XafDisplayName("DeferredPayment")]
    [ToolTip("DeferredPayment")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public DeferredPayment DeferredPayment
    {
        get { return _DeferredPayment; }
        set { SetPropertyValue<DeferredPayment>("DeferredPayment", ref _DeferredPayment, value); }
    }

    /// <summary>
    /// The single aggregated shipment created in AfterConstruction and expanded into the detail
    /// view's tabs. Most methods here dereference it without a null check, so it must always be
    /// set.
    /// </summary>
    private AESEXPGoodsShipment _GoodsShipment;
    [XafDisplayName("GoodsShipment")]
    [ToolTip("Data of goods shipment.")]
    [ExpandObjectMembers(ExpandObjectMembers.Always)]
    [DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [Aggregated]
    public AESEXPGoodsShipment GoodsShipment
    {
        get { return _GoodsShipment; }
        set { SetPropertyValue<AESEXPGoodsShipment>("GoodsShipment", ref _GoodsShipment, value); }
    }

    /// <summary>
    /// Header total of additions and deductions for statistical value; its backing field is
    /// declared further down. Outside loading and saving, each change is first spread over the
    /// items that are not fixed, by net mass, and then the header totals are rebuilt so
    /// StatisticalValueAddDedItems shows the new sum.
    /// </summary>
    [XafDisplayName("AdditionsAndDeductions")]
    [ToolTip("Total additions and deductions for statistical value")]
    [ModelDefault("DisplayFormat", "n")]
    [ModelDefault("EditMask", "n")]
    [DetailViewLayout(LayoutColumnPosition.Right, "FinancialData", 0)]
    public decimal StatisticalValueAddDed
    {
        get { return _StatisticalValueAddDed; }
        set
        {
            SetPropertyValue("StatisticalValueAddDed", ref _StatisticalValueAddDed, value);
            if (!(IsLoading || IsSaving))
            {
                DivideAddictionsAndDeductions();
                UpdateTotals();
            }
        }
    }

    #endregion PrimaryProperties

    #region SecondaryProperties

    /// <summary>
    /// Outside loading and saving, each change overwrites the procedure on every goods item,
    /// replacing any value set on an item.
    /// </summary>
    private RDProcedureRequested _RequestedProcedure;
    [XafDisplayName("RequestedProcedure")]
    [ToolTip("Requested Procedure")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [Index(0)]
    [DetailViewLayout(LayoutColumnPosition.Left, "Procedure", 0)]
    [ImmediatePostData]
    public RDProcedureRequested RequestedProcedure
    {
        get { return _RequestedProcedure; }
        set
        {
            SetPropertyValue<RDProcedureRequested>("RequestedProcedure", ref _RequestedProcedure, value);
            if (!IsLoading && !IsSaving)
            {
                foreach (AESEXPGoodsShipmentItem i in GoodsShipment.GoodsShipmentItem)
                    i.RequestedProcedure = value;
            }
        }
    }

    /// <summary>
    /// Like RequestedProcedure, each change is pushed onto every goods item outside loading and
    /// saving.
    /// </summary>
    private RDPreviousProcedure _PreviousProcedure;
    [XafDisplayName("PreviousProcedure")]
    [ToolTip("Previous Procedure")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Procedure", 0)]
    [Index(1)]
    [ImmediatePostData]
    public RDPreviousProcedure PreviousProcedure
    {
        get { return _PreviousProcedure; }
        set
        {
            SetPropertyValue<RDPreviousProcedure>("PreviousProcedure", ref _PreviousProcedure, value);
            if (!IsLoading && !IsSaving)
            {
                foreach (AESEXPGoodsShipmentItem i in GoodsShipment.GoodsShipmentItem)
                    i.PreviousProcedure = value;
            }
        }
    }

    /// <summary>
    /// Kept on the header only; unlike the two procedures above it is not pushed down to the items.
    /// </summary>
    private RDAdditionalProcedure _AdditionalProcedure;
    [XafDisplayName("AdditionalProcedure")]
    [ToolTip("Additional Procedure")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Procedure", 0)]
    [Index(2)]
    public RDAdditionalProcedure AdditionalProcedure
    {
        get { return _AdditionalProcedure; }
        set { SetPropertyValue<RDAdditionalProcedure>("AdditionalProcedure", ref _AdditionalProcedure, value); }
    }

    private RDNatureOfTransaction _NatureOfTransaction;
    [XafDisplayName("NatureOfTransaction")]
    [ToolTip("Nature Of Transaction")]
    [DetailViewLayout(LayoutColumnPosition.Left, "Procedure", 0)]
    [Index(3)]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public RDNatureOfTransaction NatureOfTransaction
    {
        get { return _NatureOfTransaction; }
        set
        {
            SetPropertyValue<RDNatureOfTransaction>("NatureOfTransaction", ref _NatureOfTransaction, value);
        }
    }

    /// <summary>
    /// Header packaging serves as the template that WritePackage_Single copies into each item and
    /// DeleteObsoletePackages_Single checks item rows against.
    /// </summary>
    [Association("AESEXPHeader - AESEXPPackaging"), Aggregated]
    public XPCollection<AESEXPPackaging> Packaging
    {
        get { return GetCollection<AESEXPPackaging>("Packaging"); }
    }

    /// <summary>
    /// Template for the item previous documents, matched by Type in WritePreviousDocument_Single
    /// and DeleteObsoletePreviousDocument_Single.
    /// </summary>
    [Association("AESEXPHeader - AESEXPPreviousDocument"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPPreviousDocument> PreviousDocument
    {
        get { return GetCollection<AESEXPPreviousDocument>("PreviousDocument"); }
    }

    /// <summary>
    /// Template for the item supporting documents, matched by Type in the supporting-document Write
    /// and Delete methods.
    /// </summary>
    [Association("AESEXPHeader - AESEXPSupportingDocument"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPSupportingDocument> SupportingDocument
    {
        get { return GetCollection<AESEXPSupportingDocument>("SupportingDocument"); }
    }

    /// <summary>
    /// Template for transport documents, which are copied to the shipment or to each item depending
    /// on IssueDate.
    /// </summary>
    [Association("AESEXPHeader - AESEXPTransportDocument"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPTransportDocument> TransportDocument
    {
        get { return GetCollection<AESEXPTransportDocument>("TransportDocument"); }
    }

    /// <summary>
    /// Besides serving as the template for item references, this collection holds the AEO
    /// certificate rows that AdjustAEOStatus adds and removes.
    /// </summary>
    [Association("AESEXPHeader - AESEXPAdditionalReference"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPAdditionalReference> AdditionalReference
    {
        get { return GetCollection<AESEXPAdditionalReference>("AdditionalReference"); }
    }

    /// <summary>
    /// Template for item additional information, matched by Code, which may be null.
    /// </summary>
    [Association("AESEXPHeader - AESEXPAdditionalInformation"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPAdditionalInformation> AdditionalInformation
    {
        get { return GetCollection<AESEXPAdditionalInformation>("AdditionalInformation"); }
    }

    /// <summary>
    /// Read-only in the UI; UpdateTotals overwrites it with the sum of the item customs values.
    /// </summary>
    private decimal _CustomsValue;
    [XafDisplayName("CustomsValue")]
    [ToolTip("Customs Value")]
    [ModelDefault("DisplayFormat", "n2")]
    [ModelDefault("EditMask", "n2")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [ModelDefault("AllowEdit", "False")]
    public decimal CustomsValue
    {
        get { return _CustomsValue; }
        set
        {
            SetPropertyValue("CustomsValue", ref _CustomsValue, value);
        }
    }

    /// <summary>
    /// Read-only sum of item invoiced amounts, set by UpdateTotals to the same value as
    /// TotalAmountInvoiced.
    /// </summary>
    private decimal _InvoicedAmount;
    [XafDisplayName("InvoicedAmount")]
    [ToolTip("Total Amount Invoiced")]
    [ModelDefault("DisplayFormat", "n")]
    [ModelDefault("EditMask", "n")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [ModelDefault("AllowEdit", "False")]
    public decimal InvoicedAmount
    {
        get { return _InvoicedAmount; }
        set { SetPropertyValue("InvoicedAmount", ref _InvoicedAmount, value); }
    }

    /// <summary>
    /// Read-only sum of item statistical values, rebuilt by UpdateTotals.
    /// </summary>
    private decimal _StatisticalValue;
    [XafDisplayName("StatisticalValue")]
    [ToolTip("Statistical Value")]
    [ModelDefault("DisplayFormat", "n2")]
    [ModelDefault("EditMask", "n2")]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [ModelDefault("AllowEdit", "False")]
    public decimal StatisticalValue
    {
        get { return _StatisticalValue; }
        set
        {
            SetPropertyValue("StatisticalValue", ref _StatisticalValue, value);
        }
    }

    private decimal _VATBase;
    [XafDisplayName("VATBase")]
    [ToolTip("VAT base")]
    [ModelDefault("DisplayFormat", "n2")]
    [ModelDefault("EditMask", "n2")]
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [ModelDefault("AllowEdit", "False")]
    public decimal VATBase
    {
        get { return _VATBase; }
        set
        {
            SetPropertyValue("VATBase", ref _VATBase, value);
        }
    }

    /// <summary>
    /// Sum of the shares the items actually hold, rebuilt by UpdateTotals. It sits next to the
    /// header total StatisticalValueAddDed, so any part left unshared, for example when the
    /// distribution stopped early, shows as a difference between the two.
    /// </summary>
    private decimal _StatisticalValueAddDedItems;
    [XafDisplayName("AdditionsAndDeductions (items)")]
    [ToolTip("Total additions and deductions for statistical value (items)")]
    [ModelDefault("DisplayFormat", "n")]
    [ModelDefault("EditMask", "n")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    [ModelDefault("AllowEdit", "False")]
    public decimal StatisticalValueAddDedItems
    {
        get { return _StatisticalValueAddDedItems; }
        set { SetPropertyValue("StatisticalValueAddDedItems", ref _StatisticalValueAddDedItems, value); }
    }

    /// <summary>
    /// Sum of item gross masses in double precision, displayed with up to three decimals.
    /// </summary>
    private double _GrossMass;
    [XafDisplayName("GrossMass")]
    [ToolTip("Gross Mass")]
    [ModelDefault("AllowEdit", "False")]
    [ModelDefault("DisplayFormat", "{0:0.###}")]
    [ModelDefault("EditMask", "n3")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public double GrossMass
    {
        get { return _GrossMass; }
        set
        {
            SetPropertyValue("GrossMass", ref _GrossMass, value);
        }
    }

    /// <summary>
    /// Sum of item net masses; the same item values are the weights used by
    /// DivideAddictionsAndDeductionsbyNetMass.
    /// </summary>
    private double _NetMass;
    [XafDisplayName("NetMass")]
    [ToolTip("Netto Mass")]
    [ModelDefault("AllowEdit", "False")]
    [ModelDefault("DisplayFormat", "{0:0.###}")]
    [ModelDefault("EditMask", "n3")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public double NetMass
    {
        get { return _NetMass; }
        set
        {
            SetPropertyValue("NetMass", ref _NetMass, value);
        }
    }

    /// <summary>
    /// Sum of NumberOfPackages over every packaging row of every item, so packaging copied to
    /// several items is counted once only because WritePackage_Single gives the count to item 1
    /// alone.
    /// </summary>
    private int _NumberOfPackages;
    [XafDisplayName("NumberOfPackages")]
    [ToolTip("NumberOfPackages")]
    [ModelDefault("EditMask", "d")]
    [ModelDefault("AllowEdit", "False")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Totals", 0)]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public int NumberOfPackages
    {
        get { return _NumberOfPackages; }
        set { SetPropertyValue("NumberOfPackages", ref _NumberOfPackages, value); }
    }

    /// <summary>
    /// Read-only and set through WriteCustomsStatus. Once it is non-null, the class-level delete
    /// rule fails, and once it also has a non-empty code the Delete action is hidden.
    /// </summary>
    private CustomsStatus _CustomsStatus;
    [XafDisplayName("CustomsStatus")]
    [ToolTip("Customs Status")]
    [NonCloneable]
    [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
    [ModelDefault("AllowEdit", "False")]
    public CustomsStatus CustomsStatus
    {
        get { return _CustomsStatus; }
        set { SetPropertyValue<CustomsStatus>("CustomsStatus", ref _CustomsStatus, value); }
    }

    /// <summary>
    /// Read-only, shown only in list views and excluded from cloning; nothing in this class writes
    /// it.
    /// </summary>
    private BillingStatus _BillingStatus;
    [XafDisplayName("BillingStatus")]
    [ToolTip("Billing Status")]
    [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
    [NonCloneable]
    [ModelDefault("AllowEdit", "False")]
    [VisibleInListView(true)]
    [VisibleInDetailView(false)]
    [VisibleInLookupListView(false)]
    public BillingStatus BillingStatus
    {
        get { return _BillingStatus; }
        set { SetPropertyValue<BillingStatus>("BillingStatus", ref _BillingStatus, value); }
    }

    /// <summary>
    /// Aggregated, so the invoices are deleted with the header.
    /// </summary>
    [XafDisplayName("Invoices")]
    [ToolTip("Invoices")]
    [Association("AESEXPHeader - AESEXPInvoice"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPInvoice> Invoice
    {
        get { return GetCollection<AESEXPInvoice>("Invoice"); }
    }

    /// <summary>
    /// Aggregated, so attached documents are deleted with the header.
    /// </summary>
    [XafDisplayName("AttachedDocuments")]
    [ToolTip("AttachedDocuments")]
    [Association("AESEXPHeader - AESEXPAttachedDocument"), Aggregated]
    [VisibleInListView(false)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(false)]
    public XPCollection<AESEXPAttachedDocument> AESEXPAttachedDocument
    {
        get { return GetCollection<AESEXPAttachedDocument>("AESEXPAttachedDocument"); }
    }
    #endregion SecondaryProperties

    /// <summary>
    /// Tries to allocate an LRN and saves only when one resulted. When no EORI source exists, the
    /// object is left unsaved. The save calls OnSaving, whose own GenerateLRN is then a no-op
    /// because LRN is already filled.
    /// </summary>
    public void AssignLRN()
    {
        GenerateLRN();
        if (!String.IsNullOrWhiteSpace(LRN)) Save();
    }

    /// <summary>
    /// Skipped inside a NestedUnitOfWork, so relinking, totals and LRN allocation happen only when
    /// the outer session saves and a nested commit never draws a sequence number.
    /// </summary>
    protected override void OnSaving()
    {
        base.OnSaving();
        if (Session is not NestedUnitOfWork)
        {
            // Restores the back-link when the shipment has lost it and rebuilds totals, since item
            // figures may not have been summed under this header.
            if (GoodsShipment.Header == null)
            {
                GoodsShipment.Header = this;
                UpdateTotals();
            }
            // An existing LRN is never replaced, so repeated saves keep the first number.
            if (string.IsNullOrWhiteSpace(LRN))
                GenerateLRN();
        }
    }

    protected override void OnSaved()
    {
        base.OnSaved();
    }

    /// <summary>
    /// Allocates an LRN only while LRN is blank. The EORI comes first from the current user's
    /// company when non-blank, otherwise from Representative, otherwise from Declarant. The last
    /// two branches test only that the party exists, so an existing representative is used even if
    /// its EORI is empty, and with none of the three available LRN stays blank.
    /// </summary>
    public void GenerateLRN()
    {
        var cube = litModule.CurrentUserBusinessEnvironmentObject;
        // The generator is created once per instance with the sequence name fixed at construction
        // and this object's session.
        if (LRNGenerator == null)
            LRNGenerator = new LRNGenerator(this.sequenceName, this.Session);

        if (string.IsNullOrWhiteSpace(LRN))
        {
            if (!string.IsNullOrWhiteSpace(cube?.Company?.BasicData?.EORI))
                this.LRN = LRNGenerator.GenerateLRN(cube.Company.BasicData.EORI);
            else if (Representative != null)
                this.LRN = LRNGenerator.GenerateLRN(Representative.EORI);
            else if (Declarant != null)
                this.LRN = LRNGenerator.GenerateLRN(Declarant.EORI);
        }
    }

    /// <summary>
    /// Setting a status here switches on the delete block described on CustomsStatus.
    /// </summary>
    public void WriteCustomsStatus(CustomsStatus CustomsStatus) => this.CustomsStatus = CustomsStatus;

    /// <summary>
    /// Rebuilds every total from scratch, so a shipment with no items sets them all to zero.
    /// Example: two items invoicing 100 and 50, one with a packaging row of 3 and the other with a
    /// row of 2, give TotalAmountInvoiced and InvoicedAmount 150 and NumberOfPackages 5. Skipped
    /// entirely while SkipUpdateTotals is true.
    /// </summary>
    public void UpdateTotals()
    {
        if (!this.SkipUpdateTotals)
        {
            decimal amountInvoiced = 0, customsValue = 0, statisticalValue = 0, statisticalValueAddDed = 0, vatBase = 0;
            double grossMass = 0, netMass = 0;
            int numberOfPackages = 0;

            foreach (AESEXPGoodsShipmentItem item in GoodsShipment.GoodsShipmentItem)
            {
                customsValue += item.CustomsValue;
                amountInvoiced += item.ItemAmountInvoiced;
                statisticalValue += item.StatisticalValue;
                statisticalValueAddDed += item.StatisticalValueAddDed;
                grossMass += item.GrossMass;
                netMass += item.NetMass;
                // Each item can hold several packaging rows, so their counts are summed before
                // being added to the header total.
                numberOfPackages += item.Packaging.Sum(x => x.NumberOfPackages);
            }

            this.TotalAmountInvoiced = amountInvoiced;
            this.InvoicedAmount = amountInvoiced;
            this.CustomsValue = customsValue;
            this.StatisticalValue = statisticalValue;
            this.StatisticalValueAddDedItems = statisticalValueAddDed;
            // The local assigned here is initialised to zero and not changed in the loop.
            this.VATBase = vatBase;
            this.GrossMass = grossMass;
            this.NetMass = netMass;
            this.NumberOfPackages = numberOfPackages;
        }
    }

    /// <summary>
    /// Removes from each item every packaging row whose type no longer appears in header Packaging;
    /// rows with no type are kept. Example: header types A and B, item rows A, C and an untyped
    /// row, leaves A and the untyped row.
    /// </summary>
    public void DeleteObsoletePackages_Single() //Ticket #T146274
    {
        // Deferred query, so each Contains below reads the header collection as it is at that
        // moment.
        var pckgs = this.Packaging.Select(x => x.TypeOfPackages).Where(s => s != null);
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            // ToArray takes a snapshot so rows can be removed without changing the collection
            // being enumerated.
            foreach (AESEXPPackaging pckg in item.Packaging.Select(x => x).Where(p => p.TypeOfPackages != null && !pckgs.Contains(p.TypeOfPackages)).ToArray())
                item.Packaging.Remove(pckg);
        }
    }

    /// <summary>
    /// Copies one header packaging row into every item, reusing an item row with the same type or
    /// creating one. Only the item numbered 1 receives the package count and the rest get 0, so
    /// UpdateTotals counts it once. Example: 10 packages over three items gives 10, 0 and 0.
    /// </summary>
    public void WritePackage_Single(AESEXPPackaging initiator) //Ticket #T146274  
    {
        // A null initiator leaves every item unchanged.
        if (initiator == null) return;

        RDKindOfPackages code = initiator.TypeOfPackages;
        AESEXPPackaging childItem;
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            // Matching compares the type objects themselves, so a null initiator type matches an
            // item row that also has no type.
            childItem = item.Packaging.Select(x => x).Where(x => x.TypeOfPackages == code).FirstOrDefault();
            // The new row is created in the item's session so it can belong to that item's
            // collection.
            if (childItem == null) childItem = new AESEXPPackaging(item.Session);
            item.Packaging.Add(childItem);
            childItem.TypeOfPackages = code;
            childItem.ShippingMarks = initiator.ShippingMarks;
            // Any count already on a reused row is overwritten, including resetting it to 0 on
            // items other than number 1.
            if (item.DeclarationGoodsItemNumber == 1) childItem.NumberOfPackages = initiator.NumberOfPackages; else childItem.NumberOfPackages = 0;
            item.Packaging.Add(childItem);
        }
    }

    /// <summary>
    /// Prunes transport documents whose type is missing from header TransportDocument. After the
    /// pivot date, documents live on the shipment, so unknown shipment rows are removed and every
    /// item-level row is removed whatever its type. On or before it, only item rows with unknown
    /// types go and the shipment is untouched.
    /// </summary>
    public void DeleteObsoleteTransportDocument_Single() //Ticket #T146274
    {
        var docs = this.TransportDocument.Select(x => x.Type).Where(s => s != null);
        // Because IssueDate carries the time of day from DateTime.Now, a declaration created at
        // any moment after midnight on the pivot day already compares greater and takes the
        // shipment-level branch; the same pivot must stay in step with
        // WriteTransportDocument_Single.
        var pivotDate = new DateTime(2025, 12, 14);
        if (IssueDate > pivotDate)
        {
            // Untyped shipment rows are kept; ToArray takes a snapshot before removing.
            foreach (AESEXPTransportDocument td in GoodsShipment.TransportDocument.Select(x => x).Where(p => p.Type != null && !docs.Contains(p.Type)).ToArray())
                GoodsShipment.TransportDocument.Remove(td);
            foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
            {
                // In this branch item-level transport documents are removed without any type
                // check.
                foreach (AESEXPTransportDocument td in item.TransportDocument.Select(x => x).ToArray())
                    item.TransportDocument.Remove(td);
            }
        }
        else
        {
            foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
            {
                foreach (AESEXPTransportDocument td in item.TransportDocument.Select(x => x).Where(p => p.Type != null && !docs.Contains(p.Type)).ToArray())
                    item.TransportDocument.Remove(td);
            }
        }
    }

    /// <summary>
    /// Copies one header transport document by type and reference number. After the pivot date it
    /// goes into a single shipment row, reused when one with the same type exists; on or before it,
    /// it goes into a row on each item. The branch follows the same pivot as the delete method.
    /// </summary>
    public void WriteTransportDocument_Single(AESEXPTransportDocument initiator) //Ticket #T146274
    {
        // A null initiator changes nothing.
        if (initiator == null) return;

        RDTransportDocumentType code = initiator.Type;
        AESEXPTransportDocument childItem;
        DateTime pivotDate = new DateTime(2025, 12, 14);
        if (IssueDate > pivotDate)
        {
            childItem = GoodsShipment.TransportDocument.Select(x => x).Where(x => x.Type == code).FirstOrDefault();
            // The new row is created in the shipment's session.
            if (childItem == null) childItem = new AESEXPTransportDocument(GoodsShipment.Session);
            GoodsShipment.TransportDocument.Add(childItem);
            childItem.Type = code;
            childItem.ReferenceNumber = initiator.ReferenceNumber;
            GoodsShipment.TransportDocument.Add(childItem);

        }
        else
        {
            foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
            {
                childItem = item.TransportDocument.Select(x => x).Where(x => x.Type == code).FirstOrDefault();
                // Per-item rows are created in the item's session, one for each item that lacks
                // the type.
                if (childItem == null) childItem = new AESEXPTransportDocument(item.Session);
                item.TransportDocument.Add(childItem);
                childItem.Type = code;
                childItem.ReferenceNumber = initiator.ReferenceNumber;
                item.TransportDocument.Add(childItem);
            }
        }
    }

    /// <summary>
    /// Removes each item previous document whose type no longer appears on the header; untyped item
    /// rows are kept. Header and item rows are different classes and are compared only by their
    /// Type.
    /// </summary>
    public void DeleteObsoletePreviousDocument_Single() //Ticket #T146274
    {
        var docs = this.PreviousDocument.Select(x => x.Type).Where(s => s != null);
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            foreach (AESEXPGoodsShipmentItemPreviousDocument pd in item.PreviousDocument.Select(x => x).Where(p => p.Type != null && !docs.Contains(p.Type)).ToArray())
                item.PreviousDocument.Remove(pd);
        }
    }

    /// <summary>
    /// For each item, reuses the previous document with the same type or creates an item-specific
    /// one, then copies the type and reference number, so an existing row gets the initiator's
    /// number.
    /// </summary>
    public void WritePreviousDocument_Single(AESEXPPreviousDocument initiator) //Ticket #T146274
    {
        // A null initiator leaves every item unchanged.
        if (initiator == null) return;

        RDPreviousDocumentType code = initiator.Type;
        AESEXPGoodsShipmentItemPreviousDocument childItem;
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            childItem = item.PreviousDocument.Select(x => x).Where(x => x.Type == code).FirstOrDefault();
            if (childItem == null) childItem = new AESEXPGoodsShipmentItemPreviousDocument(item.Session);
            item.PreviousDocument.Add(childItem);
            childItem.Type = code;
            childItem.ReferenceNumber = initiator.ReferenceNumber;
            item.PreviousDocument.Add(childItem);
        }
    }

    /// <summary>
    /// Removes each item supporting document whose type is not on the header, keeping untyped rows;
    /// ToArray lets removal happen safely during iteration.
    /// </summary>
    public void DeleteObsoleteSupportingDocument_Single() //Ticket #T146274
    {
        var docs = this.SupportingDocument.Select(x => x.Type).Where(s => s != null);
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            foreach (AESEXPGoodsShipmentItemSupportingDocument sd in item.SupportingDocument.Select(x => x).Where(p => p.Type != null && !docs.Contains(p.Type)).ToArray())
                item.SupportingDocument.Remove(sd);
        }
    }

    /// <summary>
    /// Same find-or-create pattern as previous documents: one item-specific supporting document per
    /// type per item, carrying the header reference number.
    /// </summary>
    public void WriteSupportingDocument_Single(AESEXPSupportingDocument initiator) //Ticket #T146274
    {
        if (initiator == null) return;

        RDSupportingDocumentType code = initiator.Type;
        AESEXPGoodsShipmentItemSupportingDocument childItem;
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            childItem = item.SupportingDocument.Select(x => x).Where(x => x.Type == code).FirstOrDefault();
            if (childItem == null) childItem = new AESEXPGoodsShipmentItemSupportingDocument(item.Session);
            item.SupportingDocument.Add(childItem);
            childItem.Type = code;
            childItem.ReferenceNumber = initiator.ReferenceNumber;
            item.SupportingDocument.Add(childItem);
        }
    }

    /// <summary>
    /// Removes each item additional reference whose code is not on the header, keeping rows without
    /// a code. The header AEO certificate rows count as header codes here.
    /// </summary>
    public void DeleteObsoleteAdditionalReference_Single() //Ticket #T146274
    {
        var docs = this.AdditionalReference.Select(x => x.Code).Where(s => s != null);
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            foreach (AESEXPAdditionalReference ar in item.AdditionalReference.Select(x => x).Where(p => p.Code != null && !docs.Contains(p.Code)).ToArray())
                item.AdditionalReference.Remove(ar);
        }
    }

    /// <summary>
    /// Header and items share the AESEXPAdditionalReference class; each item gets or reuses one row
    /// per code with the header reference number.
    /// </summary>
    public void WriteAdditionalReference_Single(AESEXPAdditionalReference initiator) //Ticket #T146274
    {
        if (initiator == null) return;

        RDAdditionalReference code = initiator.Code;
        AESEXPAdditionalReference childItem;
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            childItem = item.AdditionalReference.Select(x => x).Where(x => x.Code == code).FirstOrDefault();
            if (childItem == null) childItem = new AESEXPAdditionalReference(item.Session);
            item.AdditionalReference.Add(childItem);
            childItem.Code = code;
            childItem.ReferenceNumber = initiator.ReferenceNumber;
            item.AdditionalReference.Add(childItem);
        }
    }

    /// <summary>
    /// Removes each item additional information whose code is missing from the header; rows without
    /// a code survive this pruning.
    /// </summary>
    public void DeleteObsoleteAdditionalInformation_Single() //Ticket #T146274
    {
        var docs = this.AdditionalInformation.Select(x => x.Code).Where(s => s != null);
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            foreach (AESEXPAdditionalInformation ai in item.AdditionalInformation.Select(x => x).Where(p => p.Code != null && !docs.Contains(p.Code)).ToArray())
                item.AdditionalInformation.Remove(ai);
        }
    }

    /// <summary>
    /// Copies code and text to each item. With a null code, the search matches an item row that
    /// also has no code, so repeated calls reuse that row instead of adding more.
    /// </summary>
    public void WriteAdditionalInformation_Single(AESEXPAdditionalInformation initiator) //Ticket #T146274
    {
        if (initiator == null) return;

        RDAdditionalInformation code = initiator.Code; // može biti null
        AESEXPAdditionalInformation childItem;
        foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem)
        {
            childItem = item.AdditionalInformation.Select(x => x).Where(x => x.Code == code).FirstOrDefault();
            if (childItem == null) childItem = new AESEXPAdditionalInformation(item.Session);
            item.AdditionalInformation.Add(childItem);
            childItem.Code = code;
            childItem.Text = initiator.Text;
            item.AdditionalInformation.Add(childItem);
        }
    }

    /// <summary>
    /// Backing field of StatisticalValueAddDed; its setter above calls the distribution and
    /// UpdateTotals.
    /// </summary>
    private decimal _StatisticalValueAddDed;

    /// <summary>
    /// Entry point used by the StatisticalValueAddDed setter; it always distributes by net mass,
    /// and the by-value variant is reached only by calling it directly.
    /// </summary>
    public void DivideAddictionsAndDeductions() //Ticket #T146122 Pocetak
    {
        this.DivideAddictionsAndDeductionsbyNetMass();
    }

    /// <summary>
    /// Items flagged as fixed keep their share. The header total minus those shares is spread over
    /// the other items in proportion to ItemAmountInvoiced, rounded to two decimals, and the last
    /// item takes the remainder. Example: 100 over invoiced 300 and 700 gives 30, then 70/700 × 700
    /// = 70. Relies on TotalAmountInvoiced being current.
    /// </summary>
    public void DivideAddictionsAndDeductionsbyValue() 
    {
        bool cnt = true;
        if (_InDivideAddictionsAndDeductions) return;
        _InDivideAddictionsAndDeductions = true;

        // Deferred query, re-run by each Contains in the loop; the loop only clears the flag on
        // items that were not fixed, so the set it yields does not change.
        IEnumerable<AESEXPGoodsShipmentItem> ItemsWithFixedValues = this.GoodsShipment.GoodsShipmentItem.Select(x => x).Where(x => x.StatisticalValueAddDedIsFixed);

        decimal AddictionsAndDeductionsFixed = 0;
        decimal InvoicedAmountNotFixed = 0;

        // The extra Where repeats the filter already in ItemsWithFixedValues and does not change
        // the sum.
        AddictionsAndDeductionsFixed = ItemsWithFixedValues.Where(x => x.StatisticalValueAddDedIsFixed).Sum(x => x.StatisticalValueAddDed);
        decimal AddictionsAndDeductionsNotFixed = this.StatisticalValueAddDed - AddictionsAndDeductionsFixed; //ukupna vrijednost dodataka/odbitaka ostalih artikala
        // A negative remainder stops the distribution, so with a header total of -50 and no fixed
        // items every item keeps its old share.
        if (AddictionsAndDeductionsNotFixed < 0) cnt = false;

        if (cnt)
        {
            //racunamo ukupnu cij istih artikala preko koje ce dijeliti vrijednosti dodataka/odbitaka

            AddictionsAndDeductionsFixed = ItemsWithFixedValues.Sum(x => x.ItemAmountInvoiced);
            // The fixed variable now holds the invoiced amount of the fixed items, so this is the
            // invoiced amount left for the items that are not fixed.
            InvoicedAmountNotFixed = this.TotalAmountInvoiced - AddictionsAndDeductionsFixed;
        }

        // A zero base, with no items that are not fixed or all of them invoicing zero, stops here
        // before any division by zero.
        if (InvoicedAmountNotFixed == 0) cnt = false;
        if (cnt)
        {
            decimal newitemvalue = 0;
            decimal ratio = 0;
            //dijelimo preostale vrijednosti
            foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem.Where(p => !ItemsWithFixedValues.Contains(p)))
            {
                // Once the remaining base reaches zero, later items, for example trailing ones
                // with zero invoiced amount, keep their old values.
                if (InvoicedAmountNotFixed == 0) break;

                // The ratio is recomputed from what remains each time, so earlier rounding is
                // spread over the later items rather than accumulating.
                ratio = AddictionsAndDeductionsNotFixed / InvoicedAmountNotFixed;
                newitemvalue = Math.Round(item.ItemAmountInvoiced * ratio, 2);
                InvoicedAmountNotFixed -= item.ItemAmountInvoiced;

                //ako je ovo zadnji artikal, odmah punimo razliku
                //Za izabrani artikal - problem sa zaokruzivanjem
                if (InvoicedAmountNotFixed == 0) item.StatisticalValueAddDed = AddictionsAndDeductionsNotFixed;
                else
                {
                    item.StatisticalValueAddDed = newitemvalue;
                    AddictionsAndDeductionsNotFixed -= newitemvalue;
                }

                // Clearing the flag keeps computed shares from being treated as fixed on the next
                // distribution; Save marks the item for saving in its session.
                item.StatisticalValueAddDedIsFixed = false;
                item.Save();
            }
        }

        _InDivideAddictionsAndDeductions = false;

    }
    /// <summary>
    /// Same scheme as the by-value method, but with NetMass as weight and no stop on a negative
    /// remainder, so deductions are spread too. Example: header 100, one fixed item holding 20,
    /// others with 2.5 and 7.5 kg: 80/10 = 8 per kg gives 20, then 60/7.5 × 7.5 = 60.
    /// </summary>
    public void DivideAddictionsAndDeductionsbyNetMass() 
    {
        bool cnt = true;

        if (_InDivideAddictionsAndDeductions) return;
        _InDivideAddictionsAndDeductions = true;

        IEnumerable<AESEXPGoodsShipmentItem> ItemsWithFixedValues;
        ItemsWithFixedValues = this.GoodsShipment.GoodsShipmentItem.Select(x => x).Where(x => x.StatisticalValueAddDedIsFixed);


        decimal AddictionsAndDeductionsFixed = 0;
        double NetMassNotFixedItems = 0;

        // The extra Where repeats the fixed-flag filter and does not change the sum of fixed
        // shares.
        AddictionsAndDeductionsFixed = ItemsWithFixedValues.Where(x => x.StatisticalValueAddDedIsFixed).Sum(x => x.StatisticalValueAddDed);
        decimal AddictionsAndDeductionsNotFixed = this.StatisticalValueAddDed - AddictionsAndDeductionsFixed; //ukupna vrijednost dodataka/odbitaka ostalih artikala
        // With nothing left to share, the items not fixed are set to zero.

        if (cnt)
        {
            double NetMassFixedItems = ItemsWithFixedValues.Sum(x => x.NetMass);
            // The not-fixed weight is the whole shipment's net mass minus the fixed items' mass,
            // read fresh from the items each call.
            NetMassNotFixedItems = this.GoodsShipment.GoodsShipmentItem.Sum(x => x.NetMass) - NetMassFixedItems;
        }

        // No net mass left to share among the items that are not fixed, including the case where
        // every item is fixed, ends the method before any division.
        if (NetMassNotFixedItems == 0) cnt = false;
        if (cnt)
        {
            decimal newitemvalue = 0;
            decimal ratio = 0;
            //dijelimo preostale vrijednosti
            foreach (AESEXPGoodsShipmentItem item in this.GoodsShipment.GoodsShipmentItem.Where(p => !ItemsWithFixedValues.Contains(p)))
            {
                if (NetMassNotFixedItems == 0) break;

                // Converting the double mass to decimal throws OverflowException for NaN, infinity
                // or values outside decimal range.
                ratio = AddictionsAndDeductionsNotFixed / (decimal)NetMassNotFixedItems;
                newitemvalue = Math.Round((decimal)item.NetMass * ratio, 2);
                // The remainder reaches the last item only if this double subtraction lands
                // exactly on zero. Masses such as 0.1 and 0.2 may leave a tiny residue, and the
                // last item then keeps its rounded proportional share.
                NetMassNotFixedItems -= item.NetMass;

                //ako je ovo zadnji artikal, odmah punimo razliku
                //Za izabrani artikal - problem sa zaokruzivanjem
                if (NetMassNotFixedItems == 0)
                {
                    // The remainder is zeroed after assignment, so any later items left in the
                    // loop receive zero.
                    item.StatisticalValueAddDed = AddictionsAndDeductionsNotFixed;
                    AddictionsAndDeductionsNotFixed = 0;
                }
                else
                {
                    item.StatisticalValueAddDed = newitemvalue;
                    AddictionsAndDeductionsNotFixed -= newitemvalue;
                }

                // Shares written here are unflagged so the next redistribution recomputes them;
                // Save marks each item for saving in its session.
                item.StatisticalValueAddDedIsFixed = false;
                item.Save();
            }
        }

        _InDivideAddictionsAndDeductions = false;
    } //Ticket #T146122 Kraj

    /// <summary>
    /// Returns the six AEO roles in a fixed order, with an empty certificate string for any missing
    /// party. Carrier, consignee and consignor flags are read directly from GoodsShipment, so the
    /// shipment must be set.
    /// </summary>
    internal List<TRA.AEOStatus> GetAEOStatuses()
    {
        return new List<TRA.AEOStatus>
        {
            new TRA.AEOStatus("Declarant", this.Declarant?.AEOCertificate ?? "", this.DeclarantAEO),
            new TRA.AEOStatus("Exporter", this.Exporter?.AEOCertificate ?? "", this.ExporterAEO),
            new TRA.AEOStatus("Representative", this.Representative?.AEOCertificate ?? "", this.RepresentativeAEO),
            new TRA.AEOStatus("Carrier", this.GoodsShipment?.Carrier?.AEOCertificate ?? "", this.GoodsShipment.CarrierAEO),
            new TRA.AEOStatus("Consignee", this.GoodsShipment?.Consignee?.AEOCertificate ?? "", this.GoodsShipment.ConsigneeAEO),
            new TRA.AEOStatus("Consignor", this.GoodsShipment?.Consignor?.AEOCertificate ?? "", this.GoodsShipment.ConsignorAEO)
        };
    }

    /// <summary>
    /// Maps the role to a header additional-reference code. Roles outside the switch, such as
    /// "Consignor", leave the header untouched but are still forwarded to the shipment. False
    /// removes every header reference with that code. True with a non-blank certificate adds one
    /// only when none exists, so an existing reference keeps its old number.
    /// </summary>
    internal void AdjustAEOStatus(string role, string cert, bool status)
    {
        string code = "";
        switch (role)
        {
            case "Carrier": code = "Y028"; break;
            case "Consignee": code = "Y031"; break;
            case "HolderOfTheTransitProcedure": code = "Y026"; break;
            case "Declarant": code = "Y024"; break;
            case "Exporter": code = "Y022"; break;
            case "Representative": code = "Y025"; break;
        }

        if (!string.IsNullOrEmpty(code))
        {
            if (!status)
            {
                // Removal ignores the certificate: every header reference with the role's code
                // goes, and ToArray takes a snapshot before removing.
                foreach (AESEXPAdditionalReference it in this.AdditionalReference
                    .Select(x => x).Where(x => x.Code?.Code == code)
                    .ToArray())
                    this.AdditionalReference.Remove(it);
            }
            else if (!string.IsNullOrWhiteSpace(cert))
            {
                var items = this.AdditionalReference.Select(x => x).Where(x => x.Code?.Code == code);
                // An existing reference with this code is left as it is, so a second tick never
                // adds a duplicate through this path.
                if (items.Count() == 0)
                {
                    AESEXPAdditionalReference item;
                    RDAdditionalReference ardt;
                    // If no RDAdditionalReference has this code, the new row gets a null Code, and
                    // the code-matching queries in this method never match it afterwards.
                    ardt = Session.FindObject<RDAdditionalReference>(new BinaryOperator("Code", code));
                    item = new AESEXPAdditionalReference(this.Session);
                    item.ReferenceNumber = cert;
                    item.Code = ardt;
                    this.AdditionalReference.Add(item);
                }
            }
        }
        // The same role, certificate and flag always reach the shipment, which can keep its own
        // roles, such as carrier or consignor, in step.
        this.GoodsShipment.AdjustAEOStatus(role, cert, status);
    }

}

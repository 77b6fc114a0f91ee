/*
 * Defines the persisted header of an ICS2 PRE document, with save-time validation rules and
 * detail-view visibility rules that tie the master consignment's location-of-goods fields and
 * document lists to qualifier, location-type and presentation-type codes. When a new header is
 * constructed, it creates and links its own master consignment and fills issue date, issue place,
 * employee, company, organisational unit and customs office from the current user's business
 * environment. When it is saved in a non-nested unit of work with a blank LRN, OnSaving calls
 * GenerateLRN. GenerateLRN draws a number from a year-named LRNGenerator, using the company EORI
 * or else the representative's, and reorders the result around the presentation-type code.
 * AssignLRN runs the same generation on demand and saves when a number results.
 */
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using System.Linq;
using System;
using lit.Module.Generators;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects.ICS2.PRE
{
    // The RuleCriteria rules run on Save and all report warnings except NR0004, which blocks the
    // save. Most location rules compare "field is empty" with "qualifier code differs from the
    // letter", so the field is required exactly when the code matches. For example, with qualifier
    // 'U' and an empty UN_LOCODE, the rule compares true with false and warns; with qualifier 'V'
    // and an empty UN_LOCODE, it compares true with true and passes. Each paired Appearance hides
    // the field only when the code does not match and the field is empty, so a value that should
    // not be there stays visible and can be cleared.
    [System.ComponentModel.DefaultProperty("LRN")]
    [NavigationItem("ICS2")]
    [XafDisplayName("PRE")]
    [RuleCriteria("ICS2REE-NR0004-hd",
     DefaultContexts.Save,
    "TypeOfpresentation.Code in ('CON','HTD','MRN','MTD','REC')",
      CustomMessageTemplate = @"Opis:
Roba se može podnijeti carini na temelju sljedećih identifikatora tipova podnošenja:
• MTD - tip podnošenja po Transport document(Master level).Reference number – Sve
povezane interne pošiljke(House consignment) smatraju se podnesenima
• MRN - tip podnošenja po Previous document(Master level).Previous document reference -
Sve povezane interne pošiljke(House consignment) smatraju se podnesenima
• REC - tip podnošenja po Previous document(Master level).Receptacle - Sve interne pošiljke
(House consignment) koje pripadaju vreći smatraju se podnesenima
• HTD - tip podnošenja po Transport document(House level).Reference number – Navedene
interne pošiljke se smatraju podnesenima
• CON - tip podnošenja po Previous document(Master level).Transport equipment.Container
identification number – Sve interne pošiljke(House consignment) koje pripadaju kontejneru
smatraju se podnesenima
Prilikom slanja poruke podnošenja ista mora u strukturi LRN(NR0003) sadržavati jednu od
prethodno navedenih oznaka.",
      UsedProperties = "TypeOfpresentation",
      ResultType = ValidationResultType.Error,
      Name = "NR0004")]

    [RuleCriteria("ICS2-NR0005-hdr-Representative", DefaultContexts.Save,
   "Representative.EORI != Declarant.EORI",
   UsedProperties = "Representative",
   CustomMessageTemplate = @"Zastupnik mora biti različit od deklaranta.",
   ResultType = ValidationResultType.Warning,
   Name = "NR0005")]

    [RuleCriteria("ICS2-NR0009-hdr-DateAndTimeOfPresentation", DefaultContexts.Save,
   "GetDate(DateAndTimeOfPresentation) = Today()",
   UsedProperties = "DateAndTimeOfPresentation",
   CustomMessageTemplate = @"Datuma podnošenja deklaracije mora biti jednak današnjem.",
   ResultType = ValidationResultType.Warning,
   Name = "NR0009")]

    [RuleCriteria("ICS2-NR0010-hdr-DeclarationDate", DefaultContexts.Save,
    "GetDate(DateAndTimeOfPresentation) = GetDate(DeclarationDate)",
    UsedProperties = "DeclarationDate",
    CustomMessageTemplate = @"Ako je podatkovni element Datum Deklaracije popunjen onda mora imati istu vrijednost kao i element Datum i vrijeme podnošenja robe.",
    ResultType = ValidationResultType.Warning,
    Name = "NR0010")]

    [RuleCriteria("ICS2PRE-NR0030-hd-mc-LocationOfGoodsCustomsOffice", DefaultContexts.Save,
    " IsNull(ConsignmentMasterLevel.LocationOfGoodsCustomsOffice) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'V')",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'V', obavezan je unos Carinskog ureda, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsCustomsOffice",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0030")]

    [Appearance("ICS2PRE-NR0030-hd-mc-LocationOfGoodsCustomsOffice",
   Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsCustomsOffice",
   Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'V' && IsNull(ConsignmentMasterLevel.LocationOfGoodsCustomsOffice)",
   Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0025-hd-mc-LocationOfGoodsUN_LOCODE", DefaultContexts.Save,
    "IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsUN_LOCODE) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'U')",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'U', obavezan je unos UNLOCODE, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0025")]

    [Appearance("ICS2PRE-NR0025-hd-mc-LocationOfGoodsUN_LOCODE",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsUN_LOCODE",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'U' && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsUN_LOCODE)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0026-hd-mc-LocationOfGoodsGNSS", DefaultContexts.Save,
    "(IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsGNSSLatitude) == IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsGNSSLongitude)) AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsGNSSLatitude) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'W'))",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'W', obavezan je unos zemljopisne dužine i širine, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsGNSSLongitude, ConsignmentMasterLevel.LocationOfGoodsGNSSLatitude",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0026")]

    [Appearance("ICS2PRE-NR0026-hd-mc-LocationOfGoodsGNSS",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsGNSSLatitude,ConsignmentMasterLevel.LocationOfGoodsGNSSLongitude",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'W' && IsNull(ConsignmentMasterLevel.LocationOfGoodsGNSSLatitude) && IsNull(ConsignmentMasterLevel.LocationOfGoodsGNSSLongitude)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0031-hd-mc-LocationOfGoodsGNSSEconomicOperator", DefaultContexts.Save,
   " IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator) == (ConsignmentMasterLevel.LocationOfGoodsType.Code != 'B')",
   CustomMessageTemplate = @"Korisnik odobrenja je obavezan podatak ako je vrsta lokacije = 'B', inače se ne smije koristiti.",
   UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator",
   SkipNullOrEmptyValues = false,
   ResultType = ValidationResultType.Warning,
   Name = "NR0031")]

    [Appearance("ICS2PRE-NR0031-hd-mc-LocationOfGoodsGNSSEconomicOperator",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'X' && ConsignmentMasterLevel.LocationOfGoodsType.Code != 'B' && IsNull(ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0027-hd-mc-LocationOfGoodsAuthorisationNumber", DefaultContexts.Save,
    " IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAuthorisationNumber) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'Y')",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'Y', obavezan je unos odobrenja, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsAuthorisationNumber",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0027")]

    [Appearance("ICS2PRE-NR0027-hd-mc-LocationOfGoodsAuthorisationNumber",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsAuthorisationNumber",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'Y' && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAuthorisationNumber)",
    Visibility = ViewItemVisibility.Hide)]


    [RuleCriteria("ICS2PRE-NR0028-hd-mc-LocationOfGoodsAddress", DefaultContexts.Save,
    "(IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber)==IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressPostcode)) AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber) == IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressCity)) AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber) == IsNull(ConsignmentMasterLevel.LocationOfGoodsAddressCountry)) AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'Z'))",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'Z', obavezan je unos adrese, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber, ConsignmentMasterLevel.LocationOfGoodsAddressPostcode, ConsignmentMasterLevel.LocationOfGoodsAddressCity, ConsignmentMasterLevel.LocationOfGoodsAddressCountry",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0028")]

    [Appearance("ICS2PRE-NR0028-hd-mc-LocationOfGoodsAddress",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber,ConsignmentMasterLevel.LocationOfGoodsAddressPostcode,ConsignmentMasterLevel.LocationOfGoodsAddressCity,ConsignmentMasterLevel.LocationOfGoodsAddressCountry",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'Z' && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressStreetAndNumber) && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressPostcode) && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressCity) && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAddressCountry)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0029-hd-mc-LocationOfGoodsPostcodeAddress", DefaultContexts.Save,
    " (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber)==IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressPostcode))AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber) == IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressCountry)) AND (IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber) == (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'T'))",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije = 'T', obavezan je unos poštanske adrese, inače se ne smije koristiti.",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber,  ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressPostcode,  ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressCountry",
    SkipNullOrEmptyValues = false,
    ResultType = ValidationResultType.Warning,
    Name = "NR0029")]

    [Appearance("ICS2PRE-NR0029-hd-mc-LocationOfGoodsPostcodeAddress",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressPostcode,ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber,ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressCountry",
    Criteria = "ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code != 'T' && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressHouseNumber) && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressPostcode) && IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsPostcodeAddressCountry)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-hd-mc-LocationOfGoodsAdditionalIdentifier-O", DefaultContexts.Save,
    " IsNullOrEmpty(ConsignmentMasterLevel.LocationOfGoodsAuthorisationNumber)",
    CustomMessageTemplate = @"Ako je kvalifikator lokacije različit 'Y' ili 'X', dodatna oznaka se ne smije koristiti.",
    TargetCriteria = "Not ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')",
    UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsAdditionalIdentifier",
    ResultType = ValidationResultType.Warning,
    Name = "C0671")]


    [Appearance("ICS2PRE-hd-mc-LocationOfGoodsAdditionalIdentifier",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.LocationOfGoodsAdditionalIdentifier",
    Criteria = "Not (ConsignmentMasterLevel.LocationOfGoodsQualifierOfIdentification.Code in ('X','Y')) && IsNull(ConsignmentMasterLevel.LocationOfGoodsAdditionalIdentifier)",
    Visibility = ViewItemVisibility.Hide)]

    [RuleCriteria("ICS2PRE-NR0032-hd-mc-LocationOfGoodsGNSSEconomicOperator-EORI", DefaultContexts.Save,
   "Substring(ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator.EORI,0,2) = 'HR'",
   UsedProperties = "ConsignmentMasterLevel.LocationOfGoodsGNSSEconomicOperator",
   CustomMessageTemplate = @"Identifikacijski broj korisnika odobrenja mora biti hrvatski EORI broj.",
   ResultType = ValidationResultType.Warning,
   Name = "NR0032")]

    [Appearance("ICS2PRE-hd-mc-HouseConsignment",
   Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.HouseConsignment",
   Criteria = "Not (TypeOfpresentation.Code in ('HTD','CON')) && ConsignmentMasterLevel.HouseConsignment.Count() = 0",
   Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS2PRE-hd-mc-Receptacle",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.Receptacle",
    Criteria = "Not (TypeOfpresentation.Code in ('REC')) && ConsignmentMasterLevel.Receptacle.Count() = 0",
    Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS2PRE-hd-mc-PreviousDocument",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.PreviousDocument",
    Criteria = "Not (TypeOfpresentation.Code in ('MRN','MTD','REC')) && ConsignmentMasterLevel.PreviousDocument.Count() = 0",
    Visibility = ViewItemVisibility.Hide)]

    [Appearance("ICS2PRE-hd-mc-TransportDocument",
    Context = "DetailView", AppearanceItemType = "ViewItem", TargetItems = "ConsignmentMasterLevel.TransportDocumentReferenceNumber, ConsignmentMasterLevel.TransportDocumentType, ",
    Criteria = "Not (TypeOfpresentation.Code in ('MTD')) && IsNullOrEmpty(ConsignmentMasterLevel.TransportDocumentReferenceNumber) && IsNull(ConsignmentMasterLevel.TransportDocumentType)",
    Visibility = ViewItemVisibility.Hide)]

    public class ICS2PREHeader : BaseObject, ICustomsDocument
    {
        /// <summary>
        /// Created on the first GenerateLRN call that reaches it and then reused, so its name keeps
        /// the year from that first call for as long as this object instance lives.
        /// </summary>
        private lit.Module.Generators.LRNGenerator LRNGenerator;

        /// <summary>
        /// XPO calls this constructor both when it loads an object and when it creates one;
        /// defaults for new records belong in AfterConstruction, which XPO runs only for newly
        /// created objects.
        /// </summary>
        public ICS2PREHeader(Session session) : base(session) { }

        /// <summary>
        /// Prepares a new header by giving it a fresh master consignment and copying user-context
        /// defaults; without an environment object, only the consignment and IssueDate are set.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // May be null, for example when no user context is established, and every later step
            // that uses it is guarded against that.
            CurrentUserBusinessEnvironment CurrentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;

            // Creates the consignment in this header's Session, so both objects are persisted
            // together when that session commits.
            ConsignmentMasterLevel = new ICS2PREMasterConsignment(Session);
            // Sets the back reference so the consignment points at this header as well as the
            // header pointing at it.
            ConsignmentMasterLevel.Header = this;
            // Local time is used; DateTime.Now is not converted to UTC.
            IssueDate = DateTime.Now;

            if (CurrentUserBusinessEnvironmentObject != null)
            {
                // Provides the first IssuePlace value; the organisational-unit city below replaces
                // it when one is present.
                if (CurrentUserBusinessEnvironmentObject.Company?.BasicData != null)
                {
                    IssuePlace = CurrentUserBusinessEnvironmentObject.Company.BasicData.CityName;
                }

                if (CurrentUserBusinessEnvironmentObject.Employee != null)
                {
                    // Re-fetches the employee by key into this object's Session, because XPO does
                    // not accept references to objects that belong to a different session.
                    Employee = Session.GetObjectByKey<OurEmployee>(CurrentUserBusinessEnvironmentObject.Employee.Oid);
                }

                if (CurrentUserBusinessEnvironmentObject.Company != null)
                {
                    // Re-fetches the company into this Session by its Oid, for the same
                    // cross-session reason as the employee.
                    Company = Session.GetObjectByKey<OurCompany>(CurrentUserBusinessEnvironmentObject.Company.Oid);
                }

                if (CurrentUserBusinessEnvironmentObject.OrganisationalUnit != null)
                {
                    // Re-fetches the organisational unit by key; the IssuePlace check further down
                    // reads the result of this lookup.
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(CurrentUserBusinessEnvironmentObject.OrganisationalUnit.Oid);
                }

                if (CurrentUserBusinessEnvironmentObject.OrganisationalUnit?.HomeCustomsOffice != null)
                {
                    // CustomsOffice is looked up by its ReferenceNumber rather than by an Oid; if
                    // no such row exists, the property is left null.
                    CustomsOfficeOfPresentation = Session.GetObjectByKey<CustomsOffice>(CurrentUserBusinessEnvironmentObject.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                }
                // Runs after the company city was applied, so a unit city overrides it. For
                // example, company city A with unit city B gives IssuePlace B; if the unit city is
                // null, A remains.
                if (OrganisationalUnit?.CityName != null)
                {
                    IssuePlace = OrganisationalUnit.CityName;
                }
            }
        }

        /// <summary>
        /// Generates an LRN during a save only when the LRN is blank, and skips the step in a
        /// NestedUnitOfWork, so the number is drawn when the object is saved in a top-level
        /// session.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();

                // An LRN that is already set, whether entered by hand or generated earlier, is
                // never replaced here.
                if (!(Session is NestedUnitOfWork) && string.IsNullOrWhiteSpace(LRN))
                {
                    GenerateLRN();
                }
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace, so failures
                // in base.OnSaving or the generator reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Only delegates to the base implementation; any exception is rethrown as is.
        /// </summary>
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

        /// <summary>
        /// Hidden in list, detail and lookup views and excluded from cloning; the header keeps the
        /// reference through SetPropertyValue like any other persistent property.
        /// </summary>
        [XafDisplayName("Owner"),
        ToolTip("Current object owner."),
        NonCloneable,
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
        {
            get { return _Owner; }
            set { SetPropertyValue("Owner", ref _Owner, value); }
        }

        /// <summary>
        /// Filled from the user environment in AfterConstruction; it is hidden in all views and not
        /// copied when the object is cloned.
        /// </summary>
        [NonCloneable,
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        XafDisplayName("Company"),
        ToolTip("Company which owns this document."),
        DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }

        /// <summary>
        /// Filled in AfterConstruction; the model also marks it read-only, so even if the model is
        /// changed to show it, users cannot edit it.
        /// </summary>
        [NonCloneable,
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        ModelDefault("AllowEdit", "False"),
        XafDisplayName("Employee"),
        ToolTip("Employee in company which owns this document."),
        DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue("Employee", ref _Employee, value); }
        }
        /// <summary>
        /// Backing fields for the properties above; SetPropertyValue writes them, and XPO uses
        /// those calls to notify listeners and track changes for saving.
        /// </summary>
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;

        /// <summary>
        /// Assigned in AfterConstruction from the user environment; its CityName has priority over
        /// the company city for IssuePlace.
        /// </summary>
        [NonCloneable,
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        XafDisplayName("Organisational Unit"),
        ToolTip("Organisational Unit of company which owns this document."),
        DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }
        private OurOrganisationalUnit _OrganisationalUnit;

        /// <summary>
        /// Required on Save as an error, and the lookup offers only the five codes that NR0004
        /// accepts. GenerateLRN does nothing while this is empty, and the Appearance rules for
        /// house consignments, receptacles, previous documents and transport documents read its
        /// Code.
        /// </summary>
        [XafDisplayName("TypeOfpresentation"),
        ToolTip("Type of presentation."),
        VisibleInListView(true),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        RuleRequiredField(DefaultContexts.Save,ResultType = ValidationResultType.Error),
        DataSourceCriteria("Code in ('CON','HTD','MRN','MTD','REC')")]
        public ICS2TypeOfpresentation TypeOfpresentation
        {
            get { return _TypeOfpresentation; }
            set { SetPropertyValue("TypeOfpresentation", ref _TypeOfpresentation, value); }
        }
        private ICS2TypeOfpresentation _TypeOfpresentation;

        /// <summary>
        /// Free-text reference that shares the ReferenceNumbers layout group with LRN.
        /// </summary>
        [XafDisplayName("OurReferenceNumber"),
        ToolTip("Our reference number"),
        DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0),
        VisibleInListView(true),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        Index(0)]
        public string OurReferenceNumber
        {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
        }
        private string _OurReferenceNumber;

        /// <summary>
        /// Set to the creation time in AfterConstruction and shown with the general date/time
        /// format "G".
        /// </summary>
        [XafDisplayName("IssueDate"),
        ToolTip("Date when this document was created."),
        VisibleInListView(true),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ModelDefault("DisplayFormat", "{0:G}"),
        ModelDefault("EditMask", "G"),
        RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning),
        NonCloneable]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
        }
        private DateTime _IssueDate;

        /// <summary>
        /// Filled from the organisational-unit or company city at construction; it is not copied
        /// when the object is cloned.
        /// </summary>
        [XafDisplayName("IssuePlace"),
        ToolTip("Place where this document was created."),
        VisibleInLookupListView(true),
        NonCloneable]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
        }
        private string _IssuePlace;

        /// <summary>
        /// Column length 22 matches the reordered generator output: 2 + 3 code characters + 11 + 6
        /// characters. All five allowed presentation codes are 3 letters, so the result is exactly
        /// 22 characters long.
        /// </summary>
        [XafDisplayName("LRN"),
        ToolTip("Local reference number (LRN)"),
        DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0),
        NonCloneable,
        Index(0),
        Size(22)]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue("LRN", ref _LRN, value); }
        }
        private string _LRN;

        /// <summary>
        /// NR0005 warns when its EORI equals the Declarant's EORI. GenerateLRN uses this party's
        /// EORI when the company has none.
        /// </summary>
        [XafDisplayName("Representative"),
        ToolTip("Representative"),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0),
        Index(5)]
        public Party Representative
        {
            get { return _Representative; }
            set { SetPropertyValue("Representative", ref _Representative, value); }
        }
        private Party _Representative;

        /// <summary>
        /// Shown beside Representative in the Participants group; no rule in this class reads it.
        /// </summary>
        [XafDisplayName("RepresentativeStatus"),
        ToolTip("Representative Status"),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0),
        Index(7)]
        public RDRepresentativeStatus RepresentativeStatus
        {
            get { return _RepresentativeStatus; }
            set { SetPropertyValue("RepresentativeStatus", ref _RepresentativeStatus, value); }
        }
        private RDRepresentativeStatus _RepresentativeStatus;

        /// <summary>
        /// The lookup is limited to the Representative's ContactPerson collection, so it offers
        /// nothing until a Representative is chosen.
        /// </summary>
        [XafDisplayName("RepresentativeContactPerson"),
        ToolTip("Representative Contact Person"),
       VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0),
        Index(9),
        DataSourceProperty("Representative.ContactPerson")]
        public ContactPerson RepresentativeContactPerson
        {
            get { return _RepresentativeContactPerson; }
            set { SetPropertyValue("RepresentativeContactPerson", ref _RepresentativeContactPerson, value); }
        }
        private ContactPerson _RepresentativeContactPerson;

        /// <summary>
        /// A missing Declarant only produces a warning, so the header can still be saved without
        /// one.
        /// </summary>
        [XafDisplayName("Declarant"),
        ToolTip("Declarant"),
        DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0),
        RuleRequiredField(ResultType = ValidationResultType.Warning),
        Index(1)]
        public Party Declarant
        {
            get { return _Declarant; }
            set { SetPropertyValue("Declarant", ref _Declarant, value); }
        }
        private Party _Declarant;

        /// <summary>
        /// Hidden in every view; its lookup would be limited to the Declarant's ContactPerson
        /// collection.
        /// </summary>
        [XafDisplayName("ContactPerson"),
        ToolTip("Declarant contact person"),
        DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0),
        Index(5),
        DataSourceProperty("Declarant.ContactPerson"),
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false)]
        public ContactPerson DeclarantContactPerson
        {
            get { return _DeclarantContactPerson; }
            set { SetPropertyValue("DeclarantContactPerson", ref _DeclarantContactPerson, value); }
        }
        private ContactPerson _DeclarantContactPerson;

        /// <summary>
        /// Plain party reference with no validation rules in this class.
        /// </summary>
        [XafDisplayName("PersonPresentingTheGoods"),
        ToolTip("PersonPresentingTheGoods"),
        DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        public Party PersonPresentingTheGoods
        {
            get { return _PersonPresentingTheGoods; }
            set { SetPropertyValue("PersonPresentingTheGoods", ref _PersonPresentingTheGoods, value); }
        }
        private Party _PersonPresentingTheGoods;

        /// <summary>
        /// NR0010 compares only the date part of this value with DateAndTimeOfPresentation and
        /// warns when they differ; the time of day is ignored.
        /// </summary>
        [XafDisplayName("DeclarationDate"),
        ToolTip("Date and time of declaration."),
        VisibleInListView(true),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ModelDefault("DisplayFormat", "{0:G}"),
        ModelDefault("EditMask", "G")]
        public DateTime DeclarationDate
        {
            get { return _DeclarationDate; }
            set { SetPropertyValue("DeclarationDate", ref _DeclarationDate, value); }
        }
        private DateTime _DeclarationDate;

        /// <summary>
        /// Not set at construction, so a new header holds default(DateTime) and NR0009 warns until
        /// this is set to a time on the current date.
        /// </summary>
        [XafDisplayName("DateAndTimeOfPresentation"),
        ToolTip("Date and time of presentation."),
        VisibleInListView(true),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        NonCloneable,
        ModelDefault("DisplayFormat", "{0:G}"),
        ModelDefault("EditMask", "G")]
        public DateTime DateAndTimeOfPresentation
        {
            get { return _DateAndTimeOfPresentation; }
            set { SetPropertyValue("DateAndTimeOfPresentation", ref _DateAndTimeOfPresentation, value); }
        }
        private DateTime _DateAndTimeOfPresentation;

        /// <summary>
        /// Aggregated, so the consignment is owned by this header. ExpandObjectMembers shows its
        /// members inline, which lets the class-level rules target view items such as
        /// ConsignmentMasterLevel.LocationOfGoodsUN_LOCODE directly.
        /// </summary>
        [XafDisplayName("Consignment"),
        ToolTip("Data of consignment."),
        Aggregated,
        ExpandObjectMembers(ExpandObjectMembers.Always),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        DetailViewLayout("Tab", DevExpress.ExpressApp.Model.LayoutGroupType.TabbedGroup, 100)]
        public ICS2PREMasterConsignment ConsignmentMasterLevel
        {
            get { return _ConsignmentMasterLevel; }
            set { SetPropertyValue("ConsignmentMasterLevel", ref _ConsignmentMasterLevel, value); }
        }
        private ICS2PREMasterConsignment _ConsignmentMasterLevel;

        /// <summary>
        /// Prefilled from the organisational unit's home customs office; if it is still empty on
        /// Save, only a warning is raised.
        /// </summary>
        [XafDisplayName("CustomsOfficeOfPresentation"),
        ToolTip("Customs Office Of Presentation"),
        DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        Index(2),
        RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning),
        NonCloneable]
        public CustomsOffice CustomsOfficeOfPresentation
        {
            get { return _CustomsOfficeOfPresentation; }
            set { SetPropertyValue("CustomsOfficeOfPresentation", ref _CustomsOfficeOfPresentation, value); }
        }
        private CustomsOffice _CustomsOfficeOfPresentation;

        /// <summary>
        /// Not editable in the UI; WriteCustomsStatus is the code path this class provides for
        /// changing it.
        /// </summary>
        [XafDisplayName("CustomsStatus"),
        ToolTip("Customs Status"),
        DetailViewLayout(LayoutColumnPosition.Right, "Status", 0),
        ModelDefault("AllowEdit", "False"),
        NonCloneable]
        public CustomsStatus CustomsStatus
        {
            get { return _CustomsStatus; }
            set { SetPropertyValue("CustomsStatus", ref _CustomsStatus, value); }
        }
        private CustomsStatus _CustomsStatus;


        /// <summary>
        /// Generates an LRN and saves the object when the LRN is non-blank afterwards. This
        /// includes the case where an LRN already existed and generation did nothing. With no type
        /// of presentation and no usable EORI, nothing is saved.
        /// </summary>
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
            {
                Save();
            }
        }

        /// <summary>
        /// Builds the LRN only when a presentation-type code is set and the LRN is blank. The EORI
        /// is passed to the generator, and its output is reordered around that code; generator
        /// exceptions reach the caller.
        /// </summary>
        public void GenerateLRN()
        {
            // Returning before the generator is created means no generator instance is made while
            // the type is missing.
            if (string.IsNullOrEmpty(TypeOfpresentation?.Code))
            {
                return;
            }

            // One generator name per calendar year, formed by appending the current four-digit
            // year to the fixed prefix.
            String GeneratorName = "ICS2PRELRN" + DateTime.Now.Year;

            try
            {
                // Repeats the blank check from OnSaving, so direct callers and AssignLRN also
                // leave an existing LRN untouched.
                if (String.IsNullOrWhiteSpace(LRN))
                {
                    CurrentUserBusinessEnvironment CurrentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;

                    if (LRNGenerator == null)
                    {
                        LRNGenerator = new LRNGenerator(GeneratorName, Session);
                    }

                    // The company EORI takes precedence; the Representative's EORI is used only
                    // when the company's is blank. If neither applies, the LRN stays blank and
                    // nothing is reordered.
                    if (!String.IsNullOrWhiteSpace(CurrentUserBusinessEnvironmentObject?.Company?.BasicData?.EORI))
                    {
                        LRN = LRNGenerator.GenerateLRN(CurrentUserBusinessEnvironmentObject.Company.BasicData.EORI);
                    }
                    else if (Representative != null)
                    {
                        LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                    }

                    if (!String.IsNullOrWhiteSpace(LRN))
                    {
                        // The raw value must be at least 22 characters long, because Substring(16,
                        // 6) reads up to index 21. Characters 11-12 move to the front, the code
                        // follows, then characters 0-10, then 16-21; characters 13-15 are dropped.
                        // For example, "AAAAAAAAAAABBxxxCCCCCC" with code MRN becomes
                        // "BBMRNAAAAAAAAAAACCCCCC".
                        LRN = String.Format("{0}{1}{2}{3}",
                                            LRN.Substring(11, 2),
                                            TypeOfpresentation.Code,
                                            LRN.Substring(0, 11),
                                            LRN.Substring(16, 6));
                    }
                }
            }
            catch
            {
                // Rethrows unchanged, so a short generator result's ArgumentOutOfRangeException,
                // or any generator error, propagates out of OnSaving and stops the save.
                throw;
            }
        }

        /// <summary>
        /// The parameter has the same name as the property, so "this." is what makes the assignment
        /// go through the property setter and its change tracking.
        /// </summary>
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }
    }
}

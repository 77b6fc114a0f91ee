/*
 * Persistent XPO business object for the header of an I1 customs declaration. It holds parties,
 * procedures, customs offices and authorisations, and aggregates the goods shipments, items and
 * invoices under it. AfterConstruction fills a new header from the current user's business
 * environment, adds one linked goods shipment and selects the I1 data set. OnSaving relinks that
 * shipment, generates an LRN from the Representative's EORI through LRNGenerator when none exists,
 * and hands the supporting documents to Renumerate when any still has Seq 0. Setting
 * RequestedProcedure or PreviousProcedure on the header copies the value to the header's items,
 * and UpdateTotals rolls item gross mass and invoiced amounts up into the shipment. Save-time
 * checks are declared as criteria attributes on the class and as boolean rule properties at the
 * end, nearly all of them at warning level.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using System.Linq;
using lit.Module.Generators;

namespace lit.Module.BusinessObjects
{
    // The XAF validation module evaluates the RuleCriteria attributes below against property paths
    // written as strings, so renaming a property such as Authorisation or
    // HRAIS2I1GoodsShipmentItem breaks them only at run time. Except for the delete rule, each
    // uses the Save context with ResultType Warning, so it reports without blocking a save. The
    // delete rule has no ResultType and so is error level: it stops deletion once CustomsStatus is
    // set, and the Appearance also hides Delete when that status has a StatusCode. Iif(condition,
    // check, True) passes whenever the condition is false. In NP0028, type 'X' allows up to 10
    // shipments; any other type needs exactly one.
    [DefaultClassOptions()]
    [DefaultProperty(nameof(LRN))]
    [NavigationItem("HRAIS2")]
    [XafDisplayName("I1 declaration")]
    


    [RuleCriteria("HRAIS2I1-HasCustomsStatus",
    DefaultContexts.Delete,
    "CustomsStatus= null",
    CustomMessageTemplate = "Deklaracija ne smije imati status", SkipNullOrEmptyValues = false)]

    [Appearance("HRAIS2I1-HasCustomsStatus", AppearanceItemType = "Action", TargetItems = "Delete",
   Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)", Visibility = ViewItemVisibility.Hide)]


    #region DSI1
    [RuleCriteria("HRAIS2I1-NP0008", DefaultContexts.Save,
    "Iif(AdditionalDeclarationType.Code in ('C','F'), Authorisation[Type.Code = 'C512'].Count() > 0, True)",
    TargetCriteria = "DataSet.Code in ('I1')",
    CustomMessageTemplate = "I1 deklaracija mora imati odobrenje C512 za Vrstu dodatne deklaracije jednaku C ili F.", Name = "NP0008",
    UsedProperties = "Authorisation, AdditionalDeclarationType", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0024", DefaultContexts.Save,
    "Iif(DeclarationType.Code = 'CO',DataSet.Code in ('H1','H5','I1'), True)",
    CustomMessageTemplate = "Vrsta deklaracije 'CO' nije dozvoljena za deklarirani Skup podataka. ", 
    Name = "NP0024", ResultType = ValidationResultType.Warning, UsedProperties = "DataSet, DeclarationType")]

    [RuleCriteria("HRAIS2I1-NP0028", DefaultContexts.Save,
    "IIf(AdditionalDeclarationType.Code in ('X','Y','U','V','Z'),HRAIS2I1GoodsShipments.COUNT()<=10,HRAIS2I1GoodsShipments.COUNT()=1)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1')",

    CustomMessageTemplate = "Ako je u PE 1102 Vrsta dodatne deklaracije deklariran podatak 'X', 'Y' 'U' „Z“ ili 'V' tada je moguće deklarirati do 10 pošiljaka, u suprotnom jednu.",
    Name = "NP0028", UsedProperties = "AdditionalDeclarationType", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0033", DefaultContexts.Save,
    "Not (Importer.EORI in ('HR1111111','HR2222222','HR3333333') && Importer.Country.a2Code == 'HR')",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je u PE 1304017 ID uvoznika upisan ad hoc broj = HR1111111, HR2222222 ili HR3333333, onda u PE 1304018020 zemlja ne smije biti upisana šifra = HR",
    UsedProperties = "Importer", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0034", DefaultContexts.Save,
    "Not (Declarant.EORI in ('HR1111111','HR2222222','HR3333333')) && Not (Representative.EORI in ('HR1111111','HR2222222','HR3333333','HR4444444'))",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "U PE 1305017 ID deklaranta i/ili PE 1306017 ID zastupnika ne smiju se koristiti ad hoc brojevi (HR1111111, HR2222222, HR3333333, HR4444444)",
    UsedProperties = "Declarant, Representative", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0035", DefaultContexts.Save,
    "Iif(Importer.EORI in ('HR1111111','HR2222222','HR3333333','HR4444444'), Not (IsNullOrEmpty(Importer.Country.a2Code) || IsNullOrEmpty(Importer.Name) || IsNullOrEmpty(Importer.StreetName) || IsNullOrEmpty(Importer.PostalZone)), True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je u PE 1304017 ID BROJ UVOZNIKA – EORI broj upisan ad hoc broj = HR1111111, HR2222222, HR3333333 ili HR4444444 onda je obavezan upis podataka: naziv, ulica i broj, poštanski broj, mjesto, zemlja.",
    UsedProperties = "Importer", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0075", DefaultContexts.Save,
    "PersonPayingCustomsDuty.EORI in (Importer.EORI,Declarant.EORI,Representative.EORI)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1')",
    CustomMessageTemplate = "ID broj Osobe koja plaća carinu u PE 1321 mora odgovarati ID broju uvoznika PE 1304017 ili ID broj deklaranta 1305017 ili ID zastupnika 1306017",
    UsedProperties = "PersonPayingCustomsDuty", ResultType = ValidationResultType.Warning)]


    [RuleCriteria("HRAIS2I1-NP0077", DefaultContexts.Save,
    "Iif(RepresentativeStatus.Code ==1, Importer.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je unesena vrijednost '1' u PE 1306030 onda ID oznaka u PE 1305017 Deklarant mora biti jedna ID oznaci u PE 1304017 Uvoznik.",
    UsedProperties = "RepresentativeStatus, Declarant", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0078", DefaultContexts.Save,
    "Iif(RepresentativeStatus.Code ==3, Representative.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je unesena vrijednost '3' u PE 1306030 onda ID oznaka u PE 1305017 Deklarant mora biti jedna ID oznaci u PE 1306017 Zastupnik.",
    UsedProperties = "Declarant, Representative", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0079", DefaultContexts.Save,
    "Iif(Representative == null, Importer.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako nije deklariran PE 1306017 ID zastupnik onda podatak u PE 13050017 ID Deklarant i PE 1304017 ID Uvoznik moraju biti isti.",
    UsedProperties = "Declarant, Importer", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0107", DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[not RequestedProcedure in ('51','54') && PreviousProcedure == '51'].Count() > 0, Authorisation[Type.Code = 'C601'].Count() = 1,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')",
    CustomMessageTemplate = "Ako je u PE 11 09 002 Prethodni postupak upisana oznaka 51, a u PE 11 09 001 Zatraženi postupak oznaka različita od 51 ili 54, tada u PE 12 12 002 Odobrenje Vrsta mora biti upisana točno jednom oznaka C601.",
    UsedProperties = "Authorisation", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0120", DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[AdditionalProcedure[Procedure.Code = '1ND']].Count() > 0, AdditionalDeclarationType.Code = 'O',true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1')",
    CustomMessageTemplate = "Ako je u PE 11 10 000 Dodatni postupak unesena šifra 1ND, onda u PE 11 02 000 Vrsta dodatne deklaracije mora biti unesena oznaka O.",
    UsedProperties = "AdditionalDeclarationType", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0128", DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[RequestedProcedure.Code <>'51' && PreviousProcedure.Code in ('51','54')].Count() > 0, Authorisation[Type.Code = 'C601'].Count() = 1,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra različita od 51 i u polje 11 09 002 Prethodni postupak unesena šifra = 51 ili 54, onda u PE 12 12 001 mora biti točno jednom unesena šifra C601.",
    UsedProperties = "Authorisation", Name = "NP0128", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0148", DefaultContexts.Save,
    "DataSet.Code in ('I1')",
    CustomMessageTemplate = "U PE DECLARATION (tip deklaracije) moguće je deklarirati samo sljedeće vrijednosti: I1.",
    Name = "NP0148", UsedProperties = "DataSet", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0152", DefaultContexts.Save,
    "Authorisation[Type.Code = 'C526'].Count() = 0",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')",
    CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini glave deklaracije nije dozvoljeno deklarirati šifru C526",
    Name = "NP0152", UsedProperties = "Authorisation", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0153", DefaultContexts.Save,
    "Authorisation[Type.Code = 'C100'].Count() = 0",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')",
    CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini glave deklaracije nije dozvoljeno deklarirati šifru C100. Odobrenje se deklarira kao Priloženi dokument na razini stavke.",
    Name = "NP0153", UsedProperties = "Authorisation", ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0163",
    DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[RequestedProcedure.Code = '71' && PreviousProcedure.Code = '71'].Count() > 0, Authorisation[Type.Code in ('C517','C518', 'C519')].Count() = 2,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    CustomMessageTemplate = "Za postupak 7171 (premještaj) se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje TOČNO dva puta jedna od sljedećih šifara C517, C518, C519 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000) ili ID oznaci zastupnika navedenoj u PE (13 06 017) ili ID oznaci posjednika skladišta u PE (13 14 017 000) (razina pošiljke) ili ID oznaci (13 01 017 000) izvoznika.",
    Name = "NP0163", UsedProperties = "Authorisation", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0164",
    DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[(RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71') && RequestedProcedure.Code <> PreviousProcedure.Code].Count() > 0, Authorisation[Type.Code in ('C517','C518', 'C519')].Count() = 1,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    CustomMessageTemplate = "Za skladišni postupak se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje TOČNO jednom jedna od sljedećih šifara C517, C518, C519 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000) ili ID oznaci zastupnika navedenoj u PE (13 06 017) ili ID oznaci posjednika skladišta PE (13 14 017 000) (razina pošiljke).",
    Name = "NP0164", UsedProperties = "Authorisation", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0165",
    DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[RequestedProcedure.Code = '51'].Count() > 0, Authorisation[Type.Code in ('C601')].Count() > 0,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    CustomMessageTemplate = "Za zahtjevani postupak 51 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000).",
    Name = "NP0165", UsedProperties = "Authorisation", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-NP0166",
    DefaultContexts.Save,
    "Iif(HRAIS2I1GoodsShipmentItem[RequestedProcedure.Code = '40' && PreviousProcedure.Code = '54'].Count() > 0, Authorisation[Type.Code in ('C601') && Substring(ReferenceNumber,0,2)<>'HR'].Count() > 0,true)",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    CustomMessageTemplate = "Za postupak 4054 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 001 000) Broj odobrenja uz tu šifru odobrenja ne smije počinjati s 'HR'.",
    Name = "NP0166", UsedProperties = "Authorisation", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]

    [RuleCriteria("HRAIS2I1-DeclarantContactPerson", DefaultContexts.Save,
    "Iif(Not IsNull(DeclarantContactPerson), Not(IsNullOrEmpty(DeclarantContactPerson.PhoneNumber) || IsNullOrEmpty(DeclarantContactPerson.EmailAddress)),true)",
    CustomMessageTemplate = "Telefonski broj i e-mail adresa su obavezni podaci",
    UsedProperties = "DeclarantContactPerson", ResultType = ValidationResultType.Warning, SkipNullOrEmptyValues = false)]

    [RuleCriteria("HRAIS2I1-RepresentativeContactPerson", DefaultContexts.Save,
    "Iif(Not IsNull(RepresentativeContactPerson), Not(IsNullOrEmpty(RepresentativeContactPerson.PhoneNumber) || IsNullOrEmpty(RepresentativeContactPerson.EmailAddress)),true)",
    CustomMessageTemplate = "Telefonski broj i e-mail adresa su obavezni podaci",
    UsedProperties = "RepresentativeContactPerson", ResultType = ValidationResultType.Warning, SkipNullOrEmptyValues = false)]


    #endregion
    public class HRAIS2I1Header : BaseObject, ICustomsDocument, ILRN
    {
        #region CTOR
        // Created on the first GenerateLRN call and reused by later calls on the same instance.
        LRNGenerator LRNGenerator;
        // Runtime-only switch, hidden from views; while it is true, UpdateTotals returns at once
        // and leaves the shipment's totals untouched.
        [NonPersistent]
        [Browsable(false)]
        public bool SkipUpdateTotals;

        // Built each time the object is instantiated, for new headers and for headers loaded from
        // the database alike. The year therefore comes from when the instance was created, not
        // from IssueDate: a header created in one year whose LRN is generated after a load in the
        // next year draws from the next year's sequence.
        private string sequenceName = "HRAIS2I1LRN" + DateTime.Now.Year.ToString();

        // XPO calls this constructor both for new objects and for objects it loads, so defaults
        // are set in AfterConstruction rather than here.
        public HRAIS2I1Header(Session session) : base(session) { }

        // Runs only for newly created headers, not loaded ones. It sets defaults that the
        // validation rules and LRN generation depend on later.
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // May be null; then only the goods shipment, IssueDate and DataSet are filled in
            // below.
            CurrentUserBusinessEnvironment currentBusinessEnvironment = litModule.CurrentUserBusinessEnvironmentObject;
            // Every header starts with exactly one GoodsShipment. OnSaving, UpdateTotals and the
            // supporting-document handling dereference it without a null check.
            GoodsShipment = new HRAIS2I1GoodsShipment(Session);
            // The back-reference ties the new shipment to this header; OnSaving restores it if it
            // is found null.
            GoodsShipment.HRAIS2I1Header = this;
            IssueDate = DateTime.Now;
            if (currentBusinessEnvironment != null)
            {
                if (currentBusinessEnvironment.Company != null
                        && currentBusinessEnvironment.Company.BasicData != null)
                {
                    // A first guess only: when the organisational unit has a CityName, the later
                    // assignment overwrites this value.
                    IssuePlace = currentBusinessEnvironment.Company.BasicData.CityName;
                }
                if (currentBusinessEnvironment.Employee != null)
                {
                    // The environment's objects belong to another session, and XPO does not allow
                    // references across sessions. Each one is therefore re-read by Oid into this
                    // object's Session before it is assigned.
                    Employee = Session.GetObjectByKey<OurEmployee>(currentBusinessEnvironment.Employee.Oid);
                }

                if (currentBusinessEnvironment.Company != null)
                {
                    Company = Session.GetObjectByKey<OurCompany>(currentBusinessEnvironment.Company.Oid);
                }
                if (currentBusinessEnvironment.OrganisationalUnit != null)
                {
                    // Assigned before the IssuePlace check below, which reads this session-local
                    // copy.
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(currentBusinessEnvironment.OrganisationalUnit.Oid);
                }
                // The null-conditional access covers both a missing organisational unit and a unit
                // without a home customs office.
                if (currentBusinessEnvironment.OrganisationalUnit?.HomeCustomsOffice != null)
                {
                    // The home office's ReferenceNumber serves as the key value for the lookup in
                    // this session.
                    CustomsOffice = Session.GetObjectByKey<CustomsOffice>(currentBusinessEnvironment.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                }
                if (OrganisationalUnit?.CityName != null)
                {
                    IssuePlace = OrganisationalUnit.CityName;
                }
            }
            // Selects the data set whose Code is "I1". If no such record exists, DataSet stays
            // null and NP0148 reports its warning, because that rule requires Code I1.
            DataSet = Session.FindObject<CusDeclDataSet>(new BinaryOperator("Code", "I1"));
        }



        // Saves only when an LRN exists after generation. With no Representative, GenerateLRN
        // leaves LRN empty and nothing is saved. The Save call runs OnSaving again, but LRN is now
        // set, so no second generation happens there.
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
                this.Save();
        }
        // base.OnSaving runs first, then the shipment link is repaired, the LRN is filled if
        // empty, and supporting documents are handed to Renumerate. GoodsShipment must be non-null
        // at this point, as AfterConstruction leaves it for new headers.
        protected override void OnSaving()
        {

            // The bare rethrow keeps the original exception and stack trace, so a failure in any
            // step aborts the save for the caller.
            try
            {
                base.OnSaving();
                if (GoodsShipment.HRAIS2I1Header == null)
                {
                    GoodsShipment.HRAIS2I1Header = this;
                }
                // An existing LRN is not replaced here, so later saves keep the first generated
                // number.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    GenerateLRN();
                }
                if (GoodsShipment.SupportingDocument != null)
                {
                    // Renumerate is given the whole SupportingDocument collection as soon as at
                    // least one entry still has Seq 0.
                    if (GoodsShipment.SupportingDocument.Where(x => x.Seq == 0).Count() > 0)
                    {
                        HRAIS2I1SupportingDocument.Renumerate(GoodsShipment.SupportingDocument);
                    }
                }

            }
            catch
            {
                throw;
            }
        }

        // Shared by OnSaving and AssignLRN. The generator is built from sequenceName and this
        // Session, and the LRN is taken from the Representative's EORI. The call does nothing when
        // an LRN is already present or Representative is null. LRN is limited to 22 characters by
        // its Size attribute.
        public void GenerateLRN()
        {
            try
            {

                if (LRNGenerator == null)
                {
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                }
                if (string.IsNullOrWhiteSpace(LRN) && Representative != null)
                {
                    LRN = LRNGenerator.GenerateLRN(Representative.EORI);
                }
            }
            catch
            {
                // Exceptions from the generator propagate unchanged to OnSaving or AssignLRN.
                throw;
            }
        }
        // Sets the status that controls deletion: once CustomsStatus is non-null, the class-level
        // delete rule fails. Once it also has a non-empty StatusCode, the Delete action is hidden.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }


        // Reads the header's own item collection, not the items reached through
        // HRAIS2I1GoodsShipments. Gross mass and invoiced amount are written to GoodsShipment only
        // when the header has no invoices.
        public void UpdateTotals()
        {
            if (SkipUpdateTotals)
                return;
            decimal totalAmountInvoiced = 0.00m;
            decimal grossMass = 0.00m;
            float netMass = 0.00f;
            int numberOfPackages = 0;
            // Items flagged IsDeleted are left out of every sum.
            foreach (var item in HRAIS2I1GoodsShipmentItem.Where(x => !x.IsDeleted))
            {
                // Each item's gross mass is rounded to three places before it is added, using
                // Math.Round's default round-half-to-even. For example, 1.2345 becomes 1.234 and
                // 2.0004 becomes 2.000, giving 3.234.
                grossMass += Math.Round((decimal)item.GrossMass, 3);
                netMass += item.NetMass;
                numberOfPackages += item.Packaging.Sum(x => x.NumberOfPackages);
                totalAmountInvoiced += item.ItemAmountInvoiced;
            }
            // With at least one invoice, the shipment's GrossMass and TotalAmountInvoiced keep
            // whatever values they already had.
            if (HRAIS2I1Invoice.Count == 0)
            {
                GoodsShipment.GrossMass = grossMass;
                GoodsShipment.TotalAmountInvoiced = totalAmountInvoiced;

            }
        }

        #endregion

        #region HEADER
        // Hidden from every view and excluded from cloning.
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [NonCloneable]
        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
        {
            get { return _Owner; }
            // SetPropertyValue stores the value and raises change notification, so XPO marks the
            // object modified; the other properties below rely on the same mechanism.
            set { SetPropertyValue("Owner", ref _Owner, value); }
        }

        // Pre-filled in AfterConstruction from the current user's company; a cloned declaration
        // does not copy it.
        private OurCompany _Company;
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }

        // Pre-filled in AfterConstruction from the current user's employee record; excluded from
        // cloning.
        private OurEmployee _Employee;
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer")]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue("Employee", ref _Employee, value); }
        }

        // Pre-filled in AfterConstruction; its CityName and HomeCustomsOffice also seed IssuePlace
        // and CustomsOffice there.
        private OurOrganisationalUnit _OrganisationalUnit;
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        // Free reference number, unlike LRN it is editable and is copied when the object is
        // cloned.
        private string _OurReferenceNumber;
        [XafDisplayName("OurReferenceNumber")]
        [ToolTip("Our reference number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        [VisibleInLookupListView(true)]
        public string OurReferenceNumber
        {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue(nameof(OurReferenceNumber), ref _OurReferenceNumber, value); }
        }


        // Set to the current date and time for new headers; a clone does not copy it. A missing
        // value only warns on save.
        private DateTime _IssueDate;
        [XafDisplayName("Datum")]
        [ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [NonCloneable]
        public DateTime IssueDate
        {
            get { return _IssueDate; }
            set { SetPropertyValue(nameof(IssueDate), ref _IssueDate, value); }
        }

        // Seeded from the organisational unit's city, or from the company's city when the unit has
        // none; an empty value only warns on save.
        private string _IssuePlace;
        [XafDisplayName("Mjesto")]
        [ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string IssuePlace
        {
            get { return _IssuePlace; }
            set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
        }

        // Most class-level rules use a TargetCriteria on DataSet.Code, so which rules run depends
        // on this reference. NP0148 warns unless its Code is I1.
        private CusDeclDataSet _DataSet;
        [XafDisplayName("DataSet")]
        [ToolTip("Type of dataset I1")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Declaration", 0)]
        [Index(0)]
        public CusDeclDataSet DataSet
        {
            get { return _DataSet; }
            set { SetPropertyValue(nameof(DataSet), ref _DataSet, value); }
        }

        // Assigned only through GenerateLRN in this class and shown read-only in the UI. Because
        // it is NonCloneable, a copied header starts with an empty LRN and gets a fresh one on its
        // first save, provided a Representative is set.
        private string _LRN;
        [XafDisplayName("LRN")]
        [ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        [NonCloneable]
        [Size(22)]
        [ModelDefault("AllowEdit", "False")]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue(nameof(LRN), ref _LRN, value); }
        }

        // Limited to 18 characters, read-only in the UI and not copied when cloning.
        private string _CustomsRegistrationNumber;
        [XafDisplayName("CustomsRegistrationNumber")]
        [ToolTip("Customs Registration Number")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(1)]
        [NonCloneable]
        [Size(18)]
        [ModelDefault("AllowEdit", "False")]
        public string CustomsRegistrationNumber
        {
            get { return _CustomsRegistrationNumber; }
            set { SetPropertyValue(nameof(CustomsRegistrationNumber), ref _CustomsRegistrationNumber, value); }
        }
        // Limited to 18 characters and excluded from cloning, but unlike LRN it remains editable
        // in views.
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
            set { SetPropertyValue(nameof(MRN), ref _MRN, value); }
        }

        // The argument-less RuleRequiredField uses the default Save context at error level, so an
        // empty value blocks saving rather than warning. NP0024 reads this value's Code.
        private RDDeclarationType _DeclarationType;
        [XafDisplayName("DeclarationType")]
        [ToolTip("Type of declaration I1")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Declaration", 0)]
        [Index(1)]
        [RuleRequiredField()]
        public RDDeclarationType DeclarationType
        {
            get { return _DeclarationType; }
            set { SetPropertyValue(nameof(DeclarationType), ref _DeclarationType, value); }
        }



        // Read by NP0008, NP0028 and NP0120. It also decides whether the HRAIS2I1GoodsShipments
        // list is shown: the list is hidden for any non-null type whose Code is not 'X'.
        private RDAdditionalDeclarationType _AdditionalDeclarationType;
        [XafDisplayName("AdditionalDeclarationType")]
        [ToolTip("AdditionalDeclarationType")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Declaration", 0)]
        [Index(2)]
        public RDAdditionalDeclarationType AdditionalDeclarationType
        {
            get { return _AdditionalDeclarationType; }
            set { SetPropertyValue(nameof(AdditionalDeclarationType), ref _AdditionalDeclarationType, value); }
        }

        // Two-character code hidden from all views, so it can be set only in code.
        private string _LanguageCode;
        [XafDisplayName("LanguageCode")]
        [ToolTip("LanguageCode")]
        [Size(2)]
        [VisibleInLookupListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        public string LanguageCode
        {
            get { return _LanguageCode; }
            set { SetPropertyValue(nameof(LanguageCode), ref _LanguageCode, value); }
        }


        #endregion

        #region Authorisation
        // Aggregated children are deleted together with the header. Several class rules count its
        // entries by Type.Code; for example, NP0163 needs exactly two entries among C517, C518 and
        // C519 when an item has requested and previous procedure 71.
        [XafDisplayName("Authorisation")]
        [ToolTip("Authorisation")]
        [Association("HRAIS2I1Header - HRAIS2I1Authorisation"), Aggregated]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        public XPCollection<HRAIS2I1Authorisation> Authorisation { get { return GetCollection<HRAIS2I1Authorisation>(nameof(Authorisation)); } }
       

        #endregion

        #region CUSTOMS
        // Required at error level, so a header cannot be saved without it. For new headers it is
        // pre-filled from the organisational unit's home customs office.
        private CustomsOffice _CustomsOffice;
        [XafDisplayName("CustomsOffice")]
        [ToolTip("Customs office")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
        [Index(0)]
        [RuleRequiredField()]
        public CustomsOffice CustomsOffice
        {
            get { return _CustomsOffice; }
            set { SetPropertyValue(nameof(CustomsOffice), ref _CustomsOffice, value); }
        }

        // InvertResult turns the required-field check around: NP0084 fails when an office is
        // entered. The property is hidden in every view, so the rule can trigger only through
        // values set in code.
        private CustomsOffice _CustomsOfficeOfPresentation;
        [XafDisplayName("CustomsOfficeOfPresentation")]
        [ToolTip("Customs office of presentation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Customs", 0)]
        [Index(1)]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [RuleRequiredField("HRAIS2I1-NP0084", DefaultContexts.Save, Name = "NP0084", InvertResult = true, CustomMessageTemplate = "PE 1709 Carinski ured podnošenja robe nije moguće deklarirati.")]
        public CustomsOffice CustomsOfficeOfPresentation
        {
            get { return _CustomsOfficeOfPresentation; }
            set { SetPropertyValue(nameof(CustomsOfficeOfPresentation), ref _CustomsOfficeOfPresentation, value); }
        }

        // Optional office shown in the detail view's Customs group; no rule or method here reads
        // it.
        private CustomsOffice _SupervisingCustomsOffice;
        [XafDisplayName("SupervisingCustomsOffice")]
        [ToolTip("Customs office of presentation")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Index(2)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Customs", 0)]
        public CustomsOffice SupervisingCustomsOffice
        {
            get { return _SupervisingCustomsOffice; }
            set { SetPropertyValue(nameof(SupervisingCustomsOffice), ref _SupervisingCustomsOffice, value); }
        }

        #endregion
        #region PROCEDURE
        // ImmediatePostData makes the editor post the value as soon as it changes, so the copies
        // made in the setter take effect while the user is still in the view. A missing value only
        // warns.
        private RDProcedureRequested _RequestedProcedure;
        [XafDisplayName("RequestedProcedure")]
        [ToolTip("Requested Procedure")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Index(0)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Procedure", 0)]
        [ImmediatePostData]
        [RuleRequiredField("HRAIS2I1-RequestedProcedure", DefaultContexts.Save, Name = "RequestedProcedure", ResultType = ValidationResultType.Warning)]
        public RDProcedureRequested RequestedProcedure
        {
            get
            {
                return _RequestedProcedure;
            }
            set
            {
                SetPropertyValue<RDProcedureRequested>(nameof(RequestedProcedure), ref _RequestedProcedure, value);
                // The copy is skipped while XPO loads or saves the object. Otherwise, loading a
                // header would overwrite the procedure stored on each item, and a save would
                // modify items during the save itself.
                if (!IsLoading && !IsSaving)
                {
                    // Only the header's direct item collection receives the value. NP0067 reads
                    // items through HRAIS2I1GoodsShipments instead, so items reachable only that
                    // way are not updated here.
                    foreach (HRAIS2I1GoodsShipmentItem hRAIS2I1GoodsShipmentItem in HRAIS2I1GoodsShipmentItem)
                    {
                        hRAIS2I1GoodsShipmentItem.RequestedProcedure = value;
                    }
                }
            }
        }

        // Mirrors RequestedProcedure: posted immediately, copied to the header's items outside
        // load and save, and only a warning when empty.
        private RDPreviousProcedure _PreviousProcedure;
        [XafDisplayName("PreviousProcedure")]
        [ToolTip("Previous Procedure")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Index(1)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Procedure", 0)]
        [ImmediatePostData]

        [RuleRequiredField("HRAIS2I1-PreviousProcedure", DefaultContexts.Save, Name = "PreviousProcedure", ResultType = ValidationResultType.Warning)]
        public RDPreviousProcedure PreviousProcedure
        {
            get { return _PreviousProcedure; }
            set
            {
                SetPropertyValue<RDPreviousProcedure>(nameof(PreviousProcedure), ref _PreviousProcedure, value);
                // Same guard as in RequestedProcedure, keeping stored item values intact during
                // load and save.
                if (!IsLoading && !IsSaving)
                {
                    foreach (HRAIS2I1GoodsShipmentItem hRAIS2I1GoodsShipmentItem in HRAIS2I1GoodsShipmentItem)
                    {
                        hRAIS2I1GoodsShipmentItem.PreviousProcedure = value;
                    }
                }
            }
        }
        // Unlike the requested and previous procedures, this value is not copied to the items.
        private RDAdditionalProcedure _AdditionalProcedure;
        [XafDisplayName("AdditionalProcedure")]
        [ToolTip("Additional Procedure")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Procedure", 0)]
        [Index(2)]
        public RDAdditionalProcedure AdditionalProcedure
        {
            get { return _AdditionalProcedure; }
            set { SetPropertyValue(nameof(AdditionalProcedure), ref _AdditionalProcedure, value); }
        }

        // Plain reference; none of the shown rules or methods reads it.
        private RDNatureOfTransaction _NatureOfTransaction;
        [XafDisplayName("NatureOfTransaction")]
        [ToolTip("Nature Of Transaction")]
        [Index(3)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Procedure", 0)]
        public RDNatureOfTransaction NatureOfTransaction
        {
            get { return _NatureOfTransaction; }
            set { SetPropertyValue(nameof(NatureOfTransaction), ref _NatureOfTransaction, value); }
        }

        private RDMethodOfPayment _MethodOfPayment;
        [XafDisplayName("MethodOfPayment")]
        [ToolTip("Method Of Payment")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Index(0)]
        [DetailViewLayout(LayoutColumnPosition.Left, "FinancialData", 0)]
        public RDMethodOfPayment MethodOfPayment
        {
            get { return _MethodOfPayment; }
            set { SetPropertyValue(nameof(MethodOfPayment), ref _MethodOfPayment, value); }
        }

        #endregion

        #region PARTICIPANTS
        // Its EORI, Country, Name, StreetName and PostalZone feed NP0033, NP0035, NP0075, NP0077
        // and NP0079. For example, with ad hoc EORI HR1111111 and Country code HR, NP0033 warns.
        private Party _Importer;
        [XafDisplayName("Importer")]
        [ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0)]
        public Party Importer
        {
            get { return _Importer; }
            set { SetPropertyValue(nameof(Importer), ref _Importer, value); }
        }

        // Its EORI is compared in NP0034, NP0075, NP0077, NP0078 and NP0079, and it sets the
        // lookup source for DeclarantContactPerson.
        private Party _Declarant;
        [XafDisplayName("Declarant")]
        [ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(1)]
        public Party Declarant
        {
            get { return _Declarant; }
            set { SetPropertyValue(nameof(Declarant), ref _Declarant, value); }
        }

        // The DataSourceProperty restricts the lookup to the contact persons of the selected
        // Declarant. When this is set, a class rule warns unless both PhoneNumber and EmailAddress
        // are filled.
        private ContactPerson _DeclarantContactPerson;
        [XafDisplayName("ContactPerson")]
        [ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(2)]
        [DataSourceProperty(nameof(HRAIS2I1Header.Declarant) + "." + nameof(Party.ContactPerson))]
        public ContactPerson DeclarantContactPerson
        {
            get => _DeclarantContactPerson;
            set => SetPropertyValue(nameof(DeclarantContactPerson), ref _DeclarantContactPerson, value);
        }


        // The required-field rule has no context argument, so it uses the default Save context at
        // error level, and it applies only for DataSet codes H1, H3, H5 and I1. NP0075 also warns
        // unless this party's EORI matches the importer's, declarant's or representative's.
        private Party _PersonPayingCustomsDuty;
        [XafDisplayName("PersonPayingCustomsDuty")]
        [ToolTip("Person paying customs duty")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(4)]
        [RuleRequiredField(Name = "HRAIS2I1-NP0074", TargetCriteria = "DataSet.Code in ('H1','H3','H5','I1')")]
        public Party PersonPayingCustomsDuty
        {
            get { return _PersonPayingCustomsDuty; }
            set { SetPropertyValue(nameof(PersonPayingCustomsDuty), ref _PersonPayingCustomsDuty, value); }
        }

        // GenerateLRN needs this party: without a Representative no LRN is produced. Its EORI is
        // also checked by NP0034, NP0075 and NP0078, and its absence triggers NP0079's
        // importer-equals-declarant check.
        private Party _Representative;
        [XafDisplayName("Representative")]
        [ToolTip("Representative")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [DetailViewLayout(LayoutColumnPosition.Left, "Participants", 0)]
        [Index(5)]
        public Party Representative
        {
            get { return _Representative; }
            set { SetPropertyValue(nameof(Representative), ref _Representative, value); }
        }

        // The Code is compared numerically: 1 requires the importer's EORI to equal the
        // declarant's (NP0077), and 3 requires the representative's EORI to equal the declarant's
        // (NP0078).
        private RDRepresentativeStatus _RepresentativeStatus;
        [XafDisplayName("RepresentativeStatus")]
        [ToolTip("Representative Status")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [Index(6)]
        public RDRepresentativeStatus RepresentativeStatus
        {
            get { return _RepresentativeStatus; }
            set { SetPropertyValue(nameof(RepresentativeStatus), ref _RepresentativeStatus, value); }
        }

        // The lookup is limited to the selected Representative's contact persons. When this is
        // set, a class rule warns unless both phone number and e-mail are filled.
        private ContactPerson _RepresentativeContactPerson;
        [XafDisplayName("RepresentativeContactPerson")]
        [ToolTip("Representative Contact Person")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Participants", 0)]
        [Index(7)]
        
        [DataSourceProperty(nameof(HRAIS2I1Header.Representative) + "." +nameof(Party.ContactPerson))]
        public ContactPerson RepresentativeContactPerson
        {
            get => _RepresentativeContactPerson;
            set => SetPropertyValue(nameof(RepresentativeContactPerson), ref _RepresentativeContactPerson, value);
        }

        #endregion

        #region GOODSSHIPMENT
        // Single shipment edited inline through the DetailProperty editor and owned by this header
        // through Aggregated. It is created in AfterConstruction, relinked in OnSaving and
        // receives UpdateTotals' results.
        private HRAIS2I1GoodsShipment _GoodsShipment;
        [XafDisplayName("GoodsShipment")]
        [ToolTip("Goods Shipment")]
        [EditorAlias("DetailProperty")]
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [DetailViewLayout("Tab", LayoutGroupType.TabbedGroup, 100)]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        public HRAIS2I1GoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }

        // The Appearance hides this list for any non-null AdditionalDeclarationType other than
        // 'X'. NP0028 limits its size, and NP0029 warns when two shipments in it share a
        // DeclarationGoodsShipmentNumber.
        [XafDisplayName("GoodsShipments")]
        [ToolTip("Goods Shipments")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Association("HRAIS2I1Header - HRAIS2I1GoodsShipment"), Aggregated]
        [Appearance("gds", AppearanceItemType = "ViewItem", Criteria = "AdditionalDeclarationType != null && AdditionalDeclarationType.Code !='X'", Visibility = ViewItemVisibility.Hide)]
        [RuleUniqueValue("HRAIS2I1 - NP0029", DefaultContexts.Save, Name = "NP0029", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", TargetPropertyName = "DeclarationGoodsShipmentNumber", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "PE Broj pošiljke mora biti veći od 0 i manji od ukupnog broja PE POŠILJKA na deklaraciji. U više različitih PE Broj pošiljke se ne smije deklarirati ista vrijednost.")]
        public XPCollection<HRAIS2I1GoodsShipment> HRAIS2I1GoodsShipments
        {
            get
            {
                return GetCollection<HRAIS2I1GoodsShipment>(nameof(HRAIS2I1GoodsShipments));
            }
        }

        // Source for UpdateTotals and for the procedure copies, and filtered by the item-based
        // class rules such as NP0107, NP0120 and NP0128. NP0001 warns when two items share a
        // DeclarationGoodsItemNumber.
        [XafDisplayName("GoodsShipmentItems")]
        [ToolTip("Goods Shipment Items")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Association("HRAIS2I1Header - HRAIS2I1GoodsShipmentItem"), Aggregated]
        [RuleUniqueValue("HRAIS2I1 - NP001", DefaultContexts.Save, Name = "NP0001", TargetCriteria = "HRAIS2I1Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')", TargetPropertyName = "DeclarationGoodsItemNumber", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.")]
        public XPCollection<HRAIS2I1GoodsShipmentItem> HRAIS2I1GoodsShipmentItem { get { return GetCollection<HRAIS2I1GoodsShipmentItem>(nameof(HRAIS2I1GoodsShipmentItem)); } }

        // Its count gates UpdateTotals: any invoice stops the item totals from being written to
        // the shipment.
        [XafDisplayName("Invoices")]
        [ToolTip("Invoices")]
        [VisibleInLookupListView(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [Association("HRAIS2I1Header - HRAIS2I1Invoice"), Aggregated]
        public XPCollection<HRAIS2I1Invoice> HRAIS2I1Invoice { get { return GetCollection<HRAIS2I1Invoice>(nameof(HRAIS2I1Invoice)); } }

        #endregion
        #region status
        // Not copied when cloning, so a copy starts without status and can be deleted.
        // WriteCustomsStatus is the shown way to set it.
        private CustomsStatus _CustomsStatus;
        [XafDisplayName("CustomsStatus")]
        [ToolTip("Customs Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [NonCloneable]
        public CustomsStatus CustomsStatus
        {
            get { return _CustomsStatus; }
            set { SetPropertyValue(nameof(CustomsStatus), ref _CustomsStatus, value); }
        }

        #endregion
        #region Validacije
        // Hidden from the UI. RuleFromBoolProperty warns when the getter returns false.
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0012", DefaultContexts.Save, Name = "NP0012",
                          CustomMessageTemplate = "Dodatna informacija DT001, DT002, DT003, DT004 i DT012 se mora deklarirati na svim pošiljkama na dekalraciji i jedna pošiljka ne smije imati više od jedne navedene DT šifre.", ResultType = ValidationResultType.Warning, SkipNullOrEmptyValues = false, UsedProperties = "GoodsShipment, GoodsShipment.AdditionalInformation, HRAIS2I1GoodsShipments")]
        public bool HRAIS2_NP0012
        {
            get
            {
                // Collects every DT001, DT002, DT003, DT004 or DT012 code found in the additional
                // information of every shipment, keeping duplicates.
                string[] spj1 = (from s in HRAIS2I1GoodsShipments
                                 from s1 in s.AdditionalInformation.Where(x => new string[] { "DT001", "DT002", "DT003", "DT004", "DT012" }.Contains(x.Code.Code))
                                 select s1.Code.Code).ToArray();
                int spj1Cnt = spj1.Count();
                // Counts the shipments that carry exactly one of those codes; a shipment with none
                // or with two is excluded.
                int cnt = HRAIS2I1GoodsShipments.Where(s => s.AdditionalInformation.Where(x => new string[] { "DT001", "DT002", "DT003", "DT004", "DT012" }.Contains(x.Code.Code)).Count() == 1).Count();
                // The rule passes when no shipment has such a code, or when every shipment has
                // exactly one and all the codes are equal. Two shipments with DT002 each pass.
                // DT001 and DT003 form two groups and fail, and a second shipment without any code
                // makes cnt 1 against a count of 2, which fails.
                if (spj1Cnt == 0)
                    return true;
                else if (cnt == HRAIS2I1GoodsShipments.Count())
                {
                    if (spj1.GroupBy(x => x).Count() == 1)
                        return true;

                }
                return false;
            }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0067", DefaultContexts.Save, Name = "NP0067",
                              CustomMessageTemplate = "PE 1109001 Zatraženi postupak mora biti isti na svim stavkama", ResultType = ValidationResultType.Warning, UsedProperties = "HRAIS2I1GoodsShipments, GoodsShipment")]
        public bool HRAIS2_NP0067
        {
            get
            {
                // Gathers the requested procedure code of every item in every shipment, with an
                // empty string for an item that has no procedure. A missing procedure therefore
                // counts as a value that differs from any real code.
                string[] spj1 = (from s in HRAIS2I1GoodsShipments
                                 from s1 in s.GoodsShipmentItem
                                 select s1.RequestedProcedure == null ? "" : s1.RequestedProcedure.Code).ToArray();
                // An empty list, meaning no items at all, passes. Otherwise a single distinct code
                // is required: items with '40', '40' and no procedure form two groups and fail.
                if (spj1.Count() == 0)
                    return true;
                else if (HRAIS2I1GoodsShipments.SelectMany(s => s.GoodsShipmentItem).Count() == spj1.Count())
                {
                    if (spj1.GroupBy(x => x).Count() == 1)
                        return true;
                }

                return false;
            }
        }


        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0068", DefaultContexts.Save, Name = "NP0068",
                              CustomMessageTemplate = "PE 1109002 Prethodni postupak mora biti isti na svim stavkama", ResultType = ValidationResultType.Warning, UsedProperties = "HRAIS2I1GoodsShipments, GoodsShipment")]
        public bool HRAIS2_NP0068
        {
            get
            {
                // Same approach as NP0067, applied to previous procedure codes; a null procedure
                // again becomes an empty string.
                string[] spj1 = (from s in HRAIS2I1GoodsShipments
                                 from s1 in s.GoodsShipmentItem
                                 select s1.PreviousProcedure == null ? "" : s1.PreviousProcedure.Code).ToArray();
                // With no items the rule passes; otherwise all previous procedure codes must be
                // identical, or the warning is shown.
                if (spj1.Count() == 0)
                    return true;
                else if (HRAIS2I1GoodsShipments.SelectMany(s => s.GoodsShipmentItem).Count() == spj1.Count())
                {
                    if (spj1.GroupBy(x => x).Count() == 1)
                        return true;
                }

                return false;
            }

        }

        #endregion

    }
}

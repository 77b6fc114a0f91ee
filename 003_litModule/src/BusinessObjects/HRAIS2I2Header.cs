/*
 * Models an I2 customs declaration header as a persisted XPO business object in an XAF
 * application. Validation rules attached as attributes evaluate criteria over its parties,
 * authorisations and goods items when it is saved or deleted. On creation, AfterConstruction fills
 * defaults from litModule.CurrentUserBusinessEnvironmentObject, creates the first goods shipment
 * and looks up the I2 dataset. The LRN comes from GenerateLRN through an LRNGenerator bound to
 * this object's Session, either explicitly through AssignLRN or in OnSaving while it is still
 * blank. Header-level requested and previous procedures are pushed down to the header's goods
 * items, and two computed boolean properties check that items across all shipments agree on those
 * procedures.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Security.ClientServer;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using lit.Module.Generators;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Security.Strategy;
using System.Drawing;
using DevExpress.ExpressApp.Xpo;

namespace lit.Module.BusinessObjects
{
    // Every save rule in this class is a Warning. All of them except NP0149 run only when
    // DataSet.Code is one of H1–H5, I1 or I2; NP0149 has no target criteria, so any dataset other
    // than I2 warns. The Iif(condition, check, True) form passes unless the condition holds. For
    // example, NP0163 fires when some item has requested and previous code 71, and then needs
    // exactly two authorisations of type C517, C518 or C519: C517 plus C519 passes, while C517
    // alone warns. The Delete rule sets no result type, so a non-null CustomsStatus blocks
    // deletion.
    [DefaultClassOptions]
    [NavigationItem("HRAIS2")]
    [DefaultProperty(nameof(LRN))]
    [XafDisplayName("I2 declaration")]
    [RuleCriteria("", DefaultContexts.Delete, "CustomsStatus= null", "Deklaracija ne smije imati status", SkipNullOrEmptyValues = false)]
    [Appearance("HRAIS2I2-HasCustomsStatus",
        AppearanceItemType ="Action",
        TargetItems ="Delete",
        Criteria = "CustomsStatus != null && not IsNullOrEmpty(CustomsStatus.StatusCode)",
        Visibility =DevExpress.ExpressApp.Editors.ViewItemVisibility.Show
        )]

    #region HRAIS2 I2 Document All Customs declarations PE 1304017 ID BROJ UVOZNIKA – EORI broj NP0034 - drugačiji validator - ovaj validira i kad je uvoznik null
    [RuleCriteria("HRAIS2I2-NP0033",DefaultContexts.Save,
    "Not (Importer.EORI in ('HR1111111','HR2222222','HR3333333') && Importer.Country.a2Code == 'HR')",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je u PE 1304017 ID uvoznika upisan ad hoc broj = HR1111111, HR2222222 ili HR3333333, onda u PE 1304018020 zemlja ne smije biti upisana šifra = HR", UsedProperties = "Importer",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region HRAIS2 I2 Document All Customs declarations PE 1305017 ID BROJ DEKLARANTA – EORI broj ili PE 1306017 ID BROJ ZASTUPNIKA – EORI broj NP0039
    [RuleCriteria("HRAIS2I2-NP0034",
        DefaultContexts.Save,
        "Not (Declarant.EORI in ('HR1111111','HR2222222','HR3333333')) && Not (Representative.EORI in ('HR1111111','HR2222222','HR3333333','HR4444444'))",
        TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
        CustomMessageTemplate = "U PE 1305017 ID deklaranta i/ili PE 1306017 ID zastupnika ne smiju se koristiti ad hoc brojevi (HR1111111, HR2222222, HR3333333, HR4444444)",
        UsedProperties = "Declarant, Representative",
        ResultType = ValidationResultType.Warning
        )]
    #endregion

    #region HRAIS2 I2 Document All Customs declarations PE 1304017 ID BROJ UVOZNIKA – EORI broj NP0040 - drugačiji validator - ovaj validira i kad je uvoznik null
    [RuleCriteria("HRAIS2I2-NP0035",
    DefaultContexts.Save,
    "Iif(Importer.EORI in ('HR1111111','HR2222222','HR3333333','HR4444444'), Not (IsNullOrEmpty(Importer.Country.a2Code) || IsNullOrEmpty(Importer.Name) || IsNullOrEmpty(Importer.StreetName) || IsNullOrEmpty(Importer.PostalZone)), True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je u PE 1304017 ID BROJ UVOZNIKA – EORI broj upisan ad hoc broj = HR1111111, HR2222222, HR3333333 ili HR4444444 onda je obavezan upis podataka: naziv, ulica i broj, poštanski broj, mjesto, zemlja.",
    UsedProperties = "Importer",
    ResultType = ValidationResultType.Warning)]
    #endregion


    #region HRAIS2 I2 Document All Customs declarations HRAIS2-NP0077 ID oznaci uvoznika potrebno je ispuniti kljčuh nedostaje u dokumentu za csv
    [RuleCriteria("HRAIS2I2-NP0077",
    DefaultContexts.Save,
    "Iif(RepresentativeStatus.Code ==1, Importer.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je unesena vrijednost '1' u PE 1306030 onda ID oznaka u PE 1305017 Deklarant mora biti jedna ID oznaci u PE 1304017 Uvoznik.",
    UsedProperties = "Declarant, Importer",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region HRAIS2 I2 Document All Customs declarations HRAIS2-NP0078 ID oznaci uvoznika potrebno je ispuniti kljčuh nedostaje u dokumentu za csv
    [RuleCriteria("HRAIS2I2-NP0078",
    DefaultContexts.Save,
    "Iif(RepresentativeStatus.Code ==3, Representative.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako je unesena vrijednost '3' u PE 1306030 onda ID oznaka u PE 1305017 Deklarant mora biti jedna ID oznaci u PE 1306017 Zastupnik.",
    UsedProperties = "Declarant, Representative",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region HRAIS2 I2 Document All Customs declarations HRAIS2-NP0079 ID oznaci uvoznika potrebno je ispuniti kljčuh nedostaje u dokumentu za csv
    [RuleCriteria("HRAIS2I2-NP0079",
    DefaultContexts.Save,
    "Iif(Representative == null, Importer.EORI == Declarant.EORI,True)",
    TargetCriteria = "DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
    CustomMessageTemplate = "Ako nije deklariran PE 1306017 ID zastupnik onda podatak u PE 13050017 ID Deklarant i PE 1304017 ID Uvoznik moraju biti isti.",
    UsedProperties = "Declarant, Importer",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region NP0107 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0107",
    DefaultContexts.Save,
    "Iif(HRAIS2I2GoodsShipmentItem[not RequestedProcedure in ('51','54') && PreviousProcedure == '51'].Count() > 0, Authorisation[Type.Code = 'C601'].Count() = 1,true)",
     TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1', 'I2')",
     CustomMessageTemplate = "Ako je u PE 11 09 002 Prethodni postupak upisana oznaka 51, a u PE 11 09 001 Zatraženi postupak oznaka različita od 51 ili 54, tada u PE 12 12 002 Odobrenje Vrsta mora biti upisana točno jednom oznaka C601.",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region HRAIS2 I2 Document All Customs declarations HRAIS2-NP0128
    [RuleCriteria("HRAIS2I2-NP0128",
    DefaultContexts.Save,
    "Iif(HRAIS2I2GoodsShipmentItem[RequestedProcedure.Code <>'51' && PreviousProcedure.Code in ('51','54')].Count() > 0, Authorisation[Type.Code = 'C601'].Count() = 1,true)", 
    Name = "NP0128",
    CustomMessageTemplate = "Ako je u PE 11 09 001 Zatraženi postupak unesena šifra različita od 51 i u polje 11 09 002 Prethodni postupak unesena šifra = 51 ili 54, onda u PE 12 12 001 mora biti točno jednom unesena šifra C601.",
    SkipNullOrEmptyValues = false,
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning
    )]
    #endregion

    #region NCTS 5 I2 – dataset
    [RuleCriteria("HRAIS2I2-NP0149",
    DefaultContexts.Save,
    "DataSet.Code in ('I2')",
    Name = "NP0149",
    CustomMessageTemplate = "U PE DECLARATION (tip deklaracije) moguće je deklarirati samo sljedeće vrijednosti: I2.",
    UsedProperties = "DataSet",
    ResultType = ValidationResultType.Warning
    )]
    #endregion

    #region NP0152 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0152", 
    DefaultContexts.Save, 
    "Authorisation[Type.Code = 'C526'].Count() = 0", 
    Name = "NP0152",
    CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini glave deklaracije nije dozvoljeno deklarirati šifru C526",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region NP0153 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0153",
    DefaultContexts.Save,
    "Authorisation[Type.Code = 'C100'].Count() = 0",
    Name = "NP0152",
    CustomMessageTemplate = "U PE (12 12 002 000) Authorisation.Type na razini glave deklaracije nije dozvoljeno deklarirati šifru C100. Odobrenje se deklarira kao Priloženi dokument na razini stavke.",
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5', 'I1', 'I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning)]
    #endregion

    #region NP0163 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0163",
    DefaultContexts.Save,
    "Iif(HRAIS2I2GoodsShipmentItem[RequestedProcedure.Code = '71' && PreviousProcedure.Code = '71'].Count() > 0, Authorisation[Type.Code in ('C517','C518', 'C519')].Count() = 2,true)",
     Name = "NP0163",
     CustomMessageTemplate = "Za postupak 7171 (premještaj) se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje TOČNO dva puta jedna od sljedećih šifara C517, C518, C519 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000) ili ID oznaci zastupnika navedenoj u PE (13 06 017) ili ID oznaci posjednika skladišta u PE (13 14 017 000) (razina pošiljke) ili ID oznaci (13 01 017 000) izvoznika.",
    SkipNullOrEmptyValues = false,
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning
    )]
    #endregion

    #region NP0164 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0164", 
    DefaultContexts.Save, 
    "Iif(HRAIS2I2GoodsShipmentItem[(RequestedProcedure.Code = '71' || PreviousProcedure.Code = '71') && RequestedProcedure.Code <> PreviousProcedure.Code].Count() > 0, Authorisation[Type.Code in ('C517','C518', 'C519')].Count() = 1,true)",
    Name = "NP0164",
    CustomMessageTemplate = "Za skladišni postupak se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje TOČNO jednom jedna od sljedećih šifara C517, C518, C519 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000) ili ID oznaci zastupnika navedenoj u PE (13 06 017) ili ID oznaci posjednika skladišta PE (13 14 017 000) (razina pošiljke).",
    SkipNullOrEmptyValues = false,
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning
)]
    #endregion

    #region NP0165 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0165", 
    DefaultContexts.Save, 
    "Iif(HRAIS2I2GoodsShipmentItem[RequestedProcedure.Code = '51'].Count() > 0, Authorisation[Type.Code in ('C601')].Count() > 0,true)",
    Name = "NP0165",
    CustomMessageTemplate = "Za zahtjevani postupak 51 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 080 000) Korisnik odobrenja uz tu šifru odobrenja mora mora biti isto ID oznaci uvoznika navedenoj u PE (13 04 017 000).",
    SkipNullOrEmptyValues = false,
    TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
    UsedProperties = "Authorisation",
    ResultType = ValidationResultType.Warning
)]
    #endregion

    #region NP0166 NCTS H5, I2 – šablonski kontrolni elementi
    [RuleCriteria("HRAIS2I2-NP0166",
    DefaultContexts.Save,
    "Iif(HRAIS2I2GoodsShipmentItem[RequestedProcedure.Code = '40' && PreviousProcedure.Code = '54'].Count() > 0, Authorisation[Type.Code in ('C601') && Substring(ReferenceNumber,0,2)<>'HR'].Count() > 0,true)",
   Name = "NP0166",
   CustomMessageTemplate = "Za postupak 4054 se u PE (12 12 002 000) Tip odobrenja na razini glave deklaracije obavezno upisuje šifra C601 i vrijednost PE (12 12 001 000) Broj odobrenja uz tu šifru odobrenja ne smije počinjati s 'HR'.",
   SkipNullOrEmptyValues = false,
   TargetCriteria = "DataSet.Code in ('H1', 'H2', 'H3', 'H4', 'H5','I1','I2')",
   UsedProperties = "Authorisation",
   ResultType = ValidationResultType.Warning
)]
    #endregion

    public class HRAIS2I2Header : BaseObject, ICustomsDocument, ILRN
    {
        // Created lazily by GenerateLRN on first use and reused for later calls on the same
        // instance. It is a private field, so it lives only in memory and is rebuilt after the
        // header is reloaded.
        private LRNGenerator LRNGenerator;
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private string _OurReferenceNumber;
        private DateTime _IssueDate;
        private string _IssuePlace;
        private CusDeclDataSet _DataSet;
        private string _LRN;
        private string _MRN;
        private string _LanguageCode;
        private CustomsOffice _CustomsOffice;
        private CustomsOffice _CustomsOfficeOfPresentation;
        private RDProcedureRequested _RequestedProcedure;
        private RDPreviousProcedure _PreviousProcedure;
        private Party _Importer;
        private Party _Declarant;
        private ContactPerson _DeclarantContactPerson;
        private Party _Representative;
        private RDRepresentativeStatus _RepresentativeStatus;
        private ContactPerson _RepresentativeContactPerson;
        private HRAIS2I2GoodsShipment _GoodsShipment;
        private CustomsStatus _CustomsStatus;
        // Sequence name handed to LRNGenerator: the fixed prefix followed by the four-digit year
        // read from the clock when this in-memory instance is built. Loading a stored header also
        // builds an instance, so the year reflects when the object was instantiated, not
        // IssueDate.
        private string sequenceName = "HRAIS2I2LRN" + DateTime.Now.Year.ToString();

        // XPO needs this session constructor for both new and loaded instances, so defaults are
        // not set here but in AfterConstruction.
        public HRAIS2I2Header(Session session) : base(session) { }
        // XPO calls this only for newly created objects, not for ones loaded from the database, so
        // the defaults below never overwrite stored values.
        public override void AfterConstruction()
        {
            // The base call lets BaseObject do its own initialisation before the defaults are
            // applied.
            base.AfterConstruction();

            // The environment object may be null; in that case only GoodsShipment, IssueDate and
            // DataSet are filled and every party and office default stays empty.
            CurrentUserBusinessEnvironment CurrentUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            // Each new header starts with one shipment created in the same Session and linked back
            // to this header, so the two can be committed together.
            GoodsShipment = new HRAIS2I2GoodsShipment(Session);
            GoodsShipment.HRAIS2I2Header = this;

            IssueDate = DateTime.Now; // Nema smisla da IssueDate (datum izdavanja) bude drugačiji od svega ostaloga

            //Postavljanje naših kompanija. Centralna stvar.

            if (CurrentUserBusinessEnvironmentObject != null)
            {
                // IssuePlace first takes the company's city. It is overwritten further down by the
                // organisational unit's city when that city is not null.
                if (CurrentUserBusinessEnvironmentObject.Company != null && CurrentUserBusinessEnvironmentObject.Company.BasicData != null)
                {
                    IssuePlace = CurrentUserBusinessEnvironmentObject.Company.BasicData.CityName;
                }

                if (CurrentUserBusinessEnvironmentObject.Employee != null)
                {
                    // Environment objects are re-fetched by key into this Session because XPO
                    // rejects references to objects owned by another session. GetObjectByKey
                    // returns null when the key is not found, which leaves the property empty.
                    Employee = Session.GetObjectByKey<OurEmployee>(CurrentUserBusinessEnvironmentObject.Employee.Oid);
                }


                if (CurrentUserBusinessEnvironmentObject.Company != null)
                {
                    Company = Session.GetObjectByKey<OurCompany>(CurrentUserBusinessEnvironmentObject.Company.Oid);
                }

                if (CurrentUserBusinessEnvironmentObject.OrganisationalUnit != null)
                {
                    OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(CurrentUserBusinessEnvironmentObject.OrganisationalUnit.Oid);
                }

                // The test reads the environment's unit, but the office is fetched by the home
                // office's ReferenceNumber, which serves as the CustomsOffice key here.
                if (CurrentUserBusinessEnvironmentObject.OrganisationalUnit?.HomeCustomsOffice != null)
                {
                    CustomsOffice = Session.GetObjectByKey<CustomsOffice>(CurrentUserBusinessEnvironmentObject.OrganisationalUnit.HomeCustomsOffice.ReferenceNumber);
                }

                // Reads the session copy assigned above. Only a null city is skipped, so an empty
                // string would still replace the company city set earlier.
                if (this.OrganisationalUnit?.CityName != null)
                {
                    this.IssuePlace = this.OrganisationalUnit.CityName;
                }
            }

            // The dataset is looked up by Code 'I2'. If no such row exists FindObject gives null,
            // every rule whose TargetCriteria tests DataSet.Code is skipped, and NP0149 warns.
            DataSet = Session.FindObject<CusDeclDataSet>(new BinaryOperator("Code", "I2"));
        }
        // Generates an LRN and hands the object to Save only when a non-blank LRN came out. A
        // blank result leaves the object unsaved by this call.
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN))
            {
                Save();
            }
        }

        // Save hook: the base logic runs first, then a blank LRN is filled before the object is
        // written, so headers saved without calling AssignLRN still get a number.
        protected override void OnSaving()
        {
            // The catch only rethrows with a bare throw, which keeps the original stack trace. Any
            // exception from GenerateLRN therefore aborts the save.
            try
            {
                base.OnSaving();

                if (string.IsNullOrWhiteSpace(LRN))
                {
                    GenerateLRN();
                }
            }
            catch
            {
                throw;
            }
        }
        // The generator is called only while LRN is blank, so repeated calls from AssignLRN and
        // OnSaving never replace a number already assigned.
        public void GenerateLRN()
        {
            try
            {
                if (LRNGenerator == null)
                {
                    // Bound to this object's Session and the year-based sequenceName, and created
                    // once per in-memory instance.
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                }
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    // Precondition: the environment object, its Company and that company's
                    // BasicData must all be non-null. Otherwise a NullReferenceException
                    // propagates through the rethrow and, when called from OnSaving, stops the
                    // save. The company EORI is passed to the generator, and the result must fit
                    // the 22-character LRN column.
                    LRN = LRNGenerator.GenerateLRN(litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.EORI);
                }
            }
            catch
            {
                throw;
            }
        }
        // Once a non-null status is written, the class-level Delete rule fails and deletion is
        // blocked. The Appearance rule targets the Delete action when the status has a non-empty
        // StatusCode.
        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            this.CustomsStatus = CustomsStatus;
        }

        #region Base

        // Hidden in every view and skipped when cloning; nothing in this class assigns it.
        [DevExpress.ExpressApp.DC.XafDisplayName("Owner")]
        [DevExpress.Persistent.Base.ToolTip("Current object owner.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer", 100)]
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]

        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
        {
            get { return _Owner; }
            set { SetPropertyValue("Owner", ref _Owner, value); }
        }

        // Filled from the environment's company in AfterConstruction. NonCloneable keeps a copied
        // declaration from carrying it over.
        [NonCloneable]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer", 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.DC.XafDisplayName("Company")]
        [DevExpress.Persistent.Base.ToolTip("Company which owns this document.")]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }

        // Filled from the environment's employee in AfterConstruction and hidden in all views.
        [DevExpress.ExpressApp.DC.XafDisplayName("Employee")]
        [DevExpress.Persistent.Base.ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Footer", 100)]
        [NonCloneable]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue("Employee", ref _Employee, value); }
        }

        // Filled from the environment in AfterConstruction. Its CityName also decides IssuePlace
        // and its HomeCustomsOffice decides CustomsOffice for new headers.
        [NonCloneable]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Footer", 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.DC.XafDisplayName("Organisational Unit")]
        [DevExpress.Persistent.Base.ToolTip("Organisational Unit of company which owns this document.")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("OurReferenceNumber")]
        [DevExpress.Persistent.Base.ToolTip("Our reference number")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [NonCloneable]
        [Index(0)]
        public string OurReferenceNumber
        {
            get { return _OurReferenceNumber; }
            set { SetPropertyValue("OurReferenceNumber", ref _OurReferenceNumber, value); }
        }

        // For a DateTime, the required-field rule treats the default value as empty. New headers
        // pass because AfterConstruction sets the current time, and a failure only warns.
        [DevExpress.ExpressApp.DC.XafDisplayName("Datum")]
        [DevExpress.Persistent.Base.ToolTip("Date when this document was created.")]
        [VisibleInLookupListView(true)]
        [NonCloneable]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public DateTime IssueDate //Datum izdavanja
        {
            get { return _IssueDate; }
            set { SetPropertyValue("IssueDate", ref _IssueDate, value); }
        }

        // Stays empty, and so warns on save, when neither the company nor the organisational unit
        // supplied a city.
        [DevExpress.ExpressApp.DC.XafDisplayName("Mjesto")]
        [DevExpress.Persistent.Base.ToolTip("Place where this document was created.")]
        [VisibleInLookupListView(true)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string IssuePlace //Izdan u
        {
            get { return _IssuePlace; }
            set { SetPropertyValue("IssuePlace", ref _IssuePlace, value); }
        }
        #endregion

        // Its Code feeds the TargetCriteria of the class-level rules and of the two unique-value
        // rules on the shipment and item collections.
        [DevExpress.ExpressApp.DC.XafDisplayName("DataSet")]
        [DevExpress.Persistent.Base.ToolTip("Type of dataset H1-H5")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Declaration", 0)]
        [Index(0)]
        public CusDeclDataSet DataSet
        {
            get { return _DataSet; }
            set { SetPropertyValue("DataSet", ref _DataSet, value); }
        }

        // Read-only in the UI and filled only by GenerateLRN. NonCloneable means a copied header
        // starts blank and gets a fresh number on its first save.
        [DevExpress.ExpressApp.DC.XafDisplayName("LRN")]
        [DevExpress.Persistent.Base.ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(0)]
        [NonCloneable]
        [ModelDefault("AllowEdit", "False")]
        [Size(22)]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue("LRN", ref _LRN, value); }
        }

        // Nothing in this class sets it. It holds at most 18 characters and is not copied when
        // cloning.
        [DevExpress.ExpressApp.DC.XafDisplayName("MRN")]
        [DevExpress.Persistent.Base.ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "ReferenceNumbers", 0)]
        [Index(2)]
        [NonCloneable]
        [Size(18)]
        public string MRN
        {
            get { return _MRN; }
            set { SetPropertyValue("MRN", ref _MRN, value); }
        }

        // Hidden in every view and limited to a 2-character column.
        [DevExpress.ExpressApp.DC.XafDisplayName("LanguageCode")]
        [DevExpress.Persistent.Base.ToolTip("LanguageCode")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Size(2)]
        public string LanguageCode
        {
            get { return _LanguageCode; }
            set { SetPropertyValue("LanguageCode", ref _LanguageCode, value); }
        }

        // Aggregated, so the authorisations are owned by and edited within this header. The
        // required rule on a collection warns when it is empty. Class-level rules count its
        // entries by Type.Code; for example, NP0152 warns as soon as any entry has C526.
        [DevExpress.ExpressApp.DC.XafDisplayName("Authorisation")]
        [DevExpress.Persistent.Base.ToolTip("Authorisation")]
        [Association("HRAIS2I2Header - HRAIS2I2Authorisation")]
        [Aggregated]
        [RuleRequiredField("HRAIS2I2 - Authorisation", DefaultContexts.Save, Name ="Authorisation", ResultType = ValidationResultType.Warning)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I2Authorisation> Authorisation
        {
            get { return GetCollection<HRAIS2I2Authorisation>("Authorisation"); }
        }

        // Defaults to the organisational unit's home customs office; when it is left empty, only a
        // warning is raised.
        [DevExpress.ExpressApp.DC.XafDisplayName("CustomsOffice")]
        [DevExpress.Persistent.Base.ToolTip("Customs office")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Customs", 0)]
        [RuleRequiredField(ResultType = ValidationResultType.Warning)]
        [Index(0)]
        public CustomsOffice CustomsOffice
        {
            get { return _CustomsOffice; }
            set { SetPropertyValue("CustomsOffice", ref _CustomsOffice, value); }
        }

        // InvertResult makes this rule fail when a value is present, so the office must stay
        // empty. With no ResultType it is an error rather than a warning, and a filled value
        // blocks saving. The property is also hidden in every view.
        [DevExpress.ExpressApp.DC.XafDisplayName("CustomsOfficeOfPresentation")]
        [DevExpress.Persistent.Base.ToolTip("Customs office of presentation")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Customs", 0)]
        [Index(1)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [RuleRequiredField("HRAIS2I2-NP0084",
            DefaultContexts.Save,
            Name = "NP0084",
            CustomMessageTemplate ="PE 1709 Carinski ured podnošenja robe nije moguće deklarirati.",
            InvertResult = true
            )]
        public CustomsOffice CustomsOfficeOfPresentation
        {
            get { return _CustomsOfficeOfPresentation; }
            set { SetPropertyValue("CustomsOfficeOfPresentation", ref _CustomsOfficeOfPresentation, value); }
        }

        // ImmediatePostData makes the editor commit each change at once, so the push-down below to
        // the goods items runs while the user is still editing.
        [DevExpress.ExpressApp.DC.XafDisplayName("RequestedProcedure")]
        [DevExpress.Persistent.Base.ToolTip("Requested Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(0)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Procedure", 0)]
        [ImmediatePostData()]
        [RuleRequiredField("HRAIS2I2-RequestedProcedure", DefaultContexts.Save, Name = "RequestedProcedure", ResultType = ValidationResultType.Warning)]
        public RDProcedureRequested RequestedProcedure
        {
            get { return _RequestedProcedure; }
            set {
                SetPropertyValue("RequestedProcedure", ref _RequestedProcedure, value);
                // During load and save XPO passes stored values through this setter. Without the
                // guard, loading a header would overwrite each item's own stored procedure. For
                // example, choosing code 40 with three items gives all three code 40, and clearing
                // it pushes null.
                if (!IsLoading && !IsSaving)
                {
                    // Only items in the header's own HRAIS2I2GoodsShipmentItem association receive
                    // the value; the per-shipment collections read by NP0067 are not iterated
                    // here.
                    foreach (var GoodsItem in HRAIS2I2GoodsShipmentItem)
                    {
                        GoodsItem.RequestedProcedure = value;
                    }
                }
            }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("PreviousProcedure")]
        [DevExpress.Persistent.Base.ToolTip("Previous Procedure")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Procedure", 0)]
        [Index(1)]
        [ImmediatePostData()]
        [RuleRequiredField("HRAIS2I2-PreviousProcedure", DefaultContexts.Save, Name = "PreviousProcedure", ResultType = ValidationResultType.Warning)]
        public RDPreviousProcedure PreviousProcedure
        {
            get { return _PreviousProcedure; }
            // Same push-down as RequestedProcedure, guarded the same way so loading and saving do
            // not rewrite the items' stored previous procedure.
            set {
                SetPropertyValue("PreviousProcedure", ref _PreviousProcedure, value);
                if (!IsLoading && !IsSaving)
                {
                    foreach (var GoodsItem in HRAIS2I2GoodsShipmentItem)
                    {
                        GoodsItem.PreviousProcedure = value;
                    }
                }
            }
        }

        // Its EORI, country, name, street and postal zone are read by class rules NP0033, NP0035,
        // NP0077 and NP0079.
        [DevExpress.ExpressApp.DC.XafDisplayName("Importer")]
        [DevExpress.Persistent.Base.ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [Index(0)]
        [RuleRequiredField("HRAIS2I2-Importer", DefaultContexts.Save, Name = "Importer", ResultType = ValidationResultType.Warning)]
        public Party Importer
        {
            get { return _Importer; }
            set { SetPropertyValue("Importer", ref _Importer, value); }
        }

        // Compared by EORI with Importer or Representative, depending on RepresentativeStatus and
        // on whether a representative is set.
        [DevExpress.ExpressApp.DC.XafDisplayName("Declarant")]
        [DevExpress.Persistent.Base.ToolTip("Third declaring party (TDP)")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [RuleRequiredField("HRAIS2I2-Declarant", DefaultContexts.Save, Name = "Declarant", ResultType = ValidationResultType.Warning)]
        [Index(1)]
        public Party Declarant
        {
            get { return _Declarant; }
            set { SetPropertyValue("Declarant", ref _Declarant, value); }
        }

        // DataSourceProperty limits the lookup to the current Declarant's ContactPerson list. The
        // Declarant setter leaves an already chosen person as it is.
        [DevExpress.ExpressApp.DC.XafDisplayName("ContactPerson")]
        [DevExpress.Persistent.Base.ToolTip("Third declaring party (TDP) contact person")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [Index(2)]
        [DataSourceProperty("Declarant.ContactPerson")]
        public ContactPerson DeclarantContactPerson
        {
            get { return _DeclarantContactPerson; }
            set { SetPropertyValue("DeclarantContactPerson", ref _DeclarantContactPerson, value); }
        }

        // Optional. When it is null, NP0079 requires Importer and Declarant to carry the same
        // EORI.
        [DevExpress.ExpressApp.DC.XafDisplayName("Representative")]
        [DevExpress.Persistent.Base.ToolTip("Representative")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(5)]
        public Party Representative
        {
            get { return _Representative; }
            set { SetPropertyValue("Representative", ref _Representative, value); }
        }

        // Its Code selects the class checks: 1 requires the Declarant EORI to equal the
        // Importer's, and 3 requires it to equal the Representative's.
        [DevExpress.ExpressApp.DC.XafDisplayName("RepresentativeStatus")]
        [DevExpress.Persistent.Base.ToolTip("Representative Status")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(6)]
        public RDRepresentativeStatus RepresentativeStatus
        {
            get { return _RepresentativeStatus; }
            set { SetPropertyValue("RepresentativeStatus", ref _RepresentativeStatus, value); }
        }

        // The lookup is restricted to the chosen Representative's ContactPerson list, in the same
        // way as DeclarantContactPerson.
        [DevExpress.ExpressApp.DC.XafDisplayName("RepresentativeContactPerson")]
        [DevExpress.Persistent.Base.ToolTip("Representative Contact Person")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right, "Participants", 0)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Index(7)]
        [DataSourceProperty("Representative.ContactPerson")]
        public ContactPerson RepresentativeContactPerson
        {
            get { return _RepresentativeContactPerson; }
            set { SetPropertyValue("RepresentativeContactPerson", ref _RepresentativeContactPerson, value); }
        }

        // The single shipment edited inline as a DetailProperty with its members expanded. It is
        // created by AfterConstruction, aggregated into the header and required with a warning.
        [DevExpress.ExpressApp.DC.XafDisplayName("GoodsShipment")]
        [DevExpress.Persistent.Base.ToolTip("Goods Shipment")]
        [EditorAlias("DetailProperty")]
        [ExpandObjectMembers(ExpandObjectMembers.Always)]
        [DetailViewLayout("Tab", DevExpress.ExpressApp.Model.LayoutGroupType.SimpleEditorsGroup, 100)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [Aggregated]
        [RuleRequiredField("HRAIS2I2-GoodsShipment", DefaultContexts.Save, Name = "GoodsShipment", ResultType = ValidationResultType.Warning)]
        public HRAIS2I2GoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set { SetPropertyValue("GoodsShipment", ref _GoodsShipment, value); }
        }

        // The unique-value rule warns when two shipments share a DeclarationGoodsShipmentNumber;
        // for example, numbers 1, 2, 2 warn. NP0067 and NP0068 read their items through this
        // collection.
        [DevExpress.ExpressApp.DC.XafDisplayName("GoodsShipments")]
        [DevExpress.Persistent.Base.ToolTip("Goods Shipments")]
        [Association("HRAIS2I2Header - HRAIS2I2GoodsShipment")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleUniqueValue("HRAIS2I2 - NP0029", DefaultContexts.Save,
         Name = "NP0029",
         CustomMessageTemplate = "PE Broj pošiljke mora biti veći od 0 i manji od ukupnog broja PE POŠILJKA na deklaraciji. U više različitih PE Broj pošiljke se ne smije deklarirati ista vrijednost.", 
         TargetPropertyName = "DeclarationGoodsShipmentNumber",
         TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
         ResultType = ValidationResultType.Warning)]
        public XPCollection<HRAIS2I2GoodsShipment> HRAIS2I2GoodsShipments
        {
            get { return GetCollection<HRAIS2I2GoodsShipment>("HRAIS2I2GoodsShipments"); }
        }

        // The unique-value rule warns on duplicate DeclarationGoodsItemNumber values. The
        // procedure setters above update this collection, and class criteria NP0107, NP0128 and
        // NP0163–NP0166 filter it.
        [DevExpress.ExpressApp.DC.XafDisplayName("GoodsShipmentItems")]
        [DevExpress.Persistent.Base.ToolTip("Goods Shipment Items")]
        [Association("HRAIS2I2Header - HRAIS2I2GoodsShipmentItem")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [RuleUniqueValue("HRAIS2I2 - NP001", DefaultContexts.Save,
         Name = "NP0001",
         CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", 
         TargetPropertyName = "DeclarationGoodsItemNumber", 
         TargetCriteria = "HRAIS2I2Header.DataSet.Code in ('H1','H2','H3','H4','H5','I1','I2')",
         ResultType = ValidationResultType.Warning)]
        public XPCollection<HRAIS2I2GoodsShipmentItem> HRAIS2I2GoodsShipmentItem
        {
            get { return GetCollection<HRAIS2I2GoodsShipmentItem>("HRAIS2I2GoodsShipmentItem"); }
        }

        // Aggregated, so invoices are owned by the header and handled within it.
        [DevExpress.ExpressApp.DC.XafDisplayName("Invoices")]
        [DevExpress.Persistent.Base.ToolTip("Invoices")]
        [Association("HRAIS2I2Header - HRAIS2I2Invoice")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public XPCollection<HRAIS2I2Invoice> HRAIS2I2Invoice
        {
            get { return GetCollection<HRAIS2I2Invoice>("HRAIS2I2Invoice"); }
        }

        // Set by WriteCustomsStatus. A non-null value drives both the Delete rule and the
        // appearance rule declared on the class.
        [DevExpress.ExpressApp.DC.XafDisplayName("CustomsStatus")]
        [DevExpress.Persistent.Base.ToolTip("Customs Status")]
        [DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Right,"Status",0)]
        public CustomsStatus CustomsStatus
        {
            get { return _CustomsStatus; }
            set { SetPropertyValue("CustomsStatus", ref _CustomsStatus, value); }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I2-NP0067", DefaultContexts.Save,
        Name = "NP0067",
        CustomMessageTemplate = "PE 1109001 Zatraženi postupak mora biti isti na svim stavkama",
        ResultType = ValidationResultType.Warning,
        UsedProperties = "HRAIS2I2GoodsShipments, GoodsShipment" //Formula koristi ovo svojstvo. Pošto su stavke data objekt, ovo mora biti navedeno. Ovako se obilježava relacijski kriterij.
        )]
        public bool HRAIS2_NP0067
        {
            get
            {
                // Flattens the items of every shipment in HRAIS2I2GoodsShipments into their
                // requested-procedure codes. A missing procedure becomes an empty string, so it
                // counts as a value of its own.
                var array = HRAIS2I2GoodsShipments.SelectMany(x => x.GoodsShipmentItem).Select(t => t.RequestedProcedure == null ? "" : t.RequestedProcedure.Code).ToArray();
                // A declaration with no items passes.
                if (array.Count() == 0)
                {
                    return true;
                }
                if (HRAIS2I2GoodsShipments.SelectMany(x => x.GoodsShipmentItem).Count() == array.Count())
                {
                    // Passes only when exactly one distinct code exists. For example, 40, 40, 40
                    // gives one group and passes; 40, 40 and a missing procedure give the groups
                    // "40" and "" and warn.
                    if (array.GroupBy(x => x).Count() == 1)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I2-NP0068", DefaultContexts.Save,
        Name = "NP0068",
        CustomMessageTemplate = "PE 1109002 Prethodni postupak mora biti isti na svim stavkama",
        ResultType = ValidationResultType.Warning,
        UsedProperties = "HRAIS2I2GoodsShipments, GoodsShipment" //Formula koristi ovo svojstvo. Pošto su stavke data objekt, ovo mora biti navedeno. Ovako se obilježava relacijski kriterij.
        )]
        public bool HRAIS2_NP0068
        {
            get
            {
                // Same check for previous procedures: codes 51, 51 pass, while 51, 54 or 51 with a
                // missing value warn.
                var array = HRAIS2I2GoodsShipments.SelectMany(x => x.GoodsShipmentItem).Select(t => t.PreviousProcedure == null ? "" : t.PreviousProcedure.Code).ToArray();
                if (array.Count() == 0)
                {
                    return true;
                }
                if (HRAIS2I2GoodsShipments.SelectMany(x => x.GoodsShipmentItem).Count() == array.Count())
                {
                    if (array.GroupBy(x => x).Count() == 1)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}

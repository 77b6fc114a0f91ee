using DevExpress.Xpo;
using CustomsOfficeType = lit.Module.Generators.AES.CustomsOfficeType;
using PostcodeAddressType02 = lit.Module.Generators.AES.PostcodeAddressType;

namespace lit.Module.Generators.NCTS
{
    struct LocationOfGoodsType01 : IStructEmpty
    {
        /// <summary>
        /// Brojčana šifra u skladu sa primenljivom šemom kodirane šifre "Tip lokacije"
        /// </summary>
        public string TypeOfLocation;
        /// <summary>
        /// Šifra u skladu sa primenljivom šemom kodirane šifre "Kvalifikator identifikacije"
        /// <para>Mora se popuniti ako je "Tip lokacije" 'A', 'B', 'C', 'D', 'F', 'G'.</para>
        /// </summary>
        public string QualifierOfIdentification;
        /// <summary>
        /// Broj koji identifikuje skladište zaposlenog, dozvolu ili odobrenje u slučajevima 
        /// kada se koji primenljiva koja je predviđena u Zakonodavstvu EU.
        /// <para>Mora se popuniti ako je "Tip lokacije" 'B'.</para>
        /// </summary>
        public string AuthorisationNumber;
        /// <summary>
        /// Por ostale dodatne identifikacije.
        /// </summary>
        public string AdditionalIdentifier;
        /// <summary>
        /// UN/LOCODE koji je dodeljen CL144 kodu (Mesta koja su dodeljena vođenjem UN/LOCODE strukture koje se nalaze u preporuci UN/ECE 16)
        /// </summary>
        public string UN_LOCODE;
        /// <summary>
        /// Podaci o upotrebi carinskog ureda.
        /// </summary>
        public CustomsOfficeType CustomsOffice;
        /// <summary>
        /// Precizne podatke GNSS. "Obavezno je uz upotrebu značajke otključavanja pune funkcionalnosti.
        /// </summary>
        public GNSSType GNSS;
        /// <summary>
        /// Identifikacija lica koji je vlasnik lokacije. (carinski dužnik ili eksportera ili drugo lice koje 
        /// koje je podnelo zahtev za TDS)
        /// <para>Obavezno, ako se ne koristi ni CustomsOffice ni GNSS.</para>
        /// </summary>
        public EconomicOperatorType03 EconomicOperator;
        /// <summary>
        /// Adresa koja pomaže identifikovanje mesta.
        /// <para>Obavezno, ako se ne koristi ni CustomsOffice ni GNSS.</para>
        /// </summary>
        public AddressType Address;
        /// <summary>
        /// Poštanski broj za mesto lokacije.
        /// <para>Može se koristiti samo u vezi sa elementom "Država"</para>
        /// </summary>
        public PostcodeAddressType02 PostcodeAddress;
        /// <summary>
        /// ContactPerson is not included in IsEmpty, so a contact alone does not make the location
        /// non-empty.
        /// </summary>
        public ContactPersonType ContactPerson;

        /// <summary>
        /// Stores all eleven values as given, with no checks. The conditional requirements
        /// described on the field comments, such as the authorisation number for location type B,
        /// are not enforced here.
        /// </summary>
        public LocationOfGoodsType01(string typeOfLocation, string qualifierOfIdentification, string authorisationNumber, string additionalIdentifier, string uN_LOCODE, CustomsOfficeType customsOffice, GNSSType gNSS, EconomicOperatorType03 economicOperator, AddressType address, PostcodeAddressType02 postcodeAddress, ContactPersonType contactPerson)
        {
            TypeOfLocation = typeOfLocation;
            QualifierOfIdentification = qualifierOfIdentification;
            AuthorisationNumber = authorisationNumber;
            AdditionalIdentifier = additionalIdentifier;
            UN_LOCODE = uN_LOCODE;
            CustomsOffice = customsOffice;
            GNSS = gNSS;
            EconomicOperator = economicOperator;
            Address = address;
            PostcodeAddress = postcodeAddress;
            ContactPerson = contactPerson;
        }

        public bool IsEmpty()
        {
            // Empty only when every string is null or whitespace and each nested part reports
            // empty. The nested parts are customs office, GNSS, economic operator, address and
            // postcode address. ContactPerson is left out, so a location that has only a contact
            // still counts as empty. Any single filled part, for example a UN/LOCODE alone, makes
            // it non-empty.
            return string.IsNullOrWhiteSpace(TypeOfLocation) && string.IsNullOrWhiteSpace(QualifierOfIdentification) && string.IsNullOrWhiteSpace(AuthorisationNumber) && string.IsNullOrWhiteSpace(AdditionalIdentifier) && string.IsNullOrWhiteSpace(UN_LOCODE) && CustomsOffice.IsEmpty() && GNSS.IsEmpty() && EconomicOperator.IsEmpty() && Address.IsEmpty() && PostcodeAddress.IsEmpty();
        }
    }
}

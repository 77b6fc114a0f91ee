using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct LocationType01 : IStructEmpty
    {
        /// <summary>
        /// Kod koji identifikuje tip informacija obuhvaćenih u lokacijskoj identifikaciji.
        /// </summary>
        public string QualifierOfIdentification;
        /// <summary>
        /// UN/LOCODE
        /// </summary>
        public string UN_LOCODE;
        /// <summary>
        /// Država na njenom medjunarodnom skraćenom nazivu 
        /// sa dva slova u skladu sa normom ISO 3166-1 alfa-2.
        /// </summary>
        public string Country;
        /// <summary>
        /// Precizne podatke o lokaciji koristeći EU šemu GNSS- Globalni navigacijski sistem. 
        /// <para>Ovo je obavezan podatak uz upotrebu značajke otključavanja pune funkcionalnosti.</para>
        /// </summary>
        public GNSSType GNSS;
        /// <summary>
        /// Adresa koja se koristi za identifikovanje mesta na kojoj su događaji nastali.
        /// </summary>
        public AddressType Address;

        /// <summary>
        /// Parameter names match the UN_LOCODE and GNSS fields, so those two assignments need this.
        /// to reach the fields.
        /// </summary>
        public LocationType01(string qualifierOfIdentification, string UN_LOCODE, string country, GNSSType GNSS, AddressType address)
        {
            QualifierOfIdentification = qualifierOfIdentification;
            this.UN_LOCODE = UN_LOCODE;
            Country = country;
            this.GNSS = GNSS;
            Address = address;
        }

        public bool IsEmpty()
        {
            // Country is not checked here. A location with only a country reports empty. Otherwise
            // it is empty only when the qualifier and UN/LOCODE are blank and both GNSS and
            // Address report empty. Changing this rule changes which incident locations a caller
            // treats as absent.
            return string.IsNullOrWhiteSpace(QualifierOfIdentification) && string.IsNullOrWhiteSpace(UN_LOCODE) &&  GNSS.IsEmpty() && Address.IsEmpty();
        }
    }
}

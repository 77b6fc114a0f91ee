using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct TransportMeansType01 : IStructEmpty
    {
        /// <summary>
        /// Vrsta identifikacije vozila u koga se roba pretrovara (npr. IMO i. ID AIS)
        /// </summary>
        public string TypeOfIdentification;
        /// <summary>
        /// Identifikacioni broj vozila u koga se roba pretovara
        /// </summary>
        public string IdentificationNumber;
        /// <summary>
        /// Država u kojoj je vozilo registrovano sa stringom od 2 karaktera u saglasnosti sa normom ISO 3166-1 alfa-2.
        /// </summary>
        public string Nationality;

        public TransportMeansType01(string typeOfIdentification, string identificationNumber, string nationality)
        {
            TypeOfIdentification = typeOfIdentification;
            IdentificationNumber = identificationNumber;
            Nationality = nationality;
        }

        /// <summary>
        /// Nationality is not part of the check. A record that carries only a nationality still
        /// reports empty, so a caller that skips empty records will drop that value.
        /// </summary>
        public bool IsEmpty()
        {
            // Empty only when both the type of identification and the identification number are
            // null or whitespace.
            return string.IsNullOrWhiteSpace(TypeOfIdentification) && string.IsNullOrWhiteSpace(IdentificationNumber);
        }
    }
}

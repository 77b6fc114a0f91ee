using DevExpress.Xpo;
using System;

namespace lit.Module.Generators.NCTS
{
    struct EndorsementType01 : IStructEmpty
    {
        /// <summary>
        /// Datum i vreme izdavanja izjave.
        /// </summary>
        public DateTime Date;
        /// <summary>
        /// Naziv nadležnog organa.
        /// </summary>
        public string Authority;
        /// <summary>
        /// Lokacija na kojoj se izveštaj potpisuje.
        /// </summary>
        public string Place;
        /// <summary>
        /// Država na njenom međunarodnom skraćenom nazivu sa dva slova u skladu sa normom ISO 3166-1 alfa-2.
        /// </summary>
        public string Country;

        public EndorsementType01(DateTime date, string authority, string place, string country)
        {
            Date = date;
            Authority = authority;
            Place = place;
            Country = country;
        }

        public bool IsEmpty()
        {
            // Date counts as unset only when it equals DateTime.MinValue. All three strings must
            // also be null or whitespace for the endorsement to report empty.
            return string.IsNullOrWhiteSpace(Authority) && string.IsNullOrWhiteSpace(Place) && string.IsNullOrWhiteSpace(Country) && Date == DateTime.MinValue;
        }
    }
}

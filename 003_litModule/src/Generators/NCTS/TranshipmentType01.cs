using DevExpress.Xpo;

namespace lit.Module.Generators.NCTS
{
    struct TranshipmentType01 : IStructEmpty
    {
        /// <summary>
        /// Brojčana poljačica koja pokazuje da li je oprema u koga se roba pretrovara kontejner.
        /// </summary>
        public bool containerIndicator;
        /// <summary>
        /// Vozilo u koga se vrši pretovar.
        /// </summary>
        public TransportMeansType01 TransportMeans;

        public TranshipmentType01(bool containerIndicator, TransportMeansType01 transportMeans)
        {
            this.containerIndicator = containerIndicator;
            TransportMeans = transportMeans;
        }

        /// <summary>
        /// The field name starts with a lowercase letter, unlike the other fields, and it is
        /// spelled that way in the constructor too.
        /// </summary>
        public bool IsEmpty()
        {
            // A true container indicator alone makes the transhipment non-empty, even when the
            // transport means is blank.
            return !containerIndicator && TransportMeans.IsEmpty();
        }
    }
}

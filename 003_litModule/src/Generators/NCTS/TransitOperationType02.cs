using System;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct TransitOperationType02
    {
        /// <summary>
        /// Movement Reference Number- Mora biti popunjen u poruci sa sve informacije u pošiljnoj jedinici koja je obuhvaćena pošiljnom jedinicom klasifikovana kao "C", inače vrednost mora ostati prazna.
        /// </summary>
        public string MRN;
        /// <summary>
        /// Datum i vreme priprema obaveštenja o dolasku
        /// </summary>
        public DateTime ArrivalNotificationDateAndTime;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da li je završetak tranzitne radnje u kojoj je izveštaj o istovaru podnet u pojednostavljenom obliku obaveštenja o dolasku u timu izveštaj istovaru.
        /// <para>1- Da, tranzitna radnja završena je u kojoj je izveštaj o istovaru podnet u pojednostavljenom obliku obaveštenja o dolasku u timu izveštaja istovaru.</para>
        /// <para>0- Ne, tranzitna radnja završena je nije u kojoj je izveštaj o istovaru podnet u pojednostavljenom obliku obaveštenja o dolasku u timu izveštaja istovaru.</para>
        /// </summary>
        public bool SimplifiedProcedure;
        /// <summary>
        /// Brojčana poljačica koja ukazuje da su istražene nepravilnosti
        /// <para>1- Da, postojala je nepravilnost --> Obavezno je popuniti TIN121 <see cref="IncidentType01"/></para>
        /// <para>0- Ne, nije bilo nepravilnosti --> Zadržati NumberOfIncident=0, i TIN121 će ostati prazan</para>
        /// </summary>
        public bool IncidentFlag;

        /// <summary>
        /// The four values are stored as given, and there is no IsEmpty. Nothing here ties
        /// IncidentFlag to any incident data, so keeping the two consistent is up to the caller.
        /// </summary>
        public TransitOperationType02(string mRN, DateTime arrivalNotificationDateAndTime, bool simplifiedProcedure, bool incidentFlag)
        {
            MRN = mRN;
            ArrivalNotificationDateAndTime = arrivalNotificationDateAndTime;
            SimplifiedProcedure = simplifiedProcedure;
            IncidentFlag = incidentFlag;
        }
    }
}

using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct ConsignmentType01
    {
        /// <summary>
        /// Podaci o lokaciji robe.
        /// </summary>
        public LocationOfGoodsType01 LocationOfGoods;
        /// <summary>
        /// Informacije o incidentu.
        /// </summary>
        public IncidentType01[] Incident;

        /// <summary>
        /// The incident array is stored as given. A null array and an empty one are both kept, and
        /// the two are not normalised into one form. The struct has no IsEmpty.
        /// </summary>
        public ConsignmentType01(LocationOfGoodsType01 locationOfGoods, IncidentType01[] incident)
        {
            LocationOfGoods = locationOfGoods;
            Incident = incident;
        }
    }
}

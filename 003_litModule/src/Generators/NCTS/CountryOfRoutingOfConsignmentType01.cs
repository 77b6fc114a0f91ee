/*
 * Holds one routing country plus a Seq number for ordering; a blank country makes it empty
 * whatever Seq holds.
 */
namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.11.6
    // Country of routing of consigment
    struct CountryOfRoutingOfConsignmentType01 : IStructEmpty, IStructSeq
    {
        public string CountryOfRoutingOfConsignment;

        /// <summary>
        /// The this() call assigns all fields first, so Seq's setter may be used inside the
        /// constructor.
        /// </summary>
        public CountryOfRoutingOfConsignmentType01(string countryOfRoutingOfConsignment, int seq) : this()
        {
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            Seq = seq;
        }

        public int Seq { get; set; }

        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfRoutingOfConsignment);
        }
    }
}

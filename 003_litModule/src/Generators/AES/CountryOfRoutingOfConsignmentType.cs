/*
 * Wraps one routing country together with a Seq ordering value, which it exposes as a property for
 * IStructSeq.
 */
namespace lit.Module.Generators.AES
{
    internal struct CountryOfRoutingOfConsignmentType : IStructEmpty, IStructSeq
    {
        public string CountryOfRoutingOfConsignment;
        public int Seq { get; set; }

        /// <summary>
        /// Seq is set to 0 here; use the two-argument constructor to give an entry a position.
        /// </summary>
        public CountryOfRoutingOfConsignmentType(string countryOfRoutingOfConsignment)
        {
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            Seq = 0;
        }
        public CountryOfRoutingOfConsignmentType(string countryOfRoutingOfConsignment, int seq)
        {
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            Seq = seq;
        }
        /// <summary>
        /// Seq is ignored, so an entry with Seq 3 and a blank country still counts as empty.
        /// </summary>
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfRoutingOfConsignment);
        }
    }   //CountryOfRoutingOfConsignmentType
}   //namespace

/*
 * Wraps one country of routing together with a sequence number, so several routing countries can
 * be kept in order; only the country decides emptiness.
 */
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;

namespace lit.Module.Generators.NCTS
{
    // IE007
    // 3.2.32.11.6
    // Country of routing of the consignment
    struct CountryOfRoutingOfConsignmentType : IStructEmpty, IStructSeq
    {
        public string CountryOfRoutingOfConsignment;

        /// <summary>
        /// Chaining to this() assigns every field, including Seq's hidden backing field, which
        /// struct definite-assignment rules require before the property setter can be called inside
        /// the constructor.
        /// </summary>
        public CountryOfRoutingOfConsignmentType(string countryOfRoutingOfConsignment, int seq) : this()
        {
            CountryOfRoutingOfConsignment = countryOfRoutingOfConsignment;
            this.Seq = seq;
        }

        public int Seq { get; set; }
        public bool IsEmpty()
        {
            return string.IsNullOrWhiteSpace(CountryOfRoutingOfConsignment);
        }
    }
}

/*
 * Declares the field sets for a check keyed by schema and identifier, whose response also reports
 * publishedOnAms and an mpsEndpoint, plus an IeReportingFactory implementation. AmsCheckRequest's
 * constructor takes the schema first and then the identifier.
 */
using lit.Module.BusinessObjects.Sales;
using Newtonsoft.Json;
using RestSharp;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Runtime.ConstrainedExecution;

namespace lit.Module.Clients
{
    internal class AmsCheckRequest
    {
        public string identifier;
        public string schema;
        public AmsCheckRequest(string schema, string identifier)
        {
            this.schema = schema;
            this.identifier = identifier;
        }
    }
    public class AmsCheckResponse
    {
        public string identifier;
        public bool publishedOnAms;
        public string schema;
        public string mpsEndpoint;
    }
    public class eReportingFactory : IeReportingFactory
    {
        /// <summary>
        /// Returns null whatever setup.eReportingProvider holds, since each case of the switch only
        /// breaks; a null setup throws NullReferenceException when the provider is read.
        /// </summary>
        public IeReportingClient Create(IeReportingClientSetup setup)
        {
            switch (setup.eReportingProvider)
            {
                case eDeliveryProvider.None:
                    break;
                case eDeliveryProvider.ePoslovanje:
                    break;
                case eDeliveryProvider.FINA:
                    break;
                default:
                    break;
            }

            return null;
        }
    }
}

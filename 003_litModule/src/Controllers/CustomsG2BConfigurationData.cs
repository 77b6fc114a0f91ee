/*
 * Holds the two service endpoint URIs, main and GS1, that the client connects to.
 */
using System;

namespace lit.Module.Controllers
{
    public class CustomsG2BConfigurationData : ICustomsG2BConfigurationData
    {
        public Uri ServiceUrl { set; get; }
        public Uri ServiceGS1Url { set; get; }
    }
}

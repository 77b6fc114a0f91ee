/*
 * Error body: a message, the failing component, and an Errors array left null when omitted.
 */
using Newtonsoft.Json;

namespace lit.Module.Clients.Adapters
{
    public class MerErrorResponse
    {
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("component")]
        public string Component { get; set; }

        [JsonProperty("errors")]
        public MerComponentError[] Errors { get; set; }
    }
}

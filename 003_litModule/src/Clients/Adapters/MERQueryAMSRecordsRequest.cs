/*
 * JSON body for an AMS record query by OIB with the shared credential block; InstitutionId is a
 * string here, unlike the int in MerCheckIdentifierRequest, and IsAmsId defaults to false.
 */
using Newtonsoft.Json;

namespace lit.Module.Clients.Adapters
{
    public class MERQueryAMSRecordsRequest
    {
        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("companyId")]
        public int CompanyId { get; set; }
        [JsonProperty("companyBu")]
        public string CompanyBu { get; set; }
        [JsonProperty("oib")]
        public string OIB { get; set; }
        [JsonProperty("institutionId")]
        public string InstitutionId { get; set; }
        [JsonProperty("isAmsId")]
        public bool IsAmsId { get; set; }
    }
}

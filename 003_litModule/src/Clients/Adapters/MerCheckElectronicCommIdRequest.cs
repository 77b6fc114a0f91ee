using Newtonsoft.Json;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// Check body for an electronic communication id. DocumentTypes defaults to 18 unless it is set
    /// explicitly.
    /// </summary>
    public class MerCheckElectronicCommIdRequest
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
        /// <summary>
        /// Gets or sets a value of Document Types
        /// </summary>
        [JsonProperty("documentTypes")]
        public int DocumentTypes { get; set; }   = 18;
        /// <summary>
        /// Gets or sets a value of Business Identifier
        /// </summary>
        [JsonProperty("businessIdentifier")]
        public string BusinessIdentifier { get; set; }
    }
}

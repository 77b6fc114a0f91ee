using Newtonsoft.Json;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// Metadata for a delivery note record, keyed by its electronic id.
    /// </summary>
    public class MerDeliveryNoteRecordMetaData
    {
        /// <summary>
        /// Gets ot sets the delivery note Electronic ID
        /// </summary>
        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }

        /// <summary>
        /// Gets ot sets the delivery note  Document number
        /// </summary>
        [JsonProperty("documentNr")]
        public string DocumentNumber { get; set;}

        /// <summary>
        /// Gets ot sets the delivery note  Document type ID
        /// </summary>
        [JsonProperty("documentTypeId")]
        public int DocumentTypeId { get; set; }
    }
}

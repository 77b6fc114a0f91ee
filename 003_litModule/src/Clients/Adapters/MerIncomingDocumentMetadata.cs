/*
 * Metadata of one incoming document read from JSON. InvoiceDate and UploadDate are non-nullable
 * DateTime, so a missing field gives DateTime.MinValue while a JSON null makes Newtonsoft.Json
 * throw.
 */
using Newtonsoft.Json;
using System;

namespace lit.Module.Clients.Adapters
{
    public class MerIncomingDocumentMetadata
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("invoiceId")]
        public string InvoiceId { get; set; }

        [JsonProperty("buyerId")]
        public string BuyerId { get; set; }

        [JsonProperty("supplierId")]
        public string SupplierId { get; set; }

        [JsonProperty("invoiceDate")]
        public DateTime InvoiceDate { get; set; }

        [JsonProperty("uploadDate")]
        public DateTime UploadDate { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("fileName")]
        public string FileName { get; set; }
    }
}

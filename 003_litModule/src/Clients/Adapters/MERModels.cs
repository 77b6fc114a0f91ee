/*
 * Request and response shapes for the MER JSON API, each property mapped to its camelCase wire
 * name through a Newtonsoft.Json JsonProperty attribute. The request types all carry the same
 * credential block of username, password, company id, business unit and software id, followed by
 * the fields of one call. The three process-status update requests inherit that block, plus the
 * electronic and status ids, from MerProcessStatusUpdateRequestBase. Constructors take only
 * optional parameters, so strings default to empty and ids to zero or null. eDeliveryMERAdapter
 * serializes these with default Newtonsoft settings, so unset nullable fields go out as JSON null.
 */
using System;
using Newtonsoft.Json;


namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// Reply naming an attachment by AttachmentId; TransformationGuid is nullable, so it stays null
    /// when the JSON omits it or sends null, and the parse still succeeds.
    /// </summary>
    public class MerCblDispatchAdviceAttachmentResponse
    {
        [JsonProperty("attachmentId")]
        public string AttachmentId { get; set; }

        [JsonProperty("transformationGuid")]
        public Guid? TransformationGuid { get; set; }
    }

    /// <summary>
    /// Adds no members, so its JSON body is exactly the credential, electronicId and statusId
    /// fields of the base.
    /// </summary>
    public class MerCblDispatchAdviceProcessStatusUpdateRequest : MerProcessStatusUpdateRequestBase
    {
    }

    public class MerCbnDeliveryNoteProcessStatusUpdateRequest : MerProcessStatusUpdateRequestBase
    {
    }

    /// <summary>
    /// CompanyId is an int here and goes out as a JSON number, whereas MerCheckIdentifierRequest
    /// sends companyId as a quoted string; Parameters is written as null when unset.
    /// </summary>
    public class MerCheckAmsIdRequest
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
        [JsonProperty("parameters")]
        public CheckMpsParameter[] Parameters { get; set; }
    }

    /// <summary>
    /// One entry of MerCheckAmsIdRequest.Parameters, pairing a business number with the Ovt flag,
    /// which defaults to false.
    /// </summary>
    public class CheckMpsParameter
    {
        [JsonProperty("ovt")]
        public bool Ovt { get; set; }

        [JsonProperty("businessNumber")]
        public string BusinessNumber { get; set; }
    };

    public class MerCheckIdentifierRequest
    {
        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
        [JsonProperty("companyBu")]
        public string CompanyBu { get; set; }
        [JsonProperty("institutionId")]
        public int InstitutionId { get; set; }
        [JsonProperty("oib")]
        public string OIB { get; set; }

        /// <summary>
        /// new MerCheckIdentifierRequest() gives empty strings and InstitutionId 0.
        /// eDeliveryMERAdapter.GetAmsRecord calls it with the adapter credentials, an empty
        /// business unit, institution 0 and the OIB to check.
        /// </summary>
        public MerCheckIdentifierRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int institutionId = 0, string oib="")
        {
            this.SoftwareId = softwareId;
            this.Username = username;
            this.Password = password;
            this.CompanyId = companyId;
            this.CompanyBu = companyBu;
            this.InstitutionId = institutionId;
            this.OIB = oib;
        }
    }

    /// <summary>
    /// Supported is a plain bool, so a reply that omits it reads as false.
    /// </summary>
    public class MerCheckIdentifierResponse
    {
        [JsonProperty("supported")]
        public bool Supported { get; set; }
    }

    /// <summary>
    /// PdfOptions is nested as a JSON object and serialized as null when not set.
    /// </summary>
    public class MerDocumentRequest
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

        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }

        [JsonProperty("requestType")]
        public string RequestType { get; set; }

        [JsonProperty("pdfOptions")]
        public MerPdfOptions PdfOptions { get; set; }
    }

    public class MerMpsCheckRequest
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
        [JsonProperty("institutionId")]
        public int InstitutionId { get; set; }
        [JsonProperty("oib")]
        public string OIB { get; set; }

        /// <summary>
        /// Same defaults as MerCheckIdentifierRequest except companyId, which is an int defaulting
        /// to 0 and is sent as a number.
        /// </summary>
        public MerMpsCheckRequest(string username = "", string password = "", int companyId = 0, string companyBu = "", string softwareId = "", int institutionId = 0, string oib="")
        {
            this.SoftwareId = softwareId;
            this.Username = username;
            this.Password = password;
            this.CompanyId = companyId;
            this.CompanyBu = companyBu;
            this.InstitutionId = institutionId;
            this.OIB = oib;
        }
    }

    public class MerMpsCheckResponse
    {
        [JsonProperty("supported")]
        public bool Supported { get; set; }
    }

    /// <summary>
    /// HideGrossPrices is bool? so an unset value (null) stays distinct from an explicit false.
    /// </summary>
    public class MerPdfOptions
    {
        [JsonProperty("hideGrossPrices")]
        public bool? HideGrossPrices { get; set; }

        [JsonProperty("showColumns")]
        public string ShowColumns { get; set; }
    }

    /// <summary>
    /// The constructor sets only the credentials and ElectronicId; StatusId, the invoice fields,
    /// the date range and ByUpdateDate stay null and are sent as JSON nulls. DateFrom and DateTo
    /// are strings, so their format is up to the caller.
    /// </summary>
    public class MerProcessStatusQueryRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("companyBu")]
        public string CompanyBu { get; set; }

        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }

        [JsonProperty("electronicId")]
        public int? ElectronicId { get; set; }

        [JsonProperty("statusId")]
        public int? StatusId { get; set; }

        [JsonProperty("invoiceYear")]
        public int? InvoiceYear { get; set; }

        [JsonProperty("invoiceNumber")]
        public string InvoiceNumber { get; set; }

        [JsonProperty("dateFrom")]
        public string DateFrom { get; set; }

        [JsonProperty("dateTo")]
        public string DateTo { get; set; }

        [JsonProperty("byUpdateDate")]
        public bool? ByUpdateDate { get; set; }

        /// <summary>
        /// eDeliveryMERAdapter passes Int32.Parse of the document id as electronicId, so each query
        /// it builds targets one document.
        /// </summary>
        public MerProcessStatusQueryRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int? electronicId = null)
        {
            this.Username = username;
            this.Password = password;
            this.CompanyId = companyId;
            this.CompanyBu = companyBu;
            this.SoftwareId = softwareId;
            this.ElectronicId = electronicId;
        }
    }
    /// <summary>
    /// ElectronicId and StatusId are nullable and default to null, so a subclass instance whose
    /// StatusId is never set sends statusId as null.
    /// </summary>
    public class MerProcessStatusUpdateRequestBase
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        [JsonProperty("companyId")]
        public string CompanyId { get; set; }

        [JsonProperty("companyBu")]
        public string CompanyBu { get; set; }

        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }

        [JsonProperty("electronicId")]
        public int? ElectronicId { get; set; }

        [JsonProperty("statusId")]
        public int? StatusId { get; set; }
    }

    /// <summary>
    /// Timestamps are DateTime?, so missing or null values deserialize to null; the integer ids and
    /// StatusId default to 0 when absent.
    /// </summary>
    public class MerSendResponse
    {
        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }

        [JsonProperty("documentNr")]
        public string DocumentNr { get; set; }

        [JsonProperty("documentTypeId")]
        public int DocumentTypeId { get; set; }

        [JsonProperty("documentTypeName")]
        public string DocumentTypeName { get; set; }

        [JsonProperty("statusId")]
        public int StatusId { get; set; }

        [JsonProperty("statusName")]
        public string StatusName { get; set; }

        [JsonProperty("recipientBusinessNumber")]
        public string RecipientBusinessNumber { get; set; }

        [JsonProperty("recipientBusinessUnit")]
        public string RecipientBusinessUnit { get; set; }

        [JsonProperty("recipientBusinessName")]
        public string RecipientBusinessName { get; set; }

        [JsonProperty("created")]
        public DateTime? Created { get; set; }

        [JsonProperty("sent")]
        public DateTime? Sent { get; set; }

        [JsonProperty("modified")]
        public DateTime? Modified { get; set; }

        [JsonProperty("delivered")]
        public DateTime? Delivered { get; set; }
    }

    /// <summary>
    /// File holds the payload as a string, so encoding any binary content is up to the caller.
    /// </summary>
    public class MerSendShipmentConfirmRequest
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

        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }

        [JsonProperty("file")]
        public string File { get; set; }
    }

    /// <summary>
    /// SetDocumentStatus treats ElectronicId 0 as a failed update. UpdateDate is filled by
    /// MerXmlDeserializer with DateTime.UtcNow at parse time, not taken from the reply.
    /// </summary>
    public class MerUpdateDocumentProcessStatusResponse
    {
        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }

        [JsonProperty("updateDate")]
        public DateTimeOffset UpdateDate { get; set; }
    }

    /// <summary>
    /// The constructor sets only the credentials and ElectronicId; StatusId stays null until set,
    /// as SetDocumentStatus does after mapping a DocumentStatusEnum value to 0–3.
    /// </summary>
    public class MERUpdateDokumentProcessStatusRequest : MerProcessStatusUpdateRequestBase
    {
        public MERUpdateDokumentProcessStatusRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int? electronicId = null)
        {
            this.Username = username;
            this.Password = password;
            this.CompanyId = companyId;
            this.CompanyBu = companyBu;
            this.SoftwareId = softwareId;
            this.ElectronicId = electronicId;
        }
    }
}

/*
 * Holds the data shapes and XML readers used to exchange e-documents with a remote service. The
 * request classes carry credentials and company identifiers serialized with Json.NET camelCase
 * keys, and the response classes receive status data back in JSON or XML. MerApiException pairs an
 * HTTP status code with a message so callers can branch on the code. MerXmlDeserializer turns
 * whole inbox or outbox header listings into MERQueryDocument arrays in one pass, keeping no state
 * between calls. Its two outbox readers differ: one matches namespace-free element names and
 * Recipient* children, while the other matches by local name and reads Receiver* children plus
 * Created, Updated, IssueDate and Imported.
 */
using lit.Module.BusinessObjects;

using Newtonsoft.Json;

using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Linq;
using System.Xml.Serialization;

using Environment = System.Environment;

namespace lit.Module.Clients.Adapters
{
    #region MerApiModeli
    /// <summary>
    /// Properties without JsonProperty bind by Json.NET's default name matching, which ignores case
    /// when deserializing. The nullable dates and ids stay null when the key is absent or null.
    /// </summary>
    public class MerDocumentProcessStatus
    {
        public int ElectronicId { get; set; }
        public string DocumentNr { get; set; }
        public int DocumentTypeId { get; set; }
        public string DocumentTypeName { get; set; }
        public int StatusId { get; set; }
        public string StatusName { get; set; }
        public DateTimeOffset? IssueDate { get; set; }
        public string SenderBusinessNumber { get; set; }
        public string SenderBusinessUnit { get; set; }
        public string SenderBusinessName { get; set; }
        public DateTimeOffset? Sent { get; set; }
        public DateTimeOffset? Delivered { get; set; }
        public int? DocumentProcessStatusId { get; set; }
        public string DocumentProcessStatusName { get; set; }

        [JsonProperty("AdditionalDokumentStatusId")]
        public int? AdditionalDokumentStatusId { get; set; } 

        public string RejectReason { get; set; }

        public int? OutboundFiscalizationStatus { get; set; }

        
    }

    /// <summary>
    /// StatusId and RejectReason are not set by the constructor and must be assigned afterwards for
    /// a status change to carry them.
    /// </summary>
    public class MERUpdateDokumentProcessStatusRequest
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
        [JsonProperty("rejectReason")]
        public string RejectReason { get; set; }

        /// <summary>
        /// Every string defaults to empty and ElectronicId to null. Json.NET writes null properties
        /// by default, so an unassigned StatusId goes out as "statusId": null.
        /// </summary>
        public MERUpdateDokumentProcessStatusRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int? electronicId = default(int?))
        {
            Username = username;
            Password = password;
            CompanyId = companyId;
            CompanyBu = companyBu;
            SoftwareId = softwareId;
            ElectronicId = electronicId;
        }
    }

    /// <summary>
    /// XmlRoot fixes the expected root element name, and XmlSerializer matches child elements by
    /// property name, ignoring the JsonProperty keys. The same type can therefore be read from
    /// either format.
    /// </summary>
    [XmlRoot("DocumentProcessStatusUpdate")]
    public class MerUpdateDocumentProcessStatusResponse
    {
        [JsonProperty("electronicId")]
        public int ElectronicId { get; set; }
        [JsonProperty("dokumentProcessStatus")]
        public int DokumentProcessStatus { get; set; }
        [JsonProperty("updateDate")]
        public DateTimeOffset UpdateDate { get; set; }
    }

    public class MerCheckIdentifierRequest
    {
        [JsonProperty("username")]
        public string Username { get; set; }
        [JsonProperty("password")]
        public string Password { get; set; }
        [JsonProperty("companyId")]
        public string CompanyId { get; set; }
        /// <summary>
        /// This key is written "companyBU", while the update request uses "companyBu". Each class
        /// keeps its own casing.
        /// </summary>
        [JsonProperty("companyBU")]
        public string CompanyBu { get; set; }
        [JsonProperty("softwareId")]
        public string SoftwareId { get; set; }
        /// <summary>
        /// Defaults to 0 when the constructor argument is omitted.
        /// </summary>
        [JsonProperty("identifierType")]
        public int IdentifierType { get; set; }
        [JsonProperty("identifierValue")]
        public string IdentifierValue { get; set; }

        public MerCheckIdentifierRequest(string username = "", string password = "", string companyId = "", string companyBu = "", string softwareId = "", int identifierType = 0, string identifierValue = "")
        {
            Username = username;
            Password = password;
            CompanyId = companyId;
            CompanyBu = companyBu;
            SoftwareId = softwareId;
            IdentifierType = identifierType;
            IdentifierValue = identifierValue;
        }
    }

    /// <summary>
    /// The lower-case property names match the error body keys traceId and message directly.
    /// </summary>
    public class MerErrorResponse
    {
        public string traceId { get; set; }
        public string message { get; set; }
    }

    #endregion

    #region Exceptions
    public class MerApiException : Exception
    {
        public int StatusCode { get; private set; }

        public MerApiException(int statusCode, string message) : base(message)
        {
            StatusCode = statusCode;
        }
    }

    #endregion



    #region XmlDeserialization

    static class MerXmlDeserializer
    {
        // UpdateDocumentProcessStatus deserijalizer
        internal static MerUpdateDocumentProcessStatusResponse DeserializeMerUpdateDocumentProcessStatusResponse(string xml)
        {
            // A serializer is built on each call. A root element other than
            // DocumentProcessStatusUpdate makes Deserialize throw InvalidOperationException.
            XmlSerializer ser = new XmlSerializer(typeof(MerUpdateDocumentProcessStatusResponse));
            using (var reader = new StringReader(xml))
            {
                return (MerUpdateDocumentProcessStatusResponse)ser.Deserialize(reader);
            }
        }

        /// <summary>
        /// A plain string converts to an XName with no namespace, so only unqualified
        /// InboxDocumentHeader elements match. If the listing declares a default namespace, the
        /// result is an empty array. Missing or non-numeric ids become 0, absent strings stay null,
        /// and a whitespace-only RecipientBusinessUnit becomes null. Created, Updated and Issued
        /// are never read.
        /// </summary>
        internal static MERQueryDocument[] DeserializeInboxHeaders(string xml)
        {
            return XDocument.Parse(xml)
                .Descendants("InboxDocumentHeader")
                .Select(x => new MERQueryDocument
                {
                    ElectronicId = x.IntOrNull("ElectronicId") ?? 0,
                    DocumentNr = x.ValueOrNull("DocumentNr"),
                    DocumentTypeId = x.IntOrNull("DocumentTypeId") ?? 0,
                    DocumentTypeName = x.ValueOrNull("DocumentTypeName"),
                    StatusId = x.IntOrNull("StatusId") ?? 0,
                    StatusName = x.ValueOrNull("StatusName"),
                    RecipientBusinessNumber = x.ValueOrNull("RecipientBusinessNumber"),
                    RecipientBusinessUnit = string.IsNullOrWhiteSpace(x.ValueOrNull("RecipientBusinessUnit"))
                        ? null
                        : x.ValueOrNull("RecipientBusinessUnit"),
                    RecipientBusinessName = x.ValueOrNull("RecipientBusinessName"),
                    Sent = x.DateTimeOffsetOrNull("Sent"),
                    Delivered = x.DateTimeOffsetOrNull("Delivered"),
                    Created = null,
                    Updated = null,
                    Issued = null,
                    Imported = false
                })
                .ToArray();
        }

        /// <summary>
        /// Mirrors the inbox reader for OutDocumentHeader elements, with the same namespace-free
        /// matching and the same Recipient* child names.
        /// </summary>
        internal static MERQueryDocument[] DeserializeOutboxHeaders(string xml)
        {
            return XDocument.Parse(xml)
                .Descendants("OutDocumentHeader")
                .Select(x => new MERQueryDocument
                {
                    ElectronicId = x.IntOrNull("ElectronicId") ?? 0,
                    DocumentNr = x.ValueOrNull("DocumentNr"),
                    DocumentTypeId = x.IntOrNull("DocumentTypeId") ?? 0,
                    DocumentTypeName = x.ValueOrNull("DocumentTypeName"),
                    StatusId = x.IntOrNull("StatusId") ?? 0,
                    StatusName = x.ValueOrNull("StatusName"),
                    RecipientBusinessNumber = x.ValueOrNull("RecipientBusinessNumber"),
                    RecipientBusinessUnit = string.IsNullOrWhiteSpace(x.ValueOrNull("RecipientBusinessUnit"))
                        ? null
                        : x.ValueOrNull("RecipientBusinessUnit"),
                    RecipientBusinessName = x.ValueOrNull("RecipientBusinessName"),
                    Sent = x.DateTimeOffsetOrNull("Sent"),
                    Delivered = x.DateTimeOffsetOrNull("Delivered"),
                    Created = null,
                    Updated = null,
                    Issued = null,
                    Imported = false 
                })
                .ToArray();
        }


        /// <summary>
        /// Matching on LocalName accepts headers and children in any namespace. This reader takes
        /// recipient data from Receiver* elements and also fills the timestamps and Imported. A
        /// missing or unparseable Imported becomes false.
        /// </summary>
        public static MERQueryDocument[] ParseOutboxHeaders(string xml)
        {
            return XDocument.Parse(xml)
                .Descendants()
                .Where(e => e.Name.LocalName == "OutDocumentHeader")
                .Select(h => new MERQueryDocument
                {
                    ElectronicId = Int(h, "ElectronicId") ?? 0,
                    DocumentNr = Str(h, "DocumentNr"),
                    DocumentTypeId = Int(h, "DocumentTypeId") ?? 0,
                    DocumentTypeName = Str(h, "DocumentTypeName"),
                    StatusId = Int(h, "StatusId") ?? 0,
                    StatusName = Str(h, "StatusName"),
                    RecipientBusinessNumber = Str(h, "ReceiverBusinessNumber"),
                    RecipientBusinessUnit = Str(h, "ReceiverBusinessUnit"),
                    RecipientBusinessName = Str(h, "ReceiverBusinessName"),
                    Created = Dto(h, "Created"),
                    Updated = Dto(h, "Updated"),
                    Sent = Dto(h, "Sent"),
                    Delivered = Dto(h, "Delivered"),
                    Issued = Dto(h, "IssueDate"),
                    Imported = Bool(h, "Imported") ?? false
                })
                .ToArray();
        }

        /// <summary>
        /// Only direct children are searched, and the first match wins. For example, "  12 " is
        /// returned as "12", and an empty or blank element yields null.
        /// </summary>
        private static string Str(XElement parent, string localName)
        {
            var el = parent.Elements().FirstOrDefault(x => x.Name.LocalName == localName);
            if (el == null) return null;
            var v = (el.Value ?? "").Trim();
            return string.IsNullOrWhiteSpace(v) ? null : v;
        }

        private static int? Int(XElement parent, string localName)
        {
            var s = Str(parent, localName);
            // Invariant culture with NumberStyles.Integer accepts an optional sign and surrounding
            // whitespace but no separators. Thus "1,000" gives null, and a null string also fails
            // and gives null.
            return int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var i) ? i : (int?)null;
        }

        private static bool? Bool(XElement parent, string localName)
        {
            var s = Str(parent, localName);
            // bool.TryParse accepts "true" or "False" in any case but not "1" or "yes". Those give
            // null, which the caller turns into false.
            return bool.TryParse(s, out var b) ? b : (bool?)null;
        }

        private static DateTimeOffset? Dto(XElement parent, string localName)
        {
            var s = Str(parent, localName);
            if (string.IsNullOrWhiteSpace(s)) return null;

            // očekujemo ISO/RFC format
            return DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var dto)
                ? dto : (DateTimeOffset?)null;
        }

    }

    internal static class XmlExtensions
    {
        /// <summary>
        /// Element(name) looks only at direct children with no namespace. The returned text is not
        /// trimmed.
        /// </summary>
        public static string ValueOrNull(this XElement parent, string name) => parent.Element(name)?.Value;
        /// <summary>
        /// This overload parses with the current culture, unlike Int above. A missing element
        /// passes null, which fails and yields null.
        /// </summary>
        public static int? IntOrNull(this XElement parent, string name) => int.TryParse(parent.ValueOrNull(name), out var v) ? v : (int?)null;
        /// <summary>
        /// The raw untrimmed text is passed through, so surrounding whitespace is handled only as
        /// far as DateTimeOffset.TryParse itself allows.
        /// </summary>
        public static DateTimeOffset? DateTimeOffsetOrNull(this XElement parent, string name) => DateTimeOffset.TryParse(parent.ValueOrNull(name), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var dt) ? dt : (DateTimeOffset?)null;
    }

    #endregion
}

/*
 * Defines electronic document exchange in three layers. A factory turns an IeDeliveryClientSetup
 * into an IeDeliveryClient, and that client works on eDelivery business objects inside an
 * IObjectSpace. The internal IeDeliveryAdapter works on raw strings and ids instead, and most of
 * its calls return an HTTP status together with typed response bodies. Many client operations come
 * as a single-document and an array overload. Supplier and buyer ids are optional and default to
 * the empty string, and listing is paged with a status filter plus limit and offset.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Clients
{
    public interface IeDeliveryFactory
    {
        IeDeliveryClient Create(IeDeliveryClientSetup setup);
    }

    public interface IeDeliveryClient
    {
        /// <summary>
        /// These calls return nothing, so any outcome has to surface through the eDelivery objects,
        /// the passed IObjectSpace or an exception.
        /// </summary>
        void SendOutgoingDocument(eDelivery[] docs, IObjectSpace objectspace);
        void SendOutgoingDocument(eDelivery doc, IObjectSpace objectspace);
        /// <summary>
        /// Takes provider document ids, the same string form that GetIncomingDocumentList returns.
        /// </summary>
        void GetIncomingDocument(string[] docIds, IObjectSpace objectspace, string supplierId = "", string buyerId = "");
        void GetIncomingDocument(string docId, IObjectSpace objectspace, string supplierId = "", string buyerId = "");

        /// <summary>
        /// Both dates are nullable, and status is a plain int rather than one of the status enums.
        /// Limit and offset select the page of ids returned.
        /// </summary>
        string[] GetIncomingDocumentList(
                System.DateTime? startdate,
                System.DateTime? endDate,
                int status,
                int limit,
                int offset,
                string buyerId = ""
            );

        string[] GetOutgoingDocumentList(
                System.DateTime? startdate,
                System.DateTime? endDate,
                int status,
                int limit,
                int offset,
                string supplierId = ""
            );

        void GetDocumentStatus(eDelivery doc, IObjectSpace objectspace);
        void GetDocumentStatus(eDelivery[] docs, IObjectSpace objectspace);
        /// <summary>
        /// Takes the business-level eDeliveryStatusCode, while the adapter's SetDocumentStatus
        /// expects a DocumentStatusEnum and a date, so the two enums have to be mapped when calling
        /// across layers.
        /// </summary>
        void SetDocumentStatus(eDelivery doc, eDeliveryStatusCode status, IObjectSpace objectspace);
        void SetDocumentStatus(eDelivery[] docs, eDeliveryStatusCode status, IObjectSpace objectspace);
        /// <summary>
        /// Direction is the eDeliveryDirectionType enum here but a plain string in the adapter.
        /// </summary>
        string GetVisualisation(string docId, eDeliveryDirectionType direction, string supplierId = "", string buyerId = "");

        /// <summary>
        /// Both checks return only a bool, so no reason for a negative answer is passed back.
        /// </summary>
        bool CheckIdentifier(string supplierId = "", string Identifier = "");
        bool CheckServiceStatus(string supplierId = "");

        /// <summary>
        /// RecordDocument and ReportRejected follow the same single and array overload pattern as
        /// sending. At adapter level, recording answers with an EReportingReportDocumentResponse.
        /// </summary>
        void RecordDocument(eDelivery[] docs, IObjectSpace objectspace);
        void RecordDocument(eDelivery doc, IObjectSpace objectspace);
        void ReportRejected(eDelivery[] docs, IObjectSpace objectspace);
        void ReportRejected(eDelivery doc, IObjectSpace objectspace);
    }

    /// <summary>
    /// Unlike IeDeliverySetup, this carries the certificate as a byte array and adds a thumbprint
    /// field.
    /// </summary>
    public interface IeDeliveryClientSetup
    {
        eDeliveryProvider eDeliveryProvider { get; set; }
        string eDeliveryProviderUserName { get; set; }
        string eDeliveryProviderPassword { get; set; }
        string eDeliveryProviderCertificatePassword { get; set; }
        string eDeliveryProviderCertificateThumbprint { get; set; }
        byte[] eDeliveryProviderCertificate { get; set; }
        string eDeliveryProviderApiKey { get; set; }
        bool eDeliveryModeIsTest { get; set; }
    }

    /// <summary>
    /// Internal string-level counterpart of the client. The content, send, record and status calls
    /// each return a three-item tuple, while the checks and lists return a bool or an id array.
    /// </summary>
    internal interface IeDeliveryAdapter
    {
        bool CheckIdentifier(string supplierId = "", string Identifier = "");
        bool CheckServiceStatus(string supplierId = "");

        string[] GetIncomingDocumentList(
            System.DateTime? startdate,
            System.DateTime? endDate,
            int status,
            int limit,
            int offset,
            string buyerId
            = "");

        string[] GetOutgoingDocumentList(
                System.DateTime? startdate,
                System.DateTime? endDate,
                int status,
                int limit,
                int offset,
                string supplierId = ""
                );

        /// <summary>
        /// Item1 holds the HTTP status, Item2 the typed success response and Item3 the
        /// ErrorResponse.
        /// </summary>
        System.Tuple<System.Net.HttpStatusCode, DocumentGetResponse, ErrorResponse> GetContent(string docId, string direction = "", string supplierId = "", string buyerId = "");
        System.Tuple<System.Net.HttpStatusCode, DocumentStatusResponse, ErrorResponse> GetDocumentStatus(string direction, string id, string supplierId = "", string buyerId = "", string InvoiceId = "", System.DateTime? InvoiceDate = null);

        System.Tuple<System.Net.HttpStatusCode, DocumentSendResponse, ErrorResponse> SendDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "");
        System.Tuple<System.Net.HttpStatusCode, EReportingReportDocumentResponse, ErrorResponse> RecordDocument(string content, string supplierId = "", string buyerId = "", string InvoiceId = "");

        /// <summary>
        /// Needs an explicit date together with the DocumentStatusEnum value and the document id.
        /// </summary>
        System.Tuple<System.Net.HttpStatusCode, DocumentChangeStatusResponse, ErrorResponse> SetDocumentStatus(string direction, DocumentStatusEnum status, System.DateTime date, string id, string supplierId = "", string buyerId = "");
        System.Tuple<System.Net.HttpStatusCode, DocumentVisualizationResponse, ErrorResponse> GetVisualisation(string docId, string direction = "", string supplierId = "", string buyerId = "");
    }
}

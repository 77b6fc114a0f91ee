/*
 * Defines the e-reporting contracts, which mirror the eDelivery ones. A factory builds an
 * IeReportingClient from an IeReportingClientSetup, and the client sends, fetches, lists and sets
 * the status of eReporting objects inside an IObjectSpace. Unlike the eDelivery client, none of
 * its calls take supplier or buyer ids.
 */
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Clients
{
    public interface IeReportingFactory
    {
        IeReportingClient Create(IeReportingClientSetup setup);
    }
    public interface IeReportingClient
    {
        void SendOutgoingDocument(eReporting[] docs, IObjectSpace objectspace);
        void SendOutgoingDocument(eReporting doc, IObjectSpace objectspace);
        void GetIncomingDocument(string[] docIds, IObjectSpace objectspace);
        void GetIncomingDocument(string docId, IObjectSpace objectspace);

        string[] GetIncomingDocumentList(
                System.DateTime? startdate,
                System.DateTime? endDate,
                int status,
                int limit,
                int offset
            );

        string[] GetOutgoingDocumentList(
                System.DateTime? startdate,
                System.DateTime? endDate,
                int status,
                int limit,
                int offset
            );

        void GetDocumentStatus(eReporting doc, IObjectSpace objectspace);
        void GetDocumentStatus(eReporting[] docs, IObjectSpace objectspace);
        /// <summary>
        /// Status here uses eReportingStatusCode, a different enum from the eDeliveryStatusCode
        /// used by the eDelivery client, even though their members match.
        /// </summary>
        void SetDocumentStatus(eReporting doc, eReportingStatusCode status, IObjectSpace objectspace);
        void SetDocumentStatus(eReporting[] docs, eReportingStatusCode status, IObjectSpace objectspace);

        bool CheckIdentifier(string Identifier);
        /// <summary>
        /// The oib parameter defaults to the empty string, and the answer comes back as an
        /// AmsCheckResponse rather than a bool.
        /// </summary>
        AmsCheckResponse GetAmsRecord(string oib = "");
        bool CheckServiceStatus();
    }

    public interface IeReportingClientSetup
    {
        /// <summary>
        /// The provider is typed as eDeliveryProvider, so both channels choose from the same
        /// provider list. The certificate is raw bytes with no thumbprint field.
        /// </summary>
        eDeliveryProvider eReportingProvider { get; set; }
        string eReportingProviderUserName { get; set; }
        string eReportingProviderPassword { get; set; }
        string eReportingProviderCertificatePassword { get; set; }
        byte[] eReportingProviderCertificate { get; set; }
        string eReportingProviderApiKey { get; set; }
        bool eReportingModeIsTest { get; set; }
    }
}

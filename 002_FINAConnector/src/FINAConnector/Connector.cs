/*
 * Holds one client certificate and a test-or-production switch, both set by Setup, and turns each
 * public operation into a request message for FINA's PKI or e-invoice web service. Each operation
 * goes through PKI or WEB, which build a fresh client from GetSetup for the matching address and
 * run the call in Call, closing or aborting that client afterwards. Setup must come before any
 * service call, since GetSetup hands over whatever certificate field is there. The erpID field is
 * shared state: PKIEcho, PKIGetOutgoingInvoiceStatus and WEBEcho store it, and SendInvoice and
 * SendInvoiceReporting send the stored value. SignInvoice does not use Setup's certificate; it
 * takes its own.
 */
using B2GSendInvoicePKIClient;
using B2GSendInvoicePKIClient.Operations.PKI;
using FINAConnector.Helpers.Operations.WEB;
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml;

namespace FINAConnector
{
    /// <summary>
    /// FINA e-invoice connector: sends signed UBL invoices through the PKI service and reads and
    /// changes invoices and their statuses through the e-invoice web service, as the client
    /// certificate given to Setup.
    /// </summary>
    public class Connector
    {
        // Service addresses: the appSettings of the application's config may point them elsewhere.
        public static string PKITestUrl = Setting("FinaPKITestUrl", "https://prezdigitalneusluge.fina.hr/SendB2BOutgoingInvoicePKIWebService/services/SendB2BOutgoingInvoicePKIWebService");
        /// <summary>
        /// These fields are static and writable, and PKI and WEB read them on every call, so
        /// changing one affects all later calls of every Connector instance.
        /// </summary>
        public static string PKIProductionUrl = Setting("FinaPKIProductionUrl", "https://webservisi.fina.hr/SendB2BOutgoingInvoicePKIWebService/services/SendB2BOutgoingInvoicePKIWebService");
        public static string WEBTestUrl = Setting("FinaWEBTestUrl", "https://prezdigitalneusluge.fina.hr/B2BFinaInvoiceWebService/services/B2BFinaInvoiceWebService");
        public static string WEBProductionUrl = Setting("FinaWEBProductionUrl", "https://webservisi.fina.hr/B2BFinaInvoiceWebService/services/B2BFinaInvoiceWebService");

        /// <summary>
        /// Set only by Setup; a second Setup replaces it, and both services use it.
        /// </summary>
        private X509Certificate2 certificate;
        /// <summary>
        /// Chooses the test or production address in PKI and WEB, and the last argument GetSetup
        /// passes to ClientSetup.
        /// </summary>
        private bool testMode;

        // ERP id sent in the PKI headers: the last one a call was given.
        private string erpID;

        /// <summary>
        /// The default is used only when the key is absent; a key present with an empty value
        /// yields that empty string.
        /// </summary>
        private static string Setting(string key, string value) => ConfigurationManager.AppSettings[key] ?? value;

        public void Setup(string thumbprint, StoreLocation storeLocation, bool testMode)
        {
            using (var store = new X509Store(StoreName.My, storeLocation))
            {
                store.Open(OpenFlags.ReadOnly);
                // The thumbprint is normalised by removing spaces and upper-casing, so "ab 12 cd"
                // is searched as "AB12CD"; other separators stay. Passing false means invalid or
                // expired certificates also match.
                var found = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint.Replace(" ", string.Empty).ToUpperInvariant(), false);
                if (found.Count == 0)
                    throw new InvalidOperationException($"Certificate {thumbprint} not found in {storeLocation}");
                // With several matches, the first in the store's order is taken.
                certificate = found[0];
            }
            // Assigned only after a certificate was found, so a throw leaves the previous
            // certificate and mode unchanged.
            this.testMode = testMode;
        }

        public void Setup(byte[] certificateData, string password, bool testMode)
        {
            // Bad data or a wrong password makes the constructor throw before either field
            // changes.
            certificate = new X509Certificate2(certificateData, password, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            this.testMode = testMode;
        }

        /// <summary>
        /// The root name is read before signing, so input that is not XML throws before the signer
        /// is built.
        /// </summary>
        public byte[] SignInvoice(byte[] invoice, byte[] certificateData, string password) =>
            new UBLSigner(certificateData, password, RootName(invoice)).SignUBLDocument(invoice);

        public byte[] SignInvoice(byte[] invoice, string thumbprint, StoreLocation storeLocation) =>
            new UBLSigner(thumbprint, storeLocation, RootName(invoice)).SignUBLDocument(invoice);

        public Fina.B2B.PKI.EchoAckMsg PKIEcho(string supplierID, string echo, string erpID)
        {
            // Kept for later SendInvoice and SendInvoiceReporting calls, which take no ERP id of
            // their own.
            this.erpID = erpID;
            return PKI(client => client.echo(new Fina.B2B.PKI.EchoMsg
            {
                HeaderSupplier = SendInvoiceOperation.GetHeader(supplierID, "9999", erpID),
                Data = new Fina.B2B.PKI.EchoMsgData { EchoData = new Fina.B2B.PKI.EchoMsgDataEchoData { Echo = echo } }
            }));
        }

        public Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusAckMsg PKIGetOutgoingInvoiceStatus(string supplierID, string supplierInvoiceID, string invoiceYear, string erpID)
        {
            this.erpID = erpID;
            return PKI(client => client.getB2BOutgoingInvoiceStatus(new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsg
            {
                HeaderSupplier = SendInvoiceOperation.GetHeader(supplierID, "9105", erpID),
                Data = new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsgData
                {
                    B2BOutgoingInvoiceStatus = new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsgDataB2BOutgoingInvoiceStatus { SupplierInvoiceID = supplierInvoiceID, InvoiceYear = invoiceYear }
                }
            }));
        }

        /// <summary>
        /// Sends the erpID stored by the last echo or status call; it is null if none has run on
        /// this instance.
        /// </summary>
        public Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsg SendInvoice(string supplierID, string buyerID, string supplierInvoiceID, byte[] signedInvoice) =>
            PKI(client => client.sendB2BOutgoingInvoice(SendInvoiceOperation.GetSendInvoiceMsg(supplierID, buyerID, supplierInvoiceID, signedInvoice, erpID)));

        public Fina.B2B.PKI.SendB2BOutgoingInvoiceReportingAckMsg SendInvoiceReporting(string supplierID, string buyerID, string supplierInvoiceID, byte[] signedInvoice) =>
            PKI(client => client.sendB2BOutgoingInvoiceReporting(SendInvoiceOperation.GetSendInvoiceReportingMsg(supplierID, buyerID, supplierInvoiceID, signedInvoice, erpID)));

        public Fina.B2B.Invoice.EchoBuyerAckMsg WEBEcho(string buyerID, string echo, string erpID)
        {
            // Stored although the web echo message is built without it, so later PKI sends use
            // this value.
            this.erpID = erpID;
            return WEB(client => client.echo(EchoOperation.GetEchoMsg(buyerID, echo)));
        }

        /// <summary>The incoming invoice with this id, as a one-entry list with its status.</summary>
        public Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg WEBgetB2BIncomingInvoiceStatus(string buyerID, string invoiceID) =>
            WEB(client => client.getB2BIncomingInvoiceList(GetB2BIncomingInvoiceList.GetGetB2BIncomingInvoiceListMsg(buyerID, invoiceID)));

        public Fina.B2B.Invoice.GetB2BIncomingInvoiceListAckMsg WEBgetB2BIncomingInvoiceList(string buyerID, DateTime startDate, DateTime endDate) =>
            WEB(client => client.getB2BIncomingInvoiceList(GetB2BIncomingInvoiceList.GetGetB2BIncomingInvoiceListMsg(buyerID, startDate, endDate)));

        public Fina.B2B.Invoice.GetB2BIncomingInvoiceAckMsg WEBgetB2BIncomingInvoice(string buyerID, string invoiceID) =>
            WEB(client => client.getB2BIncomingInvoice(GetB2BIncomingInvoice.GetGetB2BIncomingInvoiceMsg(buyerID, invoiceID)));

        public Fina.B2B.Invoice.GetB2BOutgoingInvoiceListAckMsg WEBgetB2BOutgoingInvoiceList(string supplierID, DateTime startDate, DateTime endDate) =>
            WEB(client => client.getB2BOutgoingInvoiceList(GetB2BOutgoingInvoiceList.GetGetB2BOutgoingInvoiceMsg(supplierID, startDate, endDate)));

        public Fina.B2B.Invoice.GetB2BOutgoingInvoiceAckMsg WEBgetB2BOutgoingInvoice(string supplierID, string invoiceID) =>
            WEB(client => client.getB2BOutgoingInvoice(GetB2BOutgoingInvoice.GetGetB2BOutgoingInvoiceMsg(supplierID, invoiceID)));

        /// <summary>Status is a status code name (e.g. PAYMENT_FULFILLED); other text throws.</summary>
        public Fina.B2B.Invoice.ChangeB2BOutgoingInvoiceStatusAckMsg WEBchangeB2BOutgoingInvoiceStatus(string supplierID, string invoiceID, string status, decimal payedAmount, DateTime payedDate) =>
            WEB(client => client.changeB2BOutgoingInvoiceStatus(ChangeB2BOutgoingInvoiceStatus.GetChangeB2BOutgoingInvoiceStatusMsg(supplierID, invoiceID,
                (Fina.B2B.Invoice.OutgoingInvoiceStatusTypeStatusCode)Enum.Parse(typeof(Fina.B2B.Invoice.OutgoingInvoiceStatusTypeStatusCode), status), payedAmount, payedDate)));

        /// <summary>Status and reason are code names (e.g. APPROVED, OTHER_REASON); an empty reason is left out.</summary>
        public Fina.B2B.Invoice.ChangeB2BIncomingInvoiceStatusAckMsg WEBchangeB2BIncomingInvoiceStatus(string buyerID, string invoiceID, string status, string reason, string note) =>
            WEB(client => client.changeB2BIncomingInvoiceStatus(ChangeB2BIncomingInvoiceStatus.GetChangeB2BIncomingInvoiceStatusMsg(buyerID, invoiceID,
                (Fina.B2B.Invoice.InvoiceStatusTypeStatusCode)Enum.Parse(typeof(Fina.B2B.Invoice.InvoiceStatusTypeStatusCode), status),
                !string.IsNullOrEmpty(reason),
                string.IsNullOrEmpty(reason) ? Fina.B2B.Invoice.InvoiceStatusTypeCodeReason.OTHER_REASON : (Fina.B2B.Invoice.InvoiceStatusTypeCodeReason)Enum.Parse(typeof(Fina.B2B.Invoice.InvoiceStatusTypeCodeReason), reason),
                note)));

        public Fina.B2B.Invoice.GetReceiverListAckMsg WEBgetReceiverList(string supplierID, string oib) =>
            WEB(client => client.getReceiverList(GetReceiverList.GetGetReceiverListMsg(supplierID, oib)));

        /// <summary>
        /// A new ClientSetup is made for every call; its third argument is always null.
        /// </summary>
        private ClientSetup GetSetup(string endpoint) => new ClientSetup(endpoint, certificate, null, testMode ? "e-invoice" : "e-Račun");

        /// <summary>
        /// No client is reused: each operation creates one and Call ends it.
        /// </summary>
        private T PKI<T>(Func<Fina.B2B.PKI.FinaInvoiceB2BPKIPortTypeClient, T> call) =>
            Call(FinaClientFactoryPKI.Create(GetSetup(testMode ? PKITestUrl : PKIProductionUrl)), call);

        private T WEB<T>(Func<Fina.B2B.Invoice.FinaInvoiceB2BPortTypeClient, T> call) =>
            Call(FinaClientFactoryWEB.Create(GetSetup(testMode ? WEBTestUrl : WEBProductionUrl)), call);

        /// <summary>
        /// Makes the call without the caller's synchronization context: Mono's HTTP channel finishes a
        /// request through that context, which a WinForms action's UI thread, blocked here, never runs.
        /// </summary>
        private static T Call<TClient, T>(TClient client, Func<TClient, T> call) where TClient : ICommunicationObject
        {
            // The current context is saved so the finally block can put it back.
            var context = System.Threading.SynchronizationContext.Current;
            // With no context, the channel's completion runs without the blocked UI thread.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                // Close is inside the try, so a failure while closing is handled like a failed
                // call.
                var result = call(client);
                client.Close();
                // The result is returned only after a successful Close.
                return result;
            }
            catch
            {
                // Abort runs on any exception, including one thrown by Close, and the original
                // exception is rethrown, so a result already received is lost.
                client.Abort();
                throw;
            }
            finally { System.Threading.SynchronizationContext.SetSynchronizationContext(context); }
        }

        /// <summary>The root element's name as written (Invoice, CreditNote), which UBLSigner signs.</summary>
        private static string RootName(byte[] document)
        {
            // The stream is read from its start; a document with no element makes the reader
            // throw.
            using (var reader = XmlReader.Create(new MemoryStream(document)))
            {
                // Skips the declaration, comments and whitespace up to the root element.
                reader.MoveToContent();
                // Name includes any prefix, so a root written as "ubl:Invoice" is returned as
                // "ubl:Invoice".
                return reader.Name;
            }
        }
    }
}

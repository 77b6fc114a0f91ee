/*
 * Runs the invoice Connector against a local FinaServer. The constructor starts the server on a
 * free port, points the connector's static PKI and WEB test URLs at the server's two service
 * paths, and sets the connector up with the test PFX. Every connector answer goes through Logged
 * before its fields are checked. Signed fills the UBL template with an invoice number and signs
 * it. One test follows a signed invoice through sending, lists, fetches and status changes;
 * another sends a signed invoice edited afterwards; the last only deserialises a status request.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Fina.B2B.Invoice;
using FINAConnector;
using FINAConnector.Helpers.Operations.XML;
using lit.Servers;
using Xunit;
using PKI = Fina.B2B.PKI;

namespace lit.Tests
{
    /// <summary>The FINA connector against the local FINA server, called as eDeliveryFinaAdapter calls it.</summary>
    public class FinaConnectorTests : IDisposable
    {
        /// <summary>
        /// Supplier and Buyer are passed as the party to almost every call, and the buyer's digits
        /// also go to WEBgetReceiverList.
        /// </summary>
        const string Supplier = "9934:12345678901", Buyer = "9934:98765432109", ErpId = "8400084";
        /// <summary>
        /// UBL invoice template whose only placeholder, {0}, is the invoice ID; the supplier
        /// CompanyID is fixed.
        /// </summary>
        const string Invoice = "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\" xmlns:cac=\"urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2\">\n  <cbc:ID>{0}</cbc:ID>\n  <cbc:IssueDate>2026-12-14</cbc:IssueDate>\n  <cac:AccountingSupplierParty><cac:Party><cac:PartyTaxScheme><cbc:CompanyID>HR12345678901</cbc:CompanyID></cac:PartyTaxScheme></cac:Party></cac:AccountingSupplierParty>\n</Invoice>";

        readonly FinaServer server = new FinaServer();
        readonly Connector connector = new Connector();
        /// <summary>
        /// The PFX bytes are read once per instance and used both for Setup and for every
        /// signature.
        /// </summary>
        readonly byte[] pfx = File.ReadAllBytes(TestCertificate.PfxPath);

        public FinaConnectorTests()
        {
            server.Start(LocalServer.FreePort());
            // These URLs are static and each instance rewrites them for its own server. The
            // assembly's disabled test parallelization keeps two instances from overwriting each
            // other's URLs.
            Connector.PKITestUrl = server.BaseUrl + "SendB2BOutgoingInvoicePKIWebService";
            Connector.WEBTestUrl = server.BaseUrl + "B2BFinaInvoiceWebService";
            connector.Setup(pfx, TestCertificate.Password, true);
        }

        public void Dispose() => server.Stop();

        // The adapter writes every answer out with XmlSerializerHelper before reading it.
        static T Logged<T>(T ack)
        {
            // FinaNs.For<T>() supplies the namespaces for T. The test fails if serialisation
            // yields an empty result.
            Assert.NotEmpty(XmlSerializerHelper.Serialize(ack, FinaNs.For<T>()));
            return ack;
        }

        /// <summary>
        /// Signs with the same PFX and password that the connector was set up with.
        /// </summary>
        byte[] Signed(string number) => connector.SignInvoice(Encoding.UTF8.GetBytes(string.Format(Invoice, number)), pfx, TestCertificate.Password);

        [Fact]
        public void SentInvoiceIsListedFetchedAndItsStatusChangedAndReadBack()
        {
            Assert.Equal(10, Logged(connector.PKIEcho(Supplier, "", ErpId)).MessageAck.AckStatusCode);
            // The WEB echo must return the data it was given.
            Assert.Equal("hello", Logged(connector.WEBEcho(Supplier, "hello", ErpId)).EchoData.Echo);

            var signed = Signed("7-1-1");
            var sent = Logged(connector.SendInvoice(Supplier, Buyer, "7-1-1", signed));
            Assert.Equal(10, sent.MessageAck.AckStatusCode);
            // The cast throws if the server put an incorrect-invoice item here instead of the
            // correct one that carries the assigned InvoiceID.
            var id = ((PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingCorrectB2BOutgoingInvoice)sent.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item).InvoiceID;

            // The invoice must appear by its id in both the supplier's outgoing list and the
            // buyer's incoming list.
            var outgoing = Logged(connector.WEBgetB2BOutgoingInvoiceList(Supplier, DateTime.MinValue, DateTime.MinValue));
            Assert.Contains(id, ((GetB2BOutgoingInvoiceListAckMsgB2BOutgoingInvoiceList)outgoing.Item).B2BOutgoingInvoice.Select(x => x.InvoiceID));
            var incoming = Logged(connector.WEBgetB2BIncomingInvoiceList(Buyer, DateTime.Today, DateTime.MinValue));
            Assert.Contains(id, ((GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList)incoming.Item).B2BIncomingInvoice.Select(x => x.InvoiceID));
            Assert.Equal(10, Logged(connector.WEBgetReceiverList(Supplier, "98765432109")).MessageAck.AckStatusCode);

            var fetched = Logged(connector.WEBgetB2BIncomingInvoice(Buyer, id));
            // Both the incoming and the outgoing fetch must return envelope bytes equal to the
            // signed bytes.
            Assert.Equal(signed, ((GetB2BIncomingInvoiceAckMsgB2BIncomingInvoice)fetched.Item).IncomingInvoiceEnvelope.Item);
            Assert.Equal(signed, ((GetB2BOutgoingInvoiceAckMsgB2BOutgoingInvoice)Logged(connector.WEBgetB2BOutgoingInvoice(Supplier, id)).Item).OutgoingInvoiceEnvelope.Item);

            Assert.Equal(10, Logged(connector.WEBchangeB2BIncomingInvoiceStatus(Buyer, id, "APPROVED", "OTHER_REASON", "")).MessageAck.AckStatusCode);
            // Each status change is checked by reading it back. The incoming APPROVED status comes
            // from the single listed invoice.
            var status = Logged(connector.WEBgetB2BIncomingInvoiceStatus(Buyer, id));
            Assert.Equal(InvoiceStatusTypeStatusCode.APPROVED, ((GetB2BIncomingInvoiceListAckMsgB2BIncomingInvoiceList)status.Item).B2BIncomingInvoice.Single().InvoiceStatus.StatusCode);

            Assert.Equal(10, Logged(connector.WEBchangeB2BOutgoingInvoiceStatus(Supplier, id, "PAYMENT_FULFILLED", decimal.Zero, DateTime.MinValue)).MessageAck.AckStatusCode);
            // The outgoing status is looked up by supplier invoice number and year, and
            // PAYMENT_FULFILLED must be the newest entry by StatusTimestamp.
            var outgoingStatus = Logged(connector.PKIGetOutgoingInvoiceStatus(Supplier, "7-1-1", "2026", ErpId)).B2BOutgoingInvoiceStatus;
            Assert.Equal(id, outgoingStatus.InvoiceID);
            Assert.Equal(PKI.DocumentStatusTypeStatusCode.PAYMENT_FULFILLED, outgoingStatus.DocumentStatus.OrderByDescending(x => x.StatusTimestamp).First().StatusCode);
        }

        [Fact]
        public void InvoiceChangedAfterSigningIsRefusedAndNotStored()
        {
            // The signed bytes are edited to a new number and sent under it. The send itself is
            // acknowledged, but its processing item is the incorrect-invoice type with error code
            // 13, and no status exists for that number afterwards.
            var tampered = Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(Signed("8-1-1")).Replace("8-1-1", "9-1-1"));
            var sent = Logged(connector.SendInvoice(Supplier, Buyer, "9-1-1", tampered));
            Assert.Equal(10, sent.MessageAck.AckStatusCode);
            var error = Assert.IsType<PKI.SendB2BOutgoingInvoiceAckMsgB2BOutgoingInvoiceEnvelopeB2BOutgoingInvoiceProcessingIncorrectB2BOutgoingInvoice>(sent.B2BOutgoingInvoiceEnvelope.B2BOutgoingInvoiceProcessing.Item);
            Assert.Equal("13", error.ErrorCode);
            Assert.Null(Logged(connector.PKIGetOutgoingInvoiceStatus(Supplier, "9-1-1", "2026", ErpId)).B2BOutgoingInvoiceStatus);
        }

        [Fact]
        public void StatusRequestCarriesADocumentCurrencyCode()
        {
            // A status request that includes DocumentCurrencyCode must deserialise into the PKI
            // type, and the code's ToString must give back EUR.
            const string xml = "<GetB2BOutgoingInvoiceStatusMsg xmlns=\"http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1\"><Data><B2BOutgoingInvoiceStatus>" +
                "<SupplierInvoiceID>7-1-1</SupplierInvoiceID><InvoiceYear>2026</InvoiceYear><DocumentCurrencyCode>EUR</DocumentCurrencyCode></B2BOutgoingInvoiceStatus></Data></GetB2BOutgoingInvoiceStatusMsg>";
            var m = (PKI.GetB2BOutgoingInvoiceStatusMsg)new System.Xml.Serialization.XmlSerializer(typeof(PKI.GetB2BOutgoingInvoiceStatusMsg)).Deserialize(new StringReader(xml));
            Assert.Equal("EUR", m.Data.B2BOutgoingInvoiceStatus.DocumentCurrencyCode.ToString());
        }
    }
}

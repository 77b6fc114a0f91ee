/*
 * Two classes hold the settings for a demo service environment and a production one, and build
 * SOAP clients from them. Each public method first builds a ClientSetup from an endpoint, a client
 * certificate, a server certificate read from file and a name string. It then creates a client
 * through FinaClientFactoryPKI or FinaClientFactoryWEB and sends one message: an echo, a status
 * query, a receiver lookup or an invoice. Each header gets a fresh Guid as MessageID, so no two
 * calls share an ID. Signing reuses the same client certificate as the transport setup.
 */
using Fina.B2B.Invoice;
using System;
using System.ServiceModel;
using System.Xml.Serialization;

namespace FINAConnector
{

    /// <summary>
    /// Settings live only in static fields. Each call re-reads both certificate files, because
    /// every method builds a new client from LoadPKISetup or LoadInvoiceSetup.
    /// </summary>
    public class TestDemoFactory
    {
        /// <summary>
        /// The file is opened with certpwd by LoadClientCertificate. The same certificate is used
        /// for the client setup and for signing in SignInvoice.
        /// </summary>
        private static string certpath = @"c:\test\cert\FINADemo_cyrilio.pfx";
        private static string certpwd = "CERT_PASSWORD";
        /// <summary>
        /// Read on every LoadInvoiceSetup or LoadPKISetup call and passed to ClientSetup as its
        /// third argument.
        /// </summary>
        private static string srvcertpath = @"c:\test\cert\certificate.der";
        /// <summary>
        /// Goes into ERPID of every PKI header and into GetSendInvoiceMsg, so changing it changes
        /// both echo and send traffic.
        /// </summary>
        private static string erpid = "ERP_ID";
        /// <summary>
        /// Sent as SupplierID in PKI headers and also as BuyerID in the invoice-service echo.
        /// </summary>
        private static string supplierId = "9934:00097515767";

        /// <summary>
        /// Used only by LoadPKISetup.
        /// </summary>
        private static string endpointaddressPKI = "https://prezdigitalneusluge.fina.hr/SendB2BOutgoingInvoicePKIWebService/services/SendB2BOutgoingInvoicePKIWebService";
        /// <summary>
        /// Used only by LoadInvoiceSetup.
        /// </summary>
        private static string endpointaddressInvoice = "https://prezdigitalneusluge.fina.hr/B2BFinaInvoiceWebService/services/B2BFinaInvoiceWebService";


        /// <summary>
        /// Passes the arguments plus erpid to GetSendInvoiceMsg and returns the service's ack
        /// object unchanged.
        /// </summary>
        public Fina.B2B.PKI.SendB2BOutgoingInvoiceAckMsg SendInvoice(string supplierID, string buyerID, string supplierInvoiceID, byte[] invoice)
        {
            var fc = FinaClientFactoryPKI.Create(LoadPKISetup());
            // The behavior has to be added before the first service call, because the channel is
            // built at that point.
            fc.Endpoint.EndpointBehaviors.Add(new RawSoapBehavior());

            Fina.B2B.PKI.SendB2BOutgoingInvoiceMsg message = new Fina.B2B.PKI.SendB2BOutgoingInvoiceMsg();
            message.Data = new Fina.B2B.PKI.SendB2BOutgoingInvoiceMsgData();
            message.Data.B2BOutgoingInvoiceEnvelope = new Fina.B2B.PKI.SendB2BOutgoingInvoiceMsgDataB2BOutgoingInvoiceEnvelope();

            // The message actually sent is the one returned by GetSendInvoiceMsg.
            var aaa = fc.sendB2BOutgoingInvoice(B2GSendInvoicePKIClient.Operations.PKI.SendInvoiceOperation
                .GetSendInvoiceMsg(supplierID, buyerID, supplierInvoiceID, invoice, erpid));

            return aaa;
        }

        /// <summary>
        /// Encodes the text as UTF-8 and hands it to UBLSigner with the root name "Invoice". The
        /// signing key always comes from LoadClientCertificate.
        /// </summary>
        public byte[] SignInvoice(string data, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = null)
        {
            var signer = new B2GSendInvoicePKIClient.UBLSigner(LoadClientCertificate(), "Invoice");
            return signer.SignUBLDocument(System.Text.Encoding.UTF8.GetBytes(data));
        }
        /// <summary>
        /// Same signer as the string overload but without conversion, so UTF-8 bytes of the same
        /// text give the same input to SignUBLDocument.
        /// </summary>
        public byte[] SignInvoice(byte[] data, System.Security.Cryptography.X509Certificates.X509Certificate2 certificate = null)
        {
            var signer = new B2GSendInvoicePKIClient.UBLSigner(LoadClientCertificate(), "Invoice");
            return signer.SignUBLDocument(data);
        }


        /// <summary>
        /// Round-trip check on the PKI service: sends "hello" under a new MessageID and returns the
        /// ack for the caller to inspect.
        /// </summary>
        public Fina.B2B.PKI.EchoAckMsg TestFinaB2BPKIEcho()
        {
            var clientPKI = FinaClientFactoryPKI.Create(LoadPKISetup());
            var echo = new Fina.B2B.PKI.EchoMsg
            {
                HeaderSupplier = new Fina.B2B.PKI.HeaderSupplierType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierId,
                    MessageType = "9999",
                    ERPID = erpid
                },
                Data = new Fina.B2B.PKI.EchoMsgData
                {
                    EchoData = new Fina.B2B.PKI.EchoMsgDataEchoData
                    {
                        Echo = "hello"
                    },
                },
            };
            return clientPKI.echo(echo);
        }

        /// <summary>
        /// Queries one fixed invoice: the SupplierInvoiceID and InvoiceYear literals below must be
        /// edited to ask about another.
        /// </summary>
        public Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusAckMsg TestFinaB2BPKI_getB2BOutgoingInvoiceStatus()
        {
            var clientPKI = FinaClientFactoryPKI.Create(LoadPKISetup());
            var status = new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsg
            {
                HeaderSupplier = new Fina.B2B.PKI.HeaderSupplierType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    MessageType = "9999",
                    SupplierID = supplierId,
                    ERPID = erpid
                },
                Data = new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsgData
                {
                    B2BOutgoingInvoiceStatus = new Fina.B2B.PKI.GetB2BOutgoingInvoiceStatusMsgDataB2BOutgoingInvoiceStatus
                    {
                        SupplierInvoiceID = "52-1-1",
                        InvoiceYear = "2025"
                    },
                },
            };
            return clientPKI.getB2BOutgoingInvoiceStatus(status);
        }

        /// <summary>
        /// Echo against the invoice service; nothing is returned, so success means only that no
        /// exception was thrown.
        /// </summary>
        public void TestFinaB2BInvoiceEcho()
        {
            var clientInvoice = FinaClientFactoryWEB.Create(LoadInvoiceSetup());

            var echowb = new Fina.B2B.Invoice.EchoBuyerMsg
            {
                HeaderBuyer = new Fina.B2B.Invoice.HeaderBuyerType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = supplierId,                           // UID_PRIMATELJ
                    MessageType = "9999"
                },
                Data = new Fina.B2B.Invoice.EchoBuyerMsgData
                {
                    EchoData = new Fina.B2B.Invoice.EchoBuyerMsgDataEchoData
                    {
                        Echo = "hello"
                    }
                },
            };

            // Reading EchoData.Echo forces the response to contain EchoData; a null ack or null
            // EchoData ends in a NullReferenceException.
            _ = clientInvoice.echo(echowb).EchoData.Echo;
        }

        //certificate properties

        public ClientSetup LoadInvoiceSetup() => new ClientSetup(endpointaddressInvoice, LoadClientCertificate(), new System.Security.Cryptography.X509Certificates.X509Certificate2(srvcertpath), "e-invoice");
        /// <summary>
        /// Differs from LoadInvoiceSetup only in the endpoint; both share the certificates and the
        /// name string.
        /// </summary>
        public ClientSetup LoadPKISetup() => new ClientSetup(endpointaddressPKI, LoadClientCertificate(), new System.Security.Cryptography.X509Certificates.X509Certificate2(srvcertpath), "e-invoice");
        /// <summary>
        /// Exportable lets the private key be exported. PersistKeySet keeps the key after the
        /// object is released. MachineKeySet puts it in the machine key store rather than the user
        /// profile.
        /// </summary>
        internal static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadClientCertificate() => new System.Security.Cryptography.X509Certificates.X509Certificate2(certpath, certpwd, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet);

    }

    /// <summary>
    /// Production counterpart with its own static settings. Every client it creates gets
    /// Helpers.InspectorBehavior attached before any call.
    /// </summary>
    public class TestProdFactory
    {
        private static string certpath = @"c:\test\cert\valvovan.p12";
        private static string certpwd = "CERT_PASSWORD";
        private static string srvcertpath = @"c:\test\cert\e-Račun.cer";
        private static string erpid = "ERP_ID";
        private static string supplierId = "9934:00000000000";

        private static string endpointaddressPKI = "https://webservisi.fina.hr/SendB2BOutgoingInvoicePKIWebService/services/SendB2BOutgoingInvoicePKIWebService";
        private static string endpointaddressInvoice = "https://webservisi.fina.hr/B2BFinaInvoiceWebService/services/B2BFinaInvoiceWebService";

        public Fina.B2B.PKI.EchoAckMsg TestFinaB2BPKIEcho()
        {
            var clientPKI = FinaClientFactoryPKI.Create(LoadPKISetup());
            // Added before the echo call so the inspector is part of the channel when it is built.
            clientPKI.Endpoint.EndpointBehaviors.Add(new FINAConnector.Helpers.InspectorBehavior());

            var echo = new Fina.B2B.PKI.EchoMsg
            {
                HeaderSupplier = new Fina.B2B.PKI.HeaderSupplierType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    SupplierID = supplierId,
                    MessageType = "9999",
                    ERPID = erpid
                },
                Data = new Fina.B2B.PKI.EchoMsgData
                {
                    EchoData = new Fina.B2B.PKI.EchoMsgDataEchoData
                    {
                        Echo = "hello"
                    },
                },
            };
            // Returns the ack unchanged; any SOAP fault surfaces as an exception from this call.
            return clientPKI.echo(echo);
        }

        public void TestFinaB2BInvoiceEcho()
        {
            var clientInvoice = FinaClientFactoryWEB.Create(LoadInvoiceSetup());
            // Same ordering rule as in the PKI echo: attach the behavior, then call.
            clientInvoice.Endpoint.EndpointBehaviors.Add(new FINAConnector.Helpers.InspectorBehavior());

            var echowb = new Fina.B2B.Invoice.EchoBuyerMsg
            {
                HeaderBuyer = new Fina.B2B.Invoice.HeaderBuyerType
                {
                    MessageID = Guid.NewGuid().ToString(),
                    BuyerID = supplierId,                           // UID_PRIMATELJ
                    MessageType = "9999"
                },
                Data = new Fina.B2B.Invoice.EchoBuyerMsgData
                {
                    EchoData = new Fina.B2B.Invoice.EchoBuyerMsgDataEchoData
                    {
                        Echo = "hello"
                    }
                },
            };

            // As in the demo echo, the value is discarded and only the response's shape is
            // checked.
            _ = clientInvoice.echo(echowb).EchoData.Echo;
        }

        //podešavanje AMS
        public void TestCheckAMS(string oib)
        {
            var clientInvoice = FinaClientFactoryWEB.Create(LoadInvoiceSetup());
            clientInvoice.Endpoint.EndpointBehaviors.Add(new Helpers.InspectorBehavior());

            // Builds the request from this class's supplierId and the caller's oib.
            var mess = Helpers.Operations.WEB.GetReceiverList.GetGetReceiverListMsg(supplierId, oib);
            // Only AckStatusText is read and then dropped; a missing MessageAck throws.
            var check = clientInvoice.getReceiverList(mess).MessageAck.AckStatusText;
        }

        //certificate properties
        public ClientSetup LoadInvoiceSetup() => new ClientSetup(endpointaddressInvoice, LoadClientCertificate(), new System.Security.Cryptography.X509Certificates.X509Certificate2(srvcertpath), "e-Račun");
        /// <summary>
        /// The last argument, e-Račun here and e-invoice in the demo class, is the only setup value
        /// that differs besides paths and endpoints.
        /// </summary>
        public ClientSetup LoadPKISetup() => new ClientSetup(endpointaddressPKI, LoadClientCertificate(), new System.Security.Cryptography.X509Certificates.X509Certificate2(srvcertpath), "e-Račun");
        /// <summary>
        /// Same key-storage flags as the demo loader, applied to this class's certificate file and
        /// password.
        /// </summary>
        internal static System.Security.Cryptography.X509Certificates.X509Certificate2 LoadClientCertificate() => new System.Security.Cryptography.X509Certificates.X509Certificate2(certpath, certpwd, System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.Exportable | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.PersistKeySet | System.Security.Cryptography.X509Certificates.X509KeyStorageFlags.MachineKeySet);
    }
}

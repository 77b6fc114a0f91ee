/*
 * Builds WCF clients for FINA's two e-invoice port types from one ClientSetup. Each factory asks
 * the setup for a binding, then for an address, then applies the setup's certificates to the new
 * client before returning it. Every client made from the same setup therefore shares the endpoint,
 * the security mode and the credentials. The endpoint's scheme decides the rest: "https:" gives
 * certificate-authenticated transport security and an optional DNS identity, and any other scheme
 * gives an unsecured SOAP 1.1 channel.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace FINAConnector
{
    /// <summary>
    /// Where and how a FINA client connects: the service address, the client certificate, FINA's
    /// server certificate and the name FINA's certificate is issued to.
    /// </summary>
    public class ClientSetup
    {
        private readonly string Endpoint;
        private readonly X509Certificate2 ClientCertificate;
        private readonly X509Certificate2 ServerCertificate;
        private readonly string DnsIdentity;

        /// <summary>
        /// No argument is checked. A null endpoint fails later with a NullReferenceException in
        /// CreateBinding or CreateAddress, while null certificates or a null identity are simply
        /// skipped.
        /// </summary>
        public ClientSetup(string endpoint, X509Certificate2 clientCertificate, X509Certificate2 serverCertificate, string dnsIdentity)
        {
            Endpoint = endpoint;
            ClientCertificate = clientCertificate;
            ServerCertificate = serverCertificate;
            DnsIdentity = dnsIdentity;
        }

        /// <summary>
        /// SOAP 1.1 over HTTPS with the client certificate; a plain http address (a local
        /// replacement) goes without transport security.
        /// </summary>
        internal Binding CreateBinding()
        {
            bool https = Endpoint.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            // The int.MaxValue limits lift the default size quotas, so replies that carry base64
            // invoice envelopes and PDFs are not rejected as too large.
            var binding = new BasicHttpBinding(https ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            if (https)
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Certificate;
            return binding;
        }

        internal EndpointAddress CreateAddress() =>
            Endpoint.StartsWith("https:", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(DnsIdentity)
                ? new EndpointAddress(new Uri(Endpoint), EndpointIdentity.CreateDnsIdentity(DnsIdentity))
                : new EndpointAddress(Endpoint);

        /// <summary>
        /// Must run before the client's first call, because the credentials become read-only once
        /// the channel opens. A null certificate leaves the client's own setting as it was.
        /// </summary>
        internal void Apply<TChannel>(ClientBase<TChannel> client) where TChannel : class
        {
            if (ClientCertificate != null)
                client.ClientCredentials.ClientCertificate.Certificate = ClientCertificate;
            if (ServerCertificate != null)
                client.ClientCredentials.ServiceCertificate.DefaultCertificate = ServerCertificate;
        }
    }

    public static class FinaClientFactoryPKI
    {
        public static Fina.B2B.PKI.FinaInvoiceB2BPKIPortTypeClient Create(ClientSetup setup)
        {
            var client = new Fina.B2B.PKI.FinaInvoiceB2BPKIPortTypeClient(setup.CreateBinding(), setup.CreateAddress());
            setup.Apply(client);
            return client;
        }
    }

    public static class FinaClientFactoryWEB
    {
        public static Fina.B2B.Invoice.FinaInvoiceB2BPortTypeClient Create(ClientSetup setup)
        {
            var client = new Fina.B2B.Invoice.FinaInvoiceB2BPortTypeClient(setup.CreateBinding(), setup.CreateAddress());
            setup.Apply(client);
            return client;
        }
    }
}

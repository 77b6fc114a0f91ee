/*
 * Builds HTTP POST requests to a customs G2B service and records both sides of the last exchange.
 * The doSet methods must run first, because Call reads the trader data and service address they
 * store, and uploads use the GS1 address and headers. Each action either wraps its parameters in a
 * SOAP 1.2 envelope through Call or, for uploads, posts the raw document bytes. Both paths end in
 * Post, which replaces the request and response properties and the status fields on every call,
 * whether the server answered or not.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;
using SBX509;

namespace customsg2bclient
{
    /// <summary>
    /// Calls the customs G2B web service: one SOAP 1.2 request for each RequestedAction, with the
    /// trader data, to the service address; uploads go to the upload (GS1) address as the document
    /// itself with the GS1 message headers. Keeps the last request and response (status line,
    /// headers, body).
    /// </summary>
    public class Connector
    {
        Uri serviceUrl;
        Uri serviceGS1Url;
        TraderData trader;
        Dictionary<string, string> gs1MsgHeaders = new Dictionary<string, string>();
        string serverStatusCode = "";
        string serverReasonPhrase = "";

        public TElX509Certificate SSLCert { get; set; }
        /// <summary>
        /// Replaced, not reset, by each Post, so a reference taken earlier keeps the previous
        /// exchange's data.
        /// </summary>
        public MemoryStream RequestBody { get; private set; } = new MemoryStream();
        public List<string> RequestHeaders { get; private set; } = new List<string>();
        public MemoryStream ResponseBody { get; private set; } = new MemoryStream();
        public List<string> ResponseHeaders { get; private set; } = new List<string>();

        /// <summary>
        /// The port must be numeric text, or int.Parse throws FormatException before anything is
        /// stored.
        /// </summary>
        public void doSetServiceData(string scheme, string host, string port, string path) { serviceUrl = new UriBuilder(scheme, host, int.Parse(port), path).Uri; }

        public void doSetServiceGS1Data(string scheme, string host, string port, string path) { serviceGS1Url = new UriBuilder(scheme, host, int.Parse(port), path).Uri; }

        public void doSetTraderData(string traderId, string appId, string traderAppId) { trader = new TraderData(traderId, appId, traderAppId, null); }

        /// <summary>
        /// A null dictionary becomes an empty one, so Post can always enumerate the headers.
        /// </summary>
        public void doSetGS1MsgHeaderData(Dictionary<string, string> headers) { gs1MsgHeaders = headers ?? new Dictionary<string, string>(); }

        public string getServerStatusCode() => serverStatusCode;

        public string getServerReasonPhrase() => serverReasonPhrase;

        public void doecho(string text) => Call(RequestedAction.echo, new XElement("Text", text));

        /// <summary>
        /// Reads from the stream's current position to its end and leaves the caller's stream open.
        /// </summary>
        public void dosendDocument(Stream document) => Call(RequestedAction.senddocument, new XElement("Document", Convert.ToBase64String(ReadAll(document))));

        public void dogetDocument(string docUuid) => Call(RequestedAction.getdocument, new XElement("DocUuid", docUuid));

        public void dogetSentDocument(string docUuid) => Call(RequestedAction.getsentdocument, new XElement("DocUuid", docUuid));

        /// <summary>Mode "N" lists the new messages, "A" all messages of the given document.</summary>
        public void dolistMsgBox(string docUuid, string mode) => Call(RequestedAction.listmsgbox, new XElement("DocUuid", docUuid), new XElement("Mode", mode));

        public void dolistSentDocuments() => Call(RequestedAction.listsentdocuments);

        public void doacknowledge(string docUuid, ref string status)
        {
            Call(RequestedAction.acknowledge, new XElement("DocUuid", docUuid));
            // Read after Call returns, so this is the HTTP status of this request, or empty when
            // no response arrived.
            status = serverStatusCode;
        }

        /// <summary>
        /// No SOAP envelope or trader data here: the document bytes are the body and the GS1
        /// entries become HTTP headers.
        /// </summary>
        public void douploadDocument(Stream document) => Post(serviceGS1Url, "application/xml", ReadAll(document), gs1MsgHeaders);

        void Call(RequestedAction action, params XElement[] parameters)
        {
            XNamespace soap = CustWs.SoapNs, types = CustWs.TypesNs;
            string operation = CustWs.Operations[action];
            // Only the operation element is namespaced. AppId, TraderId, TraderAppId and the
            // parameters have no namespace and serialize unqualified. The trader must have been
            // set by doSetTraderData, or this throws NullReferenceException.
            XElement envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", CustWs.SoapNs),
                new XElement(soap + "Header"),
                new XElement(soap + "Body",
                    new XElement(types + operation, new XAttribute(XNamespace.Xmlns + "ws", CustWs.TypesNs),
                        new XElement("AppId", trader.AppId), new XElement("TraderId", trader.TraderId), new XElement("TraderAppId", trader.TraderAppId),
                        parameters)));
            // XElement.ToString never writes an XML declaration, so one is prepended;
            // UTF8Encoding(false) keeps a byte-order mark out of the body.
            byte[] body = new UTF8Encoding(false).GetBytes("<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            // SOAP 1.2 carries the action as a content-type parameter, so no extra headers are
            // needed.
            Post(serviceUrl, "application/soap+xml; charset=utf-8; action=\"" + operation + "\"", body, new Dictionary<string, string>());
        }

        void Post(Uri url, string contentType, byte[] body, Dictionary<string, string> headers)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType;
            foreach (var header in headers)
                request.Headers[header.Key] = header.Value;
            // The client certificate is attached only for https addresses.
            if (SSLCert != null && url.Scheme == Uri.UriSchemeHttps)
                request.ClientCertificates.Add(SSLCert.Certificate);

            // Built before sending. Host is not yet in request.Headers at this point, so it is
            // added by hand.
            RequestHeaders = new List<string> { string.Format("POST {0} HTTP/1.1", url.PathAndQuery), "Host: " + url.Authority, "Content-Type: " + contentType };
            // Content-Type is already in request.Headers once ContentType is set, so it is
            // filtered out to avoid listing it twice.
            RequestHeaders.AddRange(request.Headers.AllKeys.Where(k => k != "Content-Type").Select(k => k + ": " + request.Headers[k]));
            RequestBody = new MemoryStream(body);
            ResponseHeaders = new List<string>();
            ResponseBody = new MemoryStream();

            HttpWebResponse response;
            try
            {
                using (Stream stream = request.GetRequestStream())
                    stream.Write(body, 0, body.Length);
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e) when (e.Response != null)
            {
                response = (HttpWebResponse)e.Response;
            }
            catch (WebException e)
            {
                serverStatusCode = "";
                serverReasonPhrase = e.Message;
                return;
            }
            using (response)
            {
                serverStatusCode = ((int)response.StatusCode).ToString();
                serverReasonPhrase = response.StatusDescription;
                ResponseHeaders.Add(string.Format("HTTP/{0} {1} {2}", response.ProtocolVersion, serverStatusCode, serverReasonPhrase));
                ResponseHeaders.AddRange(response.Headers.AllKeys.Select(k => k + ": " + response.Headers[k]));
                using (Stream stream = response.GetResponseStream())
                    stream.CopyTo(ResponseBody);
                // Rewound so callers read the body from the start.
                ResponseBody.Seek(0, SeekOrigin.Begin);
            }
        }

        static byte[] ReadAll(Stream stream)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }
    }
}

/*
 * Adds an enveloped XAdES-BES signature to an XML document and checks such signatures.
 * Signg2bDocument signs two references: the whole document without the signature, and the signed
 * properties built by QualifyingProperties. It then appends the signature under the root element.
 * G2BSignedXml lets the signer resolve the signed-properties Id while that element sits only in
 * the signature's Object. ValidateSignature reloads a document the same way and checks its first
 * signature.
 */
using System;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using SBX509;

namespace customsg2bclient
{
    /// <summary>
    /// Signs a G2B document with an enveloped XAdES-BES signature (signing time, signing
    /// certificate, production place) made with the signing certificate, and validates it.
    /// </summary>
    public class Signer
    {
        const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";

        public bool Testmode { get; set; }
        public string ProductionPlaceCity { get; set; }
        public string ProductionPlaceCountryName { get; set; }
        public string ProductionPlacePostalCode { get; set; }
        public TElX509Certificate Signingcert { get; set; }

        /// <summary>SignedXml that also finds Ids inside its own objects (the XAdES signed properties).</summary>
        class G2BSignedXml : SignedXml
        {
            public G2BSignedXml(XmlDocument doc) : base(doc) { }

            /// <summary>
            /// The base lookup searches only the document, and the properties object is not in it
            /// during ComputeSignature. On a miss, each DataObject is searched for a matching Id
            /// attribute; the first match wins, and the result is null if none matches.
            /// </summary>
            public override XmlElement GetIdElement(XmlDocument document, string idValue)
            {
                XmlElement el = base.GetIdElement(document, idValue);
                if (el == null)
                    foreach (DataObject obj in Signature.ObjectList)
                        if ((el = obj.GetXml().SelectSingleNode("//*[@Id='" + idValue + "']") as XmlElement) != null)
                            break;
                return el;
            }
        }

        public Stream Signg2bDocument(Stream document)
        {
            X509Certificate2 cert = Signingcert.Certificate;
            // PreserveWhitespace keeps whitespace nodes as loaded, so the digest covers the
            // document exactly as it is sent.
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(document);

            // Format "N" gives 32 hex digits without hyphens. One id links Signature-id,
            // SignedProperties-id and the Target attribute.
            string id = Guid.NewGuid().ToString("N");
            G2BSignedXml signed = new G2BSignedXml(doc) { SigningKey = cert.GetRSAPrivateKey() };
            signed.Signature.Id = "Signature-" + id;
            signed.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            signed.SignedInfo.SignatureMethod = "http://www.w3.org/2001/04/xmldsig-more#rsa-sha256";

            // The empty URI means the whole document. The enveloped transform drops the Signature
            // element, which is appended under the root later.
            Reference content = new Reference("") { DigestMethod = "http://www.w3.org/2001/04/xmlenc#sha256" };
            content.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            content.AddTransform(new XmlDsigExcC14NTransform());
            signed.AddReference(content);

            signed.AddObject(new DataObject { Data = QualifyingProperties(doc, cert, id).ChildNodes });
            Reference props = new Reference("#SignedProperties-" + id) { DigestMethod = content.DigestMethod, Type = "http://uri.etsi.org/01903#SignedProperties" };
            props.AddTransform(new XmlDsigExcC14NTransform());
            signed.AddReference(props);

            signed.KeyInfo = new KeyInfo();
            signed.KeyInfo.AddClause(new KeyInfoX509Data(cert));
            signed.ComputeSignature();
            // ImportNode makes a copy owned by doc, which AppendChild requires.
            doc.DocumentElement.AppendChild(doc.ImportNode(signed.GetXml(), true));

            MemoryStream result = new MemoryStream();
            // CloseOutput false keeps the MemoryStream open after the writer is disposed; no
            // byte-order mark is written.
            using (XmlWriter writer = XmlWriter.Create(result, new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false }))
                doc.Save(writer);
            result.Seek(0, SeekOrigin.Begin);
            return result;
        }

        XmlElement QualifyingProperties(XmlDocument doc, X509Certificate2 cert, string id)
        {
            string sha256 = "http://www.w3.org/2001/04/xmlenc#sha256";
            byte[] serial = cert.GetSerialNumber();
            // GetSerialNumber is little-endian, and BigInteger reads two's complement, so the
            // extra zero byte keeps the value positive. For example, {0x80} reads as -128, but
            // {0x80, 0x00} reads as 128.
            Array.Resize(ref serial, serial.Length + 1);
            // The wrapper w lets the caller take ChildNodes, which is the QualifyingProperties
            // element alone. SigningTime is the current UTC time; CertDigest is the base64 SHA-256
            // of the certificate's DER bytes.
            string xml = string.Format(
                "<w><xades:QualifyingProperties xmlns:xades='{0}' xmlns:ds='{1}' Target='#Signature-{2}'><xades:SignedProperties Id='SignedProperties-{2}'><xades:SignedSignatureProperties>" +
                "<xades:SigningTime>{3}</xades:SigningTime><xades:SigningCertificate><xades:Cert><xades:CertDigest><ds:DigestMethod Algorithm='{4}'/><ds:DigestValue>{5}</ds:DigestValue></xades:CertDigest>" +
                "<xades:IssuerSerial><ds:X509IssuerName></ds:X509IssuerName><ds:X509SerialNumber>{6}</ds:X509SerialNumber></xades:IssuerSerial></xades:Cert></xades:SigningCertificate>" +
                "<xades:SignatureProductionPlace><xades:City></xades:City><xades:PostalCode></xades:PostalCode><xades:CountryName></xades:CountryName></xades:SignatureProductionPlace>" +
                "</xades:SignedSignatureProperties></xades:SignedProperties></xades:QualifyingProperties></w>",
                XadesNs, SignedXml.XmlDsigNamespaceUrl, id, XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc), sha256,
                Convert.ToBase64String(SHA256.Create().ComputeHash(cert.RawData)), new BigInteger(serial));
            XmlDocument props = new XmlDocument();
            props.LoadXml(xml);
            XmlNamespaceManager ns = new XmlNamespaceManager(props.NameTable);
            ns.AddNamespace("xades", XadesNs);
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            // These texts are set through InnerText after parsing, so characters such as & or <
            // are escaped instead of breaking the XML. Null place values give empty elements.
            props.SelectSingleNode("//ds:X509IssuerName", ns).InnerText = cert.Issuer;
            props.SelectSingleNode("//xades:City", ns).InnerText = ProductionPlaceCity ?? "";
            props.SelectSingleNode("//xades:PostalCode", ns).InnerText = ProductionPlacePostalCode ?? "";
            props.SelectSingleNode("//xades:CountryName", ns).InnerText = ProductionPlaceCountryName ?? "";
            return props.DocumentElement;
        }

        /// <summary>True when the document holds a signature that matches its content and the certificate in it.</summary>
        public bool ValidateSignature(Stream document)
        {
            XmlDocument doc = new XmlDocument { PreserveWhitespace = true };
            doc.Load(document);
            XmlNodeList signatures = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            if (signatures.Count == 0)
                return false;
            G2BSignedXml signed = new G2BSignedXml(doc);
            // Only the first Signature element in document order is checked.
            signed.LoadXml((XmlElement)signatures[0]);
            // With no key given, CheckSignature uses the certificate in KeyInfo to verify the
            // references and signature value; it does not check the certificate chain.
            return signed.CheckSignature();
        }
    }
}

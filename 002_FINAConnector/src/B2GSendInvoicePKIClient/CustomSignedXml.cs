using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using System;
using System.Linq;


namespace B2GSendInvoicePKIClient {
    /// <summary>
    /// A custom class that inherits from SignedXml and is used to sign XML documents.
    /// </summary>
    class CustomSignedXml : SignedXml {

        /// <summary>
        /// The digital certificate used for signing.
        /// </summary>
        private readonly X509Certificate2 certificate;

        /// <summary>
        /// A unique identifier for this signature.
        /// </summary>
        private readonly string signatureId;

        /// <summary>
        /// The name of the XML tag containing the signature.
        /// </summary>
        private readonly string tagName;

        /// <summary>
        /// The XML document to sign.
        /// </summary>
        private readonly XmlDocument document;

        /// <summary>
        /// A unique identifier for this signature, specifically for the signature tag.
        /// </summary>
        private static readonly string SIGN_TAG_ID = "data_signature";
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSignedXml"/> class.
        /// </summary>
        /// <param name="document">The XML document to sign.</param>
        /// <param name="cert">The digital certificate used for signing.</param>
        /// <param name="sigId">A unique identifier for this signature.</param>
        /// <param name="tag">The name of the XML tag containing the signature.</param>
        public CustomSignedXml(XmlDocument document, X509Certificate2 cert, string sigId, string tag) : base(document) {
            this.document = document;
            this.certificate = cert;
            this.signatureId = sigId;
            this.tagName = tag;

            // Configura os métodos de transformação e assinatura
            SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NWithCommentsTransformUrl;
            SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            // GetRSAPrivateKey returns null when the certificate holds no RSA private key, and
            // signing then fails.
            this.SigningKey = cert.GetRSAPrivateKey();

            // Adiciona referências específicas para Adobe Reader
            AddReferences();
            AddKeyInfo();
            // The properties object is added after the reference to it; its Id is resolved only
            // when the signature is computed.
            AddSignaturePropertiesObject();
        }

        /// <summary>
        /// Adds references to the <see cref="SignedXml"/> instance, specifically for the signature and data element.
        /// </summary>
        private void AddReferences() {
            // Referência para a propriedade de assinatura (importante para Adobe Reader)
            Reference signaturePropertiesRef = CreateSignaturePropertiesReference();
            // Reference order decides the order of Reference elements in SignedInfo: properties
            // first, then the document.
            this.AddReference(signaturePropertiesRef);

            // Referência para os dados a serem assinados
            Reference dataRef = CreateDataReference();
            this.AddReference(dataRef);
        }

        /// <summary>
        /// Creates a new reference for the data element, including transformations.
        /// </summary>
        /// <returns>The created reference instance.</returns>
        private Reference CreateDataReference() {
            // An empty URI references the whole containing document.
            Reference reference = new Reference("") {
                DigestMethod = SignedXml.XmlDsigSHA1Url
            };

            // The enveloped transform strips the Signature element from the digest, so appending
            // the signature into the document afterwards does not change the digest of the signed
            // data.
            XmlDsigEnvelopedSignatureTransform envelopedTransform = new XmlDsigEnvelopedSignatureTransform();
            reference.AddTransform(envelopedTransform);

            // Canonicalization runs after the enveloped transform, so the digest covers the
            // document without its signature element, normalized with comments kept.
            XmlDsigExcC14NWithCommentsTransform c14n = new XmlDsigExcC14NWithCommentsTransform();
            reference.AddTransform(c14n);

            return reference;
        }

        /// <summary>
        /// Creates a new reference for the signature properties.
        /// </summary>
        /// <returns>The created reference instance.</returns>
        private Reference CreateSignaturePropertiesReference() {
            // Points at the DataObject whose Id is "id" + signatureId, so the signer name and
            // timestamp are covered by the signature.
            Reference reference = new Reference("#id" + signatureId) {
                DigestMethod = SignedXml.XmlDsigSHA1Url,
                Type = "http://www.w3.org/2000/09/xmldsig#SignatureProperties"
            };

            XmlDsigExcC14NWithCommentsTransform transform = new XmlDsigExcC14NWithCommentsTransform();
            reference.AddTransform(transform);

            return reference;
        }

        /// <summary>
        /// Adds key information to the <see cref="SignedXml"/> instance.
        /// </summary>
        private void AddKeyInfo() {
            KeyInfo keyInfo = new KeyInfo();
            KeyInfoX509Data keyInfoData = new KeyInfoX509Data(certificate);
            keyInfo.AddClause(keyInfoData);
            this.KeyInfo = keyInfo;
        }

        /// <summary>
        /// Adds a signature properties object to the <see cref="SignedXml"/> instance.
        /// </summary>
        private void AddSignaturePropertiesObject() {
            DataObject dataObject = new DataObject();
            // This Id must match the "#id" + signatureId URI built for the properties reference,
            // otherwise that reference cannot resolve when the signature is computed.
            dataObject.Id = "id" + signatureId;
            // SelectNodes(".") wraps the single SignatureProperties element in a node list, which
            // is the form DataObject.Data takes.
            dataObject.Data = (XmlNodeList)CreateSignatureProperties().SelectNodes(".");
            this.AddObject(dataObject);
        }

        /// <summary>
        /// Creates a signature properties element containing necessary information for Adobe Reader.
        /// </summary>
        private XmlElement CreateSignatureProperties() {
            XmlDocument doc = new XmlDocument();

            // Cria o elemento SignatureProperties
            XmlElement signatureProperties = doc.CreateElement("SignatureProperties");

            // Cria o SignatureProperty que referencia o nosso tag de assinatura
            XmlElement signatureProperty = doc.CreateElement("SignatureProperty");
            // Both properties target SIGN_TAG_ID, a fixed value, not signatureId.
            signatureProperty.SetAttribute("Target", "#" + SIGN_TAG_ID); // Aponta para o nosso tagId

            // Cria informações adicionais para Adobe Reader
            XmlElement signatureCreator = doc.CreateElement("Name", "http://ns.adobe.com/pdf/2006");
            // Extrair o CN do subject, removendo o prefixo
            string signerName = ExtractCNFromSubject(this.certificate.Subject);                    

            // Garante que temos um timestamp no formato de data PDF
            string timestamp = CreateTimestamp();
            
            signatureCreator.InnerText = signerName;
            signatureProperty.AppendChild(signatureCreator);
            
            // Adiciona timestamp para Adobe Reader
            XmlElement signatureTimestamp = doc.CreateElement("SignatureProperty");
            signatureTimestamp.SetAttribute("Target", "#" + SIGN_TAG_ID); // Aponta para o nosso tagId

            XmlElement timestampElement = doc.CreateElement("M", "http://ns.adobe.com/pdf/2006");
            timestampElement.InnerText = timestamp;
            
            signatureTimestamp.AppendChild(timestampElement);
            
            // Adiciona ao documento
            signatureProperties.AppendChild(signatureProperty);
            signatureProperties.AppendChild(signatureTimestamp);

            return signatureProperties;
        }
        /// Extrai o Common Name (CN) do subject do certificado
        private string ExtractCNFromSubject(string subject) {
            // Splitting on commas also splits a quoted or escaped comma inside a value, so such a
            // CN is cut short.
            string[] parts = subject.Split(',');
            foreach (string part in parts) {
                string trimmedPart = part.Trim();
                // The match is case-sensitive and needs no space before the equals sign; "cn=" or
                // "CN =" falls through to the fallback.
                if (trimmedPart.StartsWith("CN=")) {
                    return trimmedPart.Substring(3);
                }
            }
            
            // Split always returns at least one element, so this branch is never taken and an
            // empty subject reaches the fallback.
            if (parts.Length == 0) {
                return "Unknown";
            }
            // Fallback: tenta retornar o primeiro valor antes da primeira vírgula, removendo "CN="
            return parts[0].Replace("CN=", "");
        }
        
        /// Cria um timestamp no formato de data PDF compatível com Adobe Reader
        private string CreateTimestamp() {
            // Formato: D:YYYYMMDDhhmmss+HH'00' (formato PDF)
            DateTime now = DateTime.Now;
            // The offset is taken for the same instant as the timestamp, so it follows daylight
            // saving at that moment.
            TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(now);
            // Taking the absolute value and adding the sign separately keeps a negative offset
            // from printing two minus signs.
            int hours = Math.Abs(offset.Hours);
            string sign = offset < TimeSpan.Zero ? "-" : "+";
            
            // The offset keeps only whole hours and always writes minutes as '00'; for a UTC-03:00
            // zone at 14:05:09 on the first of March this yields D:20XX0301140509-03'00', but a
            // +05:30 zone loses its half hour.
            return string.Format("D:{0:yyyyMMddHHmmss}{2}{1:D2}'00'", now, hours, sign);
        }
    }
    }

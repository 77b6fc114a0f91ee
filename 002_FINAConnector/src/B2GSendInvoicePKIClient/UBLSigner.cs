/*
 * Signs a UBL XML document with an XML digital signature stored inside the document's UBL
 * extension area. Each constructor obtains a certificate that must hold a private key, and stores
 * the root tag name. SignUBLDocument parses the input bytes and strips whitespace-only text nodes.
 * ExecuteDoc then inserts an empty sac:SignatureInformation holder, and Execute computes the
 * signature through CustomSignedXml and appends it to that holder. The holder must exist before
 * Execute runs, and each signing call replaces the shared xmlDocument field with the newly parsed
 * input.
 */
namespace B2GSendInvoicePKIClient
{

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Xml;

    public class UBLSigner
    {
        private static readonly string VERSION = "v1.0.0_NET";

        /// <summary>
        /// Signature holder element.
        /// </summary>
        private static readonly string UBL_SIGNATURE_HOLDER_ELEMENT = "sac:SignatureInformation";

        /// <summary>
        /// Xpath tranformation tag.
        /// </summary>
        private static readonly string XPATH_SUBTRACT_UBL_EXT = "here()/ancestor::ext:UBLExtensions/ext:UBLExtension[last()]";

        /// <summary>
        /// Element prefixes used when building the extension. Execute finds the holder by the
        /// literal qualified name 'sac:SignatureInformation', so the aggregate prefix must stay
        /// 'sac' for the lookup to match.
        /// </summary>
        private static readonly string UBL_EXTENSION_PREFIX = "ext";
        private static readonly string UBL_SIGNATURE_PREFIX = "sig";
        private static readonly string UBL_SIGNATURE_AGGREGATE_PREFIX = "sac";
        /// <summary>
        /// Signing certificate; every constructor rejects one without a private key.
        /// </summary>
        private readonly X509Certificate2 certificate;
        /// <summary>
        /// Root element name such as "Invoice". CreateDocument builds a namespace from it, and
        /// ExecuteDoc looks it up by qualified name, so a prefixed root like "ubl:Invoice" would
        /// not match "Invoice".
        /// </summary>
        private readonly string tagName;
        /// <summary>
        /// Starts as the skeleton from CreateDocument and is replaced by the parsed input on every
        /// signing call.
        /// </summary>
        private XmlDocument xmlDocument;

        /// <summary>
        /// Uses a certificate object supplied by the caller; it fails at once if the certificate
        /// has no private key.
        /// </summary>
        public UBLSigner(X509Certificate2 certificate, string tagName)
        {
            if (!certificate.HasPrivateKey)
            {
                throw new UBLSignerException("Certificate does not contain a private key.");
            }
            this.certificate = certificate;
            this.tagName = tagName;
            this.CreateDocument(tagName);
        }

        /// <summary>
        /// Loads a password-protected certificate from bytes. Exportable and PersistKeySet keep the
        /// private key usable and stored in the key store. Any load error is wrapped in
        /// UBLSignerException with a hint about the password.
        /// </summary>
        public UBLSigner(byte[] certificateData, string certificatePassword, string tagName)
        {
            try
            {
                this.certificate = new X509Certificate2(certificateData, certificatePassword, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            }
            catch (Exception e)
            {
                throw new UBLSignerException("Failed to load certificate. Password might be incorrect.", e);
            }

            if (!this.certificate.HasPrivateKey)
            {
                throw new UBLSignerException("Certificate does not contain a private key.");
            }

            this.tagName = tagName;
            this.CreateDocument(tagName);
        }

        /// <summary>
        /// Same as the byte-array constructor, but reads the file first; a missing or unreadable
        /// file is also reported with the password hint.
        /// </summary>
        public UBLSigner(string pathToCertificate, string certificatePassword, string tagName)
        {
            try
            {
                byte[] byCert = File.ReadAllBytes(pathToCertificate);
                this.certificate = new X509Certificate2(byCert, certificatePassword, X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
            }
            catch (Exception e)
            {
                throw new UBLSignerException("Failed to load certificate from '" + pathToCertificate + "'. Password might be incorrect.", e);
            }

            if (!this.certificate.HasPrivateKey)
            {
                throw new UBLSignerException("Certificate does not contain a private key.");
            }

            this.tagName = tagName;
            this.CreateDocument(tagName);
        }

        /// <summary>
        /// Looks the certificate up by thumbprint in the personal (My) store at the given location.
        /// </summary>
        public UBLSigner(string thumbprint, StoreLocation loc, string tagName)
        {
            try
            {
                // Normalizes the thumbprint before the search, for example "ab 12 cd" becomes
                // "AB12CD".
                thumbprint = thumbprint.Replace(" ", string.Empty).ToUpperInvariant();
                using (var store = new X509Store(StoreName.My, loc))
                {
                    store.Open(OpenFlags.ReadOnly);

                    // Passing false for validOnly means expired or untrusted certificates also
                    // match; the first match is used.
                    var certCollection = store.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
                    if (certCollection.Count == 0)
                    {
                        // Thrown inside the try, so the caller receives it wrapped as
                        // UBLSignerException.
                        throw new Exception($"Cert not found in {loc}");
                    }
                    this.certificate = certCollection[0];
                }
            }
            catch (Exception e)
            {
                throw new UBLSignerException("Failed to load certificate from '" + thumbprint + "'. Password might be incorrect.", e);
            }

            if (!this.certificate.HasPrivateKey)
            {
                throw new UBLSignerException("Certificate does not contain a private key.");
            }

            this.tagName = tagName;
            this.CreateDocument(tagName);
        }

        public byte[] SignUBLDocument(byte[] inputByteArray)
        {
            return this.ProcessSignUBLDocument(inputByteArray);
        }

        /// <summary>
        /// Parses, prepares, signs and re-serializes the document. UBLSignerException passes
        /// through unchanged, and any other failure is wrapped in one.
        /// </summary>
        private byte[] ProcessSignUBLDocument(byte[] inputXml)
        {
            try
            {
                this.xmlDocument = new XmlDocument
                {
                    PreserveWhitespace = false
                };

                using (var memoryStream = new MemoryStream(inputXml))
                {
                    this.xmlDocument.Load(memoryStream);
                }

                // Runs before signing, so the content that is signed and the bytes that are saved
                // contain the same nodes.
                this.RemoveWhiteSpaces(this.xmlDocument);

                // Must run before Execute, because Execute throws when no signature holder element
                // exists.
                this.ExecuteDoc(this.xmlDocument, this.tagName);

                // Get an actual signature value
                this.Execute(this.xmlDocument, this.tagName);

                // Checks that exactly one signature in the xmldsig namespace ended up in the
                // document.
                if (this.xmlDocument.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#").Count != 1)
                {
                    throw new UBLSignerException("Invalid signature! 'Signature' element not found in document.");
                }

                using (var byteArrayOutputStream = new MemoryStream())
                {
                    // UTF-8 without a byte-order mark and with no indentation, so saving adds no
                    // whitespace after signing; the XML declaration is kept.
                    var settings = new XmlWriterSettings
                    {
                        Encoding = new UTF8Encoding(false),
                        Indent = false,
                        OmitXmlDeclaration = false
                    };

                    using (XmlWriter writer = XmlWriter.Create(byteArrayOutputStream, settings))
                    {
                        this.xmlDocument.Save(writer);
                    }

                    return byteArrayOutputStream.ToArray();
                }
            }
            catch (UBLSignerException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new UBLSignerException("Error signing XML document.", e);
            }
        }

        /// <summary>
        /// Builds a bare root with UBL namespace declarations, for example tagName "Invoice" gives
        /// default namespace "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2".
        /// </summary>
        private void CreateDocument(string tagName)
        {
            this.xmlDocument = new XmlDocument();

            XmlElement root = this.xmlDocument.CreateElement(tagName);

            root.SetAttribute("xmlns", "urn:oasis:names:specification:ubl:schema:xsd:" + tagName + "-2");
            root.SetAttribute("xmlns:cbc", "urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2");
            root.SetAttribute("xmlns:cac", "urn:oasis:names:specification:ubl:schema:xsd:CommonAggregateComponents-2");
            root.SetAttribute("xmlns:ext", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");
            root.SetAttribute("xmlns:exthr", "urn:invoice:hr:schema:xsd:CommonExtensionComponents-1");

            this.xmlDocument.AppendChild(root);
        }

        /// <summary>
        /// Validates the parsed document and places an empty signature holder in it.
        /// </summary>
        private void ExecuteDoc(XmlDocument document, string tagName)
        {
            this.xmlDocument = document;

            XmlNodeList ublExtensionElements = this.xmlDocument.GetElementsByTagName(tagName);
            if (ublExtensionElements.Count == 0)
            {
                throw new UBLSignerException("Document does not contain '" + tagName + "' element for signing!");
            }

            // A document that already contains any xmldsig Signature is refused rather than signed
            // a second time.
            if (this.xmlDocument.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#").Count > 0)
            {
                throw new UBLSignerException("Document is already signed.");
            }

            // Built up front, but it is attached only when no sig:UBLDocumentSignatures element
            // exists yet.
            XmlNode signatureElement = this.GenerateUBLSignatureExtensionElement();
            XmlNodeList ublDocumentSignatures = this.xmlDocument.GetElementsByTagName("sig:UBLDocumentSignatures");

            // When a sig:UBLDocumentSignatures element already exists (matched by qualified name),
            // a new sac:SignatureInformation goes in as its first child instead of adding a new
            // extension.
            if (ublDocumentSignatures.Count > 0)
            {
                XmlNode root = ublDocumentSignatures[0];
                XmlElement signatureInformation = this.xmlDocument.CreateElement(
                        UBL_SIGNATURE_AGGREGATE_PREFIX,
                        "SignatureInformation",
                        "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2");

                if (root.FirstChild != null)
                {
                    root.InsertBefore(signatureInformation, root.FirstChild);
                }
                else
                {
                    root.AppendChild(signatureInformation);
                }
            }
            else
            {
                // Otherwise the code reuses the first ext:UBLExtensions, or creates one as the
                // first child of the first tagName element.
                XmlNodeList ublExtensions = this.xmlDocument.GetElementsByTagName("ext:UBLExtensions");
                XmlNode publicUblExtensions;
                if (ublExtensions.Count == 0)
                {
                    XmlNode root = ublExtensionElements[0];
                    publicUblExtensions = this.xmlDocument
                            .CreateElement("ext", "UBLExtensions", "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

                    if (root.FirstChild != null)
                    {
                        root.InsertBefore(publicUblExtensions, root.FirstChild);
                    }
                    else
                    {
                        root.AppendChild(publicUblExtensions);
                    }
                }
                else
                {
                    publicUblExtensions = ublExtensions[0];
                }

                // Now add Signature component
                publicUblExtensions.AppendChild(signatureElement);
            }
        }

        /// <summary>
        /// Computes the signature over the document and inserts it into the first
        /// sac:SignatureInformation in document order.
        /// </summary>
        private void Execute(XmlDocument document, string tagName)
        {
            // A fresh GUID per call, so signing the same input twice produces different signature
            // IDs.
            string signatureID = Guid.NewGuid().ToString();

            var sbInterop = new CustomSignedXml(document, this.certificate, signatureID, tagName);

            XmlNodeList userExtContentElements = document.GetElementsByTagName(UBL_SIGNATURE_HOLDER_ELEMENT);
            if (userExtContentElements.Count == 0)
            {
                throw new UBLSignerException("Signature holder element '" + UBL_SIGNATURE_HOLDER_ELEMENT + "' not found.");
            }

            // ComputeSignature must run before GetXml, which returns the Signature element that
            // includes the computed value.
            sbInterop.ComputeSignature();
            XmlElement xmldsigElement = sbInterop.GetXml();
            // ImportNode deep-copies the signature into this document so it can be appended there.
            userExtContentElements[0].AppendChild(document.ImportNode(xmldsigElement, true));
        }

        /// <summary>
        /// Builds the nested chain ext:UBLExtension, ext:ExtensionContent,
        /// sig:UBLDocumentSignatures, sac:SignatureInformation. The sig and sac namespaces are
        /// declared on the outer UBLExtension so the inner prefixes resolve when serialized.
        /// </summary>
        private XmlNode GenerateUBLSignatureExtensionElement()
        {
            XmlElement ublExtension = this.xmlDocument.CreateElement(
                    UBL_EXTENSION_PREFIX,
                    "UBLExtension",
                    "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

            ublExtension.SetAttribute("xmlns:sig", "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2");
            ublExtension.SetAttribute("xmlns:sac", "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2");

            XmlElement extensionContent = this.xmlDocument.CreateElement(
                    UBL_EXTENSION_PREFIX,
                    "ExtensionContent",
                    "urn:oasis:names:specification:ubl:schema:xsd:CommonExtensionComponents-2");

            XmlElement ublDocumentSignatures = this.xmlDocument.CreateElement(
                    UBL_SIGNATURE_PREFIX,
                    "UBLDocumentSignatures",
                    "urn:oasis:names:specification:ubl:schema:xsd:CommonSignatureComponents-2");

            XmlElement signatureInformation = this.xmlDocument.CreateElement(
                    UBL_SIGNATURE_AGGREGATE_PREFIX,
                    "SignatureInformation",
                    "urn:oasis:names:specification:ubl:schema:xsd:SignatureAggregateComponents-2");

            ublExtension.AppendChild(extensionContent);
            extensionContent.AppendChild(ublDocumentSignatures);
            ublDocumentSignatures.AppendChild(signatureInformation);

            return ublExtension;
        }

        /// <summary>
        /// Collects the nodes first and removes them afterwards, because removing children while
        /// iterating a live ChildNodes list would skip siblings.
        /// </summary>
        private void RemoveWhiteSpaces(XmlDocument doc)
        {
            List<XmlNode> whitespaceNodes = new List<XmlNode>();
            this.FindWhitespaceNodes(doc.DocumentElement, whitespaceNodes);

            foreach (var node in whitespaceNodes)
            {
                node.ParentNode?.RemoveChild(node);
            }
        }

        /// <summary>
        /// Recursively gathers Whitespace nodes and Text nodes made only of whitespace. For
        /// example, an element whose only content is "  \n" ends up empty; SignificantWhitespace
        /// nodes are not collected.
        /// </summary>
        private void FindWhitespaceNodes(XmlNode node, List<XmlNode> whitespaceNodes)
        {
            if (node == null)
            {
                return;
            }

            if (node.NodeType == XmlNodeType.Whitespace ||
                (node.NodeType == XmlNodeType.Text && string.IsNullOrWhiteSpace(node.Value)))
            {
                whitespaceNodes.Add(node);
            }

            foreach (XmlNode childNode in node.ChildNodes)
            {
                this.FindWhitespaceNodes(childNode, whitespaceNodes);
            }
        }
    }
}

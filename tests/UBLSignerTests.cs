/*
 * Signs a small UBL invoice with UBLSigner and checks the result with SignedXml. The signature
 * must sit under sac:SignatureInformation and verify, and must stop verifying once the content
 * changes. An invoice that is already signed must not be signed again.
 */
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using B2GSendInvoicePKIClient;
using Xunit;

namespace lit.Tests
{
    public class UBLSignerTests
    {
        const string Invoice = "<Invoice xmlns=\"urn:oasis:names:specification:ubl:schema:xsd:Invoice-2\" xmlns:cbc=\"urn:oasis:names:specification:ubl:schema:xsd:CommonBasicComponents-2\">\n  <cbc:ID>1-1-1</cbc:ID>\n  <cbc:IssueDate>2026-12-14</cbc:IssueDate>\n</Invoice>";

        static XmlDocument Sign(out XmlElement signature)
        {
            var signer = new UBLSigner(TestCertificate.PfxPath, TestCertificate.Password, "Invoice");
            // PreserveWhitespace keeps the newlines and indents as they were signed. Dropping them
            // would change the digested text and break verification.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(Encoding.UTF8.GetString(signer.SignUBLDocument(Encoding.UTF8.GetBytes(Invoice))));
            signature = (XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];
            return doc;
        }

        [Fact]
        public void SignedInvoiceCarriesOneSignatureThatVerifies()
        {
            var doc = Sign(out var signature);
            Assert.Equal("sac:SignatureInformation", signature.ParentNode.Name);
            var signed = new SignedXml(doc);
            signed.LoadXml(signature);
            // The true argument checks only the signature value against the certificate, without
            // validating its chain.
            Assert.True(signed.CheckSignature(new X509Certificate2(TestCertificate.PfxPath, TestCertificate.Password), true));
        }

        [Fact]
        public void ChangedInvoiceNoLongerVerifies()
        {
            var doc = Sign(out var signature);
            // Changing the invoice ID after signing alters the referenced content, so the digest
            // no longer matches.
            doc.GetElementsByTagName("cbc:ID")[0].InnerText = "2-1-1";
            var signed = new SignedXml(doc);
            signed.LoadXml(signature);
            Assert.False(signed.CheckSignature(new X509Certificate2(TestCertificate.PfxPath, TestCertificate.Password), true));
        }

        [Fact]
        public void SigningTwiceIsRefused()
        {
            var doc = Sign(out _);
            var signer = new UBLSigner(TestCertificate.PfxPath, TestCertificate.Password, "Invoice");
            // The signer throws on input that already carries a signature.
            Assert.Throws<UBLSignerException>(() => signer.SignUBLDocument(Encoding.UTF8.GetBytes(doc.OuterXml)));
        }
    }
}

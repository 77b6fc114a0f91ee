/*
 * Turns customs reply messages, received as XML bytes, into typed result objects.
 * processG2BMessage picks a parser by the exact DocType string and returns the result as object,
 * so callers must test the concrete type; unmatched types go to processCCDefault. The CC400, CC428
 * and CC456 parsers load the whole document into an XmlDocument and copy the text of the
 * ImportOperation children they find. The IE906 and IE917 parsers walk the bytes forward with an
 * XmlReader and log any failure before rethrowing it.
 */
using lit.Module.BusinessObjects;
using lit.Module.utils;
using System;
using System.Collections.Generic;
using System.Xml;

namespace lit.Module.Processors {

    /// <summary>
    /// All members are static and the class holds no fields, so no call depends on an earlier one.
    /// </summary>
    internal class HRAIS2I1MessageProcessor : CustomsG2BMessageProcessor {
        public static object processG2BMessage(string DocType, byte[] messageXml) {
            object ReferenceTarget = null;
            // Comparison is exact and case-sensitive; CC917A is matched without the -MSG.HRAIS2
            // suffix that the other keys carry.
            switch (DocType) {
                case "CC400I1A-MSG.HRAIS2":
                    ReferenceTarget = processCC400I1A(messageXml);
                    break;
                case "CC428I1A-MSG.HRAIS2":
                    ReferenceTarget = processCC428I1A(messageXml);
                    break;
                case "CC456I1A-MSG.HRAIS2":
                    ReferenceTarget = processCC456I1A(messageXml);
                    break;
                case "CC917A":
                    ReferenceTarget = processIE917A(messageXml);
                    break;
                default:
                    // Any other DocType, including null, is passed to the inherited default
                    // processor.
                    ReferenceTarget = processCCDefault(messageXml);
                    break;
            }
            return ReferenceTarget;
        }

        public static CC400I1AData processCC400I1A(byte[] messageXml) {
            CC400I1AData ReferenceTarget1 = new CC400I1AData();

            string toImportString;

            // StreamReader decodes the bytes as UTF-8 unless a byte order mark says otherwise, and
            // the text is then parsed in one piece. Empty or malformed input makes LoadXml throw
            // XmlException, which is not caught here.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(messageXml)) {
                using (System.IO.StreamReader sReader = new System.IO.StreamReader(memoryStream)) {
                    toImportString = sReader.ReadToEnd();
                }



                System.Xml.XmlDocument doc = new XmlDocument();
                doc.LoadXml(toImportString);
                XmlElement root = doc.DocumentElement;

                XmlNode node;
                // Each field is copied only when its node is found, so an absent element leaves
                // that property as the new object holds it.
                node = root.SelectSingleChildNode("ImportOperation/LRN", true);
                if (node != null) {
                    ReferenceTarget1.LRN = node.InnerText;
                }

                // Admission date and time are kept as raw element text; unlike the timestamps in
                // the CC428 and CC456 parsers, they are not converted to DateTime.
                node = root.SelectSingleChildNode("ImportOperation/AddmissionDate", true);
                if (node != null) {
                    ReferenceTarget1.AddmissionDate = node.InnerText;
                }
                node = root.SelectSingleChildNode("ImportOperation/AddmissionTime", true);
                if (node != null) {
                    ReferenceTarget1.AddmissionTime = node.InnerText;
                }
            }

            return ReferenceTarget1;
        }

        /// <summary>
        /// Reads the acceptance reply: LRN, MRN and customs registration number as text, and the
        /// acceptance timestamp as a DateTime.
        /// </summary>
        public static CC428I1AData processCC428I1A(byte[] messageXml) {
            CC428I1AData ReferenceTarget1 = new CC428I1AData();
            string toImportString;
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(messageXml)) {
                using (System.IO.StreamReader sReader = new System.IO.StreamReader(memoryStream)) {
                    toImportString = sReader.ReadToEnd();
                }



                System.Xml.XmlDocument doc = new XmlDocument();
                doc.LoadXml(toImportString);
                XmlElement root = doc.DocumentElement;

                XmlNode node;
                node = root.SelectSingleChildNode("ImportOperation/LRN", true);
                if (node != null) {
                    ReferenceTarget1.LRN = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/MRN", true);
                if (node != null) {
                    ReferenceTarget1.MRN = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/CustomsRegistrationNumber", true);
                if (node != null) {
                    ReferenceTarget1.CustomsRegistrationNumber = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/DeclarationAcceptanceDateAndTime", true);
                if (node != null) {
                    // XmlConvert reads the text as xs:dateTime and converts a value that carries a
                    // zone or offset to the machine's local time. Text that does not match the
                    // format throws FormatException to the caller.
                    ReferenceTarget1.DeclarationAcceptanceDateAndTime = System.Xml.XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }
            return ReferenceTarget1;
        }

        /// <summary>
        /// Reads the rejection reply: the same identifiers as CC428, the rejection time, code,
        /// reason and type, and one list entry for each FunctionalError element.
        /// </summary>
        public static CC456I1AData processCC456I1A(byte[] messageXml) {
            CC456I1AData ReferenceTarget1 = new CC456I1AData();
            string toImportString;
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(messageXml)) {
                using (System.IO.StreamReader sReader = new System.IO.StreamReader(memoryStream)) {
                    toImportString = sReader.ReadToEnd();
                }



                System.Xml.XmlDocument doc = new XmlDocument();
                doc.LoadXml(toImportString);
                XmlElement root = doc.DocumentElement;

                XmlNode node;
                node = root.SelectSingleChildNode("ImportOperation/LRN", true);
                if (node != null) {
                    ReferenceTarget1.LRN = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/MRN", true);
                if (node != null) {
                    ReferenceTarget1.MRN = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/CustomsRegistrationNumber", true);
                if (node != null) {
                    ReferenceTarget1.CustomsRegistrationNumber = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/RejectionDateAndTime", true);
                if (node != null) {
                    ReferenceTarget1.RejectionDateAndTime = System.Xml.XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }

                node = root.SelectSingleChildNode("ImportOperation/RejectionCode", true);
                if (node != null) {
                    ReferenceTarget1.RejectionCode = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/RejectionReason", true);
                if (node != null) {
                    ReferenceTarget1.RejectionReason = node.InnerText;
                }

                node = root.SelectSingleChildNode("ImportOperation/BusinessRejectionType", true);
                if (node != null) {
                    ReferenceTarget1.BusinessRejectionType = node.InnerText;
                }

                // FunctionalError nodes are looked up from the document root, not under
                // ImportOperation like the fields above.
                List<XmlNode> nodes = root.SelectChildNodes("FunctionalError", true);



                // A null result is treated as no errors, and the FunctionalError list stays as
                // constructed.
                if (nodes != null) {
                    foreach (XmlNode nd1 in nodes) {
                        FunctionalErrorType fe = new FunctionalErrorType();
                        // A missing child becomes an empty string rather than null, so every field
                        // is set. For example, an entry holding only ErrorCode gets empty
                        // SequenceNumber, ErrorPointer, ErrorReason, OriginalAttributeValue and
                        // Remarks.
                        fe.SequenceNumber = nd1.SelectSingleChildNode("SequenceNumber", true)?.InnerText ?? "";
                        fe.ErrorCode = nd1.SelectSingleChildNode("ErrorCode", true)?.InnerText ?? "";
                        fe.ErrorPointer = nd1.SelectSingleChildNode("ErrorPointer", true)?.InnerText ?? "";
                        fe.ErrorReason = nd1.SelectSingleChildNode("ErrorReason", true)?.InnerText ?? "";
                        fe.OriginalAttributeValue = nd1.SelectSingleChildNode("OriginalAttributeValue", true)?.InnerText ?? "";
                        fe.Remarks = nd1.SelectSingleChildNode("Remarks", true)?.InnerText ?? "";

                        ReferenceTarget1.FunctionalError.Add(fe);


                    }
                }

            }
            return ReferenceTarget1;
        }



        /// <summary>
        /// Parses an IE906A error list, one entry for each Error element.
        /// </summary>
        public static IE906 processCC906I1A(byte[] messageXml) {
            // The reader moves forward only: first node, then the IE906A root in its namespace,
            // then the first ErrorList anywhere below it. ReadStartElement throws XmlException
            // when the current element has another name or namespace, and the catch below logs and
            // rethrows it.
            var ReferenceTarget1 = new IE906();
            try {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(messageXml)) {
                    using (XmlReader xri = XmlReader.Create(ms)) {
                        string namespaceURI = "http://apisit.hr/b28/inst/ed/2011/ir906a";
                        // Read moves onto the first node, such as an XML declaration, and
                        // ReadStartElement then skips ahead to content and requires the root
                        // element there.
                        xri.Read();
                        xri.ReadStartElement("IE906A", namespaceURI);
                        xri.ReadToFollowing("ErrorList", namespaceURI);
                        // An empty ErrorList element returns an IE906 with no errors.
                        if (!xri.IsEmptyElement) {
                            xri.ReadStartElement("ErrorList", namespaceURI);
                            xri.MoveToContent();
                            // Only the local name is tested here; ReadStartElement inside the loop
                            // then also requires the namespace.
                            if (xri.LocalName == "Error") {
                                do {
                                    xri.ReadStartElement("Error", namespaceURI);
                                    // Inner loop: each case consumes one child element and moves
                                    // on, so the loop ends at the end tag of Error. Children with
                                    // other names are skipped.
                                    xri.MoveToElement();
                                    var err = new IE906Error();
                                    do {
                                        switch (xri.LocalName) {
                                            case "ErrorCode": err.ErrorCode = xri.ReadElementContentAsString("ErrorCode", namespaceURI); break;
                                            case "Description": err.Description = xri.ReadElementContentAsString("Description", namespaceURI); break;
                                            // ItemNrRef content must convert to an integer; other
                                            // text makes the read throw, and the catch logs and
                                            // rethrows it.
                                            case "ItemNrRef": err.ItemNrRef = xri.ReadElementContentAsInt("ItemNrRef", namespaceURI); break;
                                            case "ElementRefName": err.ElementRefName = xri.ReadElementContentAsString("ElementRefName", namespaceURI); break;
                                            default: xri.Skip(); break;
                                        }
                                    } while (xri.IsStartElement());
                                    // The error is added after all its children are read, so
                                    // fields missing from that Error keep their defaults.
                                    ReferenceTarget1.ErrorList.Add(err);
                                } while (xri.ReadToNextSibling("Error", namespaceURI));
                            }
                        }
                    }
                }
                return ReferenceTarget1;
            } catch (Exception ex) {
                // The log entry holds the method name and the full exception text, including its
                // stack trace. The bare throw then rethrows the same exception with its original
                // stack.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(String.Format("processCC906I1A {0}", ex));
                throw;
            }
        }

        public static IE917 processIE917A(byte[] messageXml) {



            // Uses the same forward-only walk as the IE906 parser, but over a CC917A root,
            // building one IE917Error per XmlError with line, column and reason.
            IE917 ReferenceTarget1 = new IE917();
            try {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(messageXml)) {
                    using (XmlReader xri = XmlReader.Create(ms)) {
                        string namespaceURI = "http://www.carina.hr/b2g/CC917A";
                        xri.Read();
                        xri.ReadStartElement("CC917A", namespaceURI);
                        xri.ReadToFollowing("XmlError", namespaceURI);
                        // There is no list wrapper here: the reader already stands on the first
                        // XmlError, which the loop below consumes.
                        if (!xri.IsEmptyElement) {

                            do {
                                xri.ReadStartElement("XmlError", namespaceURI);
                                xri.MoveToElement();
                                var err = new IE917Error();
                                // Each recognised child is consumed by ReadElementContentAs*. A
                                // child with any other name is skipped.
                                do {
                                    switch (xri.LocalName) {
                                        // Line and column must hold integers; any other text makes
                                        // the read throw, and the catch logs and rethrows it.
                                        case "ErrorLineNumber": err.ErrorLineNumber = xri.ReadElementContentAsInt("ErrorLineNumber", namespaceURI); break;
                                        case "ErrorColumnNumber": err.ErrorColumnNumber = xri.ReadElementContentAsInt("ErrorColumnNumber", namespaceURI); break;
                                        case "ErrorReason": err.ErrorReason = xri.ReadElementContentAsString("ErrorReason", namespaceURI); break;
                                        default: xri.Skip(); break;
                                    }
                                } while (xri.IsStartElement());
                                ReferenceTarget1.ErrorList.Add(err);
                            } while (xri.ReadToNextSibling("XmlError", namespaceURI));
                        }
                    }
                }
                return ReferenceTarget1;
            } catch (Exception ex) {
                // Logged under this method's name in the same format as the IE906 parser, then
                // rethrown unchanged.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(String.Format("processIE917A {0}", ex));
                throw;
            }
        }

    }
}

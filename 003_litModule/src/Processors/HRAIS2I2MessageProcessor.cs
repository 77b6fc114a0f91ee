/*
 * Converts customs reply messages, given as XML bytes, into typed result objects.
 * processG2BMessage chooses a parser from the exact DocType and returns its result as object; any
 * type not listed goes to the inherited processCCDefault. The CC400, CC428 and CC456 parsers load
 * the full document into an XmlDocument, copy text found under ImportOperation and convert
 * timestamps to DateTime. The IE906 and IE917 parsers read forward with an XmlReader, collect one
 * error object per element and log any exception before rethrowing it. No state is kept between
 * calls.
 */
using lit.Module.BusinessObjects;
using lit.Module.utils;
using System;
using System.Collections.Generic;
using System.Xml;

namespace lit.Module.Processors {
    internal class HRAIS2I2MessageProcessor : CustomsG2BMessageProcessor {
        public static object processG2BMessage(string DocType, byte[] messageXml) {
            object ReferenceTarget = null;
            // Keys are matched exactly, case included; only CC917A lacks the -MSG.HRAIS2 suffix.
            switch (DocType) {
                case "CC400I2A-MSG.HRAIS2":
                    ReferenceTarget = processCC400I2A(messageXml);
                    break;
                case "CC428I2A-MSG.HRAIS2":
                    ReferenceTarget = processCC428I2A(messageXml);
                    break;
                case "CC456I2A-MSG.HRAIS2":
                    ReferenceTarget = processCC456I2A(messageXml);
                    break;    
                case "CC917A":
                    ReferenceTarget = processIE917A(messageXml);
                    break;
                default:
                    // Null or unlisted DocType values go to the base class's default processing.
                    ReferenceTarget = processCCDefault(messageXml);
                    break;
            }
            return ReferenceTarget;
        }

        /// <summary>
        /// Private, so within this class it is reached only through processG2BMessage. Returns LRN,
        /// MRN, registration number and the acceptance timestamp.
        /// </summary>
        private static CC428I2AData processCC428I2A(byte[] messageXml) {
            CC428I2AData ReferenceTarget1 = new CC428I2AData();
            string toImportString;
            // The bytes are decoded to a string, as UTF-8 by default or as a byte order mark
            // indicates, before LoadXml parses it. Invalid or empty XML throws XmlException out of
            // this method uncaught.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(messageXml)) {
                using (System.IO.StreamReader sReader = new System.IO.StreamReader(memoryStream)) {
                    toImportString = sReader.ReadToEnd();
                }



                System.Xml.XmlDocument doc = new XmlDocument();
                doc.LoadXml(toImportString);
                XmlElement root = doc.DocumentElement;

                XmlNode node;
                // A missing node leaves the matching property untouched rather than clearing it.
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
                    // Parsed as xs:dateTime and shifted to local time when it carries a zone.
                    // Malformed text throws FormatException.
                    ReferenceTarget1.DeclarationAcceptanceDateAndTime = System.Xml.XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }
            return ReferenceTarget1;
        }

        /// <summary>
        /// Handles the admission reply: only LRN plus the admission date and time, both kept as
        /// element text without parsing.
        /// </summary>
        public static CC400I2AData processCC400I2A(byte[] messageXml) {
            CC400I2AData ReferenceTarget1 = new CC400I2AData();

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
        /// Handles the rejection reply: identifiers, rejection timestamp and texts under
        /// ImportOperation, plus a list built from FunctionalError elements.
        /// </summary>
        public static CC456I2AData processCC456I2A(byte[] messageXml) {
            CC456I2AData ReferenceTarget1 = new CC456I2AData();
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
                    // Same local-time conversion as the acceptance timestamp; bad text throws
                    // before the remaining fields are read.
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

                // FunctionalError is looked up directly under the document root; a null result
                // adds nothing.
                List<XmlNode> nodes = root.SelectChildNodes("FunctionalError", true);



                if (nodes != null) {
                    foreach (XmlNode nd1 in nodes) {
                        FunctionalErrorType fe = new FunctionalErrorType();
                        // Each absent child becomes an empty string, so an entry with only
                        // ErrorReason present still has all six fields set, five of them empty.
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
        public static IE906 processCC906I2A(byte[] messageXml) {
            // Reads the IE906A root, then jumps to the first ErrorList; each Error inside it
            // becomes one IE906Error.
            var ReferenceTarget1 = new IE906();
            try {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(messageXml)) {
                    using (XmlReader xri = XmlReader.Create(ms)) {
                        string namespaceURI = "http://apisit.hr/b28/inst/ed/2011/ir906a";
                        xri.Read();
                        xri.ReadStartElement("IE906A", namespaceURI);
                        xri.ReadToFollowing("ErrorList", namespaceURI);
                        // A self-closing ErrorList means no errors, and the empty result is
                        // returned.
                        if (!xri.IsEmptyElement) {
                            xri.ReadStartElement("ErrorList", namespaceURI);
                            xri.MoveToContent();
                            // The loop starts only when the first content inside ErrorList is an
                            // element named Error.
                            if (xri.LocalName == "Error") {
                                do {
                                    xri.ReadStartElement("Error", namespaceURI);
                                    xri.MoveToElement();
                                    var err = new IE906Error();
                                    // Each pass consumes one child through ReadElementContentAs*
                                    // or Skip. The loop stops when the reader no longer stands on
                                    // a start element, which is the closing tag of Error.
                                    do {
                                        switch (xri.LocalName) {
                                            case "ErrorCode": err.ErrorCode = xri.ReadElementContentAsString("ErrorCode", namespaceURI); break;
                                            case "Description": err.Description = xri.ReadElementContentAsString("Description", namespaceURI); break;
                                            // Non-integer ItemNrRef content makes the read throw;
                                            // the catch logs and rethrows it.
                                            case "ItemNrRef": err.ItemNrRef = xri.ReadElementContentAsInt("ItemNrRef", namespaceURI); break;
                                            case "ElementRefName": err.ElementRefName = xri.ReadElementContentAsString("ElementRefName", namespaceURI); break;
                                            default: xri.Skip(); break;
                                        }
                                    } while (xri.IsStartElement());
                                    ReferenceTarget1.ErrorList.Add(err);
                                } while (xri.ReadToNextSibling("Error", namespaceURI));
                            }
                        }
                    }
                }
                return ReferenceTarget1;
            } catch (Exception ex) {
                // Logs the exception with the method name, and the bare throw keeps the original
                // stack trace for the caller.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(String.Format("processCC906I2A {0}", ex));
                throw;
            }
        }

        public static IE917 processIE917A(byte[] messageXml) {
            // Collects one IE917Error per XmlError child of the CC917A root, with line, column and
            // reason.
            IE917 ReferenceTarget1 = new IE917();

            try {
                using (System.IO.MemoryStream ms = new System.IO.MemoryStream(messageXml)) {
                    using (XmlReader xri = XmlReader.Create(ms)) {
                        string namespaceURI = "http://www.carina.hr/b2g/CC917A";
                        xri.Read();
                        xri.ReadStartElement("CC917A", namespaceURI);
                        xri.ReadToFollowing("XmlError", namespaceURI);
                        // The reader already stands on the first XmlError, so the loop starts by
                        // consuming its start tag.
                        if (!xri.IsEmptyElement) {

                            do {
                                xri.ReadStartElement("XmlError", namespaceURI);
                                xri.MoveToElement();
                                var err = new IE917Error();
                                // Unknown children are skipped; line and column must be integers
                                // or the read throws.
                                do {
                                    switch (xri.LocalName) {
                                        case "ErrorLineNumber": err.ErrorLineNumber = xri.ReadElementContentAsInt("ErrorLineNumber", namespaceURI); break;
                                        case "ErrorColumnNumber": err.ErrorColumnNumber = xri.ReadElementContentAsInt("ErrorColumnNumber", namespaceURI); break;
                                        case "ErrorReason": err.ErrorReason = xri.ReadElementContentAsString("ErrorReason", namespaceURI); break;
                                        default: xri.Skip(); break;
                                    }
                                } while (xri.IsStartElement());
                                // Added after its children are read, so fields missing from an
                                // XmlError keep their defaults.
                                ReferenceTarget1.ErrorList.Add(err);
                            } while (xri.ReadToNextSibling("XmlError", namespaceURI));
                        }
                    }
                }
                return ReferenceTarget1;
            } catch (Exception ex) {
                // Uses the same logging and rethrow as the IE906 parser, under this method's name.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(String.Format("processIE917A {0}", ex));
                throw;
            }
        }

    }
}

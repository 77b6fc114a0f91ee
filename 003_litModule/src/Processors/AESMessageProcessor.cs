/*
 * Turns AES customs reply messages, given as XML bytes, into result objects chosen by a document
 * type string. processG2BMessage matches the exact type string and passes the bytes to one parser.
 * Unmatched types fall through to processCCDefault from CustomsG2BMessageProcessor, which keeps
 * the bytes unparsed. The CC525C, CC528C, CC628C and CC556C parsers load the whole message into an
 * XmlDocument and copy a few ExportOperation children into a new data object, while the IE906A and
 * CC917A error-list parsers walk the message once with a forward-only XmlReader. No state is
 * shared between calls, since each parser builds and returns its own object.
 */
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using lit.Module.utils;
using SecureBlackbox.Base;
using System;
using System.Xml;

namespace lit.Module.Processors
{
    /// <summary>
    /// Has only static members; inheriting CustomsG2BMessageProcessor lets processG2BMessage call
    /// processCCDefault unqualified.
    /// </summary>
    public class AESMessageProcessor : CustomsG2BMessageProcessor
    {
        /// <summary>
        /// Returns unrelated types as object, so callers must test the runtime type. Matching is
        /// exact and case-sensitive: "CC525C-MSG.ECS" goes to processCC525C, but "cc525c-msg.ecs"
        /// or a bare "CC525C" reaches the default. A null DocType matches no case and also reaches
        /// the default. The 917 case is the only one written without the "-MSG.ECS" suffix.
        /// </summary>
        public static object processG2BMessage(string DocType, byte[] messageXml)
        {
            object res = null;

            switch (DocType)
            {
                case "CC525C-MSG.ECS":
                    res = processCC525C(messageXml);
                    break;
                case "CC528C-MSG.ECS":
                    res = processCC528C(messageXml);
                    break;
                case "CC556C-MSG.ECS":
                    res = processCC556C(messageXml);
                    break;
                case "CC628C-MSG.ECS":
                    res = processCC628C(messageXml);
                    break;
                case "CC917A":
                    res = processIE917A(messageXml);
                    break;
                // The default keeps the raw bytes, so the message comes back unparsed rather than
                // being refused.
                default:
                    res = processCCDefault(messageXml);
                    break;
            }

            return res;
        }
        
        /// <summary>
        /// Reads LRN, MRN and ReleaseDate from the ExportOperation element under the root. Each
        /// property is set only when its node is found, so a missing one keeps whatever
        /// AESIE525Data's constructor gives it. Malformed XML makes LoadXml throw XmlException, and
        /// date text that is not an xs:dateTime makes XmlConvert.ToDateTime throw FormatException;
        /// this method catches neither.
        /// </summary>
        public static AESIE525Data processCC525C(byte[] messageXml)
        {
            AESIE525Data res = new AESIE525Data();

            // StreamReader decodes as UTF-8 unless the bytes start with a byte order mark naming
            // another encoding; the encoding in an XML declaration is not consulted, because
            // LoadXml receives text that is already decoded.
            using (var messageStream = new System.IO.MemoryStream(messageXml))
            {
                string aXMLData;

                using (System.IO.StreamReader r = new System.IO.StreamReader(messageStream))
                {
                    aXMLData = r.ReadToEnd();
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(aXMLData);
                XmlElement root = xmlDocument.DocumentElement;
                XmlNode node = null;

                // Paths are given relative to the root element and carry no namespace prefix; how
                // they are matched is up to XMLProcessorHelper.
                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/ReleaseDate");
                if (node != null)
                {
                    // Local mode converts the parsed time to the machine's zone: a value of 10:00
                    // ending in Z becomes 11:00 on a UTC+1 machine, and a value with no offset is
                    // taken as local as it stands.
                    res.ReleaseDate = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }

            return res;
        }

        /// <summary>
        /// Uses the same load-and-copy steps as processCC525C, but takes declarationAcceptanceDate
        /// in place of ReleaseDate and fills an AESIE528Data.
        /// </summary>
        public static AESIE528Data processCC528C(byte[] messageXml)
        {
            AESIE528Data res = new AESIE528Data();

            using (var messageStream = new System.IO.MemoryStream(messageXml))
            {
                string aXMLData;

                using (System.IO.StreamReader r = new System.IO.StreamReader(messageStream))
                {
                    aXMLData = r.ReadToEnd();
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(aXMLData);
                XmlElement root = xmlDocument.DocumentElement;
                XmlNode node = null;

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/declarationAcceptanceDate");
                if (node != null)
                {
                    // The acceptance date goes through the same local-time conversion, and it
                    // throws on text that is not a valid xs:dateTime.
                    res.DeclarationAcceptanceDate = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }

            return res;
        }

        /// <summary>
        /// Reads the same three ExportOperation paths as processCC528C; the only difference is that
        /// it returns an AESIE628Data.
        /// </summary>
        public static AESIE628Data processCC628C(byte[] messageXml)
        {
            AESIE628Data res = new AESIE628Data();

            using (var messageStream = new System.IO.MemoryStream(messageXml))
            {
                string aXMLData;

                using (System.IO.StreamReader r = new System.IO.StreamReader(messageStream))
                {
                    aXMLData = r.ReadToEnd();
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(aXMLData);
                XmlElement root = xmlDocument.DocumentElement;
                XmlNode node = null;

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/declarationAcceptanceDate");
                if (node != null)
                {
                    res.DeclarationAcceptanceDate = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }

            return res;
        }

        /// <summary>
        /// Besides LRN and MRN, copies the rejection time, code, reason and business rejection
        /// type. The time is converted to local time as in the other parsers, and the three text
        /// fields are kept as raw strings.
        /// </summary>
        public static AESIE556Data processCC556C(byte[] messageXml)
        {
            AESIE556Data res = new AESIE556Data();

            using (var messageStream = new System.IO.MemoryStream(messageXml))
            {
                string aXMLData;

                using (System.IO.StreamReader r = new System.IO.StreamReader(messageStream))
                {
                    aXMLData = r.ReadToEnd();
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(aXMLData);
                XmlElement root = xmlDocument.DocumentElement;
                XmlNode node = null;

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/rejectionDateAndTime");
                if (node != null)
                {
                    res.RejectionDateAndTime = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }

                // Each rejection field is read on its own, so a message can yield a code without a
                // reason, or the reverse.
                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/rejectionCode");
                if (node != null)
                {
                    res.RejectionCode = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/rejectionReason");
                if (node != null)
                {
                    res.RejectionReason = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ExportOperation/businessRejectionType");
                if (node != null)
                {
                        res.BusinessRejectionType = node.InnerText;
                }
            }

            return res;
        }

        /// <summary>
        /// Walks an IE906A error list with a forward-only reader and returns the list it builds.
        /// </summary>
        public static IE906 processCC906H15A(byte[] messageXml)
        {
            // Created before parsing. When ErrorList is self-closing, this object is returned with
            // nothing added.
            IE906 ie906 = new IE906();

            try
            {
                using (System.IO.MemoryStream messageStream = new System.IO.MemoryStream(messageXml))
                {
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(messageStream))
                    {
                        // Every ReadStartElement, ReadToFollowing and ReadElementContentAs call
                        // below also checks this namespace, so a root element in any other
                        // namespace fails the first ReadStartElement with XmlException.
                        string appNamespace = "http://apisit.hr/b28/inst/ed/2011/ir906a";

                        // The first Read may stop on an XML declaration. ReadStartElement below
                        // calls MoveToContent, which passes over such leading nodes before the
                        // IE906A root is checked.
                        reader.Read();

                        reader.ReadStartElement("IE906A", appNamespace);
                        // ReadToFollowing searches forward at any depth, so elements between the
                        // root and ErrorList are passed over unread.
                        reader.ReadToFollowing("ErrorList", appNamespace);

                        // A self-closing <ErrorList/> is caught here, so the method returns with
                        // an empty list.
                        if (reader.IsEmptyElement != true)
                        {
                            reader.ReadStartElement("ErrorList", appNamespace);
                            reader.MoveToContent();

                            // Only continues if the first child after ErrorList is an Error.
                            // Whitespace is skipped by the MoveToContent call above.
                            if (reader.LocalName == "Error")
                            {
                                // Each pass reads one Error. The loop goes on while
                                // ReadToNextSibling finds another Error at the same level, and
                                // that call returns false at the ErrorList end tag.
                                do
                                {
                                    // Consumes the Error start tag. If whitespace follows, that
                                    // node's LocalName is empty, so the switch default calls Skip
                                    // to step past it.
                                    reader.ReadStartElement("Error", appNamespace);
                                    reader.MoveToElement();
                                    IE906Error ie906Error = new IE906Error();

                                    do
                                    {
                                        switch (reader.LocalName)
                                        {
                                            case "ErrorCode":
                                                // ReadElementContentAsString reads the text and
                                                // moves past the end tag, and IsStartElement in the
                                                // loop test skips whitespace to the next child, so
                                                // no explicit Read is needed.
                                                ie906Error.ErrorCode = reader.ReadElementContentAsString("ErrorCode", appNamespace);
                                                break;
                                            case "Description":
                                                ie906Error.Description = reader.ReadElementContentAsString("Description", appNamespace);
                                                break;
                                            case "ItemNrRef":
                                                // Text that is not an integer makes this call throw,
                                                // and the catch below logs the exception and
                                                // rethrows it.
                                                ie906Error.ItemNrRef = reader.ReadElementContentAsInt("ItemNrRef", appNamespace);
                                                break;
                                            case "ElementRefName":
                                                ie906Error.ElementRefName = reader.ReadElementContentAsString("ElementRefName", appNamespace);
                                                break;
                                            // An unknown child is skipped so the loop moves on
                                            // to the next element.
                                            default:
                                                reader.Skip();
                                                break;
                                        }
                                    } while (reader.IsStartElement());

                                    // The entry is added after its children are read, so an Error
                                    // with no known children still yields one entry with default
                                    // fields.
                                    ie906.ErrorList.Add(ie906Error);

                                } while (reader.ReadToNextSibling("Error", appNamespace));
                            }
                        }
                    }
                }
                return ie906;
            } catch (System.Exception e)
            {
                // e's ToString includes the stack trace in the logged text, and throw; rethrows
                // the same exception with its original stack.
                Tracing.Tracer.LogError(string.Format("processCC906H15A {0}", e));
                throw;
            }
        }

        /// <summary>
        /// Walks a CC917A reply and collects one IE917Error per XmlError element, with its line,
        /// column and reason. There is no wrapper list element here: ReadToFollowing jumps straight
        /// to the first XmlError, and the outer loop steps across XmlError siblings.
        /// </summary>
        public static IE917 processIE917A(byte[] messageXml)
        {
            IE917 ie917 = new IE917();

            try
            {
                using (System.IO.MemoryStream messageStream = new System.IO.MemoryStream(messageXml))
                {
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(messageStream))
                    {
                        string appNamespace = "http://www.carina.hr/b2g/CC917A";

                        reader.Read();

                        // Throws XmlException unless the first content element is CC917A in
                        // appNamespace.
                        reader.ReadStartElement("CC917A", appNamespace);
                        reader.ReadToFollowing("XmlError", appNamespace);

                        // A self-closing first <XmlError/> ends the walk at once, and the list
                        // stays empty even if more XmlError siblings follow.
                        if (!reader.IsEmptyElement)
                        {
                            do
                            {
                                // Consumes the XmlError start tag; any whitespace after it falls
                                // to the default branch, which calls Skip.
                                reader.ReadStartElement("XmlError", appNamespace);
                                reader.MoveToElement();
                                IE917Error ie917Error = new IE917Error();

                                do
                                {
                                    switch (reader.LocalName)
                                    {
                                        case "ErrorLineNumber":
                                            // Line and column numbers must be integer text;
                                            // anything else throws, and the catch logs and
                                            // rethrows it.
                                            ie917Error.ErrorLineNumber = reader.ReadElementContentAsInt("ErrorLineNumber", appNamespace);
                                            break;
                                        case "ErrorColumnNumber":
                                            ie917Error.ErrorColumnNumber = reader.ReadElementContentAsInt("ErrorColumnNumber", appNamespace);
                                            break;
                                        case "ErrorReason":
                                            ie917Error.ErrorReason = reader.ReadElementContentAsString("ErrorReason", appNamespace);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                } while (reader.IsStartElement());

                                // Fields missing from an XmlError keep IE917Error's defaults.
                                ie917.ErrorList.Add(ie917Error);

                            } while (reader.ReadToNextSibling("XmlError", appNamespace));
                        }
                    }
                }

                return ie917;
            } catch (System.Exception e)
            {
                // After logging, throw; passes the exception on to the caller unchanged.
                Tracing.Tracer.LogError(string.Format("processIE917A {0}", e));
                throw;
            }
        }
    }
}

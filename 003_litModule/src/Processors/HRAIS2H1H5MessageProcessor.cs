/*
 * Parses HRAIS2 customs replies whose type strings carry the H15A marker, turning XML bytes into
 * result objects. processG2BMessage matches the full type string and calls one parser, and
 * unmatched types fall back to processCCDefault from the base class. CC400, CC428 and CC456 load
 * an XmlDocument and copy chosen children of Header or ImportOperation into a new data object.
 * CC429 and CC493 are handed whole to Deserialisator, and the IE906A and CC917A error lists are
 * read with a forward-only XmlReader. Each parser builds its own result, so calls share no state.
 */
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A;
using lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A;
using lit.Module.utils;
using lit.Module.Reports.HRAIS2;
using System;
using System.Collections.Generic;
using System.Xml;

namespace lit.Module.Processors
{
    /// <summary>
    /// Has no access modifier, so it is internal to its assembly; HRAIS2MessageProcessor reaches it
    /// through processG2BMessage.
    /// </summary>
    class HRAIS2H1H5MessageProcessor : CustomsG2BMessageProcessor
    {
        /// <summary>
        /// Matches the full type string exactly and case-sensitively, for example
        /// "CC428H15A-MSG.HRAIS2". The 917 case is matched as a bare "CC917A". Any other string,
        /// null included, gets an unparsed CCDefault. The return type is object, so callers test
        /// the runtime type.
        /// </summary>
        public static object processG2BMessage(string DocType, byte[] messageXml)
        {
            object res = null;

            switch (DocType)
            {
                case "CC400H15A-MSG.HRAIS2":
                    res = processCC400H15A(messageXml);
                    break;
                case "CC428H15A-MSG.HRAIS2":
                    res = processCC428H15A(messageXml);
                    break;
                case "CC429H15A-MSG.HRAIS2":
                    res = processCC429H15A(messageXml);
                    break;
                case "CC456H15A-MSG.HRAIS2":
                    res = processCC456H15A(messageXml);
                    break;
                case "CC493H15A-MSG.HRAIS2":
                    res = processCC493H15A(messageXml);
                    break;
                case "CC917A":
                    res = processIE917A(messageXml);
                    break;
                default:
                    res = processCCDefault(messageXml);
                    break;
            }

            return res;
        }

        /// <summary>
        /// Copies LRN and the admission date and time from Header. Unlike the ImportOperation
        /// parsers, the date and time stay as raw strings, so their format is not checked here.
        /// </summary>
        public static CC400H15AData processCC400H15A(byte[] messageXml)
        {
            CC400H15AData res = new CC400H15AData();

            using (var messageStream = new System.IO.MemoryStream(messageXml))
            {
                string aXMLData;

                // The decoded text is parsed with LoadXml, and malformed XML throws XmlException,
                // which this method does not catch.
                using (System.IO.StreamReader r = new System.IO.StreamReader(messageStream))
                {
                    aXMLData = r.ReadToEnd();
                }

                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.LoadXml(aXMLData);
                XmlElement root = xmlDocument.DocumentElement;
                XmlNode node = null;

                // Each lookup is relative to the root element, and a node that is not found leaves
                // its property at the constructor's value.
                node = XMLProcessorHelper.SelectSingleChildNode(root, "Header/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "Header/AdmissionDate");
                if (node != null)
                {
                    res.AddmissionDate = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "Header/AddmissionTime");
                if (node != null)
                {
                    res.AddmissionTime = node.InnerText;
                }
            }

            return res;
        }

        /// <summary>
        /// Reads LRN, MRN, CustomsRegistrationNumber and the acceptance date and time from
        /// ImportOperation. Each is set only when found, and the date is parsed as an xs:dateTime.
        /// </summary>
        public static CC428H15AData processCC428H15A(byte[] messageXml)
        {
            CC428H15AData res = new CC428H15AData();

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

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/CustomsRegistrationNumber");
                if (node != null)
                {
                    res.CustomsRegistrationNumber = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/DeclarationAcceptanceDateAndTime");
                if (node != null)
                {
                    // In Local mode, 09:30 with offset +02:00 becomes 08:30 on a UTC+1 machine,
                    // and a value with no offset is kept as local. Text that is not a valid
                    // xs:dateTime throws FormatException.
                    res.DeclarationAcceptanceDateAndTime = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }
            }

            return res;
        }

        /// <summary>
        /// Does no parsing itself. The result is whatever Deserialisator.DeserializeIE429 returns
        /// for these bytes, and any exception it throws passes straight through.
        /// </summary>
        public static CC429H15A processCC429H15A(byte[] messageXml)
        {
            return Deserialisator.DeserializeIE429(messageXml);
        }

        /// <summary>
        /// Reads the same header fields as processCC428H15A except the acceptance date, adds the
        /// rejection time, code, reason and type, and collects each FunctionalError child of the
        /// root as one FunctionalErrorType.
        /// </summary>
        public static CC456H15AData processCC456H15A(byte[] messageXml)
        {
            CC456H15AData res = new CC456H15AData();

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

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/LRN");
                if (node != null)
                {
                    res.LRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/MRN");
                if (node != null)
                {
                    res.MRN = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/CustomsRegistrationNumber");
                if (node != null)
                {
                    res.CustomsRegistrationNumber = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/RejectionDateAndTime");
                if (node != null)
                {
                    // The rejection time is converted to local time in the same way as the
                    // acceptance date in processCC428H15A.
                    res.RejectionDateAndTime = XmlConvert.ToDateTime(node.InnerText, XmlDateTimeSerializationMode.Local);
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/RejectionCode");
                if (node != null)
                {
                    res.RejectionCode = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/RejectionReason");
                if (node != null)
                {
                    res.RejectionReason = node.InnerText;
                }

                node = XMLProcessorHelper.SelectSingleChildNode(root, "ImportOperation/BusinessRejectionType");
                if (node != null)
                {
                    res.BusinessRejectionType = node.InnerText;
                }

                // FunctionalError is looked up directly under the root, not under ImportOperation.
                // A null from the helper is treated as no errors, and the list is left as it is.
                List<XmlNode> nodes = XMLProcessorHelper.SelectChildNodes(root, "FunctionalError");
                if (nodes != null)
                {
                    foreach (var n in nodes)
                    {
                        FunctionalErrorType fef = new FunctionalErrorType();
                        // ?. yields null when a child is missing and ?? turns that into an empty
                        // string, so no field is null. For example, an error with only ErrorCode
                        // gets "" for the other five fields.
                        fef.SequenceNumber = XMLProcessorHelper.SelectSingleChildNode(n, "SequenceNumber")?.InnerText ?? "";
                        fef.ErrorCode = XMLProcessorHelper.SelectSingleChildNode(n, "ErrorCode")?.InnerText ?? "";
                        fef.ErrorPointer = XMLProcessorHelper.SelectSingleChildNode(n, "ErrorPointer")?.InnerText ?? "";
                        fef.ErrorReason = XMLProcessorHelper.SelectSingleChildNode(n, "ErrorReason")?.InnerText ?? "";
                        fef.OriginalAttributeValue = XMLProcessorHelper.SelectSingleChildNode(n, "OriginalAttributeValue")?.InnerText ?? "";
                        fef.Remarks = XMLProcessorHelper.SelectSingleChildNode(n, "Remarks")?.InnerText ?? "";
                        res.FunctionalError.Add(fef);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Private, so it is reached only through processG2BMessage. Like processCC429H15A, it
        /// hands the bytes wholly to Deserialisator.
        /// </summary>
        private static CC493H15A processCC493H15A(byte[] messageXml)
        {
            return Deserialisator.DeserializeIE493(messageXml);
        }

        /// <summary>
        /// Same IE906A walk as in AESMessageProcessor, returning the error list it builds.
        /// </summary>
        public static IE906 processCC906H15A(byte[] messageXml)
        {
            // Created before parsing. When ErrorList is self-closing, this object is returned with
            // no entries.
            IE906 ie906 = new IE906();

            try
            {
                using (System.IO.MemoryStream messageStream = new System.IO.MemoryStream(messageXml))
                {
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(messageStream))
                    {
                        // Every read call below checks this namespace as well as the local name.
                        string appNamespace = "http://apisit.hr/b28/inst/ed/2011/ir906a";

                        reader.Read();

                        // ReadStartElement moves past any XML declaration and whitespace, then
                        // throws XmlException unless the current element is IE906A in
                        // appNamespace.
                        reader.ReadStartElement("IE906A", appNamespace);
                        // Searches forward at any depth, so elements between the root and
                        // ErrorList are passed over unread.
                        reader.ReadToFollowing("ErrorList", appNamespace);

                        if (reader.IsEmptyElement != true)
                        {
                            reader.ReadStartElement("ErrorList", appNamespace);
                            // MoveToContent skips whitespace, so the check below sees the first
                            // child element. If that child is not an Error, no errors are read.
                            reader.MoveToContent();

                            if (reader.LocalName == "Error")
                            {
                                // Repeats while ReadToNextSibling finds another Error under
                                // ErrorList; that call returns false at the ErrorList end tag,
                                // which ends the walk.
                                do
                                {
                                    // Consumes the Error start tag. Whitespace that follows has an
                                    // empty LocalName, so the default branch calls Skip to step
                                    // past it.
                                    reader.ReadStartElement("Error", appNamespace);
                                    reader.MoveToElement();
                                    IE906Error ie906Error = new IE906Error();

                                    // The inner loop stops at the Error end tag. A child not
                                    // handled by the switch is skipped.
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
                                                // and the catch logs the exception and rethrows it.
                                                ie906Error.ItemNrRef = reader.ReadElementContentAsInt("ItemNrRef", appNamespace);
                                                break;
                                            case "ElementRefName":
                                                ie906Error.ElementRefName = reader.ReadElementContentAsString("ElementRefName", appNamespace);
                                                break;
                                            default:
                                                reader.Skip();
                                                break;
                                        }
                                    } while (reader.IsStartElement());

                                    // Added even when no known child was present, with default
                                    // field values.
                                    ie906.ErrorList.Add(ie906Error);

                                } while (reader.ReadToNextSibling("Error", appNamespace));
                            }
                        }
                    }
                }
                return ie906;
            }
            catch (System.Exception e)
            {
                // The logged text includes the stack trace through e's ToString, and throw; keeps
                // the original stack for the caller.
                Tracing.Tracer.LogError(string.Format("processCC906H15A {0}", e));
                throw;
            }
        }

        /// <summary>
        /// Collects one IE917Error per XmlError element found after the CC917A root. There is no
        /// list wrapper, so the outer loop steps across XmlError siblings until ReadToNextSibling
        /// returns false.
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

                        // A self-closing first XmlError ends the walk at once and leaves the list
                        // empty.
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
            }
            catch (System.Exception e)
            {
                Tracing.Tracer.LogError(string.Format("processIE917A {0}", e));
                throw;
            }
        }
    }
}

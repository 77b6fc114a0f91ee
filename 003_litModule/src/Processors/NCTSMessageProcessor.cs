/*
 * Turns received NCTS messages, given as raw bytes, into typed result objects chosen by document
 * type. processG2BMessage switches on the type string and hands the bytes to one parser. CC028C
 * and CC056C are loaded whole into an XmlDocument and read field by field through
 * XMLProcessorHelper. CC917A is streamed with an XmlReader into an error list, and unmatched types
 * go to processCCDefault. The methods are static and share no state between calls.
 */
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.utils;
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace lit.Module.Processors
{
    public class NCTSMessageProcessor: CustomsG2BMessageProcessor
    {
        /// <summary>
        /// Obrada primljene XML poruke
        /// </summary>
        /// <param name="messageXml"></param>
        /// <returns>vraća objekt čija će klasa zavisiti o svim NCTS porukama</returns>
        public static object processG2BMessage(string DocType, byte[] messageXml)
        {
            // inicijalizacija
            object rez = null;

            // Matching is exact and case-sensitive on the whole string, for example
            // "CC028C-MSG.NCTS" but a bare "CC917A". CC025C and CC928C are matched yet return
            // null, while an unmatched type falls to processCCDefault, so callers must expect
            // null.
            switch (DocType)
            {
                case "CC028C-MSG.NCTS":
                    rez = processCC028C(messageXml);
                    break;
                case "CC056C-MSG.NCTS":
                    rez = processCC056C(messageXml);
                    break;
                case "CC917A":
                    rez = processIE917A(messageXml);
                    break;
                case "CC025C-MSG.NCTS":
                    break;
                case "CC928C-MSG.NCTS":
                    break;
                default:
                    rez = processCCDefault(messageXml); 
                    break;
            }
            return rez;
        }

        /// <summary>
        /// Reads the bytes as text with StreamReader, which honours a byte order mark and otherwise
        /// assumes UTF-8, then parses it with XmlDocument. Fields are looked up under
        /// TransitOperation relative to the root, and a missing element leaves its property at its
        /// initial value. Malformed XML makes LoadXml throw, and nothing here catches it.
        /// </summary>
        public static NCTSIE028Data processCC028C(byte[] messageXml)
        {
            NCTSIE028Data rez = new NCTSIE028Data();
            string msgStr;
            using (MemoryStream msmsg = new MemoryStream(messageXml))
            {
                using (System.IO.StreamReader msgreader = new System.IO.StreamReader(msmsg))
                {
                    msgStr = msgreader.ReadToEnd();
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(msgStr);

                System.Xml.XmlElement root = doc.DocumentElement;

                XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/LRN", true);
                if (rt != null)
                    rez.LRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/MRN", true);
                if (rt != null)
                    rez.MRN = rt.InnerText;


                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/declarationAcceptanceDate", true);
                // Local mode converts a value carrying an offset or Z into local time. Text that
                // is not a valid xs:dateTime throws FormatException.
                if (rt != null)
                    rez.DeclarationAcceptanceDate = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);

            }

            return rez;
        }

        /// <summary>
        /// Takes the same steps as processCC028C but fills the rejection fields. The rejection time
        /// is converted to local time in the same way.
        /// </summary>
        public static NCTSIE056Data processCC056C(byte[] messageXml)
        {
            NCTSIE056Data rez = new NCTSIE056Data();
            string msgStr;
            using (MemoryStream msmsg = new MemoryStream(messageXml))
            {
                using (System.IO.StreamReader msgreader = new System.IO.StreamReader(msmsg))
                {
                    msgStr = msgreader.ReadToEnd();
                }

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(msgStr);

                System.Xml.XmlElement root = doc.DocumentElement;

                XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/LRN", true);
                if (rt != null)
                    rez.LRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/MRN", true);
                if (rt != null)
                    rez.MRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/rejectionDateAndTime", true);
                if (rt != null)
                    rez.RejectionDateAndTime = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/rejectionCode", true);
                if (rt != null)
                    rez.RejectionCode = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/rejectionReason", true);
                if (rt != null)
                    rez.RejectionReason = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "TransitOperation/businessRejectionType", true);
                if (rt != null)
                    rez.BusinessRejectionType = rt.InnerText;
            }

            return rez;
        }

        /// <summary>
        /// Streams the CC917A reply instead of loading a document, and builds one IE917Error per
        /// XmlError element in document order. Any read or conversion failure is logged and
        /// rethrown.
        /// </summary>
        public static IE917 processIE917A(byte[] messageXml)
        {
            IE917 rez = new IE917();

            try
            {
                using (MemoryStream msmsg = new MemoryStream(messageXml))
                {
                    using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(msmsg))
                    {
                        string targetNameSpace = "http://www.carina.hr/b2g/CC917A";

                        reader.Read();
                        // ReadStartElement first skips the XML declaration and whitespace, then
                        // requires the root to be CC917A in the target namespace; otherwise it
                        // throws XmlException.
                        reader.ReadStartElement("CC917A", targetNameSpace);

                        reader.ReadToFollowing("XmlError", targetNameSpace);

                        // An empty XmlError element ends processing with an empty ErrorList.
                        if (!reader.IsEmptyElement)
                        {
                            do
                            {
                                // Consumes the XmlError start tag. The inner loop then handles one
                                // child per pass and stops when IsStartElement, which skips
                                // whitespace, reaches the XmlError end tag.
                                reader.ReadStartElement("XmlError", targetNameSpace);
                                reader.MoveToElement();
                                IE917Error in917 = new IE917Error();
                                do
                                {
                                    // Unknown children are skipped whole, so an unexpected element
                                    // does not stop progress in this loop.
                                    switch (reader.LocalName)
                                    {
                                        case "ErrorLineNumber":
                                            // Reads the text and moves past the end tag.
                                            // Non-numeric content throws.
                                            in917.ErrorLineNumber = reader.ReadElementContentAsInt("ErrorLineNumber", targetNameSpace);
                                            break;
                                        case "ErrorColumnNumber":
                                            in917.ErrorColumnNumber = reader.ReadElementContentAsInt("ErrorColumnNumber", targetNameSpace);
                                            break;
                                        case "ErrorReason":
                                            in917.ErrorReason = reader.ReadElementContentAsString("ErrorReason", targetNameSpace);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                } while (reader.IsStartElement());
                                // The outer loop repeats for as long as ReadToNextSibling finds
                                // another XmlError.
                                rez.ErrorList.Add(in917);

                            } while (reader.ReadToNextSibling("XmlError", targetNameSpace));

                        }
                    }
                }

                return rez;
            }
            catch (Exception ex)
            {
                // "throw;" keeps the original stack trace after the full exception text is logged.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("processIE917A {0}", ex));
                throw;
            }
        }
    }
}

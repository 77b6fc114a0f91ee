/*
 * Turns received PNTS messages, given as raw bytes, into typed result objects chosen by document
 * type. processG2BMessage maps each type string to a parser. The IETS16 and IETS28 variants share
 * one parser per family, and the IETS17 and IETS18 parsers read header fields. CC917A is streamed
 * into an error list, and any other type goes to CustomsG2BMessageProcessor.processCCDefault. The
 * XmlDocument parsers decode the bytes and then look fields up under header through
 * XMLProcessorHelper. No state is kept between calls.
 */
using lit.Module.BusinessObjects;
using lit.Module.utils;
using lit.Module.BusinessObjects.PNTS;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace lit.Module.Processors.PNTS
{
    public class PNTSMessageProcessor
    {
        /// <summary>
        /// Obrada primljene XML poruke
        /// </summary>
        /// <param name="messageXml"></param>
        /// <returns>vraća objekt čija će klasa zavisiti o svim PNTS porukama</returns>
        public static object processG2BMessage(string DocType, byte[] messageXml)
        {
            // inicijalizacija
            object rez = null;

            // Keys are compared exactly, so "IET17-MSG.PNTS" and "IET18-MSG.PNTS" must arrive
            // spelled that way to reach processIETS17 and processIETS18. Any other string goes to
            // the shared default parser rather than returning null.
            switch (DocType)
            {
                case "IETS16D-MSG.PNTS":
                    rez = processIETS16D(messageXml);
                    break;
                case "IETS16P-MSG.PNTS":
                    rez = processIETS16P(messageXml);
                    break;
                case "IETS16PN-MSG.PNTS":
                    rez = processIETS16PN(messageXml);
                    break;
                case "IETS28D-MSG.PNTS":
                    rez = processIETS28D(messageXml);
                    break;
                case "IETS28P-MSG.PNTS":
                    rez = processIETS28P(messageXml);
                    break;
                case "IETS28PN-MSG.PNTS":
                    rez = processIETS28PN(messageXml);
                    break;
                case "IET17-MSG.PNTS":
                    rez = processIETS17(messageXml);
                    break;
                case "IET18-MSG.PNTS":
                    rez = processIETS18(messageXml);
                    break;
                case "CC917A":
                    rez = processIE917A(messageXml);
                    break;
                default:
                    rez = CustomsG2BMessageProcessor.processCCDefault(messageXml); 
                    break;
            }
            return rez;
        }

        /// <summary>
        /// The D, P and PN variants of IETS16 all produce an IETS16Data from the same parser.
        /// </summary>
        static object processIETS16D(byte[] messageXml)
        {
            return processIETS16(messageXml, "IETS16D");
        }

        static object processIETS16P(byte[] messageXml)
        {
            return processIETS16(messageXml, "IETS16P");
        }

        static object processIETS16PN(byte[] messageXml)
        {
            return processIETS16(messageXml, "IETS16PN");
        }

        /// <summary>
        /// Decodes the bytes with StreamReader, which honours a byte order mark and otherwise
        /// assumes UTF-8, and loads them into an XmlDocument. Header fields that are missing keep
        /// their initial values. Any failure, such as malformed XML or a bad date, is logged and
        /// rethrown.
        /// </summary>
        public static object processIETS16(byte[] messageXml, string msgType)
        {
            try
            {
                IETS16Data rez = new IETS16Data();
                {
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

                        XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/LRN", true);
                        if (rt != null)
                            rez.LRN = rt.InnerText;

                        // Local mode converts a value with an offset or Z to local time. Invalid
                        // text throws FormatException, which the catch below logs.
                        rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/rejectionTime", true);
                        if (rt != null)
                            rez.RejectionTime = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);

                        // Takes the functionalError children of the root. The null check covers
                        // the helper returning no list.
                        List<XmlNode> xmlErrorList = XMLProcessorHelper.SelectChildNodes(root, "functionalError", true);
                        if (xmlErrorList != null)
                        {
                            foreach (var err in xmlErrorList)
                            {
                                IETSFunctionalErrorData fe = new IETSFunctionalErrorData();
                                // A missing child becomes an empty string rather than null, so
                                // each error always has all four fields set.
                                fe.ErrorCode = XMLProcessorHelper.SelectSingleChildNode(err, "errorCode", true)?.InnerText ?? "";
                                fe.ErrorPointer = XMLProcessorHelper.SelectSingleChildNode(err, "errorPointer", true)?.InnerText ?? "";
                                fe.ErrorReason = XMLProcessorHelper.SelectSingleChildNode(err, "errorReason", true)?.InnerText ?? "";
                                fe.InvalidValue = XMLProcessorHelper.SelectSingleChildNode(err, "invalidValue", true)?.InnerText ?? "";
                                rez.FunctionalError.Add(fe);
                            }
                        }
                    }

                }
                return rez;
            }
            catch (Exception ex)
            {
                // "throw;" rethrows the same exception with its stack trace after logging it.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("processIETS16 {0}", ex));
                throw;
            }
        }

        /// <summary>
        /// Decodes and loads the message in the same way as processIETS16 and reads LRN, MRN, the
        /// notification text and its time from the header. There is no catch here, so parse errors
        /// reach the caller unlogged.
        /// </summary>
        static object processIETS17(byte[] messageXml)
        {
            IETS17Data rez = new IETS17Data();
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

                XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/LRN", true);
                if (rt != null)
                    rez.LRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/MRN", true);
                if (rt != null)
                    rez.MRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/notificationOfImpossibilityForTemporaryStorage", true);
                if (rt != null)
                    rez.NotificationOfImpossibilityForTemporaryStorage = rt.InnerText;

                // Converted to local time. Text that is not an xs:dateTime throws.
                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/dateAndTime", true);
                if (rt != null)
                    rez.DateAndTime = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);
            }

            return rez;
        }

        /// <summary>
        /// Follows the same steps as processIETS17, but reads the control notification and the time
        /// of control instead.
        /// </summary>
        static object processIETS18(byte[] messageXml)
        {
            IETS18Data rez = new IETS18Data();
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

                XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/LRN", true);
                if (rt != null)
                    rez.LRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/MRN", true);
                if (rt != null)
                    rez.MRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/controlNotification", true);
                if (rt != null)
                    rez.ControlNotification = rt.InnerText;

                // Converted to local time in the same way as the other date fields.
                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/dateAndTimeOfControl", true);
                if (rt != null)
                    rez.DateAndTimeOfControl = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);
            }

            return rez;
        }

        /// <summary>
        /// The PN, D and P variants of IETS28 all produce an IETS28Data from one parser.
        /// </summary>
        static object processIETS28PN(byte[] messageXml)
        {
            return processIETS28(messageXml, "IETS28PN");
        }
        static object processIETS28D(byte[] messageXml)
        {
            return processIETS28(messageXml, "IETS28D");
        }
        static object processIETS28P(byte[] messageXml)
        {
            return processIETS28(messageXml, "IETS28P");
        }

        /// <summary>
        /// Reads LRN and MRN and the acceptance date and time from the header. Missing elements
        /// leave their properties unset, and load or parse errors are not caught here.
        /// </summary>
        static object processIETS28(byte[] messageXml, string msgType)
        {
            IETS28Data rez = new IETS28Data();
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

                XmlNode rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/LRN", true);
                if (rt != null)
                    rez.LRN = rt.InnerText;

                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/MRN", true);
                if (rt != null)
                    rez.MRN = rt.InnerText;

                // The element DeclarationAcceptanceDateAndTime fills the property AcceptionTime,
                // converted to local time.
                rt = XMLProcessorHelper.SelectSingleChildNode(root, "header/DeclarationAcceptanceDateAndTime", true);
                if (rt != null)
                    rez.AcceptionTime = XmlConvert.ToDateTime(rt.InnerText, XmlDateTimeSerializationMode.Local);
            }

            return rez;

        }

        /// <summary>
        /// Streams a CC917A reply and builds one IE917Error per XmlError element in document order,
        /// reading ErrorLineNumber, ErrorColumnNumber and ErrorReason. Failures are logged and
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
                        // Skips the declaration and whitespace, then requires the root CC917A in
                        // the target namespace; otherwise it throws XmlException.
                        reader.ReadStartElement("CC917A", targetNameSpace);

                        reader.ReadToFollowing("XmlError", targetNameSpace);

                        // An empty XmlError element skips the whole loop, giving an empty
                        // ErrorList.
                        if (!reader.IsEmptyElement)
                        {
                            do
                            {
                                // After the start tag is consumed, each pass of the inner loop
                                // reads one child. The loop ends when IsStartElement, skipping
                                // whitespace, meets the XmlError end tag.
                                reader.ReadStartElement("XmlError", targetNameSpace);
                                reader.MoveToElement();
                                IE917Error in917 = new IE917Error();
                                do
                                {
                                    // Unknown child elements are skipped so this loop keeps
                                    // moving on.
                                    switch (reader.LocalName)
                                    {
                                        case "ErrorLineNumber":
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
                                // The error is added after all its children are read. The outer
                                // loop repeats for each further sibling XmlError.
                                rez.ErrorList.Add(in917);

                            } while (reader.ReadToNextSibling("XmlError", targetNameSpace));

                        }
                    }
                }

                return rez;
            }
            catch (Exception ex)
            {
                // The full exception text goes to the DevExpress tracer before it is rethrown.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(string.Format("processIE917A {0}", ex));
                throw;
            }
        }
    }
}

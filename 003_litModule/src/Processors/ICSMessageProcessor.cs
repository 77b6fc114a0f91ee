/*
 * Turns raw XML message bytes into result objects. processG2BMessage picks a parser by document
 * type string and returns the parsed object, or null for types that have no parser. The parsers
 * wrap the bytes in a MemoryStream and read them either forward with an XmlReader or, for CC328A,
 * with an XmlDocument. They copy element values into IE906, ICSIE328Data or IE917 objects and
 * their error lists. The CC906B and CC917A parsers log any exception through Tracer and then
 * rethrow it. processCC328A lets its exceptions pass to the caller unlogged.
 */
using System;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using SecureBlackbox.Base;
using SecureBlackbox.PKI;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp;
using System.Globalization;
using lit.Module.BusinessObjects.ICS;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.utils;
using DevExpress.Persistent.Base;


namespace lit.Module.Processors
{
    public partial class ICSMessageProcessor : CustomsG2BMessageProcessor
    {
        /// <summary>
        /// Types with no case, including a null DocType, fall to processCCDefault and return
        /// whatever it returns.
        /// </summary>
        public static Object processG2BMessage(string DocType, byte[] messageXml)
        {
            Object retObj = null;
            switch (DocType)
            {
                case "CC304A-MSG.ICS":
                    retObj = processCC304A(messageXml);
                    break;
                case "CC305A-MSG.ICS":
                    retObj = processCC305A(messageXml);
                    break;
                case "CC316A-MSG.ICS":
                    retObj = processCC316A(messageXml);
                    break;
                case "CC328A-MSG.ICS":
                    retObj = processCC328A(messageXml);
                    break;
                case "CC906B-MSG.ICS":
                    retObj = processCC906B(messageXml);
                    break;
                case "CC917A":
                    retObj = processIE917A(messageXml);
                    break;
                // CC325A, CC330A, CC351A and CC349A are matched here so that they return null and
                // never reach processCCDefault.
                case "CC325A-MSG.ICS":
                    //Nemamo definiranu strukturu
                    break;
                case "CC330A-MSG.ICS":
                    //Nemamo definiranu strukturu
                    break;
                case "CC351A-MSG.ICS":
                    break;
                case "CC349A-MSG.ICS":
                    break;


                default:
                    retObj = processCCDefault(messageXml);
                    break;
            }

            return retObj;
        }

        /// <summary>
        /// Reads a CC906B report into an IE906, producing one IE906Error per FunctionalError with
        /// its type, pointer and reason.
        /// </summary>
        private static object processCC906B(byte[] messageXml)
        {
            IE906 e = new IE906();
            try
            {
                using (MemoryStream ms = new MemoryStream(messageXml)) //read raw/bin data
                {
                    using (XmlReader reader = XmlReader.Create(ms))
                    {
                        const string ns = "http://apisit.hr/b25/ics/ed/CC906B";
                        const string nsCT = "http://apisit.hr/b25/ics/complexTypes";
                        // Read moves to the first node. ReadStartElement then moves to the root,
                        // throws XmlException unless it is CC906B in ns, and steps inside.
                        reader.Read();
                        //cc906B
                        reader.ReadStartElement("CC906B", ns);
                        // If no FunctionalError is found, the reader ends at end of input with an
                        // empty LocalName, so the loop is skipped and the IE906 has no errors.
                        reader.ReadToFollowing("FunctionalError", ns);
                        if (!reader.IsEmptyElement)
                        {
                            if (reader.LocalName == "FunctionalError")
                            {
                                do
                                {
                                    var error = new IE906Error();
                                    // Each field is located by a forward search over the rest of
                                    // the document. The three fields must therefore come in this
                                    // order, in the nsCT namespace.
                                    reader.ReadToFollowing("ErrorType", nsCT);
                                    error.ErrorCode = reader.ReadElementContentAsString("ErrorType", nsCT);
                                    reader.ReadToFollowing("ErrorPointer", nsCT);
                                    error.ElementRefName = reader.ReadElementContentAsString("ErrorPointer", nsCT);
                                    reader.ReadToFollowing("ErrorReason", nsCT);
                                    error.Description = reader.ReadElementContentAsString("ErrorReason", nsCT);
                                    // The loop advances with ReadToFollowing, so any later
                                    // FunctionalError in ns, wherever it sits in the rest of the
                                    // document, starts another error.
                                    e.ErrorList.Add(error);
                                } while (reader.ReadToFollowing("FunctionalError", ns));
                            }
                        }
                    }
                }
                return e;
            }
            catch (Exception ex)
            {
                // Logs the full exception text, then rethrows with the original stack so that the
                // caller still sees the failure.
                Tracer.LogError(string.Format("processCC906B {0}", ex));
                throw;
            }
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Decodes the bytes with StreamReader (a byte-order mark if present, UTF-8 otherwise) and
        /// loads them into an XmlDocument. It reads three HEAHEA children into LRN, MRN and the
        /// registration time. A node that is not found leaves the matching property at its default.
        /// </summary>
        public static ICSIE328Data processCC328A(byte[] messageXml)
        {
            ICSIE328Data retObj = new ICSIE328Data();
            string cc328data;
            using (MemoryStream ms = new MemoryStream(messageXml)) //read raw/bin data
            {
                using (StreamReader sr = new StreamReader(ms))
                {
                    cc328data = sr.ReadToEnd();
                }

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(cc328data);
                XmlElement root = xmldoc.DocumentElement;
                XmlNode temp = XMLProcessorHelper.SelectSingleChildNode(root, "HEAHEA/RefNumHEA4", true);
                if (temp != null)
                    retObj.LRN = temp.InnerText;

                temp = XMLProcessorHelper.SelectSingleChildNode(root, "HEAHEA/DocNumHEA5", true);
                if (temp != null)
                    retObj.MRN = temp.InnerText;

                temp = XMLProcessorHelper.SelectSingleChildNode(root, "HEAHEA/DecRegDatTimHEA115", true);
                // The expected format is twelve digits: year, month, day, hour and minute, without
                // separators or seconds. Other text throws FormatException out of this method.
                if (temp != null)
                    retObj.DeclarationRegistrationDateTime = DateTime.ParseExact(temp.InnerText, "yyyyMMddHHmm", CultureInfo.InvariantCulture);

            }
            return retObj;
        }


        /// <summary>
        /// Reads a CC917A report; each XmlError yields an IE917Error with line number, column
        /// number and reason.
        /// </summary>
        public static IE917 processIE917A(byte[] messageXml)
        {
            IE917 e = new IE917();

            try
            {
                using (MemoryStream ms = new MemoryStream(messageXml)) //read raw/bin data
                {
                    using (XmlReader reader = XmlReader.Create(ms))
                    {

                        const string ns = "http://www.carina.hr/b2g/CC917A";
                        reader.Read();
                        reader.ReadStartElement("CC917A", ns);
                        // An empty XmlError element makes IsEmptyElement true, and then no error
                        // is recorded.
                        reader.ReadToFollowing("XmlError", ns);

                        if (!reader.IsEmptyElement)
                        {
                            do
                            {
                                // After ReadStartElement the reader may sit on whitespace.
                                // Whitespace has no LocalName, so default calls Skip, which for a
                                // non-element node just reads on.
                                reader.ReadStartElement("XmlError", ns);
                                reader.MoveToElement();
                                IE917Error ie917Error = new IE917Error();
                                do
                                {
                                    // Unknown children fall to default and are skipped whole, so
                                    // the reader always moves on.
                                    switch (reader.LocalName)
                                    {
                                        case "ErrorLineNumber":
                                            // Non-integer text here throws; the catch below logs
                                            // it and rethrows.
                                            ie917Error.ErrorLineNumber = reader.ReadElementContentAsInt("ErrorLineNumber", ns);
                                            break;
                                        case "ErrorColumnNumber":
                                            ie917Error.ErrorColumnNumber = reader.ReadElementContentAsInt("ErrorColumnNumber", ns);
                                            break;
                                        case "ErrorReason":
                                            ie917Error.ErrorReason = reader.ReadElementContentAsString("ErrorReason", ns);
                                            break;
                                        default:
                                            reader.Skip();
                                            break;
                                    }
                                } while (reader.IsStartElement());

                                // The reader is now on the closing XmlError tag, so
                                // ReadToNextSibling searches for a following XmlError at the same
                                // depth.
                                e.ErrorList.Add(ie917Error);

                            } while (reader.ReadToNextSibling("XmlError", ns));
                        }
                    }
                }
                return e;
            }
            catch (Exception ex)
            {
                // Records the exception through Tracer and rethrows it unchanged.
                Tracer.LogError(string.Format("processIE917A {0}", ex));
                throw;
            }
        }



        #endregion

    }
}

/*
 * Turns raw XML message bytes into IR905, IR906 or IE917 objects. processG2BMessage picks the
 * parser by document type string and returns the result as object. Each parser wraps the bytes in
 * a MemoryStream and reads them forward with an XmlReader. IR905A is read as a fixed sequence of
 * named fields, using reader settings that drop whitespace, comments and processing instructions.
 * IR906A and CC917A are read as repeated error elements whose children may come in any order.
 * Every parser logs an exception through Tracer and then rethrows it.
 */
using System;
using System.Xml;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using SecureBlackbox.Base;
using SecureBlackbox.PKI;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp;
using lit.Module.utils;
using DevExpress.Persistent.Base;


namespace lit.Module.Processors
{
    public class INSTG2BMessageProcessor : CustomsG2BMessageProcessor
    {
        /// <summary>
        /// An unknown or null DocType goes to processCCDefault, and its result is returned as-is.
        /// </summary>
        public static Object processG2BMessage(string DocType, byte[] messageXml)
        {
            Object retObj = null;
            switch (DocType)
            {
                case "IR906A":
                    retObj = processIR906A(messageXml);
                    break;
                case "IR905A":
                    retObj = processIR905A(messageXml);
                    break;
                case "CC917A":
                    retObj = processIE917A(messageXml);
                    break;
 
                default:
                    retObj = processCCDefault(messageXml);
                    break;
            }


            return retObj;
        }

        #region PRIVATE METHODS

        /// <summary>
        /// Reads an IR905A message into an IR905 by taking its fields in document order:
        /// ReferencePeriod, ReportType, ProcessingTimestamp, StatusCode, StatusMessage and
        /// RegistrationNumber.
        /// </summary>
        public static IR905 processIR905A(byte[] messageXml)
        {
            IR905 e = new IR905();
            try
            {
                using (MemoryStream ms = new MemoryStream(messageXml)) //read raw/bin data
                {
                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    // Because whitespace is dropped, each ReadElementContentAs call leaves the
                    // reader directly on the next element. The following fields can then be read
                    // one after another by name, with no searching.
                    readerSettings.IgnoreWhitespace = true;
                    readerSettings.IgnoreComments = true;
                    readerSettings.IgnoreProcessingInstructions = true;
                    using (XmlReader reader = XmlReader.Create(ms, readerSettings))
                    {
                        const string ns = "http://apisit.hr/b28/inst/ed/2011/ir905a"; //namespace IR905
                        reader.Read();
                        reader.ReadStartElement("IR905A", ns); //Root: IR905 - Ispitivanje prethodnog razdoblja za INST
                        reader.ReadToFollowing("ReferencePeriod", ns);
                        // Each named read throws XmlException if the current element has a
                        // different name. ReportType and ProcessingTimestamp must therefore follow
                        // ReferencePeriod immediately.
                        e.ReferencePeriod = reader.ReadElementContentAsString("ReferencePeriod", ns);
                        // MoveToElement only moves the reader off an attribute; here the reader is
                        // already on an element node, so it has no effect.
                        reader.MoveToElement();
                        e.ReportType = reader.ReadElementContentAsString("ReportType", ns);
                        reader.MoveToElement();
                        // The text must be in the xs:dateTime form, or the read throws.
                        e.ProcessingTimestamp = reader.ReadElementContentAsDateTime("ProcessingTimestamp", ns);
                        reader.MoveToElement();
                        // Elements placed between ProcessingTimestamp and StatusCode are skipped
                        // by the forward search; when StatusCode comes next, no search is needed.
                        if (reader.LocalName != "StatusCode")
                        {
                            reader.ReadToFollowing("StatusCode", ns);
                        }
                        // StatusCode must be integer text, and StatusMessage and
                        // RegistrationNumber must follow it directly, in that order.
                        e.StatusCode = reader.ReadElementContentAsInt("StatusCode", ns);
                        reader.MoveToElement();
                        e.StatusMessage = reader.ReadElementContentAsString("StatusMessage", ns);
                        reader.MoveToElement();
                        e.RegistrationNumber = reader.ReadElementContentAsString("RegistrationNumber", ns);
                    }
                }
                return e;
            }
            catch (Exception ex)
            {
                Tracer.LogError(string.Format("processIR905A {0}", ex));
                throw;
            }
        }

        /// <summary>
        /// Reads an IR906A message into an IR906. Each Error inside ErrorList becomes an IR906Error
        /// with code, description, item number and element name.
        /// </summary>
        public static IR906 processIR906A(byte[] messageXml)
        {
            IR906 e = new IR906();
            try
            {
                using (MemoryStream ms = new MemoryStream(messageXml)) //read raw/bin data
                {
                    // No whitespace skipping here, so the reader is moved to content before the
                    // LocalName test below.
                    using (XmlReader reader = XmlReader.Create(ms))
                    {
                        //IR906
                        const string ns = "http://apisit.hr/b28/inst/ed/2011/ir906a";
                        reader.Read();
                        reader.ReadStartElement("IR906A", ns);
                        reader.ReadToFollowing("ErrorList", ns);
                        // An empty ErrorList element leaves the IR906 with no errors.
                        if (!reader.IsEmptyElement)
                        {
                            reader.ReadStartElement("ErrorList", ns);
                            // MoveToContent skips whitespace, so the LocalName test sees the first
                            // child element. If that child is not Error, nothing is read.
                            reader.MoveToContent();
                            if (reader.LocalName =="Error")
                            {
                             
                                do
                                {
                                    // ReadStartElement checks the Error tag and steps onto its
                                    // first child node, which may be whitespace.
                                    reader.ReadStartElement("Error",ns);
                                    reader.MoveToElement();
                                    var error = new IR906Error();
                                    do
                                    {
                                        // Unknown child elements fall to default and are skipped.
                                        switch (reader.LocalName)
                                        {
                                            case "ErrorCode":
                                                error.ErrorCode = reader.ReadElementContentAsString("ErrorCode", ns);
                                                break;
                                            case "Description":
                                                error.Description = reader.ReadElementContentAsString("Description", ns);
                                                break;
                                            case "ItemNrRef":
                                                // ItemNrRef must hold integer text, or the read
                                                // throws and the catch logs and rethrows.
                                                error.ItemNrRef = reader.ReadElementContentAsInt("ItemNrRef", ns);
                                                break;
                                            case "ElementRefName":
                                                error.ElementRefName = reader.ReadElementContentAsString("ElementRefName", ns);
                                                break;
                                            default:
                                                // The NodeType check keeps Skip away from whitespace
                                                // and other non-element nodes. IsStartElement,
                                                // through MoveToContent, moves past those instead.
                                                if (reader.NodeType == XmlNodeType.Element)
                                                    reader.Skip();
                                                break;
                                        }
                                    } while (reader.IsStartElement());

                                    // The inner loop ends at the closing Error tag.
                                    // ReadToNextSibling then finds the next Error in the same
                                    // ErrorList or returns false when it reaches the ErrorList end
                                    // tag.
                                    e.ErrorList.Add(error);
                                } while (reader.ReadToNextSibling("Error", ns));
                            }
                        }
                    }
                }
                return e;
            }
            catch (Exception ex)
            {
                // Logs the exception text through Tracer and rethrows, so the caller still
                // receives the failure.
                Tracer.LogError(string.Format("processIR906A {0}", ex));
                throw;
            }
        }
        /// <summary>
        /// Reads a CC917A report; each XmlError becomes an IE917Error with line, column and reason.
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
                        reader.ReadToFollowing("XmlError", ns);

                        // An empty XmlError element makes IsEmptyElement true, so nothing is
                        // added.
                        if (!reader.IsEmptyElement)
                        {
                            do
                            {
                                // ReadStartElement checks the XmlError tag and steps inside;
                                // whitespace before the first child is then handled by the default
                                // branch and IsStartElement.
                                reader.ReadStartElement("XmlError", ns);
                                reader.MoveToElement();
                                IE917Error ie917Error = new IE917Error();
                                do
                                {
                                    // Unknown child elements fall to default and are skipped.
                                    switch (reader.LocalName)
                                    {
                                        case "ErrorLineNumber":
                                            ie917Error.ErrorLineNumber = reader.ReadElementContentAsInt("ErrorLineNumber", ns);
                                            break;
                                        case "ErrorColumnNumber":
                                            ie917Error.ErrorColumnNumber = reader.ReadElementContentAsInt("ErrorColumnNumber", ns);
                                            break;
                                        case "ErrorReason":
                                            ie917Error.ErrorReason = reader.ReadElementContentAsString("ErrorReason", ns);
                                            break;
                                        default:
                                            // Only element nodes are skipped here. Whitespace is
                                            // left for IsStartElement, whose MoveToContent moves
                                            // over it.
                                            if (reader.NodeType == XmlNodeType.Element)
                                                reader.Skip();
                                            break;
                                    }
                                } while (reader.IsStartElement());

                                // The reader now sits on the closing XmlError tag, so
                                // ReadToNextSibling looks for the next XmlError at that depth.
                                e.ErrorList.Add(ie917Error);

                            } while (reader.ReadToNextSibling("XmlError", ns));
                        }
                    }
                }
                return e;
            }
            catch (Exception ex)
            {
                // Logs the full exception text, then rethrows with the original stack.
                Tracer.LogError(string.Format("processIE917A {0}", ex));
                throw;
            }
        }

      

        #endregion

    }
}

/*
 * Turns stored customs message bytes into CC429H15A and CC493H15A objects. Each single-message
 * overload decodes the bytes as UTF-8 text and hands the string to the matching private dser
 * method. That method re-encodes the text into a rewound memory stream and runs an XmlSerializer
 * built for that message type. The list overloads call the single overloads item by item, so
 * results keep input order and the first failing item aborts the whole call with its exception.
 * The two extract429 helpers pull the content of an envelope's b2g Data element out as a
 * standalone XML string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace lit.Module.Reports.HRAIS2
{

    public class Deserialisator
    {
        //xml deserilizers
        public static lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A DeserializeIE429(byte[] data)
        {
            List<lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A> ret = new List<lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A>();
            // Null data throws ArgumentNullException from GetString; otherwise the decoded text
            // goes straight to dser429.
            string pom = new System.Text.UTF8Encoding(false).GetString(data);

            return dser429(pom);
        }
        public static List<lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A> DeserializeIE429(List<byte[]> data)
        {
            List<lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A> ret = new List<lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A>();
            // A null list throws NullReferenceException at the foreach, and an empty list returns
            // an empty list.
            foreach (byte[] item in data)
            {ret.Add(DeserializeIE429(item));}

            return ret;
        }
        public static lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A DeserializeIE493(byte[] data)
        {
            string pom = new System.Text.UTF8Encoding(false).GetString(data);

            return dser493(pom);
        }
        public static List<lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A> DeserializeIE493(List<byte[]> data)
        {
            List<lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A> ret = new List<lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A>();
            foreach (byte[] item in data)
            { ret.Add(DeserializeIE493(item)); }

            return ret;
        }

        /// <summary>
        /// Writes the raw bytes to a file in the working directory, then parses them from memory
        /// with XmlResolver set to null, so no external resources are resolved. If Content/Data is
        /// missing under the root, SelectSingleNode returns null and data.FirstChild throws
        /// NullReferenceException.
        /// </summary>
        private static string extract429(byte[] b2gdata, bool l)
        {
            try
            {
                File.WriteAllBytes("cc_poruka_iz_baze.xml", b2gdata);

                System.Text.Encoding encoding = new System.Text.UTF8Encoding(false);

                encoding.GetString(b2gdata);

                // Otvori XML - b2g response, samo komentar paziti na DTD
                XmlDocument xml_doc = new XmlDocument();
                xml_doc.XmlResolver = null;
                xml_doc.LoadXml(encoding.GetString(b2gdata));
                // Namespaces
                XmlNamespaceManager xml_namespaces = new XmlNamespaceManager(xml_doc.NameTable);
                // XPath prefixes are resolved only through this manager, so the b2g prefix must
                // map to the envelope's namespace URI for the query below to match.
                xml_namespaces.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
                xml_namespaces.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
                xml_namespaces.AddNamespace("ns3", "b2g");
                xml_namespaces.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");
                // Prvo dohvati <Data>

                XmlNode data = xml_doc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", xml_namespaces);
                // U <Data> je https://carina.gov.hr/appdoc/B2GDokumentPodatci.xsd,
                // a prevladava xmlns="http://www.carina.hr/cis/AppDoc/public/v2.0.0" iz <AppDoc>
                XmlNode data_app = data.FirstChild;

                StringBuilder sb = new StringBuilder();
                // The returned text is the declaration followed by the child markup of Data,
                // without the Data element itself.
                sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                sb.Append(data.InnerXml);

                return sb.ToString();
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Does the same extraction as the overload above but parses the file it has just written.
        /// The empty-string branch is taken only if that file is absent right after the write.
        /// </summary>
        private static string extract429(byte[] b2gdata)
        {
            string tempFile = "cc429 _poruka_iz_baze.xml";

            File.WriteAllBytes(tempFile, b2gdata);
            XmlNamespaceManager xml_namespaces;
            XmlNode data;

            if (File.Exists(tempFile))
            {
                try 
                {

                    // Otvori XML - b2g response, samo komentar paziti na DTD
                    XmlDocument xml_doc = new XmlDocument();
                    xml_doc.XmlResolver = null;
                    xml_doc.Load(tempFile);


                    // Namespaces
                    xml_namespaces = new XmlNamespaceManager(xml_doc.NameTable);
                    xml_namespaces.AddNamespace("xsl", "http://www.w3.org/1999/XSL/Transform");
                    xml_namespaces.AddNamespace("ns2", "http://www.w3.org/2000/09/xmldsig#");
                    xml_namespaces.AddNamespace("ns3", "b2g");
                    xml_namespaces.AddNamespace("b2g", "http://www.carina.hr/b2g/v1.0.0#");


                    // Prvo dohvati <Data>
                    data = xml_doc.DocumentElement.SelectSingleNode("b2g:Content/b2g:Data", xml_namespaces);


                    // U <Data> je https://carina.gov.hr/appdoc/B2GDokumentPodatci.xsd,
                    // a prevladava xmlns="http://www.carina.hr/cis/AppDoc/public/v2.0.0" iz <AppDoc>
                    XmlNode data_app = data.FirstChild;

                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                    sb.Append(data.InnerXml);

                    return sb.ToString();

                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
            {
                return "";
            }

        }

        private static lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A dser429(string xml)
        {
            try
            {
                // Deserialize throws InvalidOperationException when the text is not well-formed or
                // its root does not match the type's XML mapping.
                XmlSerializer ser = new XmlSerializer(typeof(lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A));
                lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A result;

                // The stream is disposed only after Deserialize has read it completely.
                using (var stream = GenerateStreamFromString(xml))
                {
                    result = (lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A)ser.Deserialize(stream);
                }

                // Reading TechnicalHeader means a message without that header fails here with
                // NullReferenceException instead of being returned.
                string pom = result.TechnicalHeader.CorrelationIdentifier;

                return result;
            }
            catch (Exception)
            {throw;}
        }
        private static lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A dser493(string xml)
        {
            try
            {
                XmlSerializer ser = new XmlSerializer(typeof(lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A));
                lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A result;

                using (var stream = GenerateStreamFromString(xml))
                {
                    result = (lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A.CC493H15A)ser.Deserialize(stream);
                }
                string pom = result.TechnicalHeader.CorrelationIdentifier;
                return result;
            }
            catch (Exception)
            {throw;}
        }


        /// <summary>
        /// The writer is flushed but not disposed, because disposing a StreamWriter closes its
        /// underlying stream; the caller owns and disposes the returned stream.
        /// StreamWriter(Stream) writes UTF-8 without a byte order mark, and resetting Position to 0
        /// lets the reader start at the first byte.
        /// </summary>
        private static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

       
    }







}

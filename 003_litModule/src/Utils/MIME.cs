/*
 * Pulls the XML out of MIME/MTOM multipart payloads. Header lines are checked with GetIsMultipart
 * and GetIsMTOM. GetBoundary and GetFirstMessage cut out the first part between boundary lines,
 * and GetMessageBody drops that part's headers. DecodeMTOM then rebuilds the XML through an MTOM
 * reader, copying node by node with Xml.WriteShallowNode into indented text.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace lit.Module.utils
{
    public static class MIME
    {
        public static string DecodeMTOM(string fixedMtom)
        {
            using (MemoryStream inStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(fixedMtom)))
            {
                return DecodeMTOM(inStream);
            }
        }
        public static string DecodeMTOM(MemoryStream ms)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            StringWriter sw = new StringWriter();
            // The MTOM reader follows XOP include references to binary parts, so the copied XML
            // carries their content instead of the references.
            using (XmlDictionaryReader r = XmlDictionaryReader.CreateMtomReader(ms, System.Text.Encoding.UTF8, XmlDictionaryReaderQuotas.Max))
            using (XmlWriter w = XmlWriter.Create(sw, settings))
            {
                while (r.Read())
                {
                    Xml.WriteShallowNode(r, w);
                }
            }

            return sw.ToString();
        }
        public static bool GetIsMultipart(string[] hdrList)
        {
            return Array.Exists(hdrList, s => s.ToLower().Contains("multipart/related"));
        }
        public static bool GetIsMTOM(string[] hdrList)
        {
            return Array.Exists(hdrList, s => s.ToLower().Contains("application/xop+xml"));
        }
        /// <summary>
        /// Copies the lines after the first "--boundary" line up to the next one or the closing
        /// "--boundary--" line. An empty boundary gives an empty stream. The result is left
        /// positioned at its end, and the caller's input stream is closed along with the reader.
        /// </summary>
        public static MemoryStream GetFirstMessage(MemoryStream ms, string[] hdrList)
        {
            string boundary = GetBoundary(hdrList);
            string line;
            bool inFirstMessage = false;
            MemoryStream firstMessage = new MemoryStream();

            if (boundary.Length > 0)
            {
                // leaveOpen is true, so disposing the writer flushes it but keeps the returned
                // stream usable.
                using (StreamWriter sWriter = new StreamWriter(firstMessage, System.Text.Encoding.UTF8, 32768, true))
                {
                    using (StreamReader sReader = new StreamReader(ms, true))
                    {
                        while (sReader.Peek() >= 0)
                        {
                            line = sReader.ReadLine();
                            // ReadLine drops line endings and WriteLine adds the platform newline,
                            // so the copied part may end lines differently than the source.
                            if (((line == "--" + boundary) && inFirstMessage) || (line == "--" + boundary + "--")) break;
                            else if (line == "--" + boundary) inFirstMessage = true;
                            else if (inFirstMessage) sWriter.WriteLine(line);
                        }
                    }
                }
            }

            return firstMessage;
        }
        public static string GetBoundary(string[] hdrList)
        {
            string contentTypeLn = "";

            // When several headers carry a boundary, the last one wins.
            foreach (string line in hdrList)
            {
                if (line.Contains("boundary="))
                {
                    // Example: boundary="uuid:1" splits on quotes into "boundary=", "uuid:1" and
                    // "", so index 1 gives uuid:1. An unquoted value leaves a single piece, and
                    // index 1 then throws.
                    contentTypeLn = line.Substring(line.IndexOf("boundary="));
                    contentTypeLn = contentTypeLn.Split('"')[1];
                }
            }
            return contentTypeLn;
        }
        public static MemoryStream GetMessageBody(MemoryStream ms)
        {
            string line;
            bool inHeader = true;
            MemoryStream bodyMS = new MemoryStream();

            // The method rewinds first, so it can take the unrewound stream from GetFirstMessage
            // directly.
            ms.Seek(0, SeekOrigin.Begin);
            using (StreamWriter sWriter = new StreamWriter(bodyMS, System.Text.Encoding.UTF8, 32768, true))
            {
                using (StreamReader sReader = new StreamReader(ms, true))
                {
                    while (sReader.Peek() >= 0)
                    {
                        line = sReader.ReadLine();
                        if (!inHeader) sWriter.WriteLine(line);
                        else if (line.Length == 0) inHeader = false;
                    }
                }
            }

            return bodyMS;
        }
    }
}

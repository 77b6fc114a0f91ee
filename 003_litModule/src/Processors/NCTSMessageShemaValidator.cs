/*
 * Validates an NCTS XML message against XSD files and returns the reported warnings and errors as
 * text, one per line. AddShemas always lists five shared type schemas and, for nine message types,
 * one extra message schema, all under one target namespace. The check overloads then read the
 * input to its end so that each validation event is raised and written by ValidationEventHandler
 * into the sb field. Because sb is recreated per call, an instance must not run two checks at the
 * same time. An empty result means nothing was reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Xml.Serialization;

namespace lit.Module.Processors
{
    public class NCTSMessageShemaValidator
    {
        /// <summary>
        /// Holds the messages of the running check call, and is returned as a string when reading
        /// ends.
        /// </summary>
        private System.Text.StringBuilder sb;
        public string check(string msgType, string msgData)
        {
            sb = new System.Text.StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();

            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            XmlReader reader;

            // Converts the text to UTF-8 bytes for the reader. The empty loop body is needed
            // because schema checks only fire as nodes are read.
            using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(msgData)))
            {
                reader = XmlReader.Create(ms, settings);

                while (reader.Read()) ;
            }


            return sb.ToString();
        }

        /// <summary>
        /// Reads the caller's stream from its current position and disposes neither the stream nor
        /// the reader, so the caller still owns the stream.
        /// </summary>
        public string check(string msgType, Stream msgStream)
        {
            sb = new System.Text.StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();

            AddShemas(msgType, settings.Schemas);
            
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            XmlReader reader;

            reader = XmlReader.Create(msgStream, settings);
            while (reader.Read()) ;

            string str = reader.ToString();

            return sb.ToString();
        }

        /// <summary>
        /// Each message is prefixed by its severity, giving lines such as "ERROR: " followed by the
        /// parser text, in reading order.
        /// </summary>
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            if (e.Severity == XmlSeverityType.Warning)
            {
                sb.Append("WARNING: ");
                sb.AppendLine(e.Message);
            }
            else if (e.Severity == XmlSeverityType.Error)
            {
                sb.Append("ERROR: ");
                sb.AppendLine(e.Message);
            }
        }

        /// <summary>
        /// The paths are built from the working folder, or from the base folder when that is a UNC
        /// path, plus a relative Resources path.
        /// </summary>
        private void AddShemas(string msgType, System.Xml.Schema.XmlSchemaSet shemas)
        {
            string curDir = System.IO.Directory.GetCurrentDirectory();
            // A UNC current directory is swapped for the application's base folder before the
            // schema paths are built.
            if(curDir.Substring(0,2).Equals("\\\\"))
            {
                curDir = AppDomain.CurrentDomain.BaseDirectory;
            }

            // A list of pairs is used because every schema shares the same namespace key, and a
            // dictionary would reject the second entry.
            List<KeyValuePair<string, string>> schemaURLs = new List<KeyValuePair<string, string>>();

            string targetNamespace = "http://ncts.dgtaxud.ec";

            //Always included
            schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\ctypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\doc.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\htypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\stypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\tcl.xsd")));

            // An unlisted type gets no message schema and is checked against the shared types
            // alone.
            switch (msgType)
            {
                case "CC007C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC007C.xsd")));
                    break;
                
                case "CC013C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC013C.xsd")));
                    break;

                case "CC014C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC014C.xsd")));
                    break;

                case "CC015C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC015C.xsd")));
                    break;

                case "CC034C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC034C.xsd")));
                    break;

                case "CC044C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC044C.xsd")));
                    break;

                case "CC054C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC054C.xsd")));
                    break;

                case "CC141C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC141C.xsd")));
                    break;

                case "CC170C":
                    schemaURLs.Add(new KeyValuePair<string, string>(targetNamespace, Path.Combine(curDir, @".\Resources\XMLShemas\NCTS\CC170C.xsd")));
                    break;
            }

            // Paths that do not exist are left out. XmlSchemaSet.Add reads each file under the
            // given namespace.
            foreach (KeyValuePair<string,string> item in schemaURLs)
            {
                if(File.Exists(item.Value))
                    shemas.Add(item.Key, new XmlTextReader(item.Value));
            }


        }


    }
}

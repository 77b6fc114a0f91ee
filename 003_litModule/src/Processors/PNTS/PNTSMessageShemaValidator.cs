/*
 * Validates a PNTS XML message against XSD files and returns the reported warnings and errors as
 * text, one per line. AddShemas always lists three shared PNTS type schemas and two national type
 * schemas under two namespaces, plus one message schema for eight message types. The check
 * overloads read the input to its end so each validation event reaches ValidationEventHandler,
 * which appends to the sb field. Because sb is recreated per call, one instance must not run two
 * checks at once. An empty result means nothing was reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Xml.Serialization;

namespace lit.Module.Processors.PNTS
{
    public class PNTSMessageShemaValidator
    {
        /// <summary>
        /// Buffer for the running check call's messages, reset at the start of each call.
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
            // because validation only runs as nodes are read.
            using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(msgData)))
            {
                reader = XmlReader.Create(ms, settings);

                while (reader.Read()) ;
            }


            return sb.ToString();
        }

        /// <summary>
        /// Reads the caller's stream from its current position and does not dispose it, so the
        /// caller keeps ownership.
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
        /// Writes one line per event, prefixed "WARNING: " or "ERROR: ", in reading order.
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

        private void AddShemas(string msgType, System.Xml.Schema.XmlSchemaSet shemas)
        {
            // Paths are built from the working folder, or from the base folder when that is a UNC
            // path, plus a relative Resources path.
            string curDir = System.IO.Directory.GetCurrentDirectory();
            // A UNC current directory is replaced by the application's base folder when resolving the
            // schema files.
            if (curDir.Substring(0, 2).Equals("\\\\"))
            {
                curDir = AppDomain.CurrentDomain.BaseDirectory;
            }

            // A list of pairs allows several files under the same namespace, which a dictionary
            // keyed by namespace would reject.
            List<KeyValuePair<string, string>> schemaURLs = new List<KeyValuePair<string, string>>();

            //Always included
            schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETSTechnicalHeaderTypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsCommonSpecialTypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETSReferencedTypes.xsd")));
            // The ctypes and stypes files are registered under the national namespace rather than
            // the PNTS one.
            schemaURLs.Add(new KeyValuePair<string, string>("http://carina.hr/national/v1/pr", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\ctypes.xsd")));
            schemaURLs.Add(new KeyValuePair<string, string>("http://carina.hr/national/v1/pr", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\stypes.xsd")));

            // A type not listed here, for example IETS16, is checked only against the shared
            // schemas.
            switch (msgType)
            {
                case "IETS07D":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS07D.xsd")));
                    break;

                case "IETS13":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS13.xsd")));
                    break;

                case "IETS14":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS14.xsd")));
                    break;

                case "IETS15P":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS15P.xsd")));
                    break;

                case "IETS15D":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS15D.xsd")));
                    break;

                case "IETS43":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS43.xsd")));
                    break;

                case "IETS50":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\pntsIETS50.xsd")));
                    break;

                case "PR100A":
                    schemaURLs.Add(new KeyValuePair<string, string>("http://apisit.hr/b45/pnts", Path.Combine(curDir, @".\Resources\XMLShemas\PNTS\PR100A.xsd")));
                    break;
            }

            foreach (KeyValuePair<string, string> item in schemaURLs)
            {
                // Missing files are left out, and each existing file is read into the set under
                // its namespace.
                if (File.Exists(item.Value))
                    shemas.Add(item.Key, new XmlTextReader(item.Value));
            }


        }


    }
}

/*
 * Validates an XML message against the XSD schemas for its message type and returns the reported
 * problems as text, one line per event, or an empty string when nothing is reported. Both check
 * overloads reset the shared StringBuilder, fill the reader's schema set through AddShemas, turn
 * on schema validation and read the whole input. While that read runs, ValidationEventHandler
 * appends each event to the same builder. Because the builder is an instance field replaced at the
 * start of every check, calls on one instance must not overlap.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace lit.Module.Processors {
  public  class HRAIS2H1H5MessageShemaValidator {

        /// <summary>
        /// Created anew by each check call and filled by ValidationEventHandler only while that
        /// call's read loop runs.
        /// </summary>
        StringBuilder sb;

        public string check(string msgType, string msgData) {
            this.sb = new StringBuilder();

            XmlReaderSettings settings = new XmlReaderSettings();

            // If a schema file exists but cannot be read as a valid schema, XmlSchemaSet.Add
            // throws XmlSchemaException here, before any of the message is read.
            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            // With a handler attached, schema errors are passed to it instead of being thrown. A
            // document that is not well-formed still throws XmlException out of Read.
            settings.ValidationEventHandler +=
                new System.Xml.Schema.ValidationEventHandler(this.ValidationEventHandler);

            XmlReader reader;

            // The string is encoded as UTF-8 bytes so the reader parses it from a stream, the same
            // way the Stream overload does.
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(msgData))) {
                reader = XmlReader.Create(memoryStream, settings);

                // The loop body is empty because reading every node to the end is what drives
                // validation and fires the handler.
                while (reader.Read()) {
                }
            }
            return this.sb.ToString();
        }

        public string check(string msgType, System.IO.Stream msgStream) {
            this.sb = new StringBuilder();

            XmlReaderSettings settings = new XmlReaderSettings();

            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler +=
                new System.Xml.Schema.ValidationEventHandler(this.ValidationEventHandler);
            // Reads the caller's stream from its current position; the reader's default settings
            // leave the stream open.
            XmlReader reader = XmlReader.Create(msgStream, settings);
            while (reader.Read()) {
            }

            reader.ToString();

            return this.sb.ToString();
        }

        private void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e) {
            // Each event becomes one line prefixed by its severity; for example, an error with
            // message M is stored as "ERROR: M" followed by a newline.
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning) {
                this.sb.Append("WARNING: ");
                this.sb.AppendLine(e.Message);
            } else if (e.Severity == System.Xml.Schema.XmlSeverityType.Error) {
                this.sb.Append("ERROR: ");
                this.sb.AppendLine(e.Message);
            }
        }

        /// <summary>
        /// Maps each target namespace to a schema file path. The three shared schemas are always
        /// listed, one message-specific schema is added for a recognised msgType, and then every
        /// listed file that exists goes into the set.
        /// </summary>
        private void AddShemas(string msgType, System.Xml.Schema.XmlSchemaSet shemas) {
            string exeDir = System.IO.Directory.GetCurrentDirectory();

            // For a UNC working directory, the application's base folder is used instead. Substring throws
            // if the path is shorter than two characters.
            if (exeDir.Substring(0, 2) == (@"\\")) {
                exeDir = System.AppDomain.CurrentDomain.BaseDirectory;
            }

            // Each path is built from exeDir, so the files are looked up under the Resources
            // folder of the chosen directory.
            Dictionary<string, string> schemaLocations = new Dictionary<string, string> {
                { "http://apisit.hr/b46/hrais2/h15/simpleTypes", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\simple-types.xsd")},
                {"http://apisit.hr/b46/hrais2/h15/tcl", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\technical-codelists.xsd")},
                {"http://apisit.hr/b46/hrais2/h15/a/complexTypes", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\a-complex-types.xsd")}
            };

            #region preuzmi shemu specificnu za poruku
            // Matching is exact and case-sensitive; any other msgType, including null, adds no
            // message-specific schema.
            switch (msgType) {
                case "CC413H15A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/h15/cc413h15a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\cc\cc413h15a.xsd"));
                    break;
                case "CC414H15A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/h15/cc414h15a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\cc\cc414h15a.xsd"));
                    break;
                case "CC415H15A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/h15/cc415h15a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\cc\cc415h15a.xsd"));
                    break;
                case "CC423H15A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/h15/cc423h15a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2H15\cc\cc423h15a.xsd"));
                    break;
                default:
                    break;
            }
            #endregion


            foreach (KeyValuePair<string, string> keyValuePair in schemaLocations) {
                // Missing files are skipped without notice, so validation runs with whatever
                // schemas were found.
                if (File.Exists(keyValuePair.Value)) {
                    shemas.Add(keyValuePair.Key, new XmlTextReader(keyValuePair.Value));
                }
            }
        }

    }
}

/*
 * Checks an XML message against the XSD schemas for its message type and returns every reported
 * validation problem as text. A check call clears the instance's builder, has AddShemas fill the
 * schema set, turns on schema validation and reads the input to its end. Meanwhile
 * ValidationEventHandler writes each event into the builder. An empty result means no events were
 * reported, and because the builder is per-instance state, one instance should serve only one
 * check at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace lit.Module.Processors {
  public  class HRAIS2I1MessageShemaValidator {

        /// <summary>
        /// Replaced at the start of each check; holds only the messages of the current call.
        /// </summary>
        StringBuilder sb;

        public string check(string msgType, string msgData) {
            this.sb = new StringBuilder();

            XmlReaderSettings settings = new XmlReaderSettings();

            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            // With a handler attached, validation errors go to it instead of being thrown. A
            // document that is not well-formed still throws from Read.
            settings.ValidationEventHandler +=
                new System.Xml.Schema.ValidationEventHandler(this.ValidationEventHandler);

            XmlReader reader;

            // The text is turned into UTF-8 bytes and read through a stream, the same path the
            // Stream overload takes.
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(msgData))) {
                reader = XmlReader.Create(memoryStream, settings);

                // Nothing happens inside the loop; reading each node is what triggers validation.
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
            // The caller's stream is read from its current position and is not closed here.
            XmlReader reader = XmlReader.Create(msgStream, settings);
            while (reader.Read()) {
            }

            reader.ToString();

            return this.sb.ToString();
        }

        private void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs e) {
            // Writes one line per event, tagged with its severity; an error with message M is
            // stored as "ERROR: M" plus a newline.
            if (e.Severity == System.Xml.Schema.XmlSeverityType.Warning) {
                this.sb.Append("WARNING: ");
                this.sb.AppendLine(e.Message);
            } else if (e.Severity == System.Xml.Schema.XmlSeverityType.Error) {
                this.sb.Append("ERROR: ");
                this.sb.AppendLine(e.Message);
            }
        }

        /// <summary>
        /// Uses the I1 schema folder: the three shared schemas, plus cc415i1a or cc413i1a when
        /// msgType is exactly CC415I1A or CC413I1A.
        /// </summary>
        private void AddShemas(string msgType, System.Xml.Schema.XmlSchemaSet shemas) {
            string exeDir = System.IO.Directory.GetCurrentDirectory();

            // A UNC working directory is replaced with the application's base folder; a path shorter than two
            // characters throws.
            if (exeDir.Substring(0, 2) == (@"\\")) {
                exeDir = System.AppDomain.CurrentDomain.BaseDirectory;
            }

            Dictionary<string, string> schemaLocations = new Dictionary<string, string> {
                { "http://apisit.hr/b46/hrais2/i1/simpleTypes", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2I1\simple-types.xsd")},
                {"http://apisit.hr/b46/hrais2/i1/tcl", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2I1\technical-codelists.xsd")},
                {"http://apisit.hr/b46/hrais2/i1/a/complexTypes", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2I1\a-complex-types.xsd")}
            };

            #region preuzmi shemu specificnu za poruku
            // Any other msgType, null included, keeps only the shared schemas.
            switch (msgType) {
                case "CC415I1A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/i1/cc415i1a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2I1\cc\cc415i1a.xsd"));
                    break;
                case "CC413I1A":
                    schemaLocations.Add("http://apisit.hr/b46/hrais2/i1/cc413i1a", Path.Combine(exeDir, @".\Resources\XMLShemas\HRAIS2I1\cc\cc413i1a.xsd"));
                    break;
                default:
                    break;
            }
            #endregion


            // Files that do not exist are passed over. A file that exists but is not a valid
            // schema makes Add throw XmlSchemaException.
            foreach (KeyValuePair<string, string> keyValuePair in schemaLocations) {
                if (File.Exists(keyValuePair.Value)) {
                    shemas.Add(keyValuePair.Key, new XmlTextReader(keyValuePair.Value));
                }
            }
        }

    }
}

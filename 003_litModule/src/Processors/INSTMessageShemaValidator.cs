/*
 * Validates an XML message against XSD schemas picked by message type and returns the reported
 * problems as text, one per line. Each check overload builds reader settings, lets AddShemas fill
 * the schema set from files under the working or base folder, and hooks ValidationEventHandler. It
 * then reads the input to its end so that every validation event is raised. The handler writes
 * into the sb field, which each call recreates, so the result holds only the latest call's
 * messages and one instance must not run two checks at once. An empty string means nothing was
 * reported.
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
    public class INSTMessageShemaValidator
    {
        /// <summary>
        /// Collects the messages of the running check call, and is read back once the reader has
        /// reached the end.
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

            // The text is turned into UTF-8 bytes so XmlReader can parse it from a stream.
            // Validation happens only as nodes are read, which is why the loop drains the reader.
            using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(msgData)))
            {
                reader = XmlReader.Create(ms, settings);

                while (reader.Read()) ;
            }


            return sb.ToString();
        }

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

            string res = reader.ToString();

            return sb.ToString();
        }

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
            string curDir = System.IO.Directory.GetCurrentDirectory();
            // A current directory on a UNC share (starting with two backslashes) is replaced by the
            // application's base folder to resolve the schema files.
            if (curDir.Substring(0, 2).Equals("\\\\"))
            {
                curDir = AppDomain.CurrentDomain.BaseDirectory;
            }

            // Keyed by target namespace. Dictionary.Add throws on a repeated key, so each
            // namespace can map to only one schema file here.
            Dictionary<string, string> schemaURLs = new Dictionary<string, string>();

            schemaURLs.Add("http://apisit.hr/b28/inst/ed/2011/baseTypes", Path.Combine(curDir, @".\Resources\XMLShemas\INST\instBaseTypes.xsd"));
            schemaURLs.Add("http://apisit.hr/b28/inst/ed/2011/complexTypes", Path.Combine(curDir, @".\Resources\XMLShemas\INST\instComplexTypes.xsd"));

            // Only IR002A adds a message schema. Any other type is checked against the two shared
            // type schemas alone.
            switch (msgType)
            {
                case ("IR002A"):
                    schemaURLs.Add("http://apisit.hr/b28/inst/ed/2011/ir002a", Path.Combine(curDir, @".\Resources\XMLShemas\INST\instIr002a.xsd"));
                    break;

                default:
                    break;
            }

            foreach (KeyValuePair<string, string> item in schemaURLs)
            {
                if (File.Exists(item.Value))
                {
                    shemas.Add(item.Key, new XmlTextReader(item.Value));
                }
            }

        }
    }
}

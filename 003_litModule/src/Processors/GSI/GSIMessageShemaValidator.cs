/*
 * Validates an XML message against an XSD schema and returns the problems found as text. Each
 * check overload builds reader settings, loads the schema through AddShemas, hooks
 * ValidationEventHandler and reads the whole input. The handler appends prefixed lines to the
 * shared StringBuilder, which check returns, empty when nothing was reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Text;

namespace lit.Module.Processors.GSI
{
    public class GSIMessageShemaValidator
    {
        /// <summary>
        /// Collects messages for the current check call and is replaced at the start of each call.
        /// </summary>
        StringBuilder sb;

        public string check(string msgType, string msgData)
        {
            sb = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            XmlReader reader;
            using (MemoryStream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(msgData)))
            {
                reader = XmlReader.Create(stream, settings);
                // Validation only happens as nodes are read, so the whole document must be
                // consumed; malformed XML throws an XmlException out of check instead of being
                // recorded.
                while (reader.Read()) { }
            }
            return sb.ToString();
        }

        public string check(string msgType, Stream msgStream)
        {
            sb = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            AddShemas(msgType, settings.Schemas);

            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            XmlReader reader = XmlReader.Create(msgStream, settings);
            // The caller's stream is neither rewound nor disposed here.
            while (reader.Read()) { }
            reader.ToString();
            return sb.ToString(); 
        }

        /// <summary>
        /// Each reported message becomes one line, prefixed by its severity.
        /// </summary>
        void ValidationEventHandler(object sender, ValidationEventArgs e)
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

        private void AddShemas(string msgType, XmlSchemaSet shemas)
        {
            String path = Directory.GetCurrentDirectory();
            // A current directory starting with two backslashes is a network share path; then the
            // schema is looked up under the application's base folder instead.
            if (path.Substring(0, 2) == "\\\\")
                path = AppDomain.CurrentDomain.BaseDirectory;

            List<KeyValuePair<string, string>> files2 = new List<KeyValuePair<string, string>>();
            // A null key makes XmlSchemaSet take the namespace from the schema's own
            // targetNamespace.
            files2.Add(new KeyValuePair<string, string>(null, Path.Combine(path, @".\Resources\XMLShemas\GSI\format_diskete.xsd")));

            foreach (KeyValuePair<string, string> file in files2)
            {
                // A missing file is silently skipped, leaving the set without that schema.
                if (File.Exists(file.Value))
                    shemas.Add(file.Key, new XmlTextReader(file.Value));
            }
        }
    }
}

/*
 * Validates an XML message against XSD files under Resources\XMLShemas\ICS2 and returns the
 * collected warnings and errors as text. Each check overload lets AddShemas fill the reader
 * settings' schema set according to the message type, turns on schema validation with
 * ValidationEventHandler attached, and then reads the whole message so that each violation raises
 * an event. The handler appends to the sb field, which check resets first and returns at the end.
 * IE3A50 and IE3F50 share two type schemas in one namespace; IE3G301 uses a separate namespace and
 * folder.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace lit.Module.Processors
{
    public class ICS2MessageShemaValidator
    {
        /// <summary>
        /// Shared between check and the handler; it is reset by every check call, so its content
        /// belongs to the latest call.
        /// </summary>
        StringBuilder sb;

        /// <summary>
        /// The text is encoded to UTF-8 and read to its end with no other work. The read loop
        /// drives validation, and malformed XML throws XmlException instead of producing a message.
        /// </summary>
        public string check(string msgType, string msgData)
        {
            sb = new StringBuilder();
            XmlReaderSettings xmlSchemaSettings = new XmlReaderSettings();
            AddShemas(msgType, xmlSchemaSettings.Schemas);
            xmlSchemaSettings.ValidationType = ValidationType.Schema;
            xmlSchemaSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);
            XmlReader xmlReader;
            using (MemoryStream memStream = new MemoryStream(UTF8Encoding.UTF8.GetBytes(msgData)))
            {
                xmlReader = XmlReader.Create(memStream, xmlSchemaSettings);
                while (xmlReader.Read()) ;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Reads msgStream from its current position to its end. The caller owns the stream and
        /// closes it.
        /// </summary>
        public string check(string msgType, Stream msgStream)
        {
            sb = new StringBuilder();
            XmlReaderSettings xmlSchemaSettings = new XmlReaderSettings();
            AddShemas(msgType, xmlSchemaSettings.Schemas);
            xmlSchemaSettings.ValidationType = ValidationType.Schema;
            xmlSchemaSettings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);
            XmlReader xmlReader= XmlReader.Create(msgStream, xmlSchemaSettings);
            while (xmlReader.Read()) ;
            xmlReader.ToString();
            return sb.ToString();
        }

        /// <summary>
        /// Produces one line per event in the form of a severity prefix followed by the message, so
        /// an empty result means no event was raised.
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
        /// A working directory that begins with two backslashes is replaced by the application's
        /// base directory before the schema paths are built. Files that do not exist are skipped
        /// without error.
        /// </summary>
        private void AddShemas(string msgType, XmlSchemaSet shemas)
        {
            string currentdirectory = Directory.GetCurrentDirectory();
            // Under a UNC working directory the schemas are looked up under the application's base folder
            // instead. A path shorter than two characters would throw.
            if (currentdirectory.Substring(0, 2) == @"\\")
                currentdirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            // A list rather than a dictionary, because several files use the same key. For IE3A50,
            // ctypes, stypes and the message schema are all added under the one ns.
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            // This is the namespace for IE3A50 and IE3F50; IE3G301 overwrites it before adding its
            // own two files.
            string ns = "urn:wco:datamodel:eu:ics2:3";
            // Any other msgType adds no schema.
            switch (msgType)
            {
                case "IE3A50":
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\ctypes.xsd")));
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\stypes.xsd")));
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\IE3A50.xsd")));
                    break;
                case "IE3F50":
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\ctypes.xsd")));
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\stypes.xsd")));
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\EU\V3\IE3F50.xsd")));
                    break;
                case "IE3G301":
                    ns = "http://hr.apisit/ICS2/Presentation/V2";
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\HR\V2\Common\Common.xsd")));
                    pairs.Add(new KeyValuePair<string, string>(ns, Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS2\HR\V2\IE3G301\IE3G301.xsd")));
                    break;

            }
            foreach (var item in pairs)
            {
                if (File.Exists(item.Value))
                    shemas.Add(item.Key, new XmlTextReader(item.Value));

            }
        }
    }
}

/*
 * Validates an XML message against XSD files under Resources\XMLShemas\HRAIS2I2 and returns the
 * validation messages as text. Each check overload lets AddShemas fill the settings' schema set
 * for the message type, turns on schema validation with ValidationEventHandler attached, and then
 * reads the message to its end so that the reader reports problems as it goes. The handler writes
 * into the sb field, which check resets first and returns last, so an empty string means nothing
 * was reported. The three shared type schemas are requested for every type, and CC415I2A also gets
 * its own schema.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace lit.Module.Processors
{
    public class HRAIS2I2MessageShemaValidator
    {
        /// <summary>
        /// Message buffer shared by check and the handler; each check call replaces it, so its text
        /// belongs to the latest call on this instance.
        /// </summary>
        StringBuilder sb;

        /// <summary>
        /// Encodes the text as UTF-8 and reads every node without doing anything else; reading to
        /// the end is what makes the validating reader raise an event for each schema problem. Text
        /// that is not well-formed XML throws XmlException instead of being reported.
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
        /// Works like the string overload but reads msgStream from its current position; the caller
        /// keeps ownership of the stream.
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
        /// Writes one line per event, prefixed with its severity, so the returned text holds one
        /// message per line.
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
        /// Builds a namespace-to-file map and adds each file that exists to the schema set; an
        /// absent file is left out without error.
        /// </summary>
        private void AddShemas(string msgType, XmlSchemaSet shemas)
        {
            string currentdirectory = Directory.GetCurrentDirectory();
            // Under a UNC working directory the schemas are looked up under the application's base folder
            // instead. The check reads two characters, so a shorter path would throw.
            if (currentdirectory.Substring(0, 2) == @"\\")
                currentdirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            // Dictionary.Add throws ArgumentException on a repeated key, so each namespace can
            // name one file here.
            Dictionary<string, string> pairs = new Dictionary<string, string>();

            pairs.Add("http://apisit.hr/b46/hrais2/i2/simpleTypes", Path.Combine(currentdirectory, @".\Resources\XMLShemas\HRAIS2I2\simple-types.xsd"));
            pairs.Add("http://apisit.hr/b46/hrais2/i2/tcl", Path.Combine(currentdirectory, @".\Resources\XMLShemas\HRAIS2I2\technical-codelists.xsd"));
            pairs.Add("http://apisit.hr/b46/hrais2/i2/a/complexTypes", Path.Combine(currentdirectory, @".\Resources\XMLShemas\HRAIS2I2\a-complex-types.xsd"));
            if (msgType== "CC415I2A")
            {
                pairs.Add("http://apisit.hr/b46/hrais2/i2/cc415i2a",Path.Combine(currentdirectory, @".\Resources\XMLShemas\HRAIS2I2\cc\cc415i2a.xsd"));
            }
            foreach (var item in pairs) { 
                if(File.Exists(item.Value))
                    shemas.Add(item.Key,new XmlTextReader(item.Value));

            }
        }
    }
}

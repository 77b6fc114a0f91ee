using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace lit.Module.Processors
{
    public class ICSMessageShemaValidator
    {
        StringBuilder sb;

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

        private void AddShemas(string msgType, XmlSchemaSet shemas)
        {
            string currentdirectory = Directory.GetCurrentDirectory();
            if (currentdirectory.Substring(0, 2) == @"\\")
                currentdirectory = System.AppDomain.CurrentDomain.BaseDirectory;
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            
            string ns = "http://ics.dgtaxud.ec";

            pairs.Add(new KeyValuePair<string, string>(ns + "/complex_ics", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\complex_types_ics.xsd")));
            pairs.Add(new KeyValuePair<string, string>(ns + "/doc", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\doc.xsd")));
            pairs.Add(new KeyValuePair<string, string>(ns + "/simple_ics", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\simple_types_ics.xsd")));
            pairs.Add(new KeyValuePair<string, string>(ns + "/tcl_ics", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\tcl_ic.xsd")));
            pairs.Add(new KeyValuePair<string, string>(ns + "/simple", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\simple_types.xsd")));
            pairs.Add(new KeyValuePair<string, string>(ns + "/tcl", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\tcl.xsd")));

            switch (msgType)
            {
                case "CC313A":
                    pairs.Add(new KeyValuePair<string, string>("http://ics.dgtaxud.ec/CC313A", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\CC313A.xsd")));
                    break;
                case "CC315A":
                    pairs.Add(new KeyValuePair<string, string>("http://ics.dgtaxud.ec/CC315A", Path.Combine(currentdirectory, @".\Resources\XMLShemas\ICS\ed-europske\CC315A.xsd")));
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

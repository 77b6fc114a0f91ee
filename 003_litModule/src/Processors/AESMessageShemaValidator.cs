/*
 * Validates an AES message against XSD files read from disk and returns the validation findings as
 * text. Each check call builds fresh XmlReaderSettings, loads the shared type schemas and, for
 * known msgType values, one message-specific schema through AddShemas, then reads the whole
 * message so every finding reaches ValidationEventHandler. The handler appends to the sb field,
 * which check replaces at its start, so the returned string holds only that call's findings. An
 * empty result means no errors or warnings were raised.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.IO;

namespace lit.Module.Processors
{
    public class AESMessageShemaValidator
    {
        /// <summary>
        /// Report buffer shared between check and the handler; it is replaced on every check call.
        /// </summary>
        StringBuilder sb;

        /// <summary>
        /// Schema violations are collected instead of thrown, because a handler is attached. XML
        /// that is not well formed still throws XmlException out of Read.
        /// </summary>
        public string check(string msgType, string msgData)
        {
            sb = new StringBuilder();
            XmlReaderSettings settings = new XmlReaderSettings();
            AddShemas(msgType, settings.Schemas);
            settings.ValidationType = ValidationType.Schema;
            // With a handler attached, each schema error becomes an event; without one, the first
            // error would throw XmlSchemaValidationException.
            settings.ValidationEventHandler += ValidationEventHandler;

            XmlReader validator;
            using (MemoryStream strmMessageData = new MemoryStream(Encoding.UTF8.GetBytes(msgData)))
            {
                // Validation happens only as nodes are read, so the empty loop below reads every
                // node to the end.
                validator = XmlReader.Create(strmMessageData, settings);

                while (validator.Read()) ;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same steps as the string overload, but reads the caller's stream from its current
        /// position to its end.
        /// </summary>
        public string check(string msgType, Stream msgStream)
        {
            sb = new StringBuilder();

            XmlReaderSettings settings = new XmlReaderSettings();
            AddShemas(msgType, settings.Schemas);
            settings.ValidationType = ValidationType.Schema;
            settings.ValidationEventHandler += ValidationEventHandler;

            XmlReader validator = XmlReader.Create(msgStream, settings);
            while (validator.Read()) ;
            validator.ToString();

            return sb.ToString();
        }

        // Display any warnings or errors.  
        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            // Each event becomes one line with its severity as a prefix, for example "ERROR: "
            // followed by the parser's message.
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
        /// Lists five shared type schemas and, for the nine msgType values in the switch, one more
        /// file named after the type. Any other msgType gets only the shared files. Every file is
        /// registered under the same target namespace.
        /// </summary>
        private void AddShemas(string msgType, XmlSchemaSet shemas)
        {
            var sXSDFilePath = Directory.GetCurrentDirectory();
            // A current directory on a UNC share, one starting with \\, is replaced by the
            // application's base folder, so the schemas are then loaded from there.
            if (sXSDFilePath.Substring(0, 2) == @"\\")
                sXSDFilePath = AppDomain.CurrentDomain.BaseDirectory;

            List<KeyValuePair<String, String>> listAdd = new List<KeyValuePair<String, String>>();
            string ns = "http://ecs.dgtaxud.ec";
            // Path.Combine keeps the leading .\ segment, giving paths such as
            // C:\app\.\Resources\..., where Windows reads the dot as the same folder.
            listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\ctypes.xsd")));
            listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\doc.xsd")));
            listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\htypes.xsd")));
            listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\stypes.xsd")));
            listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\tcl.xsd")));

            switch (msgType)
            {
                case "CC507C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC507C.xsd")));
                    break;
                case "CC513C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC513C.xsd")));
                    break;
                case "CC514C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC514C.xsd")));
                    break;
                case "CC515C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC515C.xsd")));
                    break;
                case "CC547C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC547C.xsd")));
                    break;
                case "CC583C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC583C.xsd")));
                    break;
                case "CC613C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC613C.xsd")));
                    break;
                case "CC614C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC614C.xsd")));
                    break;
                case "CC615C":
                    listAdd.Add(new KeyValuePair<String, String>(ns, Path.Combine(sXSDFilePath, @".\Resources\XMLShemas\AES\CC615C.xsd")));
                    break;
            }

            // Files that are not on disk are passed over without error, so a missing schema only
            // narrows validation and does not stop it.
            foreach (KeyValuePair<String, String> item in listAdd)
            {
                if (File.Exists(item.Value))
                {
                    shemas.Add(item.Key, new XmlTextReader(item.Value));
                }
            }
        }

    }
}

/*
 * Converts objects to and from XML text with XmlSerializer. Serialize takes caller-supplied
 * namespace prefixes, writes through a string writer that reports UTF-8, and can indent the output
 * or drop the declaration. Deserialize reads a string back into T. Both methods build a new
 * serializer on each call.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FINAConnector.Helpers.Operations.XML
{
    public static class XmlSerializerHelper
    {
        // Serialize with the given namespaces
        public static string Serialize<T>(T obj, XmlSerializerNamespaces namespaces,
                                          bool indent = true, bool omitXmlDeclaration = false)
        {
            // Both arguments are required, so an empty set of prefixes must be passed as an
            // instance and not as null.
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            if (namespaces == null) throw new ArgumentNullException(nameof(namespaces));

            var serializer = new XmlSerializer(typeof(T));

            var settings = new XmlWriterSettings
            {
                Indent = indent,
                OmitXmlDeclaration = omitXmlDeclaration,
                Encoding = new UTF8Encoding(false) // no BOM
            };

            // XmlWriter takes the encoding in the declaration from the underlying TextWriter. With
            // a plain StringWriter the declaration would say utf-16, and Utf8StringWriter makes it
            // say utf-8.
            using (var sw = new Utf8StringWriter())
            using (var xw = XmlWriter.Create(sw, settings))
            {
                serializer.Serialize(xw, obj, namespaces);
                // Flush is needed before reading the StringWriter, because otherwise output still
                // buffered in the XmlWriter is missing from the returned string.
                xw.Flush();
                return sw.ToString();
            }
        }

        // Simple Deserialize<T>(string)
        public static T Deserialize<T>(string xml)
        {
            // A string that does not match T makes XmlSerializer.Deserialize throw
            // InvalidOperationException.
            if (xml == null) throw new ArgumentNullException(nameof(xml));
            var serializer = new XmlSerializer(typeof(T));
            using (var sr = new StringReader(xml))
                return (T)serializer.Deserialize(sr);
        }

        // Make sure the string writer reports UTF-8 encoding
        private sealed class Utf8StringWriter : StringWriter
        {
            /// <summary>
            /// A new UTF8Encoding without a BOM is returned on each access. Only its name matters
            /// here, since the text itself stays a .NET string.
            /// </summary>
            public override Encoding Encoding => new UTF8Encoding(false);
        }
    }
}

/*
 * Turns objects into XML strings and back with XmlSerializer, and builds the namespace maps that
 * decide which namespace is written unprefixed and which gets the "iwsc" prefix. Serialize takes
 * no namespace map, so it always passes XmlNs.CreateNamespaces(), whose default namespace is the
 * SendB2BOutgoingInvoice one, whatever T is. FinaNamespaces and FinaNs build the same kind of map
 * for other messages, either from fixed strings or from a type's XmlRoot or XmlType attribute.
 * Every map built here has exactly two entries: one default namespace and the shared iwsc
 * namespace.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace FINAConnector.Helpers.Operations.XML
{
    public static class XmlSerializerUtil
    {
        /// <summary>
        /// Throws ArgumentNullException for a null value. By default the output keeps the XML
        /// declaration and is indented.
        /// </summary>
        public static string Serialize<T>(T value, bool omitXmlDeclaration = false, bool indent = true)
        {
            if (value is null) throw new ArgumentNullException(nameof(value));

            var ser = new XmlSerializer(typeof(T));

            var settings = new XmlWriterSettings
            {
                OmitXmlDeclaration = omitXmlDeclaration,
                Indent = indent,
                // charset comes from here:
                Encoding = new UTF8Encoding(false)
            };

            // IMPORTANT: StringWriter must report the same encoding
            using var sw = new StringWriterWithEncoding(settings.Encoding);
            // When XmlWriter writes to a TextWriter, the encoding named in the XML declaration
            // comes from that writer's Encoding property. A plain StringWriter reports UTF-16, so
            // the subclass is what makes the declaration say utf-8. The text itself is still a
            // .NET string.
            using var xw = XmlWriter.Create(sw, settings);

            // The namespace map is fixed here. The root element gets xmlns set to XmlNs.Target and
            // xmlns:iwsc for the shared components namespace.
            ser.Serialize(xw, value, XmlNs.CreateNamespaces());
            // The XmlWriter buffers output and is only disposed after the return expression runs.
            // Without this flush, sw.ToString() could miss the closing tags.
            xw.Flush();
            return sw.ToString();
        }

        /// <summary>
        /// Throws ArgumentNullException for null input. XmlSerializer throws
        /// InvalidOperationException if the root element's name or namespace does not match what it
        /// expects for T.
        /// </summary>
        public static T Deserialize<T>(string xml)
        {
            if (xml is null) throw new ArgumentNullException(nameof(xml));

            var ser = new XmlSerializer(typeof(T));
            using var sr = new StringReader(xml);
            return (T)ser.Deserialize(sr)!;
        }

        /// <summary>
        /// Overrides only the Encoding that the writer reports. The characters are still stored as
        /// a .NET string, so no bytes or BOM are produced.
        /// </summary>
        private sealed class StringWriterWithEncoding : StringWriter
        {
            public override Encoding Encoding { get; }
            public StringWriterWithEncoding(Encoding encoding) => Encoding = encoding;
        }
    }

    /// <summary>
    /// Target has the same value as FinaNamespaces.Pki and FinaNs.SendB2BOutgoingInvoiceMsg(), and
    /// Iwsc matches the Iwsc constant in the other two classes.
    /// </summary>
    public static class XmlNs
    {
        public const string Target = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1";
        public const string Iwsc = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1";

        public static XmlSerializerNamespaces CreateNamespaces()
        {
            // Default (unprefixed) namespace MUST be Target.
            var ns = new XmlSerializerNamespaces();
            // An empty prefix declares the default xmlns, so elements in Target are written
            // without a prefix.
            ns.Add(string.Empty, Target);      // default xmlns
            ns.Add("iwsc", Iwsc);              // prefixed type namespace
            return ns;
        }
    }

    /// <summary>
    /// Fixed maps for four messages, each pairing that message's namespace as default with the iwsc
    /// prefix. Serialize does not use them, so callers must pass them to an XmlSerializer
    /// themselves.
    /// </summary>
    public static class FinaNamespaces
    {
        public const string Pki = "http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1";
        public const string PkiEcho = "http://fina.hr/eracun/b2b/pki/Echo/v0.1";
        public const string ErpEchoBuyer = "http://fina.hr/eracun/b2b/EchoBuyer/v0.1";
        public const string ErpChangeIncomingStatus = "http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1";
        public const string Iwsc = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1";

        public static XmlSerializerNamespaces SendB2BOutgoingInvoice()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", Pki);                 // default for this message
            ns.Add("iwsc", Iwsc);            // for shared type
            return ns;
        }

        public static XmlSerializerNamespaces PkiEchoMsg()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", PkiEcho);
            ns.Add("iwsc", Iwsc);
            return ns;
        }

        public static XmlSerializerNamespaces EchoBuyerMsg()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", ErpEchoBuyer);
            ns.Add("iwsc", Iwsc);
            return ns;
        }

        public static XmlSerializerNamespaces ChangeIncomingStatus()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", ErpChangeIncomingStatus);
            ns.Add("iwsc", Iwsc);
            return ns;
        }
    }

    /// <summary>
    /// Generic map builder: a root type's own XmlRoot or XmlType namespace becomes the default, and
    /// iwsc is always added.
    /// </summary>
    public static class FinaNs
    {
        public const string Iwsc = "http://fina.hr/eracun/b2b/invoicewebservicecomponents/v0.1";

        // Generic: derive default xmlns from [XmlRoot(Namespace=...)] or [XmlType(Namespace=...)]
        public static XmlSerializerNamespaces For<T>()
            => Create(GetDefaultNamespace(typeof(T)));

        /// <summary>
        /// Throws ArgumentNullException for a null type. If the type has no usable namespace
        /// attribute, Create throws InvalidOperationException. Example:
        /// GetB2BOutgoingInvoiceStatusMsgData has no XmlRoot but has an XmlType with the
        /// GetB2BOutgoingInvoiceStatus/v0.1 namespace, so this returns that namespace as the
        /// default.
        /// </summary>
        public static XmlSerializerNamespaces For(Type rootType)
        {
            if (rootType is null) throw new ArgumentNullException(nameof(rootType));
            return Create(GetDefaultNamespace(rootType));
        }

        /// <summary>
        /// Null, empty or whitespace-only input throws, so every returned map has a real default
        /// namespace.
        /// </summary>
        public static XmlSerializerNamespaces Create(string defaultNamespace)
        {
            if (string.IsNullOrWhiteSpace(defaultNamespace))
                throw new InvalidOperationException("Default namespace could not be determined.");

            var ns = new XmlSerializerNamespaces();
            ns.Add(string.Empty, defaultNamespace);  // default xmlns
            ns.Add("iwsc", Iwsc);
            return ns;
        }

        /// <summary>
        /// XmlRoot wins over XmlType. An XmlRoot with an empty or whitespace namespace falls
        /// through to XmlType. The inherit flag is false, so attributes declared only on a base
        /// class are ignored and the method returns null.
        /// </summary>
        private static string GetDefaultNamespace(Type t)
        {
            var xr = t.GetCustomAttributes(typeof(XmlRootAttribute), false).OfType<XmlRootAttribute>().FirstOrDefault();
            if (xr != null && !string.IsNullOrWhiteSpace(xr.Namespace)) return xr.Namespace;

            var xt = t.GetCustomAttributes(typeof(XmlTypeAttribute), false).OfType<XmlTypeAttribute>().FirstOrDefault();
            if (xt != null && !string.IsNullOrWhiteSpace(xt.Namespace)) return xt.Namespace;

            return null;
        }

        // -------------------------
        // Predefined factories
        // -------------------------

        public static XmlSerializerNamespaces EchoMsg()
            => Create("http://fina.hr/eracun/b2b/pki/Echo/v0.1");

        /// <summary>
        /// Each Ack factory passes the same namespace as its request factory, so a request and its
        /// reply share one default namespace.
        /// </summary>
        public static XmlSerializerNamespaces EchoAckMsg()
            => Create("http://fina.hr/eracun/b2b/pki/Echo/v0.1");

        public static XmlSerializerNamespaces SendB2BOutgoingInvoiceMsg()
            => Create("http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1");

        public static XmlSerializerNamespaces SendB2BOutgoingInvoiceAckMsg()
            => Create("http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoice/v0.1");

        public static XmlSerializerNamespaces SendB2BOutgoingInvoiceReportingMsg()
            => Create("http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1");

        public static XmlSerializerNamespaces SendB2BOutgoingInvoiceReportingAckMsg()
            => Create("http://fina.hr/eracun/b2b/pki/SendB2BOutgoingInvoiceReporting/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceStatusMsg()
            => Create("http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceStatusAckMsg()
            => Create("http://fina.hr/eracun/b2b/pki/GetB2BOutgoingInvoiceStatus/v0.1");

        public static XmlSerializerNamespaces EchoBuyerMsg()
            => Create("http://fina.hr/eracun/b2b/EchoBuyer/v0.1");

        public static XmlSerializerNamespaces EchoBuyerAckMsg()
            => Create("http://fina.hr/eracun/b2b/EchoBuyer/v0.1");

        public static XmlSerializerNamespaces ChangeB2BIncomingInvoiceStatusMsg()
            => Create("http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1");

        public static XmlSerializerNamespaces ChangeB2BIncomingInvoiceStatusAckMsg()
            => Create("http://fina.hr/eracun/b2b/ChangeB2BIncomingInvoiceStatus/v0.1");

        public static XmlSerializerNamespaces ChangeB2BOutgoingInvoiceStatusMsg()
            => Create("http://fina.hr/eracun/b2b/ChangeB2BOutgoingInvoiceStatus/v0.1");

        public static XmlSerializerNamespaces ChangeB2BOutgoingInvoiceStatusAckMsg()
            => Create("http://fina.hr/eracun/b2b/ChangeB2BOutgoingInvoiceStatus/v0.1");

        /// <summary>
        /// The list, single-invoice and receiver-list namespaces from here on sit under the sync
        /// path segment. The Fisk-status namespaces further down do not.
        /// </summary>
        public static XmlSerializerNamespaces GetB2BIncomingInvoiceListMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1");

        public static XmlSerializerNamespaces GetB2BIncomingInvoiceListAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoiceList/v0.1");

        public static XmlSerializerNamespaces GetB2BIncomingInvoiceMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1");

        public static XmlSerializerNamespaces GetB2BIncomingInvoiceAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BIncomingInvoice/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceListMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceListAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoiceList/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetB2BOutgoingInvoice/v0.1");

        public static XmlSerializerNamespaces GetReceiverListMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1");

        public static XmlSerializerNamespaces GetReceiverListAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetReceiverList/v0.1");

        public static XmlSerializerNamespaces GetReceiverListOIBMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetReceiverListOIB/v0.1");

        public static XmlSerializerNamespaces GetReceiverListOIBAckMsg()
            => Create("http://fina.hr/eracun/b2b/sync/GetReceiverListOIB/v0.1");

        public static XmlSerializerNamespaces GetB2BIncomingInvoiceFiskStatusMsg()
            => Create("http://fina.hr/eracun/b2b/GetB2BIncomingInvoiceFiskStatus/v0.1");

        public static XmlSerializerNamespaces GetB2BIncomingInvoiceFiskStatusAckMsg()
            => Create("http://fina.hr/eracun/b2b/GetB2BIncomingInvoiceFiskStatus/v0.1");

        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceFiskStatusMsg()
            => Create("http://fina.hr/eracun/b2b/GetB2BOutgoingInvoiceFiskStatus/v0.1");

        /// <summary>
        /// Like every other factory here, this goes through Create, so it also adds the iwsc
        /// prefix.
        /// </summary>
        public static XmlSerializerNamespaces GetB2BOutgoingInvoiceFiskStatusAckMsg()
            => Create("http://fina.hr/eracun/b2b/GetB2BOutgoingInvoiceFiskStatus/v0.1");
    }
}

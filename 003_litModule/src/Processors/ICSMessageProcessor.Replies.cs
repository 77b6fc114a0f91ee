/*
 * Reads customs reply messages from raw XML bytes. Each parser loads the document through LoadRoot
 * and then picks values from fixed child paths. An acceptance reply (CC304A) fills the MRN and the
 * acceptance time of an ICSIE328Data, while the two rejection replies share FunctionalErrors and
 * return an IE906 error list. A missing element leaves the matching field at its default, while
 * malformed XML or a badly shaped timestamp throws.
 */
using System;
using System.Globalization;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS2;
using lit.Module.utils;

namespace lit.Module.Processors
{
    public partial class ICSMessageProcessor
    {
        /// <summary>
        /// Amendment accepted (CC304A): the MRN and the acceptance time.
        /// </summary>
        public static ICSIE328Data processCC304A(byte[] messageXml)
        {
            var retObj = new ICSIE328Data();
            XmlElement root = LoadRoot(messageXml);
            XmlNode temp = root.SelectSingleChildNode("HEAHEA/DocNumHEA5", true);
            // When the element is absent, the MRN keeps the value it had after construction.
            if (temp != null)
                retObj.MRN = temp.InnerText;
            temp = root.SelectSingleChildNode("HEAHEA/AmeAccDatTimHEA111", true);
            if (temp != null)
                retObj.DeclarationRegistrationDateTime = DateTime.ParseExact(temp.InnerText, "yyyyMMddHHmm", CultureInfo.InvariantCulture);
            return retObj;
        }

        /// <summary>
        /// Amendment rejected (CC305A): the functional errors.
        /// </summary>
        public static IE906 processCC305A(byte[] messageXml) => FunctionalErrors(messageXml);

        /// <summary>
        /// Declaration rejected (CC316A): the functional errors.
        /// </summary>
        public static IE906 processCC316A(byte[] messageXml) => FunctionalErrors(messageXml);

        static XmlElement LoadRoot(byte[] messageXml)
        {
            var xmldoc = new XmlDocument();
            // XmlDocument.Load reads the stream through an XmlReader, which takes the text
            // encoding from the bytes and the XML declaration rather than from a fixed charset.
            xmldoc.Load(new System.IO.MemoryStream(messageXml));
            return xmldoc.DocumentElement;
        }

        /// <summary>
        /// One error per FUNERRER1 group: type, pointer and reason.
        /// </summary>
        internal static IE906 FunctionalErrors(byte[] messageXml)
        {
            var e = new IE906();
            // Only direct children of the root are scanned, and the errors keep their document
            // order. A message without any FUNERRER1 gives an empty ErrorList.
            foreach (XmlNode n in LoadRoot(messageXml).ChildNodes)
            {
                if (n.LocalName != "FUNERRER1")
                    continue;
                // Each sub-element is looked up separately, so a missing type, pointer or reason
                // leaves just that property null instead of skipping the error.
                e.ErrorList.Add(new IE906Error
                {
                    ErrorCode = n.SelectSingleChildNode("ErrTypER11", true)?.InnerText,
                    ElementRefName = n.SelectSingleChildNode("ErrPoiER12", true)?.InnerText,
                    Description = n.SelectSingleChildNode("ErrReaER13", true)?.InnerText
                });
            }
            return e;
        }
    }
}

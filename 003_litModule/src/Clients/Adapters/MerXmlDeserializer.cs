/*
 * Turns the XML replies of the MER query and status-update endpoints into objects with LINQ to
 * XML. The two header parsers expect the root's first Item child to hold one element per document
 * and map each to a MERQueryDocument. eDeliveryMERAdapter calls them on 200 replies and reads the
 * ids, status and timestamps from the result. The status-update parser reads only ElectronicId
 * from the root.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace lit.Module.Clients.Adapters
{
    /// <summary>
    /// Holds one page of items in Parts together with the Count and Skip paging values.
    /// </summary>
    public class PagedParts<T>
    {
        public int Count { get; set; }
        public int Skip { get; set; }
        public T[] Parts { get; set; }
    }

    internal static class MerXmlDeserializer
    {
        /// <summary>
        /// XDocument.Parse throws XmlException on a non-XML body. When the root has no Item child,
        /// Element returns null and the Elements() call throws NullReferenceException; an Item with
        /// no children gives an empty array.
        /// </summary>
        public static MERQueryDocument[] DeserializeInboxHeaders(string xml)
        {
            var doc = XDocument.Parse(xml);
            var iteminfo = doc.Root.Element("Item");

            return iteminfo.Elements().Select(x =>
            {
                // ElectronicId, DocumentTypeId and StatusId go through Int32.Parse, which throws
                // ArgumentNullException when the element is missing and FormatException on
                // non-numeric text; string fields just become null. Each timestamp is parsed with
                // DateTimeOffset.Parse only when its element exists, so a missing Sent stays null.
                // Imported is false unless present, where Boolean.Parse accepts true or false in
                // any letter case.
                return new MERQueryDocument()
                {
                    ElectronicId = Int32.Parse((string)x.Element("ElectronicId")),
                    DocumentNr = (string)x.Element("DocumentNr"),
                    DocumentTypeId = Int32.Parse((string)x.Element("DocumentTypeId")),
                    DocumentTypeName = (string)x.Element("DocumentTypeName"),
                    StatusId = Int32.Parse((string)x.Element("StatusId")),
                    StatusName = (string)x.Element("StatusName"),
                    RecipientBusinessNumber = (string)x.Element("RecipientBusinessNumber"),
                    RecipientBusinessUnit = (string)x.Element("RecipientBusinessUnit"),
                    RecipientBusinessName = (string)x.Element("RecipientBusinessName"),
                    Created = x.Element("Created") != null ? DateTimeOffset.Parse((string)x.Element("Created")) : (DateTimeOffset?)null,
                    Updated = x.Element("Updated") != null ? DateTimeOffset.Parse((string)x.Element("Updated")) : (DateTimeOffset?)null,
                    Sent = x.Element("Sent") != null ? DateTimeOffset.Parse((string)x.Element("Sent")) : (DateTimeOffset?)null,
                    Delivered = x.Element("Delivered") != null ? DateTimeOffset.Parse((string)x.Element("Delivered")) : (DateTimeOffset?)null,
                    Issued = x.Element("Issued") != null ? DateTimeOffset.Parse((string)x.Element("Issued")) : (DateTimeOffset?)null,
                    Imported = x.Element("Imported") != null ? Boolean.Parse((string)x.Element("Imported")) : false,
                };
            }).ToArray();
        }

        /// <summary>
        /// Same mapping and the same failure cases as DeserializeInboxHeaders; outbox replies use
        /// identical element names.
        /// </summary>
        public static MERQueryDocument[] DeserializeOutboxHeaders(string xml)
        {
            var doc = XDocument.Parse(xml);
            var iteminfo = doc.Root.Element("Item");

            return iteminfo.Elements().Select(x => new MERQueryDocument()
            {
                ElectronicId = Int32.Parse((string)x.Element("ElectronicId")),
                DocumentNr = (string)x.Element("DocumentNr"),
                DocumentTypeId = Int32.Parse((string)x.Element("DocumentTypeId")),
                DocumentTypeName = (string)x.Element("DocumentTypeName"),
                StatusId = Int32.Parse((string)x.Element("StatusId")),
                StatusName = (string)x.Element("StatusName"),
                RecipientBusinessNumber = (string)x.Element("RecipientBusinessNumber"),
                RecipientBusinessUnit = (string)x.Element("RecipientBusinessUnit"),
                RecipientBusinessName = (string)x.Element("RecipientBusinessName"),
                Created = x.Element("Created") != null ? DateTimeOffset.Parse((string)x.Element("Created")) : (DateTimeOffset?)null,
                Updated = x.Element("Updated") != null ? DateTimeOffset.Parse((string)x.Element("Updated")) : (DateTimeOffset?)null,
                Sent = x.Element("Sent") != null ? DateTimeOffset.Parse((string)x.Element("Sent")) : (DateTimeOffset?)null,
                Delivered = x.Element("Delivered") != null ? DateTimeOffset.Parse((string)x.Element("Delivered")) : (DateTimeOffset?)null,
                Issued = x.Element("Issued") != null ? DateTimeOffset.Parse((string)x.Element("Issued")) : (DateTimeOffset?)null,
                Imported = x.Element("Imported") != null ? Boolean.Parse((string)x.Element("Imported")) : false,
            }).ToArray();
        }

        /// <summary>
        /// Reads ElectronicId directly under the root; Int32.Parse throws if it is missing or not a
        /// number, and SetDocumentStatus catches that.
        /// </summary>
        public static MerUpdateDocumentProcessStatusResponse DeserializeMerUpdateDocumentProcessStatusResponse(string xml)
        {
            var doc = XDocument.Parse(xml);
            var iteminfo = doc.Root;

            MerUpdateDocumentProcessStatusResponse response = new MerUpdateDocumentProcessStatusResponse();
            response.ElectronicId = Int32.Parse((string)iteminfo.Element("ElectronicId"));
            // The update time is the local clock in UTC at parse time; the reply is not consulted
            // for it.
            response.UpdateDate = DateTime.UtcNow;
            return response;
        }
    }
}

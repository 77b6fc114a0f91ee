/*
 * Builds the HRAIS2 I1 import messages as XML streams. CC415I1A and CC413I1A share one method, and
 * only CC413I1A adds the registration, MRN and amendment fields. CC414I1A carries an invalidation
 * request, and CC432I1A names only the LRN and the parties. Each public method passes the
 * declaration's LRN and Oid, the sender, DelegatorId and TraderMsgId to H15.Envelope, together
 * with a lambda that writes the message body inside it. Goods shipments go through
 * SerializeGoodsShipment, which writes each shipment's documents, consignment mass and items in
 * ascending item-number order. Element order in the output follows the order of the write calls,
 * so moving a call reorders the XML.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using lit.Module.BusinessObjects;
using H15 = lit.Module.Generators.HRAIS2H1H5MessageGenerator;

namespace lit.Module.Generators.HRAIS2I1
{
    /// <summary>
    /// Message generator for the HRAIS2 I1 (simplified import) messages CC413/414/415/432I1A,
    /// written in the G2B envelope like the H1-H5 messages.
    /// </summary>
    public class HRAIS2I1MessageGenerator : G2BMessageGenerator
    {
        public static MemoryStream SerializeToCC415_413I1A(string msgtypetxt, HRAIS2I1IE413_415Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return H15.Envelope("i1", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                // BusinessHeader stays open until the WriteEndElement after Representative.
                // DataSet, ImportOperation, Authorisation, CustomsOffice and the parties therefore
                // sit inside it, while GoodsShipment elements follow it as siblings.
                w.WriteStartElement("BusinessHeader");
                WriteNonEmptyTag(w, "DataSet", d.DataSet?.Code);
                w.WriteStartElement("ImportOperation");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                // The type text is compared exactly: only CC413I1A adds the registration number,
                // MRN, amendment code and remarks. CC415I1A, or any other text, gets only the
                // shared fields.
                if (msgtypetxt == nameof(HRAIS2I1MessageType.CC413I1A))
                {
                    WriteNonEmptyTag(w, "CustomsRegistrationNumber", d.CustomsRegistrationNumber);
                    WriteNonEmptyTag(w, "MRN", d.MRN);
                }
                WriteNonEmptyTag(w, "DeclarationType", d.DeclarationType?.Code);
                WriteNonEmptyTag(w, "AdditionalDeclarationType", d.AdditionalDeclarationType?.Code);
                if (msgtypetxt == nameof(HRAIS2I1MessageType.CC413I1A))
                {
                    // The amendment code and remarks come from the message data, not from the
                    // declaration.
                    WriteNonEmptyTag(w, "AmendmentCode", data.AmmendmentCode?.Code);
                    WriteNonEmptyTag(w, "Remarks", data.Remarks);
                }
                // This closes ImportOperation only; BusinessHeader is still open.
                w.WriteEndElement();
                // One Authorisation element is written per entry, and its holder is identified by
                // EORI alone.
                foreach (var a in d.Authorisation)
                    SerializeComplexType(w, a, "Authorisation", (x, v) =>
                    {
                        WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                        WriteNonEmptyTag(x, "Type", v.Type?.Code);
                        WriteNonEmptyTag(x, "HolderOfTheAuthorisation", v.HolderOfTheAuthorisation?.EORI);
                    });
                WriteNonEmptyTag(w, "CustomsOffice", d.CustomsOffice?.ReferenceNumber);
                H15.Party(w, "Importer", d.Importer);
                H15.Party(w, "Declarant", d.Declarant);
                // A null representative leaves the element out. Status is read from the
                // declaration's RepresentativeStatus, not from the representative.
                if (d.Representative != null)
                    SerializeComplexType(w, d.Representative, "Representative", (x, v) =>
                    {
                        WriteNonEmptyTag(x, "IdentificationNumber", v.EORI);
                        WriteNonEmptyTag(x, "Status", d.RepresentativeStatus?.Code);
                    });
                w.WriteEndElement();
                // Shipments from the collection and the single GoodsShipment reference are merged.
                // Union and Distinct keep a shipment held in both places once, and the null filter
                // drops an unset GoodsShipment. They are then written in ascending
                // DeclarationGoodsShipmentNumber, e.g. shipments numbered 2 and 1 come out as 1,
                // 2.
                foreach (var gs in d.HRAIS2I1GoodsShipments.Union(new[] { d.GoodsShipment }).Where(x => x != null).Distinct().OrderBy(x => x.DeclarationGoodsShipmentNumber))
                    SerializeComplexType(w, gs, "GoodsShipment", SerializeGoodsShipment);
            });
        }

        public static MemoryStream SerializeToCC414I1A(string msgtypetxt, HRAIS2I1IE414Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return H15.Envelope("i1", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                w.WriteStartElement("ImportOperation");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "CustomsRegistrationNumber", d.CustomsRegistrationNumber);
                WriteNonEmptyTag(w, "MRN", d.MRN);
                // The invalidation timestamp is always written, to the second and without a time
                // zone.
                WriteTag(w, "InvalidationRequestDateAndTime", data.InvalidationRequestDateAndTime.ToString("yyyy-MM-ddTHH:mm:ss"));
                WriteNonEmptyTag(w, "InvalidationReason", data.InvalidationReason);
                // The flag becomes "1" or "0", so the tag is always present.
                WriteTag(w, "InvalidationInitiatedByDeclarant", data.InvalidationInitiatedByDeclarant ? "1" : "0");
                w.WriteEndElement();
                // CC414I1A has no BusinessHeader, so the office and parties follow ImportOperation
                // directly.
                WriteNonEmptyTag(w, "CustomsOffice", d.CustomsOffice?.ReferenceNumber);
                H15.Party(w, "Declarant", d.Declarant);
                H15.Party(w, "Representative", d.Representative);
            });
        }

        public static MemoryStream SerializeToCC432I1A(string msgtypetxt, HRAIS2I1IE432Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return H15.Envelope("i1", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                // An LRN set on the message data wins; when it is null, the declaration's LRN is
                // used.
                SerializeComplexType(w, data.LRN ?? d.LRN, "ImportOperation", (x, v) => WriteNonEmptyTag(x, "LRN", v));
                H15.Party(w, "Declarant", d.Declarant);
                H15.Party(w, "Representative", d.Representative);
            });
        }

        /// <summary>
        /// Writes the children of one GoodsShipment element, which SerializeComplexType opens
        /// around it. Shipment number and total amount come first, then exporter, dispatch country,
        /// documents, consignment mass and items.
        /// </summary>
        static void SerializeGoodsShipment(XmlWriter w, HRAIS2I1GoodsShipment gs)
        {
            // The shipment number and invoiced total are always written, the total formatted
            // through H15.Amount.
            WriteTag(w, "DeclarationGoodsShipmentNumber", gs.DeclarationGoodsShipmentNumber.ToString());
            WriteTag(w, "TotalAmountInvoiced", H15.Amount(gs.TotalAmountInvoiced));
            WriteNonEmptyTag(w, "InvoiceCurrency", gs.InvoiceCurrency?.a3Code);
            H15.Party(w, "Exporter", gs.Exporter);
            // CountryOfDispatch is written only when a country is set, and it holds the country's
            // two-letter code.
            if (gs.CountryOfDispatch != null)
                SerializeComplexType(w, gs.CountryOfDispatch.a2Code, "CountryOfDispatch", (x, v) => WriteNonEmptyTag(x, "Country", v));
            foreach (var pd in gs.PreviousDocument)
                SerializeComplexType(w, pd, "PreviousDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            foreach (var sd in gs.SupportingDocument)
                SerializeComplexType(w, sd, "SupportingDocument", (x, v) =>
                {
                    WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                    WriteNonEmptyTag(x, "Type", v.Type?.Code);
                });
            // The Consignment wrapper carries only the shipment's gross mass, converted to double
            // for H15.Mass.
            SerializeComplexType(w, gs.GrossMass, "Consignment", (x, v) => WriteTag(x, "GrossMass", H15.Mass((double)v)));
            // Item numbers are strings, so they are trimmed and left-padded to five characters
            // before sorting. This puts "2" ("    2") before "10" ("   10") instead of after it.
            // Numbers longer than five characters are not padded, and a null number sorts first.
            foreach (var item in gs.GoodsShipmentItem.OrderBy(x => x.DeclarationGoodsItemNumber?.Trim().PadLeft(5)))
                SerializeComplexType(w, item, "GoodsShipmentItem", (x, v) =>
                {
                    WriteNonEmptyTag(x, "DeclarationGoodsItemNumber", v.DeclarationGoodsItemNumber);
                    // The Procedure element holds the requested and previous procedure, then one
                    // AdditionalProcedure tag per entry.
                    x.WriteStartElement("Procedure");
                    WriteNonEmptyTag(x, "RequestedProcedure", v.RequestedProcedure?.Code);
                    WriteNonEmptyTag(x, "PreviousProcedure", v.PreviousProcedure?.Code);
                    foreach (var ap in v.AdditionalProcedure)
                        WriteNonEmptyTag(x, "AdditionalProcedure", ap.Procedure?.Code);
                    x.WriteEndElement();
                    if (v.CountryOfOrigin != null)
                        SerializeComplexType(x, v.CountryOfOrigin.a2Code, "Origin", (y, c) => WriteNonEmptyTag(y, "CountryOfOrigin", c));
                    x.WriteStartElement("Commodity");
                    WriteNonEmptyTag(x, "DescriptionOfGoods", v.DescriptionOfGoods);
                    WriteNonEmptyTag(x, "CUSCode", v.CUSCode);
                    string code = v.CommodityCode?.goodsNomenclatureCode ?? "";
                    // The commodity code is split only when it has at least ten characters. For
                    // example, "1234567890" gives subheading "123456", combined nomenclature "78"
                    // and TARIC "90", and characters past the tenth are dropped. A shorter or
                    // missing code leaves out CommodityCode entirely, together with its TARIC
                    // additional codes.
                    if (code.Length >= 10)
                    {
                        x.WriteStartElement("CommodityCode");
                        WriteTag(x, "HarmonizedSystemSubHeadingCode", code.Substring(0, 6));
                        WriteTag(x, "CombinedNomenclatureCode", code.Substring(6, 2));
                        WriteTag(x, "TARICCode", code.Substring(8, 2));
                        // Additional codes whose Code reference is null are skipped.
                        foreach (var t in v.TARICAdditionalCode.Where(c => c.Code != null))
                            WriteTag(x, "TARICAdditionalCode", t.Code.Code);
                        x.WriteEndElement();
                    }
                    // Gross and net mass are always written; supplementary units go through
                    // WriteNonEmptyTag.
                    x.WriteStartElement("GoodsMeasure");
                    WriteTag(x, "GrossMass", H15.Mass(v.GrossMass));
                    WriteTag(x, "NetMass", H15.Mass(v.NetMass));
                    WriteNonEmptyTag(x, "SupplementaryUnits", (double)v.SupplementaryUnits);
                    x.WriteEndElement();
                    SerializeComplexType(x, v.ItemAmountInvoiced, "InvoiceLine", (y, a) => WriteTag(y, "ItemAmountInvoiced", H15.Amount(a)));
                    // This closes Commodity, so InvoiceLine sits inside it while Packaging follows
                    // as a sibling within GoodsShipmentItem.
                    x.WriteEndElement();
                    foreach (var p in v.Packaging)
                        SerializeComplexType(x, p, "Packaging", (y, a) =>
                        {
                            WriteNonEmptyTag(y, "TypeOfPackages", a.TypeOfPackages?.Code);
                            // The package count is always written, even when it is zero.
                            WriteTag(y, "NumberOfPackages", a.NumberOfPackages.ToString());
                            WriteNonEmptyTag(y, "ShippingMarks", a.ShippingMarks);
                        });
                });
        }
    }
}

/*
 * Builds the HRAIS2 I2 declaration for both CC415I2A and CC413I2A with one method, writing the
 * body inside H15.Envelope. Unlike the I1 messages, the type text switches no fields here: MRN,
 * amendment code and remarks are written whenever they hold a value. Procedures appear both at
 * header level and on each item. Goods shipments are written inline with their previous documents,
 * the consignment gross mass and their items, and each item carries procedures, description, gross
 * mass and packaging.
 */
using System.IO;
using System.Linq;
using lit.Module.BusinessObjects;
using H15 = lit.Module.Generators.HRAIS2H1H5MessageGenerator;

namespace lit.Module.Generators.HRAIS2I2
{
    /// <summary>
    /// Message generator for the HRAIS2 I2 declaration (CC415I2A, and CC413I2A with an amendment
    /// code), written in the G2B envelope like the H1-H5 messages.
    /// </summary>
    public class HRAIS2I2MessageGenerator : G2BMessageGenerator
    {
        public static MemoryStream SerializeToCC415_413I2A(string msgtypetxt, HRAIS2I2IE413_415Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return H15.Envelope("i2", msgtypetxt, d.LRN, d.Oid, DelegatorId, TraderMsgId, data.MessageSender, w =>
            {
                // BusinessHeader stays open until the WriteEndElement after Representative, so the
                // GoodsShipment elements come after it as siblings.
                w.WriteStartElement("BusinessHeader");
                WriteNonEmptyTag(w, "DataSet", d.DataSet?.Code);
                w.WriteStartElement("ImportOperation");
                WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "MRN", d.MRN);
                // The amendment code is written as a plain value from the message data, not as a
                // code object's Code.
                WriteNonEmptyTag(w, "AmendmentCode", data.AmmendmentCode);
                WriteNonEmptyTag(w, "Remarks", data.Remarks);
                w.WriteEndElement();
                // Authorisations here carry only reference number and type, with no holder.
                foreach (var a in d.Authorisation)
                    SerializeComplexType(w, a, "Authorisation", (x, v) =>
                    {
                        WriteNonEmptyTag(x, "ReferenceNumber", v.ReferenceNumber);
                        WriteNonEmptyTag(x, "Type", v.Type?.Code);
                    });
                WriteNonEmptyTag(w, "CustomsOffice", d.CustomsOffice?.ReferenceNumber);
                // The header-level Procedure is always opened, even when both procedure codes are
                // missing.
                w.WriteStartElement("Procedure");
                WriteNonEmptyTag(w, "RequestedProcedure", d.RequestedProcedure?.Code);
                WriteNonEmptyTag(w, "PreviousProcedure", d.PreviousProcedure?.Code);
                w.WriteEndElement();
                H15.Party(w, "Importer", d.Importer);
                H15.Party(w, "Declarant", d.Declarant);
                // The representative is optional; its Status is read from the declaration, not
                // from the representative.
                if (d.Representative != null)
                    SerializeComplexType(w, d.Representative, "Representative", (x, v) =>
                    {
                        WriteNonEmptyTag(x, "IdentificationNumber", v.EORI);
                        WriteNonEmptyTag(x, "Status", d.RepresentativeStatus?.Code);
                    });
                w.WriteEndElement();
                // The collection and the single GoodsShipment reference are merged. Union and
                // Distinct keep a shared shipment once, null is dropped, and shipments are written
                // in ascending shipment number.
                foreach (var gs in d.HRAIS2I2GoodsShipments.Union(new[] { d.GoodsShipment }).Where(x => x != null).Distinct().OrderBy(x => x.DeclarationGoodsShipmentNumber))
                    SerializeComplexType(w, gs, "GoodsShipment", (x, g) =>
                    {
                        WriteTag(x, "DeclarationGoodsShipmentNumber", g.DeclarationGoodsShipmentNumber.ToString());
                        foreach (var pd in g.PreviousDocument)
                            SerializeComplexType(x, pd, "PreviousDocument", (y, v) =>
                            {
                                WriteNonEmptyTag(y, "ReferenceNumber", v.ReferenceNumber);
                                WriteNonEmptyTag(y, "Type", v.Type?.Code);
                            });
                        SerializeComplexType(x, g.GrossMass, "Consignment", (y, v) => WriteTag(y, "GrossMass", H15.Mass((double)v)));
                        // Item numbers are padded to five characters before sorting, so "2" sorts
                        // before "10". A null number sorts first.
                        foreach (var item in g.GoodsShipmentItem.OrderBy(i => i.DeclarationGoodsItemNumber?.Trim().PadLeft(5)))
                            SerializeComplexType(x, item, "GoodsShipmentItem", (y, v) =>
                            {
                                WriteNonEmptyTag(y, "DeclarationGoodsItemNumber", v.DeclarationGoodsItemNumber);
                                y.WriteStartElement("Procedure");
                                WriteNonEmptyTag(y, "RequestedProcedure", v.RequestedProcedure?.Code);
                                WriteNonEmptyTag(y, "PreviousProcedure", v.PreviousProcedure?.Code);
                                y.WriteEndElement();
                                y.WriteStartElement("Commodity");
                                WriteNonEmptyTag(y, "DescriptionOfGoods", v.DescriptionOfGoods);
                                // GoodsMeasure sits inside Commodity and holds only the item's
                                // gross mass.
                                SerializeComplexType(y, v.GrossMass, "GoodsMeasure", (z, m) => WriteTag(z, "GrossMass", H15.Mass(m)));
                                y.WriteEndElement();
                                foreach (var p in v.Packaging)
                                    SerializeComplexType(y, p, "Packaging", (z, a) =>
                                    {
                                        WriteNonEmptyTag(z, "TypeOfPackages", a.TypeOfPackages?.Code);
                                        // The package count is always written, even when zero.
                                        WriteTag(z, "NumberOfPackages", a.NumberOfPackages.ToString());
                                        WriteNonEmptyTag(z, "ShippingMarks", a.ShippingMarks);
                                    });
                            });
                    });
            });
        }
    }
}

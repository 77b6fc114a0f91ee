/*
 * Builds an Intrastat IR001A declaration as UTF-8 XML in a memory stream, between the inherited
 * G2B header and footer writers. The string overload parses the message type name and hands off to
 * the enum overload. That overload reads the declaration, takes the trader identifier from the
 * current user's company, and writes the header, item list and total in one forward pass. The
 * returned stream is rewound and left open for the caller.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

using DevExpress.Persistent.Base;

using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;

namespace lit.Module.Generators.INST
{
    /// <summary>
    /// Message generator for INST messages (IR001A declaration)
    /// </summary>
    public class INSTMessageGenerator: G2BMessageGenerator
    {
        static string ns4 = "http://apisit.hr/b28/inst/ed/2011/ir001a";
        static string bt = "http://apisit.hr/b28/inst/ed/2011/baseTypes";
        static string ct = "http://apisit.hr/b28/inst/ed/2011/complexTypes";


        /// <summary>
        /// Serialize IR002Data object to message stream
        /// </summary>
        /// <param name="msgtypetxt">message type code</param>
        /// <param name="data">message data object</param>
        /// <param name="DelegatorId">delegator identifier (not used by INST messages)</param>
        /// <param name="TraderMsgId">unique Trader message Identifier</param>
        /// <returns>MemoryStream with message data</returns>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public static MemoryStream SerializeToIR002(string msgtypetxt, IR002Data data, string DelegatorId, string TraderMsgId)
        {
            INSTMessageType msgtype;

            // Enum.TryParse matches member names case-sensitively and also accepts numeric
            // strings, even when no member has that value; any other text throws, with the text as
            // the parameter name.
            if (Enum.TryParse(msgtypetxt, out msgtype))
            { 
                // DelegatorId is not passed on.
                return SerializeToIR002(msgtype, data, TraderMsgId);
            }
            else
                throw new ArgumentOutOfRangeException(msgtypetxt);
        }
        /// <summary>
        /// Serialize IR002Data object to message stream
        /// </summary>
        /// <param name="msgtype">INSTMessageType enum</param>
        /// <param name="msgdata">message data object</param>
        /// <param name="TraderMsgId">unique Trader message Identifier</param>
        /// <returns>MemoryStream with message data</returns>
        public static MemoryStream SerializeToIR002(INSTMessageType msgtype, IR002Data msgdata, string TraderMsgId)
        {
            Intrastat declaration = msgdata.declaration;


            //B2G request header fields
            string b2g = "http://www.carina.hr/b2g/v1.0.0#";
            string ns2 = "http://www.w3.org/2000/09/xmldsig#";
            string ns3 = "b2g";
            string TraderAppId = "CYRILIO d.o.o. - lit " ;
            string TraderId = null;
            string AppId = "ISA.HR";
            string DocType = "IR001A-MSG.INST";
            string MimeType = "application/xml";
            // The reference document is the LRN, or the declaration's Oid as text when the LRN is
            // null or empty.
            string refdoc = string.IsNullOrEmpty(declaration.LRN) ? declaration.Oid.ToString() : declaration.LRN;
            //B2G request header fields


            TraderId = litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.NatId;

            MemoryStream msIR002 = new MemoryStream();

            // Passing false suppresses the byte order mark, so no BOM bytes precede the XML in the
            // stream.
            UTF8Encoding utf8 = new UTF8Encoding(false);

            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = utf8;

            // Disposing the writer flushes the buffered XML into the stream but does not close the
            // stream, because CloseOutput defaults to false.
            using (XmlWriter writer = XmlWriter.Create(msIR002, settings))
            {

                // The header is written before the IR001A element and SerializeG2BMessageFooter
                // after it, so the body ends up nested between them.
                SerializeG2BMessageHeader(b2g, ns2, ns3, TraderAppId, TraderId, TraderMsgId, AppId, DocType, MimeType, refdoc, writer);


                writer.WriteStartElement("ns4", "IR001A", ns4);
                // Also declares the IR001A namespace as the default, so the unprefixed elements
                // written below, such as Envelope and Item, belong to it.
                writer.WriteAttributeString("xmlns", null, null, ns4);
                writer.WriteAttributeString("xmlns", "bt", null, bt);
                writer.WriteAttributeString("xmlns", "ct", null, ct);

                
                writer.WriteStartElement("Envelope");

                writer.WriteStartElement("Header");
                writer.WriteElementString("FlowOfGoods", declaration.LookupFlowOfGoods.Code);
                writer.WriteStartElement("PSI");
                writer.WriteStartElement("ct", "PSIId", ct);
                // VATID is split after two characters, e.g. HR12345678901 gives HR and
                // 12345678901; a VATID shorter than two characters makes Substring throw.
                writer.WriteElementString("ct", "PSICountryCode", ct, declaration.PSI.VATID.Substring(0,2));
                writer.WriteElementString("ct", "PSININumber", ct, declaration.PSI.VATID.Substring(2));
                writer.WriteEndElement();//Id
                writer.WriteElementString("ct", "PSIName", ct, declaration.PSI.Name);
                writer.WriteElementString("ct", "PSIAddress", ct, string.Format("{0} {1} {2}", declaration.PSI.StreetName,
                    declaration.PSI.BuildingNumber, declaration.PSI.CityName));
                writer.WriteEndElement();//PSI
                // The year is padded to four digits and the month to two, so month 3 is written as
                // 03.
                writer.WriteElementString("ReferencePeriod", string.Format("{0:0000}-{1:00}", declaration.ReferencePeriodYear, declaration.ReferencePeriodMonth));
                writer.WriteElementString("ReportType", declaration.ReportType.Code);
                writer.WriteElementString("ReportDate", declaration.Reportdate.ToString("yyyy-MM-dd"));

                writer.WriteEndElement();//Header

                writer.WriteStartElement("Declaration");
                // Items are written only for report type codes N and I; for any other code,
                // Declaration holds just TotalItems.
                if((new List<string>{ "N","I"}).Contains(declaration.ReportType.Code ) )
                    foreach(var stitem in declaration.Items)
                    {
                        writer.WriteStartElement("Item");
                        // With the all-# format, an ItemNr of 0 becomes an empty string, while 12
                        // becomes 12.
                        writer.WriteElementString("ItemNr", stitem.ItemNr.ToString("#####"));
                        writer.WriteElementString("CN8Code", stitem.CommodityCode.CommodityCode);
                        writer.WriteElementString("GoodsDescription", stitem.GoodsDescription);
                        writer.WriteStartElement("DeliveryTerms");
                        writer.WriteElementString("ct", "DeliveryTermsCode", ct, stitem.DeliveryTermsCode.Code);
                        writer.WriteElementString("ct", "PlaceOfDeliveryCode", ct, stitem.PlaceOfDeliveryCode.Code);
                        writer.WriteEndElement();//Delivery Terms
                        writer.WriteStartElement("NatureOfTransaction");
                        // The nature-of-transaction code is split into its first and second
                        // character, e.g. 11 gives 1 and 1; a code shorter than two characters
                        // throws.
                        writer.WriteElementString("ct", "NatureOfTransactionACode", ct, stitem.NatureOfTransaction.Code.Substring(0,1));
                        writer.WriteElementString("ct", "NatureOfTransactionBCode", ct, stitem.NatureOfTransaction.Code.Substring(1, 1));
                        writer.WriteEndElement();//NatureOfTransaction
                        writer.WriteElementString("TransportMode", stitem.TransportMode.Code);
                        // Country of origin is written only when the flow of goods code is 1.
                        if (declaration.LookupFlowOfGoods.Code == "1")
                            writer.WriteElementString("CountryOfOriginCode", stitem.CountryOfOrigin.a2Code);
                        // Invariant culture keeps the dot separator. Three decimals are always
                        // written but no leading zero, so 12.5 gives 12.500 and 0.5 gives .500.
                        writer.WriteElementString("NetWeight", stitem.NetWeight.ToString("#############.000", CultureInfo.InvariantCulture));
                        // The quantity is left out when it rounds to zero at three decimals, e.g.
                        // 0.0004.
                        if (Math.Round((double)stitem.QuantityInSU, 3) != 0)
                            writer.WriteElementString("QuantityInSU", stitem.QuantityInSU.ToString("#############.000", CultureInfo.InvariantCulture));
                        // Rounded to whole units with at least one digit, so 0 is written as 0.
                        writer.WriteElementString("InvoicedAmount", stitem.InvoicedAmount.ToString("#############0"));
                        writer.WriteElementString("StatisticalValue", stitem.StatisticalValue.ToString("#############0"));
                        writer.WriteEndElement();//Item
                    }
                // Taken from the declaration's TotalItems property rather than counted from the
                // items written above, and written for every report type.
                writer.WriteElementString("TotalItems", declaration.TotalItems.ToString());
                writer.WriteEndElement();//Declaration

                writer.WriteEndElement();//Envelope
                writer.WriteEndElement();//ns4:IR001A
                SerializeG2BMessageFooter(writer);

            }
            // Rewound after the writer has been disposed and flushed, so a reader of the returned
            // stream starts at the first byte.
            msIR002.Position = 0;

            return msIR002;

        }
    }
}

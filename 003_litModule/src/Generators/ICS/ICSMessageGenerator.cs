/*
 * Builds the ICS entry summary messages as UTF-8 XML streams: CC315A for a new declaration and
 * CC313A for an amendment. The string overload checks the type text and hands off to the typed
 * overload. That overload writes, in order, the G2B header, a root element named after the type,
 * the header group, party groups, goods items, itinerary, offices and the G2B footer. The two
 * header variants share SerializeHeaderBody and differ only in their leading reference and
 * trailing date tag. Party data passes through ConvertToEntityType into EntityType and out through
 * SerializeEntityType, whose suffix argument builds each group's tag names.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.ICS;

namespace lit.Module.Generators.ICS
{
    /// <summary>
    /// Message generator for ICS messages: the entry summary declaration (CC315A) and its
    /// amendment (CC313A), inside the G2B envelope.
    /// </summary>
    public class ICSMessageGenerator : G2BMessageGenerator
    {
        public static MemoryStream SerializeToCC315_313(string msgtypetxt, ICSIE313_315Data data, string DelegatorId, string TraderMsgId)
        {
            ICSMessageType msgtype;
            // Only CC315A and CC313A pass. Enum.TryParse also accepts numeric text, but the value
            // must still equal one of the two. Anything else throws ArgumentOutOfRangeException
            // with the text as the parameter name.
            if (Enum.TryParse(msgtypetxt, out msgtype) && (msgtype == ICSMessageType.CC315A || msgtype == ICSMessageType.CC313A))
                return SerializeToCC315_313(msgtype, data, DelegatorId, TraderMsgId);
            throw new ArgumentOutOfRangeException(msgtypetxt);
        }

        /// <summary>
        /// Builds CC315A (a new declaration, identified by its LRN) or CC313A (an amendment,
        /// identified by its MRN) and returns the stream positioned at 0.
        /// </summary>
        public static MemoryStream SerializeToCC315_313(ICSMessageType msgtype, ICSIE313_315Data msgdata, string DelegatorId, string TraderMsgId)
        {
            var data = msgdata.declaration;
            // The namespace ends with the type name, so CC315A and CC313A roots carry different
            // namespaces.
            string ns = "http://ics.dgtaxud.ec/" + msgtype;
            string appId = "NICA.HR";
            // The time is read once, so the preparation date, time, message identification and
            // header date-time all agree.
            DateTime now = DateTime.Now;

            var ms = new MemoryStream();
            // The UTF8Encoding(false) setting writes no byte-order mark, and the output is
            // indented.
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(ms, settings))
            {
                // The document identifier in the G2B header is the LRN, or the Oid when the LRN is
                // null or empty.
                SerializeG2BMessageHeader(@"http://www.carina.hr/b2g/v1.0.0#", @"http://www.w3.org/2000/09/xmldsig#", "b2g", "CYRILIO d.o.o. - lit ",
                    msgdata.MessageSender, DelegatorId, TraderMsgId, appId, msgtype + "-MSG.ICS", "application/xml",
                    String.IsNullOrEmpty(data.LRN) ? data.Oid.ToString() : data.LRN, writer);

                // The root element stays open until the WriteEndElement just before the footer.
                writer.WriteStartElement(msgtype.ToString(), ns);
                WriteTag(writer, "SynIdeMES1", "UNOC");
                WriteTag(writer, "SynVerNumMES2", "3");
                WriteNonEmptyTag(writer, "MesSenMES3", msgdata.MessageSender);
                WriteTag(writer, "MesRecMES6", appId);
                // The preparation date is written as six digits, the time as four, and the message
                // identification as a fourteen-digit timestamp to the second.
                WriteTag(writer, "DatOfPreMES9", now.ToString("yyMMdd"));
                WriteTag(writer, "TimOfPreMES10", now.ToString("HHmm"));
                WriteTag(writer, "MesIdeMES19", now.ToString("yyyyMMddHHmmss"));
                WriteTag(writer, "MesTypMES20", msgtype.ToString());

                // A null issue place becomes "", so both header types receive a non-null place.
                string place = String.IsNullOrEmpty(data.IssuePlace) ? "" : data.IssuePlace;
                // CC315A is identified by its LRN and CC313A by its MRN, each defaulting to ""
                // when null. Both receive now as the declaration or amendment date-time.
                if (msgtype == ICSMessageType.CC315A)
                    SerializeComplexType(writer, new HEAHEA315Type(data.LRN ?? "", data.TransportModeAtTheBorder?.Code, data.MeansOfTransportCrossingBorderIdentity,
                        data.MeansOfTransportCrossingBorderNationality?.a2Code, data.NumberOfGoodsItems, data.NumberOfPackages, data.GrossMass, place,
                        data.SpecificCircumstanceIndicator?.Code, data.MethodOfPayment?.Code, data.ReferenceNumberUCR, data.ConveyanceReferenceNumber,
                        Place(data.PlaceOfLoadingCountry, data.PlaceOfLoadingLocation), Place(data.PlaceOfUNLoadingCountry, data.PlaceOfUnloadingLocation), now), "HEAHEA", SerializeHEAHEA315Type);
                else
                    SerializeComplexType(writer, new HEAHEA313Type(data.MRN ?? "", data.TransportModeAtTheBorder?.Code, data.MeansOfTransportCrossingBorderIdentity,
                        data.MeansOfTransportCrossingBorderNationality?.a2Code, data.NumberOfGoodsItems, data.NumberOfPackages, data.GrossMass, place,
                        data.SpecificCircumstanceIndicator?.Code, data.MethodOfPayment?.Code, data.ReferenceNumberUCR, data.ConveyanceReferenceNumber,
                        Place(data.PlaceOfLoadingCountry, data.PlaceOfLoadingLocation), Place(data.PlaceOfUNLoadingCountry, data.PlaceOfUnloadingLocation), now), "HEAHEA", SerializeHEAHEA313Type);

                // A null party converts to an empty EntityType rather than null, so these calls
                // always receive an object. The suffixes CO1, CE1 and NOTPAR670 set each group's
                // tag names.
                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.Consignor), "TRACONCO1", (w, x) => SerializeEntityType(w, x, "CO1"));
                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.Consignee), "TRACONCE1", (w, x) => SerializeEntityType(w, x, "CE1"));
                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.NotifyParty), "NOTPAR670", (w, x) => SerializeEntityType(w, x, "NOTPAR670"));

                // Goods items are ordered by GoodsItemNumber before conversion. A blank container
                // number gives an empty container array, otherwise a single container. Commodity,
                // consignor, consignee and notify party become objects even when their source is
                // null.
                SerializeSequence(writer, data.GoodsItem.OrderBy(x => x.GoodsItemNumber).Select(x => new GOOITEGDSType(x.GoodsItemNumber, x.DescriptionOfGoods, x.GrossMass,
                    x.MethodOfPayment?.Code, x.ReferenceNumberUCR, x.UNNumber?.Code, Place(x.PlaceOfLoadingCountry, x.PlaceOfLoadingLocation), Place(x.PlaceOfUNLoadingCountry, x.PlaceOfUnloadingLocation),
                    x.ProducedDocumentCertificates.Select(d => new PRODOCDC2Type(d.Type?.Code, d.ReferenceNumber)).ToArray(),
                    x.SpecialMentions.Select(s => new SPEMENMT2Type(s.Code?.Code)).ToArray(),
                    ConvertToEntityType(x.Consignor), new COMCODGODITMType(x.CommodityCode?.goodsNomenclatureCode), ConvertToEntityType(x.Consignee),
                    String.IsNullOrWhiteSpace(x.ContainerNumber) ? new CONNR2Type[0] : new[] { new CONNR2Type(x.ContainerNumber) },
                    x.MeansOfTransportAtBorderIdentity,
                    x.Packaging.Select(p => new PACGS2Type(p.ShippingMarks, p.KindOfPackages?.Code, p.NumberOfPackages)).ToArray(),
                    ConvertToEntityType(x.NotifyParty))).ToArray(), "GOOITEGDS", SerializeGOOITEGDSType);

                // Itinerary entries are ordered by Seq, and entries that are empty after
                // conversion, such as one with no country, are dropped.
                SerializeSequence(writer, data.Itinerary.OrderBy(x => x.Seq).Select(x => new ITIType(x.Country?.a2Code, x.Seq)).Where(x => !x.IsEmpty()).ToArray(), "ITI",
                    (w, x) => WriteTag(w, "CouOfRouCodITI1", x.CountryCode));

                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.LSDPersonParty), "PERLODSUMDEC", (w, x) => SerializeEntityType(w, x, "PLD1"));
                // The seal group appears only when SealID is not blank.
                if (!String.IsNullOrWhiteSpace(data.SealID))
                    SerializeComplexType(writer, data.SealID, "SEAID529", (w, x) => WriteTag(w, "SeaIdSEAID530", x));
                // The lodgement office group appears only when the office and its reference number
                // are set.
                if (!String.IsNullOrWhiteSpace(data.CustomsOfficeOfLodgement?.ReferenceNumber))
                    SerializeComplexType(writer, data.CustomsOfficeOfLodgement.ReferenceNumber, "CUSOFFLON", (w, x) => WriteTag(w, "RefNumCOL1", x));
                // CUSOFFFENT730 is always written because data is never null here. Its two tags
                // may be absent, and the arrival time uses minute precision.
                SerializeComplexType(writer, data, "CUSOFFFENT730", (w, x) =>
                {
                    WriteNonEmptyTag(w, "RefNumCUSOFFFENT731", x.CustomsOfficeOfFirstEntry?.ReferenceNumber);
                    WriteNonEmptyTag(w, "ExpDatOfArrFIRENT733", x.ArrivalDateAndTime, "yyyyMMddHHmm");
                });
                // Subsequent-entry rows without a customs office are skipped; the rest contribute
                // their reference numbers in collection order.
                SerializeSequence(writer, data.CustomsOfficeOfSubsequentEntry.Where(x => x.CustomsOffice != null).Select(x => x.CustomsOffice.ReferenceNumber).ToArray(), "CUSOFFSENT740",
                    (w, x) => WriteTag(w, "RefNumSUBENR909", x));
                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.Representative), "TRAREP", (w, x) => SerializeEntityType(w, x, "TRE1"));
                SerializeNonEmptyComplexType(writer, ConvertToEntityType(data.Carrier), "TRACARENT601", (w, x) => SerializeEntityType(w, x, "TRACARENT601"));

                // This closes the root element before the footer is written.
                writer.WriteEndElement();
                SerializeG2BMessageFooter(writer);
            }
            // The stream is rewound after the using block has disposed the writer and flushed its
            // output. Without the rewind, a caller reading the stream would start at its end and
            // get nothing.
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// A place is the country code followed by the location, e.g. "HR" and "Rijeka" give "HR Rijeka".
        /// </summary>
        static string Place(Country country, string location) => String.Join(" ", new[] { country?.a2Code, location }.Where(x => !String.IsNullOrWhiteSpace(x)));

        /// <summary>
        /// The EORI is used as the identifier unless it is blank, in which case VATID is used.
        /// Street and building number are joined with a space, skipping blank parts: "Main Street"
        /// and "5" give "Main Street 5", and a missing number gives "Main Street".
        /// </summary>
        static EntityType ConvertToEntityType(Party party) => party == null ? new EntityType() :
            new EntityType(String.IsNullOrWhiteSpace(party.EORI) ? party.VATID : party.EORI, party.Name,
                new AddressType(String.Join(" ", new[] { party.StreetName, party.BuildingNumber }.Where(x => !String.IsNullOrWhiteSpace(x))), party.PostalZone, party.CityName, party.Country?.a2Code));

        /// <summary>
        /// A party group; the suffix names its tags, e.g. "CO1" gives NamCO17 and TINCO159.
        /// </summary>
        static void SerializeEntityType(XmlWriter writer, EntityType x, string s)
        {
            // Tags follow a fixed order of name, street, postcode, city, country and TIN last.
            // With suffix NOTPAR670, the name tag becomes NamNOTPAR6707.
            WriteNonEmptyTag(writer, "Nam" + s + "7", x.Name);
            WriteNonEmptyTag(writer, "StrAndNum" + s + "22", x.Address.StreetAndNumber);
            WriteNonEmptyTag(writer, "PosCod" + s + "23", x.Address.Postcode);
            WriteNonEmptyTag(writer, "Cit" + s + "24", x.Address.City);
            WriteNonEmptyTag(writer, "Cou" + s + "25", x.Address.Country);
            WriteNonEmptyTag(writer, "TIN" + s + "59", x.IdentificationNumber);
        }

        static void SerializeHEAHEA315Type(XmlWriter writer, HEAHEA315Type x)
        {
            // The LRN is written with WriteTag, so the reference tag is present even when it is
            // "".
            WriteTag(writer, "RefNumHEA4", x.LRN);
            SerializeHeaderBody(writer, x.TransportModeAtTheBorder, x.MeansOfTransportCrossingBorderIdentity, x.MeansOfTransportCrossingBorderNationality, x.ConveyanceReferenceNumber,
                x.NumberOfGoodsItems, x.NumberOfPackages, x.GrossMass, x.DeclarationPlace, x.SpecificCircumstanceIndicator, x.MethodOfPayment, x.ReferenceNumberUCR, x.PlaceOfLoading, x.PlaceOfUnloading);
            WriteTag(writer, "DecDatTimHEA114", x.DeclarationDateTime, "yyyyMMddHHmm");
        }

        static void SerializeHEAHEA313Type(XmlWriter writer, HEAHEA313Type x)
        {
            // The MRN is always written, even when it is "".
            WriteTag(writer, "DocNumHEA5", x.MRN);
            SerializeHeaderBody(writer, x.TransportModeAtTheBorder, x.MeansOfTransportCrossingBorderIdentity, x.MeansOfTransportCrossingBorderNationality, x.ConveyanceReferenceNumber,
                x.NumberOfGoodsItems, x.NumberOfPackages, x.GrossMass, x.AmendmentPlace, x.SpecificCircumstanceIndicator, x.MethodOfPayment, x.ReferenceNumberUCR, x.PlaceOfLoading, x.PlaceOfUnloading);
            WriteTag(writer, "DatTimAmeHEA113", x.AmendmentDateTime, "yyyyMMddHHmm");
        }

        /// <summary>
        /// Writes the header fields common to CC315A and CC313A in their fixed order. Only the item
        /// count is written unconditionally; every other field goes through WriteNonEmptyTag.
        /// </summary>
        static void SerializeHeaderBody(XmlWriter writer, string transportMode, string identity, string nationality, string conveyance, int items, int packages, double grossMass,
            string place, string circumstance, string payment, string ucr, string loading, string unloading)
        {
            WriteNonEmptyTag(writer, "TraModAtBorHEA76", transportMode);
            WriteNonEmptyTag(writer, "IdeOfMeaOfTraCroHEA85", identity);
            WriteNonEmptyTag(writer, "NatOfMeaOfTraCroHEA87", nationality);
            WriteNonEmptyTag(writer, "ConRefNumHEA", conveyance);
            WriteTag(writer, "TotNumOfIteHEA305", items);
            WriteNonEmptyTag(writer, "TotNumOfPacHEA306", packages);
            WriteNonEmptyTag(writer, "TotGroMasHEA307", grossMass);
            WriteNonEmptyTag(writer, "DecPlaHEA394", place);
            WriteNonEmptyTag(writer, "SpeCirIndHEA1", circumstance);
            WriteNonEmptyTag(writer, "TraChaMetOfPayHEA1", payment);
            WriteNonEmptyTag(writer, "ComRefNumHEA", ucr);
            WriteNonEmptyTag(writer, "PlaLoaGOOITE334", loading);
            WriteNonEmptyTag(writer, "PlaUnlGOOITE334", unloading);
        }

        static void SerializeGOOITEGDSType(XmlWriter writer, GOOITEGDSType x, int number)
        {
            // When GoodsItemNumber is 0, the number argument is written instead.
            WriteTag(writer, "IteNumGDS7", x.GoodsItemNumber == 0 ? number : x.GoodsItemNumber);
            WriteNonEmptyTag(writer, "GooDesGDS23", x.DescriptionOfGoods);
            WriteNonEmptyTag(writer, "GroMasGDS46", x.GrossMass);
            WriteNonEmptyTag(writer, "MetOfPayGDI12", x.MethodOfPayment);
            WriteNonEmptyTag(writer, "ComRefNumGIM1", x.ReferenceNumberUCR);
            WriteNonEmptyTag(writer, "UNDanGooCodGDI1", x.UNNumber);
            WriteNonEmptyTag(writer, "PlaLoaGOOITE333", x.PlaceOfLoading);
            WriteNonEmptyTag(writer, "PlaUnlGOOITE333", x.PlaceOfUnloading);
            // Empty document certificates, special mentions and packages are filtered out before
            // their sequences are written.
            SerializeSequence(writer, x.ProducedDocumentCertificates.Where(d => !d.IsEmpty()).ToArray(), "PRODOCDC2", (w, d) =>
            {
                WriteNonEmptyTag(w, "DocTypDC21", d.Type);
                WriteNonEmptyTag(w, "DocRefDC23", d.ReferenceNumber);
            });
            SerializeSequence(writer, x.SpecialMentions.Where(s => !s.IsEmpty()).ToArray(), "SPEMENMT2", (w, s) => WriteTag(w, "AddInfCodMT23", s.Code));
            SerializeNonEmptyComplexType(writer, x.Consignor, "TRACONCO2", (w, e) => SerializeEntityType(w, e, "CO2"));
            SerializeNonEmptyComplexType(writer, x.CommodityCode, "COMCODGODITM", (w, c) => WriteTag(w, "ComNomCMD1", c.CommodityCode));
            SerializeNonEmptyComplexType(writer, x.Consignee, "TRACONCE2", (w, e) => SerializeEntityType(w, e, "CE2"));
            SerializeSequence(writer, x.Containers, "CONNR2", (w, c) => WriteTag(w, "ConNumNR21", c.ContainerNumber));
            // The transport identity group at item level is written only when the identity is not
            // blank.
            if (!String.IsNullOrWhiteSpace(x.MeansOfTransportAtBorderIdentity))
                SerializeComplexType(writer, x.MeansOfTransportAtBorderIdentity, "IDEMEATRAGI970", (w, m) => WriteTag(w, "IdeMeaTraGIMEATRA971", m));
            SerializeSequence(writer, x.Packaging.Where(p => !p.IsEmpty()).ToArray(), "PACGS2", (w, p) =>
            {
                WriteNonEmptyTag(w, "MarNumOfPacGS21", p.MarksNumbersOfPackages);
                WriteNonEmptyTag(w, "KinOfPacGS23", p.KindOfPackages);
                WriteNonEmptyTag(w, "NumOfPacGS24", p.NumberOfPackages);
            });
            SerializeNonEmptyComplexType(writer, x.NotifyParty, "PRTNOT640", (w, e) => SerializeEntityType(w, e, "PRTNOT640"));
        }
    }
}

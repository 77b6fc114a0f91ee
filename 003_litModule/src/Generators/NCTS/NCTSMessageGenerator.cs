/*
 * Builds the XML for five NCTS transit messages and returns each one as an in-memory stream. Every
 * public serializer passes a lambda to Message, which writes the shared envelope header and
 * message-group fields and then calls the lambda to write the message-specific blocks. Those
 * lambdas are made from small shared writers. Seq numbers repeated groups, Office and Trader write
 * offices and parties and skip null ones, and Consignment, Documents and Means write the nested
 * consignment tree. Elements appear in the exact order of the calls, so reordering calls reorders
 * the output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS;
using lit.Module.BusinessObjects.NCTS.TRA;
using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Builds the NCTS phase 5 messages (CC015C/CC013C, CC014C, CC141C, CC007C, CC044C) inside the
    /// G2B envelope; each returns the stream positioned at 0. The serializer signature is the one
    /// InteractiveXafCustomsG2BClient takes: message type, data, delegator id, trader message id.
    /// </summary>
    public partial class NCTSMessageGenerator : G2BMessageGenerator
    {
        public static MemoryStream SerializeToCC015_013(string msgtype, NCTSIE013_015Data data, string DelegatorId, string TraderMsgId)
        {
            // The declaration's LRN is the envelope description, or its Oid when the LRN is null
            // or empty. The whole message body is written inside the lambda, which Message calls
            // after the message-group header fields.
            var d = data.declaration;
            return Message(msgtype, data.MessageSender, DelegatorId, TraderMsgId, Content(d.LRN, d.Oid), w =>
            {
                w.WriteStartElement("TransitOperation");
                // Any msgtype other than "CC013C", CC015C included, falls to the else branch and
                // gets only the LRN. CC013C also carries the MRN and the amendment flag.
                if (msgtype == "CC013C")
                {
                    WriteNonEmptyTag(w, "LRN", d.LRN);
                    WriteNonEmptyTag(w, "MRN", d.MRN);
                    // The flag is true only when AmendmentType equals exactly 1; every other
                    // value, 0 included, writes false.
                    WriteTag(w, "amendmentTypeFlag", data.AmendmentType == 1);
                }
                else
                    WriteNonEmptyTag(w, "LRN", d.LRN);
                WriteNonEmptyTag(w, "declarationType", d.DeclarationType?.Code);
                // additionalDeclarationType is the constant "A" for every declaration; nothing on
                // the declaration can change it.
                WriteNonEmptyTag(w, "additionalDeclarationType", "A");
                // When Security is null or its Code is null, the value "0" is used instead.
                WriteNonEmptyTag(w, "security", d.Security?.Code ?? "0");
                WriteTag(w, "reducedDatasetIndicator", d.ReducedDatasetIndicator);
                WriteTag(w, "bindingItinerary", d.BindingItinerary);
                // DateTime.MinValue marks an unset limit date; in that case the limitDate element
                // is left out entirely.
                if (d.LimitDate != DateTime.MinValue) WriteTag(w, "limitDate", d.LimitDate, "yyyy-MM-dd");
                w.WriteEndElement();
                // The Authorisation groups are written after TransitOperation is closed, so they
                // become siblings of it under the message root.
                Seq(w, "Authorisation", d.Authorisation, (x, a) => { WriteNonEmptyTag(x, "type", a.Type?.Code); WriteNonEmptyTag(x, "referenceNumber", a.ReferenceNumber); });
                Office(w, "CustomsOfficeOfDeparture", d.CustomsOfficeOfDeparture);
                Office(w, "CustomsOfficeOfDestinationDeclared", d.CustomsOfficeOfDestinationDeclared);
                // Transit offices are numbered 1..n by Seq in collection order; an office whose
                // CustomsOffice is null still gets an element carrying only its sequence number.
                Seq(w, "CustomsOfficeOfTransitDeclared", d.CustomsOfficeOfTransitDeclared, (x, o) => WriteNonEmptyTag(x, "referenceNumber", o.CustomsOffice?.ReferenceNumber));
                Seq(w, "CustomsOfficeOfExitForTransitDeclared", d.CustomsOfficeOfExitForTransitDeclared, (x, o) => WriteNonEmptyTag(x, "referenceNumber", o.CustomsOffice?.ReferenceNumber));
                Trader(w, "HolderOfTheTransitProcedure", d.HolderOfTheTransitProcedure, d.HolderOfTheTransitProcedureContactPerson);
                // Representative is written only when a representative party is set. Its status is
                // always "2", and its contact person goes inside the same element.
                if (d.Representative != null)
                {
                    w.WriteStartElement("Representative");
                    WriteNonEmptyTag(w, "identificationNumber", d.Representative.EORI);
                    WriteNonEmptyTag(w, "status", "2");
                    Contact(w, d.RepresentativeContactPerson);
                    w.WriteEndElement();
                }
                Seq(w, "Guarantee", d.Guarantee, (x, g) =>
                {
                    WriteNonEmptyTag(x, "guaranteeType", g.Guarantee?.GuaranteeType);
                    WriteNonEmptyTag(x, "otherGuaranteeReference", g.Guarantee?.OtherGuaranteeReference);
                    // A GuaranteeReference block is added only when the guarantee has a non-blank
                    // GRN. Its sequenceNumber is fixed at 1 because each guarantee line writes at
                    // most one reference.
                    if (!string.IsNullOrWhiteSpace(g.Guarantee?.GRN))
                    {
                        x.WriteStartElement("GuaranteeReference");
                        WriteTag(x, "sequenceNumber", 1);
                        WriteNonEmptyTag(x, "GRN", g.Guarantee.GRN);
                        WriteNonEmptyTag(x, "accessCode", g.Guarantee.AccessCode);
                        WriteTag(x, "amountToBeCovered", g.AmountToBeCovered);
                        WriteNonEmptyTag(x, "currency", g.Currency?.a3Code);
                        x.WriteEndElement();
                    }
                });
                // Consignment writes nothing when d.Consignment is null.
                Consignment(w, d.Consignment);
            });
        }

        public static MemoryStream SerializeToCC014(string msgtype, NCTSIE014Data data, string DelegatorId, string TraderMsgId)
        {
            // Here the MRN, not the LRN, becomes the description, with the Oid as fallback.
            var d = data.declaration;
            return Message(msgtype, data.MessageSender, DelegatorId, TraderMsgId, Content(d.MRN, d.Oid), w =>
            {
                w.WriteStartElement("TransitOperation");
                WriteNonEmptyTag(w, "MRN", d.MRN);
                w.WriteEndElement();
                w.WriteStartElement("Invalidation");
                // Request time is written to the second with no time zone, e.g.
                // "2024-03-05T14:07:09" for that local time.
                WriteTag(w, "requestDateAndTime", data.RequestDateAndTime, "yyyy-MM-ddTHH:mm:ss");
                WriteTag(w, "initiatedByCustoms", data.InitiatedByCustoms);
                WriteNonEmptyTag(w, "justification", data.Justification);
                w.WriteEndElement();
                Office(w, "CustomsOfficeOfDeparture", d.CustomsOfficeOfDeparture);
                // The holder is written without a contact person, even when the declaration has
                // one.
                Trader(w, "HolderOfTheTransitProcedure", d.HolderOfTheTransitProcedure, null);
            });
        }

        public static MemoryStream SerializeToCC141(string msgtype, NCTSIE141Data data, string DelegatorId, string TraderMsgId)
        {
            // The description comes from the MRN on the enquiry data itself, while the Oid
            // fallback comes from its declaration.
            return Message(msgtype, data.MessageSender, DelegatorId, TraderMsgId, Content(data.MRN, data.declaration.Oid), w =>
            {
                w.WriteStartElement("TransitOperation");
                WriteNonEmptyTag(w, "MRN", data.MRN);
                w.WriteEndElement();
                // The office written under the CustomsOfficeOfDeparture tag is taken from
                // CustomsOfficeOfEnquiryAtDeparture.
                Office(w, "CustomsOfficeOfDeparture", data.CustomsOfficeOfEnquiryAtDeparture);
                Trader(w, "HolderOfTheTransitProcedure", data.HolderOfTheTransitProcedure, null);
                w.WriteStartElement("Enquiry");
                // An unset TC11 delivery date (DateTime.MinValue) leaves the element out, while
                // the Enquiry element and its text are always written.
                if (data.TC11DeliveryDate != DateTime.MinValue) WriteTag(w, "TC11DeliveryDate", data.TC11DeliveryDate, "yyyy-MM-dd");
                WriteNonEmptyTag(w, "text", data.Text);
                w.WriteEndElement();
                Office(w, "CustomsOfficeOfDestinationActual", data.CustomsOfficeOfDestinationActual);
                Trader(w, "ConsigneeActual", data.ConsigneeActual, null);
            });
        }

        public static MemoryStream SerializeToCC007(string msgtype, NCTSIE007Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Message(msgtype, data.MessageSender, DelegatorId, TraderMsgId, Content(d.MRN, d.Oid), w =>
            {
                w.WriteStartElement("TransitOperation");
                WriteNonEmptyTag(w, "MRN", d.MRN);
                // Arrival notification time uses the same second-precision format as the other
                // date-time fields.
                WriteTag(w, "arrivalNotificationDateAndTime", d.ArrivalNotificationDateAndTime, "yyyy-MM-ddTHH:mm:ss");
                WriteTag(w, "simplifiedProcedure", d.SimplifiedProcedure);
                WriteTag(w, "incidentFlag", d.IncidentFlag);
                w.WriteEndElement();
                Seq(w, "Authorisation", d.Authorisation, (x, a) => { WriteNonEmptyTag(x, "type", a.Type?.Code); WriteNonEmptyTag(x, "referenceNumber", a.ReferenceNumber); });
                Office(w, "CustomsOfficeOfDestinationActual", d.CustomsOfficeOfDestinationActual);
                Trader(w, "TraderAtDestination", d.TraderAtDestination, null);
                // Consignment and LocationOfGoods are opened unconditionally. When d.Consignment
                // is null every child value becomes null through the ?. chain, and the two wrapper
                // elements are still written.
                w.WriteStartElement("Consignment");
                w.WriteStartElement("LocationOfGoods");
                WriteNonEmptyTag(w, "typeOfLocation", d.Consignment?.LocationOfGoodsType?.Code);
                WriteNonEmptyTag(w, "qualifierOfIdentification", d.Consignment?.LocationOfGoodsQualifierOfIdentification?.Code);
                WriteNonEmptyTag(w, "authorisationNumber", d.Consignment?.LocationOfGoodsAuthorisationNumber);
                WriteNonEmptyTag(w, "additionalIdentifier", d.Consignment?.LocationOfGoodsAdditionalIdentifier);
                // The customs office is nested inside LocationOfGoods, and only when one is set.
                if (d.Consignment?.LocationOfGoodsCustomsOffice != null) Office(w, "CustomsOffice", d.Consignment.LocationOfGoodsCustomsOffice);
                // The first end closes LocationOfGoods and the second closes Consignment.
                w.WriteEndElement();
                w.WriteEndElement();
            });
        }

        public static MemoryStream SerializeToCC044(string msgtype, NCTSIE044Data data, string DelegatorId, string TraderMsgId)
        {
            var d = data.declaration;
            return Message(msgtype, data.MessageSender, DelegatorId, TraderMsgId, Content(d.MRN, d.Oid), w =>
            {
                w.WriteStartElement("TransitOperation");
                WriteNonEmptyTag(w, "MRN", d.MRN);
                w.WriteEndElement();
                Office(w, "CustomsOfficeOfDestinationActual", d.CustomsOfficeOfDestinationActual);
                Trader(w, "TraderAtDestination", d.TraderAtDestination, null);
                w.WriteStartElement("UnloadingRemark");
                WriteTag(w, "conform", d.Conform);
                WriteTag(w, "unloadingCompletion", d.UnloadingCompletion);
                // Unlike the other date fields, unloadingDate is written with no MinValue check.
                WriteTag(w, "unloadingDate", d.UnloadingDate, "yyyy-MM-dd");
                WriteNonEmptyTag(w, "unloadingRemark", d.UnloadingRemark);
                w.WriteEndElement();
            });
        }

        /// <summary>
        /// Picks the envelope description. A null or empty reference gives the Oid's default Guid
        /// string, while whitespace-only text is kept as is. For example, "ABC123" stays "ABC123",
        /// and "" gives the Oid's default Guid string.
        /// </summary>
        static string Content(string reference, Guid oid) => string.IsNullOrEmpty(reference) ? oid.ToString() : reference;

        /// <summary>
        /// The envelope (request header, content, data) around the message root and its message
        /// group; body writes what follows the group.
        /// </summary>
        static MemoryStream Message(string msgtype, string sender, string DelegatorId, string TraderMsgId, string content, Action<XmlWriter> body)
        {
            const string b2g = @"http://www.carina.hr/b2g/v1.0.0#", ns = @"http://ncts.dgtaxud.ec";
            var ms = new MemoryStream();
            // Disposing the writer at the end of the using block flushes everything into ms.
            // XmlWriterSettings.CloseOutput defaults to false, so ms stays open and can be rewound
            // and returned. UTF8Encoding(false) writes no byte-order mark.
            using (XmlWriter w = XmlWriter.Create(ms, new XmlWriterSettings { Indent = true, Encoding = new System.Text.UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("b2g", "B2GDocument", b2g);
                w.WriteStartElement("b2g", "RequestHeader", b2g);
                // Both envelope parts carry fixed Id attribute values, so the header and content
                // can be referred to by id.
                w.WriteAttributeString("Id", "RequestHeaderId");
                w.WriteElementString("b2g", "AppId", b2g, "NTA");
                // TraderId is the EORI of the current user's company. When any link in that chain
                // is null, the message sender is used instead.
                w.WriteElementString("b2g", "TraderId", b2g, litModule.CurrentUserBusinessEnvironmentObject?.Company?.BasicData?.EORI ?? sender);
                // DelegatorId is written only when non-blank, whereas TraderMsgId is always
                // written, as an empty element when it is null.
                if (!string.IsNullOrWhiteSpace(DelegatorId)) w.WriteElementString("b2g", "DelegatorId", b2g, DelegatorId);
                w.WriteElementString("b2g", "TraderAppId", b2g, "lit");
                w.WriteElementString("b2g", "TraderMsgId", b2g, TraderMsgId ?? "");
                w.WriteEndElement();
                w.WriteStartElement("b2g", "Content", b2g);
                w.WriteAttributeString("Id", "ContentId");
                // DocType appends a fixed suffix to the message type, e.g. "CC015C" becomes
                // "CC015C-MSG.NCTS".
                w.WriteElementString("b2g", "DocType", b2g, msgtype + "-MSG.NCTS");
                w.WriteElementString("b2g", "MimeType", b2g, "application/xml");
                w.WriteElementString("b2g", "Description", b2g, content);
                w.WriteStartElement("b2g", "Data", b2g);
                w.WriteAttributeString("encoding", "EMBEDDED");
                // The message root uses msgtype as its local name, so a msgtype of "CC013C"
                // produces an ncts:CC013C root.
                w.WriteStartElement("ncts", msgtype, ns);
                w.WriteAttributeString("PhaseID", "NCTS5.1");
                WriteNonEmptyTag(w, "messageSender", sender);
                WriteNonEmptyTag(w, "messageRecipient", "NTA.HR");
                // Preparation time and message identification each read DateTime.Now separately.
                // The identification uses millisecond digits, e.g. "20240305140709123".
                WriteTag(w, "preparationDateAndTime", DateTime.Now, "yyyy-MM-ddTHH:mm:ss");
                WriteNonEmptyTag(w, "messageIdentification", DateTime.Now.ToString("yyyyMMddHHmmssfff"));
                WriteNonEmptyTag(w, "messageType", msgtype);
                // body runs while the message root is still open, so everything it writes lands
                // after messageType inside the root.
                body(w);
                // The four ends close, in order, the message root, Data, Content and B2GDocument.
                // body must leave every element it opens closed, or the nesting shifts.
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndDocument();
            }
            // Rewinding lets callers read the stream from the beginning without seeking first.
            ms.Position = 0;
            return ms;
        }

        static void Consignment(XmlWriter w, NCTSTRAConsignment c)
        {
            // A null consignment writes nothing at all, not even an empty Consignment element.
            if (c == null) return;
            w.WriteStartElement("Consignment");
            WriteNonEmptyTag(w, "countryOfDispatch", c.CountryOfDispatch?.a2Code);
            WriteNonEmptyTag(w, "countryOfDestination", c.CountryOfDestination?.a2Code);
            WriteTag(w, "containerIndicator", c.ContainerIndicator);
            WriteNonEmptyTag(w, "inlandModeOfTransport", c.InlandModeOfTransport?.Code);
            WriteNonEmptyTag(w, "modeOfTransportAtTheBorder", c.ModeOfTransportAtTheBorder?.Code);
            WriteTag(w, "grossMass", c.GrossMass);
            WriteNonEmptyTag(w, "referenceNumberUCR", c.ReferenceNumberUCR);
            // Carrier, consignor and consignee are each skipped when null, and they never carry a
            // contact person.
            Trader(w, "Carrier", c.Carrier, null);
            Trader(w, "Consignor", c.Consignor, null);
            Trader(w, "Consignee", c.Consignee, null);
            Seq(w, "TransportEquipment", c.TransportEquipment, (x, t) =>
            {
                WriteNonEmptyTag(x, "containerIdentificationNumber", t.ContainerIdentificationNumber);
                WriteTag(x, "numberOfSeals", t.NumberOfSeals);
            });
            // LocationOfGoods is always opened for a non-null consignment, even when all of its
            // values are null.
            w.WriteStartElement("LocationOfGoods");
            WriteNonEmptyTag(w, "typeOfLocation", c.LocationOfGoodsType?.Code);
            WriteNonEmptyTag(w, "qualifierOfIdentification", c.LocationOfGoodsQualifierOfIdentification?.Code);
            WriteNonEmptyTag(w, "authorisationNumber", c.LocationOfGoodsAuthorisationNumber);
            WriteNonEmptyTag(w, "additionalIdentifier", c.LocationOfGoodsAdditionalIdentifier);
            WriteNonEmptyTag(w, "UNLocode", c.LocationOfGoodsUN_LOCODE);
            if (c.LocationOfGoodsCustomsOffice != null) Office(w, "CustomsOffice", c.LocationOfGoodsCustomsOffice);
            w.WriteEndElement();
            // Transport means and routing countries are sorted by their stored Seq before Seq
            // renumbers them. Stored Seq values 5 and 2 are written in the order 2, 5 with
            // sequenceNumber 1 and 2.
            Seq(w, "DepartureTransportMeans", c.DepartureTransportMeans.OrderBy(x => x.Seq), Means);
            Seq(w, "CountryOfRoutingOfConsignment", c.CountryOfRoutingOfConsignment.OrderBy(x => x.Seq), (x, r) => WriteNonEmptyTag(x, "country", r.Country?.a2Code));
            // Active border means are written in collection order, with no sorting.
            Seq(w, "ActiveBorderTransportMeans", c.ActiveBorderTransportMeans, (x, m) =>
            {
                WriteNonEmptyTag(x, "customsOfficeAtBorderReferenceNumber", m.CustomsOfficeAtBorder?.ReferenceNumber);
                WriteNonEmptyTag(x, "typeOfIdentification", m.Code?.Code);
                WriteNonEmptyTag(x, "identificationNumber", m.IdentificationNumber);
                WriteNonEmptyTag(x, "nationality", m.Nationality?.a2Code);
                WriteNonEmptyTag(x, "conveyanceReferenceNumber", m.ConveyanceReferenceNumber);
            });
            // PlaceOfLoading and PlaceOfUnloading are written only when their location text is
            // non-blank.
            if (!string.IsNullOrWhiteSpace(c.PlaceOfLoadingLocation)) { w.WriteStartElement("PlaceOfLoading"); WriteTag(w, "location", c.PlaceOfLoadingLocation); w.WriteEndElement(); }
            if (!string.IsNullOrWhiteSpace(c.PlaceOfUnloadingLocation)) { w.WriteStartElement("PlaceOfUnloading"); WriteTag(w, "location", c.PlaceOfUnloadingLocation); w.WriteEndElement(); }
            // The five document groups are written at consignment level here, and again for each
            // house consignment and each item through the same helper.
            Documents(w, c.PreviousDocument, c.SupportingDocument, c.TransportDocument, c.AdditionalReference, c.AdditionalInformation);
            // TransportCharges appears only when a method of payment is set.
            if (c.MethodOfPayment != null) { w.WriteStartElement("TransportCharges"); WriteTag(w, "methodOfPayment", c.MethodOfPayment.Code); w.WriteEndElement(); }
            // House consignments are sorted by HouseConsignmentNumber, and Seq then numbers them
            // 1..n in that order.
            Seq(w, "HouseConsignment", c.HouseConsignment.OrderBy(x => x.HouseConsignmentNumber), (x, h) =>
            {
                WriteNonEmptyTag(x, "countryOfDispatch", h.CountryOfDispatch?.a2Code);
                WriteNonEmptyTag(x, "countryOfDestination", h.CountryOfDestination?.a2Code);
                WriteTag(x, "grossMass", h.GrossMass);
                WriteNonEmptyTag(x, "referenceNumberUCR", h.ReferenceNumberUCR);
                Trader(x, "Consignor", h.Consignor, null);
                Trader(x, "Consignee", h.Consignee, null);
                Seq(x, "DepartureTransportMeans", h.DepartureTransportMeans.OrderBy(m => m.Seq), Means);
                Documents(x, h.PreviousDocument, h.SupportingDocument, h.TransportDocument, h.AdditionalReference, h.AdditionalInformation);
                // Items are sorted by GoodsItemNumber and written by hand, not through Seq. That
                // way they carry goodsItemNumber and declarationGoodsItemNumber instead of a
                // sequenceNumber.
                foreach (var i in h.ConsignmentItem.OrderBy(i => i.GoodsItemNumber))
                {
                    x.WriteStartElement("ConsignmentItem");
                    WriteTag(x, "goodsItemNumber", i.GoodsItemNumber);
                    WriteTag(x, "declarationGoodsItemNumber", i.DeclarationGoodsItemNumber);
                    WriteNonEmptyTag(x, "countryOfDispatch", i.CountryOfDispatch?.a2Code);
                    WriteNonEmptyTag(x, "countryOfDestination", i.CountryOfDestination?.a2Code);
                    WriteNonEmptyTag(x, "referenceNumberUCR", i.ReferenceNumberUCR);
                    x.WriteStartElement("Commodity");
                    WriteNonEmptyTag(x, "descriptionOfGoods", i.DescriptionOfGoods);
                    WriteNonEmptyTag(x, "cusCode", i.CUSCode);
                    // The nomenclature code is split into the first six characters and characters
                    // 7 and 8. "87032310" gives "870323" and "10". "8703" gives only "8703", and a
                    // 7-character code gives only its first six characters.
                    string code = i.CommodityCode?.goodsNomenclatureCode;
                    if (!string.IsNullOrWhiteSpace(code))
                    {
                        x.WriteStartElement("CommodityCode");
                        WriteTag(x, "harmonizedSystemSubHeadingCode", code.Substring(0, Math.Min(6, code.Length)));
                        if (code.Length >= 8) WriteTag(x, "combinedNomenclatureCode", code.Substring(6, 2));
                        x.WriteEndElement();
                    }
                    // grossMass is always written, while netMass and supplementaryUnits appear
                    // only when greater than zero.
                    x.WriteStartElement("GoodsMeasure");
                    WriteTag(x, "grossMass", i.GrossMass);
                    if (i.NetMass > 0) WriteTag(x, "netMass", i.NetMass);
                    if (i.SupplementaryUnits > 0) WriteTag(x, "supplementaryUnits", i.SupplementaryUnits);
                    // This end closes GoodsMeasure, and the next one closes Commodity.
                    x.WriteEndElement();
                    x.WriteEndElement();
                    Seq(x, "Packaging", i.Packaging, (y, p) =>
                    {
                        WriteNonEmptyTag(y, "typeOfPackages", p.TypeOfPackages?.Code);
                        // The package count is left out when it is zero or negative, while the
                        // type and marks are always passed on.
                        if (p.NumberOfPackages > 0) WriteTag(y, "numberOfPackages", p.NumberOfPackages);
                        WriteNonEmptyTag(y, "shippingMarks", p.ShippingMarks);
                    });
                    Documents(x, i.PreviousDocument, i.SupportingDocument, i.TransportDocument, i.AdditionalReference, i.AdditionalInformation);
                    x.WriteEndElement();
                }
            });
            w.WriteEndElement();
        }

        /// <summary>
        /// Writes the body of one departure transport means. It is shared by the consignment-level
        /// and house-consignment-level Seq calls, which supply the element and its sequenceNumber.
        /// </summary>
        static void Means(XmlWriter x, NCTSTRADepartureTransportMeans m)
        {
            WriteNonEmptyTag(x, "typeOfIdentification", m.Code?.Code);
            WriteNonEmptyTag(x, "identificationNumber", m.IdentificationNumber);
            WriteNonEmptyTag(x, "nationality", m.Nationality?.a2Code);
        }

        /// <summary>
        /// Writes the five document groups in a fixed order: previous, supporting, transport,
        /// additional reference, additional information. Each group is numbered from 1 on its own,
        /// so two previous documents and one supporting document get 1, 2 and 1.
        /// </summary>
        static void Documents(XmlWriter w, IEnumerable<NCTSTRAPreviousDocument> prev, IEnumerable<NCTSTRASupportingDocument> supp, IEnumerable<NCTSTRATransportDocument> tran,
            IEnumerable<NCTSTRAAdditionalReference> aref, IEnumerable<NCTSTRAAdditionalInformation> ainf)
        {
            Seq(w, "PreviousDocument", prev, (x, p) => { WriteNonEmptyTag(x, "type", p.Type?.Code); WriteNonEmptyTag(x, "referenceNumber", p.ReferenceNumber); WriteNonEmptyTag(x, "complementOfInformation", p.ComplementOfInformation); });
            Seq(w, "SupportingDocument", supp, (x, s) => { WriteNonEmptyTag(x, "type", s.Type?.Code); WriteNonEmptyTag(x, "referenceNumber", s.ReferenceNumber); WriteNonEmptyTag(x, "complementOfInformation", s.ComplementOfInformation); });
            Seq(w, "TransportDocument", tran, (x, t) => { WriteNonEmptyTag(x, "type", t.Type?.Code); WriteNonEmptyTag(x, "referenceNumber", t.ReferenceNumber); });
            Seq(w, "AdditionalReference", aref, (x, r) => { WriteNonEmptyTag(x, "type", r.Code?.Code); WriteNonEmptyTag(x, "referenceNumber", r.ReferenceNumber); });
            Seq(w, "AdditionalInformation", ainf, (x, i) => { WriteNonEmptyTag(x, "code", i.Code?.Code); WriteNonEmptyTag(x, "text", i.Text); });
        }

        /// <summary>One element per item, each starting with its sequence number 1..n.</summary>
        static void Seq<T>(XmlWriter w, string tag, IEnumerable<T> items, Action<XmlWriter, T> body)
        {
            // Numbering restarts at 1 for every call. An empty sequence writes nothing, and there
            // is no wrapper element around the repeated tags.
            int n = 0;
            foreach (T item in items)
            {
                w.WriteStartElement(tag);
                WriteTag(w, "sequenceNumber", ++n);
                body(w, item);
                w.WriteEndElement();
            }
        }

        static void Office(XmlWriter w, string tag, CustomsOffice office)
        {
            // A null office is skipped, so the tag is never written empty.
            if (office == null) return;
            w.WriteStartElement(tag);
            WriteNonEmptyTag(w, "referenceNumber", office.ReferenceNumber);
            w.WriteEndElement();
        }

        /// <summary>A party: its EORI, or its name and address when it has none.</summary>
        static void Trader(XmlWriter w, string tag, Party p, ContactPerson contact)
        {
            // A null party writes nothing. Otherwise identificationNumber and name are both passed
            // every time, and whether an Address is written depends only on CityName.
            if (p == null) return;
            w.WriteStartElement(tag);
            WriteNonEmptyTag(w, "identificationNumber", p.EORI);
            WriteNonEmptyTag(w, "name", p.Name);
            if (!string.IsNullOrWhiteSpace(p.CityName))
            {
                w.WriteStartElement("Address");
                // Street and building number are joined with one space after dropping blank parts.
                // "Main" with a null number gives "Main", and two blank parts give "".
                WriteNonEmptyTag(w, "streetAndNumber", string.Join(" ", new[] { p.StreetName, p.BuildingNumber }.Where(s => !string.IsNullOrWhiteSpace(s))));
                WriteNonEmptyTag(w, "postcode", p.PostalZone);
                WriteNonEmptyTag(w, "city", p.CityName);
                WriteNonEmptyTag(w, "country", p.Country?.a2Code);
                w.WriteEndElement();
            }
            // The contact person is written as the party's last child, after Address.
            Contact(w, contact);
            w.WriteEndElement();
        }

        static void Contact(XmlWriter w, ContactPerson c)
        {
            if (c == null) return;
            w.WriteStartElement("ContactPerson");
            // First and last names are joined the same way, so a contact with only a last name
            // gets just that name.
            WriteNonEmptyTag(w, "name", string.Join(" ", new[] { c.FirstName, c.LastName }.Where(s => !string.IsNullOrWhiteSpace(s))));
            WriteNonEmptyTag(w, "phoneNumber", c.PhoneNumber);
            WriteNonEmptyTag(w, "eMailAddress", c.EmailAddress);
            w.WriteEndElement();
        }
    }
}

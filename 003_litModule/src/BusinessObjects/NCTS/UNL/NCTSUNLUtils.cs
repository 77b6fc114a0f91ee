/*
 * Builds NCTSUNL objects from a CC043C XML message. Find043message finds the stored CC043C reply
 * in two hops: it finds the arrival header by MRN, then the messages correlated with that header,
 * then a CC043C reply correlated with one of those messages. CreateCC043CData and the private
 * dser043 overloads turn raw XML into a CC043CType through XmlSerializer. Load043Data then copies
 * the result into an NCTSUNLHeader: it creates a new consignment and fills it level by level, from
 * the consignment to its house consignments and then to their items. New objects are created in
 * the header's XPO session, and copied values get a DE flag of false and a DiscrepancyType of
 * None.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS.ARR;
using lit.Module.BusinessObjects.G2B.NCTS;
using lit.Module.BusinessObjects.G2B.NCTS.Common;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.UNL
{
    /// <summary>
    /// Static helpers with no fields; all state lives in the Session passed in or in the session of
    /// the objects being filled.
    /// </summary>
    public static class NCTSUNLUtils
    {
        /// <summary>
        /// Returns the first CC043C message reached through the header with this MRN, or null. It
        /// returns null when no NCTSARRHeader has the MRN, or when no message correlated with that
        /// header has a CC043C reply.
        /// </summary>
        public static CustomsG2BMessages Find043message(Session sess, string MRN)
        {
            NCTSARRHeader hdr;
            CustomsG2BMessages msg = null;
            // FindObject returns one matching header or null, so if several headers share an MRN,
            // only the one it returns is followed.
            hdr = (NCTSARRHeader)sess.FindObject(typeof(NCTSARRHeader), new BinaryOperator("MRN", MRN));
            if (hdr == null) { return null; }
            XPCollection<CustomsG2BMessages> xpc_msgs;
            // The first hop matches messages whose CorId equals the header's Oid. Each reply then
            // carries the DocUuid of the message it answers as its own CorId, which the loop
            // follows as the second hop.
            xpc_msgs = new XPCollection<CustomsG2BMessages>(
                sess,
                new BinaryOperator("CorId", hdr.Oid));
            // Example: header Oid H has messages A and B with CorId H. If only B has a reply of
            // type CC043C-MSG.NCTS, the lookup for A gives null, the loop moves on, and B's reply
            // is returned.
            foreach (CustomsG2BMessages m in xpc_msgs)
            {
                // Several messages may share this CorId, so the CC043C type is part of the
                // criteria and FindObject returns the matching reply among them.
                msg = (CustomsG2BMessages)sess.FindObject(typeof(CustomsG2BMessages), 
                    CriteriaOperator.And(new BinaryOperator("CorId", m.DocUuid),
                        new BinaryOperator("Type.DocType", "CC043C-MSG.NCTS")));
                if (msg != null) {
                    if ((msg?.Type?.DocType ?? "") == "CC043C-MSG.NCTS")
                    {
                        return msg;
                    }
                }
            }
            // Reached when the loop finds no CC043C reply, including when no message has the
            // header's Oid as CorId.
            return null;
        }

        /// <summary>
        /// Deserializes raw CC043C XML bytes through the byte[] overload of dser043 and returns the
        /// result typed as object, so callers cast it to CC043CType before passing it to
        /// Load043Data. Any XmlSerializer exception for malformed XML reaches the caller unchanged.
        /// </summary>
        public static object CreateCC043CData(byte[] data)
        {
            CC043CType cc043Data = new CC043CType();

            try
            {
                return dser043(data);
            }
            catch
            {
                throw;
            }

        }


        /// <summary>
        /// Deserializes a CC043C document held in a string by first writing it into a memory
        /// stream.
        /// </summary>
        private static CC043CType dser043(string s)
        {
            try
            {
                CC043CType t;

                System.Xml.Serialization.XmlSerializer xmls;
                xmls = new System.Xml.Serialization.XmlSerializer(typeof(CC043CType));
                // The using block disposes the stream once deserialization has read it.
                using (System.IO.Stream ms = GenerateStreamFromString(s))
                {
                    t = (CC043CType)xmls.Deserialize(ms);
                }

                string s2;
                s2 = t.correlationIdentifier;
                return t;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deserializes CC043C XML straight from a byte array. The bytes are read as given, so the
        /// encoding declared in the XML or detected from the bytes decides how they are decoded.
        /// </summary>
        private static CC043CType dser043(byte[] s)
        {
            try
            {
                CC043CType t;
                System.Xml.Serialization.XmlSerializer xmls;
                xmls = new System.Xml.Serialization.XmlSerializer(typeof(CC043CType));
                using (System.IO.Stream ms = new System.IO.MemoryStream(s))
                {
                    t = (CC043CType)xmls.Deserialize(ms);
                }

                string s2;
                s2 = t.correlationIdentifier;
                return t;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns a readable MemoryStream holding the string's text, encoded by the StreamWriter's
        /// default UTF-8 encoding. The caller owns the stream and must dispose it.
        /// </summary>
        private static System.IO.Stream GenerateStreamFromString(string s)
        {
            System.IO.MemoryStream stream;
            stream = new System.IO.MemoryStream();
            System.IO.StreamWriter writer;
            // The writer is not disposed here, because disposing a StreamWriter also closes the
            // stream it wraps.
            writer = new System.IO.StreamWriter(stream);
            writer.Write(s);
            // Flush pushes the buffered text into the stream, and moving Position back to 0 lets
            // the deserializer read from the start; without either step it would read nothing.
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Copies CC043C data into the header by setting its MRN and replacing its Consignment with
        /// a new one filled from the message. It also marks seals as present when any transport
        /// equipment carries a seal. cc043Data, its TransitOperation and its Consignment must be
        /// non-null, or a NullReferenceException is thrown. Exceptions thrown part-way leave the
        /// objects already built in the session.
        /// </summary>
        public static void Load043Data(NCTSUNLHeader NCTSUNLHeader, 
            CC043CType cc043Data)
        {
            try
            {
                NCTSUNLHeader.MRN = cc043Data.TransitOperation.MRN;

                // A new consignment is created on every call, so loading twice replaces the
                // earlier consignment rather than merging into it.
                NCTSUNLHeader.Consignment = new NCTSUNLConsignment(NCTSUNLHeader.Session);
                FillConsignmentWith043Data(NCTSUNLHeader.Consignment, cc043Data);

                if (NCTSUNLHeader?.Consignment?.TransportEquipment == null) {
                    return; }

                // Seals from all equipment are counted together. Example: two containers with 0
                // and 2 seals give a total of 2, so both flags become true. When the total is 0
                // the flags are left as they were, not set to false.
                if (NCTSUNLHeader.Consignment.TransportEquipment.SelectMany(x => x.Seal).Count()>0)
                {
                    NCTSUNLHeader.HasSeals = true;
                    NCTSUNLHeader.StateOfSeals = true;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Maps the consignment-level parts of the message in this order: gross mass, additional
        /// references, departure transport means, supporting and transport documents, transport
        /// equipment with its seals and goods references, and house consignments. Code lists are
        /// looked up with FindObject, so a code missing from the reference table leaves that
        /// property null instead of failing. Each sequence number goes through int.Parse, which
        /// throws on a null, empty or non-numeric value and stops the fill part-way.
        /// </summary>
        private static void FillConsignmentWith043Data(NCTSUNLConsignment consignment, CC043CType cc043Data)
        {
            consignment.GrossMass = cc043Data.Consignment.grossMass;
            consignment.GrossMassDE = false;

            // Each repeating section is optional in the message, so a null array is skipped and
            // leaves the collection empty.
            if (cc043Data.Consignment.AdditionalReference != null)
            {
                foreach (AdditionalReferenceType03 xmlAddRef in cc043Data.Consignment.AdditionalReference)
                {
                    NCTSUNLAdditionalReference addRef = new NCTSUNLAdditionalReference(consignment.Session);
                    // The additional reference type is matched on RDAdditionalReference.Code; no
                    // match gives a null Code.
                    addRef.Code = (RDAdditionalReference)consignment.Session.FindObject(typeof(RDAdditionalReference),
                        new BinaryOperator("Code", xmlAddRef.type));
                    addRef.CodeDE = false;
                    addRef.ReferenceNumber = xmlAddRef.referenceNumber;
                    addRef.ReferenceNumberDE = false;
                    addRef.SequenceNumber = int.Parse(xmlAddRef.sequenceNumber);
                    addRef.DiscrepancyType = DiscrepancyType.None;

                    consignment.AdditionalReference.Add(addRef);
                }
            }

            if (cc043Data.Consignment.DepartureTransportMeans != null)
            {
                foreach (DepartureTransportMeansType02 xmlDTM in cc043Data.Consignment.DepartureTransportMeans)
                {
                    NCTSUNLDepartureTransportMeans dtm;
                    dtm = new NCTSUNLDepartureTransportMeans(consignment.Session);

                    dtm.Code = (RDTypeOfIdentificationOfMeansOfTransport)dtm.Session.FindObject(
                        typeof(RDTypeOfIdentificationOfMeansOfTransport),
                        new BinaryOperator("Code", xmlDTM.typeOfIdentification));
                    dtm.CodeDE = false;
                    dtm.IdentificationNumber = xmlDTM.identificationNumber;
                    dtm.IdentificationNumberDE = false;
                    // Nationality is looked up by the country's a2Code, so the message value must
                    // be the two-letter code.
                    dtm.Nationality = (Country)dtm.Session.FindObject(
                        typeof(Country), new BinaryOperator("a2Code", xmlDTM.nationality));
                    dtm.NationalityDE = false;
                    dtm.SequenceNumber = int.Parse(xmlDTM.sequenceNumber);
                    dtm.DiscrepancyType = DiscrepancyType.None;

                    consignment.DepartureTransportMeans.Add(dtm);
                }
            }

            if (cc043Data.Consignment.SupportingDocument != null)
            {
                foreach (SupportingDocumentType02 xmlDoc in cc043Data.Consignment.SupportingDocument)
                {
                    NCTSUNLSupportingDocument doc;
                    doc = new NCTSUNLSupportingDocument(consignment.Session);

                    doc.Type = (RDSupportingDocumentType)doc.Session.FindObject(
                        typeof(RDSupportingDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ComplementOfInformation = xmlDoc.complementOfInformation;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    consignment.SupportingDocument.Add(doc);
                }
            }

            if (cc043Data.Consignment.TransportDocument != null)
            {
                foreach (TransportDocumentType02 xmlDoc in cc043Data.Consignment.TransportDocument)
                {
                    NCTSUNLTransportDocument doc;
                    doc = new NCTSUNLTransportDocument(consignment.Session);

                    doc.Type = (RDTransportDocumentType)doc.Session.FindObject(
                        typeof(RDTransportDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    consignment.TransportDocument.Add(doc);
                }
            }

            if (cc043Data.Consignment.TransportEquipment != null)
            {
                foreach (TransportEquipmentType05 xmlTE in cc043Data.Consignment.TransportEquipment)
                {
                    NCTSUNLTransportEquipment te;
                    te = new NCTSUNLTransportEquipment(consignment.Session);
                    te.ContainerIdentificationNumber = xmlTE.containerIdentificationNumber;
                    te.ContainerIdentificationNumberDE = false;
                    // NumberOfSeals is parsed from the message's own count and is not checked
                    // against the number of Seal entries loaded below.
                    te.NumberOfSeals = int.Parse(xmlTE.numberOfSeals);
                    te.NumberOfSealsDE = false;

                    if (xmlTE.Seal != null)
                    {
                        foreach (SealType04 xmlSeal in xmlTE.Seal)
                        {
                            NCTSUNLSeal seal;
                            // Seals and goods references are created in the equipment's session,
                            // which is the consignment's session, so the whole graph stays in one
                            // unit of work.
                            seal = new NCTSUNLSeal(te.Session);
                            seal.Identifier = xmlSeal.identifier;
                            seal.SequenceNumber = int.Parse(xmlSeal.sequenceNumber);
                            seal.DiscrepancyType = DiscrepancyType.None;

                            te.Seal.Add(seal);
                        }
                    }
                    if (xmlTE.GoodsReference != null)
                    {
                        foreach (GoodsReferenceType02 xmlGR in xmlTE.GoodsReference)
                        {
                            NCTSUNLGoodsReference gr;
                            gr = new NCTSUNLGoodsReference(te.Session);

                            gr.DeclarationGoodsItemNumber = int.Parse(xmlGR.declarationGoodsItemNumber);
                            gr.SequenceNumber = int.Parse(xmlGR.sequenceNumber);
                            gr.DiscrepancyType = DiscrepancyType.None;

                            te.GoodsReference.Add(gr);
                        }
                    }

                    // The equipment's sequence number is parsed only after its seals and goods
                    // references are built, so a bad value here throws after those children
                    // already exist.
                    te.SequenceNumber = int.Parse(xmlTE.sequenceNumber);
                    te.DiscrepancyType = DiscrepancyType.None;

                    consignment.TransportEquipment.Add(te);
                }
            }

            if (cc043Data.Consignment.HouseConsignment != null)
            {
                // Each house consignment is filled by FillHouseConsignmentWith043Data, which in
                // turn fills its consignment items.
                foreach (HouseConsignmentType04 xmlHC in cc043Data.Consignment.HouseConsignment)
                {
                    NCTSUNLHouseConsignment hc;
                    hc = new NCTSUNLHouseConsignment(consignment.Session);
                    FillHouseConsignmentWith043Data(hc, xmlHC);
                    hc.DiscrepancyType = DiscrepancyType.None;

                    consignment.HouseConsignment.Add(hc);
                }
            }
        }

        /// <summary>
        /// Fills one house consignment in the same way as the consignment: additional references,
        /// transport means, supporting and transport documents, and items. The same lookup and
        /// parsing rules apply.
        /// </summary>
        private static void FillHouseConsignmentWith043Data(
            NCTSUNLHouseConsignment dsthc,
            HouseConsignmentType04 hc)
        {
            dsthc.GrossMass = hc.grossMass;
            dsthc.GrossMassDE = false;
            // The message's sequence number becomes the HouseConsignmentNumber; no separate
            // SequenceNumber is set at this level.
            dsthc.HouseConsignmentNumber = int.Parse(hc.sequenceNumber);

            if (hc.AdditionalReference != null)
            {
                foreach (AdditionalReferenceType03 xmlAR in hc.AdditionalReference)
                {
                    NCTSUNLAdditionalReference ar;
                    ar = new NCTSUNLAdditionalReference(dsthc.Session);

                    ar.Code = (RDAdditionalReference)dsthc.Session.FindObject(typeof(RDAdditionalReference),
                        new BinaryOperator("Code", xmlAR.type));
                    ar.CodeDE = false;
                    ar.ReferenceNumber = xmlAR.referenceNumber;
                    ar.ReferenceNumberDE = false;

                    ar.SequenceNumber = int.Parse(xmlAR.sequenceNumber);
                    ar.DiscrepancyType = DiscrepancyType.None;

                    dsthc.AdditionalReference.Add(ar);
                }
            }

            // Transport means are handled exactly as at consignment level, with Nationality
            // matched by a2Code.
            if (hc.DepartureTransportMeans != null)
            {
                foreach (DepartureTransportMeansType02 xmlDTM in hc.DepartureTransportMeans)
                {
                    NCTSUNLDepartureTransportMeans dtm;
                    dtm = new NCTSUNLDepartureTransportMeans(dsthc.Session);

                    dtm.Code = (RDTypeOfIdentificationOfMeansOfTransport)dtm.Session.FindObject(
                        typeof(RDTypeOfIdentificationOfMeansOfTransport),
                        new BinaryOperator("Code", xmlDTM.typeOfIdentification));
                    dtm.CodeDE = false;
                    dtm.IdentificationNumber = xmlDTM.identificationNumber;
                    dtm.IdentificationNumberDE = false;
                    dtm.Nationality = (Country)dtm.Session.FindObject(
                        typeof(Country), new BinaryOperator("a2Code", xmlDTM.nationality));
                    dtm.NationalityDE = false;
                    dtm.SequenceNumber = int.Parse(xmlDTM.sequenceNumber);
                    dtm.DiscrepancyType = DiscrepancyType.None;

                    dsthc.DepartureTransportMeans.Add(dtm);
                }
            }

            if (hc.SupportingDocument != null)
            {
                foreach (SupportingDocumentType02 xmlDoc in hc.SupportingDocument)
                {
                    NCTSUNLSupportingDocument doc;
                    doc = new NCTSUNLSupportingDocument(dsthc.Session);

                    doc.Type = (RDSupportingDocumentType)doc.Session.FindObject(
                        typeof(RDSupportingDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ComplementOfInformation = xmlDoc.complementOfInformation;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    dsthc.SupportingDocument.Add(doc);
                }
            }

            if (hc.TransportDocument != null)
            {
                foreach (TransportDocumentType02 xmlDoc in hc.TransportDocument)
                {
                    NCTSUNLTransportDocument doc;
                    doc = new NCTSUNLTransportDocument(dsthc.Session);

                    doc.Type = (RDTransportDocumentType)doc.Session.FindObject(
                        typeof(RDTransportDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    dsthc.TransportDocument.Add(doc);
                }
            }

            // Items are filled by FillConsignmentItemWith043Data and added in message order.
            if (hc.ConsignmentItem != null)
            {
                foreach (ConsignmentItemType04 xmlCI in hc.ConsignmentItem)
                {
                    NCTSUNLConsignmentItem ci;
                    ci = new NCTSUNLConsignmentItem(dsthc.Session);
                    FillConsignmentItemWith043Data(ci, xmlCI);

                    ci.DiscrepancyType = DiscrepancyType.None;

                    dsthc.ConsignmentItem.Add(ci);
                }
            }
        }

        /// <summary>
        /// Fills one consignment item: commodity code, CUS code, description, item numbers, masses,
        /// additional references, packaging and documents. Although the first check uses
        /// null-conditionals, the lines after it read ci.Commodity and ci.Commodity.GoodsMeasure
        /// directly, so the item must have both or a NullReferenceException is thrown.
        /// </summary>
        private static void FillConsignmentItemWith043Data(NCTSUNLConsignmentItem dstci, ConsignmentItemType04 ci)
        {
            if (ci?.Commodity?.CommodityCode != null)
            {
                // The harmonized system subheading code is followed by the combined nomenclature
                // extension when present. An empty string skips the lookup,
                // leaving CommodityCode unset.
                string code = (ci?.Commodity?.CommodityCode?.harmonizedSystemSubHeadingCode ?? "") +
                    (ci?.Commodity?.CommodityCode?.combinedNomenclatureCode ?? "");
                if (!string.IsNullOrEmpty(code))
                {
                    // Nomenclature codes are stored as ten digits, so the joined code is
                    // right-padded with zeros. Example: "847130" with extension "00" gives
                    // "84713000", which is looked up as "8471300000". No match leaves
                    // CommodityCode null.
                    dstci.CommodityCode = (TARICGoodsNomenclature)dstci.Session.FindObject(typeof(TARICGoodsNomenclature),
                        new BinaryOperator("goodsNomenclatureCode", code.PadRight(10, '0')));
                }

            }
            // The DE flag is cleared even when no commodity code was found.
            dstci.CommodityCodeDE = false;
            dstci.CUSCode = ci.Commodity.cusCode;
            dstci.CUSCodeDE = false;
            dstci.DeclarationGoodsItemNumber = int.Parse(ci.declarationGoodsItemNumber);
            dstci.DescriptionOfGoods = ci.Commodity.descriptionOfGoods;
            dstci.DescriptionOfGoodsDE = false;
            dstci.GoodsItemNumber = int.Parse(ci.goodsItemNumber);
            // The masses are cast to float, so a value from the message may lose precision.
            dstci.GrossMass = (float)ci.Commodity.GoodsMeasure.grossMass;
            dstci.GrossMassDE = false;
            dstci.NetMass = (float)ci.Commodity.GoodsMeasure.netMass;
            dstci.NetMassDE = false;

            if (ci.AdditionalReference != null)
            {
                // Item-level additional references use AdditionalReferenceType02, but they map to
                // the same NCTSUNLAdditionalReference fields as the other levels.
                foreach (AdditionalReferenceType02 xmlAR in ci.AdditionalReference)
                {
                    NCTSUNLAdditionalReference ar;
                    ar = new NCTSUNLAdditionalReference(dstci.Session);

                    ar.Code = (RDAdditionalReference)dstci.Session.FindObject(typeof(RDAdditionalReference),
                        new BinaryOperator("Code", xmlAR.type));
                    ar.CodeDE = false;
                    ar.ReferenceNumber = xmlAR.referenceNumber;
                    ar.ReferenceNumberDE = false;

                    ar.SequenceNumber = int.Parse(xmlAR.sequenceNumber);
                    ar.DiscrepancyType = DiscrepancyType.None;

                    dstci.AdditionalReference.Add(ar);
                }
            }

            if (ci.Packaging != null)
            {
                foreach (PackagingType02 pk in ci.Packaging)
                {
                    NCTSUNLPackaging packaging = new NCTSUNLPackaging(dstci.Session);

                    packaging.TypeOfPackages = (RDKindOfPackages)dstci.Session.FindObject(typeof(RDKindOfPackages),
                        new BinaryOperator("Code", pk.typeOfPackages));
                    packaging.TypeOfPackagesDE = false;
                    // An absent or empty package count is stored as 0 instead of being parsed.
                    // Example: "" gives 0 and "12" gives 12, while "x" makes int.Parse throw.
                    packaging.NumberOfPackages =
                        string.IsNullOrEmpty(pk.numberOfPackages) ? 0 : int.Parse(pk.numberOfPackages);
                    packaging.NumberOfPackagesDE = false;
                    packaging.ShippingMarks = pk.shippingMarks;
                    packaging.ShippingMarksDE = false;
                    // The sequence number is required. Unlike the package count, an empty value
                    // here throws.
                    packaging.SequenceNumber = int.Parse(pk.sequenceNumber);
                    packaging.DiscrepancyType = DiscrepancyType.None;

                    dstci.Packaging.Add(packaging);
                }
            }

            if (ci.SupportingDocument != null)
            {
                foreach (SupportingDocumentType02 xmlDoc in ci.SupportingDocument)
                {
                    NCTSUNLSupportingDocument doc;
                    doc = new NCTSUNLSupportingDocument(dstci.Session);

                    // Document types are looked up in the item's session, the same session used
                    // for the whole consignment graph.
                    doc.Type = (RDSupportingDocumentType)dstci.Session.FindObject(
                        typeof(RDSupportingDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ComplementOfInformation = xmlDoc.complementOfInformation;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    dstci.SupportingDocument.Add(doc);
                }
            }

            // Transport documents at item level follow the same mapping as at the other levels:
            // type by Code, then the reference and sequence numbers.
            if (ci.TransportDocument != null)
            {
                foreach (TransportDocumentType02 xmlDoc in ci.TransportDocument)
                {
                    NCTSUNLTransportDocument doc;
                    doc = new NCTSUNLTransportDocument(dstci.Session);

                    doc.Type = (RDTransportDocumentType)dstci.Session.FindObject(
                        typeof(RDTransportDocumentType),
                        new BinaryOperator("Code", xmlDoc.type));
                    doc.TypeDE = false;
                    doc.ReferenceNumber = xmlDoc.referenceNumber;
                    doc.ReferenceNumberDE = false;
                    doc.SequenceNumber = int.Parse(xmlDoc.sequenceNumber);
                    doc.DiscrepancyType = DiscrepancyType.None;

                    dstci.TransportDocument.Add(doc);
                }
            }
        }
    }
}

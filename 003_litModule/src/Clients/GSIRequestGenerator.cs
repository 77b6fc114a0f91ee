/*
 * Builds an XML inspection request from a GSIRequestShipment and writes it to a stream the caller
 * supplies. GenXml walks the request once, from top to bottom: it opens predmeti, a single predmet
 * and a posiljke list with one posiljka per shipment item, then adds the party blocks, fees,
 * attachments and a specificniPodaci section chosen by TypeofRequest. The private Serialize
 * methods are passed as callbacks to G2BMessageGenerator helpers, and each one writes the child
 * elements of one nested object in the order its calls appear. ConvertoToGSICustomsOffice rewrites
 * customs office references before they are written.
 */
using lit.Module.BusinessObjects.GSI;
using lit.Module.Generators;
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace lit.Module.Clients
{
    /// <summary>
    /// Every member is static and the class holds no state. The only object shared between methods
    /// is the XmlWriter handed down through each call, so elements appear in the output in exactly
    /// the order the calls are made.
    /// </summary>
    public class GSIRequestGenerator
    {
        /// <summary>
        /// Writes the whole document for one request into the stream. The request type is read from
        /// data.TypeofRequest at every point where output depends on it: the predmet attribute, the
        /// element name inside each posiljka, the optional per-item fields and the specificniPodaci
        /// block.
        /// </summary>
        public static void GenXml(GSIRequestShipment data, Stream stream)
        {
            // Passing false leaves out the UTF-8 byte order mark, so the stream starts directly
            // with the XML declaration.
            UTF8Encoding encoding = new UTF8Encoding(false);
            var settings = new XmlWriterSettings()
            {
                Indent = true,
                Encoding = encoding
            };

            // Disposing the writer at the end of this block flushes anything still buffered.
            // CloseOutput keeps its default of false, so the caller's stream is still open
            // afterwards and the caller is responsible for it.
            using (var writer = XmlWriter.Create(stream, settings))
            {

                writer.WriteStartDocument();
                writer.WriteStartElement("predmeti");
                // Declares the xsi prefix on the root element. The next call writes an attribute
                // with that prefix and a null namespace, and XmlWriter resolves that prefix to the
                // namespace declared here.
                writer.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                writer.WriteAttributeString("xsi", "noNamespaceSchemaLocation", null, "format_diskete.xsd");

                writer.WriteStartElement("predmet");
                // The vrsta_predmeta attribute has to be written at this point, before predmet
                // gets its first child, because XmlWriter only accepts attributes while the start
                // tag is still open. Each case writes the enum member's name as the attribute
                // value.
                switch (data.TypeofRequest)
                {
                    case TypeofRequest.inspekcija_iiz:
                        writer.WriteAttributeString("vrsta_predmeta", "inspekcija_iiz");
                        break;
                    case TypeofRequest.inspekcija_otrova:
                        writer.WriteAttributeString("vrsta_predmeta", "inspekcija_otrova");
                        break;
                    case TypeofRequest.inspekcija_namirnica:
                        writer.WriteAttributeString("vrsta_predmeta", "inspekcija_namirnica");
                        break;
                    case TypeofRequest.inspekcija_pou:
                        writer.WriteAttributeString("vrsta_predmeta", "inspekcija_pou");
                        break;
                    default:
                        break;
                }
                writer.WriteStartElement("posiljke");
                // Each item in GSIRequestShipmentItem produces one posiljka element that wraps one
                // element named after the request type. The shipment fields below are written
                // inside that inner element.
                foreach (var shipment in data.GSIRequestShipmentItem)
                {
                    writer.WriteStartElement("posiljka");
                    switch (data.TypeofRequest)
                    {
                        case TypeofRequest.inspekcija_iiz:
                            writer.WriteStartElement("inspekcija_iiz");
                            break;
                        case TypeofRequest.inspekcija_otrova:
                            writer.WriteStartElement("inspekcija_otrova");
                            break;
                        case TypeofRequest.inspekcija_namirnica:
                            writer.WriteStartElement("inspekcija_namirnica");
                            break;
                        case TypeofRequest.inspekcija_pou:
                            writer.WriteStartElement("inspekcija_pou");
                            break;
                        default:
                            break;
                    }
                    G2BMessageGenerator.WriteTag(writer, "naziv", shipment.DescriptionOfGoods);
                    // The content of skupina depends on the type. For radiation sources the
                    // category enum is cast to int and written as its number. For poisons
                    // PoisonGroup is written as stored. Food and pou requests get no skupina
                    // element.
                    switch (data.TypeofRequest)
                    {
                        case TypeofRequest.inspekcija_iiz:
                            G2BMessageGenerator.WriteTag(writer, "skupina", (int)shipment.RadiationSourceCategory);
                            break;
                        case TypeofRequest.inspekcija_otrova:
                            G2BMessageGenerator.WriteTag(writer, "skupina", shipment.PoisonGroup);
                            break;
                        case TypeofRequest.inspekcija_namirnica:
                            break;
                        case TypeofRequest.inspekcija_pou:
                            break;
                        default:
                            break;
                    }

                  
                    // Quantity and tariff number are written for every request type. When the item
                    // has no commodity record, CommodityCode?.CommodityCode passes null instead of
                    // throwing.
                    G2BMessageGenerator.WriteTag(writer, "kolicina", shipment.NetMass);                
                    G2BMessageGenerator.WriteTag(writer, "tarifniBroj", shipment.CommodityCode?.CommodityCode);
                    // The ADR class is written as its integer enum value, and only for the
                    // radiation and poison types.
                    switch (data.TypeofRequest)
                    {
                        case TypeofRequest.inspekcija_iiz:
                            G2BMessageGenerator.WriteTag(writer, "ADRklasa", (int)shipment.ADRClass);
                            break;
                        case TypeofRequest.inspekcija_otrova:
                            G2BMessageGenerator.WriteTag(writer, "ADRklasa", (int)shipment.ADRClass);
                            break;
                        case TypeofRequest.inspekcija_namirnica:
                            break;
                        case TypeofRequest.inspekcija_pou:
                            break;
                        default:
                            break;
                    }


                    // The manufacturer source is chosen in a fixed order: the item's own
                    // Manufacturer first, then the request-level Manufacturer, then only the
                    // request's CountryOfOrigin. When all three are null, the item gets no
                    // proizvodjac element.
                    if (shipment.Manufacturer != null)
                    {
                        // The address is the street, building number and city joined with single
                        // spaces, with each missing part replaced by an empty string. For example,
                        // street "Ilica", building "1" and no city give "Ilica 1 ", and a
                        // manufacturer with no address parts gives two spaces instead of an empty
                        // string.
                        G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                            new proizvodjac(shipment.Manufacturer.Name ?? "",
                                            "",
                                            shipment.Manufacturer.NatId ?? "",
                                            $"{shipment.Manufacturer.StreetName ?? ""} {shipment.Manufacturer.BuildingNumber ?? ""} {shipment.Manufacturer.CityName ?? ""}",
                                            shipment.Manufacturer?.Country?.n3Code ?? "",
                                            shipment.Manufacturer?.PhoneNumber ?? "",
                                            ""),                          
                            "proizvodjac",
                            SerializeProizvodjac);
                    }
                    else if (data.Manufacturer != null)
                    {
                        G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                            new proizvodjac(data.Manufacturer?.Name ?? "",
                                            "",
                                            data.Manufacturer?.NatId ?? "",
                                            $"{data.Manufacturer?.StreetName ?? ""} {data.Manufacturer?.BuildingNumber ?? ""} {data.Manufacturer?.CityName ?? ""}",
                                            data.Manufacturer?.Country?.n3Code ?? "",
                                            data.Manufacturer?.PhoneNumber ?? "",
                                            ""),                         
                            "proizvodjac",
                            SerializeProizvodjac);
                    }
                    else if (data.CountryOfOrigin != null)
                    {
                        // When no manufacturer is known, a proizvodjac is still built. Its only
                        // filled argument is the origin country code, and every other argument is
                        // an empty string.
                        G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                            new proizvodjac("",
                                            "",
                                            "",
                                            "", data.CountryOfOrigin?.n3Code ?? "", "",
                                            ""),                        
                            "proizvodjac",
                            SerializeProizvodjac);
                    }
                    // The number of packages (komada) is written only for the food and pou types.
                    switch (data.TypeofRequest)
                    {
                        case TypeofRequest.inspekcija_namirnica:
                            G2BMessageGenerator.WriteTag(writer, "komada", shipment.NumberOfPackages);
                            break;
                        case TypeofRequest.inspekcija_pou:
                            G2BMessageGenerator.WriteTag(writer, "komada", shipment.NumberOfPackages);
                            break;
                        case TypeofRequest.inspekcija_otrova:
                            break;
                        case TypeofRequest.inspekcija_iiz:
                            break;
                        default:
                            break;
                    }
                    // The first call closes the type-named element and the second closes posiljka.
                    // Both must run once per item so that the next item starts back at the
                    // posiljke level.
                    writer.WriteEndElement();
                    writer.WriteEndElement();
                }
                // Closes posiljke. The party blocks that follow are its siblings inside predmet.
                writer.WriteEndElement();
                // Party blocks go through SerializeComplexType, not the NonEmpty variant used for
                // the manufacturer. Each party's name, tax id, address, country n3 code and phone
                // are coalesced to empty strings. The second and seventh constructor arguments are
                // always empty strings here. The importer also carries the contact person's
                // display name.
                G2BMessageGenerator.SerializeComplexType(writer,
                    new predmetiPredmetUvoznik(data?.Importer?.Name ?? "",
                                               "",
                                               data?.Importer?.NatId ?? "",
                                               $"{data?.Importer?.StreetName ?? ""} {data?.Importer?.BuildingNumber ?? ""} {data?.Importer?.CityName ?? ""}",
                                               data?.Importer?.Country?.n3Code ?? "",
                                               data?.Importer?.PhoneNumber ?? "",
                                               "",
                                               data?.ImporterContactPerson?.DisplayName ?? ""),
                    "uvoznik",
                    SerializeUvoznik);
                G2BMessageGenerator.SerializeComplexType(writer,
                    new predmetiPredmetKorisnik(data?.Consignee?.Name ?? "",
                                                "",
                                                data?.Consignee?.NatId ?? "",
                                                $"{data?.Consignee?.StreetName ?? ""} {data?.Consignee?.BuildingNumber ?? ""} {data?.Consignee?.CityName ?? ""}",
                                                data?.Consignee?.Country?.n3Code ?? "",
                                                data?.Consignee?.PhoneNumber ?? "",
                                                ""),
                    "korisnik",
                    SerializeKorisnik);
                // The consignor block adds ConsignorInvoiceNumber as an extra argument, which
                // SerializeIsporucitelj writes as brRacuna.
                G2BMessageGenerator.SerializeComplexType(writer,
                    new predmetiPredmetIsporucitelj(data?.Consignor?.Name ?? "",
                                                    "",
                                                    data?.Consignor?.NatId ?? "",
                                                    $"{data?.Consignor?.StreetName ?? ""} {data?.Consignor?.BuildingNumber ?? ""} {data?.Consignor?.CityName ?? ""}",
                                                    data?.Consignor?.Country?.n3Code ?? "",
                                                    data?.Consignor?.PhoneNumber ?? "",
                                                    "",
                                                    data.ConsignorInvoiceNumber ?? ""),
                    "isporucitelj",
                    SerializeIsporucitelj);
                // The carrier block also carries the travel document number, a vehicle built from
                // the transport means type code and reference number, and a driver name. The
                // driver name is the linked Driver's DisplayName if there is one, otherwise the
                // free-text DriverName.
                G2BMessageGenerator.SerializeComplexType(writer,
                    new predmetiPredmetPrijevoznik(data?.Carrier?.Name ?? "",
                                                   "",
                                                   data?.Carrier?.NatId ?? "",
                                                   $"{data?.Carrier?.StreetName ?? ""} {data?.Carrier?.BuildingNumber ?? ""} {data?.Carrier?.CityName ?? ""}",
                                                   data?.Carrier?.Country?.n3Code ?? "",
                                                    data?.Carrier?.PhoneNumber ?? "",
                                                   "",
                                                   data.TravelDocumentNumber ?? "",
                                                   new predmetiPredmetPrijevoznikVozilo(data?.TransportMeansType?.Code ?? "", data.TransportMeansReferenceNumber),
                                                   data?.Driver?.DisplayName ?? data?.DriverName),
                    "prijevoznik",
                    SerializePrijevoznik);
                G2BMessageGenerator.SerializeComplexType(writer,
                    new predmetiPredmetSpediter(data.Representative?.Name ?? "",
                                                "",
                                                data?.Representative?.NatId ?? "",
                                                $"{data?.Representative?.StreetName ?? ""} {data?.Representative?.BuildingNumber ?? ""} {data?.Representative?.CityName ?? ""}",
                                                data?.Representative?.Country?.n3Code ?? "",
                                                data?.Representative?.PhoneNumber ?? "",
                                                ""),
                    "spediter",
                    SerializeSpediter);
                // The request's OurReferenceNumber is written under vasZnak, and IssueDate under
                // vasDatum as two-digit day, two-digit month and four-digit year separated by
                // dots.
                G2BMessageGenerator.WriteNonEmptyTag(writer, "vasZnak", data.OurReferenceNumber);
                G2BMessageGenerator.WriteNonEmptyTag(writer, "vasDatum", data.IssueDate, "dd.MM.yyyy");
                // The "n2" format uses the current thread culture, so the group and decimal
                // separators follow that culture. Under en-US, for example, a fee of 1234.5 is
                // written as "1,234.50".
                G2BMessageGenerator.WriteTag(writer, "pristojbe", data.Fees.ToString("n2"));
                G2BMessageGenerator.WriteTag(writer, "naknade", data.Wages.ToString("n2"));
                // The prilozi element is always written, and it stays empty when Attachments is
                // null. Otherwise the text is split on Environment.NewLine and blank pieces are
                // dropped, so "A", two newlines, then "B" gives two prilog elements, "A" and "B".
                writer.WriteStartElement("prilozi");
                if (data?.Attachments != null)
                {
                    string[] attachmentsItems = data.Attachments.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var attachment in attachmentsItems)
                    {
                        G2BMessageGenerator.WriteNonEmptyTag(writer, "prilog", attachment);
                    }
                }
                writer.WriteEndElement();
                // specificniPodaci holds one block named after the request type. Its constructor
                // arguments are gathered from request-level fields, and nulls are turned into
                // empty strings where the code coalesces them.
                writer.WriteStartElement("specificniPodaci");
                switch (data.TypeofRequest)
                {
                    case TypeofRequest.inspekcija_namirnica:
                        // The food and pou blocks take the same arguments: arrival date, import
                        // conclusion number and date, office of presentation reference and city,
                        // declaration number and date, the placement after clearance, and the
                        // submitting employee's name and phone.
                        G2BMessageGenerator.SerializeComplexType(writer,
                            new inspekcija_namirnica(
                                data.DateOfArrival,
                                new inspekcija_UvozniZakljucak(
                                    data.ConsignmentReferenceNumberUCR,
                                    data.ConsignmentReferenceNumberDate),
                                data.CustomsOfficeOfPresentation?.ReferenceNumber ?? "",
                                data.CustomsOfficeOfPresentation?.City ?? "",
                                data.CustomsDeclarationReferenceNumber ?? "",
                                data.CustomsDeclarationDate,
                                data.ShippmentWillBePlaced,
                                new inspekcija_PredavateljZahtjeva(data.Employee?.DisplayName ?? "", data.Employee?.PhoneNumber ?? "")),
                            "inspekcija_namirnica",
                            SerializeInspekcija_namirnica);
                        break;
                    case TypeofRequest.inspekcija_pou:
                        G2BMessageGenerator.SerializeComplexType(writer,
                            new inspekcija_pou(
                                data.DateOfArrival,
                                new inspekcija_UvozniZakljucak(
                                    data.ConsignmentReferenceNumberUCR,
                                    data.ConsignmentReferenceNumberDate),
                                data.CustomsOfficeOfPresentation?.ReferenceNumber ?? "",
                                data.CustomsOfficeOfPresentation?.City ?? "",
                                data.CustomsDeclarationReferenceNumber ?? "",
                                data.CustomsDeclarationDate,
                                data.ShippmentWillBePlaced,
                                new inspekcija_PredavateljZahtjeva(data.Employee?.DisplayName ?? "", data.Employee?.PhoneNumber ?? "")),
                            "inspekcija_pou",
                            SerializeInspekcija_pou);
                        break;
                    case TypeofRequest.inspekcija_otrova:
                        // Poison requests use the entry and exit border offices instead of the
                        // office of presentation, and add a permit, the movement type and the
                        // itinerary. The movement type is the integer enum value converted to
                        // text, so an enum value of 2 becomes "2".
                        G2BMessageGenerator.SerializeComplexType(writer,
                        new inspekcija_otrova(
                            data.DateOfArrival,
                            new inspekcija_GranicniPrijelaz(
                                data.CustomsOfficeOfEntry?.ReferenceNumber ?? "",
                                data.CustomsOfficeOfExit?.ReferenceNumber ?? ""),
                            data.ConsignmentReferenceNumberUCR,
                            data.ConsignmentReferenceNumberDate,
                            data.CustomsDeclarationReferenceNumber??"",
                            data.CustomsDeclarationDate,
                            new inspekcija_Dozvola(
                                    data.PermitClass ?? "",
                                    data.PermitReferenceNumber ?? ""),
                            ((int)data.MovementType).ToString(),
                            data.Itinerary ?? "",
                            data.TravelStartDateAndTime,
                            new inspekcija_PredavateljZahtjeva(data.Employee?.DisplayName ?? "", data.Employee?.PhoneNumber ?? "")),
                        "inspekcija_otrova",
                        SerializeInspekcija_otrova);
                        break;
                    case TypeofRequest.inspekcija_iiz:
                        // Radiation-source requests pair the bill of lading number with the
                        // declaration number in one brOznaka object. They also add the transport
                        // index of radiation. Unlike the other three types, they pass no
                        // submitting employee.
                        G2BMessageGenerator.SerializeComplexType(writer,
                        new inspekcija_iiz(
                            data.DateOfArrival,
                            new inspekcija_GranicniPrijelaz(
                                data.CustomsOfficeOfEntry?.ReferenceNumber ?? "",
                                data.CustomsOfficeOfExit?.ReferenceNumber ?? ""),
                            new inspekcija_iizBrOznaka(data.BillOfLadingReferenceNumber ?? "", data.CustomsDeclarationReferenceNumber??""),
                            data.CustomsDeclarationDate,
                            new inspekcija_Dozvola(
                                    data.PermitClass ?? "",
                                    data.PermitReferenceNumber ?? ""),
                            ((int)data.MovementType).ToString(),
                            data.Itinerary ?? "",
                            data.TransportIndexOfRadiation ?? "",
                            data.TravelStartDateAndTime),
                        "inspekcija_iiz",
                        SerializeInspekcija_iiz);
                        break;
                    default:
                        break;
                }

                // Closes specificniPodaci, then predmet, then the predmeti root, in that order, so
                // the document ends balanced before the writer is disposed.
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndElement();

            }
        }
        /// <summary>
        /// Writes the children of the radiation-source block in a fixed order: permit, movement
        /// type, border crossing, arrival date, itinerary, transport index, reference pair, then
        /// the optional trailing fields.
        /// </summary>
        private static void SerializeInspekcija_iiz(XmlWriter writer, inspekcija_iiz data)
        {
            G2BMessageGenerator.SerializeComplexType(writer,
                data.dozvola,
                "dozvola",
                SerializeDozvola);
            G2BMessageGenerator.WriteTag(writer, "tipPrometa", data.tipPrometa);
            G2BMessageGenerator.SerializeComplexType(writer,
                data.granicniPrijelaz,
                "granicniPrijelaz",
                SerializeGranicniPrijelaz);
            G2BMessageGenerator.WriteTag(writer, "datPrispjeca", data.datPrispjeca, "dd.MM.yyyy");
            G2BMessageGenerator.WriteTag(writer, "putniPravac", data.putniPravac);
            G2BMessageGenerator.WriteTag(writer, "transportniIndexZracenja", data.transportniIndexZracenja);
            G2BMessageGenerator.SerializeComplexType(writer,
               data.brOznaka,
               "brOznaka",
               SerializeBrOznaka);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datCarPrijave", data.datCarPrijave, "dd.MM.yyyy");
            // This value is formatted with DateTimePortion.DateAndTime instead of the "dd.MM.yyyy"
            // pattern used for the pure dates, so the time of day is kept.
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datumSatPocetkaPrijevoza", data.datumSatPocetkaPrijevoza, DateTimePortion.DateAndTime);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "kategorijskaOznaka", data.kategorijskaOznaka);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "brTovarnogLista", data.brTovarnogLista);
        }

        /// <summary>
        /// Writes the two numbers gathered in GenXml: the bill of lading as tovarniList and the
        /// customs declaration number as carinskaPrijava.
        /// </summary>
        private static void SerializeBrOznaka(XmlWriter writer, inspekcija_iizBrOznaka data)
        {
            G2BMessageGenerator.WriteTag(writer, "tovarniList", data.tovarniList);
            G2BMessageGenerator.WriteTag(writer, "carinskaPrijava", data.carinskaPrijava);
        }
        /// <summary>
        /// The element order here differs from the radiation-source block: the arrival date comes
        /// before the border crossing. The declaration, import conclusion, submitter and transport
        /// start time follow as optional elements.
        /// </summary>
        private static void SerializeInspekcija_otrova(XmlWriter writer, inspekcija_otrova data)
        {
            G2BMessageGenerator.SerializeComplexType(writer,
                data.dozvola,
                "dozvola",
                SerializeDozvola);
            G2BMessageGenerator.WriteTag(writer, "tipPrometa", data.tipPrometa);
            G2BMessageGenerator.WriteTag(writer, "datPrispjeca", data.datPrispjeca, "dd.MM.yyyy");
            G2BMessageGenerator.SerializeComplexType(writer,
                data.granicniPrijelaz,
               "granicniPrijelaz",
                SerializeGranicniPrijelaz);
            G2BMessageGenerator.WriteTag(writer, "putniPravac", data.putniPravac);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "brCarPrijave", data.brCarPrijave);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "brUvoznogZakljucka", data.brUvoznogZakljucka);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datCarPrijave", data.datCarPrijave, "dd.MM.yyyy");
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datUvoznogZakljucka", data.datUvoznogZakljucka, "dd.MM.yyyy");
            G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                data.predavateljZahtjeva,
                "predavateljZahtjeva",
                SerializePredavateljZahtjeva);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datumSatPocetkaPrijevoza", data.datumSatPocetkaPrijevoza, DateTimePortion.DateAndTime);
        }
        /// <summary>
        /// Writes the permit class and reference number, which GenXml has already coalesced to
        /// empty strings.
        /// </summary>
        private static void SerializeDozvola(XmlWriter writer, inspekcija_Dozvola data)
        {
            G2BMessageGenerator.WriteTag(writer, "klasOznaka", data.klasOznaka);
            G2BMessageGenerator.WriteTag(writer, "urBroj", data.urBroj);
        }
        /// <summary>
        /// Both office references are passed through ConvertoToGSICustomsOffice. The entry office
        /// is written with WriteTag and the exit office with WriteNonEmptyTag.
        /// </summary>
        private static void SerializeGranicniPrijelaz(XmlWriter writer, inspekcija_GranicniPrijelaz data)
        {
            G2BMessageGenerator.WriteTag(writer, "ulazni", ConvertoToGSICustomsOffice(data.ulazni));
            G2BMessageGenerator.WriteNonEmptyTag(writer, "izlazni", ConvertoToGSICustomsOffice(data.izlazni));
        }
        /// <summary>
        /// The pou block and the food block below are written with the same element sequence. Only
        /// the enclosing element name, set by the caller, differs.
        /// </summary>
        private static void SerializeInspekcija_pou(XmlWriter writer, inspekcija_pou data)
        {
            G2BMessageGenerator.WriteTag(writer, "datPrispjeca", data.datPrispjeca, "dd.MM.yyyy");
            // The customs office reference is converted before it is written.
            G2BMessageGenerator.WriteTag(writer, "carIspostava", ConvertoToGSICustomsOffice(data.carIspostava));
            G2BMessageGenerator.WriteTag(writer, "brCarPrijave", data.brCarPrijave);
            G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                data.predavateljZahtjeva,
                "predavateljZahtjeva",
                SerializePredavateljZahtjeva);
            G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                data.uvozniZakljucak,
                "uvozniZakljucak",
                SerializeUvozniZakljucak);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mjestoCarIspostave", data.mjestoCarIspostave);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datCarPrijave", data.datCarPrijave, "dd.MM.yyyy");
            G2BMessageGenerator.WriteNonEmptyTag(writer, "smjestajNakonCarinjenja", data.smjestajNakonCarinjenja);
        }
        private static void SerializeInspekcija_namirnica(XmlWriter writer, inspekcija_namirnica data)
        {
            G2BMessageGenerator.WriteTag(writer, "datPrispjeca", data.datPrispjeca, "dd.MM.yyyy");
            G2BMessageGenerator.WriteTag(writer, "carIspostava", ConvertoToGSICustomsOffice(data.carIspostava));
            G2BMessageGenerator.WriteTag(writer, "brCarPrijave", data.brCarPrijave);
            G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                data.predavateljZahtjeva,
                "predavateljZahtjeva",
                SerializePredavateljZahtjeva);
            G2BMessageGenerator.SerializeNonEmptyComplexType(writer,
                data.uvozniZakljucak,
                "uvozniZakljucak",
                SerializeUvozniZakljucak);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mjestoCarIspostave", data.mjestoCarIspostave);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datCarPrijave", data.datCarPrijave, "dd.MM.yyyy");
            G2BMessageGenerator.WriteNonEmptyTag(writer, "smjestajNakonCarinjenja", data.smjestajNakonCarinjenja);
        }
        /// <summary>
        /// Both fields of the import conclusion use the NonEmpty writer. The date uses the dotted
        /// day.month.year pattern.
        /// </summary>
        private static void SerializeUvozniZakljucak(XmlWriter writer, inspekcija_UvozniZakljucak data)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "broj", data.broj);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "datum", data.datum, "dd.MM.yyyy");
        }
        /// <summary>
        /// Writes the submitter's name and phone, both already coalesced to empty strings by
        /// GenXml.
        /// </summary>
        private static void SerializePredavateljZahtjeva(XmlWriter writer, inspekcija_PredavateljZahtjeva data)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "ime", data.ime);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
        }
        /// <summary>
        /// Maps a customs office reference to the code sent in this document. For one specific
        /// reference, a fixed replacement code is returned until a cutoff moment. Every other
        /// input, including null, is returned unchanged.
        /// </summary>
        private static string ConvertoToGSICustomsOffice(string referenceNumber)
        {
            // DateTime.Now is local time and is compared against midnight at the start of the
            // cutoff day. From any later moment on, every reference passes through unmapped.
            if (DateTime.Now > new DateTime(2025, 12, 31))
            {
                return referenceNumber;
            }
            switch (referenceNumber)
            {
                case "HR080594":
                    return "51098";
                default:
                    return referenceNumber;
            }
        }
        /// <summary>
        /// Representative block. The name, registry number, country and address go through
        /// WriteTag, while tax id, phone and fax go through WriteNonEmptyTag.
        /// </summary>
        private static void SerializeSpediter(XmlWriter writer, predmetiPredmetSpediter data)
        {
            G2BMessageGenerator.WriteTag(writer, "naziv", data.naziv);
            G2BMessageGenerator.WriteTag(writer, "mbr", data.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", data.oib);
            G2BMessageGenerator.WriteTag(writer, "drzava", data.drzava);
            G2BMessageGenerator.WriteTag(writer, "adresa", data.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", data.fax);
        }
        /// <summary>
        /// Carrier block. Country is the only party field written with WriteTag. The travel
        /// document, vehicle and driver name follow the common party fields.
        /// </summary>
        private static void SerializePrijevoznik(XmlWriter writer, predmetiPredmetPrijevoznik data)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "naziv", data.naziv);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mbr", data.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", data.oib);
            G2BMessageGenerator.WriteTag(writer, "drzava", data.drzava);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "adresa", data.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", data.fax);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "brPutneIsprave", data.brPutneIsprave);
            // The vehicle is rebuilt with both fields coalesced to empty strings, so a null vozilo
            // on the carrier still produces a vozilo element.
            G2BMessageGenerator.SerializeComplexType(writer,
                new predmetiPredmetPrijevoznikVozilo(data.vozilo?.vrsta ?? "", data.vozilo?.regOznaka ?? ""),
                "vozilo",
                SerializeVozilo);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "imePrezimeVozaca", data.imePrezimeVozaca);
        }
        private static void SerializeVozilo(XmlWriter writer, predmetiPredmetPrijevoznikVozilo data)
        {
            G2BMessageGenerator.WriteTag(writer, "vrsta", data.vrsta);
            G2BMessageGenerator.WriteTag(writer, "regOznaka", data.regOznaka);
        }
        /// <summary>
        /// Importer block. It uses the same mix of WriteTag and WriteNonEmptyTag as the
        /// representative, and adds kontaktOsoba last.
        /// </summary>
        private static void SerializeUvoznik(XmlWriter writer, predmetiPredmetUvoznik data)
        {
            G2BMessageGenerator.WriteTag(writer, "naziv", data.naziv);
            G2BMessageGenerator.WriteTag(writer, "mbr", data.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", data.oib);
            G2BMessageGenerator.WriteTag(writer, "drzava", data.drzava);
            G2BMessageGenerator.WriteTag(writer, "adresa", data.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", data.fax);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "kontaktOsoba", data.kontaktOsoba);
        }
        /// <summary>
        /// Manufacturer block. Every field, country included, uses WriteNonEmptyTag.
        /// </summary>
        private static void SerializeProizvodjac(XmlWriter writer, proizvodjac proizvodjac)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "naziv", proizvodjac.naziv);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mbr", proizvodjac.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", proizvodjac.oib);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "drzava", proizvodjac.drzava);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "adresa", proizvodjac.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", proizvodjac.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", proizvodjac.fax);
        }

        /// <summary>
        /// Consignee block. Like the manufacturer, every field uses WriteNonEmptyTag.
        /// </summary>
        private static void SerializeKorisnik(XmlWriter writer, predmetiPredmetKorisnik data)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "naziv", data.naziv);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mbr", data.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", data.oib);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "drzava", data.drzava);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "adresa", data.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", data.fax);
        }
        /// <summary>
        /// Consignor block. Country is the only field written with WriteTag, and the invoice number
        /// brRacuna is written last.
        /// </summary>
        private static void SerializeIsporucitelj(XmlWriter writer, predmetiPredmetIsporucitelj data)
        {
            G2BMessageGenerator.WriteNonEmptyTag(writer, "naziv", data.naziv);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "mbr", data.mbr);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "oib", data.oib);
            G2BMessageGenerator.WriteTag(writer, "drzava", data.drzava);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "adresa", data.adresa);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "tel", data.tel);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "fax", data.fax);
            G2BMessageGenerator.WriteNonEmptyTag(writer, "brRacuna", data.brRacuna);
        }

    }
}

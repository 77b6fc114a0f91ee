// Stand-in: the HRAIS2 (import declarations H1-H5, I1, I2) part of the local customs G2B service.
// After the acceptance (IE428) of a declaration (IE415) customs releases it with its duty
// calculation (IE429); an amendment (IE413) of a declaration with an MRN is answered by the
// decision (IE493) with the calculation made again, one without an MRN is rejected (IE456).
// Duties are computed from the items sent: customs duty at the stand-in tariff's one conventional
// rate on the invoiced amount (none for goods of preferential origin), VAT on amount and duty.
// The replies are written in the namespaces the program's reply classes read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace lit.Servers
{
    public partial class CustomsG2BServer
    {
        /// <summary>
        /// Builds the HRAIS2 import replies that follow a sent declaration and hands each one to
        /// answerWith, which files it in the sender's message box. When the shared reply step has
        /// produced the CC428 acceptance, Decision makes the CC429 release carrying that reply's
        /// MRN. A CC413 amendment gets a CC493 decision with its own MRN, or a CC456 rejection with
        /// code 12 when it has none. Decision copies the header, the parties and the goods
        /// shipments into the reply namespaces, taking duty per item at DutyRate percent of the
        /// invoiced amount (zero when CountryOfPreferentialOrigin is filled) and VAT at VatRate
        /// percent of amount plus duty, each rounded to two places: 1000 invoiced gives 40 duty,
        /// 260 VAT and 300 in all. The per-tax-type sums reach the business header only for H15,
        /// and an amount that does not parse counts as zero.
        /// </summary>
        const decimal DutyRate = 4m, VatRate = 25m;

        partial void HRAIS2Replies(string docType, XElement declaration, string replyType, XElement reply, Action<string, XElement> answerWith);

        partial void HRAIS2Replies(string docType, XElement declaration, string replyType, XElement reply, Action<string, XElement> answerWith)
        {
            if (declaration == null || docType == null || !docType.EndsWith("-MSG.HRAIS2"))
                return;
            string type = docType.Split('-')[0], suffix = type.Substring(5), mrn = Leaf(declaration, "MRN");
            if (replyType == "CC428" + suffix + "-MSG.HRAIS2")
                answerWith("CC429" + suffix + "-MSG.HRAIS2", Decision("CC429" + suffix, declaration, Leaf(reply, "MRN")));
            else if (type.StartsWith("CC413") && !string.IsNullOrWhiteSpace(mrn))
                answerWith("CC493" + suffix + "-MSG.HRAIS2", Decision("CC493" + suffix, declaration, mrn));
            else if (type.StartsWith("CC413"))
            {
                XElement rejection = new XElement(declaration.Name.Namespace + ("CC456" + suffix), new XAttribute(XNamespace.Xmlns + "ns0", declaration.Name.Namespace));
                Set(rejection, "ImportOperation/LRN", Leaf(declaration, "LRN") ?? "");
                Set(rejection, "ImportOperation/RejectionDateAndTime", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
                Set(rejection, "ImportOperation/RejectionCode", "12");
                Set(rejection, "ImportOperation/RejectionReason", "MRN is missing.");
                answerWith("CC456" + suffix + "-MSG.HRAIS2", rejection);
            }
        }

        static string Leaf(XElement root, string name) =>
            root?.Descendants().FirstOrDefault(e => e.Name.LocalName == name && !e.HasElements)?.Value;

        static XElement Child(XElement parent, string name) => parent?.Elements().FirstOrDefault(e => e.Name.LocalName == name);

        static XElement Opt(XName name, string value) => string.IsNullOrWhiteSpace(value) ? null : new XElement(name, value.Trim());

        static decimal Amount(string value)
        {
            decimal.TryParse(value, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out decimal v);
            return v;
        }

        /// <summary>IE429 (release with the duty calculation) or IE493 (decision on an amendment) for the declaration sent.</summary>
        XElement Decision(string type, XElement declaration, string mrn)
        {
            DateTime now = DateTime.Now;
            string family = type.Substring(5).TrimEnd('A').ToLowerInvariant();
            bool h15 = family == "h15";
            XNamespace root = "http://apisit.hr/b46/hrais2/" + family + "/" + type.ToLowerInvariant();
            // The I1 and I2 reply classes share the I1 decision's business header and complex types.
            XNamespace biz = h15 ? root : (XNamespace)"http://apisit.hr/b46/hrais2/i1/cc493i1a";
            XNamespace ct = "http://apisit.hr/b46/hrais2/" + (h15 ? "h15" : "i1") + "/a/complexTypes";
            XNamespace hct = "http://apisit.hr/b46/hrais2/h15/a/complexTypes";
            XElement header = Child(declaration, "BusinessHeader"), operation = Child(header, "ImportOperation");
            Func<string, XElement> party = name => Child(header, name) == null ? null : new XElement(biz + name,
                Opt(ct + "IdentificationNumber", Leaf(Child(header, name), "IdentificationNumber")), Opt(ct + "Name", Leaf(Child(header, name), "Name")));
            var totals = new SortedDictionary<string, decimal>();
            Func<int, string, decimal, decimal, decimal, XElement> tax = (seq, taxType, rate, basis, amount) =>
            {
                totals[taxType] = (totals.TryGetValue(taxType, out decimal t) ? t : 0) + amount;
                return new XElement(hct + "DutiesAndTaxes", new XElement(hct + "SequenceNumber", seq), new XElement(hct + "TaxType", taxType),
                    new XElement(hct + "PayableTaxAmount", amount), new XElement(hct + "MethodOfPayment", "A"),
                    new XElement(hct + "TaxBase", new XElement(hct + "SequenceNumber", 1), new XElement(hct + "TaxRate", rate), new XElement(hct + "Amount", basis), new XElement(hct + "TaxAmount", amount)));
            };
            var shipments = declaration.Elements().Where(e => e.Name.LocalName == "GoodsShipment").Select(gs => new XElement(root + "GoodsShipment",
                Opt(ct + "DeclarationGoodsShipmentNumber", Leaf(gs, "DeclarationGoodsShipmentNumber")),
                Opt(ct + "TotalAmountInvoiced", (string)Child(gs, "TotalAmountInvoiced")),
                Opt(ct + "InvoiceCurrency", (string)Child(gs, "InvoiceCurrency")),
                Child(gs, "Consignment") == null ? null : new XElement(ct + "Consignment", Opt(hct + "GrossMass", Leaf(Child(gs, "Consignment"), "GrossMass"))),
                gs.Elements().Where(e => e.Name.LocalName == "GoodsShipmentItem").Select(item =>
                {
                    decimal value = Amount(Leaf(item, "ItemAmountInvoiced"));
                    bool preferential = !string.IsNullOrWhiteSpace(Leaf(item, "CountryOfPreferentialOrigin"));
                    decimal rate = preferential ? 0 : DutyRate, duty = Math.Round(value * rate / 100, 2), vat = Math.Round((value + duty) * VatRate / 100, 2);
                    return new XElement(ct + "GoodsShipmentItem", new XElement(hct + "DeclarationGoodsItemNumber", (Leaf(item, "DeclarationGoodsItemNumber") ?? "").Trim()),
                        new XElement(hct + "Commodity", Opt(hct + "DescriptionOfGoods", Leaf(item, "DescriptionOfGoods")),
                            new XElement(hct + "CalculationOfTaxes", new XElement(hct + "Preference", preferential ? "300" : "100"), new XElement(hct + "TotalDutiesAndTaxesAmount", duty + vat),
                                tax(1, "A00", rate, value, duty), tax(2, "B00", VatRate, value + duty, vat))));
                }))).ToList();
            bool decision = type.StartsWith("CC493");
            return new XElement(root + type, new XAttribute(XNamespace.Xmlns + "ns0", root), new XAttribute(XNamespace.Xmlns + "ct", ct),
                new XElement(root + "TechnicalHeader", new XElement(hct + "MessageSender", "NAIA2.HR"), Opt(hct + "MessageRecipient", Leaf(Child(declaration, "TechnicalHeader"), "MessageSender")),
                    new XElement(hct + "DateOfPreparation", now.ToString("yyyy-MM-dd")), new XElement(hct + "TimeOfPreparation", now.ToString("HH:mm:ss")),
                    new XElement(hct + "MessageIdentification", Guid.NewGuid()), new XElement(hct + "MessageType", type),
                    Opt(hct + "CorrelationIdentifier", Leaf(Child(declaration, "TechnicalHeader"), "MessageIdentification"))),
                new XElement(root + "BusinessHeader", Opt(biz + "DataSet", (string)Child(header, "DataSet")),
                    new XElement(biz + "ImportOperation", Opt(biz + "LRN", Leaf(operation, "LRN")), Opt(biz + "MRN", mrn),
                        Opt(biz + "DeclarationType", Leaf(operation, "DeclarationType")), Opt(biz + "AdditionalDeclarationType", Leaf(operation, "AdditionalDeclarationType")),
                        decision ? null : new[] { new XElement(biz + "DeclarationAcceptanceDate", now.ToString("yyyy-MM-dd")), new XElement(biz + "ReleaseDate", now.ToString("yyyy-MM-dd")) },
                        !decision ? null : new[] { new XElement(biz + "AmendmentAcceptanceDateAndTime", now.ToString("yyyy-MM-ddTHH:mm:ss")), Opt(biz + "ChangeCode", Leaf(operation, "AmendmentCode")),
                            Opt(biz + "AmendmentExplanation", Leaf(operation, "Remarks")), new XElement(biz + "ClassificationNumber", string.Format("UP/I-413-02/{0:yy}-01/{1}", now, sequence)),
                            new XElement(biz + "RegistrationNumber", string.Format("513-02-{0:yy}-{1}", now, sequence)), new XElement(biz + "DateOfResolution", now.ToString("yyyy-MM-dd")) }),
                    Opt(biz + "CustomsOffice", (string)Child(header, "CustomsOffice")), party("Importer"), party("Declarant"),
                    h15 ? new XElement(biz + "CalculationOfTaxes", new XElement(hct + "TotalDutiesAndTaxesAmount", totals.Values.Sum()),
                        totals.Select((t, i) => new XElement(hct + "DutiesAndTaxes", new XElement(hct + "SequenceNumber", i + 1), new XElement(hct + "TaxType", t.Key), new XElement(hct + "PayableTaxAmount", t.Value)))) : null),
                shipments);
        }
    }
}

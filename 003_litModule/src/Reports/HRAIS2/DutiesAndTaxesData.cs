/*
 * Builds rows for a duties-and-taxes report from stored customs messages. LoadTestData2 queries
 * message records through an XPView and deserializes each IE429 or IE493 payload with
 * Deserialisator. Each record becomes one DutiesAndTaxesData holding identifiers, importer,
 * invoiced total, gross mass, and duty and tax totals that ApplyCalcData sums from the message's
 * tax calculation. Importers are resolved to Party objects by OIB or EORI, or, for identification
 * numbers in a fixed list, through the HRAIS2H1H5Header with the same MRN. LoadPartyList supplies
 * an Oid-to-name map, and LoadTestData builds fixed sample rows.
 */
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.G2B.HRAIS2.Common;
using System;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using System.Collections.Generic;
using DevExpress.ExpressApp.Xpo;
using System.Linq;
using System.Collections;
using System.Runtime.InteropServices;
using CC429H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A;
using CC493H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC493H15A;

namespace lit.Module.Reports.HRAIS2
{
    /// <summary>
    /// For a recognised DocType, LoadTestData2 fills Type, DocType, IssueDate, MRN, LRN, Importer,
    /// TotalAmountInvoiced, GrossMass, Dty and Tax.
    /// </summary>
    public class DutiesAndTaxesData
    {

        /// <summary>
        /// Holds the message's Type.Code, which is IE429 or IE493 given the query's criteria.
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Selects which deserializer LoadTestData2's switch uses.
        /// </summary>
        public string DocType { get; set; }

        public string LRN { get; set; }
        public string MRN { get; set; }
        /// <summary>
        /// Copied from the message record's PreparedOn.
        /// </summary>
        public DateTime IssueDate { get; set; }
        public Party Importer { get; set; }
        public Party Exporter { get; set; }

        public Country CountryOfDispatch { get; set; }

        public CalculationOfTaxesWithSecuritiesType CalculationOfTaxes { get; set; }
        public Currency InvoiceCurrency { get; set; }
        public decimal TotalAmountInvoiced { get; set; }
        /// <summary>
        /// Sum of PayableTaxAmount over tax lines whose TaxType starts with A; Tax holds the same
        /// sum for lines starting with B.
        /// </summary>
        public decimal Dty { get; set; }
        public decimal Tax { get; set; }
        public decimal Exc { get; set; }
        public decimal CustomsValue { get; set; }
        public decimal StatisticalValue { get; set; }
        public decimal TaxBase { get; set; }
        /// <summary>
        /// Sum of Consignment.GrossMass across all goods shipments of the message.
        /// </summary>
        public decimal GrossMass { get; set; }
        public decimal NetMass { get; set; }



        /// <summary>
        /// Returns one row with a fixed tax calculation, fixed masses and an importer looked up by
        /// EORI, which is null when no Party matches. The row appears twice in the list as the same
        /// instance, so changing one entry changes both.
        /// </summary>
        public static List<DutiesAndTaxesData> LoadTestData(IObjectSpace objectspace)
        {
            TaxBaseType net = new TaxBaseType()
            {
                MeasurementUnitAndQualifier = "EUR",
                SequenceNumber = "1",
                Quantity = 22,
                QuantitySpecified = true,
                TaxAmount = 225,
                TaxAmountSpecified = true,
                Amount = 236,
                AmountSpecified = true
            };

            DutiesAndTaxesTypeBasicType DutiesAndTaxesTypeBasicType1 = new DutiesAndTaxesTypeBasicType()
            {
                SequenceNumber = "1",
                TaxType = "A00",
                PayableTaxAmount = 0.00m
            };
            DutiesAndTaxesTypeBasicType DutiesAndTaxesTypeBasicType2 = new DutiesAndTaxesTypeBasicType()
            {
                SequenceNumber = "1",
                TaxType = "A00",
                PayableTaxAmount = 0.00m
            };



            CalculationOfTaxesWithSecuritiesType taxcalc = new CalculationOfTaxesWithSecuritiesType()
            {
                TotalDutiesAndTaxesAmount = 153.45m,
                TotalAmountAdditionalGuarantee = 0m,
                DutiesAndTaxes = new DutiesAndTaxesTypeBasicType[]
                    {
                        DutiesAndTaxesTypeBasicType1,
                        DutiesAndTaxesTypeBasicType2,
                    }


            };
            DutiesAndTaxesData data = new DutiesAndTaxesData()
            {
                CalculationOfTaxes = taxcalc,
                Importer = objectspace.FindObject<Party>(new BinaryOperator("EORI", "HR00097515767")),
                NetMass = 1234.567m,
                GrossMass = 1322.7m
            };

            return new List<DutiesAndTaxesData>() { data, data };
        }
        /// <summary>
        /// Reads every IE429 or IE493 message prepared in the date range and builds one row per
        /// message, in PreparedOn order; when importers are given, only their rows are kept.
        /// </summary>
        public static List<DutiesAndTaxesData> LoadTestData2(IObjectSpace objectspace, DateTime startdate, DateTime enddate, Guid[] importers)
        {
            // The object space must be an XPObjectSpace; any other implementation throws
            // InvalidCastException here.
            Session session = ((XPObjectSpace)(objectspace)).Session;

            List<DutiesAndTaxesData> ret = new List<DutiesAndTaxesData>();
            DutiesAndTaxesData data;
            // BetweenOperator includes both bounds, so the upper bound is the midnight after
            // enddate's day. For example, an enddate of 15:30 admits that whole day, plus any
            // record stamped exactly at the following midnight.
            CriteriaOperator[] operands =
                {
                    new BetweenOperator("PreparedOn",
                        startdate.Date, enddate.AddDays(1).Date),
                    new InOperator("Type.Code", new string[] { "IE429", "IE493" }),
                };

            CriteriaOperator criteria = CriteriaOperator.And(operands);

            // Only the listed columns are fetched, and each is read back from a ViewRecord by its
            // name. Records come sorted by PreparedOn, then by Message.
            XPView view = new XPView(session, typeof(CustomsG2BMessages));
            view.Properties.Add(new ViewProperty("DocUuid", SortDirection.None, "[DocUuid]", false, true));
            view.Properties.Add(new ViewProperty("Type", SortDirection.None, "[Type.Code]", false, true));
            view.Properties.Add(new ViewProperty("DocType", SortDirection.None, "[Type.DocType]", false, true));
            view.Properties.Add(new ViewProperty("SubSystem", SortDirection.None, "[Subsystem.Code]", false, true));
            view.Properties.Add(new ViewProperty("PreparedOn", SortDirection.Ascending, "[PreparedOn]", false, true));
            view.Properties.Add(new ViewProperty("Message", SortDirection.Ascending, "[Message]", false, true));
            view.Criteria = criteria;



            foreach (ViewRecord m in view)
            {
                data = new DutiesAndTaxesData();
                data.IssueDate = (DateTime)m["PreparedOn"];
                data.Type = (string)m["Type"];
                data.DocType = (string)m["DocType"];
                // Records whose DocType matches neither case are still added, with only IssueDate,
                // Type and DocType set and every amount left at zero.
                switch (data.DocType)
                {
                    case "CC493H15A-MSG.HRAIS2":

                        // A message that fails to deserialize throws out of LoadTestData2, so the
                        // whole range yields no rows.
                        CC493H15A.CC493H15A res = Deserialisator.DeserializeIE493((byte[])m["Message"]);

                        data.MRN = res.BusinessHeader.ImportOperation.MRN;
                        data.LRN = res.BusinessHeader.ImportOperation.LRN;
                        data.Importer = GetImporter(session, res.BusinessHeader.Importer, data.MRN);
                        // Sum over an empty GoodsShipment array gives 0; a null array throws
                        // ArgumentNullException.
                        data.TotalAmountInvoiced = res.GoodsShipment.Sum(x => x.TotalAmountInvoiced);
                        data.GrossMass = res.GoodsShipment.Sum(x => x.Consignment.GrossMass);



                        CalculationOfTaxesWithSecuritiesType c = GetCalculationOfTaxesWithSecuritiesType(res);
                        // ApplyCalcData adds into Dty and Tax, which start at 0 on this new row.
                        ApplyCalcData(data, c);
                        break;
                    case "CC429H15A-MSG.HRAIS2":
                        CC429H15A.CC429H15A res2 = Deserialisator.DeserializeIE429((byte[])m["Message"]);

                        data.MRN = res2.BusinessHeader.ImportOperation.MRN;
                        data.LRN = res2.BusinessHeader.ImportOperation.LRN;
                        data.Importer = GetImporter(session, res2.BusinessHeader.Importer, data.MRN);
                        data.TotalAmountInvoiced = res2.GoodsShipment.Sum(x => x.TotalAmountInvoiced);
                        data.GrossMass = res2.GoodsShipment.Sum(x => x.Consignment.GrossMass);
                        CalculationOfTaxesWithSecuritiesType c2 = GetCalculationOfTaxesWithSecuritiesType(res2);
                        ApplyCalcData(data, c2);



                        break;
                    default:
                        break;
                }

                ret.Add(data);
            }

            // When a filter is given, rows with no resolved importer are dropped; a null or empty
            // array keeps every row.
            if (importers != null && importers.Length > 0)
            { ret = ret.Where(x => x.Importer != null && importers.Contains(x.Importer.Oid)).ToList(); }

            if (ret.Count > 0)
            { Dictionary<string, Party> ipc = GetImporters(session, ret.Select(x => x.MRN).ToArray()); }

            return ret;
        }

        /// <summary>
        /// Looks up the Party by NatId when OibIndicator is set and by EORI otherwise, returning
        /// null when nothing matches.
        /// </summary>
        private static Party GetImporter(Session session, ImporterType importer)
        {
            XPView view = new XPView(session, typeof(HRAIS2H1H5Header));
            view.Properties.Add(new ViewProperty("MRN", SortDirection.None, "[MRN]", false, true));
            view.Properties.Add(new ViewProperty("Importer", SortDirection.None, "[Importer]", false, true));

            CriteriaOperator criteria;

            if (importer.OibIndicator)
                criteria = new BinaryOperator("NatId", importer.IdentificationNumber); //OIB
            else
                criteria = new BinaryOperator("EORI", importer.IdentificationNumber);  //EORI

            view.Criteria = criteria;

            return session.FindObject<Party>(criteria);
        }
        /// <summary>
        /// OibIndicator is checked first, so a listed number with the indicator set is still looked
        /// up by NatId. Otherwise, numbers outside defaultimporters go by EORI, and listed ones
        /// take the Party key from the first HRAIS2H1H5Header with this MRN. For example, "
        /// HR1111111 " trims to a listed value and takes the header path. The method returns null
        /// when no header matches, and a null IdentificationNumber without the indicator throws
        /// NullReferenceException at Trim.
        /// </summary>
        private static Party GetImporter(Session session, ImporterType importer, string MRN)
        {
            string[] defaultimporters = new string[] { "HR1111111", "HR2222222", "HR3333333", "HR4444444" };
            CriteriaOperator criteria = null;

            if (importer.OibIndicator)
            {
                criteria = new BinaryOperator("NatId", importer.IdentificationNumber); //OIB
            }
            else if (!defaultimporters.Contains(importer.IdentificationNumber.Trim()))
            {
                // The EORI lookup uses the untrimmed number, while the list check above uses the
                // trimmed one.
                criteria = new BinaryOperator("EORI", importer.IdentificationNumber);  //EORI
            }
            else
            {
                XPView view2 = new XPView(session, typeof(HRAIS2H1H5Header));
                view2.Properties.Add(new ViewProperty("MRN", SortDirection.None, "[MRN]", false, true));
                view2.Properties.Add(new ViewProperty("Importer", SortDirection.None, "[Importer]", false, true));

                view2.Criteria = new BinaryOperator("MRN", MRN);

                if (view2.Count > 0)
                {
                    object pom1 = view2[0]["Importer"]; //iz MRNa dohvati importer

                    // The header's Importer value is used as the Party key, and FindObject below
                    // returns null when no Party has that Oid.
                    criteria = new BinaryOperator("Oid", pom1);
                }
            }
            if (criteria != null)
            { return session.FindObject<Party>(criteria); }
            else
            { return null; }
        }

        /// <summary>
        /// Builds an MRN-to-Party map from HRAIS2H1H5Header rows. It collects the importer keys,
        /// loads all those parties in one GetObjectsByKey call, then lets the first header seen for
        /// each MRN set that MRN's entry. Headers whose Importer value is not a Guid are skipped in
        /// both passes.
        /// </summary>
        private static Dictionary<string, Party> GetImporters(Session session, string[] MRNList)
        {
            Dictionary<string, Party> ret = new Dictionary<string, Party>();
            XPView view = new XPView(session, typeof(HRAIS2H1H5Header));
            view.Properties.Add(new ViewProperty("MRN", SortDirection.None, "[MRN]", false, true));
            view.Properties.Add(new ViewProperty("Importer", SortDirection.None, "[Importer]", false, true));

            view.Criteria = new InOperator("MRN", MRNList);



            List<Guid> ImporterKey = new List<Guid>();
            foreach (ViewRecord m in view)
            { if (m["Importer"] is Guid) {ImporterKey.Add((Guid) m["Importer"]);} }

            ICollection data = session.GetObjectsByKey(session.GetClassInfo<Party>(), ImporterKey, false);

            Dictionary<Guid, Party> dataIndexed;

            dataIndexed = new Dictionary<Guid, Party>();

            foreach (Party o in data)
            {if (!dataIndexed.ContainsKey(o.Oid)) {dataIndexed.Add(o.Oid, o);}}
                
            foreach (ViewRecord m in view)
            {
                string pommrn = (string)m["MRN"];

                Party pomimporter;
                if (!ret.ContainsKey(pommrn) && m["Importer"] is Guid && dataIndexed.TryGetValue((Guid)m["Importer"], out pomimporter))
                {
                    // Headers without an importer, or whose party GetObjectsByKey did not
                    // return, are skipped.
                    ret.Add(pommrn, pomimporter);
                }
            }



            return ret;
        }

        /// <summary>
        /// Dispatches on the first character of TaxType. For example, lines A00 10.50, B10 25.00
        /// and A20 2.00 add 12.50 to Dty and 25.00 to Tax, and lines with other prefixes are
        /// ignored. An empty TaxType throws ArgumentOutOfRangeException, and a null DutiesAndTaxes
        /// array throws NullReferenceException.
        /// </summary>
        private static void ApplyCalcData(DutiesAndTaxesData data, CalculationOfTaxesWithSecuritiesType calc)
        {
            foreach (DutiesAndTaxesTypeBasicType item in calc.DutiesAndTaxes)
            {
                switch (item.TaxType.Substring(0, 1))
                {
                    case "A":
                        data.Dty += item.PayableTaxAmount;
                        break;
                    case "B":
                        data.Tax += item.PayableTaxAmount;
                        break;
                    default:
                        break;
                }
            }
        }
        /// <summary>
        /// The two overloads let LoadTestData2 make one call for either message type; a message
        /// with a null BusinessHeader throws NullReferenceException here.
        /// </summary>
        private static CalculationOfTaxesWithSecuritiesType GetCalculationOfTaxesWithSecuritiesType(CC429H15A.CC429H15A cC429H15A)
        {
            return cC429H15A.BusinessHeader.CalculationOfTaxes;
        }
        private static CalculationOfTaxesWithSecuritiesType GetCalculationOfTaxesWithSecuritiesType(CC493H15A.CC493H15A cC493H15A)
        {
            return cC493H15A.BusinessHeader.CalculationOfTaxes;
        }



        /// <summary>
        /// Maps every Party Oid to its DisplayName, keeping the first name if an Oid repeats. As in
        /// LoadTestData2, the object space must be an XPObjectSpace.
        /// </summary>
        public static Dictionary<Guid, string> LoadPartyList(IObjectSpace objectspace)
        {
            Dictionary<Guid, string> ret = new Dictionary<Guid, string>();

            XPView view = new XPView(((XPObjectSpace)(objectspace)).Session, typeof(Party));
            view.Properties.Add(new ViewProperty("Oid", SortDirection.None, "[Oid]", false, true));
            view.Properties.Add(new ViewProperty("DisplayName", SortDirection.None, "[DisplayName]", false, true));



            foreach (ViewRecord m in view)
            {
                if (!ret.ContainsKey((Guid)m["Oid"]))
                { ret.Add((Guid)m["Oid"], (string)m["DisplayName"]); }
            }

            return ret;
        }



    }


}

/*
 * Builds a monthly Intrastat report for one party and turns it into an XML message. Recreate
 * drives the work in a fixed order. LinkIntrastatInvoices attaches the invoices issued in the
 * reference month, RemoveAllItems deletes the old items, and CreateItems groups the invoice lines,
 * converts amounts through exchange rates, derives a statistical value from the delivery terms and
 * then refreshes the cached totals. The totals live in nullable persisted fields that are filled
 * on demand or by the Update methods, and the item count is also refreshed when an item is added
 * or removed. An LRN is drawn through LRNGenerator on the first save in a root session, and
 * SerializeToIR001 writes the header, items and totals into a stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Generators;
using static DevExpress.Data.Filtering.GroupOperatorType;
using static DevExpress.Xpo.SortDirection;
using BaseObject = DevExpress.Persistent.BaseImpl.BaseObject;

namespace lit.Module.BusinessObjects.INST
{
    /// <summary>
    /// Save-time validation requires the flow code to be "1" or "2", the PSI's VATID to start with
    /// "HR", and the report type code to be one of I, N, B or 0. The "My reports" filter shows only
    /// reports whose Owner is the logged-in user.
    /// </summary>
    [DefaultClassOptions]
    [ImageName("Intrastat")]
    [NavigationItem("Intrastat")]
    [DefaultProperty("LRN")]
    [ListViewFilter("All reports", "")]
    [ListViewFilter("My reports", "[Owner.Oid] = CurrentUserId()")]
    [RuleCriteria("KP005", DefaultContexts.Save, "LookupFlowOfGoods.Code in ('1','2')", UsedProperties = "LookupFlowOfGoods")] // Obavezno se unosi „1” ili„2”
    [RuleCriteria("KP006", DefaultContexts.Save, "Substring(PSI.VATID,0,2) ='HR'", CustomMessageTemplate = "VATID must begin with 'HR'", UsedProperties = "PSI")] // Početak VATID-a mora biti HR
    [RuleCriteria("KP012", DefaultContexts.Save, "ReportType.Code in ('I','N','B','0')", UsedProperties = "ReportType")] // Obavezno se unosi I, N, B ili 0.
    public class Intrastat : BaseObject, ICustomsDocument, ILRN, BusinessObjects.Sales.IBillingStatus
    {
        /// <summary>
        /// Created on the first GenerateLRN call with sequenceName and this object's Session, then
        /// reused for later calls on the same instance.
        /// </summary>
        private LRNGenerator LRNGenerator;
        private DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser _Owner;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        private string _LRN;
        /// <summary>
        /// Persisted code of the flow of goods, and LookupFlowOfGoods is the non-persistent object
        /// view of it. LinkIntrastatInvoices and the XML header read this code directly, and "1" or
        /// "2" decides how invoices are matched and how items are keyed.
        /// </summary>
        [Persistent("_FlowOfGoods")]
        private string _FlowOfGoods;
        /// <summary>
        /// Cache for LookupFlowOfGoods, resolved lazily from _FlowOfGoods on first read.
        /// </summary>
        private IntrastatFlowOfGoods _LookupFlowOfGoods;
        private XPCollection<IntrastatFlowOfGoods> _LookupFlowOfGoodsDataSource;
        private Party _PSI;
        /// <summary>
        /// Together with _ReferencePeriodMonth this gives the month that CreateItems1, CreateItems2
        /// and LinkIntrastatInvoices turn into a first-day to last-day range.
        /// </summary>
        private int _ReferencePeriodYear;
        private int _ReferencePeriodMonth;
        private Party _Declarant;
        private string _IntrastatDepartment;
        private IntrastatReportType _ReportType;
        private DateTime _Reportdate;
        private IntrastatCustomsStatus _CustomsStatus;
        private IntrastatRegistration _Registration;
        /// <summary>
        /// The four total fields are nullable, and null means "not computed yet". Each total's
        /// getter fills its field on first read when the object is not loading or saving.
        /// </summary>
        [Persistent("TotalItems")]
        private int? _TotalItems;
        [Persistent("TotalNettoMass")]
        private double? _TotalNettoMass;
        [Persistent("TotalInvoicedAmount")]
        private decimal? _TotalInvoicedAmount;
        [Persistent("TotalStatisticalValue")]
        private decimal? _TotalStatisticalValue;
        /// <summary>
        /// Audit trail cache, filled on first read of ChangeHistory.
        /// </summary>
        [Browsable(false)]
        private XPCollection<DevExpress.Persistent.BaseImpl.AuditDataItemPersistent> changeHistory;
        private BillingStatus _BillingStatus;
        /// <summary>
        /// The year comes from the clock when the instance is constructed, not from
        /// ReferencePeriodYear. A report for the last month of a year that is numbered in the
        /// following January therefore draws from the new year's sequence.
        /// </summary>
        private readonly string sequenceName = $"INSTLRN{DateTime.Now.Year}";

        /// <summary>
        /// Standard XPO constructor. The session given here is used by every lookup, query and new
        /// child object in this class.
        /// </summary>
        public Intrastat(Session session) : base(session) { }

        /// <summary>
        /// Runs once for a newly created report, not when a stored one is loaded, and fills
        /// defaults from the current user's business environment.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // May be null, in which case Company, Employee and OrganisationalUnit stay empty.
            var currUserBusEnv = litModule.CurrentUserBusinessEnvironmentObject;

            // Keeps the time of day as well, but the XML export writes only the date part.
            Reportdate = DateTime.Now;

            if (currUserBusEnv != null)
            {
                // Each reference is fetched again by Oid into this object's Session, because XPO
                // does not let a persistent object reference an object that belongs to another
                // session.
                if (currUserBusEnv.Employee != null) { Employee = Session.GetObjectByKey<OurEmployee>(currUserBusEnv.Employee.Oid); }
                if (currUserBusEnv.Company != null) { Company = Session.GetObjectByKey<OurCompany>(currUserBusEnv.Company.Oid); }
                if (currUserBusEnv.OrganisationalUnit != null) { OrganisationalUnit = Session.GetObjectByKey<OurOrganisationalUnit>(currUserBusEnv.OrganisationalUnit.Oid); }
            }

            // A fresh status object is created in the same session. The CustomsStatus property is
            // aggregated, so the report owns it.
            CustomsStatus = new IntrastatCustomsStatus(Session);
        }

        /// <summary>
        /// The LRN is generated only when saving in a root session and only while it is empty.
        /// Saves in a nested unit of work therefore draw no number, and an existing LRN is kept.
        /// </summary>
        protected override void OnSaving()
        {
            try
            {
                base.OnSaving();
                if (!(Session is NestedUnitOfWork) && string.IsNullOrWhiteSpace(LRN)) { GenerateLRN(); }
            }
            catch { throw; }
        }

        /// <summary>
        /// Draws an LRN on demand and saves the report only if a number was actually obtained. When
        /// none of the EORI sources is available, nothing is saved.
        /// </summary>
        public void AssignLRN()
        {
            GenerateLRN();
            if (!string.IsNullOrWhiteSpace(LRN)) { Save(); }
        }

        /// <summary>
        /// Picks the EORI for the number in this order: the current user's company EORI when not
        /// blank, otherwise the Declarant's EORI, otherwise the PSI's EORI. Declarant and PSI are
        /// used as soon as they are set, even if their EORI is empty. If LRN already holds a value,
        /// or none of the three sources exists, LRN is left unchanged.
        /// </summary>
        public void GenerateLRN()
        {
            try
            {
                var currUserBusEnv = litModule.CurrentUserBusinessEnvironmentObject;

                if (LRNGenerator == null)
                {
                    LRNGenerator = new LRNGenerator(sequenceName, Session);
                }

                // An LRN that is already set is never replaced here.
                if (string.IsNullOrWhiteSpace(LRN))
                {
                    if (!string.IsNullOrWhiteSpace(currUserBusEnv?.Company?.BasicData?.EORI))
                    {
                        LRN = LRNGenerator.GenerateLRN(currUserBusEnv.Company.BasicData.EORI);
                    }
                    else if (Declarant != null)
                    {
                        LRN = LRNGenerator.GenerateLRN(Declarant.EORI);
                    }
                    else if (PSI != null)
                    {
                        LRN = LRNGenerator.GenerateLRN(PSI.EORI);
                    }
                }
            }
            catch { throw; }
        }

        /// <summary>
        /// The order matters. CreateItems reads the Invoices collection, so the invoices of the
        /// period must be linked first, and the old items must be deleted before new ones are added
        /// or the report would carry both sets. Any exception is passed on to the caller.
        /// </summary>
        public void Recreate()
        {
            try
            {
                LinkIntrastatInvoices();
                RemoveAllItems();
                CreateItems();
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Requires LookupFlowOfGoods to be set. Flows "1" and "2" each have their own builder, and
        /// any other code returns at once and leaves the totals as they were.
        /// </summary>
        private void CreateItems()
        {
            switch (LookupFlowOfGoods.Code)
            {
                case "1":
                    CreateItems1();
                    break;
                case "2":
                    CreateItems2();
                    break;
                default:
                    return;
            }

            // The collection handler already refreshed the count with change events on each add.
            // Here all four totals are recomputed quietly, without raising change notifications.
            UpdateItemsCount(false);
            UpdateTotalNettoMass(false);
            UpdateTotalStatisticalValue(false);
            UpdateTotalInvoicedAmount(false);
        }

        /// <summary>
        /// Builds the items for flow "1". Lines of the linked invoices are grouped on eleven
        /// dimensions, each group is converted and merged into an item by its key, and the
        /// statistical value is adjusted by the group's charges according to the delivery terms.
        /// </summary>
        private void CreateItems1()
        {
            string fog = "1";
            // Oids of the invoices currently linked by LinkIntrastatInvoices. Both the aggregation
            // and the description view are limited to them.
            List<Guid> inKeys = new List<Guid>();
            inKeys = Invoices.Select(n => n.Oid).ToList();

            var InvsSession = Session;

            var qInvs = new XPQuery<IntrastatInvoice>(InvsSession);
            var qItems = new XPQuery<IntrastatInvoiceItem>(InvsSession);
            var qxChgs = new XPQuery<IntrastatExchangerate>(InvsSession);
            // First and last day of the reference month, with the end at midnight at the start of
            // the last day. For example, month 2 of a non-leap year gives day 1 to day 28. A month
            // outside 1 to 12 makes this constructor throw.
            var stDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, 1);
            var enDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, DateTime.DaysInMonth(ReferencePeriodYear, ReferencePeriodMonth));

            var tchgs = qxChgs.Where(exchg => exchg.ValidFrom >= stDate && exchg.ValidThru <= enDate);
            var chgs = tchgs.ToLookup(t => t.Currency.a3Code, t => new { t.Currency, t.Unit, t.ExchangeRate, exchg = t });

            // Joins each invoice line with its invoice and groups by commodity, delivery terms,
            // place of delivery, nature of transaction, transport mode, the three countries, the
            // document currency and both expense currencies. Weights, quantities and amounts are
            // summed per group. The currencies are part of the grouping so that each amount in a
            // group converts with one rate. Groups that differ only in currency or destination
            // country share one item key and are merged in the loop below.
            var qReportDataAgg = qItems.Join(qInvs, itm => itm.IntrastatInvoice, inv => inv, (itm, inv) => new { itm, inv })
                                       .Where(h => inKeys.Contains(h.inv.Oid))
                                       .GroupBy(n => new
                                       {
                                           n.itm.CommodityCode,
                                           n.inv.DeliveryTermsCode,
                                           n.inv.DeliveryTermsPlaceCode,
                                           n.inv.NatureOfTransaction,
                                           n.inv.TransportMode,
                                           n.inv.DestinationCountry,
                                           n.inv.CountryOfDispatch,
                                           n.itm.CountryOfOrigin,
                                           n.inv.DocumentCurrency,
                                           n.itm.ExpenseDomesticCurrency,
                                           n.itm.ExpenseForeignCurrency,
                                       })
                                       .Select(n => new
                                       {
                                           n.Key.DocumentCurrency,
                                           n.Key.ExpenseDomesticCurrency,
                                           n.Key.ExpenseForeignCurrency,
                                           n.Key.CommodityCode,
                                           n.Key.DeliveryTermsCode,
                                           n.Key.DeliveryTermsPlaceCode,
                                           n.Key.NatureOfTransaction,
                                           n.Key.TransportMode,
                                           n.Key.DestinationCountry,
                                           n.Key.CountryOfDispatch,
                                           n.Key.CountryOfOrigin,
                                           NetWeight = n.Sum(x => x.itm.NetWeight),
                                           QuantityInSU = n.Sum(x => x.itm.QuantityInSU),
                                           LineExtensionAmount = n.Sum(x => x.itm.LineExtensionAmount),
                                           TaxExclusiveAmount = n.Sum(x => x.itm.TaxExclusiveAmount),
                                           ExpenseDomesticAmount = n.Sum(x => x.itm.ExpenseDomesticAmount),
                                           ExpenseForeignAmount = n.Sum(x => x.itm.ExpenseForeignAmount),
                                           AllowanceAmount = n.Sum(x => x.itm.AllowanceAmount),
                                           ChargeAmount = n.Sum(x => x.itm.ChargeAmount),
                                       });

            // Reads one row per line of the linked invoices, with each dimension flattened to its
            // code string plus the line's description. The flattened codes let CalcItemkey build
            // the same key string that CalcItemKey builds from the aggregated objects, so
            // descriptions can be matched to items.
            var critf3 = new InOperator("IntrastatInvoice.oid", inKeys);
            var itms3 = new XPView(Session, typeof(IntrastatInvoiceItem), "", critf3);
            itms3.Properties.AddRange(new[]
            {
                new ViewProperty("CommodityCode", Ascending, "[CommodityCode.goodsNomenclatureCode]", false, true),
                new ViewProperty("DeliveryTermsCode", Ascending, "[IntrastatInvoice.DeliveryTermsCode.Code]", false, true),
                new ViewProperty("DeliveryTermsPlaceCode", Ascending, "[IntrastatInvoice.DeliveryTermsPlaceCode.Code]", false, true),
                new ViewProperty("NatureOfTransaction", Ascending, "[IntrastatInvoice.NatureOfTransaction.Code]", false, true),
                new ViewProperty("TransportMode", Ascending, "[IntrastatInvoice.TransportMode.Code]", false, true),
                new ViewProperty("DestinationCountry", Ascending, "[IntrastatInvoice.DestinationCountry.a2Code]", false, true),
                new ViewProperty("CountryOfDispatch", Ascending, "[IntrastatInvoice.CountryOfDispatch.a2Code]", false, true),
                new ViewProperty("CountryOfOrigin", Ascending, "[CountryOfOrigin.a2Code]", false, true),
                new ViewProperty("GoodsDescription", Ascending, "[Description]", false, true),
            });

            // Maps each item key to every description of the lines behind it. Duplicates are kept
            // here and removed in SetGDNames.
            Dictionary<string, List<string>> itGDcoll2 = new Dictionary<string, List<string>>();
            foreach (ViewRecord row in itms3)
            {
                var key2 = CalcItemkey(fog, row);
                if (!itGDcoll2.ContainsKey(key2))
                {
                    itGDcoll2.Add(key2, new List<string>());
                }

                itGDcoll2[key2].Add((string)row["GoodsDescription"]);
            }

            // Runs the aggregation query and loads all groups into memory.
            var ab = qReportDataAgg.ToList();

            // Merges groups into items by key. itemNr counts up from 1 in the order items are
            // first created, so the numbering follows the order of the query results.
            Dictionary<string, IntrastatItem> dictIt2 = new Dictionary<string, IntrastatItem>();
            int itemNr = 1;
            string key = "";

            foreach (var it in ab)
            {
                // For flow "1" the key ignores the destination country and VAT number. Groups that
                // differ only there, or only in currency, end up in the same item.
                key = CalcItemKey(fog, it.CommodityCode, it.DeliveryTermsCode, it.DeliveryTermsPlaceCode, it.NatureOfTransaction, it.TransportMode, it.DestinationCountry, it.CountryOfDispatch, it.CountryOfOrigin, "");

                IntrastatItem newIt;
                if (dictIt2.ContainsKey(key))
                {
                    newIt = dictIt2[key];
                }
                else
                {
                    // The new item exists in the session but joins Items only after the loop, so
                    // the collection-changed handler fires once per item there.
                    newIt = new IntrastatItem(Session);
                    dictIt2.Add(key, newIt);

                    newIt.CommodityCode = it.CommodityCode;
                    newIt.DeliveryTermsCode = it.DeliveryTermsCode;
                    newIt.PlaceOfDeliveryCode = it.DeliveryTermsPlaceCode;
                    newIt.NatureOfTransaction = it.NatureOfTransaction;
                    newIt.TransportMode = it.TransportMode;
                    // fog is fixed to "1" in this method, so the item's DestinationCountry is
                    // filled from the invoice's country of dispatch.
                    switch (fog)
                    {
                        case "1":
                            newIt.DestinationCountry = it.CountryOfDispatch;
                            break;
                        case "2":
                            newIt.DestinationCountry = it.DestinationCountry;
                            break;
                    }
                    newIt.CountryOfOrigin = it.CountryOfOrigin;

                    newIt.ItemNr = itemNr;
                    newIt.GoodsDescription = "";
                    // Any exception while reading the nomenclature code, such as a missing
                    // CommodityCode, leaves the placeholder "---" in CN8Code.
                    try
                    {
                        newIt.CN8Code = newIt.CommodityCode.goodsNomenclatureCode;
                    }
                    catch
                    {
                        newIt.CN8Code = "---";
                    }
                    // The distinct descriptions of all lines that share this key, joined with
                    // commas, or an empty string if the key has none.
                    newIt.GoodsDescription = SetGDNames(itGDcoll2, key);

                    itemNr++;
                };

                decimal exchRate;

                // Worked example of the merge. An item holds InvoicedAmount 100 and
                // StatisticalValue 110 (100 plus a charge of 10), then receives a group worth 50
                // with a charge of 5. InvoicedAmount becomes 150, StatisticalValue drops to 10,
                // and the DAF branch then adds 150 + 5. The result is 165, which equals 110 + 55.
                decimal prevInvoicedAmount = newIt.InvoicedAmount;
                // The group's tax-exclusive amount is divided by the document currency's rate on
                // the first day of the period and rounded to two decimals, with midpoints away
                // from zero. For example, 1000 at rate 7.5 gives 133.33. A rate of zero or less
                // adds nothing to InvoicedAmount, but the statistical value below is still
                // computed.
                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, it.DocumentCurrency, Session);
                if (exchRate > 0)
                    newIt.InvoicedAmount += Math.Round(it.TaxExclusiveAmount / exchRate, 2, MidpointRounding.AwayFromZero); ;
                // Quantities in supplementary units are summed unconverted across merged groups.
                newIt.QuantityInSU += it.QuantityInSU;
                newIt.StatisticalValue += 0;
                // The switch below adds the running InvoicedAmount, so the part from earlier groups is taken off here.
                newIt.StatisticalValue -= prevInvoicedAmount;

                decimal chargeFC = 0;
                decimal chargeDC = 0;
                // An expense without its own currency is taken to be in the invoice's document
                // currency.
                var ecurrFC = it.ExpenseForeignCurrency == null ? it.DocumentCurrency : it.ExpenseForeignCurrency;
                var ecurrDC = it.ExpenseDomesticCurrency == null ? it.DocumentCurrency : it.ExpenseDomesticCurrency;

                // Foreign-currency and domestic-currency charges are converted separately, with
                // the same rate date and rounding as the invoiced amount. Each stays 0 when its
                // rate is missing or not positive.
                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, ecurrFC, Session);
                if (exchRate > 0) 
                    chargeFC = Math.Round(it.ExpenseForeignAmount / exchRate, 2, MidpointRounding.AwayFromZero);

                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, ecurrDC, Session);
                if (exchRate > 0)
                    chargeDC = Math.Round(it.ExpenseDomesticAmount / exchRate, 2, MidpointRounding.AwayFromZero);

                // fog is fixed to "1" here, so only the first case runs. It adds foreign charges
                // for DAF and for EXW, FCA, FAS, FOB, CFR, DEQ and DES. For CPT, DAT, DAP, DDU and
                // DDP it adds foreign charges and takes off domestic ones. CIP takes off domestic
                // charges, and CIF adds nothing. Any other code throws, which aborts CreateItems
                // before any new item reaches Items, after Recreate has already deleted the old
                // ones.
                switch (fog)
                {
                    case "1":
                        if (it.DeliveryTermsCode.Code == "DAF")
                        {
                            // The item's running InvoicedAmount is added here. The part from
                            // earlier groups was taken off before the switch, so only this
                            // group's converted amount counts.
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC;
                            break;
                        }
                        if (new System.Collections.Generic.List<string> { "EXW", "FCA", "FAS", "FOB", "CFR", "DEQ", "DES" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC;
                            break;
                        }
                        if (new System.Collections.Generic.List<string> { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            // With InvoicedAmount 150, chargeFC 20 and chargeDC 5, this adds 165
                            // to the statistical value.
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC - chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "CIP")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "CIF")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount;
                            break;
                        }
                        throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", it.DeliveryTermsCode.Code);
                    // For flow "2", DAF is decided by the place of delivery code. Code "1" adds
                    // domestic charges, while "2" or "3" takes off foreign charges and adds
                    // domestic ones. DAF with any other place code matches none of the lists below
                    // and throws.
                    case "2":
                        if (it.DeliveryTermsCode.Code == "DAF" && it.DeliveryTermsPlaceCode.Code == "1")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "DAF"
                            && (it.DeliveryTermsPlaceCode.Code == "2" || it.DeliveryTermsPlaceCode.Code == "3"))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC + chargeDC;
                            break;
                        }
                        // From here the branches form an if/else chain that ends in the single
                        // break after it. EXW and FCA add domestic charges, while FAS and FOB use
                        // the invoiced amount alone.
                        if (new System.Collections.Generic.List<string> { "EXW", "FCA" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeDC;
                        }
                        else if (new System.Collections.Generic.List<string> { "FAS", "FOB" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount;
                        }
                        else if (new System.Collections.Generic.List<string> { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC + chargeDC;
                        }
                        else if (new System.Collections.Generic.List<string> { "CFR", "CIF", "CIP", "DEQ", "DES" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            // CFR, CIF, CIP, DEQ and DES take off the foreign charges, so
                            // InvoicedAmount 150 with chargeFC 20 adds 130.
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", it.DeliveryTermsCode.Code);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("flowOfGoodsCode", fog);
                }

                // Net weight is summed as is, without conversion.
                newIt.NetWeight += it.NetWeight;

            }

            // Each Add raises the collection handler, which refreshes TotalItems with a change
            // event.
            foreach (var it in dictIt2)
            {
                Items.Add(it.Value);
            }
        }

        /// <summary>
        /// Builds the items for flow "2" the same way as CreateItems1. The difference is that the
        /// buyer's VAT number becomes a grouping dimension, is part of the item key and is copied
        /// to the item.
        /// </summary>
        private void CreateItems2()
        {
            string fog = "2";
            List<Guid> inKeys = new List<Guid>();
            inKeys = Invoices.Select(n => n.Oid).ToList();

            var InvsSession = Session;

            var qInvs = new XPQuery<IntrastatInvoice>(InvsSession);
            var qItems = new XPQuery<IntrastatInvoiceItem>(InvsSession);
            var qxChgs = new XPQuery<IntrastatExchangerate>(InvsSession);
            var stDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, 1);
            var enDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, DateTime.DaysInMonth(ReferencePeriodYear, ReferencePeriodMonth));

            var tchgs = qxChgs.Where(exchg => exchg.ValidFrom >= stDate && exchg.ValidThru <= enDate);
            var chgs = tchgs.ToLookup(t => t.Currency.a3Code, t => new { t.Currency, t.Unit, t.ExchangeRate, exchg = t });

            // Same aggregation as for flow "1" plus BuyerCustomerPartyVATID, so lines sold to
            // different buyers never share a group.
            var qReportDataAgg = qItems.Join(qInvs, itm => itm.IntrastatInvoice, inv => inv, (itm, inv) => new { itm, inv })
                                       .Where(h => inKeys.Contains(h.inv.Oid))
                                       .GroupBy(n => new
                                       {
                                           n.itm.CommodityCode,
                                           n.inv.DeliveryTermsCode,
                                           n.inv.DeliveryTermsPlaceCode,
                                           n.inv.NatureOfTransaction,
                                           n.inv.TransportMode,
                                           n.inv.DestinationCountry,
                                           n.inv.CountryOfDispatch,
                                           n.itm.CountryOfOrigin,
                                           n.inv.DocumentCurrency,
                                           n.itm.ExpenseDomesticCurrency,
                                           n.itm.ExpenseForeignCurrency,
                                           n.inv.BuyerCustomerPartyVATID,
                                       })
                                       .Select(n => new
                                       {
                                           n.Key.DocumentCurrency,
                                           n.Key.ExpenseDomesticCurrency,
                                           n.Key.ExpenseForeignCurrency,
                                           n.Key.CommodityCode,
                                           n.Key.DeliveryTermsCode,
                                           n.Key.DeliveryTermsPlaceCode,
                                           n.Key.NatureOfTransaction,
                                           n.Key.TransportMode,
                                           n.Key.DestinationCountry,
                                           n.Key.CountryOfDispatch,
                                           n.Key.CountryOfOrigin,
                                           n.Key.BuyerCustomerPartyVATID,
                                           NetWeight = n.Sum(x => x.itm.NetWeight),
                                           QuantityInSU = n.Sum(x => x.itm.QuantityInSU),
                                           LineExtensionAmount = n.Sum(x => x.itm.LineExtensionAmount),
                                           TaxExclusiveAmount = n.Sum(x => x.itm.TaxExclusiveAmount),
                                           ExpenseDomesticAmount = n.Sum(x => x.itm.ExpenseDomesticAmount),
                                           ExpenseForeignAmount = n.Sum(x => x.itm.ExpenseForeignAmount),
                                           AllowanceAmount = n.Sum(x => x.itm.AllowanceAmount),
                                           ChargeAmount = n.Sum(x => x.itm.ChargeAmount),
                                       });

            // Same description view as for flow "1", with the buyer VAT number added so
            // CalcItemkey can rebuild the flow "2" key.
            var critf3 = new InOperator("IntrastatInvoice.oid", inKeys);
            var itms3 = new XPView(Session, typeof(IntrastatInvoiceItem), "", critf3);
            itms3.Properties.AddRange(new[]
            {
                new ViewProperty("CommodityCode", Ascending, "[CommodityCode.goodsNomenclatureCode]", false, true),
                new ViewProperty("DeliveryTermsCode", Ascending, "[IntrastatInvoice.DeliveryTermsCode.Code]", false, true),
                new ViewProperty("DeliveryTermsPlaceCode", Ascending, "[IntrastatInvoice.DeliveryTermsPlaceCode.Code]", false, true),
                new ViewProperty("NatureOfTransaction", Ascending, "[IntrastatInvoice.NatureOfTransaction.Code]", false, true),
                new ViewProperty("TransportMode", Ascending, "[IntrastatInvoice.TransportMode.Code]", false, true),
                new ViewProperty("DestinationCountry", Ascending, "[IntrastatInvoice.DestinationCountry.a2Code]", false, true),
                new ViewProperty("CountryOfDispatch", Ascending, "[IntrastatInvoice.CountryOfDispatch.a2Code]", false, true),
                new ViewProperty("CountryOfOrigin", Ascending, "[CountryOfOrigin.a2Code]", false, true),
                new ViewProperty("VATNumber", Ascending, "[IntrastatInvoice.BuyerCustomerPartyVATID]", false, true),
                new ViewProperty("GoodsDescription", Ascending, "[Description]", false, true),
            });

            Dictionary<string, List<string>> itGDcoll2 = new Dictionary<string, List<string>>();
            foreach (ViewRecord row in itms3)
            {
                var key2 = CalcItemkey(fog, row);
                if (!itGDcoll2.ContainsKey(key2))
                {
                    itGDcoll2.Add(key2, new List<string>());
                }

                itGDcoll2[key2].Add((string)row["GoodsDescription"]);
            }

            //grupne linije dokumenata na barem 9 dimenzija ovisno o fog-u
            var ab = qReportDataAgg.ToList();

            Dictionary<string, IntrastatItem> dictIt2 = new Dictionary<string, IntrastatItem>();
            int itemNr = 1;
            string key = "";

            foreach (var it in ab)
            {
                // For flow "2" the key uses the destination country and VAT number instead of the
                // country of dispatch and country of origin. Groups that differ only in country of
                // origin merge into one item, which keeps the origin of the group that created it.
                key = CalcItemKey(fog, it.CommodityCode, it.DeliveryTermsCode, it.DeliveryTermsPlaceCode, it.NatureOfTransaction, it.TransportMode, it.DestinationCountry, it.CountryOfDispatch, it.CountryOfOrigin, it.BuyerCustomerPartyVATID);

                IntrastatItem newIt;
                if (dictIt2.ContainsKey(key))
                {
                    newIt = dictIt2[key];
                }
                else
                {
                    newIt = new IntrastatItem(Session);
                    dictIt2.Add(key, newIt);

                    newIt.CommodityCode = it.CommodityCode;
                    newIt.DeliveryTermsCode = it.DeliveryTermsCode;
                    newIt.PlaceOfDeliveryCode = it.DeliveryTermsPlaceCode;
                    newIt.NatureOfTransaction = it.NatureOfTransaction;
                    newIt.TransportMode = it.TransportMode;
                    // fog is fixed to "2" here, so DestinationCountry comes from the invoice's
                    // destination country.
                    switch (fog)
                    {
                        case "1":
                            newIt.DestinationCountry = it.CountryOfDispatch;
                            break;
                        case "2":
                            newIt.DestinationCountry = it.DestinationCountry;
                            break;
                    }
                    newIt.CountryOfOrigin = it.CountryOfOrigin;

                    newIt.ItemNr = itemNr;
                    newIt.GoodsDescription = "";
                    // Taken from the group that created the item. Every group merged into it has
                    // the same VAT number, because the VAT number is part of the key.
                    newIt.VATNumber = it.BuyerCustomerPartyVATID;
                    try
                    {
                        newIt.CN8Code = newIt.CommodityCode.goodsNomenclatureCode;
                    }
                    catch
                    {
                        newIt.CN8Code = "---";
                    }
                    newIt.GoodsDescription = SetGDNames(itGDcoll2, key);

                    itemNr++;
                };

                decimal exchRate;

                decimal prevInvoicedAmount = newIt.InvoicedAmount;
                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, it.DocumentCurrency, Session);
                if (exchRate > 0)
                    newIt.InvoicedAmount += Math.Round(it.TaxExclusiveAmount / exchRate, 2, MidpointRounding.AwayFromZero); ;
                newIt.QuantityInSU += it.QuantityInSU;
                newIt.StatisticalValue += 0;
                // The switch below adds the running InvoicedAmount, so the part from earlier groups is taken off here.
                newIt.StatisticalValue -= prevInvoicedAmount;

                decimal chargeFC = 0;
                decimal chargeDC = 0;
                var ecurrFC = it.ExpenseForeignCurrency == null ? it.DocumentCurrency : it.ExpenseForeignCurrency;
                var ecurrDC = it.ExpenseDomesticCurrency == null ? it.DocumentCurrency : it.ExpenseDomesticCurrency;

                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, ecurrFC, Session);
                if (exchRate > 0)
                    chargeFC = Math.Round(it.ExpenseForeignAmount / exchRate, 2, MidpointRounding.AwayFromZero);

                exchRate = IntrastatExchangerate.GetExchangeRate(stDate, ecurrDC, Session);
                if (exchRate > 0)
                    chargeDC = Math.Round(it.ExpenseDomesticAmount / exchRate, 2, MidpointRounding.AwayFromZero);

                // Only the flow "2" case runs in this method. The flow "1" branch is the same as
                // in CreateItems1.
                switch (fog)
                {
                    case "1":
                        if (it.DeliveryTermsCode.Code == "DAF")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC;
                            break;
                        }
                        if (new System.Collections.Generic.List<string> { "EXW", "FCA", "FAS", "FOB", "CFR", "DEQ", "DES" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC;
                            break;
                        }
                        if (new System.Collections.Generic.List<string> { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeFC - chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "CIP")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "CIF")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount;
                            break;
                        }
                        throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", it.DeliveryTermsCode.Code);
                    case "2":
                        if (it.DeliveryTermsCode.Code == "DAF" && it.DeliveryTermsPlaceCode.Code == "1")
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeDC;
                            break;
                        }
                        if (it.DeliveryTermsCode.Code == "DAF"
                            && (it.DeliveryTermsPlaceCode.Code == "2" || it.DeliveryTermsPlaceCode.Code == "3"))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC + chargeDC;
                            break;
                        }
                        // With InvoicedAmount 150 and chargeDC 5, EXW or FCA adds 155.
                        if (new System.Collections.Generic.List<string> { "EXW", "FCA" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount + chargeDC;
                        }
                        else if (new System.Collections.Generic.List<string> { "FAS", "FOB" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount;
                        }
                        else if (new System.Collections.Generic.List<string> { "CPT", "DAT", "DAP", "DDU", "DDP" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            // With InvoicedAmount 150, chargeFC 20 and chargeDC 5, the codes in
                            // this list add 135.
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC + chargeDC;
                        }
                        else if (new System.Collections.Generic.List<string> { "CFR", "CIF", "CIP", "DEQ", "DES" }.Contains(it.DeliveryTermsCode.Code))
                        {
                            newIt.StatisticalValue += newIt.InvoicedAmount - chargeFC;
                        }
                        else
                        {
                            throw new ArgumentOutOfRangeException("DeliveryTermsCode.Code", it.DeliveryTermsCode.Code);
                        }
                        break;
                    default:
                        throw new ArgumentOutOfRangeException("flowOfGoodsCode", fog);
                }

                newIt.NetWeight += it.NetWeight;

            }

            foreach (var it in dictIt2)
            {
                Items.Add(it.Value);
            }
        }

        /// <summary>
        /// Removes duplicate descriptions and joins the rest with ", ". The order is that of
        /// HashSet enumeration, which the type does not promise to match the order the lines were
        /// read in. For example, ["Bolts", "Nuts", "Bolts"] yields each name once. A key with no
        /// lines gives "".
        /// </summary>
        private static string SetGDNames(Dictionary<string, List<string>> itGDcoll, string key)
        {
            var GDtext = "";

            if (itGDcoll.ContainsKey(key))
            {
                HashSet<string> hs = new HashSet<string>(itGDcoll[key]);
                GDtext = string.Join(", ", hs.ToArray());
            }

            return GDtext;
        }

        /// <summary>
        /// Builds the merge key by concatenating codes with no separators. Flow "1" uses commodity,
        /// delivery terms, place of delivery, nature of transaction, transport mode, country of
        /// dispatch and country of origin. Flow "2" swaps the last two for destination country and
        /// VAT number. Every reference argument the chosen flow uses must be non-null. For example,
        /// "84713000", "DAP", "1", "11", "3", "DE", "IT" give "84713000DAP1113DEIT".
        /// </summary>
        private string CalcItemKey(string flowOfGoodsCode, TARICGoodsNomenclature commodityCode, RDDeliveryTerm deliveryTermsCode, RDPlaceOfDelivery deliveryTermsPlaceCode, RDNatureOfTransaction natureOfTransaction, RDTransportMode transportMode, Country destinationCountry, Country countryOfDispatch, Country countryOfOrigin, string VATNumber)
        {
            switch (flowOfGoodsCode)
            {
                case "1":
                    return commodityCode.goodsNomenclatureCode + deliveryTermsCode.Code + deliveryTermsPlaceCode.Code + natureOfTransaction.Code + transportMode.Code + countryOfDispatch.a2Code + countryOfOrigin.a2Code;
                case "2":
                    return commodityCode.goodsNomenclatureCode + deliveryTermsCode.Code + deliveryTermsPlaceCode.Code + natureOfTransaction.Code + transportMode.Code + destinationCountry.a2Code + VATNumber;
                default:
                    throw new ArgumentOutOfRangeException("flowOfGoodsCode", flowOfGoodsCode);
            }
        }

        /// <summary>
        /// Builds the same key from an XPView row so that descriptions line up with items. It must
        /// list the same parts in the same order as CalcItemKey. string.Concat turns null values
        /// into empty text instead of throwing.
        /// </summary>
        private string CalcItemkey(string flowOfGoodsCode, ViewRecord r)
        {
            switch (flowOfGoodsCode)
            {
                case "1":
                    return string.Concat(r["CommodityCode"],
                           r["DeliveryTermsCode"],
                           r["DeliveryTermsPlaceCode"],
                           r["NatureOfTransaction"],
                           r["TransportMode"],
                           r["CountryOfDispatch"],
                           r["CountryOfOrigin"]);
                case "2":
                    return string.Concat(r["CommodityCode"],
                           r["DeliveryTermsCode"],
                           r["DeliveryTermsPlaceCode"],
                           r["NatureOfTransaction"],
                           r["TransportMode"],
                           r["DestinationCountry"],
                           r["VATNumber"]);
                default:
                    throw new ArgumentOutOfRangeException("flowOfGoodsCode", flowOfGoodsCode);
            }
        }

        /// <summary>
        /// Replaces the linked invoices with those whose Issuedate lies in the reference month. For
        /// flow "1" the PSI must be the buyer, and for flow "2" the seller, so PSI must be set for
        /// either. With any other code only the date filter applies. enDate is midnight at the
        /// start of the last day, so an Issuedate with a later time that day falls outside the
        /// range.
        /// </summary>
        private void LinkIntrastatInvoices()
        {
            var stDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, 1);
            var enDate = new DateTime(ReferencePeriodYear, ReferencePeriodMonth, DateTime.DaysInMonth(ReferencePeriodYear, ReferencePeriodMonth));

            GroupOperator criteria = new GroupOperator();
            criteria.OperatorType = And;
            criteria.Operands.Add(new BinaryOperator("Issuedate", stDate, BinaryOperatorType.GreaterOrEqual));
            criteria.Operands.Add(new BinaryOperator("Issuedate", enDate, BinaryOperatorType.LessOrEqual));

            if (_FlowOfGoods == "1")
            {
                criteria.Operands.Add(new BinaryOperator("BuyerCustomerParty", PSI.Oid, BinaryOperatorType.Equal));
            }
            else if (_FlowOfGoods == "2")
            {
                criteria.Operands.Add(new BinaryOperator("SellerSupplierParty", PSI.Oid, BinaryOperatorType.Equal));
            }

            // Loaded from the database when AddRange enumerates it.
            XPCollection<IntrastatInvoice> relevantInvoices = new XPCollection<IntrastatInvoice>(Session, criteria);

            // Existing links are dropped first, so invoices from an earlier period or party do not
            // remain.
            RemoveAllInvoices();
            Invoices.AddRange(relevantInvoices);
        }

        /// <summary>
        /// Deletes every item rather than only unlinking it: DeleteObjectOnRemove is switched on
        /// for the loop and restored afterwards. Removing index 0 until the collection is empty
        /// avoids changing it while iterating, and each removal triggers the count handler.
        /// </summary>
        public void RemoveAllItems()
        {
            var deleteObjectOnRemove = Items.DeleteObjectOnRemove;
            Items.DeleteObjectOnRemove = true;
            while (Items.Count > 0) { Items.Remove(Items[0]); }
            Items.DeleteObjectOnRemove = deleteObjectOnRemove;
        }

        /// <summary>
        /// Only removes the association; the invoices themselves stay in the database.
        /// </summary>
        public void RemoveAllInvoices()
        {
            while (Invoices.Count > 0) { Invoices.Remove(Invoices[0]); }
        }

        public MemoryStream SerializeToIR001()
        {
            string _b2gNamespace = @"http://www.carina.hr/b2g/v1.0.0#";
            string _b2gSignatureNamespace = @"http://www.w3.org/2000/09/xmldsig#";
            string _b2gNamespacePrefix = "b2g";

            var intrastat = this;
            MemoryStream mStream = new MemoryStream();
            // Disposing the writer at the end of the using block flushes the XML into the stream
            // before its position is reset.
            using (XmlWriter writer = XmlWriter.Create(mStream))
            {
                // Start the document
                writer.WriteStartDocument();
                writer.WriteStartElement(_b2gNamespacePrefix, "B2GDocument", _b2gNamespace);
                writer.WriteAttributeString("xmlns", "ns2", null, _b2gSignatureNamespace);
                writer.WriteAttributeString("xmlns", "ns3", null, _b2gNamespacePrefix);
                writer.WriteStartElement(_b2gNamespacePrefix, "RequestHeader", _b2gNamespace);
                writer.WriteAttributeString("Id", "RequestHeaderId");
                writer.WriteElementString(_b2gNamespacePrefix, "AppId", _b2gNamespace, @"ISA.HR");
                writer.WriteElementString(_b2gNamespacePrefix, "TraderId", _b2gNamespace, @"");
                writer.WriteElementString(_b2gNamespacePrefix, "TraderAppId", _b2gNamespace, @"CYRILIO d.o.o. - lit ");
                // A new Guid is generated on each call, so two exports of the same report carry
                // different message ids.
                writer.WriteElementString(_b2gNamespacePrefix, "TraderMsgId", _b2gNamespace, Guid.NewGuid().ToString());
                writer.WriteEndElement(); // RequestHeader
                writer.WriteStartElement(_b2gNamespacePrefix, "Content", _b2gNamespace);
                writer.WriteAttributeString("Id", "ContentId");
                writer.WriteElementString(_b2gNamespacePrefix, "DocType", _b2gNamespace, @"IR001A - MSG.INST");
                writer.WriteElementString(_b2gNamespacePrefix, "MimeType", _b2gNamespace, @"application/xml");
                writer.WriteElementString(_b2gNamespacePrefix, "Description", _b2gNamespace, intrastat.LRN);
                writer.WriteStartElement(_b2gNamespacePrefix, "Data", _b2gNamespace);
                writer.WriteAttributeString("encoding", "EMBEDDED");
                string ir001aDocNamespace = @"http://apisit.hr/b28/inst/ed/2011/ir001a";
                string bt1DocNamespace = "http://apisit.hr/b28/inst/ed/2011/baseTypes";
                string ct1DocNamespace = "http://apisit.hr/b28/inst/ed/2011/complexTypes";
                writer.WriteStartElement("ns4", "IR001A", ir001aDocNamespace);
                writer.WriteAttributeString("xmlns", null, null, "http://apisit.hr/b28/inst/ed/2011/ir001a");
                writer.WriteAttributeString("xmlns", "bt", null, bt1DocNamespace);
                writer.WriteAttributeString("xmlns", "ct", null, ct1DocNamespace);
                writer.WriteStartElement("Envelope");
                //   <Envelope>
                writer.WriteStartElement("Header");
                //     <Header>
                writer.WriteElementString("FlowOfGoods", intrastat._FlowOfGoods);
                //       <FlowOfGoods>1</FlowOfGoods>
                writer.WriteStartElement("PSI");
                //       <PSI>
                writer.WriteStartElement("ct", "PSIId", ct1DocNamespace);
                //         <ct:PSIId>
                writer.WriteElementString("ct", "PSICountryCode", ct1DocNamespace, intrastat.PSI.VATID.Substring(0, 2));
                //           <ct:PSICountryCode>HR</ct:PSICountryCode>
                writer.WriteElementString("ct", "PSININumber", ct1DocNamespace, intrastat.PSI.VATID.Substring(2));
                writer.WriteEndElement();
                //          </ct:PSIId>
                writer.WriteElementString("ct", "PSIName", ct1DocNamespace, intrastat.PSI.Name);
                // The address is street name, building number and city separated by spaces, so a
                // missing part leaves an extra space.
                writer.WriteElementString("ct", "PSIAddress", ct1DocNamespace, string.Format("{0} {1} {2}", intrastat.PSI.StreetName, intrastat.PSI.BuildingNumber, intrastat.PSI.CityName));
                writer.WriteEndElement();
                //       </PSI>
                writer.WriteElementString("ReferencePeriod", string.Format("{0}-{1}", intrastat.ReferencePeriodYear, intrastat.ReferencePeriodMonth));
                //       <ReferencePeriod>2016-12</ReferencePeriod>
                writer.WriteElementString("ReportType", intrastat.ReportType.Code);
                //       <ReportType>I</ReportType>
                writer.WriteElementString("ReportDate", intrastat.Reportdate.ToString("yyyy-MM-dd"));
                //       <ReportDate>2016-01-06</ReportDate>
                writer.WriteEndElement();
                //     </Header>
                writer.WriteStartElement("Declaration");
                //     <Declaration>
                if (new List<string> { "N", "I" }.Contains(intrastat.ReportType.Code))
                {
                    foreach (IntrastatItem item in intrastat.Items)
                    {
                        writer.WriteStartElement("Item");
                        //       <Item>
                        writer.WriteElementString("ItemNr", item.ItemNr.ToString("#####"));
                        //         <ItemNr>00001</ItemNr>
                        writer.WriteElementString("CN8Code", item.CommodityCode.CommodityCode);
                        //         <CN8Code>0302430000</CN8Code>
                        writer.WriteElementString("GoodsDescription", item.GoodsDescription);
                        writer.WriteStartElement("DeliveryTerms");
                        //         <DeliveryTerms>
                        writer.WriteElementString("ct", "DeliveryTermsCode", ct1DocNamespace, item.DeliveryTermsCode.Code);
                        //           <ct:DeliveryTermsCode>DAP</ct:DeliveryTermsCode>
                        writer.WriteElementString("ct", "PlaceOfDeliveryCode", ct1DocNamespace, item.PlaceOfDeliveryCode.Code);
                        //           <ct:PlaceOfDeliveryCode>1</ct:PlaceOfDeliveryCode>
                        writer.WriteEndElement();
                        //         </DeliveryTerms>
                        writer.WriteStartElement("NatureOfTransaction");
                        //         <NatureOfTransaction>
                        writer.WriteElementString("ct", "NatureOfTransactionACode", ct1DocNamespace, item.NatureOfTransaction.Code.Substring(0, 1));
                        //           <ct:NatureOfTransactionACode>1</ct:NatureOfTransactionACode>
                        writer.WriteElementString("ct", "NatureOfTransactionBCode", ct1DocNamespace, item.NatureOfTransaction.Code.Substring(1, 1));
                        //           <ct:NatureOfTransactionBCode>1</ct:NatureOfTransactionBCode>
                        writer.WriteEndElement();
                        //         </NatureOfTransaction>
                        writer.WriteElementString("TransportMode", item.TransportMode.Code);
                        //         <TransportMode>3</TransportMode>
                        if (intrastat.LookupFlowOfGoods.Code == "1")
                        {// present only for Flow of Goods 1
                            writer.WriteElementString("CountryOfOriginCode", item.CountryOfOrigin.a2Code);
                            //         <CountryOfOriginCode>HR</CountryOfOriginCode>
                        }
                        // Always written with three decimals and a dot, whatever the user's
                        // culture. For example, 680 becomes "680.000" and 12.3456 becomes
                        // "12.346".
                        writer.WriteElementString("NetWeight", item.NetWeight.ToString(@"#############.000", CultureInfo.InvariantCulture));
                        //         <NetWeight>00680.000</NetWeight>
                        if ((Math.Round(item.QuantityInSU, 3) != 0))
                        {
                            writer.WriteElementString("QuantityInSU", item.QuantityInSU.ToString(@"#############.000", CultureInfo.InvariantCulture));
                            //         <QuantityInSU>00000.000</QuantityInSU>
                        }
                        // Amounts are written as whole numbers with the fraction rounded off, so
                        // 68291.6 becomes "68292".
                        writer.WriteElementString("InvoicedAmount", item.InvoicedAmount.ToString(@"#############0"));
                        //         <InvoicedAmount>0068292</InvoicedAmount>
                        writer.WriteElementString("StatisticalValue", item.StatisticalValue.ToString(@"#############0"));
                        //         <StatisticalValue>0068292</StatisticalValue>
                        writer.WriteEndElement();
                        //       </Item>
                    }
                }
                // Reads the getter, which computes the count if it is still null. A null count
                // would be written as empty text.
                writer.WriteElementString("TotalItems", intrastat.TotalItems.ToString());
                //       <TotalItems>1</TotalItems>
                writer.WriteEndElement();
                //     </Declaration>
                writer.WriteEndElement();
                //   </Envelope>
                writer.WriteEndElement();
                //  </ns4:IR001A>
                writer.WriteEndElement();
                //</b2g:Data>
                writer.WriteEndElement();
                //</b2g:Content>
                writer.WriteEndElement();
                //</b2g:B2GDocument>
                writer.WriteEndDocument();
            }

            // Rewound so the caller can read the XML from the beginning.
            mStream.Position = 0;

            return mStream;
        }

        /// <summary>
        /// Evaluates "Items.Count" against this object and stores the result straight in the
        /// backing field, bypassing SetPropertyValue. A change notification with old and new value
        /// is raised only when forceChangeEvents is true, as the collection handler requests.
        /// </summary>
        public void UpdateItemsCount(bool forceChangeEvents)
        {
            int? oldTotalItems = _TotalItems;
            _TotalItems = Convert.ToInt32(Evaluate(CriteriaOperator.Parse("Items.Count")));
            if (forceChangeEvents)
                OnChanged(nameof(TotalItems), oldTotalItems, _TotalItems);
        }

        /// <summary>
        /// Sums NetWeight over the items currently in Items and stores the result directly. An
        /// empty collection gives 0, not null, so the getter will not recompute it.
        /// </summary>
        public void UpdateTotalNettoMass(bool forceChangeEvents)
        {
            double? oldTotalNettoMass = _TotalNettoMass;
            double total = 0;
            foreach (IntrastatItem itm in Items)
            {
                total += itm.NetWeight;
            }
            _TotalNettoMass = total;
            if (forceChangeEvents)
                OnChanged("TotalNettoMass", oldTotalNettoMass, _TotalNettoMass);
        }

        /// <summary>
        /// Same pattern for the invoiced amounts. This total changes only through CreateItems, an
        /// explicit call, or the first read while the field is still null.
        /// </summary>
        public void UpdateTotalInvoicedAmount(bool forceChangeEvents)
        {
            decimal? oldTotalInvoicedAmount = _TotalInvoicedAmount;
            decimal total = 0;
            foreach (IntrastatItem itm in Items)
            {
                total += itm.InvoicedAmount;
            }
            _TotalInvoicedAmount = total;
            if (forceChangeEvents)
                OnChanged("TotalInvoicedAmount", oldTotalInvoicedAmount, _TotalInvoicedAmount);
        }

        /// <summary>
        /// Same pattern for the statistical values. The rounding of each item's value is left to
        /// the export, so this total keeps the decimals.
        /// </summary>
        public void UpdateTotalStatisticalValue(bool forceChangeEvents)
        {
            decimal? oldTotalStatisticalValue = _TotalStatisticalValue;
            decimal total = 0;
            foreach (IntrastatItem itm in Items)
            {
                total += itm.StatisticalValue;
            }
            _TotalStatisticalValue = total;
            if (forceChangeEvents)
                OnChanged("TotalStatisticalValue", oldTotalStatisticalValue, _TotalStatisticalValue);
        }

        /// <summary>
        /// XPO creates each collection once per object. For Items a handler is attached, so adding
        /// or removing an item refreshes the count.
        /// </summary>
        protected override XPCollection<T> CreateCollection<T>(DevExpress.Xpo.Metadata.XPMemberInfo property)
        {
            XPCollection<T> collection = base.CreateCollection<T>(property);
            if (property.Name == "Items")
            {
                collection.CollectionChanged += new XPCollectionChangedEventHandler(collection_CollectionChanged);
            }
            return collection;
        }

        /// <summary>
        /// Only the count is refreshed here. The weight and amount totals keep their values until
        /// one of the Update methods runs again.
        /// </summary>
        private void collection_CollectionChanged(object sender, XPCollectionChangedEventArgs e)
        {
            if (e.CollectionChangedType == XPCollectionChangedType.AfterAdd
                || e.CollectionChangedType == XPCollectionChangedType.AfterRemove)
            {
                UpdateItemsCount(true);
            }
        }

        public void WriteCustomsStatus(CustomsStatus CustomsStatus)
        {
            throw new NotImplementedException();
        }

        [XafDisplayName("Owner")]
        [ToolTip("Current object owner.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        [VisibleInListView(false)]
        [NonCloneable]
        [Browsable(false)]
        public DevExpress.ExpressApp.Security.Strategy.SecuritySystemUser Owner
        {
            get { return _Owner; }
            set { SetPropertyValue("Owner", ref _Owner, value); }
        }

        [NonCloneable]
        [Browsable(false)]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }

        [NonCloneable]
        [Browsable(false)]
        [XafDisplayName("Employee")]
        [ToolTip("Employee in company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        public OurEmployee Employee
        {
            get { return _Employee; }
            set { SetPropertyValue("Employee", ref _Employee, value); }
        }

        [NonCloneable]
        [Browsable(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }

        [XafDisplayName("LRN")]
        [ToolTip("Local reference number (LRN)")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        [NonCloneable]
        [ModelDefault("AllowEdit", "False")]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue("LRN", ref _LRN, value); }
        }

        /// <summary>
        /// Non-persistent object view of the stored flow code. On first read the getter resolves
        /// _FlowOfGoods against all flow rows. Single requires exactly one row with that code and
        /// throws otherwise.
        /// </summary>
        [NonPersistent]
        [DataSourceProperty("LookupFlowOfGoodsDataSource")]
        [XafDisplayName("Flow of goods")]
        [RuleRequiredField(DefaultContexts.Save)]
        public IntrastatFlowOfGoods LookupFlowOfGoods
        {
            get
            {
                if (_LookupFlowOfGoods == null && !string.IsNullOrEmpty(_FlowOfGoods))
                {
                    _LookupFlowOfGoods = LookupFlowOfGoodsDataSource.Single(v => v.Code == _FlowOfGoods);
                }
                return _LookupFlowOfGoods;
            }
            set
            {
                // The lookup object is stored under the name "_FlowOfGoods". When the object is
                // not loading or saving, the code is copied to the persisted field, with a null
                // value storing an empty string. A change is then raised for that field so it is
                // written on save.
                SetPropertyValue("_FlowOfGoods", ref _LookupFlowOfGoods, value);
                if (!IsLoading && !IsSaving)
                {
                    _FlowOfGoods = value != null ? value.Code : string.Empty;
                    OnChanged("_FlowOfGoods");
                }
            }
        }

        /// <summary>
        /// Loads every flow-of-goods row in this session once. The rows serve both as the editor's
        /// choices and for resolving the stored code.
        /// </summary>
        protected XPCollection<IntrastatFlowOfGoods> LookupFlowOfGoodsDataSource
        {
            get
            {
                if (_LookupFlowOfGoodsDataSource == null)
                {
                    _LookupFlowOfGoodsDataSource = new XPCollection<IntrastatFlowOfGoods>(Session);
                }
                return _LookupFlowOfGoodsDataSource;
            }
        }

        /// <summary>
        /// Required on save. LinkIntrastatInvoices matches invoices to this party as buyer or
        /// seller, and the export splits its VATID.
        /// </summary>
        [XafDisplayName("PSI")]
        [ToolTip("Provider of statistical information")]
        [RuleRequiredField(DefaultContexts.Save)]
        public Party PSI
        {
            get { return _PSI; }
            set { SetPropertyValue("PSI", ref _PSI, value); }
        }

        /// <summary>
        /// Save rejects years outside 2013 to 2027.
        /// </summary>
        [ModelDefault("EditMask", "0000")]
        [ModelDefault("DisplayFormat", "0000")]
        [RuleRange("", DefaultContexts.Save, 2013, 2027)]
        public int ReferencePeriodYear
        {
            get { return _ReferencePeriodYear; }
            set { SetPropertyValue("ReferencePeriodYear", ref _ReferencePeriodYear, value); }
        }

        /// <summary>
        /// Save rejects months outside 1 to 12. Recreate does not check the month before building
        /// its date range, so an unsaved report with month 0 makes the DateTime constructor throw.
        /// </summary>
        [ModelDefault("EditMask", "##")]
        [ModelDefault("DisplayFormat", "##")]
        [RuleRange("", DefaultContexts.Save, 1, 12)]
        public int ReferencePeriodMonth
        {
            get { return _ReferencePeriodMonth; }
            set { SetPropertyValue("ReferencePeriodMonth", ref _ReferencePeriodMonth, value); }
        }

        /// <summary>
        /// Second source of the EORI for the LRN, used when the current company has none.
        /// </summary>
        [XafDisplayName("Declarant")]
        [ToolTip("Third declaring party (TDP)")]
        public Party Declarant
        {
            get { return _Declarant; }
            set { SetPropertyValue("Declarant", ref _Declarant, value); }
        }

        [XafDisplayName("Intrastat Department")]
        [ToolTip("Intrastat Department")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        public string IntrastatDepartment
        {
            get { return _IntrastatDepartment; }
            set { SetPropertyValue("IntrastatDepartment", ref _IntrastatDepartment, value); }
        }

        [XafDisplayName("Report Type")]
        [ToolTip("Type of report I – original declaration,N – replacement declaration,B – deletion of the previously sent declaration,0 – nil declaration")]
        [RuleRequiredField(DefaultContexts.Save)]
        public IntrastatReportType ReportType
        {
            get { return _ReportType; }
            set { SetPropertyValue("ReportType", ref _ReportType, value); }
        }

        [XafDisplayName("Report date")]
        [ToolTip("Date of report creation")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public DateTime Reportdate
        {
            get { return _Reportdate; }
            set { SetPropertyValue("Reportdate", ref _Reportdate, value); }
        }

        /// <summary>
        /// Aggregated, so the status object is owned by the report and deleted with it.
        /// </summary>
        [XafDisplayName("Status")]
        [ToolTip("Status of Intrastat reports as seen by customs authorities.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        [Aggregated]
        public IntrastatCustomsStatus CustomsStatus
        {
            get { return _CustomsStatus; }
            set { SetPropertyValue("CustomsStatus", ref _CustomsStatus, value); }
        }

        [XafDisplayName("Registration")]
        [ToolTip("Registration data of intrastat report.")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Footer", 0)]
        [Aggregated]
        public IntrastatRegistration Registration
        {
            get { return _Registration; }
            set { SetPropertyValue("Registration", ref _Registration, value); }
        }

        [RuleRequiredField("KP004_g_1", DefaultContexts.Save, TargetCriteria = "ReportType.Code in ('I','N')")]
        [RuleRequiredField("KP010_g_2", DefaultContexts.Save, TargetCriteria = "ReportType.Code in ('B','0')", InvertResult = true)]
        [Association("B-B")]
        [Aggregated]
        public XPCollection<IntrastatItem> Items
        {
            get { return GetCollection<IntrastatItem>("Items"); }
        }

        /// <summary>
        /// Invoices are linked, not owned, and are left out when the report is cloned. A copy
        /// therefore starts with no invoices until Recreate links them.
        /// </summary>
        [Association("Intrastat-IntrastatInvoice")]
        [NonCloneable]
        public XPCollection<IntrastatInvoice> Invoices
        {
            get { return GetCollection<IntrastatInvoice>("Invoices"); }
        }

        [PersistentAlias("_TotalItems")]
        [XafDisplayName("Total items")]
        [ToolTip("Total number of items")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [RuleRange("KP009", DefaultContexts.Save, 0, 99999)]
        [RuleValueComparison("KP010_b", DefaultContexts.Save, ValueComparisonType.GreaterThan, 0, TargetCriteria = "ReportType.Code in ('I','N')")]
        [RuleValueComparison("KP010_c", DefaultContexts.Save, ValueComparisonType.Equals, 0, TargetCriteria = "ReportType.Code in ('B','0')")]
        public int? TotalItems
        {
            get
            {
                if (!IsLoading && !IsSaving && !_TotalItems.HasValue)
                    UpdateItemsCount(false);
                return _TotalItems;
            }
        }

        /// <summary>
        /// Computed on first read when still null. After that it changes only through
        /// UpdateTotalNettoMass.
        /// </summary>
        [PersistentAlias("_TotalNettoMass")]
        [XafDisplayName("Total netto mass")]
        [ToolTip("Total neto mass of items")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public double? TotalNettoMass
        {
            get
            {
                if (!IsLoading && !IsSaving && !_TotalNettoMass.HasValue)
                    UpdateTotalNettoMass(false);
                return _TotalNettoMass;
            }
        }

        [PersistentAlias("_TotalInvoicedAmount")]
        [XafDisplayName("Total invoiced amount")]
        [ToolTip("Total invoiced amount of items")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public decimal? TotalInvoicedAmount
        {
            get
            {
                if (!IsLoading && !IsSaving && !_TotalInvoicedAmount.HasValue)
                    UpdateTotalInvoicedAmount(false);
                return _TotalInvoicedAmount;
            }
        }

        [PersistentAlias("_TotalStatisticalValue")]
        [XafDisplayName("Total statistical value")]
        [ToolTip("Total statistical value of items")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        public decimal? TotalStatisticalValue
        {
            get
            {
                if (!IsLoading && !IsSaving && !_TotalStatisticalValue.HasValue)
                    UpdateTotalStatisticalValue(false);
                return _TotalStatisticalValue;
            }
        }

        /// <summary>
        /// Fetched from the audit trail on first read and then kept for the life of this instance.
        /// </summary>
        public XPCollection<DevExpress.Persistent.BaseImpl.AuditDataItemPersistent> ChangeHistory
        {
            get
            {
                if (changeHistory == null)
                {
                    changeHistory = DevExpress.Persistent.BaseImpl.AuditedObjectWeakReference.GetAuditTrail(Session, this);
                }
                return changeHistory;
            }
        }

        public object FlowOfGoods { get; internal set; }

        CustomsStatus ICustomsDocument.CustomsStatus
        {
            get { throw new NotImplementedException(); }
            set { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Shown in list views only and not editable there.
        /// </summary>
        [XafDisplayName("BillingStatus")]
        [ToolTip("Billing Status")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Status", 0)]
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public BillingStatus BillingStatus
        {
            get { return _BillingStatus; }
            set { SetPropertyValue("BillingStatus", ref _BillingStatus, value); }
        }
    }
}

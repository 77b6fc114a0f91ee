/*
 * Builds a declaration's goods shipment items from its invoice lines. Lines that share preference,
 * origin countries, commodity code, quota number and additional codes are merged into one item,
 * and that item's masses, invoiced amount and supplementary units are summed from its lines.
 * genItemsMultiShipment groups invoices by the date part of PreviousDocumentDate, keeps or creates
 * one goods shipment per date, and calls genItemsShipment for each. genItemsSingleShipment does
 * the same work against the header's own item list. Both paths set SkipUpdateTotals for the run,
 * attach supporting documents, join descriptions, number items as width-3 padded strings, rewrite
 * packaging and end with UpdateTotals.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace lit.Module.Generators
{
    /// <summary>
    /// Holds no state; both paths work directly on the header passed in, and only the
    /// multi-shipment path is public.
    /// </summary>
    public class HRAIS2H1H5ItemGenerator
    {

        /// <summary>
        /// Rebuilds the header's items in stages: match or create an item for each invoice line,
        /// drop items no line uses, recompute sums and documents, then number, package and save.
        /// Lines from all invoices feed one flat item list.
        /// </summary>
        private void genItemsSingleShipment(HRAIS2H1H5Header d)
        {

            int GoodsItemNumber = 1;
            // Stays set for the whole run and is cleared just before the single UpdateTotals call
            // at the end, so totals are computed once from the final item values.
            d.SkipUpdateTotals = true;

            //-- create new items and packaging

            var currentGsi = d.HRAIS2H1H5GoodsShipmentItem;
            var usedgsi = new List<HRAIS2H1H5GoodsShipmentItem>();
            // Maps each invoice line to its item; every line is added exactly once, which the
            // dictionary's Add relies on.
            var resultGsi = new Dictionary<HRAIS2H1H5InvoiceItem, HRAIS2H1H5GoodsShipmentItem>();
            // Items that belong to lines flagged OwnItem; these are never offered to other lines,
            // and a null entry can appear when an OwnItem line has no item yet.
            var ownedGsi = new List<HRAIS2H1H5GoodsShipmentItem>();

            // This first pass only records the current items of OwnItem lines, so the second pass
            // can recognise them before any line is reassigned.
            foreach (var item in d.HRAIS2H1H5Invoice.SelectMany(x => x.InvoiceLine))
            {
                if (item.OwnItem)
                {
                    ownedGsi.Add(item.GoodsShipmentItem);
                }
            }

            foreach (var item in d.HRAIS2H1H5Invoice.SelectMany(x => x.InvoiceLine))
            {
                var src = new gsicomp(item.Preference, item.CountryOfOrigin, item.CountryOfPreferentialOrigin,
                    item.CommodityCode, item.TARICAddCode1, item.TARICAddCode2, item.NatAddCode1, item.NatAddCode2, item.QuotaOrderNumber, item.MeursingCode);

                // A line whose current item still matches its attributes keeps that item as is;
                // only lines with no item or a mismatching one are reassigned.
                if (item.GoodsShipmentItem == null || !src.IsEqual(item.GoodsShipmentItem))
                {
                    HRAIS2H1H5GoodsShipmentItem gsi = null;
                    // An OwnItem line keeps its previous item when it had one, even if the
                    // attributes now differ, and never joins an item found by matching; otherwise
                    // it gets a fresh item below.
                    if(item.OwnItem)
                    {
                        if(item.GoodsShipmentItem != null && ownedGsi.Contains(item.GoodsShipmentItem))
                        {
                            gsi = item.GoodsShipmentItem;
                        }
                    }
                    else
                    {
                        // Other lines take the first item whose attributes match, and null key
                        // fields on the line act as wildcards in IsEqual.
                        gsi = currentGsi.Where(x => src.IsEqual(x)).FirstOrDefault();
                    }

                    if (gsi == null)
                    {
                        // A new item receives only the line's non-null attributes, and is linked
                        // to the header and its goods shipment only where those links are still
                        // empty.
                        gsi = src.FillAndReturnGsi(new HRAIS2H1H5GoodsShipmentItem(d.Session));
                        d.HRAIS2H1H5GoodsShipmentItem.Add(gsi);

                        if (gsi.GoodsShipment == null)
                        {
                            gsi.GoodsShipment = d.GoodsShipment;
                        }
                        if (gsi.HRAIS2H1H5Header == null)
                        {
                            gsi.HRAIS2H1H5Header = d;
                        }

                        if (item.OwnItem)
                        {
                            ownedGsi.Add(gsi);
                        }
                    }
                    // Both branches end with exactly one entry per line, so every line has an item
                    // before the pruning step.
                    resultGsi.Add(item, gsi);
                }
                else
                {
                    resultGsi.Add(item, item.GoodsShipmentItem);
                }
            }



            // With no invoices nothing is pruned, so existing items survive an empty run;
            // otherwise each item no line refers to is removed and detached from its goods
            // shipment.
            if (d.HRAIS2H1H5Invoice.Count > 0)
            {
                usedgsi = resultGsi.Select(x => x.Value).Distinct().ToList();
                foreach (var x in d.HRAIS2H1H5GoodsShipmentItem.Where(x => !usedgsi.Contains(x)).ToList())
                {
                    if(d.HRAIS2H1H5GoodsShipmentItem.Remove(x))
                    {
                        x.GoodsShipment = null;
                    }
                }
            }


            foreach (var gsiRes in resultGsi)
            {
                // Links each line back to its item; when several lines share an item, the
                // supplementary unit of the last line visited wins.
                gsiRes.Key.GoodsShipmentItem = gsiRes.Value;
                gsiRes.Value.SupplementaryUnitsMeasurementUnit = gsiRes.Key.suc;
            }

            // Sums are reset once per distinct item before accumulating, so running the generator
            // again does not add onto old values.
            foreach (var gsi in resultGsi.Values.Distinct().ToArray())
            {
                gsi.GrossMass = 0;
                gsi.NetMass = 0;
                gsi.ItemAmountInvoiced = 0;
                gsi.SupplementaryUnits = 0;
            }


            // Example: two lines with gross masses of 2.5 and 1.5 merged into one item give that
            // item 4.0. ItemAmountInvoiced is built from the lines' TaxExclusiveAmount.
            foreach (var resgsipair in resultGsi)
            {
                resgsipair.Value.GrossMass += resgsipair.Key.GrossMass;
                resgsipair.Value.NetMass += resgsipair.Key.NetMass;
                resgsipair.Value.ItemAmountInvoiced += resgsipair.Key.TaxExclusiveAmount;
                resgsipair.Value.SupplementaryUnits += resgsipair.Key.QuantityInSU;
            }

            // Fixed-amount additions and deductions are divided only after the item amounts are
            // summed, and the shipment totals below are taken after this step.
            foreach (var det in d.AdditionsAndDeductions.Where(x => x.FixedAmount))
            {
                d.DivideAddictionsAndDeductions(det);
            }

            // Groups items by goods shipment and writes each group's sum to TotalAmountInvoiced;
            // ToDictionary throws if any item has a null GoodsShipment.
            foreach (var g in d.HRAIS2H1H5GoodsShipmentItem.GroupBy(x => x.GoodsShipment).ToDictionary(g => g.Key, g => g.Sum(v => v.ItemAmountInvoiced)))
            {
                g.Key.TotalAmountInvoiced = g.Value;
            }


            // == invoice reference
            foreach (var resgsi in resultGsi)
            {
                var inv = resgsi.Key.Invoice;
                // The reference is the invoice ID, a slash, and then the issue date as two-digit
                // day, two-digit month and four-digit year joined by dots.
                var refnum = inv.ID + "/" + inv.IssueDate.ToString("dd.MM.yyyy");

                // The invoice document is added only when the item has no document with the same
                // type code and reference, so lines of one invoice that share an item yield one
                // entry. If no RDSupportingDocumentType has the code, the new document is left
                // unattached.
                if (resgsi.Value.SupportingDocument.Where(x => x.Type.Code == inv.DocumentType.Code && x.ReferenceNumber == refnum).Count() == 0)
                {
                    var docref = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(resgsi.Value.Session);
                    var cps = (RDSupportingDocumentType)docref.Session.FindObject(typeof(RDSupportingDocumentType), CriteriaOperator.Parse("Code=?", inv.DocumentType.Code));
                    if (cps != null)
                    {
                        resgsi.Value.SupportingDocument.Add(docref);
                        docref.Type = cps;
                        docref.ReferenceNumber = refnum;
                    }
                }

                string pref = resgsi.Key.Preference == null ? "" : resgsi.Key.Preference.Code;
                // Proof of origin is attached only for a non-blank preference code whose trimmed
                // text does not start with "1", and only when the invoice names a proof-of-origin
                // type. The same type-and-reference check prevents duplicates.
                if (!String.IsNullOrWhiteSpace(pref) && !pref.Trim().StartsWith("1"))
                {
                    if (inv.ProofOfOriginDocumentType != null)
                    {
                        if (resgsi.Value.SupportingDocument.Where(x => x.Type.Code == inv.ProofOfOriginDocumentType.Code && x.ReferenceNumber == inv.ProofOfOriginID).Count() == 0)
                        {
                            var docref = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(resgsi.Value.Session);
                            var cps = (RDSupportingDocumentType)docref.Session.FindObject(typeof(RDSupportingDocumentType), CriteriaOperator.Parse("Code=?", inv.ProofOfOriginDocumentType.Code));
                            if (cps != null)
                            {
                                resgsi.Value.SupportingDocument.Add(docref);
                                docref.Type = cps;
                                docref.ReferenceNumber = inv.ProofOfOriginID;
                            }
                        }
                    }
                }
            }


            // Collects each item's distinct trimmed descriptions in line order. For example, lines
            // "Bolts ", "Nuts" and "Bolts" on one item give "Bolts, Nuts". The comparison is
            // exact, so entries that differ only in case stay separate.
            var descs = new Dictionary<HRAIS2H1H5GoodsShipmentItem, List<string>>();

            foreach (var resgsi in resultGsi)
            {
                if (!descs.ContainsKey(resgsi.Value))
                {
                    descs.Add(resgsi.Value, new List<string>());
                }

                var desc = resgsi.Key.Description.Trim();
                if (!descs[resgsi.Value].Contains(desc))
                {
                    descs[resgsi.Value].Add(desc);
                }
            }

            foreach (var desc in descs)
            {
                desc.Key.DescriptionOfGoods = String.Join(", ", desc.Value);
            }



            //-- assign goods item numbers

            GoodsItemNumber = 1;
            foreach (var gsi in d.HRAIS2H1H5GoodsShipmentItem)
            {
                // "{0,3}" right-aligns the number in width 3: 1 becomes "  1", 12 becomes " 12",
                // and 1000 is written in full. Numbers follow the collection's own order.
                gsi.DeclarationGoodsItemNumber = String.Format("{0,3}", GoodsItemNumber);
                GoodsItemNumber += 1;
            }

            //-- packages
            foreach (var gsi in d.Packaging)
            {
                // Packaging is rewritten only after items carry their final numbers, and obsolete
                // packages are removed afterwards.
                d.WritePackage_Single(gsi);
            }
            d.DeleteObsoletePackages_Single();

            foreach (var gsi in d.HRAIS2H1H5GoodsShipmentItem)
            {
                // Each item is saved after all of its fields and documents are set.
                gsi.Save();
            }

            d.SkipUpdateTotals = false;
            d.UpdateTotals();




        }


        private Boolean fcomp(HRAIS2H1H5GoodsShipmentItem gsi, gsicomp src)
        {
            return true;
        }



        /// <summary>
        /// The public entry point for declarations with several goods shipments. It moves the
        /// header's single goods shipment into the list, drops shipments whose date matches no
        /// invoice, and creates shipments for new dates. It then fills each shipment through
        /// genItemsShipment, adds previous documents, and renumbers shipments by date and items
        /// continuously across shipments.
        /// </summary>
        public static void genItemsMultiShipment(HRAIS2H1H5Header d)
        {
            d.SkipUpdateTotals = true;

            //-- move the original good shipment as the 1st good shipment

            if (d.GoodsShipment != null)
            {
                var g = d.GoodsShipment;
                // The number given here is temporary, because shipments are renumbered by date
                // further down. A moved shipment with no DT001, DT002, DT011 or DT012 entry gets
                // DateTime.MinValue as its date below and is removed, unless an invoice has that
                // default date.
                d.HRAIS2H1H5GoodsShipments.Add(g);
                g.DeclarationGoodsShipmentNumber = d.HRAIS2H1H5GoodsShipments.Count();
                d.GoodsShipment = null;
            }

            //-- create new shipments

            var invdates = d.HRAIS2H1H5Invoice.Where(x => true).Select(x => x.PreviousDocumentDate.Date).Distinct().OrderBy(y => y.Date).ToArray();

            // Maps each existing shipment to the date parsed from its first additional information
            // that carries one of the four date codes. A shipment with none gets
            // DateTime.MinValue, and text not in yyyyMMdd form makes ParseExact throw
            // FormatException. The map is built before new shipments exist, so it describes only
            // existing ones.
            var dictGS = d.HRAIS2H1H5GoodsShipments.ToDictionary(x => x, x => x.AdditionalInformation.Where(y => (new String[] { "DT001", "DT002", "DT011", "DT012" }).Contains(y.Code.Code)).Select(y => DateTime.ParseExact(y.Text, "yyyyMMdd", CultureInfo.InvariantCulture)).FirstOrDefault());
            // Shipments whose date matches none of the distinct invoice dates are removed from the
            // header; ToArray keeps the list from changing while it is enumerated.
            foreach(var gs in dictGS.Where(x => !invdates.Contains(x.Value)).Select(y => y.Key).ToArray())
            {
                d.HRAIS2H1H5GoodsShipments.Remove(gs);
            }


            // Every date in invdates came from at least one invoice, so invarr is never empty and
            // invarr[0] is safe.
            foreach (var gddate in invdates)
            {
                // This compares the date part only, matching how invdates was built.
                var invarr = d.HRAIS2H1H5Invoice.Where(x => x.PreviousDocumentDate.Date == gddate).OrderBy(x => x.Seq).ToArray();

                HRAIS2H1H5GoodsShipment g;

                // A date that no existing shipment holds gets a new shipment with a DT012 entry
                // carrying the date in yyyyMMdd form, so the date lookup and the renumbering find
                // it.
                if (!dictGS.ContainsValue(gddate))
                {
                    g = new HRAIS2H1H5GoodsShipment(d.Session);
                    d.HRAIS2H1H5GoodsShipments.Add(g);

                    g.DeclarationGoodsShipmentNumber = d.HRAIS2H1H5GoodsShipments.Count();

                    var ai = new HRAIS2H1H5AdditionalInformation(g.Session);
                    var adi = (RDAdditionalInformation)ai.Session.FindObject(typeof(RDAdditionalInformation), CriteriaOperator.Parse("Code=?", "DT012"));
                    ai.Code = adi;
                    ai.Text = gddate.ToString("yyyyMMdd");
                    g.AdditionalInformation.Add(ai);


                    // The currency is looked up by the three-letter code of the first invoice in
                    // Seq order; the other invoices of that date are not consulted.
                    if (invarr[0].DocumentCurrency != null)
                    {
                        var cur = (Currency)g.Session.FindObject(typeof(Currency), CriteriaOperator.Parse("a3Code=?", invarr[0].DocumentCurrency.a3Code));
                        g.InvoiceCurrency = cur;
                    }

                    // Gross mass is the sum over all invoices of that date, and it is set only on
                    // newly created shipments.
                    g.GrossMass = (decimal)invarr.Sum(x => x.GrossMass);
                }
                else
                {
                    // If two existing shipments share a date, First takes the one enumerated
                    // first, and the other receives no items in this run.
                    var tmp = dictGS.First(x => x.Value == gddate);
                    g = tmp.Key;
                }

                // Called for new and reused shipments alike, with the same invoices that invarr
                // holds.
                genItemsShipment(d, g, d.HRAIS2H1H5Invoice.Where(x => x.PreviousDocumentDate.Date == gddate).OrderBy(x => x.Seq).ToArray());



                // Previous documents come only from invoices with a non-empty previous document
                // type code. One entry per type code and PreviousDocumentID is kept on the
                // shipment, and an unknown type code leaves the new document unattached.
                var gaarr = d.HRAIS2H1H5Invoice.Where(x => !String.IsNullOrEmpty(x.PreviousDocumentType?.Code) && x.PreviousDocumentDate.Date == gddate).OrderBy(x => x.PreviousDocumentDate).ToArray();
                for(int z = 0; z < gaarr.Length; z++)
                {
                    var inv = gaarr[z];

                    var refnum = inv.PreviousDocumentID;

                    if (g.PreviousDocument.Where(x => x.Type.Code == inv.PreviousDocumentType.Code && x.ReferenceNumber == refnum).Count() == 0)
                    {
                        var prdoc = new HRAIS2H1H5PreviousDocument(g.Session);
                        var pdType = (RDPreviousDocumentType)prdoc.Session.FindObject(typeof(RDPreviousDocumentType), CriteriaOperator.Parse("Code=?", inv.PreviousDocumentType.Code));
                        if (pdType != null)
                        {
                            g.PreviousDocument.Add(prdoc);
                            prdoc.Type = pdType;
                            prdoc.ReferenceNumber = refnum;
                        }
                    }

                }
            }

            // Rebuilt after shipments are created and removed so that new ones are included;
            // shipments are then numbered 1, 2 and so on in ascending date order.
            var dictGStoDate = d.HRAIS2H1H5GoodsShipments.ToDictionary(x => x, x => x.AdditionalInformation.Where(y => (new String[] { "DT001", "DT002", "DT011", "DT012" }).Contains(y.Code.Code)).Select(y => DateTime.ParseExact(y.Text, "yyyyMMdd", CultureInfo.InvariantCulture)).FirstOrDefault());

            int currGSNr = 1;
            foreach (var gs in dictGStoDate.OrderBy(x => x.Value))
            {
                gs.Key.DeclarationGoodsShipmentNumber = currGSNr;
                currGSNr++;
            }

            // Shipment numbers are unique after the renumbering, so ToDictionary meets no
            // duplicate keys here.
            var dictGSbyNr = d.HRAIS2H1H5GoodsShipments.ToDictionary(x => x.DeclarationGoodsShipmentNumber, x => x);
            var dictkeys = dictGSbyNr.Keys.ToList();
            dictkeys.Sort();

            // Item numbers run on across shipments. If shipment 1 has three items and shipment 2
            // has two, shipment 2's items become "  4" and "  5". Within a shipment, items are
            // taken in order of the padded numbers genItemsShipment gave them.
            int currentGSItemNr = 1;
            foreach(var key in dictkeys)
            {
                var gs = dictGSbyNr[key];

                // ToDictionary throws ArgumentException if two items in one shipment carry the
                // same number.
                var subdict = gs.GoodsShipmentItem.ToDictionary(x => x.DeclarationGoodsItemNumber, x => x);
                var subdictKeys = subdict.Keys.ToList();
                subdictKeys.Sort();

                foreach (var sdk in subdictKeys)
                {
                    subdict[sdk].DeclarationGoodsItemNumber = String.Format("{0,3}", currentGSItemNr);
                    currentGSItemNr += 1;
                }
            }

            // Packaging is rewritten only after the cross-shipment numbering is final.
            foreach(var gs in d.Packaging)
            {
                d.WritePackage_Multi(gs);
            }
            d.DeleteObsoletePackages_Multi();


            d.SkipUpdateTotals = false;
            d.UpdateTotals();
        }


        /// <summary>
        /// Uses the same matching and summing as the single-shipment path, scoped to shipment g and
        /// the invoices passed in. Lines are visited in Seq/Nr order, every used item is moved into
        /// g, totals are kept per shipment, and an invoice flag can force proof of origin onto all
        /// items.
        /// </summary>
        private static void genItemsShipment(HRAIS2H1H5Header d, HRAIS2H1H5GoodsShipment g, HRAIS2H1H5Invoice[] invarr)
        {

            int GoodsItemNumber = 1;

            //-- create new items and packaging

            var currentGsi = g.GoodsShipmentItem;
            var usedgsi = new List<HRAIS2H1H5GoodsShipmentItem>();
            var resultGsi = new Dictionary<HRAIS2H1H5InvoiceItem, HRAIS2H1H5GoodsShipmentItem>();
            var ownedGsi = new List<HRAIS2H1H5GoodsShipmentItem>();

            // The sort key pads Seq to four digits and Nr to five, so Seq 3 and Nr 12 give
            // "000300012". String order equals numeric order only while Seq stays below 10000 and
            // Nr below 100000.
            foreach (var item in invarr.SelectMany(x => x.InvoiceLine).OrderBy(x => string.Format("{0:D4}{1:D5}",x.Invoice.Seq, x.Nr)))
            {
                if (item.OwnItem)
                {
                    ownedGsi.Add(item.GoodsShipmentItem);
                }
            }

            foreach (var item in invarr.SelectMany(x => x.InvoiceLine).OrderBy(x => string.Format("{0:D4}{1:D5}", x.Invoice.Seq, x.Nr)))
            {

                var src = new gsicomp(item.Preference, item.CountryOfOrigin, item.CountryOfPreferentialOrigin,
                    item.CommodityCode, item.TARICAddCode1, item.TARICAddCode2, item.NatAddCode1, item.NatAddCode2, item.QuotaOrderNumber, item.MeursingCode);

                if (item.GoodsShipmentItem == null || !src.IsEqual(item.GoodsShipmentItem))
                {
                    HRAIS2H1H5GoodsShipmentItem gsi = null;

                    if (item.OwnItem)
                    {
                        if (item.GoodsShipmentItem != null && ownedGsi.Contains(item.GoodsShipmentItem))
                        {
                            gsi = item.GoodsShipmentItem;
                        }
                    }
                    else
                    {
                        // Only items already in g are candidates, so lines of different dates
                        // never share an item through matching.
                        gsi = currentGsi.Where(x => src.IsEqual(x)).FirstOrDefault();
                    }

                    if (gsi == null)
                    {
                        gsi = src.FillAndReturnGsi(new HRAIS2H1H5GoodsShipmentItem(g.Session));
                        // New items are added to g's own collection, so they become candidates for
                        // later lines of the same shipment.
                        g.GoodsShipmentItem.Add(gsi);

                        if (gsi.GoodsShipment == null)
                        {
                            gsi.GoodsShipment = g;
                        }
                        if (gsi.HRAIS2H1H5Header == null)
                        {
                            gsi.HRAIS2H1H5Header = d;
                        }

                        if (item.OwnItem)
                        {
                            ownedGsi.Add(gsi);
                        }
                    }
                    resultGsi.Add(item, gsi);
                }
                else
                {
                    // A line whose item still matches keeps it, even when that item sits in
                    // another shipment; the reset loop below then moves it into g.
                    resultGsi.Add(item, item.GoodsShipmentItem);
                }
            }



            // invarr is never empty when called from genItemsMultiShipment. Items no line uses are
            // removed from g, and they lose their header link rather than their shipment link.
            if (invarr.Length > 0)
            {
                usedgsi = resultGsi.Select(x => x.Value).Distinct().ToList();
                foreach (var x in g.GoodsShipmentItem.Where(x => !usedgsi.Contains(x)).ToList())
                {
                    if (g.GoodsShipmentItem.Remove(x))
                    {
                        x.HRAIS2H1H5Header = null;
                    }
                }
            }


            foreach (var gsiRes in resultGsi)
            {
                gsiRes.Key.GoodsShipmentItem = gsiRes.Value;
                gsiRes.Value.SupplementaryUnitsMeasurementUnit = gsiRes.Key.suc;
            }

            foreach (var gsi in resultGsi.Values.Distinct().ToArray())
            {
                gsi.GrossMass = 0;
                gsi.NetMass = 0;
                gsi.ItemAmountInvoiced = 0;
                gsi.SupplementaryUnits = 0;
                // Moves every used item into g, including an item kept from another shipment after
                // its line's date changed.
                gsi.GoodsShipment = g;
            }


            foreach (var resgsipair in resultGsi)
            {
                resgsipair.Value.GrossMass += resgsipair.Key.GrossMass;
                resgsipair.Value.NetMass += resgsipair.Key.NetMass;
                resgsipair.Value.ItemAmountInvoiced += resgsipair.Key.TaxExclusiveAmount;
                resgsipair.Value.SupplementaryUnits += resgsipair.Key.QuantityInSU;
            }

            // The shipment total is the sum over all of g's items that remain after pruning.
            g.TotalAmountInvoiced = g.GoodsShipmentItem.Sum(v => v.ItemAmountInvoiced);


            // == invoice reference
            foreach (var resgsi in resultGsi)
            {
                var inv = resgsi.Key.Invoice;
                var refnum = inv.ID + "/" + inv.IssueDate.ToString("dd.MM.yyyy");

                if (resgsi.Value.SupportingDocument.Where(x => x.Type.Code == inv.DocumentType.Code && x.ReferenceNumber == refnum).Count() == 0)
                {
                    var docref = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(resgsi.Value.Session);
                    var cps = (RDSupportingDocumentType)docref.Session.FindObject(typeof(RDSupportingDocumentType), CriteriaOperator.Parse("Code=?", inv.DocumentType.Code));
                    if (cps != null)
                    {
                        resgsi.Value.SupportingDocument.Add(docref);
                        docref.Type = cps;
                        docref.ReferenceNumber = refnum;
                    }
                    // The new document is saved whether or not a matching type was found and it
                    // was attached.
                    docref.Save();
                }

                string pref = resgsi.Key.Preference == null ? "" : resgsi.Key.Preference.Code;

                if (inv.ProofOfOriginDocumentType != null)
                {
                    // Unlike the single-shipment path, ProofOfOriginOnAllItems attaches proof of
                    // origin to every item regardless of its preference code.
                    if (inv.ProofOfOriginOnAllItems || (!String.IsNullOrWhiteSpace(pref) && !pref.Trim().StartsWith("1")))
                    {
                        if (resgsi.Value.SupportingDocument.Where(x => x.Type.Code == inv.ProofOfOriginDocumentType.Code && x.ReferenceNumber == inv.ProofOfOriginID).Count() == 0)
                        {
                            var docref = new HRAIS2H1H5GoodsShipmentItemSupportingDocument(resgsi.Value.Session);
                            var cps = (RDSupportingDocumentType)docref.Session.FindObject(typeof(RDSupportingDocumentType), CriteriaOperator.Parse("Code=?", inv.ProofOfOriginDocumentType.Code));
                            if (cps != null)
                            {
                                resgsi.Value.SupportingDocument.Add(docref);
                                docref.Type = cps;
                                docref.ReferenceNumber = inv.ProofOfOriginID;
                            }
                        }
                    }
                }
            }



            var descs = new Dictionary<HRAIS2H1H5GoodsShipmentItem, List<string>>();

            foreach (var resgsi in resultGsi)
            {
                if (!descs.ContainsKey(resgsi.Value))
                {
                    descs.Add(resgsi.Value, new List<string>());
                }

                var desc = resgsi.Key.Description.Trim();
                if (!descs[resgsi.Value].Contains(desc))
                {
                    descs[resgsi.Value].Add(desc);
                }
            }

            foreach (var desc in descs)
            {
                desc.Key.DescriptionOfGoods = String.Join(", ", desc.Value);
            }



            //-- assign goods item numbers

            GoodsItemNumber = 1;
            // Items are numbered by the Seq/Nr key of their first linked invoice item, starting
            // again at 1 for each shipment. This relies on every remaining item having at least
            // one entry in InvoiceItems, and genItemsMultiShipment replaces these numbers later
            // with continuous ones.
            foreach (var gsi in g.GoodsShipmentItem.OrderBy(x => string.Format("{0:D4}{1:D5}", x.InvoiceItems[0].Invoice.Seq, x.InvoiceItems[0].Nr)))
            {
                gsi.DeclarationGoodsItemNumber = String.Format("{0,3}", GoodsItemNumber);
                GoodsItemNumber += 1;
            }

            // == Save the objects==
            foreach (var item in g.GoodsShipmentItem)
            {
                // Items are saved before the shipment so that all of the shipment's children carry
                // their final values.
                item.Save();
            }
            g.Save();
        }



        /// <summary>
        /// A value-type key holding the attributes that decide whether invoice lines share a goods
        /// shipment item. IsEqual tests it against an existing item, and FillAndReturnGsi copies it
        /// onto a new one.
        /// </summary>
        private struct gsicomp
        {
            private RDPreference pref;
            private Country ctyorig;
            private Country ctypreforig;
            private TARICGoodsNomenclature gdnomecode;

            private String QuotaOrderNumber;
            private String MeursingCode;
            private RDNationalAdditionalCode NatAddCode1;
            private RDNationalAdditionalCode NatAddCode2;
            private TARICAdditionalCode TARICAddCode1;
            private TARICAdditionalCode TARICAddCode2;
            /// <summary>
            /// Sets the fields it is not given to null, because a struct constructor must assign
            /// every field.
            /// </summary>
            public gsicomp(RDPreference preference, Country ctyorig, Country ctypreforig, TARICGoodsNomenclature gdnomecode)
            {
                this.pref = preference;
                this.ctyorig = ctyorig;
                this.ctypreforig = ctypreforig;
                this.gdnomecode = gdnomecode;
                this.TARICAddCode1 = null;
                this.TARICAddCode2 = null;
                this.NatAddCode1 = null;
                this.NatAddCode2 = null;

                this.QuotaOrderNumber = null;
                this.MeursingCode = null;
            }
            /// <summary>
            /// Chains to the four-field constructor and then assigns all ten fields from its
            /// arguments.
            /// </summary>
            public gsicomp(RDPreference preference, Country ctyorig, Country ctypreforig, TARICGoodsNomenclature gdnomecode, TARICAdditionalCode tARICAddCode1, TARICAdditionalCode tARICAddCode2, RDNationalAdditionalCode natAddCode1, RDNationalAdditionalCode natAddCode2, String quotaOrderNumber, String meursingCode) : this(preference, ctyorig, ctypreforig, gdnomecode)
            {
                this.pref = preference;
                this.ctyorig = ctyorig;
                this.ctypreforig = ctypreforig;
                this.gdnomecode = gdnomecode;
                this.TARICAddCode1 = tARICAddCode1;
                this.TARICAddCode2 = tARICAddCode2;
                this.NatAddCode1 = natAddCode1;
                this.NatAddCode2 = natAddCode2;
                this.QuotaOrderNumber = quotaOrderNumber;
                this.MeursingCode = meursingCode;
            }

            /// <summary>
            /// A null key field matches anything, while a set field requires an equal non-null
            /// value on the item. For the quota, blank on both sides matches; otherwise the item's
            /// quota must be non-blank and equal. Additional codes are compared by position: the
            /// first key code against the item's first entry and the second against its second.
            /// </summary>
            public Boolean IsEqual(HRAIS2H1H5GoodsShipmentItem gsi)
            {
                // Missing list entries become null, so a key code set in a position the item lacks
                // fails the match.
                var tmpNatAddCode1 = gsi.NationalAdditionalCode.Count() > 0 ? gsi.NationalAdditionalCode[0].Code : null;
                var tmpNatAddCode2 = gsi.NationalAdditionalCode.Count() > 1 ? gsi.NationalAdditionalCode[1].Code : null;
                var tmpTaricAddCode1 = gsi.TARICAdditionalCode.Count() > 0 ? gsi.TARICAdditionalCode[0].Code : null; ;
                var tmpTaricAddCode2 = gsi.TARICAdditionalCode.Count() > 1 ? gsi.TARICAdditionalCode[1].Code : null; ;

                if (pref == null || (gsi.Preference != null && pref == gsi.Preference))
                {
                    if (ctyorig == null || (gsi.CountryOfOrigin != null && ctyorig == gsi.CountryOfOrigin))
                    {
                        if (ctypreforig == null || (gsi.CountryOfPreferentialOrigin != null && ctypreforig == gsi.CountryOfPreferentialOrigin))
                        {
                            if (gdnomecode == null || (gsi.CommodityCode != null && gdnomecode == gsi.CommodityCode))
                            {
                                if ((String.IsNullOrWhiteSpace(QuotaOrderNumber) && String.IsNullOrWhiteSpace(gsi.QuotaOrderNumber)) || (!String.IsNullOrWhiteSpace(gsi.QuotaOrderNumber) && this.QuotaOrderNumber == gsi.QuotaOrderNumber))
                                {
                                    if (this.TARICAddCode1 == null || (tmpTaricAddCode1 != null && TARICAddCode1 == tmpTaricAddCode1))
                                    {
                                        if (this.TARICAddCode2 == null || (tmpTaricAddCode2 != null && TARICAddCode2 == tmpTaricAddCode2))
                                        {
                                            if (this.NatAddCode1 == null || (tmpNatAddCode1 != null && NatAddCode1 == tmpNatAddCode1))
                                            {
                                                if (this.NatAddCode2 == null || (tmpNatAddCode2 != null && this.NatAddCode2 == tmpNatAddCode2))
                                                {
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                return false;
            }

            /// <summary>
            /// Copies only non-null or non-blank key values, so it never clears a value the item
            /// already holds. Each additional code is appended only when the item's list does not
            /// already contain it at any position.
            /// </summary>
            public HRAIS2H1H5GoodsShipmentItem FillAndReturnGsi(HRAIS2H1H5GoodsShipmentItem gsi)
            {

                var _NatAddCode1 = this.NatAddCode1;
                var _NatAddCode2 = this.NatAddCode2;
                var _TARICAddCode1 = this.TARICAddCode1;
                var _TARICAddCode2 = this.TARICAddCode2;

                if (pref != null)
                {
                    gsi.Preference = pref;
                }
                if (ctyorig != null)
                {
                    gsi.CountryOfOrigin = ctyorig;
                }
                if (ctypreforig != null)
                {
                    gsi.CountryOfPreferentialOrigin = ctypreforig;
                }
                if (gdnomecode != null)
                {
                    gsi.CommodityCode = gdnomecode;
                }
                if (!String.IsNullOrWhiteSpace(QuotaOrderNumber))
                {
                    gsi.QuotaOrderNumber = QuotaOrderNumber;
                }
                if(_TARICAddCode1!=null)
                {
                    if(gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode1).Count() == 0)
                    {
                        var ncditem = new HRAIS2H1H5TARICAdditionalCode(gsi.Session);
                        ncditem.Code = _TARICAddCode1;
                        gsi.TARICAdditionalCode.Add(ncditem);
                    }
                }
                if (_TARICAddCode2 != null)
                {
                    if (gsi.TARICAdditionalCode.Select(x => x.Code).Where(s => s == _TARICAddCode2).Count() == 0)
                    {
                        var ncditem = new HRAIS2H1H5TARICAdditionalCode(gsi.Session);
                        ncditem.Code = _TARICAddCode2;
                        gsi.TARICAdditionalCode.Add(ncditem);
                    }
                }
                if (_NatAddCode1 != null)
                {
                    if (gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode1).Count() == 0)
                    {
                        var ncditem = new HRAIS2H1H5NationalAdditionalCode(gsi.Session);
                        ncditem.Code = _NatAddCode1;
                        gsi.NationalAdditionalCode.Add(ncditem);
                    }
                }
                if (_NatAddCode2 != null)
                {
                    if (gsi.NationalAdditionalCode.Select(x => x.Code).Where(s => s == _NatAddCode2).Count() == 0)
                    {
                        var ncditem = new HRAIS2H1H5NationalAdditionalCode(gsi.Session);
                        ncditem.Code = _NatAddCode2;
                        gsi.NationalAdditionalCode.Add(ncditem);
                    }
                }


                return gsi;
            }
        }




    }
}

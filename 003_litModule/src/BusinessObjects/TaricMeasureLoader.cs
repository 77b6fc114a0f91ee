/*
 * Looks up TARIC measures for a goods code, a geographical area and a preference code that are in
 * force on one date, then shapes them into flat view records or into a parent/child node list for
 * display. CreateTARICMeasureList builds one DevExpress criteria tree from the inputs, loads
 * matching TARICMeasure rows and parses their embedded tag text into lists. It also marks each
 * measure applicable or not and writes the sorted result to an XML file.
 * CreateTARICMeasureViewNodeList runs that query and feeds the result to BuildNodeTree. Lookup
 * tables, such as area memberships, type descriptions, conditions and certificates, sit in static
 * dictionaries, so every instance shares them and each is loaded on first use.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl.Xpo;
using DevExpress.Xpo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Kept out of the XPO database; callers set the public input fields or pass values to the
    /// overloads, and the instance only reads through whichever data source the constructor
    /// received.
    /// </summary>
    [NonPersistent]
    public class TaricMeasureLoader
    {
        /// <summary>
        /// Goods code input; it is padded with zeros to ten characters before querying, so "1234"
        /// is searched as "1234000000".
        /// </summary>
        public string gnc;
        public string cty;
        public string pref;
        public string quota;

        public string mrs;

        /// <summary>
        /// Direction used by the parameterless overloads to choose which measure type list
        /// restricts the query.
        /// </summary>
        public TradeDirection tmc;

        public List<string> taraddcod;
        public List<string> nataddcod;
        public List<string> cert;
        /// <summary>
        /// Validity date; a measure qualifies when it starts on or before this day.
        /// </summary>
        public DateTime vsd;
        /// <summary>
        /// Overwritten with vsd on each uncached query, so the "ved" criterion compares against the
        /// same day as the "vsd" criterion.
        /// </summary>
        public DateTime ved;
        public bool isSelected;
        /// <summary>
        /// When true, the query also requires the measure type to be among the control types, so
        /// only the overlap of both type lists is returned.
        /// </summary>
        public bool OnlyControlMeasures;
        /// <summary>
        /// Session and objectSpace are alternative sources; the collection and find helpers use
        /// Session first, then objectSpace, and return null or default when neither is set.
        /// </summary>
        private Session Session;
        private IObjectSpace objectSpace;

        public TaricMeasureLoader(IObjectSpace objectSpace)
        {
            this.objectSpace = objectSpace;
        }

        public TaricMeasureLoader(Session Session)
        {
            this.Session = Session;
        }

        /// <summary>
        /// With no data source, the collection helpers return null, so the type list helpers yield
        /// empty lists.
        /// </summary>
        public TaricMeasureLoader()
        {
        }

        /// <summary>
        /// Uses the instance fields as inputs; the measures come back as a tree instead of a flat
        /// list.
        /// </summary>
        public List<TARICMeasureViewNode> CreateTARICMeasureViewNodeList()
        {
            return CreateTARICMeasureViewNodeList(this.tmc, this.gnc, this.cty, this.pref, this.vsd);
        }

        /// <summary>
        /// Both steps share the measure cache, so a repeated query with the same key rebuilds only
        /// the nodes, not the database read.
        /// </summary>
        public List<TARICMeasureViewNode> CreateTARICMeasureViewNodeList(
            TradeDirection tmc,
            string gnc, string cty,
            string pref,
            DateTime vsd)
        {
            List<TARICMeasureView> tmv = CreateTARICMeasureList(tmc, gnc, cty, pref, vsd);
            return BuildNodeTree(tmv);
        }


        public List<TARICMeasureView> CreateTARICMeasureList()
        {
            return CreateTARICMeasureList(this.tmc, this.gnc, this.cty, this.pref, this.vsd);
        }


        /// <summary>
        /// Builds the criteria, reads the measures, converts each one to a TARICMeasureView and
        /// returns them sorted by goods code. The result is cached and saved as XML; when gnc, cty
        /// and pref are all blank, it returns an empty list without querying.
        /// </summary>
        public List<TARICMeasureView> CreateTARICMeasureList(
            TradeDirection tmc,
            string gnc, string cty,
            string pref,
            DateTime vsd)
        {
            // The key joins every input that changes the result, including the date as yyyyMMdd
            // and the control-only flag, but not the data source, so instances on different
            // sources share cached results.
            string key = $"{tmc}{gnc}{cty}{pref}{vsd.Date:yyyyMMdd}{OnlyControlMeasures}";

            // The key is built first but this early return stores nothing in the cache.
            if (string.IsNullOrWhiteSpace(gnc) && string.IsNullOrWhiteSpace(cty) && string.IsNullOrWhiteSpace(pref)) return new List<TARICMeasureView>();

            // The cache holds at most one entry, because it is replaced further down, so only an
            // exact repeat of the latest query is a hit.
            if (cacheTARICMeasureView.ContainsKey(key))
            {
                return cacheTARICMeasureView[key];
            }

            // ved is set before the criteria are built because the end-date condition below reads
            // the field, not a parameter.
            ved = vsd;


            CriteriaOperatorCollection coc = new CriteriaOperatorCollection();
            // The goods code matches itself and each parent level; for "1234567890" the list is
            // 1234567890, 1234567800, 1234560000, 1234000000 and 1200000000.
            if (!string.IsNullOrWhiteSpace(gnc)) coc.Add(new InOperator("gnc", GetGncTree(gnc.PadRight(10, '0'))));

            // The area filter accepts the given code plus every area that GetGeoZones lists for
            // it.
            if (!string.IsNullOrWhiteSpace(cty)) coc.Add(new InOperator("ga", GetGeoZones(cty)));

            // The type list is chosen by direction; any value other than Import or Export gets the
            // full list.
            switch (tmc)
            {
                case TradeDirection.Import:
                    coc.Add(new InOperator("mt", GetImportMeasureTypes()));
                    break;
                case TradeDirection.Export:
                    coc.Add(new InOperator("mt", GetExportMeasureTypes()));
                    break;
                case TradeDirection.Both:
                    coc.Add(new InOperator("mt", GetAllMeasureTypes()));
                    break;
                default:
                    coc.Add(new InOperator("mt", GetAllMeasureTypes()));
                    break;
            }

            // This adds a second "mt" condition, and all conditions are ANDed, so a type must
            // appear in both lists.
            if (OnlyControlMeasures)
            {
                coc.Add(new InOperator("mt", GetControlMeasureTypes()));
            }

            // Start date must be on or before vsd.
            coc.Add(new BinaryOperator("vsd", vsd, BinaryOperatorType.LessOrEqual));

            // End date must be on or after the date, or absent; a measure with no end date stays
            // open.
            CriteriaOperator co = new BinaryOperator("ved", this.ved, BinaryOperatorType.GreaterOrEqual);
            CriteriaOperator co2 = new NullOperator("ved");
            CriteriaOperator co4 = GroupOperator.Combine(GroupOperatorType.Or, new CriteriaOperatorCollection() { co, co2 });

            coc.Add(co4);

            CriteriaOperator co3 = GroupOperator.Combine(GroupOperatorType.And, coc);

            // The ANDed tree is handed to whichever data source the instance holds.
            IList TARICMeasureList = CreateCollection<TARICMeasure>(co3);

            // IsApplicable reads the pref field, so the parameter is put there for the loop and
            // the field's earlier value is restored afterwards.
            string fieldPref = this.pref;
            this.pref = pref;

            List<TARICMeasureView> ltmv = new List<TARICMeasureView>();
            foreach (TARICMeasure item in TARICMeasureList)
            {
                // Drops a measure whose excluded-area list contains the requested cty; the list is
                // parsed again for the view record.
                if (!CreateEgasList(item.egas).Contains(cty))
                {
                    ltmv.Add(new TARICMeasureView(item.SID, item.mt, item.ga, item.gnc, CreateEgasList(item.egas),
                        item.act, item.ac,
                        CreateQuotaObject(item.on), item.vsd, item.ved,
                        CreateMcdsList(item.mcds), CreateMcpsList(item.mcps), CreateFnasList(item.fnas), IsApplicable(item.mt)));
                }
            }

            this.pref = fieldPref;

            // A fresh dictionary replaces the static cache, discarding all earlier keys before the
            // new result is added.
            cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();

            // Ordering by goods code puts the measures for each level of the goods tree together.
            List<TARICMeasureView> result = ltmv.OrderBy(x => x.gnc).ToList();

            cacheTARICMeasureView.Add(key, result);

            // Saving is best effort: any exception while serializing or writing is swallowed and
            // the result is still returned.
            try
            {
                TARICMeasureXML tmt = new TARICMeasureXML();
                tmt.tm = result;

                // The file name uses the parameters but not the date, so a query for another date
                // with the same inputs overwrites the same file.
                string filename = $"{tmc}{gnc}{cty}{pref}";

                System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(tmt.GetType());
                using (System.IO.StreamWriter writer = new System.IO.StreamWriter(string.Format("TaricMeasure{0}.xml", filename)))
                {
                    x.Serialize(writer, tmt);
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// A null or empty value gives null, which later tells AddMeasureNode to add no node for
        /// it.
        /// </summary>
        private on CreateQuotaObject(string on)
        {
            if (!string.IsNullOrEmpty(on))
            {
                return new on(on);
            }
            return null;
        }

        /// <summary>
        /// Decides whether a measure type counts under the current pref. "POP" never counts, every
        /// type counts when pref is blank, and types outside the listed set always count. A listed
        /// type counts only for its paired pref, except 552, 695 and 696, which count for any pref.
        /// </summary>
        private bool IsApplicable(string mt)
        {
            if (mt == "POP")
            {
                return false;
            }

            // Checked after "POP" so that "POP" is false even when pref is blank.
            if (string.IsNullOrWhiteSpace(pref)) return true;

            // Only the types in this set are checked against pref below; for example mt "400"
            // returns true here whatever pref is.
            if (!(new string[] { "103", "105", "106", "112", "115", "119", "122", "123", "141", "142", "143", "144", "145", "146", "147", "552", "695", "696" }.Contains(mt))) return true;


            // Each block pairs one pref with one type; pref "200" with mt "142" returns true,
            // while pref "200" with mt "103" falls through to false.
            if (pref == "100")
            {
                if (mt == "103")
                {
                    return true;
                }
            }
            if (pref == "123")
            {
                if (mt == "105")
                {
                    return true;
                }
            }
            if (pref == "400")
            {
                if (mt == "106")
                {
                    return true;
                }
            }
            if (pref == "110")
            {
                if (mt == "112")
                {
                    return true;
                }
            }
            if (pref == "115")
            {
                if (mt == "115")
                {
                    return true;
                }
            }
            if (pref == "119")
            {
                if (mt == "119")
                {
                    return true;
                }
            }
            if (pref == "120")
            {
                if (mt == "122")
                {
                    return true;
                }
            }
            if (pref == "123")
            {
                if (mt == "123")
                {
                    return true;
                }
            }
            if (pref == "310")
            {
                if (mt == "141")
                {
                    return true;
                }
            }
            if (pref == "200")
            {
                if (mt == "142")
                {
                    return true;
                }
            }
            if (pref == "300")
            {
                if (mt == "142")
                {
                    return true;
                }
            }
            if (pref == "320")
            {
                if (mt == "143")
                {
                    return true;
                }
            }
            if (pref == "340")
            {
                if (mt == "145")
                {
                    return true;
                }
            }
            if (pref == "323")
            {
                if (mt == "146")
                {
                    return true;
                }
            }
            if (pref == "420")
            {
                if (mt == "147")
                {
                    return true;
                }
            }
            // These three types pass for any non-blank pref that reached this point.
            if ((new string[] { "552", "695", "696" }.Contains(mt)))
            {
                return true;
            }

            // Listed types with no matching pair, such as "144" under any pref, end here as not
            // applicable.
            return false;
        }
        /// <summary>
        /// Each measure becomes a root node whose children are its quota, components and condition
        /// groups. Ids increase by one across the whole list, so they are unique in the result.
        /// </summary>
        private List<TARICMeasureViewNode> BuildNodeTree(List<TARICMeasureView> tmv)
        {
            List<TARICMeasureViewNode> nodelist = new List<TARICMeasureViewNode>();

            // AddMeasureNode increments before use, so the first node id is 2; parent id 0 marks a
            // root.
            int nodeId = 1;
            int parentNodeId = 0;
            foreach (TARICMeasureView item in tmv)
            {
                AddMeasureNode(item, ref nodeId, parentNodeId, ref nodelist);
            }
            return nodelist;
        }

        /// <summary>
        /// nodeId is shared by reference so every node added anywhere gets the next number;
        /// parentNodeId is a copy, so reassigning it here only affects this measure's children.
        /// </summary>
        private void AddMeasureNode(TARICMeasureView mea, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string s = "";
            // The text starts with the type description, adds the additional code when present,
            // then the area, excluded areas and period.
            nodeId++;
            s = $"{GetMeasureTypeText(mea.mt)}";
            if (!string.IsNullOrWhiteSpace(mea.act))
            {
                s += $" {mea.act}{mea.ac}";
            }
            s += $" Vrijedi za: {mea.ga}";
            if ((mea.egas).Count > 0)
            {
                s += $" {"ex."}({string.Join(",", mea.egas)})";
            }

            // An end date equal to DateTime.MinValue is shown as nothing after the dash, leaving
            // the period open.
            s += $" Period {mea.vsd.Date:dd.MM.yyyy}-{(mea.ved.Date == DateTime.MinValue ? "" : mea.ved.Date.ToString("dd.MM.yyyy"))}";

            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, mea, mea.applicable));

            // From here on the measure node is the parent for the quota, components and
            // condition-group nodes.
            parentNodeId = nodeId;

            if (mea.on != null)
            {
                AddQuotaNumberNode(mea.on, ref nodeId, parentNodeId, ref nodelist);
            }

            if (mea.mcps != null)
            {
                AddMeasureComponentsNode(mea.mcps, ref nodeId, parentNodeId, ref nodelist);
            }

            // Conditions are grouped by their "cd" code. Each group gets a header node, and its
            // mcd entries become that header's children, keeping their order.
            if (mea.mcds != null)
            {
                // Only each group's Key is read; cditem's "ac" elements are not used.
                var cds = mea.mcds.GroupBy(m => m.cd, m => m.ac);
                foreach (var cditem in cds)
                {
                    nodeId++;
                    s = $"{GetConditionText(cditem.Key)}";
                    nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, null, true));
                    int cdNodeId = nodeId;

                    var cdss = mea.mcds.Where(x => x.cd == cditem.Key);
                    foreach (var item in cdss)
                    {
                        AddMeasureConditionNode(item, ref nodeId, cdNodeId, ref nodelist);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one child node under the measure showing the quota number, with the on object
        /// attached to the node.
        /// </summary>
        private void AddQuotaNumberNode(on on, ref int nodeId, int meaNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            nodeId++;
            string s = "Broj kvote: " + on.QuotaNumber;
            nodelist.Add(new TARICMeasureViewNode(nodeId, meaNodeId, s, false, on, true));
        }

        /// <summary>
        /// Returns the condition text as "code description" from the static cache. On a miss, every
        /// TARICMeasureCondition is loaded into it; if the key still is not there, the key itself
        /// is returned.
        /// </summary>
        private object GetConditionText(string key)
        {
            if (cacheTARICMeasureCondition.ContainsKey(key))
            {
                return cacheTARICMeasureCondition[key];
            }

            IList list = CreateCollection<TARICMeasureCondition>();

            foreach (TARICMeasureCondition item in list)
            {
                if (!cacheTARICMeasureCondition.ContainsKey(item.Code.Trim()))
                {
                    cacheTARICMeasureCondition.Add(item.Code.Trim(), $"{item.Code.Trim()} {item.Description.Trim()}");
                }
            }

            // A key missing from the table triggers a full reload each time it is asked for, since
            // only found codes are cached.
            return cacheTARICMeasureCondition.ContainsKey(key) ? cacheTARICMeasureCondition[key] : key;
        }


        /// <summary>
        /// Session takes priority over objectSpace; with neither set the result is null.
        /// </summary>
        private IList CreateCollection<T>()
        {
            IList result;

            // Same priority as the unfiltered overload; the criteria are passed through unchanged.
            if (Session != null)
            {
                result = new XPCollection<T>(Session);
            }
            else if (objectSpace != null)
            {
                result = objectSpace.CreateCollection(typeof(T));
            }
            else
            {
                result = null;
            }

            return result;
        }

        private IList CreateCollection<T>(CriteriaOperator criteria)
        {
            IList result;

            if (this.Session != null)
            {
                result = new XPCollection<T>(this.Session, criteria);
            }
            else if (this.objectSpace != null)
            {
                result = this.objectSpace.CreateCollection(typeof(T), criteria);
            }
            else
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Returns the first object matching the criteria from Session, else from objectSpace, else
        /// default(T), which is null for class types.
        /// </summary>
        private T FindObject<T>(CriteriaOperator criteria)
        {
            T result;
            if (this.Session != null)
            {
                result = this.Session.FindObject<T>(criteria);
            }
            else
            {
                if (this.objectSpace != null)
                {
                    result = this.objectSpace.FindObject<T>(criteria);
                }
                else
                {
                    result = default(T);
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same load-all-then-cache pattern as GetConditionText: a miss loads every
        /// TARICMeasureType, with ids trimmed before caching.
        /// </summary>
        private string GetMeasureTypeText(string key)
        {
            if (cacheTARICMeasureTypeDescription.ContainsKey(key))
            {
                return cacheTARICMeasureTypeDescription[key];
            }

            IList list = CreateCollection<TARICMeasureType>();

            foreach (TARICMeasureType item in list)
            {

                if (!cacheTARICMeasureTypeDescription.ContainsKey(item.id.Trim()))
                {
                    cacheTARICMeasureTypeDescription.Add(item.id.Trim(), $"{item.id.Trim()} {item.Description.Trim()}");
                }
            }

            // A type id absent from the table comes back as the bare key, so the node still shows
            // something.
            if (!cacheTARICMeasureTypeDescription.ContainsKey(key))
            {
                return key;
            }

            return cacheTARICMeasureTypeDescription[key];
        }

        /// <summary>
        /// Adds a node with the condition's "csn" and certificate text, then one child per mccs
        /// entry under it.
        /// </summary>
        private void AddMeasureConditionNode(mcd mcd, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string s = "";
            nodeId++;
            s = $"{mcd.csn} {GetMeasureConditionCertificateText(mcd.cct, mcd.cc)}";
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, mcd, true));
            int mcdNodeId = nodeId;

            foreach (mccs item in mcd.mccs)
            {
                AddMCCSNode(item, ref nodeId, mcdNodeId, ref nodelist);
            }
        }

        /// <summary>
        /// Each mccs node shows its component's amount followed by "%", whatever its unit fields
        /// hold.
        /// </summary>
        private void AddMCCSNode(mccs item, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            // The "0.##" format keeps at most two decimals: 12.50 shows as "12.5" and 3 as "3".
            string s = $"{item.mcp.da:0.##}{"%"}";
            nodeId++;
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, item, true));
        }
        /// <summary>
        /// Returns "" when either part is blank. Otherwise the text comes from cct+cc looked up
        /// against trimmed certificate codes, loading all TARICCertificate rows on a miss and
        /// falling back to the joined key.
        /// </summary>
        private string GetMeasureConditionCertificateText(string cct, string cc)
        {
            if (string.IsNullOrWhiteSpace(cct) || string.IsNullOrWhiteSpace(cc))
            {
                return "";
            }

            // For cct "X" and cc "123" the key is "X123", and it must equal a trimmed
            // TARICCertificate.Code to find a description.
            string key = cct + cc;

            if (cacheTARICCertificate.ContainsKey(key))
            {
                return cacheTARICCertificate[key];
            }

            IList list = CreateCollection<TARICCertificate>();
            foreach (TARICCertificate item in list)
            {
                if (!cacheTARICCertificate.ContainsKey(item.Code.Trim()))
                {
                    cacheTARICCertificate.Add(item.Code.Trim(), $"{item.Code.Trim()} {item.Description.Trim()}");
                }
            }

            if (!cacheTARICCertificate.ContainsKey(key))
            {
                return key;
            }

            return cacheTARICCertificate[key];

        }

        /// <summary>
        /// Formats one component as amount plus either "%" (blank mouc) or " mouc/meuc".
        /// </summary>
        private static void AddMeasureComponentsNode(mcp mcp, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string s = "";
            string meuc = string.IsNullOrWhiteSpace(mcp.mouc) ? $"{"%"}" : $" {mcp.mouc}/{mcp.meuc}";
            nodeId++;
            s = $"{mcp.da:0.##}{meuc}";
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, mcp, true));
        }

        /// <summary>
        /// Joins all components into one line. Each entry contributes its amount and unit, and
        /// "dei" decides what goes before it. For dei "01" amount 12.5 with blank units, then dei
        /// "04" amount 3 with mouc "AAA" and meuc "BBB", the result is "12.5 % + 3 AAA/BBB".
        /// </summary>
        public static string GetMeasureComponentsTxt(List<mcp> mcps)
        {
            if (mcps == null)
            {
                return "";
            }

            StringBuilder sb = new StringBuilder();
            List<string> cntrs = new List<string>();
            string meuc;
            foreach (mcp mcp in mcps)
            {
                // Unit rules: with blank meuc the unit is mouc or "%"; otherwise meuc and meuqc
                // are joined after "%" or after "mouc/".
                if (string.IsNullOrWhiteSpace(mcp.meuc))
                {
                    meuc = $" {(string.IsNullOrWhiteSpace(mcp.mouc) ? "%" : mcp.mouc)}";
                }
                else
                {
                    if (string.IsNullOrWhiteSpace(mcp.mouc))
                    {
                        meuc = $" {"%"} {mcp.meuc + mcp.meuqc}";
                    }
                    else
                    {
                        meuc = $" {mcp.mouc}/{mcp.meuc + mcp.meuqc}";
                    }
                }

                // "04" puts " + " before the amount, "15" puts " MIN ", "01" adds nothing, and any
                // other code is shown between dashes so it stays visible.
                switch (mcp.dei)
                {
                    case "04":
                        sb.Append(" + ");
                        break;
                    case "15":
                        sb.Append(" MIN ");
                        break;
                    case "01":
                        break;
                    default:
                        sb.Append($" --{mcp.dei}-- ");
                        break;
                }


                sb.Append($"{mcp.da:0.##}{meuc}");
            }
            return sb.ToString();
        }

        /// <summary>
        /// All components of a measure go into one node whose text comes from
        /// GetMeasureComponentsTxt, and the list itself is attached.
        /// </summary>
        private static void AddMeasureComponentsNode(List<mcp> mcps, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string s = "";
            nodeId++;
            s = GetMeasureComponentsTxt(mcps);
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, s, false, mcps, true));
        }

        /// <summary>
        /// Returns the text between the first "&lt;tag&gt;" and the next "&lt;/tag&gt;" after it;
        /// for "&lt;da&gt;1,5&lt;/da&gt;" and tag "da" it returns "1,5".
        /// </summary>
        private string GetTagValue(string s, string tag)
        {
            string ttag = "<" + tag + ">";
            // A missing opening tag gives an empty string, which the number parsers turn into
            // zero.
            if (s.IndexOf(ttag) < 0) return "";
            int i0 = s.IndexOf(ttag) + ttag.Length;
            // The search starts after the opening tag, so the first closing tag after it ends the
            // value.
            int i1 = s.IndexOf("</" + tag + ">", i0);
            return s.Substring(i0, i1 - i0);
        }

        /// <summary>
        /// A missing tag yields "", which fails to parse and gives zero.
        /// </summary>
        private decimal GetTagValueDecimal(string s, string tag)
        {
            decimal val = 0;
            try
            {
                // A comma is swapped for a dot before parsing with the invariant culture. Text
                // that fails to parse gives zero.
                string x = GetTagValue(s, tag).Replace(',', '.');
                if (!decimal.TryParse(x, NumberStyles.Number, CultureInfo.InvariantCulture, out val))
                {
                    val = decimal.Zero;
                }
                return val;
            }
            catch (Exception)
            {
            }
            return decimal.Zero;
        }

        /// <summary>
        /// Builds the goods code plus its parent codes by zeroing the last 2, 4, 6 and 8 digits.
        /// Input not exactly ten characters long is returned alone.
        /// </summary>
        private List<string> GetGncTree(string gnc)
        {
            List<string> list = new List<string>
            {
                gnc
            };

            // Padding in the caller means shorter codes arrive at length ten; longer codes are not
            // cut and skip the loop.
            if (gnc.Length == 10)
            {
                for (int i = 1; i < 5; i++)
                {
                    // Each pass keeps 10 − 2i leading characters and appends i pairs of zeros; an
                    // already zeroed code produces duplicates, which do not change an In
                    // condition.
                    list.Add(gnc.Substring(0, 10 - i * 2) + string.Concat(Enumerable.Repeat("00", i)));
                }
            }

            return list;
        }

        /// <summary>
        /// Ids of the measure types for import. The list is cached under "Import" in the static
        /// dictionary shared with the other type lists; "POP" is left out.
        /// </summary>
        private IEnumerable GetImportMeasureTypes()
        {
            string key = $"{TradeDirection.Import}";
            if (cacheTARICMeasureType.ContainsKey(key))
            {
                return cacheTARICMeasureType[key];
            }
            else
            {
                List<string> l = new List<string>();

                // Keeps types whose tmc is not 1.
                CriteriaOperator co = new BinaryOperator("tmc", 1, BinaryOperatorType.NotEqual);
                IList list = CreateCollection<TARICMeasureType>(co);
                // With no data source an empty list is returned and not cached, so a later call
                // with a source queries again.
                if (list == null)
                {
                    return l;
                }
                else
                {
                    foreach (TARICMeasureType item in list)
                    {
                        // The trimmed id is compared, but the id is added as stored.
                        if (item.id.Trim() != "POP")
                        {
                            l.Add(item.id);
                        }
                    }

                    // Cached after the first successful read; later calls ignore the data source
                    // and reuse this list.
                    cacheTARICMeasureType.Add(key, l);
                    return l;
                }
            }
        }

        /// <summary>
        /// Same pattern as the import list, cached under "Export", keeping types whose tmc is not 0
        /// and leaving out "POP".
        /// </summary>
        private IEnumerable GetExportMeasureTypes()
        {
            string key = $"{TradeDirection.Export}";
            if (cacheTARICMeasureType.ContainsKey(key))
            {
                return cacheTARICMeasureType[key];
            }
            else
            {
                List<string> l = new List<string>();

                CriteriaOperator co = new BinaryOperator("tmc", 0, BinaryOperatorType.NotEqual);
                IList list = CreateCollection<TARICMeasureType>(co);
                if (list == null)
                {
                    return l;
                }
                else
                {
                    foreach (TARICMeasureType item in list)
                    {
                        if (item.id.Trim() != "POP")
                        {
                            l.Add(item.id);
                        }
                    }

                    cacheTARICMeasureType.Add(key, l);
                    return l;
                }
            }
        }

        /// <summary>
        /// Same pattern, cached under "Both", keeping types whose tmc is not 3 and leaving out
        /// "POP"; Both and any unknown direction use it.
        /// </summary>
        private IEnumerable GetAllMeasureTypes()
        {
            string key = $"{TradeDirection.Both}";
            if (cacheTARICMeasureType.ContainsKey(key))
            {
                return cacheTARICMeasureType[key];
            }
            else
            {
                List<string> l = new List<string>();

                CriteriaOperator co = new BinaryOperator("tmc", 3, BinaryOperatorType.NotEqual);
                IList list = CreateCollection<TARICMeasureType>(co);
                if (list == null)
                {
                    return l;
                }
                else
                {
                    foreach (TARICMeasureType item in list)
                    {
                        if (item.id.Trim() != "POP")
                        {
                            l.Add(item.id);
                        }
                    }

                    cacheTARICMeasureType.Add(key, l);
                    return l;
                }
            }
        }

        /// <summary>
        /// Ids of types whose mtsid is "B", cached under "Control", used only when
        /// OnlyControlMeasures is set.
        /// </summary>
        private IEnumerable GetControlMeasureTypes()
        {
            string key = "Control";
            if (cacheTARICMeasureType.ContainsKey(key))
            {
                return cacheTARICMeasureType[key];
            }
            else
            {
                List<string> l = new List<string>();

                // This list is ANDed with the direction list, not used in its place.
                CriteriaOperator co = new BinaryOperator("mtsid", "B", BinaryOperatorType.Equal);
                IList list = CreateCollection<TARICMeasureType>(co);
                if (list == null)
                {
                    return l;
                }
                else
                {
                    foreach (TARICMeasureType item in list)
                    {
                        if (item.id.Trim() != "POP")
                        {
                            l.Add(item.id);
                        }
                    }

                    cacheTARICMeasureType.Add(key, l);
                    return l;
                }
            }
        }

        /// <summary>
        /// Returns cty followed by the ids of the groups it belongs to. The area is found by id,
        /// its memberships by the area SID, and each member group by its SID. If the area has two
        /// memberships, the result holds cty and two group ids.
        /// </summary>
        private List<string> GetGeoZones(string cty)
        {
            List<string> l = null;

            if (string.IsNullOrWhiteSpace(cty)) return null;

            // The cached list object itself is returned, so callers share one instance per code.
            if (cacheGeoZones.ContainsKey(cty)) return cacheGeoZones[cty];

            l = new List<string>();
            // The list is cached before it is filled and the same object is filled afterwards, so
            // an unknown area stays cached as just [cty].
            cacheGeoZones.Add(cty, l);

            l.Add(cty);

            CriteriaOperator co = new BinaryOperator("id", cty);
            TARICGeographicalArea tga = this.FindObject<TARICGeographicalArea>(co);
            if (tga == null)
            {
                return l;
            }

            // Memberships are matched on the found area's SID, not on the code the caller passed.
            co = new BinaryOperator("gasid", tga.SID);
            IList list = CreateCollection<TARICGeographicalAreaMembership>(co);
            if (list == null)
            {
                return l;
            }
            else
            {
                foreach (TARICGeographicalAreaMembership item in list)
                {
                    // A membership whose group SID matches no area adds nothing to the list.
                    co = new BinaryOperator("SID", item.gagsid);
                    TARICGeographicalArea itga = this.FindObject<TARICGeographicalArea>(co);
                    if (itga != null)
                    {
                        l.Add(itga.id);
                    }
                }

                return l;
            }
        }

        /// <summary>
        /// Splits "&lt;fna&gt;…&lt;/fna&gt;&lt;fna&gt;…&lt;/fna&gt;" into one fna per element,
        /// reading its "fnt" and "fni" tags; blank text gives null, not an empty list.
        /// </summary>
        private List<fna> CreateFnasList(string fnastxt)
        {
            if (string.IsNullOrWhiteSpace(fnastxt))
            {
                return null;
            }
            List<fna> l = new List<fna>();
            // The boundary between elements becomes '?', the outer tags are dropped, and the text
            // is split on '?'.
            string[] arr = fnastxt.Replace("</fna><fna>", "?").Replace($"<fna>", "").Replace("</fna>", "").Split(new char[] { '?' });
            fna m;
            foreach (var item in arr)
            {
                m = new fna(GetTagValue(item, "fnt"), GetTagValue(item, "fni"));
                l.Add(m);
            }
            return l;
        }
        /// <summary>
        /// Splits the "&lt;mcp&gt;" elements the same way and builds one mcp each from its "dei",
        /// "da", "mouc", "meuc" and "meuqc" tags; blank text gives null.
        /// </summary>
        private List<mcp> CreateMcpsList(string mcpstxt)
        {
            if (string.IsNullOrWhiteSpace(mcpstxt))
            {
                return null;
            }

            decimal da;
            List<mcp> l = new List<mcp>();
            // Each component's "da" is parsed with the invariant culture, a comma read as a dot. Unparsable amounts
            // become zero.
            string[] arr = mcpstxt.Replace("</mcp><mcp>", "?").Replace($"<mcp>", "").Replace("</mcp>", "").Split(new char[] { '?' });
            mcp m;
            foreach (var item in arr)
            {
                if (!decimal.TryParse(GetTagValue(item, "da").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out da))
                {
                    da = decimal.Zero;
                }

                m = new mcp(GetTagValue(item, "dei"), da, GetTagValue(item, "mouc"), GetTagValue(item, "meuc"), GetTagValue(item, "meuqc"));
                l.Add(m);
            }
            return l;
        }

        /// <summary>
        /// Splits the "&lt;mcd&gt;" elements and builds one mcd each; its inner "mccs" text is
        /// parsed into a nested list. Blank text gives null.
        /// </summary>
        private List<mcd> CreateMcdsList(string mcdstxt)
        {
            if (string.IsNullOrWhiteSpace(mcdstxt))
            {
                return null;
            }

            int csn;
            List<mcd> l = new List<mcd>();
            string[] arr = mcdstxt.Replace("</mcd><mcd>", "?").Replace($"<mcd>", "").Replace("</mcd>", "").Split(new char[] { '?' });
            mcd m;
            foreach (var item in arr)
            {
                // A missing or non-numeric "csn" becomes 0.
                if (!int.TryParse(GetTagValue(item, "csn"), out csn))
                {
                    csn = 0;
                }

                // GetTagValue stops at the first "</mccs>", so the "mccs" value passed on is the
                // content of the first mccs element only.
                m = new mcd(GetTagValue(item, "cd"), csn, GetTagValue(item, "cct"), GetTagValue(item, "cc"), GetTagValue(item, "ac"), CreateMccsList(GetTagValue(item, "mccs")));
                l.Add(m);
            }
            return l;
        }


        /// <summary>
        /// Unlike the other splitters, it uses '#' as the separator and skips empty pieces, so an
        /// empty input gives an empty list rather than one blank entry.
        /// </summary>
        private List<mccs> CreateMccsList(string data)
        {
            List<mccs> l = new List<mccs>();
            // Replacing the boundary "</mccs><mccs>" and stripping the outer tags leaves the
            // element bodies joined by '#'.
            foreach (var item in data.Replace("</mccs><mccs>", "#").Replace($"<mccs>", "").Replace("</mccs>", "").Split(new char[] { '#' }).Select(p => p).ToList())
            {
                if (!string.IsNullOrEmpty(item))
                {
                    l.Add(new mccs(GetMcpTagValue(item)));
                }
            }
            return l;

        }

        /// <summary>
        /// Removes the mcp wrapper tags and reads the tag values of the first component found; the
        /// amount goes through GetTagValueDecimal, so a missing or bad "da" is zero.
        /// </summary>
        private mcp GetMcpTagValue(string tag)
        {
            string v = tag.Replace("</mcp><mcp>", "#");
            v = v.Replace($"<mcp>", "").Replace("</mcp>", "");
            return new mcp(GetTagValue(v, "dei"), GetTagValueDecimal(v, "da"), GetTagValue(v, "mouc"), GetTagValue(v, "meuc"), GetTagValue(v, "meuqc"));
        }


        /// <summary>
        /// Turns "&lt;ga&gt;AB&lt;/ga&gt;&lt;ga&gt;CD&lt;/ga&gt;" into ["AB", "CD"]; an empty
        /// string gives a list holding one empty string.
        /// </summary>
        private List<string> CreateEgasList(string egas)
        {
            return egas.Replace("</ga><ga>", ",").Replace($"<ga>", "").Replace("</ga>", "").Split(new char[] { ',' }).ToList();
        }

        /// <summary>
        /// All caches are static, so they live for the whole process and are shared by every
        /// instance and data source.
        /// </summary>
        private static Dictionary<string, List<string>> cacheGeoZones = new Dictionary<string, List<string>>();
        private static Dictionary<string, string> cacheTARICMeasureTypeDescription = new Dictionary<string, string>();
        private static Dictionary<string, string> cacheTARICMeasureCondition = new Dictionary<string, string>();
        private static Dictionary<string, string> cacheTARICCertificate = new Dictionary<string, string>();
        private static Dictionary<string, List<string>> cacheTARICMeasureType = new Dictionary<string, List<string>>();
        /// <summary>
        /// Holds at most one query result at a time, because CreateTARICMeasureList replaces the
        /// dictionary before adding.
        /// </summary>
        private static Dictionary<string, List<TARICMeasureView>> cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();
    }

    /// <summary>
    /// Root object handed to XmlSerializer so the measure list can be written as one document; its
    /// only member is the list in tm.
    /// </summary>
    public class TARICMeasureXML
    {
        public List<TARICMeasureView> tm;
    }
}

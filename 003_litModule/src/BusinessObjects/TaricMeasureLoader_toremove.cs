/*
 * Finds the TARIC measures that apply to a goods code, a country and a date. It turns them into
 * display records and into a flat list of text nodes linked by parent ids. CreateTARICMeasureList
 * builds one XPO criteria from four parts: the goods-code hierarchy, the country and the area
 * groups it belongs to, the measure types for a trade direction, and the validity date. It queries
 * TARICMeasure through the object space, parses the tag-delimited text columns into mcd, mcp, mccs
 * and fna objects, and caches the sorted result. BuildNodeTree then walks that list and emits, for
 * each measure, a node followed by its quota, duty and condition children. Description, area-group
 * and measure-type lookups go through static dictionaries shared by every instance, so the first
 * call of each kind reads the database and later calls reuse the stored result.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using DevExpress.ExpressApp;
using System.Data;
using SBClient;
using System.IO;
using DevExpress.Persistent.BaseImpl;
using Raverus.FiskalizacijaDEV;
using System.Security.Cryptography.X509Certificates;
using System.IO.Compression;
using RestSharp;
using SecureBlackbox;
using SecureBlackbox.XAdES;
using SecureBlackbox.PKI;
using static SBClient.Bridge;
using System.Web;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using Renci.SshNet;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.Xml;
using System.Xml;
using Raverus;
using DevExpress.ExpressApp.Actions;

using System.Reflection;
using System.Xml.Serialization;

namespace lit.Module.BusinessObjects

{
    /// <summary>
    /// The parameterless overloads read their parameters from the public fields tmc, gnc, cty, pref
    /// and vsd, and each query overwrites ved.
    /// </summary>
    [NonPersistent]
    public class TaricMeasureLoader_toremove

    {
        /// <summary>
        /// Goods code, padded with zeros to ten characters before querying, so "8471" is searched
        /// as "8471000000" together with its parent codes.
        /// </summary>
        public string gnc;
        /// <summary>
        /// Country or area id. It is matched together with every group area it belongs to, and
        /// measures whose excluded-area list names it are dropped.
        /// </summary>
        public string cty;
        /// <summary>
        /// IsApplicable reads this field directly, so it decides applicability even when a
        /// different pref is passed to CreateTARICMeasureList.
        /// </summary>
        public string pref;
        public string quota;
        public string mrs;
        /// <summary>
        /// Chooses which cached list of measure types restricts the mt column.
        /// </summary>
        public TradeDirection tmc;

        public List<string> taraddcod;
        public List<string> nataddcod;
        public List<string> cert;
        
        /// <summary>
        /// The day on which returned measures must be in force.
        /// </summary>
        public DateTime vsd;
        /// <summary>
        /// Set to the requested date by each query and used as the lower bound for a measure's end
        /// date.
        /// </summary>
        public DateTime ved;

        public bool isSelected;

        /// <summary>
        /// These static caches are shared by every instance for the life of the process; apart from
        /// cacheTARICMeasureView, the code only ever adds to them.
        /// </summary>
        private static Dictionary<string, List<string>> cacheGeoZones = new Dictionary<string, List<string>>();
        private static Dictionary<string, string> cacheTARICMeasureTypeDescription = new Dictionary<string, string>();
        private static Dictionary<string, string> cacheTARICMeasureCondition = new Dictionary<string, string>();
        private static Dictionary<string, string> cacheTARICCertificate = new Dictionary<string, string>();
        private static Dictionary<string, List<string>> cacheTARICMeasureType = new Dictionary<string, List<string>>();
        /// <summary>
        /// Keyed by direction, goods code, country, pref and day. Each database query replaces the
        /// whole dictionary, so it holds at most one result.
        /// </summary>
        private static Dictionary<string, List<TARICMeasureView>> cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();


        /// <summary>
        /// Every database read goes through this object space. The parameterless constructor leaves
        /// it null, so any path that misses the caches needs the other constructor.
        /// </summary>
        IObjectSpace objectSpace;

        public TaricMeasureLoader_toremove(IObjectSpace objectSpace)
        {
            this.objectSpace = objectSpace;
        }
        public TaricMeasureLoader_toremove()
        {
           
        }

        public List<TARICMeasureViewNode> CreateTARICMeasureViewNodeList()
        {
            return CreateTARICMeasureViewNodeList(this.tmc, this.gnc, this.cty, this.pref, this.vsd);
        }

        /// <summary>
        /// Gets the measure list, from the cache or the database, and flattens it into tree nodes.
        /// </summary>
        public List<TARICMeasureViewNode> CreateTARICMeasureViewNodeList(TradeDirection tmc, string gnc, string cty, string pref, DateTime vsd)
        {
            List<TARICMeasureView> tl = CreateTARICMeasureList(tmc, gnc, cty, pref, vsd);

            return BuildNodeTree(tl);
        }


        public List<TARICMeasureView> CreateTARICMeasureList()
        {
            return CreateTARICMeasureList(this.tmc, this.gnc, this.cty, this.pref, this.vsd);
        }

        public List<TARICMeasureView> CreateTARICMeasureList(TradeDirection tmc, string gnc, string cty, string pref, DateTime vsd)
        {
            // The date part of the key is the day only, so two requests on the same day with the
            // same other values share one cache entry.
            string key = string.Format("{0}{1}{2}{3}{4:yyyyMMdd}", tmc, gnc, cty, pref, vsd.Date);
            // Only an all-blank request short-circuits; a blank gnc with a country still
            // continues, and the goods filter below is then left out.
            if(string.IsNullOrWhiteSpace(gnc) && string.IsNullOrWhiteSpace(cty) && string.IsNullOrWhiteSpace(pref))
            {
                return new List<TARICMeasureView>();
            }
            // A cache hit returns the stored list instance itself, so a caller that changes it
            // also changes the cached result.
            if (cacheTARICMeasureView.ContainsKey(key)) return cacheTARICMeasureView[key];


            // Using the same day for both bounds selects measures in force on vsd: they start on
            // or before it and end on or after it, or have no end date.
            this.ved = vsd;
            // The goods filter matches the code and its 8-, 6-, 4- and 2-digit parents padded with
            // zeros, so a measure set on a parent code is also found for its subcodes.
            CriteriaOperator griteria = string.IsNullOrWhiteSpace(gnc) ? null : new InOperator("gnc", GetGncTree(gnc.PadRight(10, '0')));

            // The area filter accepts the country itself and every group area listed as containing
            // it.
            CriteriaOperator criteria = string.IsNullOrWhiteSpace(cty) ? null : new InOperator("ga", GetGeoZones(cty));

            CriteriaOperator ckrit;
            // Each direction uses its own cached list of measure types; any value other than
            // Import or Export falls back to the combined list, as Both does.
            switch (tmc)
            {
                case TradeDirection.Import:
                    ckrit = new InOperator("mt", GetImportMeasureTypes());
                    break;
                case TradeDirection.Export:
                    ckrit = new InOperator("mt", GetExportMeasureTypes());
                    break;
                case TradeDirection.Both:
                    ckrit = new InOperator("mt", GetAllMeasureTypes());
                    break;
                default:
                    ckrit = new InOperator("mt", GetAllMeasureTypes());
                    break;
            }

            CriteriaOperator ocriteria1 = new BinaryOperator("vsd", vsd, BinaryOperatorType.LessOrEqual);
            CriteriaOperator ocriteria2 = new BinaryOperator("ved", this.ved, BinaryOperatorType.GreaterOrEqual);
            CriteriaOperator ocriteria3 = new NullOperator("ved");

            CriteriaOperator vcri = CriteriaOperator.Or(ocriteria2, ocriteria3);

            // CriteriaOperator.And drops null operands, so a blank cty removes the area filter in
            // the same way that a blank gnc removes the goods filter.
            CriteriaOperator timecriteria = CriteriaOperator.And(griteria, criteria, ocriteria1, ckrit, vcri);


            IList il = objectSpace.CreateCollection(typeof(TARICMeasure), timecriteria);

            List<TARICMeasureView> tmv = new List<TARICMeasureView>();


            foreach (TARICMeasure tm in il)
            {
                // A measure that matched through a group area is still skipped when its
                // excluded-area list names the requested country.
                if (CreateEgasList(tm.egas).Contains(cty)) continue;
                


                // Blank mcds, mcps and fnas columns become null lists, and a blank quota number
                // becomes a null quota, which later suppresses the matching child nodes.
                tmv.Add(new TARICMeasureView(tm.SID, tm.mt, tm.ga, tm.gnc, CreateEgasList(tm.egas), tm.act, tm.ac,
                        CreateQuotaObject(tm.on),
                        tm.vsd, tm.ved,
                        CreateMcdsList(tm.mcds), CreateMcpsList(tm.mcps), CreateFnasList(tm.fnas), IsApplicable(tm.mt)));

            }

            cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();
            // Sorting by goods code as text puts parent codes such as "8400000000" ahead of deeper
            // codes such as "8471000000".
            List<TARICMeasureView> tl = tmv.OrderBy(x => x.gnc).ToList();
            cacheTARICMeasureView.Add(key, tl);


            // Writes the result as XML to TaricMeasure{tmc}{gnc}{cty}{pref}.xml, a path relative
            // to the process working directory. The day is not part of the file name, so queries
            // for different days overwrite the same file, and any failure while writing is
            // swallowed.
            try
            {
                TARICMeasureXML tmlXML = new TARICMeasureXML();
                tmlXML.tm = tl;

                string cacheKey = string.Format("{0}{1}{2}{3}", tmc, gnc, cty, pref);


                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(tmlXML.GetType());
                using (StreamWriter writer = new StreamWriter(string.Format("TaricMeasure{0}.xml", cacheKey)))
                {
                    serializer.Serialize(writer, tmlXML);
                }            
            }
            catch { }
            

            return tl;
        }

        /// <summary>
        /// Wraps a non-empty quota number in an on object; a null or empty number gives null.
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
        /// Type POP is never applicable. When pref is blank, every other type is applicable.
        /// </summary>
        private bool IsApplicable(string mt)
        {


            if (mt == "POP") return false;

            if (string.IsNullOrWhiteSpace(pref)) return true;


            // The listed types are preferential and apply only when their paired pref is set. For
            // example, pref "100" accepts 103 and rejects 105; 552, 695 and 696 apply under any
            // pref; types outside the list always apply.
            if (new string[] { "103", "105", "106", "112", "115", "119", "122", "123", "141", "142", "143", "144", "145", "146", "147", "552", "695", "696" }.Contains(mt))
            {
                if (pref == "100" && mt == "103") return true;
                if (pref == "123" && mt == "105") return true;
                if (pref == "400" && mt == "106") return true;
                if (pref == "110" && mt == "112") return true;
                if (pref == "115" && mt == "115") return true;
                if (pref == "119" && mt == "119") return true;
                if (pref == "120" && mt == "122") return true;
                if (pref == "123" && mt == "123") return true;
                if (pref == "310" && mt == "141") return true;
                // Type 142 is the only one paired with two prefs, 200 and 300. Type 144 is in the
                // list but paired with no pref, so it is never applicable while pref is set.
                if (pref == "200" && mt == "142") return true;
                if (pref == "300" && mt == "142") return true;
                if (pref == "320" && mt == "143") return true;
                if (pref == "340" && mt == "145") return true;
                if (pref == "323" && mt == "146") return true;
                if (pref == "420" && mt == "147") return true;
                if (new string[] { "552", "695", "696" }.Contains(mt)) return true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each measure becomes a root node with parent id 0. nodeId starts at 1 and every helper
        /// increments it before use, so the first node gets id 2 and ids stay unique across the
        /// whole list.
        /// </summary>
        private List<TARICMeasureViewNode> BuildNodeTree(List<TARICMeasureView> tmv)
        {
            List<TARICMeasureViewNode> nltmv = new List<TARICMeasureViewNode>();
            int nodeId = 1;


            int parendid = 0;
            foreach (TARICMeasureView mea in tmv)
            {
                AddMeasureNode(mea, ref nodeId, parendid, ref nltmv);
            }

            return nltmv;
        }


        /// <summary>
        /// Adds the measure node, then its quota node, its duty node, and one header node per
        /// distinct condition code with that code's conditions beneath it. The shared counter is
        /// passed by ref. Example: a measure with a quota, components and one condition holding one
        /// mccs gets ids 2, 3, 4, 5 (header), 6 (condition) and 7 (mccs), and each child points to
        /// its parent's id.
        /// </summary>
        private void AddMeasureNode(TARICMeasureView mea, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string ime = "";
            nodeId += 1;

            StringBuilder sb = new StringBuilder();
            // The label holds the type description, the additional code, the area, the excluded
            // areas and the period.
            sb.AppendFormat("{0}", GetMeasureTypeText(mea.mt));

            if (!string.IsNullOrWhiteSpace(mea.act))
                sb.AppendFormat(" {0}{1}", mea.act, mea.ac);

            sb.AppendFormat(" Vrijedi za: {0}", mea.ga);

            if (mea.egas.Count > 0)
            {
                sb.AppendFormat(" {0}({1})", "ex.", string.Join(",", mea.egas));
            }

            // An end date of DateTime.MinValue leaves the end of the period blank, as for an
            // open-ended measure.
            sb.AppendFormat(" Period {0:dd.MM.yyyy}-{1}", mea.vsd.Date, mea.ved.Date == DateTime.MinValue ? "" : mea.ved.ToString("dd.MM.yyyy"));

            ime = sb.ToString();

            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, ime, false, mea, mea.applicable));
            int newparendid = nodeId;

            if (mea.on != null)
            {
                AddQuotaNumberNode(mea.on, ref nodeId, newparendid, ref nodelist);
            }

            if (mea.mcps != null)
            {
                AddMeasureComponentsNode(mea.mcps, ref nodeId, newparendid, ref nodelist);
            }

            if (mea.mcds != null)
            {
                // Only the group keys are used. Codes keep the order in which they first appear,
                // and the inner loop filters mea.mcds again by each code.
                var mycdlist = mea.mcds.GroupBy(s => s.cd, s => s.ac);

                foreach (var cditem in mycdlist)
                {
                    nodeId += 1;
                    ime = string.Format("{0}", GetConditionText(cditem.Key));
                    // Header nodes carry no data object and are always marked applicable.
                    nodelist.Add(new TARICMeasureViewNode(nodeId, newparendid, ime, false, null, true));
                    int mynewparendid = nodeId;

                    foreach (mcd mcd in mea.mcds.Where(x => x.cd == cditem.Key))
                    {
                        AddMeasureConditionNode(mcd, ref nodeId, mynewparendid, ref nodelist);
                    }
                }
            }
        }

        private void AddQuotaNumberNode(BusinessObjects.on on, ref int nodeId, int meaNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            nodeId += 1;
            string ime = "Broj kvote: " + on.QuotaNumber;
            nodelist.Add(new TARICMeasureViewNode(nodeId, meaNodeId, ime, false, on, true));

        }

        /// <summary>
        /// On a cache miss, the whole TARICMeasureCondition table is loaded into the cache under
        /// trimmed codes. A code that is still absent is returned unchanged, so the label shows the
        /// raw code.
        /// </summary>
        private object GetConditionText(string key)
        {
            if (cacheTARICMeasureCondition.ContainsKey(key)) return cacheTARICMeasureCondition[key];

            IList il = objectSpace.CreateCollection(typeof(TARICMeasureCondition));
            foreach (TARICMeasureCondition tmc in il)
            {
                // The existence check and the key added both use the trimmed code.
                if (!cacheTARICMeasureCondition.ContainsKey(tmc.Code.Trim()))
                    cacheTARICMeasureCondition.Add(tmc.Code.Trim(), string.Format("{0} {1}", tmc.Code.Trim(), tmc.Description.Trim()));
            }
            if(!cacheTARICMeasureCondition.ContainsKey(key))
            {
                return key;
            }
            return (cacheTARICMeasureCondition[key]);
        }

        /// <summary>
        /// Follows the same pattern as GetConditionText, over TARICMeasureType. When trimmed ids
        /// repeat, the first description is kept.
        /// </summary>
        private string GetMeasureTypeText(string key)
        {
            if (cacheTARICMeasureTypeDescription.ContainsKey(key)) return cacheTARICMeasureTypeDescription[key];

            IList il = objectSpace.CreateCollection(typeof(TARICMeasureType));
            foreach (TARICMeasureType tmt in il)
            {
                if (!cacheTARICMeasureTypeDescription.ContainsKey(tmt.id.Trim()))
                    cacheTARICMeasureTypeDescription.Add(tmt.id.Trim(), string.Format("{0} {1}", tmt.id.Trim(), tmt.Description.Trim()));
            }
            
            if (!cacheTARICMeasureTypeDescription.ContainsKey(key))
            {
                return key;
            }
            return (cacheTARICMeasureTypeDescription[key]);

        }

        /// <summary>
        /// The label is the condition sequence number followed by the certificate description, and
        /// one child node is added for each mccs entry.
        /// </summary>
        private void AddMeasureConditionNode(mcd mcd, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string ime = "";
            nodeId += 1;
            ime = string.Format("{0} {1}", mcd.csn, GetMeasureConditionCertificateText(mcd.cct, mcd.cc));
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, ime, false, mcd, true));
            int newparendid = nodeId;
            foreach (mccs mccsitem in mcd.mccs)
            {
                AddMCCSNode(mccsitem, ref nodeId, newparendid, ref nodelist);
            }
        }

        /// <summary>
        /// Always appends a percent sign to the amount of the entry's mcp, shown with at most two
        /// decimals, so an amount of 12.50 gives "12.5%".
        /// </summary>
        private void AddMCCSNode(mccs item, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string ime = "";
            ime = string.Format("{0:0.##}{1}", item.mcp.da, "%");
            nodeId += 1;
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, ime, false, item, true));



        }

        /// <summary>
        /// Returns "" when either part is blank. The key joins type and code with no separator, so
        /// "Y" and "900" give "Y900". That key must equal a certificate's trimmed Code to get a
        /// description; otherwise the joined key itself is returned.
        /// </summary>
        private string GetMeasureConditionCertificateText(string cct, string cc)
        {
            if (string.IsNullOrWhiteSpace(cct) || string.IsNullOrWhiteSpace(cc))
                return "";

            string key = cct + cc;
            if (cacheTARICCertificate.ContainsKey(key)) return cacheTARICCertificate[key];


            



            IList il = objectSpace.CreateCollection(typeof(TARICCertificate));
            foreach (TARICCertificate tc in il)
            {
                if (!cacheTARICCertificate.ContainsKey(tc.Code.Trim()))
                    cacheTARICCertificate.Add(tc.Code.Trim(), string.Format("{0} {1}", tc.Code.Trim(), tc.Description.Trim()));
            }
            if(!cacheTARICCertificate.ContainsKey(key))
            {
                return key;
            }
            return (cacheTARICCertificate[key]);
        }


        /// <summary>
        /// Shows one component as its amount plus a unit: "%" when mouc is blank, otherwise "
        /// mouc/meuc".
        /// </summary>
        private static void AddMeasureComponentsNode(mcp mcp, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string ime = "";



            nodeId += 1;

            string uom = string.IsNullOrWhiteSpace(mcp.mouc) ? "%" : string.Format(" {0}/{1}", mcp.mouc, mcp.meuc);
            ime = string.Format("{0:0.##}{1}", mcp.da, uom);

            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, ime, false, mcp, true));
        }

        /// <summary>
        /// Joins all components into one duty expression, and a null list gives "". The dei code
        /// chooses the text written before each amount: 04 writes " + ", 15 writes " MIN ", 01
        /// writes nothing, and any other code is shown raw. Example: dei 01 with amount 12 and no
        /// unit, then dei 04 with amount 25.5, mouc EUR and meuc KGM, gives "12% + 25.5 EUR/KGM".
        /// </summary>
        public static string GetMeasureComponentsTxt(List<mcp> mcps)
        {
            if (mcps == null) return "";

            StringBuilder sb = new StringBuilder();

            foreach (mcp mcp in mcps)
            {
                string uom = string.IsNullOrWhiteSpace(mcp.mouc) ? "%" : string.Format(" {0}/{1}", mcp.mouc, mcp.meuc);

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
                        sb.AppendFormat(" --{0}-- ", mcp.dei);
                        break;

                }

                sb.AppendFormat("{0:0.##}{1}", mcp.da, uom);

            }
            return sb.ToString();
        }

        /// <summary>
        /// Creates a single node for all components, labelled with their joined text and carrying
        /// the whole list.
        /// </summary>
        private static void AddMeasureComponentsNode(List<mcp> mcps, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string ime = "";

            nodeId += 1;

            ime = GetMeasureComponentsTxt(mcps);

            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, ime, false, mcps, true));

        }




        /// <summary>
        /// Returns the text between the first &lt;tag&gt; and the next &lt;/tag&gt;, or "" when the
        /// opening tag is missing. For example, ("&lt;da&gt;5&lt;/da&gt;&lt;da&gt;7&lt;/da&gt;",
        /// "da") gives "5".
        /// </summary>
        private string GetTagValue(string s, string tag)
        {
            string start = "<" + tag + ">";
            if (s.IndexOf(start) < 0) return "";
            int startIndex = s.IndexOf(start) + start.Length;
            int endIndex = s.IndexOf("</" + tag + ">", startIndex);
            return s.Substring(startIndex, endIndex - startIndex);
        }

        /// <summary>
        /// Reads amounts inside mccs entries, so "12,5" and "12.5" both give 12.5.
        /// </summary>
        private decimal GetTagValueDecimal(string s, string tag)
        {

            decimal d = 0;
            try
            {
                // Commas are turned into dots before parsing with the invariant culture;
                // unparseable values become 0.
                if (!decimal.TryParse(GetTagValue(s, tag).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    d = 0;
                }

                return d;

            }

            catch (Exception)
            {

            }
            return 0;
        }

        /// <summary>
        /// For a ten-digit code, adds its parent codes by zeroing the last 2, 4, 6 and 8 digits.
        /// "8471300000" yields itself three times, then "8471000000" and "8400000000"; the repeats
        /// do not change which rows an IN filter matches. A code of any other length yields only
        /// itself.
        /// </summary>
        List<string> GetGncTree(string gnc)
        {
            List<string> taricpath = new List<string>();
            taricpath.Add(gnc);

            if (gnc.Length == 10)
            {
                for (int z = 1; z < 5; z++)
                {
                    taricpath.Add(gnc.Substring(0, 10 - (z * 2)) + string.Concat(Enumerable.Repeat("00", z)));
                }
            }

            return taricpath;
        }

        /// <summary>
        /// Reads measure-type ids whose tmc equals 1, leaves out POP, and caches them under the
        /// Import key. Ids are compared after trimming but stored as read. A null collection
        /// returns an empty list without caching it, so the next call queries again.
        /// </summary>
        IEnumerable GetImportMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.Import);
            if (cacheTARICMeasureType.ContainsKey(key)) return cacheTARICMeasureType[key];

            List<string> tmt = new List<string>();

            CriteriaOperator c = new BinaryOperator("tmc", 1, BinaryOperatorType.Equal);

            IList il = objectSpace.CreateCollection(typeof(TARICMeasureType), c);

            if (il == null) return tmt;

            foreach (TARICMeasureType tm in il)
            {
                if (tm.id.Trim() == "POP") continue;
                tmt.Add(tm.id);
            }

            cacheTARICMeasureType.Add(key, tmt);

            return tmt;

        }

        /// <summary>
        /// Same as the import list, but for tmc equal to 0, cached under the Export key.
        /// </summary>
        IEnumerable GetExportMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.Export);
            if (cacheTARICMeasureType.ContainsKey(key)) return cacheTARICMeasureType[key];

            List<string> tmt = new List<string>();

            CriteriaOperator c = new BinaryOperator("tmc", 0, BinaryOperatorType.Equal);

            IList il = objectSpace.CreateCollection(typeof(TARICMeasureType), c);

            if (il == null) return tmt;

            foreach (TARICMeasureType tm in il)
            {
                if (tm.id.Trim() == "POP") continue;
                tmt.Add(tm.id);
            }

            cacheTARICMeasureType.Add(key, tmt);

            return tmt;

        }

        /// <summary>
        /// Same as the import list, but for tmc equal to 3, cached under the Both key.
        /// </summary>
        IEnumerable GetAllMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.Both);
            if (cacheTARICMeasureType.ContainsKey(key)) return cacheTARICMeasureType[key];


            List<string> tmt = new List<string>();

            CriteriaOperator c = new BinaryOperator("tmc", 3, BinaryOperatorType.Equal);

            IList il = objectSpace.CreateCollection(typeof(TARICMeasureType), c);

            if (il == null) return tmt;

            foreach (TARICMeasureType tm in il)
            {

                if (tm.id.Trim() == "POP") continue;
                tmt.Add(tm.id);
            }

            cacheTARICMeasureType.Add(key, tmt);

            return tmt;

        }

        /// <summary>
        /// Finds the area whose id is cty, then every membership whose gasid is that area's SID,
        /// and resolves each gagsid to a group area's id. The list is cached before it is filled. A
        /// country with no matching area caches a list that holds only itself.
        /// </summary>
        private List<string> GetGeoZones(string cty)
        {

            List<string> geozones = null;
            // A blank country yields null; the caller then leaves out the area filter.
            if (string.IsNullOrWhiteSpace(cty)) return null;
            if (cacheGeoZones.ContainsKey(cty)) return cacheGeoZones[cty];


            geozones = new List<string>();
            cacheGeoZones.Add(cty, geozones);

            geozones.Add(cty);

            CriteriaOperator cr = new BinaryOperator("id", cty);
            TARICGeographicalArea tga = objectSpace.FindObject<TARICGeographicalArea>(cr);
            if (tga == null) return geozones;

            cr = new BinaryOperator("gasid", tga.SID);
            System.Collections.IList il = objectSpace.CreateCollection(typeof(TARICGeographicalAreaMembership), cr);
            if (il == null) return geozones;


            foreach (TARICGeographicalAreaMembership gam in il)
            {
                cr = new BinaryOperator("SID", gam.gagsid);
                TARICGeographicalArea zone = objectSpace.FindObject<TARICGeographicalArea>(cr);
                if (zone != null)
                {
                    geozones.Add(zone.id);
                }
            }

            return geozones;

        }


        /// <summary>
        /// Turns each "&lt;/fna&gt;&lt;fna&gt;" boundary into '?', strips the outer tags and splits
        /// on '?'. So
        /// "&lt;fna&gt;&lt;fnt&gt;A&lt;/fnt&gt;&lt;fni&gt;1&lt;/fni&gt;&lt;/fna&gt;&lt;fna&gt;…&lt;/fna&gt;"
        /// gives two rows, and each row becomes an fna built from its fnt and fni values. Blank
        /// input gives null.
        /// </summary>
        private List<fna> CreateFnasList(string fnastxt)
        {
            if (string.IsNullOrWhiteSpace(fnastxt)) return null;

            List<fna> fnalist = new List<fna>();



            string[] rows = fnastxt.Replace("</fna><fna>", "?").Replace("<fna>", "").Replace("</fna>", "").Split(new char[] { '?' });



            fna item;

            foreach (string row in rows)
            {
                item = new fna(GetTagValue(row, "fnt"), GetTagValue(row, "fni"));
                fnalist.Add(item);
            }

            return fnalist;
        }

        /// <summary>
        /// Splits in the same way as CreateFnasList. A da value that does not parse under the
        /// invariant culture becomes 0.
        /// </summary>
        private List<mcp> CreateMcpsList(string mcpstxt)
        {
            if (string.IsNullOrWhiteSpace(mcpstxt)) return null;

            List<mcp> mcplist = new List<mcp>();

            string[] rows = mcpstxt.Replace("</mcp><mcp>", "?").Replace("<mcp>", "").Replace("</mcp>", "").Split(new char[] { '?' });

            mcp item;
            decimal vrijednost;

            foreach (string row in rows)
            {



                if (!decimal.TryParse(GetTagValue(row, "da"), NumberStyles.Number, CultureInfo.InvariantCulture, out vrijednost))
                {
                    vrijednost = 0;
                }

                item = new mcp(GetTagValue(row, "dei"), vrijednost, GetTagValue(row, "mouc"), GetTagValue(row, "meuc"), GetTagValue(row, "meuqc"));
                mcplist.Add(item);
            }

            return mcplist;
        }

        /// <summary>
        /// Splits in the same way; a csn that does not parse becomes 0, and the inner mccs text of
        /// each row is parsed by CreateMccsList.
        /// </summary>
        private List<mcd> CreateMcdsList(string mcdstxt)
        {
            if (string.IsNullOrWhiteSpace(mcdstxt)) return null;

            List<mcd> mcdlist = new List<mcd>();



            string[] rows = mcdstxt.Replace("</mcd><mcd>", "?").Replace("<mcd>", "").Replace("</mcd>", "").Split(new char[] { '?' });



            mcd item;
            int csn;

            foreach (string row in rows)
            {
                if (!int.TryParse(GetTagValue(row, "csn"), out csn))
                {
                    csn = 0;
                }

                item = new mcd(GetTagValue(row, "cd"), csn, GetTagValue(row, "cct"), GetTagValue(row, "cc"), GetTagValue(row, "ac"), CreateMccsList(GetTagValue(row, "mccs")));
                mcdlist.Add(item);
            }

            return mcdlist;
        }


        /// <summary>
        /// Splits on '#' and skips empty pieces, so empty mccs text gives an empty list rather than
        /// null. Each piece becomes an mccs wrapping one mcp.
        /// </summary>
        private List<mccs> CreateMccsList(string data)
        {
            List<mccs> mccslist = new List<mccs>();


            List<string> basecost = data.Replace("</mccs><mccs>", "#").Replace("<mccs>", "").Replace("</mccs>", "").Split(new char[] { '#' }).ToList();



            foreach (string costcomponent in basecost)
            {
                if (string.IsNullOrEmpty(costcomponent)) continue;

                mccslist.Add(new mccs(GetMcpTagValue(costcomponent)));
            }

            return mccslist;
        }


        /// <summary>
        /// Strips the mcp tags and reads the first occurrence of each value, so only the first
        /// component inside one mccs entry is kept.
        /// </summary>
        mcp GetMcpTagValue(string tag)         
        {
            string txt = tag.Replace("</mcp><mcp>", "#");
            txt = txt.Replace("<mcp>", "").Replace("</mcp>", "");


            return new mcp(GetTagValue(txt, "dei"), GetTagValueDecimal(txt, "da"), GetTagValue(txt, "mouc"), GetTagValue(txt, "meuc"), GetTagValue(txt, "meuqc"));




        }

        /// <summary>
        /// Turns "&lt;ga&gt;A&lt;/ga&gt;&lt;ga&gt;B&lt;/ga&gt;" into ["A", "B"] by replacing each
        /// boundary with a comma, stripping the outer tags and splitting on commas.
        /// </summary>
        private List<string> CreateEgasList(string egas)
        {

            List<string> restuls = egas.Replace("</ga><ga>", ",").Replace("<ga>", "").Replace("</ga>", "").Split(new char[] { ',' }).ToList();
           
            
            return restuls;
        }
    }


}

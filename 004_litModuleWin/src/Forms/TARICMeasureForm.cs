/*
 * Shows the TARIC measures that apply to one goods code, country and preference as a checkable
 * tree, and gathers the additional codes, certificates and quota number the user ticks. The caller
 * sets the public fields, calls FillData, shows the form and reads the fields back once it closes.
 * FillData takes its flat node list from TaricMeasureLoader and lets the tree build the hierarchy
 * from Id and parentId. CreateList and the private builders below produce the same kind of node
 * list directly from TARICMeasure records. They parse the measures' embedded tag text, look up
 * descriptions through static caches, and number the nodes depth-first. The static caches live for
 * the whole process and are shared by every instance of the form.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.ExpressApp;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;

namespace lit.Module.Win.Forms
{
    public partial class TARICMeasureForm : XtraForm
    {
        /// <summary>
        /// Inputs and outputs shared with the caller. gnc, cty, pref, tmc, vsd and
        /// OnlyControlMeasures drive the query. taraddcod, nataddcod and cert must be non-null
        /// lists before FillData runs or a box is checked, because string.Join and the check
        /// handler use them directly. After the form closes, those three lists and quota hold the
        /// selection, and isSelected tells whether the select button closed it.
        /// </summary>
        public string gnc;
        public string cty;
        public string pref;
        public string quota;
        public string mrs;
        public TradeDirection tmc;
        public List<string> taraddcod;
        public List<string> nataddcod;
        public List<string> cert;
        public DateTime vsd;
        public DateTime ved;
        public bool isSelected;
        public bool OnlyControlMeasures;

        /// <summary>
        /// Static lookup caches. They are keyed by query parameters or codes and are never cleared,
        /// so reference data loaded once is reused by later forms until the process ends.
        /// </summary>
        static Dictionary<string, List<TARICMeasureView>> cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();
        static Dictionary<string, List<TARICMeasureViewNode>> cacheTARICMeasureViewNode = new Dictionary<string, List<TARICMeasureViewNode>>();
        static Dictionary<string, List<string>> cacheGeoZones = new Dictionary<string, List<string>>();
        static Dictionary<string, string> cacheTARICMeasureTypeDescription = new Dictionary<string, string>();
        static Dictionary<string, string> cacheTARICMeasureCondition = new Dictionary<string, string>();
        static Dictionary<string, string> cacheTARICCertificate = new Dictionary<string, string>();
        static Dictionary<string, List<string>> cacheTARICMeasureType = new Dictionary<string, List<string>>();
        private IObjectSpace objectSpace;

        public TARICMeasureForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Only this constructor stores the object space and wires the check and cell-style
        /// handlers. A form built with the parameterless one has no data source for FillData and
        /// ignores checkbox changes.
        /// </summary>
        public TARICMeasureForm(IObjectSpace objectSpace)
        {
            InitializeComponent();
            this.objectSpace = objectSpace;
            this.KeyPreview = true;
            treeList1.AfterCheckNode += TreeList1_AfterCheckNode;
            treeList1.NodeCellStyle += TreeList1_NodeCellStyle;
        }

        /// <summary>
        /// Draws every checked node in bold, so the current selection stays visible after the tree
        /// is collapsed or scrolled.
        /// </summary>
        private void TreeList1_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Checked)
            {
                e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Keeps the output fields in step with a checkbox, based on the tag object of the node. A
        /// measure-condition (mcd) tag toggles type+code in cert, for example cct "X" and cc "123"
        /// give "X123". A quota (on) tag sets or clears quota, so only one quota number is held. A
        /// TARICMeasureView tag toggles act+ac in nataddcod when act is "T" or "V", and in
        /// taraddcod otherwise. Nodes with a null tag (condition groups) or other tag types change
        /// nothing.
        /// </summary>
        void TreeList1_AfterCheckNode(object sender, NodeEventArgs e)
        {
            TARICMeasureViewNode tvn = (TARICMeasureViewNode)treeList1.GetDataRecordByNode(e.Node);
            object o = tvn.tag;
            if (o == null)
                return;
            if (o.GetType() == typeof(mcd))
            {
                mcd item = (mcd)tvn.tag;
                string key = item.cct + item.cc;
                // Any state other than Checked, indeterminate included, is handled as unchecked.
                // Adds and removes are guarded, so a code appears at most once.
                if (e.Node.CheckState == CheckState.Checked)
                {
                    if (!cert.Contains(key))
                    {
                        cert.Add(key);
                    }
                }
                else
                {
                    if (cert.Contains(key))
                    {
                        cert.Remove(key);
                    }
                }
                textEditCert.EditValue = string.Join(";", cert);
            }
            else if (o.GetType() == typeof(on))
            {
                // Unticking any quota node clears quota, even when a different quota node was the
                // one selected.
                string quotaNo = ((on)tvn.tag).QuotaNumber;
                if (e.Node.CheckState == CheckState.Checked)
                {
                    quota = quotaNo;
                }
                else
                {
                    quota = "";
                }
                textEditQuotaNumber.EditValue = quota;
            }
            else if (o.GetType() == typeof(TARICMeasureView))
            {
                TARICMeasureView item = (TARICMeasureView)o;
                string key = item.act + item.ac;
                // A measure without an additional code gives an empty key and is skipped, so
                // ticking it changes no list.
                if (!string.IsNullOrWhiteSpace(key))
                {
                    if (new string[] { "T", "V" }.Contains(item.act))
                    {
                        if (e.Node.CheckState == CheckState.Checked)
                        {
                            if (!nataddcod.Contains(key))
                            {
                                nataddcod.Add(key);
                            }
                        }
                        else
                        {
                            if (nataddcod.Contains(key))
                            {
                                nataddcod.Remove(key);
                            }
                        }
                        textEditNatAddCod.EditValue = string.Join(";", nataddcod);
                    }
                    else
                    {
                        if (e.Node.CheckState == CheckState.Checked)
                        {
                            if (!taraddcod.Contains(key))
                            {
                                taraddcod.Add(key);
                            }
                        }
                        else
                        {
                            if (taraddcod.Contains(key))
                            {
                                taraddcod.Remove(key);
                            }
                        }
                        textEditTarAddCod.EditValue = string.Join(";", taraddcod);
                    }
                }
            }
        }

        /// <summary>
        /// Binds the tree to the loader's node list and restores the display of the current
        /// selection. The quota and ved fields are not passed to the loader.
        /// </summary>
        public void FillData()
        {
            TaricMeasureLoader loader = new TaricMeasureLoader(objectSpace);
            loader.tmc = tmc;
            loader.gnc = gnc;
            loader.cty = cty;
            loader.pref = pref;
            loader.vsd = vsd;
            loader.OnlyControlMeasures = OnlyControlMeasures;
            treeList1.DataSource = loader.CreateTARICMeasureViewNodeList();
            treeList1.TreeViewFieldName = "text";

            treeList1.CheckBoxFieldName = "mark";
            treeList1.CheckBoxFieldName = "mark";
            treeList1.OptionsView.ShowCheckBoxes = true;
            // Id and parentId turn the flat list into a hierarchy, and nodes whose parentId is 0
            // become roots.
            treeList1.KeyFieldName = "Id";
            treeList1.ParentFieldName = "parentId";
            treeList1.OptionsBehavior.Editable = false;
            // Everything is expanded first. Then each root is expanded or collapsed by its
            // applicable flag, so non-applicable measures start folded with all their children.
            // Only top-level nodes are visited.
            treeList1.ExpandAll();
            foreach (TreeListNode n in treeList1.Nodes)
            {
                var nd = (TARICMeasureViewNode)treeList1.GetDataRecordByNode(n);
                if (nd.applicable == true)
                {
                    n.ExpandAll();
                }
                else
                {
                    n.CollapseAll();
                }
            }

            // Shows the codes the caller passed in, joined with ";", before the user changes
            // anything.
            textEditTarAddCod.EditValue = string.Join(";", taraddcod);
            textEditNatAddCod.EditValue = string.Join(";", nataddcod);
            textEditCert.EditValue = string.Join(";", cert);
        }

        /// <summary>
        /// Builds the measure node list for the current parameters. The cache key joins direction,
        /// goods code, country, preference and the date part of vsd. With goods, country and
        /// preference all blank it returns an empty list of TARICMeasureView rather than nodes.
        /// </summary>
        private object CreateList()
        {
            string key = string.Format("{0}{1}{2}{3}{4}", tmc, gnc, cty, pref, vsd.Date);
            if (string.IsNullOrWhiteSpace(gnc) && string.IsNullOrWhiteSpace(cty) && string.IsNullOrWhiteSpace(pref))
            {
                return new List<TARICMeasureView>();
            }
            List<TARICMeasureView> l;
            if (cacheTARICMeasureView.ContainsKey(key))
                l = cacheTARICMeasureView[key];
            else
            {
                // The validity window is the single day vsd. A measure must start on or before it
                // and end on or after it, or have no end.
                ved = vsd;
                // The goods code is padded to ten digits and matched together with its parent
                // headings. A blank goods code or country gives a null criterion, which Combine
                // leaves out.
                CriteriaOperator coGoods = string.IsNullOrWhiteSpace(gnc) ? null : new InOperator("gnc", GetGncTree(gnc.PadRight(10, '0')));
                CriteriaOperator coZemlja = string.IsNullOrWhiteSpace(cty) ? null : new InOperator("ga", GetGeoZones(cty));
                CriteriaOperator coVrstaMjere = null;
                switch (tmc)
                {
                    case TradeDirection.IMPORT:
                        coVrstaMjere = new InOperator("mt", GetImportMeasureTypes());
                        break;
                    case TradeDirection.EXPORT:
                        coVrstaMjere = new InOperator("mt", GetExportMeasureTypes());
                        break;
                    case TradeDirection.BOTH:
                        coVrstaMjere = new InOperator("mt", GetAllMeasureTypes());
                        break;
                    default:
                        coVrstaMjere = new InOperator("mt", GetAllMeasureTypes());
                        break;
                }
                var start = new BinaryOperator("vsd", vsd, BinaryOperatorType.LessOrEqual);
                var end = new BinaryOperator("ved", ved, BinaryOperatorType.GreaterOrEqual);
                var endOpen = new NullOperator("ved");
                CriteriaOperator coOkvir = new GroupOperator(GroupOperatorType.Or, end, endOpen);
                CriteriaOperator co = GroupOperator.Combine(GroupOperatorType.And, new CriteriaOperator[] { coGoods, coZemlja, start, coVrstaMjere, coOkvir });
                IList ilstARTMeasure = objectSpace.CreateCollection(typeof(TARICMeasure), co);
                List<TARICMeasureView> l_tmv = new List<TARICMeasureView>();
                foreach (TARICMeasure item in ilstARTMeasure)
                {
                    // A measure is skipped when the chosen country is in its excluded-areas list,
                    // so only measures that really cover the country remain.
                    if (CreateEgasList(item.egas).Contains(cty)) continue;
                    l_tmv.Add(new TARICMeasureView(item.SID, item.mt, item.ga, item.gnc, CreateEgasList(item.egas), item.act, item.ac, CreateQuotaObject(item.on), item.vsd, item.ved, CreateMcdsList(item.mcds), CreateMcpsList(item.mcps), CreateFnasList(item.fnas), IsApplicable(item.mt)));
                }
                // The cache dictionary is replaced before the new entry goes in, so it only ever
                // holds the result of the latest query.
                cacheTARICMeasureView = new Dictionary<string, List<TARICMeasureView>>();
                l = l_tmv.OrderBy(x => x.gnc).ToList();
                cacheTARICMeasureView.Add(key, l);
                // Dumps the sorted measures to an XML file in the current directory, named after
                // the query parameters. Any I/O or serialization error is logged and the list is
                // still returned.
                try
                {
                    TARICMeasureXML x = new TARICMeasureXML();
                    x.tm = l;
                    string keyXml = string.Format("{0}{1}{2}{3}", tmc, gnc, cty, pref);
                    XmlSerializer serializer = new XmlSerializer(x.GetType());
                    using (TextWriter writer = new StreamWriter(string.Format("TaricMeasure{0}.xml", keyXml)))
                    {
                        serializer.Serialize(writer, x);
                    }
                }
                catch (Exception ex)
                {
                    Tracing.Tracer.LogError(string.Format("CreateList {0}", ex));
                }
            }
            // Cached or freshly loaded, the measure list is turned into a new node list on each
            // call, so node objects are never shared between bindings.
            List<TARICMeasureViewNode> tmvn = BuildModeTree(l);
            return tmvn;
        }

        /// <summary>
        /// An empty or null quota number gives no quota object, so AddMeasureNode adds no quota
        /// child.
        /// </summary>
        private on CreateQuotaObject(string quotaNumber)
        {
            if (!string.IsNullOrEmpty(quotaNumber))
                return new on(quotaNumber);
            return null;
        }


        /// <summary>
        /// Decides whether a measure starts expanded. "POP" is never applicable. Without a
        /// preference, or for a measure type outside the listed preferential types, the result is
        /// true. For listed types, OnlyControlMeasures forces false; otherwise the type must match
        /// the preference pairs below. For example, pref "100" passes type "103" and fails type
        /// "105", while "552", "695" and "696" pass with any preference.
        /// </summary>
        private bool IsApplicable(string mt)
        {
            if (mt == "POP")
                return false;
            if (string.IsNullOrWhiteSpace(this.pref) || (!new string[] { "103", "105", "106", "112", "115", "119", "122", "123", "141", "142", "143", "144", "145", "146", "147", "552", "695", "696" }.Contains(mt)))
                return true;
            if (OnlyControlMeasures)
            {
                return false;
            }
            bool prefPass = false;
            if ((this.pref == "100") && (mt == "103"))
                prefPass = true;
            if ((this.pref == "123") && (mt == "105"))
                prefPass = true;
            if ((this.pref == "400") && (mt == "106"))
                prefPass = true;
            if ((this.pref == "110") && (mt == "112"))
                prefPass = true;
            if ((this.pref == "115") && (mt == "115"))
                prefPass = true;
            if ((this.pref == "119") && (mt == "119"))
                prefPass = true;
            if ((this.pref == "120") && (mt == "122"))
                prefPass = true;
            if ((this.pref == "123") && (mt == "123"))
                prefPass = true;
            if ((this.pref == "310") && (mt == "141"))
                prefPass = true;
            if ((this.pref == "200") && (mt == "142"))
                prefPass = true;
            if ((this.pref == "300") && (mt == "142"))
                prefPass = true;
            if ((this.pref == "320") && (mt == "143"))
                prefPass = true;
            if ((this.pref == "340") && (mt == "145"))
                prefPass = true;
            if ((this.pref == "323") && (mt == "146"))
                prefPass = true;
            if ((this.pref == "420") && (mt == "147"))
                prefPass = true;
            if ((new string[] { "552", "695", "696" }.Contains(mt)))
                prefPass = true;
            return prefPass;
        }
        /// <summary>
        /// Returns the code followed by its shorter parents, each padded back to ten digits with
        /// zeros. For "8471300010" that gives 8471300010, 8471300000, 8471300000, 8471000000 and
        /// 8400000000; repeats are harmless in an In filter. A code that is not exactly ten
        /// characters yields only itself.
        /// </summary>
        private List<string> GetGncTree(string gnc)
        {
            List<string> result = new List<string>();
            result.Add(gnc);
            if (gnc.Length == 10)
            {
                for (int i = 1; i < 5; i++)
                {
                    result.Add(gnc.Substring(0, 10 - (i * 2)) + string.Concat(Enumerable.Repeat("00", i)));
                }
            }
            return result;
        }

        /// <summary>
        /// Loads the import measure types (tmc 1) once and caches them under the IMPORT key. "POP"
        /// is dropped, compared after trimming. A null collection returns an empty list without
        /// caching it, so the next call queries again.
        /// </summary>
        private IEnumerable GetImportMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.IMPORT);
            if (cacheTARICMeasureType.ContainsKey(key))
                return cacheTARICMeasureType[key];
            List<string> cd = new List<string>();
            CriteriaOperator co = new BinaryOperator("tmc", 1, BinaryOperatorType.Equal);
            IList ilst = objectSpace.CreateCollection(typeof(TARICMeasureType), co);
            if (ilst == null)
                return cd;
            foreach (TARICMeasureType item in ilst)
            {
                if (item.id.Trim() == "POP")
                    continue;
                cd.Add(item.id);
            }
            cacheTARICMeasureType.Add(key, cd);
            return cd;
        }
        /// <summary>
        /// Same as the import list, but for export types (tmc 0), cached under the EXPORT key.
        /// </summary>
        private IEnumerable GetExportMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.EXPORT);
            if (cacheTARICMeasureType.ContainsKey(key))
                return cacheTARICMeasureType[key];
            List<string> cd = new List<string>();
            CriteriaOperator co = new BinaryOperator("tmc", 0, BinaryOperatorType.Equal);
            IList ilst = objectSpace.CreateCollection(typeof(TARICMeasureType), co);
            if (ilst == null)
                return cd;
            foreach (TARICMeasureType item in ilst)
            {
                if (item.id.Trim() == "POP")
                    continue;
                cd.Add(item.id);
            }
            cacheTARICMeasureType.Add(key, cd);
            return cd;
        }
        /// <summary>
        /// Types flagged tmc 3 are used for BOTH and for any other direction value, cached under
        /// the BOTH key.
        /// </summary>
        private IEnumerable GetAllMeasureTypes()
        {
            string key = string.Format("{0}", TradeDirection.BOTH);
            if (cacheTARICMeasureType.ContainsKey(key))
                return cacheTARICMeasureType[key];
            List<string> cd = new List<string>();
            CriteriaOperator co = new BinaryOperator("tmc", 3, BinaryOperatorType.Equal);
            IList ilst = objectSpace.CreateCollection(typeof(TARICMeasureType), co);
            if (ilst == null)
                return cd;
            foreach (TARICMeasureType item in ilst)
            {
                if (item.id.Trim() == "POP")
                    continue;
                cd.Add(item.id);
            }
            cacheTARICMeasureType.Add(key, cd);
            return cd;
        }

        /// <summary>
        /// Returns the country code followed by the codes of every group area it is a member of.
        /// Memberships are found by the area's SID (gasid), and each group is resolved through
        /// gagsid. The list is cached before it is filled, and a country unknown to
        /// TARICGeographicalArea yields just itself.
        /// </summary>
        private List<string> GetGeoZones(string cty)
        {
            List<string> lt = null;
            // An empty country gives a null list; CreateList then leaves out the area filter.
            if (string.IsNullOrWhiteSpace(cty))
                return null;
            if (cacheGeoZones.ContainsKey(cty))
                return cacheGeoZones[cty];
            else
            {
                lt = new List<string>();
                cacheGeoZones.Add(cty, lt);
            }
            lt.Add(cty);
            CriteriaOperator co = new BinaryOperator("id", this.cty);
            TARICGeographicalArea tGA = objectSpace.FindObject<TARICGeographicalArea>(co);
            if (tGA == null)
                return lt;
            co = new BinaryOperator("gasid", tGA.SID);
            IList ilstARTGeographicalAreaMembership = objectSpace.CreateCollection(typeof(TARICGeographicalAreaMembership), co);
            if (ilstARTGeographicalAreaMembership == null)
                return lt;
            foreach (TARICGeographicalAreaMembership item in ilstARTGeographicalAreaMembership)
            {
                co = new BinaryOperator("SID", item.gagsid);
                TARICGeographicalArea tGA1 = objectSpace.FindObject<TARICGeographicalArea>(co);
                if (tGA1 != null)
                {
                    lt.Add(tGA1.id);
                }
            }
            return lt;
        }

        /// <summary>
        /// Splits footnote text of the form &lt;fna&gt;…&lt;/fna&gt;&lt;fna&gt;…&lt;/fna&gt; into
        /// items. Items must be adjacent with no whitespace between the tags, or they stay in one
        /// piece. A missing fnt or fni tag gives an empty string.
        /// </summary>
        private List<fna> CreateFnasList(string fnastxt)
        {
            if (string.IsNullOrWhiteSpace(fnastxt))
                return null;
            List<fna> l = new List<fna>();
            fna f;
            foreach (string item in fnastxt.Replace("</fna><fna>", "?").Replace("<fna>", "").Replace("</fna>", "").Split('?'))
            {
                f = new fna(GetTagValue(item, "fnt"), GetTagValue(item, "fni"));
                l.Add(f);
            }
            return l;
        }

        /// <summary>
        /// Parses duty components from &lt;mcp&gt; items. A missing or unparsable amount gives 0.
        /// </summary>
        private List<mcp> CreateMcpsList(string mcpstxt)
        {
            if (string.IsNullOrWhiteSpace(mcpstxt))
                return null;
            List<mcp> l = new List<mcp>();
            mcp m;
            decimal da;
            foreach (string item in mcpstxt.Replace("</mcp><mcp>", "?").Replace("<mcp>", "").Replace("</mcp>", "").Split('?'))
            {
                // A comma is swapped for a dot before parsing with the invariant culture; an
                // unparsable value becomes 0.
                if (!decimal.TryParse(GetTagValue(item, "da").Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out da)) da = 0;
                m = new mcp(GetTagValue(item, "dei"), da, GetTagValue(item, "mouc"), GetTagValue(item, "meuc"), GetTagValue(item, "meuqc"));
                l.Add(m);
            }
            return l;
        }

        /// <summary>
        /// Parses measure conditions. A non-numeric or missing sequence number (csn) becomes 0, and
        /// the text inside the first mccs element is parsed into the condition's component list.
        /// </summary>
        private List<mcd> CreateMcdsList(string mcdstxt)
        {
            if (string.IsNullOrWhiteSpace(mcdstxt))
                return null;
            List<mcd> l = new List<mcd>();
            mcd m;
            int i; ;
            foreach (string item in mcdstxt.Replace("</mcd><mcd>", "?").Replace("<mcd>", "").Replace("</mcd>", "").Split('?'))
            {
                if (!int.TryParse(GetTagValue(item, "csn"), out i)) i = 0;
                m = new mcd(GetTagValue(item, "cd"), i, GetTagValue(item, "cct"), GetTagValue(item, "cc"), GetTagValue(item, "ac"), CreateMccsList(GetTagValue(item, "mccs")));
                l.Add(m);
            }
            return l;
        }
        /// <summary>
        /// Splits condition components on "#" between adjacent mccs elements, skipping empty
        /// pieces, so an empty mccs text gives an empty list.
        /// </summary>
        private List<mccs> CreateMccsList(string data)
        {
            List<mccs> l = new List<mccs>();
            foreach (string item in data.Replace("</mccs><mccs>", "#").Replace("<mccs>", "").Replace("</mccs>", "").Split('#').ToList())
            {
                if (!string.IsNullOrEmpty(item))
                    l.Add(new mccs(GetMcpTagValue(item)));
            }
            return l;
        }

        /// <summary>
        /// Reads one condition component. The amount goes through GetTagValueDecimal, so a bad
        /// number becomes 0 instead of failing.
        /// </summary>
        private mcp GetMcpTagValue(string tag)
        {
            string xmlNodeContent = tag.Replace("</mcp><mcp>", "#");
            xmlNodeContent = xmlNodeContent.Replace("<mcp>", "").Replace("</mcp>", "");
            return new mcp(GetTagValue(xmlNodeContent, "dei"), GetTagValueDecimal(xmlNodeContent, "da"),
                GetTagValue(xmlNodeContent, "mouc"), GetTagValue(xmlNodeContent, "meuc"), GetTagValue(xmlNodeContent, "meuqc"));
        }

        /// <summary>
        /// Turns &lt;ga&gt;A&lt;/ga&gt;&lt;ga&gt;B&lt;/ga&gt; into ["A", "B"]. Because it splits on
        /// commas, a code that contains a comma would be cut in two.
        /// </summary>
        private List<string> CreateEgasList(string egas)
        {
            return egas.Replace("</ga><ga>", ",").Replace("<ga>", "").Replace("</ga>", "").Split(',').ToList();
        }

        /// <summary>
        /// Node ids start at 2, since each Add method increments before use. Measures hang under
        /// parent 0, so they become the tree roots.
        /// </summary>
        private List<TARICMeasureViewNode> BuildModeTree(List<TARICMeasureView> tmv)
        {
            List<TARICMeasureViewNode> tmvn = new List<TARICMeasureViewNode>();
            int nodeId = 1;
            int nodeParentId = 0;
            foreach (TARICMeasureView mea in tmv)
            {
                AddMeasureNode(mea, ref nodeId, nodeParentId, ref tmvn);
            }
            return tmvn;
        }

        /// <summary>
        /// Adds one measure node, then its quota, duty components and conditions as children,
        /// numbering depth-first. For a measure with a quota, components and one condition that has
        /// one component, the ids are 2 (measure), 3 (quota), 4 (components), 5 (condition group),
        /// 6 (condition) and 7 (component). The text holds the type description, any additional
        /// code, the area, exclusions and the period. An open end (DateTime.MinValue) prints
        /// nothing after the dash.
        /// </summary>
        private void AddMeasureNode(TARICMeasureView mea, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string mnodetext = "";
            nodeId = nodeId + 1;
            StringBuilder t = new StringBuilder();
            t.AppendFormat("{0}", GetMeasureTypeText(mea.mt));
            if (!string.IsNullOrWhiteSpace(mea.act))
                t.AppendFormat(" {0}{1}", mea.act, mea.ac);
            t.AppendFormat(" Vrijedi za: {0}", mea.ga);
            if (mea.egas.Count > 0)
                t.AppendFormat(" {0}({1})", "ex.", string.Join(",", mea.egas));
            t.AppendFormat(" Period {0:dd.MM.yyyy}-{1}", mea.vsd.Date, mea.ved.Date == DateTime.MinValue ? "" : mea.ved.Date.ToString("dd.MM.yyyy"));
            mnodetext = t.ToString();
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, mnodetext, false, mea, mea.applicable));
            int meaNodeId = nodeId;
            if (mea.on != null)
                AddQuotaNumberNode(mea.on, ref nodeId, meaNodeId, ref nodelist);
            if (mea.mcps != null)
                AddMeasureComponentsNode(mea.mcps, ref nodeId, meaNodeId, ref nodelist);
            if (mea.mcds != null)
            {
                // One group node is made for each distinct condition code, in first-seen order.
                // Its tag is null, so checking it has no effect, and every condition with that
                // code is placed under it.
                foreach (var cditem in mea.mcds.GroupBy(s => s.cd, s => s.ac))
                {
                    nodeId = nodeId + 1;
                    mnodetext = string.Format("{0}", GetConditionText(cditem.Key));
                    nodelist.Add(new TARICMeasureViewNode(nodeId, meaNodeId, mnodetext, false, null, true));
                    int condNodeId = nodeId;
                    foreach (var item in mea.mcds.Where(x => x.cd == cditem.Key))
                    {
                        AddMeasureConditionNode(item, ref nodeId, condNodeId, ref nodelist);
                    }
                }
            }

        }

        /// <summary>
        /// The quota node carries the on object as its tag, which the check handler uses to set
        /// quota.
        /// </summary>
        private void AddQuotaNumberNode(on on, ref int nodeId, int meaNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            nodeId = nodeId + 1;
            string mnodetext = "Broj kvote: " + on.QuotaNumber;
            nodelist.Add(new TARICMeasureViewNode(nodeId, meaNodeId, mnodetext, false, on, true));
        }

        /// <summary>
        /// On a cache miss, all condition codes are loaded as "code description", keyed by the
        /// trimmed code. The first entry wins for duplicates, and an unknown key is returned as it
        /// stands.
        /// </summary>
        private object GetConditionText(string key)
        {
            if (cacheTARICMeasureCondition.ContainsKey(key))
                return cacheTARICMeasureCondition[key];
            else
            {
                foreach (TARICMeasureCondition item in objectSpace.CreateCollection(typeof(TARICMeasureCondition)))
                {
                    if (!cacheTARICMeasureCondition.ContainsKey(item.Code.Trim()))
                    {
                        cacheTARICMeasureCondition.Add(item.Code.Trim(), string.Format("{0} {1}", item.Code.Trim(), item.Description.Trim()));
                    }
                }
            }
            return (!cacheTARICMeasureCondition.ContainsKey(key) ? key : cacheTARICMeasureCondition[key]);
        }

        /// <summary>
        /// Same caching pattern for measure types: the display text is "id description", and an
        /// unknown type shows only its code.
        /// </summary>
        private string GetMeasureTypeText(string key)
        {
            if (cacheTARICMeasureTypeDescription.ContainsKey(key))
                return cacheTARICMeasureTypeDescription[key];
            else
            {
                foreach (TARICMeasureType item in objectSpace.CreateCollection(typeof(TARICMeasureType)))
                {
                    if (!cacheTARICMeasureTypeDescription.ContainsKey(item.id.Trim()))
                    {
                        cacheTARICMeasureTypeDescription.Add(item.id.Trim(), string.Format("{0} {1}", item.id.Trim(), item.Description.Trim()));
                    }
                }
            }
            return (!cacheTARICMeasureTypeDescription.ContainsKey(key) ? key : cacheTARICMeasureTypeDescription[key]);
        }

        /// <summary>
        /// Node text is the sequence number followed by the certificate text, which may be empty.
        /// The mcd tag lets the check handler add the certificate code, and each of the condition's
        /// components becomes a child.
        /// </summary>
        private void AddMeasureConditionNode(mcd mcd, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string dict_key = "";
            nodeId = nodeId + 1;
            dict_key = string.Format("{0} {1}", mcd.csn, GetMeasureConditionCertificateText(mcd.cct, mcd.cc));
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, dict_key, false, mcd, true));
            int mcdNodeId = nodeId;
            foreach (mccs item in mcd.mccs)
            {
                AddMCCSNode(item, ref nodeId, mcdNodeId, ref nodelist);
            }
        }

        /// <summary>
        /// Shows only the amount with a percent sign, for example 12.5 gives "12.5%". Units are not
        /// shown here.
        /// </summary>
        private void AddMCCSNode(mccs item, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string mnodetext = "";
            mnodetext = string.Format("{0:0.##}{1}", item.mcp.da, "%");
            nodeId = nodeId + 1;
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, mnodetext, false, item, true));
        }

        /// <summary>
        /// Returns "" when type or code is blank. Otherwise it looks up type+code against
        /// certificate codes loaded all at once, and falls back to the combined key.
        /// </summary>
        private string GetMeasureConditionCertificateText(string cct, string cc)
        {
            if (string.IsNullOrWhiteSpace(cct) || string.IsNullOrWhiteSpace(cc))
                return "";
            string key = cct + cc;
            if (cacheTARICCertificate.ContainsKey(key))
                return cacheTARICCertificate[key];
            else
            {
                foreach (TARICCertificate item in objectSpace.CreateCollection(typeof(TARICCertificate)))
                {
                    if (!cacheTARICCertificate.ContainsKey(item.Code.Trim()))
                    {
                        cacheTARICCertificate.Add(item.Code.Trim(), string.Format("{0} {1}", item.Code.Trim(), item.Description.Trim()));
                    }
                }
            }
            return (!cacheTARICCertificate.ContainsKey(key) ? key : cacheTARICCertificate[key]);
        }
        /// <summary>
        /// Formats one component: an amount with no monetary unit is a percentage, such as "12.5%",
        /// and otherwise it reads like "3 EUR/DTN".
        /// </summary>
        private static void AddMeasureComponentsNode(mcp mcp, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string mnodetext = "";
            nodeId = nodeId + 1;
            string mntext = string.IsNullOrWhiteSpace(mcp.mouc) ? "%" : string.Format(" {0}/{1}", mcp.mouc, mcp.meuc);
            mnodetext = string.Format("{0:0.##}{1}", mcp.da, mntext);
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, mnodetext, false, mcp, true));
        }

        /// <summary>
        /// Joins all duty components into one node, for example "12.5% + 3 EUR/DTN". The node's tag
        /// is the whole list, which the check handler does not act on.
        /// </summary>
        private static void AddMeasureComponentsNode(List<mcp> mcps, ref int nodeId, int parentNodeId, ref List<TARICMeasureViewNode> nodelist)
        {
            string mnodetext = "";
            List<string> mntsl = new List<string>();
            nodeId = nodeId + 1;
            foreach (mcp mc in mcps)
            {
                string mntext = string.IsNullOrWhiteSpace(mc.mouc) ? "%" : string.Format(" {0}/{1}", mc.mouc, mc.meuc);
                mntsl.Add(string.Format("{0:0.##}{1}", mc.da, mntext));
            }
            mnodetext = string.Join(" + ", mntsl);
            nodelist.Add(new TARICMeasureViewNode(nodeId, parentNodeId, mnodetext, false, mcps, true));
        }


        /// <summary>
        /// Returns the text between the first opening tag and the next matching closing tag, or ""
        /// when the opening tag is absent. For example, fni in
        /// "&lt;fnt&gt;A&lt;/fnt&gt;&lt;fni&gt;7&lt;/fni&gt;" gives "7".
        /// </summary>
        private string GetTagValue(string s, string tag)
        {
            string starttag = "<" + tag + ">";
            if (s.IndexOf(starttag) < 0)
                return "";
            int istart = s.IndexOf(starttag) + starttag.Length;
            string endtag = "</" + tag + ">";
            int iend = s.IndexOf(endtag, istart);
            return s.Substring(istart, iend - istart);
        }


        /// <summary>
        /// A comma is read as the decimal separator under the invariant culture. Anything
        /// unparsable, or any exception from tag extraction, gives 0.
        /// </summary>
        decimal GetTagValueDecimal(string s, string tag)
        {
            decimal result;
            result = 0;
            try
            {
                if (!decimal.TryParse(GetTagValue(s, tag).Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out result)) result = 0;
                return result;
            }
            catch (Exception)
            {
            }
            return 0;
        }

        private void treeList1_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
        }

        private void TARICMeasureForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only this path sets isSelected, so the caller can tell a confirmed selection from a form
        /// closed with Escape or the window button.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            isSelected = true;
            Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// KeyPreview lets the form see Escape before the focused control does. Both key handlers
        /// close the form and leave isSelected unchanged.
        /// </summary>
        private void TARICMeasureForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void TARICMeasureForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }
    }
}

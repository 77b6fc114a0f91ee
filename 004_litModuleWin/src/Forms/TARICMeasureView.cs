/*
 * Two plain data holders with no logic: one carries a measure's string fields, dates and lists,
 * the other a node with an id, a parent id, display text, a mark flag and an arbitrary tag object.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Xpo;

namespace lit.Module.Win.Forms
{
    #region TARICMeasureView
    public class TARICMeasureView
    {
        /// <summary>
        /// Leaves every property at its default: null strings and lists, and DateTime.MinValue for
        /// both dates.
        /// </summary>
        public TARICMeasureView() { }
        /// <summary>
        /// Stores each argument as given. The lists are kept by reference, so later changes to the
        /// caller's lists show here. The tag property stays null.
        /// </summary>
        public TARICMeasureView(string sID, string mt, string ga, string gnc, List<string> egas, string act, string ac,
        DateTime vsd, DateTime ved, List<mcd> mcds, List<mcp> mcps, List<fna> fnas)
        {
            this.SID = sID;
            this.egas = egas;
            this.act = act;
            this.ac = ac;
            this.vsd = vsd;
            this.ved = ved;
            this.mcds = mcds;
            this.mcps = mcps;
            this.fnas = fnas;
            this.mt = mt; this.ga = ga; this.gnc = gnc;
        }
        /// <summary>
        /// Size values are XPO length metadata; no code here truncates or checks the strings.
        /// </summary>
        [Size(10)]
        public string SID { get; set; }
        [Size(3)]
        public string mt { get; set; }
        [Size(4)]
        public string ga { get; set; }
        [Size(10)]
        public string gnc { get; set; }
        public List<string> egas { get; set; }
        [Size(1)]
        public string act { get; set; }
        [Size(3)]
        public string ac { get; set; }
        public DateTime vsd { get; set; }
        public DateTime ved { get; set; }
        public List<mcd> mcds { get; set; }
        public List<mcp> mcps { get; set; }
        public List<fna> fnas { get; set; }
        public string tag { get; set; }
    }
    #endregion
    #region TARICMeasureViewNode
    public class TARICMeasureViewNode
    {
        public int Id { get; set; }
        public int parentId { get; set; }
        public string text { get; set; }
        public Boolean mark { get; set; }
        public object tag { get; set; }
        public string checkmode { get; set; }
        /// <summary>
        /// The checkmode property is not set here and stays null until assigned.
        /// </summary>
        public TARICMeasureViewNode(int id, int parentId, string text, Boolean mark, object tag)
        {
            Id = id;
            this.parentId = parentId;
            this.text = text;
            this.mark = mark;
            this.tag = tag;
        }
    }
    #endregion
}

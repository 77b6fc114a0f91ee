/*
 * Plain in-memory classes that describe a TARIC measure and the nodes used to show it as a tree.
 * None derives from an XPO base class, so they are not mapped to tables, and the Size attributes
 * only record intended lengths. A TARICMeasureView holds its lists of mcd, mcp and fna objects
 * directly. Each mcd in turn holds mccs entries, each wrapping one mcp. TARICMeasureViewNode
 * flattens such data into rows linked by Id and parentId, and its tag can carry any of these
 * objects.
 */
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;

namespace lit.Module.BusinessObjects
{
    public class TARICMeasureView
    {
        public TARICMeasureView()
        {

        }
        /// <summary>
        /// The lists are assigned by reference, so later changes by the caller show through. tag is
        /// not a parameter and stays null.
        /// </summary>
        public TARICMeasureView(string sID,
                string mt, string ga, string gnc,
                List<string> egas, string act, string ac,
                on on,
                DateTime vsd, DateTime ved, List<mcd> mcds, List<mcp> mcps, List<fna> fnas, bool applicable)
        {
            this.SID = sID;
            this.egas = egas;
            this.act = act;
            this.ac = ac;
            this.on = on;
            this.vsd = vsd;
            this.ved = ved;
            this.mcds = mcds;
            this.mcps = mcps;
            this.fnas = fnas;
            this.mt = mt;
            this.ga = ga;
            this.gnc = gnc;
            this.applicable = applicable;
        }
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
        /// <summary>
        /// The property shares its name with its type; C# resolves on.QuotaNumber through the
        /// property.
        /// </summary>
        public on on { get; set; }        
        public DateTime vsd { get; set; }
        public DateTime ved { get; set; }
        public List<mcd> mcds { get; set; }
        public List<mcp> mcps { get; set; }
        public List<fna> fnas { get; set; }
        public string tag { get; set; }
        public bool applicable { get; set; }
    }
    public class mgr
    { 
        public mgr() { 
        }
    }

    public class on
    {
        public on()
        {
        }
        public string QuotaNumber;
        public on( string quotaNumber)
        {
            QuotaNumber = quotaNumber;
        }
    }
    public class mcd {
        public mcd() { 
        }
        /// <summary>
        /// mccs is stored as given; a null list stays null.
        /// </summary>
        public mcd(string cd, int csn, string cct, string cc, string ac, List<mccs> mccs)
        {
            this.cd = cd;
            this.csn = csn;
            this.cct = cct;
            this.cc = cc;
            this.ac = ac;
            this.mccs = mccs;
        }
        public string cd { get; set; }
        public int csn { get; set; }
        public string cct { get; set; }
        public string cc { get; set; }
        public string ac { get; set; }
        public List<mccs> mccs { get; set; }
        public string tag { get; set; }
    }
    /// <summary>
    /// Wraps exactly one mcp in a public field rather than a property.
    /// </summary>
    public class mccs { 
        public mcp mcp;

        public mccs()
        {

        }
        public mccs(mcp mcp)
        {
            this.mcp = mcp;
        }
    }
    public class mcp
    {
        public mcp()
        {
        }
        /// <summary>
        /// da is decimal, so amounts keep exact decimal digits.
        /// </summary>
        public mcp( string dei, decimal da , string mouc, string meuc, string meuqc)  {
            this.dei = dei;
            this.da = da;
            this.mouc = mouc;
            this.meuc = meuc;
            this.meuqc = meuqc;
        }
        public string dei { get; set; }
        public decimal da { get; set; }
        public string mouc { get; set; }
        public string meuc { get; set; }
        public string meuqc { get; set; }
        public string tag { get; set; }
    }
    public class fna {
        public fna()
        {

        }
        public fna(string fnt, string fni)
        {
            this.fnt = fnt;
            this.fni = fni;
        }
        public string fnt { get; set; }
        public string fni { get; set; }
    }
    /// <summary>
    /// A node's parentId refers to another node's Id, forming a tree from flat rows. checkmode is
    /// not set by the constructor and stays null until assigned.
    /// </summary>
    public class TARICMeasureViewNode
    {
        public int Id { get; set; }
        public int parentId { get; set; }
        public string text { get; set; }
        public bool mark { get; set; }
        public object tag { get; set; }
        public string checkmode { get; set; }
        public bool applicable { get; set; }
        public TARICMeasureViewNode(int id, int parentId, string text, bool mark, object tag, bool applicable)
        {
            this.Id = id;
            this.parentId = parentId;
            this.text = text;
            this.mark = mark;
            this.tag = tag;
            this.applicable = applicable;
        }
    }
}

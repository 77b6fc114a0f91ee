/*
 * Persists one TARIC measure type row. The row is keyed by a six-character id and holds a
 * description, a validity window, six integer codes, a two-character series id and a boolean
 * national flag. The series id is kept as a plain string rather than an object reference, so XPO
 * creates no association between a type and a TARICMeasureTypeSerie row. Any lookup from one to
 * the other has to match the strings.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using System.Linq;

namespace lit.Module.BusinessObjects
{
    [NavigationItem(@"TARIC")]
    [XafDisplayName("TARICMeasureType")]
    public class TARICMeasureType : TARICTable
    {
        private string _id;
        private string _Description;
        private DateTime _vsd;
        private DateTime _ved;
        private int _tmc;
        private int _pc;
        private int _mcac;
        private int _odc;
        private int _oncc;
        private int _mel;
        private string _mtsid;
        private bool _nationalFlag;

        /// <summary>
        /// The key is assigned, not generated, and must fit six characters. NonCloneable stops a
        /// clone from copying it and colliding with the original.
        /// </summary>
        [Size(6)]
        [XafDisplayName("ID")]
        [ToolTip("Geographical area ID")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)]
        public string id
        {
            get { return _id; }
            set { SetPropertyValue("id", ref _id, value); }
        }

        [Size(-1)]
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

        /// <summary>
        /// An unset date stays DateTime.MinValue because the type is not nullable.
        /// </summary>
        [XafDisplayName("Validity Start date")]
        [ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue("vsd", ref _vsd, value); }
        }

        [XafDisplayName("Validity End date")]
        [ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue("ved", ref _ved, value); }
        }

        //tmc
        [XafDisplayName("tmc")]
        [ToolTip("Trade movement code")]
        public int tmc
        {
            get { return _tmc; }
            set { SetPropertyValue("tmc", ref _tmc, value); }
        }

        //pc
        [XafDisplayName("pc")]
        [ToolTip("Priority code")]
        public int pc
        {
            get { return _pc; }
            set { SetPropertyValue("pc", ref _pc, value); }
        }

        //mcac
        [XafDisplayName("mcac")]
        [ToolTip("Measure component applicable code")]
        public int mcac
        {
            get { return _mcac; }
            set { SetPropertyValue("mcac", ref _mcac, value); }
        }

        //odc
        [XafDisplayName("odc")]
        [ToolTip("Origin/Destination code")]
        public int odc
        {
            get { return _odc; }
            set { SetPropertyValue("odc", ref _odc, value); }
        }

        //oncc
        [XafDisplayName("oncc")]
        [ToolTip("Order number capture code")]
        public int oncc
        {
            get { return _oncc; }
            set { SetPropertyValue("oncc", ref _oncc, value); }
        }

        //mel
        [XafDisplayName("mel")]
        [ToolTip("Measure explosion level")]
        public int mel
        {
            get { return _mel; }
            set { SetPropertyValue("mel", ref _mel, value); }
        }

        //mtsid
        [XafDisplayName("MTSID")]
        [ToolTip("Measure type series id")]
        [Size(2)]
        public string mtsid
        {
            get { return _mtsid; }
            set { SetPropertyValue("mtsid", ref _mtsid, value); }
        }
        /// <summary>
        /// Unlike the string nationalFlag in the sibling TARIC classes, this one is a bool, so it
        /// defaults to false.
        /// </summary>
        public bool nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
        public TARICMeasureType(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}

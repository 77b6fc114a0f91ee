/*
 * Persists one TARIC measure type series row. The row is keyed by a two-character id and holds a
 * description, a validity window, an integer combination code and a national flag string.
 * TARICMeasureType rows refer to it only through their two-character mtsid string.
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
    [XafDisplayName("TARICMeasureTypeSerie")]
    public class TARICMeasureTypeSerie : TARICTable
    {
        private string _id;
        private string _Description;
        private DateTime _vsd;
        private DateTime _ved;
        private int _mtc;
        private string _nationalFlag;

        /// <summary>
        /// The key is assigned by the caller and limited to two characters. NonCloneable keeps
        /// clones from duplicating it.
        /// </summary>
        [Size(2)]
        [XafDisplayName("ID")]
        [ToolTip("Serie ID")]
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
        /// Non-nullable dates, so an open or unknown bound is DateTime.MinValue.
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

        //mtc
        [XafDisplayName("MTC")]
        [ToolTip("measure.type.combination")]
        public int mtc
        {
            get { return _mtc; }
            set { SetPropertyValue("mtc", ref _mtc, value); }
        }
        /// <summary>
        /// A string here, while TARICMeasureType uses a bool for the same name.
        /// </summary>
        public string nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
        public TARICMeasureTypeSerie(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}

/*
 * Persists one TARIC measure condition row. The row is keyed by its condition code and holds a
 * description, a validity window and a national flag string. It inherits the TARIC navigation
 * image and immediate deletion from TARICTable.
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
    [XafDisplayName("TARICMeasureCondition")]
    public class TARICMeasureCondition : TARICTable
    {
        private string _code;
        private string _Description;
        private DateTime _vsd;
        private DateTime _ved;
        private string _nationalFlag;

        /// <summary>
        /// The key is assigned, not generated, so Code must be set to at most two characters before
        /// saving. NonCloneable keeps a cloned copy from carrying a duplicate key.
        /// </summary>
        [Size(2)]
        [XafDisplayName("Code")]
        [ToolTip("Condition Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)]
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue("Code", ref _code, value); }
        }

        /// <summary>
        /// Size(-1) maps to an unlimited-length text column; RowCount 2 gives a two-line editor.
        /// </summary>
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
        /// vsd and ved are non-nullable, so an unset date is DateTime.MinValue rather than null.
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
        /// <summary>
        /// No Size attribute, so XPO's default string length applies.
        /// </summary>
        public string nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
        public TARICMeasureCondition(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}

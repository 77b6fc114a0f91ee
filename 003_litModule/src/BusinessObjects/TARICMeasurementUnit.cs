/*
 * Persists one TARIC measurement unit row, keyed by a four-character id. It adds a computed
 * DisplayName that the DefaultProperty attribute points at. The inherited ToString therefore finds
 * DisplayName and returns its value, for example "ABC - Sample" for id "ABC" and Description
 * "Sample". Since DisplayName is hidden in all views, it only feeds that text and any caption that
 * uses the default property.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using System;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Validation;
using DevExpress.ExpressApp.DC ;
using DevExpress.ExpressApp.Model;
using System.Linq;

namespace lit.Module.BusinessObjects
{
    [NavigationItem(@"TARIC")]
    [XafDisplayName("TARICMeasurementUnit")]
    [DefaultProperty("DisplayName")]
    public class TARICMeasurementUnit : TARICTable
    {
        private string _id;
        private string _Description;
        private DateTime _vsd;
        private DateTime _ved;
        private string _sigle;
        private string _nationalFlag;

        /// <summary>
        /// The PersistentAlias lets XPO evaluate the concat expression in database queries, while
        /// the getter evaluates the same expression in memory through EvaluateAlias.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [DevExpress.Xpo.PersistentAlias("concat(id,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// The key is assigned by the caller, up to four characters; NonCloneable stops clones from
        /// reusing it.
        /// </summary>
        [Size(4)]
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

        /// <summary>
        /// Explicitly kept visible in lookup lists so the description appears beside the id when a
        /// unit is picked.
        /// </summary>
        [Size(-1)]
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }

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

        //sigle
        [Size(-1)]
        [XafDisplayName("sigle")]
        [ToolTip("sigle")]
        public string sigle
        {
            get { return _sigle; }
            set { SetPropertyValue("sigle", ref _sigle, value); }
        }
        /// <summary>
        /// Default-length string, like the other string national flags.
        /// </summary>
        public string nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
        public TARICMeasurementUnit(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

    }
}

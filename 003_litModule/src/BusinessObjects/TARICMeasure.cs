/*
 * Defines a persistent record for a TARIC measure, stored through DevExpress XPO and shown under
 * the TARIC navigation group. Each property keeps its value in a private field and writes through
 * SetPropertyValue, which lets XPO track the change and raise property-changed notifications.
 * DisplayName is not stored. It is computed from gnc, mt and ga, and serves as the object's
 * caption.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Data.Linq;
using DevExpress.Data.Linq.Helpers;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// DefaultProperty makes DisplayName the text shown for this object in lookups, captions and
    /// references.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Measures")]
    [NavigationItem("TARIC")]
    public class TARICMeasure : TARICTable
    {
      
        private string _SID;
        private string _mt;
        private string _ga;
        private string _gnc;
        private string _egas;
        private string _act;
        private string _ac;
        private string _on;
        private DateTime _vsd;
        private string _mgr;
        private DateTime _ved;
        private string _mcps;
        private string _mcds;
        private string _fnas;
        /// <summary>
        /// XPO requires this constructor so the object belongs to a Session, which loads and saves
        /// it.
        /// </summary>
        public TARICMeasure(DevExpress.Xpo.Session session) : base(session) { }
        /// <summary>
        /// XPO calls AfterConstruction only when a new object is created, not when one is loaded
        /// from the database. Defaults for new records belong here.
        /// </summary>
        public override void AfterConstruction() {
            base.AfterConstruction();
        }



        /// <summary>
        /// The alias is evaluated through XPO criteria, so DisplayName can also be used in filters
        /// and sorting. For example, gnc "0101210000", mt "103" and ga "1011" give "0101210000 -
        /// 103 - 1011". It is hidden in both list and detail views because it only repeats those
        /// three fields.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(gnc,' - ',mt, ' - ',ga)")]
        public string DisplayName
        {
        get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
             
        /// <summary>
        /// SID is the primary key and is not generated, so it must be assigned before the object is
        /// saved. NonCloneable keeps a cloned measure from carrying the same key, which would clash
        /// on save.
        /// </summary>
        [Key(AutoGenerate = false)]
        [Size(10)]
        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("SID")]
        [ToolTip("SID")]
        public string SID
        {
            get { return _SID; }
            set { SetPropertyValue(nameof(SID), ref _SID, value); }
        }


        
        /// <summary>
        /// Each Size attribute sets the database column length for its property. Here mt gets three
        /// characters.
        /// </summary>
        [Size(3)]
       [XafDisplayName("Measure Type")]
        [ToolTip("Measure Type")]
        public string mt
        {
            get { return _mt; }
            set { SetPropertyValue(nameof(mt), ref _mt, value); }
        }
        [Size(4)]
       [XafDisplayName("Geographical Area")]
        [ToolTip("Geographical Area")]
        public string ga
        {
            get { return _ga; }
            set { SetPropertyValue(nameof(ga), ref _ga, value); }
        }
        [Size(10)]
        [XafDisplayName("Goods Nomenclature Code")]
        [ToolTip("10 character Goods Nomenclature Code")]
        public string gnc
        {
            get { return _gnc; }
            set { SetPropertyValue(nameof(gnc), ref _gnc, value); }
        }
        /// <summary>
        /// SizeAttribute.Unlimited maps egas to an unbounded text column instead of a fixed-length
        /// one.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("excludedGeographicalAreas")]
        [ToolTip("excludedGeographicalAreas")]
        public string egas
        {
            get { return _egas; }
            set { SetPropertyValue(nameof(egas), ref _egas, value); }
        }
        [Size(1)]
        [XafDisplayName("Additional Code Type")]
        [ToolTip("Additional Code Type")]
        public string act
        {
            get { return _act; }
            set { SetPropertyValue(nameof(act), ref _act, value); }
        }
        [Size(3)]
        [XafDisplayName("Additional Code")]
        [ToolTip("Additional Code")]
        public string ac
        {
            get { return _ac; }
            set { SetPropertyValue(nameof(ac), ref _ac, value); }
        }
        [Size(6)]
        [XafDisplayName("Order Number")]
        [ToolTip("Order number")]
        public string on
        {
            get { return _on; }
            set { SetPropertyValue(nameof(on), ref _on, value); }
        }
        /// <summary>
        /// vsd and ved are non-nullable DateTime values, so a record with no date set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [XafDisplayName("Validity Start date")]
        [ToolTip("Date from measure is valid")]        
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue(nameof(vsd), ref _vsd, value); }
        }
        [Size(8)]
        [XafDisplayName("MeasureGeneratingRegulation")]
        [ToolTip("Measure Generating Regulation")]
        public string mgr
        {
            get { return _mgr; }
            set { SetPropertyValue(nameof(mgr), ref _mgr, value); }
        }
        [XafDisplayName("Validity End date")]
        [ToolTip("Date until measure is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue(nameof(ved), ref _ved, value); }
        }                      
        /// <summary>
        /// mcps, mcds and fnas each hold their whole content in a single unbounded text column
        /// rather than in related persistent objects. Any structure inside these strings is handled
        /// outside this class.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("MeasureComponents")]
        [ToolTip("Measure Components ")]
        public string mcps
        {
            get { return _mcps; }
            set { SetPropertyValue(nameof(mcps), ref _mcps, value); }
        }
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("MeasureConditions")]
        [ToolTip("Measure Conditions")]
        public string mcds
        {
            get { return _mcds; }
            set { SetPropertyValue(nameof(mcds), ref _mcds, value); }
        }
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("FootnoteAssociations ")]
        [ToolTip("Footnote Associations")]
        public string fnas
        {
            get { return _fnas; }
            set { SetPropertyValue(nameof(fnas), ref _fnas, value); }
        }
    }
}

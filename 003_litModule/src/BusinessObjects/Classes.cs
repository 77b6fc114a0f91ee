/*
 * Defines XPO persistent classes that XAF shows under the CodeList, Settings and TARIC navigation
 * groups. They are a warehouse-type code list, a counter table keyed by type name, and several
 * reference tables with validity dates. Every property writes through SetPropertyValue, which
 * raises change notification and marks the object dirty in the Session given to the constructor,
 * so changes are saved only when that session commits. Most classes use a natural key that the
 * caller must assign (Key with AutoGenerate = false), and the DisplayName properties are
 * persistent aliases, so they can also be used in criteria and sorting.
 */
#pragma warning disable 1591

namespace lit.Module.BusinessObjects
{
    using System;
    using DevExpress.Xpo;
    using DevExpress.Xpo.DB;
    using DevExpress.Data.Filtering;
    using System.Linq;
    using System.ComponentModel;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    
    /// <summary>
    /// Warehouse-type code list under the CodeList navigation group; DefaultClassOptions also
    /// exposes it as a default navigation and report target.
    /// </summary>
    [DefaultClassOptions, ImageName("Warehouse"), NavigationItem("CodeList")]
    public class RDWarehouseType : BaseExternalMonitoredPersistentObject
    {
        /// <summary>
        /// XPO builds both new and loaded instances through this Session constructor, so it must
        /// stay and must pass the session to the base.
        /// </summary>
        public RDWarehouseType(Session session)
            : base(session)
        {
        }
        /// <summary>
        /// XPO calls AfterConstruction only for newly created objects, not for ones loaded from the
        /// database, so any default values for new warehouse types belong after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Hidden in list and detail views but shown in lookup lists, so this is the text users see
        /// when choosing a warehouse type in a lookup editor.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        [VisibleInDetailView(false), VisibleInLookupListView(true)]
        public String DisplayName
        {
            // The value is computed from the PersistentAlias expression rather than stored, e.g.
            // Code "X" and Description "Sample" give "X - Sample".
            get { return (String)(EvaluateAlias("DisplayName")); }
        }
        private string _Code;
        /// <summary>
        /// Code is the primary key and is never generated. Size(1) limits it to a single character,
        /// so each character can identify only one type. NonCloneable keeps a cloned object from
        /// copying the key, and the required-field rule blocks saving while the code is empty.
        /// </summary>
        [XafDisplayName(@"Code"), ToolTip("Warehouse type code"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        [Size(1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return _Code; }
            // The string passed to SetPropertyValue must match the property name, so renaming the
            // property means changing both.
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        private string _Description;
        /// <summary>
        /// RowCount 2 makes the detail-view editor two lines tall, and Size(512) caps the stored
        /// length.
        /// </summary>
        [XafDisplayName(@"Description"), ToolTip("Description of warehouse type ."), Size(512), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private string _Note;
        /// <summary>
        /// No Size attribute is set, so XPO's default string column size of 100 applies.
        /// </summary>
        [XafDisplayName(@"Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
        private bool _HRAIS;
        /// <summary>
        /// This property and the seven flags after it are grouped in the "Application"
        /// simple-editors group of the detail view. Each one is a plain persisted boolean that
        /// starts as false.
        /// </summary>
        [XafDisplayName("HRAIS"), ToolTip("HRAIS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS
        {
            get { return _HRAIS; }
            set { SetPropertyValue("HRAIS", ref _HRAIS, value); }
        }

        private bool _HRAIS2;
        [XafDisplayName("HRAIS2"), ToolTip("HRAIS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2
        {
            get { return _HRAIS2; }
            set { SetPropertyValue("HRAIS2", ref _HRAIS2, value); }
        }
        private bool _AES;
        [XafDisplayName("AES"), ToolTip("AES")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES
        {
            get { return _AES; }
            set { SetPropertyValue("AES", ref _AES, value); }
        }

        private bool _ECSP2;
        [XafDisplayName("ECS-P2"), ToolTip("ECS-P2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ECSP2
        {
            get { return _ECSP2; }
            set { SetPropertyValue("ECSP2", ref _ECSP2, value); }
        }

        private bool _ICSP1;
        [XafDisplayName("ICS-P1"), ToolTip("ICSP1")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICSP1
        {
            get { return _ICSP1; }
            set { SetPropertyValue("ICSP1", ref _ICSP1, value); }
        }

        private bool _ICS2;
        [XafDisplayName("ICS2"), ToolTip("ICS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool ICS2
        {
            get { return _ICS2; }
            set { SetPropertyValue("ICS2", ref _ICS2, value); }
        }

        private bool _NCTSP4;
        [XafDisplayName("NCTS-P4"), ToolTip("NCTSP4")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP4
        {
            get { return _NCTSP4; }
            set { SetPropertyValue("NCTSP4", ref _NCTSP4, value); }
        }

        private bool _NCTSP5;
        [XafDisplayName("NCTS-P5"), ToolTip("NCTSP5")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5
        {
            get { return _NCTSP5; }
            set { SetPropertyValue("NCTSP5", ref _NCTSP5, value); }
        }
    }

    /// <summary>
    /// Persisted counter row, one per TypeName. It derives from XPBaseObject, so there is no
    /// generated Oid and TypeName alone identifies the row. The class itself never changes
    /// NextSequence; callers read and write it.
    /// </summary>
    [NavigationItem("Settings"), XafDisplayName("Sequence"), DefaultProperty("TypeName")]
    public class Sequence : XPBaseObject
    {
        public Sequence(Session session) : base(session) { }
        private string typeName;
        /// <summary>
        /// The string primary key has room for up to 1024 characters, and the Key attribute means
        /// two rows can't share a TypeName.
        /// </summary>
        [Key, Size(1024)]
        public string TypeName
        {
            get { return typeName; }
            set
            {
                SetPropertyValue("TypeName", ref typeName, value);
            }
        }
        private long nextSequence;
        /// <summary>
        /// A long counter whose value is only what callers last stored; a newly created row starts
        /// at 0.
        /// </summary>
        public long NextSequence
        {
            get { return nextSequence; }
            set
            {
                SetPropertyValue("NextSequence", ref nextSequence, value);
            }
        }
    }

    /// <summary>
    /// Code-list entry under the CodeList group that derives from TAXUDCodeList. Its DisplayName is
    /// used as the object caption.
    /// </summary>
    [NavigationItem("CodeList"), XafDisplayName("TARICAdditionalCode"), DefaultProperty("DisplayName")]
    public class TARICAdditionalCode : TAXUDCodeList
    {
        public TARICAdditionalCode(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        /// <summary>
        /// Unlike RDWarehouseType, this DisplayName has no detail-view or lookup attributes. It is
        /// hidden only in list views, and it is computed from Code and Description by the alias.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public String DisplayName
        {
            get { return (String)(EvaluateAlias("DisplayName")); }
        }
        private string _Code;
        /// <summary>
        /// A four-character natural key that the caller must set; NonCloneable keeps copies from
        /// reusing it.
        /// </summary>
        [XafDisplayName(@"Code"), ToolTip("Code"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        [Size(4)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        private string _Description;
        [XafDisplayName(@"Description"), ToolTip("Description."), Size(512), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private string _Note;
        /// <summary>
        /// SizeAttribute.Unlimited maps Note to an unbounded text column, unlike the 100-character
        /// default used by RDWarehouseType.Note.
        /// </summary>
        [XafDisplayName(@"Note"), ToolTip("Additional notes."), Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
        private DateTime _vsd;
        /// <summary>
        /// vsd and ved are non-nullable DateTime values, so an entry with no date set holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        [XafDisplayName("Validity Start date"), ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue("vsd", ref _vsd, value); }
        }
        private DateTime _ved;
        [XafDisplayName("Validity End date"), ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue("ved", ref _ved, value); }
        }
    }

    /// <summary>
    /// Certificate reference table under the TARIC group, derived from TARICTable and keyed by a
    /// four-character code.
    /// </summary>
    [NavigationItem("TARIC"), XafDisplayName("TARICCertificate")]
    public class TARICCertificate : TARICTable
    {
        public TARICCertificate(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        string _code;
        /// <summary>
        /// The key is limited to four characters and is assigned by the caller; the ToolTip text is
        /// shown to users as it stands.
        /// </summary>
        [Size(4)]
        [XafDisplayName("Code"), ToolTip("Condition Code"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue("Code", ref _code, value); }
        }
        private string _Description;
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Description"), ToolTip("Description"), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private DateTime _vsd;
        [XafDisplayName("Validity Start date"), ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue("vsd", ref _vsd, value); }
        }
        private DateTime _ved;
        [XafDisplayName("Validity End date"), ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue("ved", ref _ved, value); }
        }
        string _nationalFlag;
        /// <summary>
        /// There is no Size attribute, so the default string size applies. The same-named field is
        /// a one-character string in TARICGeographicalArea and a bool in
        /// TARICGeographicalAreaMembership, so moving values between these classes needs a
        /// conversion.
        /// </summary>
        public string nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
    }

    /// <summary>
    /// Geographical-area reference table keyed by an integer SID that the caller supplies. Other
    /// rows point to an area by storing that SID as a plain int.
    /// </summary>
    [NavigationItem("TARIC"), XafDisplayName("TARICGeographicalArea")]
    public class TARICGeographicalArea : TARICTable
    {
        public TARICGeographicalArea(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        int _SID;
        /// <summary>
        /// The integer key is not generated, so new objects must be given a SID before saving; two
        /// new objects left at 0 would share the same key.
        /// </summary>
        [XafDisplayName("SID"), ToolTip("SID"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        public int SID
        {
            get { return _SID; }
            set { SetPropertyValue("SID", ref _SID, value); }
        }
        private string _id;
        /// <summary>
        /// id is a separate four-character code and not part of the key, so nothing here makes it
        /// unique.
        /// </summary>
        [Size(4)]
        [XafDisplayName("ID"), ToolTip("Geographical area ID")]
        public string id
        {
            get { return _id; }
            set { SetPropertyValue("id", ref _id, value); }
        }
        private string _Description;
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Description"), ToolTip("Description"), ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private DateTime _vsd;
        [XafDisplayName("Validity Start date"), ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue("vsd", ref _vsd, value); }
        }
        private DateTime _ved;
        [XafDisplayName("Validity End date"), ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue("ved", ref _ved, value); }
        }
        int _geocode;
        public int geocode
        {
            get { return _geocode; }
            set { SetPropertyValue("geocode", ref _geocode, value); }
        }
        int _parentsid;
        /// <summary>
        /// The parent is stored as a raw SID instead of an object reference, so XPO creates no
        /// association. Finding the parent area means looking up a TARICGeographicalArea whose SID
        /// equals this value, and 0 is stored when none is set.
        /// </summary>
        [XafDisplayName("ParentSID"), ToolTip("SID")]
        public int parentsid
        {
            get { return _parentsid; }
            set { SetPropertyValue("parentsid", ref _parentsid, value); }
        }
        string _nationalFlag;
        [Size(1)]
        public string nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
    }

    /// <summary>
    /// Membership rows link areas by integer SIDs (gasid and gagsid) rather than by object
    /// references, so joins to TARICGeographicalArea must match on SID values.
    /// </summary>
    [NavigationItem("TARIC"), XafDisplayName("TARICGeographicalAreaMembership")]
    public class TARICGeographicalAreaMembership : TARICTable
    {
        public TARICGeographicalAreaMembership(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        int _SID;
        /// <summary>
        /// This row's own integer key, separate from the two linked SIDs below; it must be assigned
        /// before saving.
        /// </summary>
        [XafDisplayName("SID"), ToolTip("SID"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        public int SID
        {
            get { return _SID; }
            set { SetPropertyValue("SID", ref _SID, value); }
        }
        int _gasid;
        [XafDisplayName("SID"), ToolTip("SID")]
        public int gasid
        {
            get { return _gasid; }
            set { SetPropertyValue("gasid", ref _gasid, value); }
        }
        private int _gagsid;
        [Size(10)]
        [XafDisplayName("SID"), ToolTip("SID")]
        public int gagsid
        {
            get { return _gagsid; }
            set { SetPropertyValue("gagsid", ref _gagsid, value); }
        }
        private DateTime _vsd;
        [XafDisplayName("Validity Start date"), ToolTip("Date from entry is valid")]
        public DateTime vsd
        {
            get { return _vsd; }
            set { SetPropertyValue("vsd", ref _vsd, value); }
        }
        private DateTime _ved;
        [XafDisplayName("Validity End date"), ToolTip("Date until entry is valid")]
        public DateTime ved
        {
            get { return _ved; }
            set { SetPropertyValue("ved", ref _ved, value); }
        }
        bool _nationalFlag;
        /// <summary>
        /// A boolean here, unlike the string nationalFlag of the certificate and area tables.
        /// </summary>
        public bool nationalFlag
        {
            get { return _nationalFlag; }
            set { SetPropertyValue("nationalFlag", ref _nationalFlag, value); }
        }
    }

    /// <summary>
    /// Goods nomenclature table under the TARIC group; CommodityCode is used as the object caption.
    /// </summary>
    [DefaultProperty("CommodityCode"), XafDisplayName("GoodsNomenclature")]
    [NavigationItem("TARIC")]
    public class TARICGoodsNomenclature : TARICTable
    {
        public TARICGoodsNomenclature(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        string _SID;
        /// <summary>
        /// Unlike the integer SIDs of the area tables, this key is a string of up to ten characters
        /// assigned by the caller.
        /// </summary>
        [Size(10)]
        [XafDisplayName("SID"), ToolTip("SID"), NonCloneable(), Key(AutoGenerate = false), Browsable(true)]
        public string SID
        {
            get { return _SID; }
            set { SetPropertyValue("SID", ref _SID, value); }
        }
        string _goodsNomenclatureCode;
        /// <summary>
        /// A ten-character code stored separately from CommodityCode; nothing in this class keeps
        /// the two equal.
        /// </summary>
        [Size(10)]
        [XafDisplayName("Goods Nomenclature Code"), ToolTip("10 character Goods Nomenclature Code")]
        public string goodsNomenclatureCode
        {
            get { return _goodsNomenclatureCode; }
            set { SetPropertyValue("goodsNomenclatureCode", ref _goodsNomenclatureCode, value); }
        }
        string _productLineSuffix;
        /// <summary>
        /// A two-character suffix that is stored separately from the code and is not part of the
        /// key.
        /// </summary>
        [Size(2)]
        [XafDisplayName("Product Line Suffix"), ToolTip("2 character product line suffix code")]
        public string productLineSuffix
        {
            get { return _productLineSuffix; }
            set { SetPropertyValue("productLineSuffix", ref _productLineSuffix, value); }
        }
        private DateTime _validityStartDate;
        [XafDisplayName("Validity Start Date"), ToolTip("Validity Start Date")]
        public DateTime validityStartDate
        {
            get { return _validityStartDate; }
            set { SetPropertyValue("validityStartDate", ref _validityStartDate, value); }
        }
        private DateTime _validityEndDate;
        [XafDisplayName("Validity End Date"), ToolTip("Validity End Date")]
        public DateTime validityEndDate
        {
            get { return _validityEndDate; }
            set { SetPropertyValue("validityEndDate", ref _validityEndDate, value); }
        }
        int _numberOfIdents;
        [XafDisplayName("Idents"), ToolTip("Number of idents")]
        public int numberOfIdents
        {
            get { return _numberOfIdents; }
            set { SetPropertyValue("numberOfIdents", ref _numberOfIdents, value); }
        }
        private string _Description;
        [XafDisplayName("Description"), ToolTip("Description")]
        [Size(SizeAttribute.Unlimited)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private UnitsOfMeasure _SUMeasureCode;
        /// <summary>
        /// A persisted reference to a UnitsOfMeasure object. Browsable(false) hides it from XAF
        /// views and editors, so it can be set only from code.
        /// </summary>
        [XafDisplayName("SU measure"), ToolTip("Supply Unit measure")]
        [Browsable(false)]
        public UnitsOfMeasure SUMeasureCode
        {
            get { return _SUMeasureCode; }
            set { SetPropertyValue("SUMeasureCode", ref _SUMeasureCode, value); }
        }
        string _CommodityCode;
        /// <summary>
        /// A ten-character code that the class uses as its caption; it is written independently of
        /// goodsNomenclatureCode.
        /// </summary>
        [Size(10)]
        [XafDisplayName("Commodity Code"), ToolTip("Goods Commodity Code")]
        public string CommodityCode
        {
            get { return _CommodityCode; }
            set { SetPropertyValue("CommodityCode", ref _CommodityCode, value); }
        }
        string _suc;
        /// <summary>
        /// suc holds up to four characters and sua up to forty; both are plain strings with no link
        /// to UnitsOfMeasure or to SUMeasureCode.
        /// </summary>
        [Size(4)]
        [XafDisplayName("SU code"), ToolTip("Supplementary unit")]
        public string suc
        {
            get { return _suc; }
            set { SetPropertyValue("suc", ref _suc, value); }
        }
        string _sua;
        [Size(40)]
        [XafDisplayName("SU code"), ToolTip("Supplementary unit")]
        public string sua
        {
            get { return _sua; }
            set { SetPropertyValue("sua", ref _sua, value); }
        }
    }
}

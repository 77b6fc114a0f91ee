/*
 * Declares the module's reference data as XPO persistent classes, each bound to the Session passed
 * to its constructor and written through SetPropertyValue, so every change raises a notification
 * and marks the object modified. Five code lists share one shape: a short Code typed in by the
 * user that serves as the primary key, a Description, an unlimited Note and a read-only
 * DisplayName built from a criteria alias as Code, ' - ', Description. Country and Currency use
 * the same alias pattern with their own codes. Country refers to Currency, and EUCountry refers to
 * Country. CurrentUserBusinessEnvironment is a non-persistent domain component whose reference
 * setters keep matching Guid properties in step. CusDeclDataSet adds a group of system flags to
 * the code-list shape.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo.Metadata;

namespace lit.Module.BusinessObjects
{
    //Codelists
    [NavigationItem("CodeList"), XafDisplayName("ContainerPackedStatus")]
    public class RDContainerPackedStatus : TAXUDCodeList
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;


        /// <summary>
        /// XPO passes in the session that creates or loads the row, and this is the only
        /// constructor, so no instance can be built without a session.
        /// </summary>
        public RDContainerPackedStatus(Session session) : base(session) { }
        /// <summary>
        /// XPO runs this only for newly created objects, not for rows loaded from the database, so
        /// any defaults for new codes belong here after the base call.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Display-only text: hidden in list and detail views and shown in lookup lists. Because it
        /// is a PersistentAlias and not C# code, the same expression can also be used in criteria
        /// and sorting; Code "X" with Description "Sample" gives "X - Sample".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias finds the expression through the PersistentAlias attribute of the
                // property with this name, so the string must match the property name exactly.
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Code is the primary key and is not generated, so each row needs a unique code entered
        /// before saving, and Size(1) limits the column to one character. NonCloneable leaves it
        /// out of copies made by cloning, so a clone does not start with a duplicate key.
        /// </summary>
        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(1)]
        public string Code
        {
            get { return _Code; }
            // SetPropertyValue compares, stores, raises the change notification and marks the
            // object modified; assigning _Code directly would skip all of that.
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// Shown in a two-row editor, with the column capped at 512 characters.
        /// </summary>
        [ModelDefault("RowCount", "2"), Size(512)]
        [XafDisplayName("Description"), ToolTip("Description.")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        /// <summary>
        /// Stored as an unlimited text column, unlike the 512-character Description.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }

    //Codelists
    [NavigationItem("CodeList"), XafDisplayName("ContainerSizeAndTypeIdentification")]
    public class RDContainerSizeAndTypeIdentification : TAXUDCodeList
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;


        public RDContainerSizeAndTypeIdentification(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Same alias as the other code lists; it is visible only in lookup lists.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Same key rules as the packed-status list, but Size(4) allows a code of up to four
        /// characters.
        /// </summary>
        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(4)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [ModelDefault("RowCount", "2"), Size(512)]
        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }

    //Codelists
    [NavigationItem("CodeList"), XafDisplayName("ContainerSupplierType")]
    public class RDContainerSupplierType : TAXUDCodeList
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;


        public RDContainerSupplierType(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Lookup-only text built as Code, ' - ', Description.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// One-character, user-entered key; it must be unique across the table.
        /// </summary>
        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(1)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [ModelDefault("RowCount", "2"), Size(512)]
        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }

    //Codelists
    [NavigationItem("CodeList"), XafDisplayName("PartyIdentifierType"), DefaultProperty("DisplayName")]
    public class RDPartyIdentifierType : TAXUDCodeList
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;

        public RDPartyIdentifierType(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The class-level DefaultProperty makes this alias the caption that stands for the whole
        /// object, for example in reference editors.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(1)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [ModelDefault("RowCount", "2"), Size(512)]
        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }

    //Codelists
    [NavigationItem("CodeList"), XafDisplayName("SpecificCircumstanceIndicatorCode"), DefaultProperty("DisplayName")]
    public class RDSpecificCircumstanceIndicator : TAXUDCodeList
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;

        public RDSpecificCircumstanceIndicator(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Unlike the other code lists, this alias is hidden from lookup lists as well, so lookups
        /// show Description, made visible there below. The class-level DefaultProperty still uses
        /// DisplayName as the object's caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(1)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// VisibleInLookupListView(true) sits here and not on DisplayName, so Description is the
        /// lookup column for this list.
        /// </summary>
        [ModelDefault("RowCount", "2"), Size(512), VisibleInLookupListView(true)]
        [XafDisplayName("Description"), ToolTip("Description of additional declaration type .")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }

    // Codelists

    [DefaultClassOptions]
    [DefaultProperty("DisplayName"), DeferredDeletion(false)]
    [NavigationItem("CodeList"), ImageName("BO_Country_v92"), Persistent("Country")]
    public class Country : BaseObject
    {
        private string _a3Code;
        private string _a2Code;
        private string _n3Code;
        private string _GeoCode;
        private bool _IsGeoZone;
        private string _Name;
        private Currency _Currency;

        /// <summary>
        /// The alias chooses the code by zone. With IsGeoZone false, a2Code "DE" and Name "Germany"
        /// give "DE - Germany". With IsGeoZone true, GeoCode takes the place of a2Code, so a zone
        /// without a two-letter code still gets a label.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true), PersistentAlias("concat(iif(IsGeoZone,GeoCode,a2Code),' - ',Name)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        [Size(3), XafDisplayName("a3 code"), ToolTip("3 character ISO code")]
        public string a3Code
        {
            get => _a3Code;
            set => SetPropertyValue(nameof(a3Code), ref _a3Code, value);
        }

        /// <summary>
        /// Required on save only when the record is not a zone; TargetCriteria limits the rule to
        /// objects matching "! IsGeoZone".
        /// </summary>
        [Size(2), XafDisplayName("a2 code"), ToolTip("2 character ISO code "), RuleRequiredField(DefaultContexts.Save, TargetCriteria = "! IsGeoZone")]
        public string a2Code
        {
            get => _a2Code;
            set => SetPropertyValue(nameof(a2Code), ref _a2Code, value);
        }

        [Size(3), XafDisplayName("n3 code"), ToolTip("3 digits numeric ISO code ")]
        public string n3Code
        {
            get => _n3Code;
            set => SetPropertyValue(nameof(n3Code), ref _n3Code, value);
        }

        /// <summary>
        /// Mirror of the a2Code rule: required only for zones, so every saved row has the code that
        /// the DisplayName alias will pick.
        /// </summary>
        [Size(4), XafDisplayName("Geo code"), ToolTip("EU geonomenclature code"), RuleRequiredField(DefaultContexts.Save, TargetCriteria = "IsGeoZone")]
        public string GeoCode
        {
            get => _GeoCode;
            set => SetPropertyValue(nameof(GeoCode), ref _GeoCode, value);
        }

        /// <summary>
        /// Changing this flag switches both which code is required on save and which code
        /// DisplayName shows.
        /// </summary>
        [XafDisplayName("Zone"), ToolTip("It is EU geonomenclature zone")]
        public bool IsGeoZone
        {
            get => _IsGeoZone;
            set => SetPropertyValue(nameof(IsGeoZone), ref _IsGeoZone, value);
        }

        /// <summary>
        /// Required on every save, for countries and zones alike.
        /// </summary>
        [XafDisplayName("Name"), ToolTip("Name of country or zone"), RuleRequiredField(DefaultContexts.Save)]
        public string Name
        {
            get => _Name;
            set => SetPropertyValue(nameof(Name), ref _Name, value);
        }

        /// <summary>
        /// Optional reference; XPO stores it as a link to the Currency row, and it may be left
        /// empty.
        /// </summary>
        [XafDisplayName("Currency"), ToolTip("Currency in use")]
        public Currency Currency
        {
            get => _Currency;
            set => SetPropertyValue<Currency>(nameof(Currency), ref _Currency, value);
        }



        public Country(Session session) : base(session) { }


        /// <summary>
        /// Static, so it is shared by all Country objects and not mapped to any column. As a public
        /// array, its entries can be replaced at run time by any caller. Nothing in this class
        /// keeps it in step with the EUCountry table below.
        /// </summary>
        public static string[] EUCountryCodeList = { "AT", "BE", "BG", "CY", "CZ", "DE", "DK", "EE", "ES", "FI", "FR", "HR", "HU", "IE", "IT", "LT", "LU", "LV", "MT", "NL", "PL", "PT", "RO", "SE", "SI", "SK", "EL", "GR" };


        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }


    /// <summary>
    /// Puts a Country on a list by linking to it. DefaultProperty("Country") makes the linked
    /// country's own caption stand for this row.
    /// </summary>
    [DefaultClassOptions]
    [DefaultProperty("Country"), NavigationItem("CodeList")]
    public class EUCountry : BaseObject
    {
        private Country _Country;
        private string _Desc;

        /// <summary>
        /// A row cannot be saved without its country. As far as this class goes, more than one row
        /// may point to the same country.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        public Country Country
        {
            get => _Country;
            set => SetPropertyValue<Country>(nameof(Country), ref _Country, value);
        }

        public string Desc
        {
            get => _Desc;
            set => SetPropertyValue(nameof(Desc), ref _Desc, value);
        }

        public EUCountry(Session session) : base(session) { }
    }

    //valute
    [DefaultClassOptions, DefaultProperty("DisplayName"), NavigationItem("CodeList"), DeferredDeletion(false), ImageName("money")]
    public class Currency : BaseObject
    {
        private string _a3Code;
        private string _n3Code;
        private int _Decimals;
        private string _Name;

        /// <summary>
        /// Shown in detail and lookup views but hidden from the list view; a3Code "EUR" with Name
        /// "Euro" gives "EUR - Euro".
        /// </summary>
        [VisibleInListView(false), PersistentAlias("concat(a3Code,' - ',Name)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }


        /// <summary>
        /// Both ISO codes are required on save and capped at three characters.
        /// </summary>
        [Size(3), RuleRequiredField(DefaultContexts.Save)]
        public string a3Code
        {
            get => _a3Code;
            set => SetPropertyValue(nameof(a3Code), ref _a3Code, value);
        }

        /// <summary>
        /// Kept as a string, not a number, so leading zeros in the numeric code are preserved.
        /// </summary>
        [Size(3), RuleRequiredField(DefaultContexts.Save)]
        public string n3Code
        {
            get => _n3Code;
            set => SetPropertyValue(nameof(n3Code), ref _n3Code, value);
        }

        /// <summary>
        /// A new currency starts with 0 decimals, because AfterConstruction sets nothing.
        /// </summary>
        public int Decimals
        {
            get => _Decimals;
            set => SetPropertyValue(nameof(Decimals), ref _Decimals, value);
        }

        public string Name
        {
            get => _Name;
            set => SetPropertyValue(nameof(Name), ref _Name, value);
        }

        public Currency(Session session) : base(session) { }

        /// <summary>
        /// Runs only for new currencies and adds nothing beyond the base class.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
    }





    /// <summary>
    /// Non-persistent domain component: XAF builds views for it without a table, and each value is
    /// held only on the instance.
    /// </summary>
    [DomainComponent, NavigationItem("Settings")]
    public class CurrentUserBusinessEnvironment
    {
        /// <summary>
        /// Key that the framework uses to tell instances apart. Nothing here assigns it, so it
        /// stays 0 unless the creator sets it.
        /// </summary>
        [DevExpress.ExpressApp.Data.Key, Browsable(false)]
        public int Id;
        private OurCompany _Company;
        private OurEmployee _Employee;
        private OurOrganisationalUnit _OrganisationalUnit;
        /// <summary>
        /// The setter also refreshes CompanyId from the object's Oid, and null clears it to
        /// Guid.Empty. The link runs one way: writing CompanyId neither loads nor changes Company.
        /// </summary>
        public OurCompany Company
        {
            get => _Company;
            set
            {
                _Company = value;
                CompanyId = value == null ? Guid.Empty : value.Oid;
            }
        }

        /// <summary>
        /// Hidden id paired with Company and written only through the Company setter in this class.
        /// </summary>
        [Browsable(false)]
        public Guid CompanyId { get; set; }

        /// <summary>
        /// Same one-way sync as Company: a null Employee sets EmployeeId to Guid.Empty.
        /// </summary>
        public OurEmployee Employee
        {
            get => _Employee;
            set
            {
                _Employee = value;
                EmployeeId = value == null ? Guid.Empty : value.Oid;
            }
        }

        [Browsable(false)]
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Same one-way sync as Company, for OrganisationalUnitId.
        /// </summary>
        public OurOrganisationalUnit OrganisationalUnit
        {
            get => _OrganisationalUnit;
            set
            {
                _OrganisationalUnit = value;
                OrganisationalUnitId = value == null ? Guid.Empty : value.Oid;
            }
        }

        [Browsable(false)]
        public Guid OrganisationalUnitId { get; set; }

    }

    /// <summary>
    /// Same code-list shape as the RD classes, but on a different base class, with a two-character
    /// key and a group of per-system flags.
    /// </summary>
    [NavigationItem("CodeList"), XafDisplayName("Dataset")]
    public class CusDeclDataSet : BaseExternalMonitoredPersistentObject
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;

        /// <summary>
        /// One flag per system; each is false for a new dataset.
        /// </summary>
        private bool _HRAIS;
        private bool _HRAIS2;
        private bool _AES;
        private bool _ECSP2;
        private bool _ICSP1;
        private bool _ICS2;
        private bool _NCTSP4;
        private bool _NCTSP5;
        private bool _PNTS;





        public CusDeclDataSet(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Lookup-only text built as Code, ' - ', Description, for example "AB - Sample" for Code
        /// "AB".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Two-character primary key, entered by the user and left out of clones, like the
        /// code-list keys.
        /// </summary>
        [Browsable(true)]
        [NonCloneable]
        [XafDisplayName("Code"), ToolTip("Code")]
        [Key(AutoGenerate = false), Size(2)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        [ModelDefault("RowCount", "2"), Size(512)]
        [XafDisplayName("Description"), ToolTip("Description of dataset.")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }

        /// <summary>
        /// All nine flags carry the same DetailViewLayout group name, so the detail view gathers
        /// them into one "Application" group of simple editors. A new flag needs the same attribute
        /// to join that group.
        /// </summary>
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("HRAIS"), ToolTip("HRAIS")]
        public bool HRAIS
        {
            get { return _HRAIS; }
            set { SetPropertyValue(nameof(HRAIS), ref _HRAIS, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("HRAIS2"), ToolTip("HRAIS2")]
        public bool HRAIS2
        {
            get { return _HRAIS2; }
            set { SetPropertyValue(nameof(HRAIS2), ref _HRAIS2, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("AES"), ToolTip("AES")]
        public bool AES
        {
            get { return _AES; }
            set { SetPropertyValue(nameof(AES), ref _AES, value); }
        }

        /// <summary>
        /// The display name adds a hyphen ("ECS-P2") that the property name lacks, so searches by
        /// property name use ECSP2.
        /// </summary>
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("ECS-P2"), ToolTip("ECS-P2")]
        public bool ECSP2
        {
            get { return _ECSP2; }
            set { SetPropertyValue(nameof(ECSP2), ref _ECSP2, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("ICS-P1"), ToolTip("ICSP1")]
        public bool ICSP1
        {
            get { return _ICSP1; }
            set { SetPropertyValue(nameof(ICSP1), ref _ICSP1, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("ICS2"), ToolTip("ICS2")]
        public bool ICS2
        {
            get { return _ICS2; }
            set { SetPropertyValue(nameof(ICS2), ref _ICS2, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("NCTS-P4"), ToolTip("NCTSP4")]
        public bool NCTSP4
        {
            get { return _NCTSP4; }
            set { SetPropertyValue(nameof(NCTSP4), ref _NCTSP4, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("NCTS-P5"), ToolTip("NCTSP5")]
        public bool NCTSP5
        {
            get { return _NCTSP5; }
            set { SetPropertyValue(nameof(NCTSP5), ref _NCTSP5, value); }
        }

        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [XafDisplayName("PNTS"), ToolTip("PNTS")]
        public bool PNTS
        {
            get { return _PNTS; }
            set { SetPropertyValue(nameof(PNTS), ref _PNTS, value); }
        }

    }
}

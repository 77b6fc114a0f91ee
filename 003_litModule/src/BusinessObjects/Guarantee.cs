/*
 * Records a customs guarantee: its type, its reference numbers (a GRN, or an access code plus
 * another reference), amounts and currency, the customs office and the owning party. It also holds
 * a set of boolean flags for the systems it applies to. A computed DisplayName, built from the
 * type and a reference, is the default caption in lookups. The flags share one "Application"
 * editor group in the detail view, and several of them are hidden from every view while still
 * being stored. Setting NotInUse strikes through the guarantee's whole row in list views.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Model;
using System.Drawing;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Applies to every item of the row (TargetItems "*"), only in list views and only while
    /// NotInUse is true. Detail views keep the normal font.
    /// </summary>
    [NavigationItem("Other")]
    [DefaultProperty("DisplayName")]
    [Appearance("GUA-NotInUse", AppearanceItemType = "ViewItem", TargetItems = "*", Criteria = "NotInUse", Context = "ListView", FontStyle = FontStyle.Strikeout)]
    public class Guarantee : BaseObject
    {
        public Guarantee(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The alias joins the type, a space, and then the GRN if it has text; otherwise it uses
        /// AccessCode, a hyphen and OtherGuaranteeReference. Example: type "1" with GRN "ABC123"
        /// gives "1 ABC123". Type "1" with an empty GRN, AccessCode "AB12" and reference "X9" gives
        /// "1 AB12-X9". The property is hidden in list and detail views but serves as the default
        /// property.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("Concat(GuaranteeType, ' ', Iif(Not IsNullOrEmpty(GRN),GRN,Concat(AccessCode,'-',OtherGuaranteeReference)))")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the PersistentAlias expression against this object, so the
                // value follows the current field values and needs no setter.
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Size(1) limits the column to a single character.
        /// </summary>
        private string _GuaranteeType;
        [XafDisplayName("GuaranteeType")]
        [ToolTip("GuaranteeType")]
        [Size(1)]
        public string GuaranteeType
        {
            get
            {
                return _GuaranteeType;
            }
            set
            {
                SetPropertyValue("GuaranteeType", ref _GuaranteeType, value);
            }
        }

        /// <summary>
        /// Holds up to 24 characters. When this is empty or null, DisplayName falls back to the
        /// access code and the other reference.
        /// </summary>
        private string _GRN;
        [XafDisplayName("GRN")]
        [ToolTip("GRN")]
        [Size(24)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string GRN
        {
            get
            {
                return _GRN;
            }
            set
            {
                SetPropertyValue("GRN", ref _GRN, value);
            }
        }

        /// <summary>
        /// A two-character column that is not part of DisplayName.
        /// </summary>
        private string _CCQualifier;
        [XafDisplayName("CCQualifier")]
        [ToolTip("CC Qualifier")]
        [Size(2)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string CCQualifier
        {
            get
            {
                return _CCQualifier;
            }
            set
            {
                SetPropertyValue("CCQualifier", ref _CCQualifier, value);
            }
        }

        /// <summary>
        /// A four-character code shown only in the detail view. It is the first part of the
        /// DisplayName fallback when GRN is empty.
        /// </summary>
        private string _AccessCode;
        [XafDisplayName("AccessCode")]
        [ToolTip("Access Code")]
        [Size(4)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string AccessCode
        {
            get
            {
                return _AccessCode;
            }
            set
            {
                SetPropertyValue("AccessCode", ref _AccessCode, value);
            }
        }

        /// <summary>
        /// Placed in the right column of the "Amount" layout group, beside the two amounts in the
        /// left column.
        /// </summary>
        private Currency _Currency;
        [XafDisplayName("Currency")]
        [ToolTip("Currency")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Amount")]
        public Currency Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                SetPropertyValue("Currency", ref _Currency, value);
            }
        }

        /// <summary>
        /// The "n" format shows and edits the value as a grouped number, using the culture's
        /// default decimal places.
        /// </summary>
        private decimal _ReferenceAmount;
        [XafDisplayName("ReferenceAmount")]
        [ToolTip("Reference amount")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Amount")]
        public decimal ReferenceAmount
        {
            get
            {
                return _ReferenceAmount;
            }
            set
            {
                SetPropertyValue("ReferenceAmount", ref _ReferenceAmount, value);
            }
        }

        /// <summary>
        /// Hidden from list, detail and lookup views, so the standard forms do not edit it. It is
        /// still stored and uses the same number format as ReferenceAmount.
        /// </summary>
        private decimal _AmountToBeCovered;
        [XafDisplayName("AmountToBeCovered")]
        [ToolTip("Amount To Be Covered")]
        [ModelDefault("DisplayFormat", "n")]
        [ModelDefault("EditMask", "n")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Amount")]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public decimal AmountToBeCovered
        {
            get
            {
                return _AmountToBeCovered;
            }
            set
            {
                SetPropertyValue("AmountToBeCovered", ref _AmountToBeCovered, value);
            }
        }

        /// <summary>
        /// Holds up to 35 characters. It is the second half of the DisplayName fallback, after the
        /// hyphen.
        /// </summary>
        private string _OtherGuaranteeReference;
        [XafDisplayName("OtherGuaranteeReference")]
        [ToolTip("Other Guarantee Reference")]
        [Size(35)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string OtherGuaranteeReference
        {
            get
            {
                return _OtherGuaranteeReference;
            }
            set
            {
                SetPropertyValue("OtherGuaranteeReference", ref _OtherGuaranteeReference, value);
            }
        }
        
        private CustomsOffice _CustomsOfficeOfGuarantee;
        [XafDisplayName("CustomsOfficeOfGuarantee")]
        [ToolTip("Customs Office Of Guarantee")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public CustomsOffice CustomsOfficeOfGuarantee
        {
            get
            {
                return _CustomsOfficeOfGuarantee;
            }
            set
            {
                SetPropertyValue("CustomsOfficeOfGuarantee", ref _CustomsOfficeOfGuarantee, value);
            }
        }
        
        /// <summary>
        /// A Party reference placed in the left detail column; it is null until set.
        /// </summary>
        private Party _OwnerOfGuarantee;
        [XafDisplayName("OwnerOfGuarantee")]
        [ToolTip("Company which owns this guarantee.")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public Party OwnerOfGuarantee
        {
            get
            {
                return _OwnerOfGuarantee;
            }
            set
            {
                SetPropertyValue("OwnerOfGuarantee", ref _OwnerOfGuarantee, value);
            }
        }

        /// <summary>
        /// Drives the strikeout Appearance rule declared on the class. The rule's criteria read
        /// this property on the object, so the rule applies even though the column is hidden in
        /// list views.
        /// </summary>
        private bool _NotInUse;
        [XafDisplayName("NotInUse")]
        [ToolTip("Not in use.")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool NotInUse
        {
            get
            {
                return _NotInUse;
            }
            set
            {
                SetPropertyValue("NotInUse", ref _NotInUse, value);
            }
        }

        /// <summary>
        /// The flags from here down share the "Application" simple editors group with NotInUse.
        /// HRAIS, ECSP2, ICSP1, ICS2, NCTSP4, INST and PNTS are hidden in every view, which leaves
        /// HRAIS2, AES and NCTSP5 as the editable ones. Hidden flags keep their stored values and
        /// are false on new objects.
        /// </summary>
        private bool _HRAIS;
        [XafDisplayName("HRAIS")]
        [ToolTip("HRAIS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool HRAIS
        {
            get
            {
                return _HRAIS;
            }
            set
            {
                SetPropertyValue("HRAIS", ref _HRAIS, value);
            }
        }

        /// <summary>
        /// Visible in list, detail and lookup views, because it carries no visibility attributes.
        /// </summary>
        private bool _HRAIS2;
        [XafDisplayName("HRAIS2")]
        [ToolTip("HRAIS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool HRAIS2
        {
            get
            {
                return _HRAIS2;
            }
            set
            {
                SetPropertyValue("HRAIS2", ref _HRAIS2, value);
            }
        }
    
        private bool _AES;
        [XafDisplayName("AES")]
        [ToolTip("AES")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool AES
        {
            get
            {
                return _AES;
            }
            set
            {
                SetPropertyValue("AES", ref _AES, value);
            }
        }

        /// <summary>
        /// The caption "ECS-P2" differs from the property name, so filters and code must use ECSP2.
        /// </summary>
        private bool _ECSP2;
        [XafDisplayName("ECS-P2")]
        [ToolTip("ECS-P2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool ECSP2
        {
            get
            {
                return _ECSP2;
            }
            set
            {
                SetPropertyValue("ECSP2", ref _ECSP2, value);
            }
        }
        
        private bool _ICSP1;
        [XafDisplayName("ICS-P1")]
        [ToolTip("ICSP1")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool ICSP1
        {
            get
            {
                return _ICSP1;
            }
            set
            {
                SetPropertyValue("ICSP1", ref _ICSP1, value);
            }
        }
        
        private bool _ICS2;
        [XafDisplayName("ICS2")]
        [ToolTip("ICS2")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool ICS2
        {
            get
            {
                return _ICS2;
            }
            set
            {
                SetPropertyValue("ICS2", ref _ICS2, value);
            }
        }

        /// <summary>
        /// Captioned "NCTS-P4" and hidden everywhere, unlike NCTSP5 below.
        /// </summary>
        private bool _NCTSP4;
        [XafDisplayName("NCTS-P4")]
        [ToolTip("NCTSP4")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool NCTSP4
        {
            get
            {
                return _NCTSP4;
            }
            set
            {
                SetPropertyValue("NCTSP4", ref _NCTSP4, value);
            }
        }
        
        /// <summary>
        /// Visible in views like HRAIS2 and AES, because no visibility attributes are set.
        /// </summary>
        private bool _NCTSP5;
        [XafDisplayName("NCTS-P5")]
        [ToolTip("NCTSP5")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        public bool NCTSP5
        {
            get
            {
                return _NCTSP5;
            }
            set
            {
                SetPropertyValue("NCTSP5", ref _NCTSP5, value);
            }
        }
        
        /// <summary>
        /// The property INST is captioned "INTRASTAT", so criteria and code must use the property
        /// name.
        /// </summary>
        private bool _INST;
        [XafDisplayName("INTRASTAT")]
        [ToolTip("intrastat")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool INST
        {
            get
            {
                return _INST;
            }
            set
            {
                SetPropertyValue("INST", ref _INST, value);
            }
        }

        private bool _PNTS;
        [XafDisplayName("PNTS")]
        [ToolTip("PNTS")]
        [DetailViewLayout("Application", LayoutGroupType.SimpleEditorsGroup)]
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public bool PNTS
        {
            get
            {
                return _PNTS;
            }
            set
            {
                SetPropertyValue("PNTS", ref _PNTS, value);
            }
        }

    }
}

/*
 * GSIRequestShipmentItem is an XPO-persisted line of a GSIRequestShipment, holding goods
 * description, mass, commodity code, parties and poison, radiation and ADR details. Class-level
 * appearance rules read the parent's TypeofRequest to disable or blank out the poison and ADR
 * fields. The non-persistent poison picker and DescriptionOfGoods are kept in step in both
 * directions: a selection writes its Name into the description, and reading the picker looks the
 * trimmed description up in an in-memory list. GSIMovementType is a separate non-persistent domain
 * component whose fixed two-entry list is built on demand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.GSI
{
    /// <summary>
    /// Each Appearance rule applies while its Criteria is true. ADRClass is disabled unless the
    /// parent's TypeofRequest is 3 or 4. PoisonGroup and the poison picker are disabled unless it
    /// is 3. DescriptionOfGoods is replaced by empty space unless it is 3. A parent with
    /// TypeofRequest 4 therefore leaves ADRClass editable but the poison fields disabled.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [DevExpress.ExpressApp.DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [XafDisplayName("GSI Request Item")]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-specific-item-NotPoison_Radiation", AppearanceItemType = "ViewItem", Context = "DetailView, ListView", TargetItems = "ADRClass,", Criteria = "not (GSIRequestShipment.TypeofRequest in (3,4))", Enabled = false)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-specific-item-NotPoison-disable", AppearanceItemType = "ViewItem", Context = "DetailView, ListView", TargetItems = "PoisonType,PoisonGroup", Criteria = "not (GSIRequestShipment.TypeofRequest in (3))", Enabled = false)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-specific-item-Poison-show", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "GSIPoisonPropertyWrapper", Criteria = "not (GSIRequestShipment.TypeofRequest in (3))", Enabled = false)]
    [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-specific-item-Poison-disable", AppearanceItemType = "ViewItem", Context = "DetailView", TargetItems = "DescriptionOfGoods", Criteria = "not (GSIRequestShipment.TypeofRequest in (3))", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.ShowEmptySpace)]

    public class GSIRequestShipmentItem : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/113146/Concepts/Business-Model-Design-Basics/Best-Practices-Base-Persistent-Classes?v=22.1).
        /// <summary>
        /// XPO creates and loads instances through this session-bound constructor; the session owns
        /// the object's persistence.
        /// </summary>
        public GSIRequestShipmentItem(Session session) : base(session) { }
        [VisibleInListView(false)]  //Hide a member from a List View.
        [VisibleInDetailView(false)]    //Hide a member from a Detail View.
        [PersistentAlias("concat(CommodityCode,' - ',DescriptionOfGoods)")]
        public string DisplayName
        {
            get
            {
                // Evaluates the PersistentAlias expression above for this instance, so the caption
                // is recomputed from the current CommodityCode and DescriptionOfGoods on every
                // read and has no stored field.
                return (string)(EvaluateAlias("DisplayName"));
            }
        }

        string _DescriptionOfGoods;
        /// <summary>
        /// Besides being free text, this value is the key the poison picker matches against. The
        /// required-field rule reports an empty value with Warning result type rather than as an
        /// error.
        /// </summary>
        [XafDisplayName("DescriptionOfGoods")]
        [ToolTip("Description Of Goods")]
        [DevExpress.Persistent.Base.VisibleInListView(true)]
        [DevExpress.Persistent.Base.VisibleInDetailView(true)]
        [DevExpress.Persistent.Base.VisibleInLookupListView(false)]
        [Size(255)]
        [DevExpress.ExpressApp.Model.ModelDefault("RowCount", "1")]
        [DevExpress.Persistent.Validation.RuleRequiredField(Name = "DescriptionOfGoods", CustomMessageTemplate = "Opis robe je obavezan podatak.", ResultType = DevExpress.Persistent.Validation.ValidationResultType.Warning)]
        public string DescriptionOfGoods
        {
            get { return _DescriptionOfGoods; }
            // SetPropertyValue updates the field and raises the change notification that XPO and
            // the UI rely on to track edits.
            set { SetPropertyValue(nameof(DescriptionOfGoods), ref _DescriptionOfGoods, value); }
        }
        double _NetMass;
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        public double NetMass
        {
            get { return _NetMass; }
            set { SetPropertyValue(nameof(NetMass), ref _NetMass, value); }
        }
        /// <summary>
        /// Reference to a TARIC nomenclature entry; it also feeds the DisplayName alias.
        /// </summary>
        TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode
        {
            get { return _CommodityCode; }
            set
            {
                SetPropertyValue(nameof(CommodityCode), ref _CommodityCode, value);
            }
        }
        Party _Manufacturer;
        [XafDisplayName("Manufacturer")]
        [ToolTip("Party which manufacturs goods.")]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Participants", 0)]
        [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-item-Manufacturer-disable", Context = "DetailView", Criteria = "Not IsNull(GSIRequestShipment.Manufacturer)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)]
        public Party Manufacturer
        {
            get { return _Manufacturer; }
            set
            {
                SetPropertyValue(nameof(Manufacturer), ref _Manufacturer, value);
            }
        }
        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("Number Of Packages")]
        public int NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }
        string _PoisonGroup;
        [XafDisplayName("PoisonGroup")]
        [ToolTip("PoisonGroup")]
        [DevExpress.ExpressApp.Model.ModelDefault("PredefinedValues", "(1) I;(2) II;(3) III")]
        public string PoisonGroup
        {
            get { return _PoisonGroup; }
            set { SetPropertyValue(nameof(PoisonGroup), ref _PoisonGroup, value);
            }
        }
        RadiationSourcesCategories _RadiationSourceCategory;
        [XafDisplayName("RadiationSourcesCategories")]
        [ToolTip("RadiationSourcesCategories")]
        public RadiationSourcesCategories RadiationSourceCategory
        {
            get { return _RadiationSourceCategory; }
            set { SetPropertyValue(nameof(RadiationSourceCategory), ref _RadiationSourceCategory, value); }
        }
        ADRClasses _ADRClass;
        [XafDisplayName("ADRClass")]
        [ToolTip("ADR Class")]
        public ADRClasses ADRClass
        {
            get { return _ADRClass; }
            set { SetPropertyValue(nameof(ADRClass), ref _ADRClass, value); }
        }
        /// <summary>
        /// Backing list for the poison lookup, filled lazily on the first read of the property and
        /// reused for the rest of this instance's life.
        /// </summary>
        BindingList<GSIPoison> _GSIPoisonDataSource;
        [Browsable(false)] // Hide a technical member from UI.        
        public BindingList<GSIPoison> GSIPoisonDataSource {
            get
            {
                // Lazy initialisation keeps FillWithData from running for items whose poison list
                // is never shown.
                if (_GSIPoisonDataSource == null)
                {
                    _GSIPoisonDataSource = GSIPoison.FillWithData();
                }
                return _GSIPoisonDataSource;
            }
        }
        /// <summary>
        /// Cached selection; it is not persisted and is rebuilt from DescriptionOfGoods when the
        /// getter finds it stale.
        /// </summary>
        GSIPoison _GSIPoisonPropertyWrapper;
        [NonPersistent]
        [XafDisplayName("Poison Type")]
        [DataSourceProperty(nameof(GSIPoisonDataSource))]
        [DevExpress.ExpressApp.Model.DetailViewLayout(DevExpress.ExpressApp.Model.LayoutColumnPosition.Left, "Specific", 0)]
        public GSIPoison GSIPoisonPropertyWrapper
        {
            get
            {
                // Re-resolves whenever the cache is empty or its Name no longer equals the trimmed
                // description. For example, a description of " Arsen " trims to "Arsen" and
                // selects the list entry named "Arsen". If nothing matches, FirstOrDefault yields
                // null and the picker shows no selection.
                if (_GSIPoisonPropertyWrapper == null || _GSIPoisonPropertyWrapper.Name != DescriptionOfGoods?.Trim())
                    _GSIPoisonPropertyWrapper = GSIPoisonDataSource.FirstOrDefault(i => i.Name == DescriptionOfGoods?.Trim());

                return _GSIPoisonPropertyWrapper;
            }
            set
            {
                SetPropertyValue(nameof(GSIPoisonPropertyWrapper), ref _GSIPoisonPropertyWrapper, value);
                // While XPO is loading or saving the object, the assignment does not propagate, so
                // DescriptionOfGoods is left untouched during those phases.
                if (!IsLoading && !IsSaving)    //Must be loaded to set DescriptionOfGoods
                {
                    // Clearing the picker (null value) writes an empty string into
                    // DescriptionOfGoods rather than null.
                    DescriptionOfGoods = value?.Name ?? "";
                }
            }
        }
        Country _CountryOfOrigin;
        [XafDisplayName("CountryOfOrigin")]
        [ToolTip("Country Of Origin")]
        [DevExpress.ExpressApp.ConditionalAppearance.Appearance("GSI-item-CountryOfOrigin-disable", Context = "DetailView", Criteria = "Not IsNull(GSIRequestShipment.CountryOfOrigin)", Visibility = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show)]

        public Country CountryOfOrigin
        {
            get { return _CountryOfOrigin; }
            set { SetPropertyValue(nameof(CountryOfOrigin), ref _CountryOfOrigin, value); }
        }

        /// <summary>
        /// Many side of the named association to the parent shipment. The class-level appearance
        /// criteria reach through this reference, so an item with no parent has no TypeofRequest to
        /// test.
        /// </summary>
        GSIRequestShipment _GSIRequestShipment;
        [Association("GSIRequestShipment - GSIRequestShipmentItem"), Browsable(false)] // Hide a technical member from UI.        
        public GSIRequestShipment GSIRequestShipment
        {
            get { return _GSIRequestShipment; }
            set { SetPropertyValue(nameof(GSIRequestShipment), ref _GSIRequestShipment, value); }
        }
    }

    /// <summary>
    /// Non-persistent type that exists only in memory. It is keyed by its type code and displayed
    /// by Name.
    /// </summary>
    [DevExpress.ExpressApp.DC.DomainComponent, DevExpress.ExpressApp.DC.XafDefaultProperty("Name")]
    public class GSIMovementType
    {
        /// <summary>
        /// Argument order is Name then Type, which is the reverse of how the values are exposed as
        /// Name and Key.
        /// </summary>
        string _Type; public GSIMovementType(string Name, string Type) { _Type = Type;_Name = Name; }
        [DevExpress.ExpressApp.Data.Key]
        public string Key
        { get { return _Type; } }
        string _Name; 
        public string Name { get { return _Name; } }
        /// <summary>
        /// Builds a new list on every call, so callers never share one instance. It holds Key "1"
        /// named "Uvoz" and Key "2" named "Provoz".
        /// </summary>
        public static System.ComponentModel.BindingList<GSIMovementType> FillWithData()
        {
            System.ComponentModel.BindingList<GSIMovementType> DS = new()
        {
            new("Uvoz","1"),
            new("Provoz","2"),
            };
            return DS;
        }
    }
}

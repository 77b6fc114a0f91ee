/*
 * Holds one customs goods-declaration record attached to an invoice as an XPO persistent object.
 * It stores a declaration type, two reference numbers, the masses, a value with its currency, tax
 * and duty amounts, a package count, a description and the sending and receiving parties. Every
 * property writes its own backing field through SetPropertyValue, which lets XPO track the change
 * and raise change notification, and no property derives its value from another. The attributes
 * only set column sizes and how XAF lays out, formats and shows each field. The only rule enforced
 * is that Header must be set for a save to pass validation.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.utils;
using lit.Module.utils;
using System;

namespace lit.Module.BusinessObjects.Sales
{
    [
    XafDisplayName("Goods"),
    ]
    public class InvoiceGoodsDeclaration : BaseObject
    {
        /// <summary>
        /// XPO uses this session constructor both to create and to load the object, and the session
        /// handles the object's persistence.
        /// </summary>
        public InvoiceGoodsDeclaration(Session session) : base(session) { }

        /// <summary>
        /// Runs when a new object is created, not when one is loaded from the database. No defaults
        /// are set here, so decimals start at zero and references and strings at null.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// DocumentClass reference that appears only in the detail view, in the left column of the
        /// Goods group.
        /// </summary>
        DocumentClass _DeclarationType;
        [
        XafDisplayName("DeclarationType"),
        ToolTip("Declaration Type"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public DocumentClass DeclarationType
        {
            get { return _DeclarationType; }
            set { SetPropertyValue(nameof(DeclarationType), ref _DeclarationType, value); }
        }

        /// <summary>
        /// Size(22) limits the stored column to 22 characters. Index(0) here and Index(2) on MRN
        /// order LRN ahead of MRN.
        /// </summary>
        string _LRN;
        [
        XafDisplayName("LRN"),
        ToolTip("Local reference number (LRN)"),
        DetailViewLayout(LayoutColumnPosition.Right, "Goods", 0),
        Size(22),
        Index(0),
        ]
        public string LRN
        {
            get { return _LRN; }
            set { SetPropertyValue(nameof(LRN), ref _LRN, value); }
        }

        /// <summary>
        /// Stored with a length of 18 characters and placed in the right column next to LRN. Unlike
        /// most fields here it has no visibility attributes, so it keeps the default list and
        /// lookup visibility.
        /// </summary>
        string _MRN;
        [
        XafDisplayName("MRN"),
        ToolTip("Movement reference number (MRN)"),
        DetailViewLayout(LayoutColumnPosition.Right, "Goods", 0),
        Size(18),
        Index(2),
        ]
        public string MRN
        {
            get { return _MRN; }
            set { SetPropertyValue(nameof(MRN), ref _MRN, value); }
        }

        /// <summary>
        /// The display format {0:0.###} shows up to three decimals and drops trailing zeros, so
        /// 12.5 shows as 12.5 and 12.3456 as 12.346. The n3 mask allows three decimals while
        /// editing.
        /// </summary>
        decimal _GrossMass;
        [
        XafDisplayName("GrossMass"),
        ToolTip("GrossMass"),
        ModelDefault("DisplayFormat", "{0:0.###}"),
        ModelDefault("EditMask", "n3"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        ]
        public decimal GrossMass
        {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        /// <summary>
        /// Uses the same three-decimal format and mask as GrossMass. The two masses are stored
        /// independently and no code relates them.
        /// </summary>
        decimal _NetMass;
        [
        XafDisplayName("NetMass"),
        ToolTip("NetMass"),
        ModelDefault("DisplayFormat", "{0:0.###}"),
        ModelDefault("EditMask", "n3"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        ]
        public decimal NetMass
        {
            get { return _NetMass; }
            set { SetPropertyValue(nameof(NetMass), ref _NetMass, value); }
        }

        /// <summary>
        /// The n format uses the culture's default decimal count and group separators, so 1234.5
        /// typically shows as 1,234.50. The amount carries no currency itself; the currency comes
        /// from GoodsValueCurrency.
        /// </summary>
        decimal _GoodsValue;
        [
        XafDisplayName("GoodsValue"),
        ToolTip("GoodsValue"),
        ModelDefault("DisplayFormat", "n"),
        ModelDefault("EditMask", "n"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public decimal GoodsValue
        {
            get { return _GoodsValue; }
            set { SetPropertyValue(nameof(GoodsValue), ref _GoodsValue, value); }
        }

        Currency _GoodsValueCurrency;
        [
        XafDisplayName("Currency"),
        ToolTip("Currency of invoice."),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public Currency GoodsValueCurrency
        {
            get { return _GoodsValueCurrency; }
            set { SetPropertyValue(nameof(GoodsValueCurrency), ref _GoodsValueCurrency, value); }
        }

        /// <summary>
        /// The VAT, excise and duty amounts share the n format and are hidden only from list views.
        /// They are stored as entered, not computed from GoodsValue.
        /// </summary>
        decimal _VATAmount;
        [
        XafDisplayName("VATAmount"),
        ToolTip("VATAmount"),
        ModelDefault("DisplayFormat", "n"),
        ModelDefault("EditMask", "n"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        ]
        public decimal VATAmount
        {
            get { return _VATAmount; }
            set { SetPropertyValue(nameof(VATAmount), ref _VATAmount, value); }
        }

        decimal _ExciseAmount;
        [
        XafDisplayName("ExciseAmount"),
        ToolTip("ExciseAmount"),
        ModelDefault("DisplayFormat", "n"),
        ModelDefault("EditMask", "n"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        ]
        public decimal ExciseAmount
        {
            get { return _ExciseAmount; }
            set { SetPropertyValue(nameof(ExciseAmount), ref _ExciseAmount, value); }
        }

        decimal _DutyAmount;
        [
        XafDisplayName("DutyAmount"),
        ToolTip("DutyAmount"),
        ModelDefault("DisplayFormat", "n"),
        ModelDefault("EditMask", "n"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        ]
        public decimal DutyAmount
        {
            get { return _DutyAmount; }
            set { SetPropertyValue(nameof(DutyAmount), ref _DutyAmount, value); }
        }

        /// <summary>
        /// Declared as decimal but formatted and masked with n0, so only whole numbers are shown
        /// and entered. A stored 3.6 would display as 4.
        /// </summary>
        decimal _NumberOfPackages;
        [
        XafDisplayName("NumberOfPackages"),
        ToolTip("NumberOfPackages"),
        ModelDefault("DisplayFormat", "n0"),
        ModelDefault("EditMask", "n0"),
        DetailViewLayout(LayoutColumnPosition.Left, "Goods", 0),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public decimal NumberOfPackages
        {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        /// <summary>
        /// RowCount 2 gives a two-line editor, and the column is sized for 512 characters.
        /// </summary>
        string _GoodsDescription;
        [
        XafDisplayName("GoodsDescription"),
        ToolTip("GoodsDescription"),
        ModelDefault("RowCount", "2"),
        DetailViewLayout(LayoutColumnPosition.Right, "Goods", 0),
        Size(512),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public string GoodsDescription
        {
            get { return _GoodsDescription; }
            set { SetPropertyValue(nameof(GoodsDescription), ref _GoodsDescription, value); }
        }

        /// <summary>
        /// Consignor and Consignee are Party references with no DetailViewLayout, unlike the fields
        /// above. They are visible only in the detail view.
        /// </summary>
        Party _Consignor;
        [
        XafDisplayName("Consignor"),
        ToolTip("Entity who sent goods."),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public Party Consignor
        {
            get { return _Consignor; }
            set { SetPropertyValue(nameof(Consignor), ref _Consignor, value); }
        }

        Party _Consignee;
        [
        XafDisplayName("Consignee"),
        ToolTip("Entity who is receiving goods."),
        VisibleInListView(false),
        VisibleInDetailView(true),
        VisibleInLookupListView(false),
        ]
        public Party Consignee
        {
            get { return _Consignee; }
            set { SetPropertyValue(nameof(Consignee), ref _Consignee, value); }
        }

        /// <summary>
        /// Owning invoice, hidden in every view. The save-context RuleRequiredField makes
        /// validation fail with an error while it is null. No association attribute is declared
        /// here, so it is a plain reference.
        /// </summary>
        Invoice _Header;
        [
        RuleRequiredField(DefaultContexts.Save, ResultType = DevExpress.Persistent.Validation.ValidationResultType.Error),
        VisibleInListView(false),
        VisibleInDetailView(false),
        VisibleInLookupListView(false),
        ]
        public Invoice Header
        {
            get { return _Header; }
            set
            {
                SetPropertyValue(nameof(Header), ref _Header, value);
            }
        }
    }
}

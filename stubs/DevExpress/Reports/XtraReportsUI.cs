// Stand-in for the DevExpress report object model (DevExpress.XtraReports.UI): the bands and
// controls the designer code builds, with the values the text renderer in XtraReport.cs reads.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.Expressions;

namespace DevExpress.XtraReports.Expressions
{
    public class ExpressionBindingCollectionBase<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum VerticalAnchorStyles { None = 0, Top = 1, Bottom = 2, Both = 3 }
    public enum SnappingMode { None, SnapLines, SnapToGrid, SnapToGridAndSnapLines }
    public enum FieldType { None, String, DateTime, TimeSpan, Byte, Int16, Int32, Float, Double, Decimal, Boolean, Guid }
    public enum XRColumnSortOrder { None, Ascending, Descending }
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry, AfterBandExceptLastEntry }
    public enum GroupFooterUnion { None, WithLastDetail }

    public class RangeCollection<T> : Collection<T>
    {
        public void AddRange(T[] items) { foreach (var i in items) Add(i); }
    }
    public class ExpressionBinding
    {
        public ExpressionBinding(string eventName, string propertyName, string expression) { EventName = eventName; PropertyName = propertyName; Expression = expression; }
        public string EventName { get; } public string PropertyName { get; } public string Expression { get; }
    }
    public class ExpressionBindingCollection : ExpressionBindingCollectionBase<ExpressionBinding> { }

    /// <summary>Children added here get their Parent set, so a control finds its band and report.</summary>
    public class XRControlCollection : RangeCollection<XRControl>
    {
        readonly XRControl owner;
        public XRControlCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, XRControl item) { item.Parent = owner; base.InsertItem(index, item); }
    }
    public class BandCollection : RangeCollection<Band>
    {
        readonly XRControl owner;
        public BandCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, Band item) { item.Parent = owner; base.InsertItem(index, item); }
    }
    public class XRTableRowCollection : RangeCollection<XRTableRow>
    {
        readonly XRControl owner;
        public XRTableRowCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, XRTableRow item) { item.Parent = owner; base.InsertItem(index, item); }
    }
    public class XRTableCellCollection : RangeCollection<XRTableCell>
    {
        readonly XRControl owner;
        public XRTableCellCollection(XRControl owner) { this.owner = owner; }
        protected override void InsertItem(int index, XRTableCell item) { item.Parent = owner; base.InsertItem(index, item); }
    }
    public class CalculatedFieldCollection : RangeCollection<CalculatedField> { }
    public class ComponentStorageCollection : RangeCollection<IComponent> { }
    public class GroupFieldCollection : RangeCollection<GroupField> { }
    public class XRControlStyleSheet : RangeCollection<XRControlStyle> { }

    public class StylePriority
    {
        public bool UseBorders { get; set; } = true; public bool UseFont { get; set; } = true;
        public bool UseTextAlignment { get; set; } = true; public bool UseForeColor { get; set; } = true;
        public bool UsePadding { get; set; } = true; public bool UseBorderColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
    }
    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
    }
    public class CalculatedField : Component
    {
        public string Name { get; set; }
        public string Expression { get; set; }
        public FieldType FieldType { get; set; }
    }
    public class GroupField
    {
        public GroupField(string fieldName, XRColumnSortOrder sortOrder) { FieldName = fieldName; SortOrder = sortOrder; }
        public string FieldName { get; } public XRColumnSortOrder SortOrder { get; }
    }
    public class ReportPrintOptions
    {
        public bool PrintOnEmptyDataSource { get; set; } = true;
        public int DetailCountOnEmptyDataSource { get; set; } = 1;
    }

    public class XRControl : Component, ISupportInitialize
    {
        public XRControl() { Controls = new XRControlCollection(this); }
        public void BeginInit() { }
        public void EndInit() { }
        public string Name { get; set; }
        public virtual string Text { get; set; }
        public bool Visible { get; set; } = true;
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();
        public StylePriority StylePriority { get; } = new StylePriority();
        public BorderSide Borders { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public PointFloat LocationFloat { get; set; }
        public SizeF SizeF { get; set; }
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        public float WidthF { get => SizeF.Width; set => SizeF = new SizeF(value, SizeF.Height); }
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public string TextFormatString { get; set; }
        public string StyleName { get; set; }
        public VerticalAnchorStyles AnchorVertical { get; set; }
        public bool LockedInUserDesigner { get; set; }
        public event PrintEventHandler BeforePrint;
        /// <summary>Raises BeforePrint; false when a handler cancels the control.</summary>
        internal bool RaiseBeforePrint() { var e = new PrintEventArgs(); BeforePrint?.Invoke(this, e); return !e.Cancel; }
        /// <summary>The font in effect: own, else the parent's (the report sets the default).</summary>
        internal Font EffectiveFont => Font ?? Parent?.EffectiveFont ?? new Font("Arial", 9.75F);
    }
    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AutoWidth { get; set; }
        public float Angle { get; set; }
    }
    public class XRTableCell : XRLabel
    {
        /// <summary>
        /// Weight is only stored here, apart from the width. In DevExpress, a cell's weight sets
        /// its share of the row's width, so changing the weight or the width of one cell changes
        /// the other.
        /// </summary>
        public double Weight { get; set; } = 1;
        public int RowSpan { get; set; } = 1;
    }
    /// <summary>
    /// Adds nothing to XRLabel in this stub, and it has no PageInfo setting. DevExpress's
    /// XRPageInfo prints a page number, a page count or the date, chosen by its PageInfo property.
    /// </summary>
    public class XRPageInfo : XRLabel { }
    public class XRPanel : XRControl { }
    public class XRLine : XRControl { public DashStyle LineStyle { get; set; } }
    public class XRCheckBox : XRControl
    {
        public CheckState CheckBoxState { get; set; }
        public bool Checked { get => CheckBoxState == CheckState.Checked; set => CheckBoxState = value ? CheckState.Checked : CheckState.Unchecked; }
        public CheckBoxGlyphOptions GlyphOptions { get; } = new CheckBoxGlyphOptions();
    }
    public class XRPictureBox : XRControl
    {
        public ImageSource ImageSource { get; set; }
        public ImageSizeMode Sizing { get; set; }
    }
    public class XRBarCode : XRControl
    {
        public BarCodeGeneratorBase Symbology { get; set; }
        public bool AutoModule { get; set; }
        public float Module { get; set; }
        public bool ShowText { get; set; } = true;
    }
    public class XRSubreport : XRControl { public XtraReport ReportSource { get; set; } }
    public class XRTable : XRControl
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }
        public XRTableRowCollection Rows { get; }
    }
    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }
        public XRTableCellCollection Cells { get; }
        public double Weight { get; set; } = 1;
    }

    public class Band : XRControl
    {
        public bool Expanded { get; set; } = true;
    }
    public class TopMarginBand : Band { }
    public class BottomMarginBand : Band { }
    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageFooterBand : Band { }
    public class GroupHeaderBand : Band { }
    public class GroupFooterBand : Band
    {
        public PageBreak PageBreak { get; set; }
        public GroupFooterUnion GroupUnion { get; set; }
    }
    public class DetailBand : Band { public GroupFieldCollection SortFields { get; } = new GroupFieldCollection(); }
    public class VerticalHeaderBand : Band { }
    public class VerticalDetailBand : Band { }

    /// <summary>A band with its own data: the report itself, or a detail report over a collection member.</summary>
    public class XtraReportBase : Band
    {
        public XtraReportBase() { Bands = new BandCollection(this); }
        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        /// <summary>The data row being printed (GetCurrentRow).</summary>
        internal object CurrentRow;
    }
    public class DetailReportBand : XtraReportBase { public int Level { get; set; } }
}

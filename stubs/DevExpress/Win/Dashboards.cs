// Stand-in for the DevExpress dashboards (DashboardCommon / DashboardWin) and bars (XtraBars).
// A dashboard keeps what its designer code assigns; the viewer shows its title and items by name
// (the dashboard designer data is not rendered); the designer edits a dashboard's XML as text.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DashboardCommon;
using DevExpress.Utils;

namespace DevExpress.DashboardCommon
{
    public enum DashboardLayoutGroupOrientation { Horizontal, Vertical }
    public enum DateFormat { Default, Short, Long, NoneDate }
    public enum DateTimeGroupInterval { Year, Quarter, Month, Day, Hour, Minute, Second, DayOfWeek, DayOfYear, WeekOfYear, WeekOfMonth, MonthYear, QuarterYear, DayMonthYear, DateHour, DateHourMinute, DateHourMinuteSecond, WeekYear, None }
    public enum DateTimeInterval { Year, Quarter, Month, Week, Day, Hour, Minute, Second }
    public enum DimensionSortOrder { None, Ascending, Descending }
    public enum GridColumnFixedWidthType { Weight, FitToContent, FixedWidth }
    public enum GridColumnWidthMode { AutoFitToContents, AutoFitToGrid, Manual }

    public class Items<T> : Collection<T> { public void AddRange(T[] items) { foreach (var i in items) Add(i); } }
    public class DashboardComponent : Component, ISupportInitialize
    {
        public string ComponentName { get; set; }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public interface IDashboardDataSource { string Name { get; } }
    public class CalculatedField { public string Name { get; set; } public string Expression { get; set; } }
    public class CalculatedFieldCollection : Items<CalculatedField> { }
    public class DashboardObjectDataSource : DashboardComponent, IDashboardDataSource
    {
        public object DataSource { get; set; }
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
    }
    public class DataSourceCollection : Items<IDashboardDataSource> { }

    public class DataItemDateTimeFormat { public DateFormat DateFormat { get; set; } }
    public class DataItem : DashboardComponent { public string DataMember { get; set; } }
    public class Dimension : DataItem
    {
        public DimensionSortOrder SortOrder { get; set; }
        public DateTimeGroupInterval DateTimeGroupInterval { get; set; }
        public DataItemDateTimeFormat DateTimeFormat { get; } = new DataItemDateTimeFormat();
    }
    public class Measure : DataItem { }
    public class DimensionCollection : Items<Dimension> { }
    public class DataItemRepository : Collection<DataItem>
    {
        public void Add(DataItem item, string id) { item.ComponentName = id; Add(item); }
    }

    public class DashboardItemInteractivityOptions { public bool IgnoreMasterFilters { get; set; } }
    public class FilterableDashboardItemInteractivityOptions : DashboardItemInteractivityOptions { }
    public class DashboardItem : DashboardComponent
    {
        public bool ShowCaption { get; set; }
        public DashboardObjectDataSource DataSource { get; set; }
        public DataItemRepository DataItemRepository { get; } = new DataItemRepository();
    }
    public class DashboardItemCollection : Items<DashboardItem> { }

    public class GridColumnBase
    {
        public double Weight { get; set; }
        public GridColumnFixedWidthType WidthType { get; set; }
        public string DataItemId { get; private set; }
        protected void SetDataItem(string id, DataItem item) { DataItemId = id; Item = item; }
        public DataItem Item { get; private set; }
    }
    public class GridDimensionColumn : GridColumnBase { public void AddDataItem(string id, Dimension dimension) => SetDataItem(id, dimension); }
    public class GridMeasureColumn : GridColumnBase { public void AddDataItem(string id, Measure measure) => SetDataItem(id, measure); }
    public class GridColumnCollection : Items<GridColumnBase> { }
    public class GridOptions { public GridColumnWidthMode ColumnWidthMode { get; set; } }
    public class GridDashboardItem : DashboardItem
    {
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptions GridOptions { get; } = new GridOptions();
        public DashboardItemInteractivityOptions InteractivityOptions { get; } = new DashboardItemInteractivityOptions();
    }
    public class ListBoxDashboardItem : DashboardItem
    {
        public DimensionCollection FilterDimensions { get; } = new DimensionCollection();
        public FilterableDashboardItemInteractivityOptions InteractivityOptions { get; } = new FilterableDashboardItemInteractivityOptions();
    }
    public class FlowDateTimePeriodLimit { public DateTimeInterval Interval { get; set; } public int Offset { get; set; } }
    public class DateTimePeriod { public string Name { get; set; } public FlowDateTimePeriodLimit Start { get; set; } public FlowDateTimePeriodLimit End { get; set; } }
    public class DateTimePeriodCollection : Items<DateTimePeriod> { }
    public class DateFilterDashboardItem : DashboardItem
    {
        public Dimension Dimension { get; set; }
        public DateTimePeriodCollection DateTimePeriods { get; } = new DateTimePeriodCollection();
        public string DefaultDateTimePeriodName { get; set; }
        public string DisplayTextPattern { get; set; }
    }

    public class DashboardLayoutNode { public double Weight { get; set; } public DashboardItem DashboardItem { get; set; } }
    public class DashboardLayoutItem : DashboardLayoutNode { }
    public class DashboardLayoutNodeCollection : Items<DashboardLayoutNode> { }
    public class DashboardLayoutGroup : DashboardLayoutNode
    {
        public DashboardLayoutGroupOrientation Orientation { get; set; }
        public DashboardLayoutNodeCollection ChildNodes { get; } = new DashboardLayoutNodeCollection();
    }

    public class DashboardTitle { public string Text { get; set; } }
    public class Dashboard : DashboardComponent
    {
        public DashboardTitle Title { get; } = new DashboardTitle();
        public DataSourceCollection DataSources { get; } = new DataSourceCollection();
        public DashboardItemCollection Items { get; } = new DashboardItemCollection();
        public DashboardLayoutGroup LayoutRoot { get; set; }
    }
}

namespace DevExpress.Dashboard { internal class Placeholder { } }

namespace DevExpress.DashboardWin
{
    public enum DashboardActionOnClose { Discard, Save, Ask }

    public class DashboardViewer : Control
    {
        readonly ListBox view = new ListBox { Dock = DockStyle.Fill };
        // Printing is not rebuilt: the viewer only shows whether its items may be printed.
        readonly CheckBox print = new CheckBox { Text = "Print dashboard items", Enabled = false, Dock = DockStyle.Top };
        DashboardCommon.Dashboard dashboard;
        public DashboardViewer() { Controls.Add(view); Controls.Add(print); }
        public bool AllowPrintDashboardItems { get => print.Checked; set => print.Checked = value; }
        public DashboardCommon.Dashboard Dashboard
        {
            get => dashboard;
            // Each item is listed by its Name, or by its ComponentName when Name is null, and a
            // null title gives an empty first line. Items are listed in collection order, and
            // LayoutRoot is never read, so weights and groups have no effect here, unlike
            // DevExpress, which arranges the items by the layout tree.
            set
            {
                dashboard = value;
                view.Items.Clear();
                if (value == null) return;
                view.Items.Add(value.Title.Text ?? "");
                foreach (var i in value.Items) view.Items.Add("  " + (i.Name ?? i.ComponentName));
            }
        }
    }

    /// <summary>The designer: the dashboard's XML as editable text (no visual designer).</summary>
    public class DashboardDesigner : Panel
    {
        readonly TextBox xml = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        public DashboardDesigner() { Controls.Add(xml); }
        /// <summary>
        /// Only stored here, and nothing reads it. In DevExpress it decides whether a dashboard's
        /// changes are discarded, saved or asked about when the designer closes.
        /// </summary>
        public DashboardActionOnClose ActionOnClose { get; set; }
        public string DashboardXml { get => xml.Text; set => xml.Text = value; }
    }
}

namespace DevExpress.XtraBars
{
    public class StateAppearances { public AppearanceObject Normal { get; } = new AppearanceObject(); }
    public class BarItem : Component
    {
        public string Caption { get; set; }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
    }
    public class BarButtonItem : BarItem { }
    public class BarEditItem : BarItem { }
    public class RibbonGalleryBarItem : BarItem { }
    public class BarManager : Component { }
}

// Stand-in for the DevExpress grid (XtraGrid): a GridControl shows the rows of its data source
// in a DataGridView (read-only but for the columns given a type to edit); its GridView keeps the
// columns, the focused row and the selection by row handle (the index of the row in the data
// source), and shows a row's changed values at once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        object dataSource;
        BaseView mainView;
        internal readonly DataGridView Table = new DataGridView
        {
            Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, AutoGenerateColumns = false
        };

        public GridControl()
        {
            Controls.Add(Table);
            Table.Click += (s, e) => OnClick(e);
            Table.DoubleClick += (s, e) => OnDoubleClick(e);
            Table.SelectionChanged += (s, e) => (mainView as ColumnView)?.OnSelectionChanged();
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (value is IBindingList list) list.ListChanged += OnListChanged;
                MainView.RefreshData();
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) => MainView.RefreshData();

        public BaseView MainView
        {
            get { if (mainView == null) MainView = CreateDefaultView(); return mainView; }
            set { mainView = value; if (value != null) { value.gridControl = this; value.RefreshData(); } }
        }

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        /// <summary>Creates a view of a registered name (see RegisterAvailableViewsCore).</summary>
        public BaseView CreateView(string name)
        {
            var infos = new InfoCollection();
            RegisterAvailableViewsCore(infos);
            var info = infos.FirstOrDefault(i => i.ViewName == name) ?? throw new ArgumentException("No view registered as " + name);
            return info.CreateView(this);
        }
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub; in DevExpress they bracket setup so the
        /// grid holds off updating until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }

    public class GridSummaryItem { public string FieldName { get; set; } }
    public class GridColumnSummaryItem : GridSummaryItem { }
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        public string Name { get; set; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        /// <summary>
        /// VisibleIndex is stored but never read here. The table shows the visible columns in the
        /// order of the Columns collection, unlike DevExpress, which orders them by VisibleIndex.
        /// </summary>
        public int VisibleIndex { get; set; }
        /// <summary>The type the column's cells are typed in as; null: read-only.</summary>
        internal Type EditType;
        /// <summary>
        /// Summary items are only kept in this stub; no totals are ever computed or shown, unlike
        /// DevExpress, which can show them in the view's footer.
        /// </summary>
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName, Name = fieldName }; Add(c); return c; }
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Controls
{
    public class FindControl : Control
    {
        public FindControl() { Height = FindEdit.Height; FindEdit.Dock = DockStyle.Fill; Controls.Add(FindEdit); }
        public MRUEdit FindEdit { get; } = new MRUEdit();
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class BaseInfoRegistrator
    {
        public virtual string ViewName => "BaseView";
        public virtual BaseView CreateView(GridControl grid) => throw new NotSupportedException(ViewName);
    }
    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";
        public override BaseView CreateView(GridControl grid) => new GridView(grid);
    }
    public class InfoCollection : Collection<BaseInfoRegistrator> { }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        internal GridControl gridControl;
        public string Name { get; set; }
        public GridControl GridControl { get => gridControl; set => gridControl = value; }
        protected virtual string ViewName => "BaseView";
        public virtual void PopulateColumns() { }
        public virtual void RefreshData() { }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ColumnView : BaseView
    {
        List<object> rows = new List<object>();
        int focused = GridControl.InvalidRowHandle;
        bool syncing;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event EventHandler SelectionChanged;
        internal void OnSelectionChanged() { if (!syncing) SelectionChanged?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// Stored but ignored in this stub: the table's scroll bars follow DataGridView's own
        /// rules, unlike DevExpress, where this sets when the vertical scroll bar shows.
        /// </summary>
        public ScrollVisibility VertScrollVisibility { get; set; }
        DataGridView Table => GridControl?.MainView == this ? GridControl.Table : null;

        public int RowCount => rows.Count;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? (Table?.Rows.Count > rowHandle ? Table.Rows[rowHandle].DataBoundItem : null) ?? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(focused);
        public object GetRowCellValue(int rowHandle, string fieldName) => XtraEditors.Rows.Field(GetRow(rowHandle), fieldName);
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;
        public int LocateByValue(string fieldName, object value)
        {
            var i = rows.FindIndex(r => Equals(XtraEditors.Rows.Field(r, fieldName), value));
            return i < 0 ? GridControl.InvalidRowHandle : i;
        }

        public int FocusedRowHandle { get => focused; set => DoChangeFocusedRowInternal(value, true); }

        /// <summary>Moves the focus to a row and raises FocusedRowChanged.</summary>
        protected virtual void DoChangeFocusedRowInternal(int newRowHandle, bool updateCurrentRow)
        {
            var prev = focused;
            focused = IsValidRowHandle(newRowHandle) ? newRowHandle : GridControl.InvalidRowHandle;
            var t = Table;
            if (t != null && IsValidRowHandle(focused) && t.ColumnCount > 0 && t.CurrentCell?.RowIndex != focused)
            {
                syncing = true;
                try { t.CurrentCell = t.Rows[focused].Cells.Cast<DataGridViewCell>().First(c => c.Visible); } finally { syncing = false; }
            }
            if (prev != focused || IsValidRowHandle(focused)) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, focused));
        }

        public void ClearSelection() => Table?.ClearSelection();
        public void SelectRow(int rowHandle) { if (IsValidRowHandle(rowHandle) && Table?.ColumnCount > 0) Table.Rows[rowHandle].Selected = true; }
        public int[] GetSelectedRows()
            => Table?.ColumnCount > 0 ? Table.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray()
               : IsValidRowHandle(focused) ? new[] { focused } : new int[0];

        /// <summary>One column per property of the data source's rows.</summary>
        public override void PopulateColumns()
        {
            Columns.Clear();
            var ds = GridControl?.DataSource;
            var props = ds == null ? new PropertyDescriptorCollection(null) : ListBindingHelper.GetListItemProperties(ds);
            if (props.Count == 0 && rows.Count > 0) props = TypeDescriptor.GetProperties(rows[0]);
            foreach (PropertyDescriptor p in props) if (p.IsBrowsable) Columns.AddField(p.Name).Caption = p.DisplayName;
            RefreshData();
        }

        public override void RefreshData()
        {
            var fresh = XtraEditors.Rows.Of(GridControl?.DataSource);
            var t = Table;
            var cols = Columns.Where(c => c.Visible && !string.IsNullOrEmpty(c.FieldName)).ToList();
            // The same rows and columns again (a list reloaded unchanged): the cells are read again in place and the focus
            // stays, so a reload while a cell is typed in or left does not pull the table away under it.
            if (t != null && fresh.SequenceEqual(rows) && t.Rows.Count == rows.Count && t.Columns.Cast<DataGridViewColumn>().Select(c => c.Name).SequenceEqual(cols.Select(c => c.FieldName)))
            {
                for (var i = 0; i < rows.Count; i++) ShowRow(i);
                return;
            }
            foreach (var r in rows.OfType<INotifyPropertyChanged>()) r.PropertyChanged -= OnRowChanged;
            rows = fresh;
            foreach (var r in rows.OfType<INotifyPropertyChanged>()) r.PropertyChanged += OnRowChanged;
            if (Columns.Count == 0 && rows.Count > 0) { PopulateColumns(); return; }
            if (t != null)
            {
                syncing = true;
                try
                {
                    t.Rows.Clear(); t.Columns.Clear();
                    foreach (var c in cols) { var dc = t.Columns[t.Columns.Add(c.FieldName, c.Caption ?? c.FieldName)]; dc.ReadOnly = c.EditType == null; dc.ValueType = c.EditType; }
                    if (cols.Count > 0) foreach (var r in rows) t.Rows.Add(cols.Select(c => XtraEditors.Rows.Field(r, c.FieldName)).ToArray());
                    t.CurrentCellChanged -= OnCurrentCellChanged;
                    t.CurrentCellChanged += OnCurrentCellChanged;
                }
                finally { syncing = false; }
            }
            DoChangeFocusedRowInternal(rows.Count > 0 ? 0 : GridControl.InvalidRowHandle, true);
        }

        /// <summary>A row's object changed: its cells show the new values.</summary>
        void OnRowChanged(object sender, PropertyChangedEventArgs e)
        {
            if (GridControl?.IsDisposed != false) { ((INotifyPropertyChanged)sender).PropertyChanged -= OnRowChanged; return; }
            var i = rows.IndexOf(sender);
            if (i >= 0 && i < (Table?.Rows.Count ?? 0)) ShowRow(i);
        }
        /// <summary>The cells of a row read from its object (those being typed in stay).</summary>
        void ShowRow(int i)
        {
            foreach (DataGridViewCell c in Table.Rows[i].Cells) if (!c.IsInEditMode) c.Value = XtraEditors.Rows.Field(rows[i], Table.Columns[c.ColumnIndex].Name);
        }

        void OnCurrentCellChanged(object sender, EventArgs e)
        {
            var row = Table?.CurrentCell?.RowIndex;
            if (!syncing && row.HasValue && row.Value != focused) DoChangeFocusedRowInternal(row.Value, true);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        Controls.FindControl findPanel;
        public GridView() { }
        public GridView(GridControl grid) { GridControl = grid; }
        protected override string ViewName => "GridView";

        protected virtual Controls.FindControl CreateFindPanel(object findPanelProperties) => new Controls.FindControl { Dock = DockStyle.Top };
        /// <summary>
        /// The find panel here is only an edit box, and typing in it does not filter or search the
        /// rows, unlike DevExpress, where the find panel filters the view.
        /// </summary>
        public void ShowFindPanel()
        {
            if (findPanel != null || GridControl == null) return;
            findPanel = CreateFindPanel(null);
            GridControl.Controls.Add(findPanel);
        }
        public void HideFindPanel()
        {
            if (findPanel == null) return;
            findPanel.Parent?.Controls.Remove(findPanel);
            findPanel.Dispose();
            findPanel = null;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { public class GridViewInfo { public GridViewInfo(GridView view) { View = view; } public GridView View { get; } } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { public class GridHandler { public GridHandler(GridView view) { View = view; } public GridView View { get; } } }
namespace DevExpress.XtraGrid.Views.Grid.Drawing { public class GridPainter { public GridPainter(GridView view) { View = view; } public GridView View { get; } } }

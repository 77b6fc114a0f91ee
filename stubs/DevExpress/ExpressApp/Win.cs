// Stand-in for the DevExpress application framework (XAF), WinForms part: the Windows application,
// a plain main window (navigation, list grid, detail editors, action buttons), modal popups with
// OK/Cancel, message boxes, a logon window and the property/list editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;

namespace DevExpress.ExpressApp.Win
{
    /// <summary>Set up, database update, logon, startup popups, main window.</summary>
    public class WinApplication : XafApplication
    {
        public WinApplication() { ShowViewStrategy = new WinShowViewStrategy(this); }
        /// <summary>Persistent class of the users that can log on.</summary>
        public Type UserType { get; set; }
        public Form MainForm { get; private set; }

        public void Start()
        {
            Application.EnableVisualStyles();
            try
            {
                Setup();
                UpdateDatabase();
                if (UserType != null && !LogonForm.Run(this)) return;
                ShowStartupPopups();
                MainForm = new MainForm(this, CreateMainWindow());
                Application.Run(MainForm);
            }
            catch (Exception e) { MessageBox.Show(e.ToString(), ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>Runs an action from a button: errors are shown, not thrown.</summary>
        internal static void Run(Action run)
        {
            try { run(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                DevExpress.Persistent.Base.Tracing.Tracer.LogError(inner);
                MessageBox.Show(inner.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

    public class WinShowViewStrategy : ShowViewStrategyBase
    {
        public WinShowViewStrategy(XafApplication app) : base(app) { }
        protected override void ShowModal(Window window, ShowViewParameters p)
        {
            using (var f = new WindowForm(window)) { if (p.Size.Width > 0) f.Size = p.Size; if (p.Maximized) f.WindowState = FormWindowState.Maximized; f.ShowDialog(); }
        }
        protected override void ShowWindow(Window window) { new WindowForm(window).Show(); }
        public override void ShowMessage(MessageOptions o) { base.ShowMessage(o); MessageBox.Show(o.Message, o.Win.Caption ?? o.Type.ToString(), MessageBoxButtons.OK, Icon(o.Type)); }
        public override void ShowMessage(string text, InformationType type) { base.ShowMessage(text, type); MessageBox.Show(text, type.ToString(), MessageBoxButtons.OK, Icon(type)); }
        public override bool Confirm(string text) => MessageBox.Show(text, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        static MessageBoxIcon Icon(InformationType t) => t == InformationType.Error ? MessageBoxIcon.Error : t == InformationType.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Information;
    }

    class LogonForm : Form
    {
        readonly TextBox user = new TextBox { Dock = DockStyle.Top }, password = new TextBox { Dock = DockStyle.Top, UseSystemPasswordChar = true };
        LogonForm(string title)
        {
            Text = title + " - Logon"; Size = new Size(320, 170); StartPosition = FormStartPosition.CenterScreen;
            var ok = new Button { Text = "Log On", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.AddRange(new Control[] { password, new Label { Text = "Password", Dock = DockStyle.Top }, user, new Label { Text = "User Name", Dock = DockStyle.Top }, ok, cancel });
            AcceptButton = ok; CancelButton = cancel;
        }
        internal static bool Run(WinApplication app)
        {
            while (true)
                using (var f = new LogonForm(app.ApplicationName))
                {
                    if (f.ShowDialog() != DialogResult.OK) return false;
                    // This logon is a plain form with two text boxes that asks again after each
                    // failed attempt until Cancel is pressed. XAF instead shows its logon as a
                    // popup window holding a detail view of the security system's logon parameters
                    // object.
                    if (app.Logon(app.UserType, f.user.Text, f.password.Text)) return true;
                    MessageBox.Show("Wrong user name or password.", f.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
        }
    }

    /// <summary>A window: the actions of its active controllers as buttons above its view; OK/Cancel below for dialogs.</summary>
    class WindowForm : Form
    {
        protected readonly Window Window;
        readonly ToolStrip bar = new ToolStrip { Dock = DockStyle.Top };
        protected readonly Panel Body = new Panel { Dock = DockStyle.Fill };
        bool closing;
        internal WindowForm(Window window)
        {
            Window = window; window.Template = this;
            Size = new Size(900, 650); StartPosition = FormStartPosition.CenterParent;
            Controls.Add(Body); Controls.Add(bar);
            var dc = window.GetController<DialogController>();
            if (dc != null)
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
                foreach (var a in new[] { dc.CancelAction, dc.AcceptAction }.Where(a => a.Active))
                {
                    var b = new Button { Text = a.Caption, AutoSize = true };
                    b.Click += (s, e) => WinApplication.Run(a.DoExecute);
                    buttons.Controls.Add(b);
                }
                Controls.Add(buttons);
            }
            window.ActionsChanged += (s, e) => ActionBar.Fill(bar, Window);
            window.ViewChanged += (s, e) => ShowView();
            window.Closed += (s, e) => { if (!closing) { closing = true; Close(); } };
            ShowView();
        }
        protected void ShowView()
        {
            Body.Controls.Clear();
            var v = Window.View;
            if (v == null) return;
            Text = v.Caption ?? Captions.Of(v);
            v.CreateControls();
            var c = (Control)v.Control; c.Dock = DockStyle.Fill;
            Body.Controls.Add(c);
            ActionBar.Fill(bar, Window);
        }
        // Escape closes a window as its title bar's close button does.
        protected override bool ProcessCmdKey(ref Message m, Keys k) { if (k == Keys.Escape && !(this is MainForm)) { Close(); return true; } return base.ProcessCmdKey(ref m, k); }
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (!closing) { closing = true; var dc = Window.GetController<DialogController>(); if (dc != null) dc.Cancel(); else Window.Close(); }
        }
    }

    /// <summary>The main window: navigation to the business types on the left, the list of the chosen type on the right.</summary>
    class MainForm : WindowForm
    {
        internal MainForm(XafApplication app, Window window) : base(window)
        {
            Text = app.ApplicationName; Size = new Size(1200, 800); StartPosition = FormStartPosition.CenterScreen;
            var nav = new TreeView { Dock = DockStyle.Left, Width = 260 };
            foreach (var g in app.NavigationItems.GroupBy(p => p.Key))
            {
                var gn = nav.Nodes.Add(g.Key);
                foreach (var p in g) gn.Nodes.Add(new TreeNode(Captions.Of(p.Value)) { Tag = p.Value });
            }
            // Views the model names in a navigation group (NavigationItems/group/item ViewId), e.g. dashboards.
            foreach (var g in ((ModelNodeBase)app.Model.GetNode("NavigationItems"))?.Children ?? new ModelNodeBase[0])
                foreach (var i in g.Children.Where(i => i.GetValue("ViewId") != null))
                    (nav.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == g.Id) ?? nav.Nodes.Add(g.Id)).Nodes.Add(new TreeNode(i.GetValue("Caption") as string ?? i.Id) { Tag = i.GetValue("ViewId") });
            nav.AfterSelect += (s, e) => { if (e.Node.Tag != null) WinApplication.Run(() => window.SetView(CreateView(app, e.Node.Tag))); };
            Controls.Add(nav);
            nav.BringToFront(); Body.BringToFront();
        }

        /// <summary>An item with an ObjectKey in the model (NavigationItems/type name) opens that object's detail view, a view id that list or dashboard, the others the type's list.</summary>
        static View CreateView(XafApplication app, object item)
        {
            if (item is string id) return id.EndsWith("_ListView") ? (View)app.CreateListView(app.ListViewType(id), true) : app.CreateDashboardView(app.CreateObjectSpace(typeof(object)), id, true);
            var t = (Type)item;
            var key = ((ModelNodeBase)app.Model.GetNode("NavigationItems")?.GetNode(t.Name))?.GetValue("ObjectKey") as string;
            if (key == null) return app.CreateListView(t, true);
            var os = app.CreateObjectSpace(t);
            return app.CreateDetailView(os, os.GetObjectByKey(t, int.TryParse(key, out var k) ? (object)k : key));
        }
    }

    static class Captions
    {
        internal static string Of(Type t) => t.GetCustomAttribute<System.ComponentModel.DisplayNameAttribute>()?.DisplayName ?? t.Name;
        internal static string Of(View v) => v is ObjectView ov ? Of(ov.ObjectType) : v.Id;
    }

    static class ActionBar
    {
        /// <summary>Simple and popup actions as buttons, single-choice actions as drop-downs of their items.</summary>
        internal static void Fill(ToolStrip bar, Frame frame)
        {
            bar.Items.Clear();
            bars[frame] = bar;
            // A popup shows the project's actions only; OK/Cancel are its buttons.
            bool popup = frame.Context == TemplateContext.PopupWindow;
            foreach (var a in frame.ActiveActions.Where(a => !(a.Controller is DialogController) && !(popup && a.Controller.GetType().Assembly == typeof(ActionBar).Assembly)))
            {
                ToolStripItem item;
                if (a is SingleChoiceAction sc)
                {
                    var dd = new ToolStripDropDownButton(a.Caption);
                    AddItems(dd.DropDownItems, sc, sc.Items);
                    if (sc.Items.Count == 0 && sc.EmptyItemsBehavior != EmptyItemsBehavior.None) continue;
                    item = dd;
                }
                else
                {
                    item = new ToolStripButton(a.Caption);
                    // A tool-strip button takes no focus: the editors and grid cells write what is typed first, and show what the action changed after.
                    item.Click += (s, e) => { Flush(frame.View); WinApplication.Run(() => { if (a is SimpleAction sa) sa.DoExecute(); else ((PopupWindowShowAction)a).DoExecute(); }); if (frame.View is DetailView dv2) foreach (var pe in dv2.GetItems<DXPropertyEditor>()) pe.ReadValue(); Refill(a); };
                }
                item.ToolTipText = a.ToolTip; item.Enabled = a.IsEnabled;
                bar.Items.Add(item);
            }
        }
        static void Flush(View view)
        {
            if (view is ListView lv) (lv.Editor as GridListEditor)?.Flush();
            if (view is DetailView dv) { foreach (var pe in dv.GetItems<DXPropertyEditor>()) pe.Flush(); foreach (var le in dv.GetItems<ListPropertyEditor>()) Flush(le.ListView); }
        }
        static readonly Dictionary<Frame, ToolStrip> bars = new Dictionary<Frame, ToolStrip>();
        // After an action ran its BoolLists may have changed: redraw the bar once the click is over.
        static void Refill(ActionBase a)
        {
            var f = a.Controller?.Frame;
            if (f != null && bars.TryGetValue(f, out var bar) && bar.IsHandleCreated) bar.BeginInvoke(new Action(() => Fill(bar, f)));
        }
        static void AddItems(ToolStripItemCollection to, SingleChoiceAction a, IEnumerable<ChoiceActionItem> items)
        {
            foreach (var i in items)
            {
                if (i.BeginGroup && to.Count > 0) to.Add(new ToolStripSeparator());
                var mi = new ToolStripMenuItem(i.Caption ?? i.Id);
                if (i.Items.Count > 0) AddItems(mi.DropDownItems, a, i.Items);
                else mi.Click += (s, e) => { WinApplication.Run(() => a.DoExecute(i)); Refill(a); };
                to.Add(mi);
            }
        }
    }

    static class ViewControls
    {
        /// <summary>One row per editor (caption and control); nested lists and dashboard items below at full width.</summary>
        internal static Control CreateDetail(CompositeView view)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2 };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (var item in view.Items)
            {
                item.CreateControl();
                if (!(item.Control is Control c)) continue;
                if (item is ListPropertyEditor || !(item is PropertyEditor) || item is DetailPropertyEditor)
                {
                    c.Height = (item as DetailPropertyEditor)?.Frame != null ? 600 : 220; c.Dock = DockStyle.Fill;
                    var box = new GroupBox { Text = (item as PropertyEditor)?.Caption ?? item.Id, Dock = DockStyle.Fill, Height = c.Height + 30 };
                    box.Controls.Add(c);
                    table.Controls.Add(box); table.SetColumnSpan(box, 2);
                }
                else
                {
                    c.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    var pe = (PropertyEditor)item;
                    pe.CaptionControl = new Label { Text = pe.Caption, AutoSize = true, Anchor = AnchorStyles.Left };
                    table.Controls.Add(pe.CaptionControl);
                    table.Controls.Add(c);
                }
            }
            var panel = new Panel { AutoScroll = true };
            panel.Controls.Add(table);
            return panel;
        }
        /// <summary>A nested frame: its actions above its view.</summary>
        internal static Control CreateFrame(Frame frame)
        {
            var panel = new Panel();
            var bar = new ToolStrip { Dock = DockStyle.Top };
            var c = (Control)frame.View.Control; c.Dock = DockStyle.Fill;
            panel.Controls.Add(c); panel.Controls.Add(bar);
            ActionBar.Fill(bar, frame);
            frame.ActionsChanged += (s, e) => ActionBar.Fill(bar, frame);
            return panel;
        }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    using DevExpress.ExpressApp.Win.Editors;

    /// <summary>Chooses the editor of a member: a registered alias editor, a nested list for a collection, a lookup for a reference, else a plain editor.</summary>
    static class EditorFactory
    {
        static Dictionary<string, Type> aliasEditors;
        /// <summary>The property editors registered under an alias with [PropertyEditor].</summary>
        static Dictionary<string, Type> AliasEditors => aliasEditors ?? (aliasEditors = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
            .SelectMany(a => { try { return a.GetExportedTypes(); } catch (Exception) { return new Type[0]; } })
            .Where(t => typeof(PropertyEditor).IsAssignableFrom(t) && !t.IsAbstract)
            .SelectMany(t => t.GetCustomAttributes<PropertyEditorAttribute>().Where(x => x.Alias != null).Select(x => new { x.Alias, t }))
            .GroupBy(x => x.Alias).ToDictionary(g => g.Key, g => g.First().t));
        internal static ViewItem Create(Type objectType, PropertyInfo p)
        {
            var model = ModelNodes.Create<IModelMemberViewItem>(p.Name, null);
            model.PropertyName = p.Name;
            var alias = p.GetCustomAttribute<DevExpress.Persistent.Base.EditorAliasAttribute>(true)?.Alias;
            if (alias != null && AliasEditors.TryGetValue(alias, out var editor)) return (ViewItem)Activator.CreateInstance(editor, objectType, model);
            if (Members.IsCollection(p.PropertyType)) return new ListPropertyEditor(objectType, model);
            var t = p.PropertyType;
            if (typeof(DevExpress.Persistent.Base.IFileData).IsAssignableFrom(t)) return new FileDataPropertyEditor(objectType, model);
            if (t.IsClass && p.IsDefined(typeof(DevExpress.Xpo.AggregatedAttribute), true)) return new DetailPropertyEditor(objectType, model);
            if (t.IsClass && t != typeof(string) && t != typeof(byte[]) && t != typeof(Type)) return new LookupPropertyEditor(objectType, model);
            return new DXPropertyEditor(objectType, model);
        }
    }
}

namespace DevExpress.ExpressApp.Win.Editors
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>Plain editor: a check box for bool, a drop-down for enums, a spin edit for numbers, else a button edit (values parsed on leave).</summary>
    public class DXPropertyEditor : PropertyEditor
    {
        public DXPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        Type ValueType => Nullable.GetUnderlyingType(MemberInfo.PropertyType) ?? MemberInfo.PropertyType;
        static bool IsNumber(Type t) => t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        /// <summary>
        /// In this stub, one class picks the control from the value type alone. In XAF,
        /// DXPropertyEditor is only a base, and separate editor classes exist per type, such as
        /// BooleanPropertyEditor, EnumPropertyEditor and StringPropertyEditor.
        /// </summary>
        protected override object CreateControlCore()
        {
            BaseEdit c;
            if (ValueType == typeof(bool)) { c = new CheckEdit(); c.EditValueChanged += Changed; }
            else if (ValueType.IsEnum) { var combo = new ComboBoxEdit(); combo.Properties.Items.AddRange(Enum.GetValues(ValueType).Cast<object>().ToArray()); combo.SelectedIndexChanged += Changed; c = combo; }
            else { c = IsNumber(ValueType) ? new SpinEdit() : new ButtonEdit(); c.Validated += Changed; }
            c.Enabled = AllowEdit && ValueType != typeof(byte[]);
            return c;
        }
        internal void Flush() { if (Control is ButtonEdit c && c.ContainsFocus) Changed(null, null); }
        void Changed(object sender, EventArgs e)
        {
            if (IsValueReading || CurrentObject == null) return;
            WinApplication.Run(() => { if (!Equals(GetControlValueCore(), PropertyValue)) { OnControlValueChanged(); WriteValue(); } });
            if (View is DetailView dv) dv.Refresh(); else ReadValue();
        }
        protected override void OnControlCreated() { ReadValue(); base.OnControlCreated(); }
        protected override void ReadValueCore()
        {
            var v = PropertyValue;
            var c = (BaseEdit)Control;
            if (c is CheckEdit || c is ComboBoxEdit) c.EditValue = v;
            else c.EditValue = v is byte[] bytes ? bytes.Length + " bytes" : v is DateTime d ? d.ToString(d.TimeOfDay == TimeSpan.Zero ? "d" : "g") : Convert.ToString(v);
        }
        protected override object GetControlValueCore()
        {
            var c = (BaseEdit)Control;
            if (c is CheckEdit || c is ComboBoxEdit) return c.EditValue;
            var text = c.Text;
            if (text.Length == 0 && (!ValueType.IsValueType || ValueType != MemberInfo.PropertyType)) return ValueType == typeof(string) ? "" : null;
            return ValueType == typeof(Guid) ? Guid.Parse(text) : Convert.ChangeType(text, ValueType);
        }
    }

    /// <summary>The control of a lookup property editor: a drop-down of objects (plus none) with the editor buttons.</summary>
    public class LookupEdit : PopupBaseEdit
    {
        List<object> items = new List<object> { null };
        ComboBox Combo => (ComboBox)Inner;
        public LookupEdit() { Combo.Items.Add(""); Combo.SelectedIndexChanged += (s, e) => { if (!Syncing && Combo.SelectedIndex >= 0) SetValueFromControl(items[Combo.SelectedIndex]); }; }
        /// <summary>
        /// In this stub, the lookup is a plain drop-down list of object captions, with an empty
        /// first entry for none. The XAF LookupEdit instead opens a popup that holds a list view of
        /// the candidate objects.
        /// </summary>
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        internal void SetItems(IEnumerable objects)
        {
            items = new List<object> { null };
            items.AddRange(objects.Cast<object>());
            Syncing = true;
            try { Combo.Items.Clear(); Combo.Items.AddRange(items.Select(o => (object)(ObjectSpaces.Text(o) ?? "")).ToArray()); } finally { Syncing = false; }
            ShowValue();
        }
        protected override void ShowValue()
        {
            var v = EditValue;
            if (!items.Contains(v)) { items.Add(v); Combo.Items.Add(ObjectSpaces.Text(v) ?? ""); }
            Combo.SelectedIndex = items.IndexOf(v);
        }
        protected override void ValueFromInner() { }
    }

    /// <summary>File member: its file name, and a button that loads a file into it (a new file object when it has none).</summary>
    public class FileDataPropertyEditor : PropertyEditor
    {
        public FileDataPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        protected override object CreateControlCore()
        {
            var c = new ButtonEdit { ReadOnly = true, Enabled = !((View as DetailView)?.ViewEditMode == ViewEditMode.View) };
            c.Properties.Buttons.Add(new DevExpress.XtraEditors.Controls.EditorButton());
            c.ButtonClick += (s, e) => WinApplication.Run(() =>
            {
                using (var d = new OpenFileDialog())
                {
                    if (CurrentObject == null || d.ShowDialog() != DialogResult.OK) return;
                    var file = (DevExpress.Persistent.Base.IFileData)(PropertyValue ?? View.ObjectSpace.CreateObject(MemberInfo.PropertyType));
                    using (var st = System.IO.File.OpenRead(d.FileName)) file.LoadFromStream(System.IO.Path.GetFileName(d.FileName), st);
                    if (PropertyValue == null) MemberInfo.SetValue(CurrentObject, file);
                    View.ObjectSpace.SetModified(CurrentObject);
                    ReadValue();
                }
            });
            return c;
        }
        protected override void OnControlCreated() { ReadValue(); base.OnControlCreated(); }
        protected override void ReadValueCore() => ((ButtonEdit)Control).EditValue = (PropertyValue as DevExpress.Persistent.Base.IFileData)?.FileName;
    }

    /// <summary>Reference member: choose one of the objects of the member's type in the view's object space.</summary>
    public class LookupPropertyEditor : DXPropertyEditor
    {
        public LookupPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public new LookupEdit Control => (LookupEdit)base.Control;
        protected override object CreateControlCore()
        {
            var c = new LookupEdit { Enabled = AllowEdit };
            var os = View?.ObjectSpace;
            if (os != null && AllowEdit) c.SetItems(os.GetObjects(MemberInfo.PropertyType));
            c.EditValueChanged += (s, e) => { if (!IsValueReading) { OnControlValueChanged(); WinApplication.Run(WriteValue); (View as DetailView)?.Refresh(); } };
            return c;
        }
        protected override void ReadValueCore() => Control.EditValue = PropertyValue;
        protected override object GetControlValueCore() => Control.EditValue;
    }

    /// <summary>Collection member: a nested list view (with its own controllers) of the master object's collection.</summary>
    public class ListPropertyEditor : PropertyEditor
    {
        public ListPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public NestedFrame Frame { get; private set; }
        public ListView ListView => Frame?.View as ListView;
        protected override object CreateControlCore()
        {
            var app = View.Application;
            var source = new PropertyCollectionSource(View.ObjectSpace, Members.ElementType(MemberInfo.PropertyType), CurrentObject, MemberInfo);
            Frame = app.CreateNestedFrame(this, TemplateContext.View);
            var lv = new ListView(source, false) { Application = app };
            Frame.SetView(lv);
            lv.CreateControls();
            return Win.ViewControls.CreateFrame(Frame);
        }
        protected override void ReadValueCore() { if (ListView?.CollectionSource is PropertyCollectionSource s) { s.MasterObject = CurrentObject; s.Reload(); } }
        protected override void OnControlCreated() { ReadValue(); base.OnControlCreated(); }
    }

    /// <summary>Aggregated reference member: the referenced object's detail view nested (with its own controllers) in the master's.</summary>
    public class DetailPropertyEditor : PropertyEditor
    {
        public DetailPropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model) { }
        public NestedFrame Frame { get; private set; }
        protected override object CreateControlCore()
        {
            if (PropertyValue == null) return new Label();
            Frame = View.Application.CreateNestedFrame(this, TemplateContext.View);
            var dv = View.Application.CreateDetailView(View.ObjectSpace, PropertyValue, false);
            Frame.SetView(dv);
            dv.CreateControls();
            return Win.ViewControls.CreateFrame(Frame);
        }
        protected override void ReadValueCore() { if (Frame?.View != null && PropertyValue != null) Frame.View.CurrentObject = PropertyValue; }
    }

    /// <summary>The list as a grid: one column per displayable property; double-click opens the object. A list edited in place
    /// lets its plain text and number cells be typed in (written to the object; a root list, which has no Save, commits).</summary>
    public class GridListEditor : ListEditor
    {
        GridControl grid;
        public GridListEditor(ListView view) : base(view) { }
        public GridView GridView => (GridView)grid?.MainView;
        /// <summary>
        /// In this stub, the rows live in a WinForms DataGridView found among the grid control's
        /// children. The XtraGrid GridControl draws its rows itself and holds no DataGridView.
        /// </summary>
        DataGridView Table => grid.Controls.OfType<DataGridView>().First();
        public override object CreateControl()
        {
            grid = new GridControl();
            foreach (var c in (View.CollectionSource.DisplayableProperties ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Distinct())
            {
                var p = Members.Find(View.ObjectType, c);
                var col = GridView.Columns.AddField(c);
                col.Caption = Attr.Caption(p) ?? c;
                var t = View.AllowEdit && p?.CanWrite == true && !string.Equals(Attr.ModelDefault(p, "AllowEdit"), "False", StringComparison.OrdinalIgnoreCase) ? p.PropertyType : typeof(object);
                if (t == typeof(string) || !t.IsEnum && Type.GetTypeCode(t) >= TypeCode.SByte && Type.GetTypeCode(t) <= TypeCode.Decimal) col.EditType = t;
            }
            Table.SelectionChanged += (s, e) => View.SetSelection(GridView.GetFocusedRow(), GridView.GetSelectedRows().Select(GridView.GetRow).ToList());
            Table.CellFormatting += (s, e) => { if (e.Value != null && !(e.Value is string || e.Value is IFormattable && !(e.Value is Enum) || e.Value is bool)) { e.Value = e.Value is byte[] b ? b.Length + " bytes" : e.Value is Enum ? e.Value.ToString() : ObjectSpaces.Text(e.Value); e.FormattingApplied = true; } };
            // In this stub, the list editor opens the double-clicked object itself. In XAF, the
            // list editor only raises ProcessSelectedItem, and
            // ListViewProcessCurrentObjectController opens the object.
            Table.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) WinApplication.Run(() => Open(GridView.GetRow(e.RowIndex))); };
            Table.CellEndEdit += (s, e) => WinApplication.Run(() => Write(GridView.GetRow(e.RowIndex), Members.Find(View.ObjectType, Table.Columns[e.ColumnIndex].Name), Table[e.ColumnIndex, e.RowIndex].Value));
            Control = grid;
            Refresh();
            return grid;
        }
        void Open(object obj)
        {
            // In a popup a double-click chooses the row: the dialog is accepted.
            var popup = (View.Frame as Window)?.GetController<DialogController>();
            if (popup != null && View.Frame.Context == TemplateContext.PopupWindow) { popup.Accept(); return; }
            var app = View.Application;
            var svp = new ShowViewParameters();
            if (View.IsRoot) { var os = app.CreateObjectSpace(obj.GetType()); svp.CreatedView = app.CreateDetailView(os, os.GetObject(obj), true); }
            else
            {
                svp.CreatedView = app.CreateDetailView(View.ObjectSpace, obj, false); svp.TargetWindow = TargetWindow.NewModalWindow;
                var dc = app.CreateController<DialogController>(); dc.SaveOnAccept = false; dc.CancelAction.Active["Nested"] = false; svp.Controllers.Add(dc);
            }
            app.ShowViewStrategy.ShowView(svp, new ShowViewSource(View.Frame, null));
            if (!View.IsRoot) View.RefreshDataSource();
        }
        void Write(object obj, PropertyInfo p, object value)
        {
            value = value is DBNull ? null : value;
            if (obj == null || Equals(p.GetValue(obj), value)) return;
            p.SetValue(obj, value);
            View.ObjectSpace.SetModified(obj);
            if (View.IsRoot) View.ObjectSpace.CommitChanges();
        }
        internal void Flush() { if (grid != null) Table.EndEdit(); }
        public override void Refresh() { if (grid != null) grid.DataSource = View.CollectionSource.List; }
        public override void Focus(object obj)
        {
            var h = grid == null ? -1 : View.CollectionSource.List.IndexOf(obj);
            if (h >= 0) { GridView.ClearSelection(); GridView.FocusedRowHandle = h; GridView.SelectRow(h); }
        }
    }
}

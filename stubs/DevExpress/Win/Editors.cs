// Stand-in for the DevExpress editors (XtraEditors): thin WinForms controls with the members the
// code uses. Each editor shows its value in an inner WinForms control; its settings live in a
// repository item ("Properties"), found by editor name in EditorRegistrationInfo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum NavigatorButtonsTextLocation { None, Center, Begin, End }

    public class BaseEdit : Control
    {
        RepositoryItem properties;
        object editValue;
        protected bool Syncing;
        protected readonly Control Inner;

        public BaseEdit()
        {
            Inner = CreateInner();
            Inner.Dock = DockStyle.Fill;
            Controls.Add(Inner);
            Size = new Size(120, Inner.PreferredSize.Height);
            Inner.TextChanged += (s, e) => { if (!Syncing) ValueFromInner(); OnTextChanged(e); };
        }

        protected virtual Control CreateInner() => new LongTextBox();
        protected virtual RepositoryItem CreateRepositoryItem() => new RepositoryItem();
        public virtual string EditorTypeName => GetType().Name;

        public RepositoryItem Properties
        {
            get
            {
                if (properties == null)
                {
                    properties = EditorRegistrationInfo.Default.Editors[EditorTypeName]?.CreateRepositoryItem() ?? CreateRepositoryItem();
                    properties.OwnerEdit = this;
                    OnPropertiesChanged();
                }
                return properties;
            }
        }

        /// <summary>Shows the repository item settings in the inner control.</summary>
        protected internal virtual void OnPropertiesChanged()
        {
            if (Inner is TextBoxBase t) t.ReadOnly = properties.ReadOnly;
        }

        public override string Text { get => Inner?.Text ?? ""; set { if (Inner != null) Inner.Text = value; } }

        public event EventHandler EditValueChanged;
        public virtual object EditValue
        {
            get => editValue;
            set { editValue = value; Syncing = true; try { ShowValue(); } finally { Syncing = false; } OnEditValueChanged(); }
        }
        protected void SetValueFromControl(object value) { editValue = value; OnEditValueChanged(); }
        protected virtual void ShowValue() => Inner.Text = Convert.ToString(editValue);
        protected virtual void ValueFromInner() => SetValueFromControl(Inner.Text);
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
    }

    public class TextEdit : BaseEdit
    {
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public bool ReadOnly { get => Properties.ReadOnly; set => Properties.ReadOnly = value; }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Height = 200; }   // a few lines of text, not one
        protected override Control CreateInner() => new LongTextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
    }

    /// <summary>A text box that shows a line of a thousand characters or more in lines of 64: Mono's TextBox measures each
    /// character of a line from the line's start, so one long line (a message's Base64 content) stalls the window for minutes.
    /// Text gives back what was set as long as the shown text is not edited.</summary>
    class LongTextBox : TextBox
    {
        string text = "", shown = "";
        public override string Text
        {
            get { var s = base.Text; return s == shown ? text : s; }
            set { text = value ?? ""; base.Text = shown = Regex.Replace(text, "[^\r\n]{1000,}", m => Regex.Replace(m.Value, ".{64}(?!$)", "$0" + Environment.NewLine)); }
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shown = new List<Button>();

        public ButtonEdit() { Inner.KeyDown += (s, e) => { var b = Properties.Buttons.FirstOrDefault(x => x.Enabled && x.Shortcut?.Key == e.KeyData); if (b != null) OnButtonClick(b); }; }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public event ButtonPressedEventHandler ButtonClick;
        protected virtual bool ShowsButton(EditorButton b) => b.Visible;

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            foreach (var b in shown) { Controls.Remove(b); b.Dispose(); }
            shown.Clear();
            foreach (var eb in Properties.Buttons.Where(ShowsButton))
            {
                // Each visible editor button becomes a plain WinForms button docked left or right
                // of the text, 24 pixels wide unless Width is positive. Its ToolTip is not shown,
                // unlike DevExpress, which shows a button's tooltip on hover.
                var b = new Button { Text = eb.Caption ?? ButtonGlyph(eb.Kind), Enabled = eb.Enabled, Image = eb.Image, Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Width = eb.Width > 0 ? eb.Width : 24 };
                b.Click += (s, e) => OnButtonClick(eb);
                shown.Add(b);
                Controls.Add(b);
            }
            Inner.BringToFront();
        }

        static string ButtonGlyph(ButtonPredefines kind) => kind switch
        {
            ButtonPredefines.Ellipsis or ButtonPredefines.Glyph => "...", ButtonPredefines.SpinUp => "▲", ButtonPredefines.SpinDown => "▼",
            ButtonPredefines.Plus => "+", ButtonPredefines.Minus => "-", ButtonPredefines.Delete or ButtonPredefines.Close or ButtonPredefines.Clear => "×",
            _ => kind.ToString()
        };

        protected virtual void OnButtonClick(EditorButton button) => ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
    }

    public class PopupBaseEdit : ButtonEdit
    {
        protected override bool ShowsButton(EditorButton b) => base.ShowsButton(b) && b.Kind != ButtonPredefines.Combo && b.Kind != ButtonPredefines.DropDown;
        public bool IsPopupOpen => Inner is ComboBox c && c.DroppedDown;
    }

    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit() { Combo.SelectedIndexChanged += (s, e) => { if (!Syncing) SelectedIndexChanged?.Invoke(this, e); }; }
        ComboBox Combo => (ComboBox)Inner;
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public event EventHandler SelectedIndexChanged;
        public int SelectedIndex { get => Combo.SelectedIndex; set => Combo.SelectedIndex = value; }
        public object SelectedItem { get => Combo.SelectedItem; set => Combo.SelectedItem = value; }

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            var text = Combo.Text;
            Syncing = true;
            try { Combo.Items.Clear(); Combo.Items.AddRange(Properties.Items.ToArray()); Combo.MaxDropDownItems = Math.Max(1, Properties.DropDownRows); Combo.Text = text; }
            finally { Syncing = false; }
        }
        protected override void ValueFromInner() => SetValueFromControl(Combo.SelectedItem ?? Combo.Text);
    }

    /// <summary>
    /// Behaves exactly as a ComboBoxEdit in this stub: entered text is never added to the item
    /// list, while DevExpress's MRUEdit adds newly entered values to its items.
    /// </summary>
    public class MRUEdit : ComboBoxEdit { }

    public class LookUpEdit : PopupBaseEdit
    {
        List<object> rows = new List<object>();
        public LookUpEdit() { Combo.SelectedIndexChanged += (s, e) => { if (!Syncing && Combo.SelectedIndex >= 0) SetValueFromControl(Rows.Field(rows[Combo.SelectedIndex], Properties.ValueMember)); }; }
        ComboBox Combo => (ComboBox)Inner;
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();

        protected internal override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            rows = Rows.Of(Properties.DataSource);
            Syncing = true;
            // Only the display member of each row is listed in the inner combo box, so Columns and
            // ShowHeader change nothing on screen. DevExpress's LookUpEdit shows its popup as a
            // grid of those columns, with a header row when ShowHeader is true.
            try { Combo.Items.Clear(); Combo.Items.AddRange(rows.Select(r => (object)Convert.ToString(Rows.Field(r, Properties.DisplayMember))).ToArray()); }
            finally { Syncing = false; }
            ShowValue();
        }

        /// <summary>The data source row whose value member equals EditValue, or null.</summary>
        public object GetSelectedDataRow() => rows.FirstOrDefault(r => Equals(Rows.Field(r, Properties.ValueMember), EditValue));
        protected override void ShowValue()
        {
            var row = GetSelectedDataRow();
            var was = Syncing; Syncing = true;
            try { Combo.SelectedIndex = row == null ? -1 : rows.IndexOf(row); } finally { Syncing = was; }
        }
        protected override void ValueFromInner() { }
        public override string Text { get => Convert.ToString(Rows.Field(GetSelectedDataRow(), Properties.DisplayMember)) ?? ""; set { } }
    }

    public class SpinEdit : ButtonEdit
    {
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public decimal Value { get => decimal.TryParse(Text, out var d) ? d : 0m; set => EditValue = value; }
        protected override void OnButtonClick(EditorButton button)
        {
            if (button.Kind == ButtonPredefines.SpinUp) Value += Properties.Increment;
            else if (button.Kind == ButtonPredefines.SpinDown) Value -= Properties.Increment;
            else base.OnButtonClick(button);
        }
    }

    public class CheckEdit : BaseEdit
    {
        public CheckEdit() { Check.CheckedChanged += (s, e) => SetValueFromControl(Check.Checked); }
        CheckBox Check => (CheckBox)Inner;
        protected override Control CreateInner() => new CheckBox();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public bool Checked { get => Check.Checked; set => Check.Checked = value; }
        protected internal override void OnPropertiesChanged() { base.OnPropertiesChanged(); Check.Text = Properties.Caption; Check.Enabled = !Properties.ReadOnly; }
        protected override void ShowValue() => Check.Checked = EditValue is bool b && b;
        protected override void ValueFromInner() { }
    }

    public class LabelControl : Label { public LabelControl() { AutoSize = true; } }
    public class SimpleButton : Button { }
    public class XtraForm : Form { }

    /// <summary>Navigator bar of a grid; holds the settings the designer assigns.</summary>
    public class ControlNavigator : Control
    {
        public DefaultBoolean AllowHtmlTextInToolTip { get; set; }
        public NavigatorButtonsTextLocation TextLocation { get; set; }
        public string ToolTip { get; set; }
        public ToolTipIconType ToolTipIconType { get; set; }
        public string ToolTipTitle { get; set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        /// <summary>
        /// The look-and-feel argument is ignored, so every overload shows the standard WinForms
        /// message box rather than a skinned DevExpress one.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text) => MessageBox.Show(text);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
    }

    public class XtraInputBoxArgs
    {
        public string Caption { get; set; }
        public string Prompt { get; set; }
        public object DefaultResponse { get; set; }
        public int DefaultButtonIndex { get; set; }
        public BaseEdit Editor { get; set; }
    }

    public static class XtraInputBox
    {
        /// <summary>A dialog with the prompt, the editor and OK/Cancel; OK gives the editor's value, Cancel null.</summary>
        public static object Show(XtraInputBoxArgs args)
        {
            var editor = args.Editor ?? new TextEdit();
            if (args.DefaultResponse != null) editor.EditValue = args.DefaultResponse;
            using (var form = new XtraForm { Text = args.Caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 110) })
            {
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(250, 75) };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(335, 75) };
                editor.SetBounds(10, 35, 400, editor.Height);
                form.Controls.AddRange(new Control[] { new Label { Text = args.Prompt, Location = new Point(10, 10), AutoSize = true }, editor, ok, cancel });
                form.AcceptButton = args.DefaultButtonIndex == 1 ? cancel : ok;
                form.CancelButton = cancel;
                var result = form.ShowDialog() == DialogResult.OK ? editor.EditValue : null;
                form.Controls.Remove(editor);
                return result;
            }
        }

        public static string Show(string prompt, string title, string defaultResponse)
            => (string)Show(new XtraInputBoxArgs { Prompt = prompt, Caption = title, DefaultResponse = defaultResponse, Editor = new TextEdit() })?.ToString();
    }

    public class XtraSaveFileDialog : Component
    {
        readonly SaveFileDialog dialog = new SaveFileDialog();
        public bool CheckPathExists { get => dialog.CheckPathExists; set => dialog.CheckPathExists = value; }
        public bool OverwritePrompt { get => dialog.OverwritePrompt; set => dialog.OverwritePrompt = value; }
        public bool AddExtension { get => dialog.AddExtension; set => dialog.AddExtension = value; }
        public string DefaultExt { get => dialog.DefaultExt; set => dialog.DefaultExt = value; }
        public string FileName { get => dialog.FileName; set => dialog.FileName = value; }
        public string Filter { get => dialog.Filter; set => dialog.Filter = value; }
        public string InitialDirectory { get => dialog.InitialDirectory; set => dialog.InitialDirectory = value; }
        public DialogResult ShowDialog() => dialog.ShowDialog();
        public Stream OpenFile() => dialog.OpenFile();
        protected override void Dispose(bool disposing) { if (disposing) dialog.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>Rows of a data source and field values by (dotted) member name.</summary>
    internal static class Rows
    {
        public static List<object> Of(object dataSource)
            => dataSource == null ? new List<object>() : ((ListBindingHelper.GetList(dataSource) as IEnumerable) ?? new object[0]).Cast<object>().ToList();

        public static object Field(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            foreach (var part in member.Split('.'))
            {
                if (row == null) return null;
                var p = TypeDescriptor.GetProperties(row).Find(part, true);
                var pi = p == null ? row.GetType().GetProperty(part) : null;
                row = p != null ? p.GetValue(row) : pi != null ? pi.GetValue(row) : row.GetType().GetProperty("Item", new[] { typeof(string) })?.GetValue(row, new object[] { part });
            }
            return row;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Close, Right, Left, Up, Down, OK, Plus, Minus, Undo, Redo, Delete, Search, Clear, Zoom, Link, SpinUp, SpinDown, SpinLeft, SpinRight, Separator }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public class EditorButton
    {
        internal EditorButtonCollection Owner;
        bool enabled = true, visible = true;
        string caption;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public Image Image { get; set; }
        public bool IsLeft { get; set; }
        public int Width { get; set; } = -1;
        public string Caption { get => caption; set { caption = value; Owner?.Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Owner?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Owner?.Changed(); } }
    }

    /// <summary>Collection that tells its owner of every change.</summary>
    public class NotifyingCollection<T> : Collection<T>
    {
        internal Action OnChange;
        internal void Changed() => OnChange?.Invoke();
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Add(i); }
        public void ForEach(Action<T> action) { foreach (var i in this.ToList()) action(i); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Attach(item); Changed(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Attach(item); Changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(); }
        protected override void ClearItems() { base.ClearItems(); Changed(); }
        protected virtual void Attach(T item) { }
    }

    public class EditorButtonCollection : NotifyingCollection<EditorButton>
    {
        protected override void Attach(EditorButton item) => item.Owner = this;
    }
    public class ComboBoxItemCollection : NotifyingCollection<object> { }
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }
    public class LookUpColumnInfoCollection : NotifyingCollection<LookUpColumnInfo> { }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor; changes are shown by the owning editor unless inside Begin/EndUpdate.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        int updates;
        bool readOnly;
        internal BaseEdit OwnerEdit;
        public virtual string EditorTypeName => GetType().Name.Replace("RepositoryItem", "");
        public bool ReadOnly { get => readOnly; set { readOnly = value; OnPropertiesChanged(); } }
        /// <summary>
        /// Copies only ReadOnly here, and RepositoryItemComboBox adds only its items and
        /// DropDownRows. DevExpress's Assign copies all the settings of the source item, such as
        /// buttons, data source, members and increment, which this stub leaves unchanged.
        /// </summary>
        public virtual void Assign(RepositoryItem item) { BeginUpdate(); readOnly = item.ReadOnly; EndUpdate(); }
        public void BeginUpdate() => updates++;
        public void EndUpdate() { if (--updates == 0) OnPropertiesChanged(); }
        protected internal virtual void OnPropertiesChanged() { if (updates == 0) OwnerEdit?.OnPropertiesChanged(); }
        void ISupportInitialize.BeginInit() => BeginUpdate();
        void ISupportInitialize.EndInit() => EndUpdate();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public bool UseReadOnlyAppearance { get; set; } = true;
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.OnChange = OnPropertiesChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        int dropDownRows = 7;
        public RepositoryItemComboBox() { Items.OnChange = OnPropertiesChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get => dropDownRows; set { dropDownRows = value; OnPropertiesChanged(); } }
        public override void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try { base.Assign(item); if (item is RepositoryItemComboBox c) { Items.Clear(); Items.AddRange(c.Items.ToList()); dropDownRows = c.DropDownRows; } }
            finally { EndUpdate(); }
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource;
        string displayMember, valueMember;
        public RepositoryItemLookUpEdit() { Columns.OnChange = OnPropertiesChanged; }
        public object DataSource { get => dataSource; set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => displayMember; set { displayMember = value; OnPropertiesChanged(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; OnPropertiesChanged(); } }
        public bool ShowHeader { get; set; } = true;
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit() { Buttons.Add(new EditorButton(ButtonPredefines.SpinUp)); Buttons.Add(new EditorButton(ButtonPredefines.SpinDown)); }
        public decimal Increment { get; set; } = 1m;
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set { caption = value; OnPropertiesChanged(); } }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    [AttributeUsage(AttributeTargets.Class)]
    public class UserRepositoryItemAttribute : Attribute
    {
        public UserRepositoryItemAttribute(string registerMethodName) { RegisterMethodName = registerMethodName; }
        public string RegisterMethodName { get; }
    }

    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, Drawing.ButtonEditPainter painter, bool designTimeVisible, Image image)
        { Name = name; EditorType = editorType; PropertiesType = propertiesType; ViewInfoType = viewInfoType; Painter = painter; DesignTimeVisible = designTimeVisible; Image = image; }
        public string Name { get; }
        public Type EditorType { get; }
        public Type PropertiesType { get; }
        public Type ViewInfoType { get; }
        public Drawing.ButtonEditPainter Painter { get; }
        public bool DesignTimeVisible { get; }
        public Image Image { get; }
        public RepositoryItem CreateRepositoryItem() => (RepositoryItem)Activator.CreateInstance(PropertiesType);
    }

    /// <summary>Registered editors by name; a name registered again replaces the earlier entry.</summary>
    public class EditorClassInfoCollection : KeyedCollection<string, EditorClassInfo>
    {
        protected override string GetKeyForItem(EditorClassInfo item) => item.Name;
        public new EditorClassInfo this[string name] => name != null && Contains(name) ? base[name] : null;
        protected override void InsertItem(int index, EditorClassInfo item) { if (Contains(item.Name)) Remove(item.Name); base.InsertItem(Math.Min(index, Count), item); }
    }

    public class EditorRegistrationInfo
    {
        public static EditorRegistrationInfo Default { get; } = new EditorRegistrationInfo();
        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();
    }
}

namespace DevExpress.XtraEditors.Drawing { public class ButtonEditPainter { } }
namespace DevExpress.XtraEditors.ViewInfo { public class ComboBoxViewInfo { } }

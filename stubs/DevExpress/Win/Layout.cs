// Stand-in for the DevExpress layout control (XtraLayout) and wizard (XtraWizard). The layout
// stacks its items' controls vertically, each after its caption; the last item takes the rest of
// the height. The wizard shows one page at a time with Back/Next/Finish/Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public class OptionsCustomizationForm { public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; } }
    public class OptionsItemText { public int TextToControlDistance { get; set; } = 6; }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        string text;
        bool textVisible = true;
        internal LayoutControlGroup Parent;
        internal virtual LayoutControl Owner => Parent?.Owner;
        public string Name { get; set; }
        public string Text { get => text; set { text = value; Owner?.Attach(this); } }
        public bool TextVisible { get => textVisible; set { textVisible = value; Owner?.Attach(this); } }
        public Size Size { get; set; }
        public Point Location { get; set; }
        public Size MinSize { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        internal Label Label;
        public Control Control { get => control; set { control = value; Owner?.Attach(this); } }
        public Size TextSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutGroupItemCollection : Collection<BaseLayoutItem>
    {
        readonly LayoutControlGroup group;
        internal LayoutGroupItemCollection(LayoutControlGroup group) { this.group = group; }
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { base.InsertItem(index, item); item.Parent = group; group.Owner?.Attach(item); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        internal LayoutControl RootOf;
        public LayoutControlGroup() { Items = new LayoutGroupItemCollection(this); }
        internal override LayoutControl Owner => RootOf ?? base.Owner;
        public LayoutGroupItemCollection Items { get; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        /// <summary>
        /// In this stub group borders, captions and the expand button are never drawn, whatever
        /// these are set to; DevExpress draws them for a group.
        /// </summary>
        public bool GroupBordersVisible { get; set; } = true;
        public bool ExpandButtonVisible { get; set; }
        public LayoutControlItem AddItem() { var i = new LayoutControlItem(); Items.Add(i); return i; }
    }

    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        LayoutControlGroup root;
        public LayoutControlGroup Root
        {
            get { if (root == null) Root = new LayoutControlGroup(); return root; }
            set { root = value; value.RootOf = this; foreach (var i in value.Items) Attach(i); }
        }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public void BeginInit() { }
        public void EndInit() { }

        internal void Attach(BaseLayoutItem item)
        {
            if (item is LayoutControlGroup g) { foreach (var i in g.Items) Attach(i); return; }
            if (!(item is LayoutControlItem li)) return;
            if (li.Control != null && li.Control.Parent != this) Controls.Add(li.Control);
            var showText = li.TextVisible && !string.IsNullOrEmpty(li.Text);
            if (showText && li.Label == null) Controls.Add(li.Label = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft });
            if (li.Label != null) { li.Label.Text = li.Text; li.Label.Visible = showText; }
            PerformLayout();
        }

        static System.Collections.Generic.IEnumerable<LayoutControlItem> Flat(LayoutControlGroup g)
            => g.Items.SelectMany(i => i is LayoutControlGroup sub ? Flat(sub) : new[] { i as LayoutControlItem }).Where(i => i?.Control != null);

        /// <summary>
        /// Items are stacked top to bottom in collection order, with groups flattened into their
        /// items. Location, Size, MinSize and SizeConstraintsType are ignored, unlike DevExpress,
        /// which places each item by its own position and size.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (root == null) return;
            var items = Flat(root).ToList();
            const int pad = 4;
            int y = pad, width = ClientSize.Width - 2 * pad;
            for (int n = 0; n < items.Count; n++)
            {
                var it = items[n];
                // With no TextSize width, the caption takes a fixed 100 pixels, where DevExpress
                // sizes the caption area to fit its text.
                int labelWidth = it.Label?.Visible == true ? (it.TextSize.Width > 0 ? it.TextSize.Width : 100) : 0;
                int gap = labelWidth > 0 ? root.OptionsItemText.TextToControlDistance : 0;
                int h = n == items.Count - 1 ? Math.Max(it.Control.Height, ClientSize.Height - y - pad) : it.Control.Height;
                it.Label?.SetBounds(pad, y, labelWidth, Math.Min(h, 24));
                it.Control.SetBounds(pad + labelWidth + gap, y, Math.Max(10, width - labelWidth - gap), h);
                y += h + pad;
            }
        }
    }
}

namespace DevExpress.XtraWizard
{
    public enum WizardStyle { Wizard97, WizardAero }

    public delegate void WizardPageValidatingEventHandler(object sender, WizardPageValidatingEventArgs e);
    public class WizardPageValidatingEventArgs : EventArgs
    {
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public class BaseWizardPage : Panel
    {
        public bool AllowBack { get; set; } = true;
        public bool AllowNext { get; set; } = true;
        public bool AllowFinish { get; set; } = true;
        public bool AllowCancel { get; set; } = true;
        public event EventHandler PageInit;
        public event WizardPageValidatingEventHandler PageValidating;
        internal void OnPageInit() => PageInit?.Invoke(this, EventArgs.Empty);
        internal WizardPageValidatingEventArgs Validate()
        {
            var e = new WizardPageValidatingEventArgs();
            PageValidating?.Invoke(this, e);
            return e;
        }
    }
    public class WelcomeWizardPage : BaseWizardPage { }
    public class WizardPage : BaseWizardPage { }
    public class CompletionWizardPage : BaseWizardPage { }

    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        public void AddRange(BaseWizardPage[] pages) { foreach (var p in pages) Add(p); }
    }

    public class WizardControl : Control, ISupportInitialize
    {
        readonly Panel bar = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        readonly Label header = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(Control.DefaultFont.FontFamily, 11f, FontStyle.Bold) };
        readonly Button back = new Button { Text = "< Back" }, next = new Button { Text = "Next >" }, finish = new Button { Text = "Finish" }, cancel = new Button { Text = "Cancel" };
        BaseWizardPage selected;

        public WizardControl()
        {
            var x = 0;
            foreach (var b in new[] { cancel, finish, next, back }) { b.Anchor = AnchorStyles.Top | AnchorStyles.Right; b.SetBounds(bar.Width - 90 * ++x, 8, 82, 24); bar.Controls.Add(b); }
            Controls.Add(bar);
            Controls.Add(header);
            back.Click += (s, e) => { var i = Pages.IndexOf(selected); if (i > 0) SelectedPage = Pages[i - 1]; };
            next.Click += (s, e) => { if (Validated()) SelectedPage = Pages[Pages.IndexOf(selected) + 1]; };
            finish.Click += (s, e) =>
            {
                if (!Validated()) return;
                var args = new CancelEventArgs();
                FinishClick?.Invoke(this, args);
                if (!args.Cancel && FindForm() is Form f) f.DialogResult = DialogResult.OK;
            };
            cancel.Click += (s, e) =>
            {
                var args = new CancelEventArgs();
                CancelClick?.Invoke(this, args);
                if (!args.Cancel && FindForm() is Form f) f.DialogResult = DialogResult.Cancel;
            };
        }

        public WizardPageCollection Pages { get; } = new WizardPageCollection();
        /// <summary>
        /// Stored but ignored: both styles look the same in this stub, unlike DevExpress, where
        /// Wizard97 and WizardAero are drawn differently.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public bool ShowBackButton { get; set; } = true;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Shows a page and raises its PageInit.</summary>
        public BaseWizardPage SelectedPage
        {
            get => selected;
            set
            {
                selected = value;
                foreach (var p in Pages) p.Visible = p == value;
                if (value.Parent != this) Controls.Add(value);
                value.Dock = DockStyle.Fill;
                value.BringToFront();
                header.Text = value.Text;
                var i = Pages.IndexOf(value);
                bool last = i == Pages.Count - 1;
                back.Visible = ShowBackButton;
                back.Enabled = i > 0 && value.AllowBack;
                next.Enabled = !last && value.AllowNext;
                finish.Enabled = last && value.AllowFinish;
                cancel.Enabled = value.AllowCancel;
                value.OnPageInit();
            }
        }

        bool Validated()
        {
            var e = selected.Validate();
            if (!e.Valid) MessageBox.Show(e.ErrorText ?? "", Text);
            return e.Valid;
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (selected == null && Pages.Count > 0) SelectedPage = Pages[0];
        }
    }
}

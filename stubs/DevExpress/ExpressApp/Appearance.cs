// Stand-in for the DevExpress application framework (XAF), conditional appearance: the
// [Appearance] rules of a business class hide, disable or colour the editors of its detail view
// while their criteria hold for the current object.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    /// <summary>
    /// Rules are applied only to detail views in this stub, while the XAF appearance controller
    /// also applies them in list views.
    /// </summary>
    public class AppearanceController : ViewController<DetailView>
    {
        object current;
        protected override void OnActivated() { base.OnActivated(); View.CurrentObjectChanged += Changed; Hook(View.CurrentObject); }
        protected override void OnDeactivated() { View.CurrentObjectChanged -= Changed; Hook(null); base.OnDeactivated(); }
        protected override void OnViewControlsCreated() { base.OnViewControlsCreated(); Apply(); }
        void Changed(object sender, EventArgs e) { Hook(View.CurrentObject); Apply(); }
        void Hook(object obj)
        {
            if (current is INotifyPropertyChanged o) o.PropertyChanged -= PropertyChanged;
            current = obj;
            if (current is INotifyPropertyChanged n) n.PropertyChanged += PropertyChanged;
        }
        void PropertyChanged(object sender, PropertyChangedEventArgs e) => Apply();
        bool InContext(AppearanceAttribute a) => (a.Context ?? "Any").Split(',', ';').Select(c => c.Trim()).Any(c => c == "Any" || c == "DetailView" || c == View.Id);
        /// <summary>Every editor starts shown and enabled; each rule whose criteria hold for the object changes its target items.</summary>
        void Apply()
        {
            var obj = View?.CurrentObject;
            var editors = View.GetItems<PropertyEditor>().Where(e => e.Control is System.Windows.Forms.Control).ToList();
            foreach (var e in editors) { Show(e, true); ((System.Windows.Forms.Control)e.Control).Enabled = e.AllowEdit; }
            if (obj == null) return;
            var rules = View.ObjectType.GetCustomAttributes<AppearanceAttribute>(true).Select(a => new { a, targets = a.TargetItems })
                .Concat(View.ObjectType.GetProperties().SelectMany(p => p.GetCustomAttributes<AppearanceAttribute>(true).Select(a => new { a, targets = a.TargetItems ?? p.Name })));
            // Only rules that target view items are applied here, and Action and LayoutItem rules
            // are skipped, while XAF can also hide or disable actions and layout items through
            // rules of those types.
            foreach (var r in rules.Where(r => (r.a.AppearanceItemType ?? "ViewItem") == "ViewItem" && InContext(r.a)))
            {
                bool holds;
                try { holds = string.IsNullOrEmpty(r.a.Criteria) || ObjectSpaces.Fits(obj, r.a.Criteria); }
                catch (Exception) { continue; }
                if (!holds) continue;
                var names = (r.targets ?? "*").Split(';', ',').Select(t => t.Trim()).ToList();
                foreach (var e in editors.Where(e => names.Contains("*") || names.Contains(e.PropertyName)))
                {
                    var c = (System.Windows.Forms.Control)e.Control;
                    if (r.a.Visibility != ViewItemVisibility.Show) Show(e, false);
                    if (!r.a.Enabled) c.Enabled = false;
                    if (r.a.FontColor != null) c.ForeColor = Color.FromName(r.a.FontColor);
                    if (r.a.BackColor != null) c.BackColor = Color.FromName(r.a.BackColor);
                }
            }
        }
        static void Show(PropertyEditor e, bool visible)
        {
            ((System.Windows.Forms.Control)e.Control).Visible = visible;
            if (e.CaptionControl != null) e.CaptionControl.Visible = visible;
        }
    }
}

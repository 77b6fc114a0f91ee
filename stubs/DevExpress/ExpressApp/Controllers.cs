// Stand-in for the DevExpress application framework (XAF): controllers, frames and windows.
// Written from the callers in lit.Module / lit.Module.Win; only the members they use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.ExpressApp.Utils
{
    /// <summary>Keyed boolean reasons; true only when every reason is true.</summary>
    public class BoolList
    {
        readonly Dictionary<string, bool> items = new Dictionary<string, bool>();
        public event EventHandler Changed;
        public bool this[string key] { get => !items.TryGetValue(key, out var v) || v; set => SetItemValue(key, value); }
        public void SetItemValue(string key, bool value) { items[key] = value; Changed?.Invoke(this, EventArgs.Empty); }
        public void RemoveItem(string key) { if (items.Remove(key)) Changed?.Invoke(this, EventArgs.Empty); }
        public bool ResultValue => items.Values.All(v => v);
        public static implicit operator bool(BoolList list) => list.ResultValue;
    }
}

namespace DevExpress.ExpressApp
{
    using DevExpress.ExpressApp.Utils;

    public enum ViewType { Any, ListView, DetailView, DashboardView }
    public enum Nesting { Any, Root, Nested }
    public enum WindowType { Any, Main, Child }
    public enum TargetWindow { Default, Current, NewWindow, NewModalWindow }

    public class ActionList : List<ActionBase>
    {
        readonly Controller owner;
        public ActionList(Controller owner) { this.owner = owner; }
        public new void Add(ActionBase action) { base.Add(action); action.Controller = owner; }
    }

    public class Controller : Component
    {
        public Controller() { Actions = new ActionList(this); Active.Changed += (s, e) => { if (Frame == null) return; var was = IsActive; UpdateActive(); if (was != IsActive) Frame.OnActionsChanged(); }; }
        public XafApplication Application { get; internal set; }
        public Frame Frame { get; private set; }
        public BoolList Active { get; } = new BoolList();
        public ActionList Actions { get; }
        public bool IsActive { get; private set; }
        public event EventHandler Activated, Deactivated;
        protected virtual void OnFrameAssigned() { }
        protected virtual void OnActivated() { }
        protected virtual void OnDeactivated() { }
        internal void SetFrame(Frame frame) { Frame = frame; Application = frame.Application; OnFrameAssigned(); }
        internal virtual bool Fits(Frame frame) => Active;
        internal void UpdateActive()
        {
            bool fit = Frame != null && Fits(Frame);
            if (fit == IsActive) return;
            if (fit) { IsActive = true; OnActivated(); Activated?.Invoke(this, EventArgs.Empty); }
            else { OnDeactivated(); IsActive = false; Deactivated?.Invoke(this, EventArgs.Empty); }
        }
        internal virtual void ViewControlsCreated() { }
    }

    public class WindowController : Controller
    {
        public WindowType TargetWindowType { get; set; }
        public Window Window => Frame as Window;
        internal override bool Fits(Frame frame) => base.Fits(frame) && frame is Window w
            && (TargetWindowType == WindowType.Any || (TargetWindowType == WindowType.Main) == w.IsMain);
    }

    public class ViewController : Controller
    {
        public View View => Frame?.View;
        public IObjectSpace ObjectSpace => View?.ObjectSpace;
        public Type TargetObjectType { get; set; }
        public ViewType TargetViewType { get; set; }
        public Type TypeOfView { get; set; }
        public Nesting TargetViewNesting { get; set; }
        public string TargetViewId { get; set; }
        protected virtual void OnViewControlsCreated() { }
        internal override void ViewControlsCreated() => OnViewControlsCreated();
        internal virtual Type ViewClrType => typeof(View);
        internal virtual Type ObjectClrType => null;
        internal override bool Fits(Frame frame)
        {
            var v = frame.View;
            if (v == null || frame.ViewChanging || !base.Fits(frame) || !ViewClrType.IsInstanceOfType(v)) return false;
            if (TypeOfView != null && !TypeOfView.IsInstanceOfType(v)) return false;
            if (!Views.Matches(v, TargetViewType)) return false;
            if (TargetViewNesting != Nesting.Any && (TargetViewNesting == Nesting.Nested) != frame is NestedFrame) return false;
            // TargetViewId is compared with the view's Id as one whole string in this stub, so a
            // semicolon-separated list of ids, which XAF accepts to target several views, matches
            // no view here.
            if (!string.IsNullOrEmpty(TargetViewId) && TargetViewId != v.Id) return false;
            foreach (var t in new[] { TargetObjectType, ObjectClrType })
                if (t != null && !(v is ObjectView ov && t.IsAssignableFrom(ov.ObjectType))) return false;
            return true;
        }
    }

    public class ViewController<TView> : ViewController where TView : View
    {
        public new TView View => (TView)base.View;
        internal override Type ViewClrType => typeof(TView);
    }

    public class ObjectViewController<TView, TObject> : ViewController<TView> where TView : ObjectView
    {
        internal override Type ObjectClrType => typeof(TObject);
    }

    public class Frame : IDisposable
    {
        readonly List<Controller> controllers = new List<Controller>();
        public Frame(XafApplication application, TemplateContext context, IEnumerable<Controller> controllers)
        {
            Application = application; Context = context;
            foreach (var c in controllers) { this.controllers.Add(c); c.SetFrame(this); }
        }
        public XafApplication Application { get; }
        public TemplateContext Context { get; }
        public View View { get; private set; }
        internal bool ViewChanging;
        public IEnumerable<Controller> Controllers => controllers;
        public event EventHandler ViewChanged;
        public T GetController<T>() where T : Controller => controllers.OfType<T>().FirstOrDefault();
        internal void AddControllers(IEnumerable<Controller> more)
        {
            foreach (var c in more) { controllers.Add(c); c.SetFrame(this); c.UpdateActive(); }
        }
        public virtual void SetView(View view)
        {
            if (View != null) { ViewChanging = true; UpdateControllers(); ViewChanging = false; View.Frame = null; }
            View = view;
            if (view != null) { view.Frame = this; UpdateControllers(); }
            ViewChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>Raised when controllers or the selection change, so the host can redraw the actions.</summary>
        public event EventHandler ActionsChanged;
        internal void UpdateControllers() { foreach (var c in controllers.ToList()) c.UpdateActive(); OnActionsChanged(); }
        internal void OnActionsChanged() => ActionsChanged?.Invoke(this, EventArgs.Empty);
        internal void RaiseViewControlsCreated() { foreach (var c in controllers.Where(c => c.IsActive).ToList()) c.ViewControlsCreated(); }
        /// <summary>Actions of the active controllers that fit the current view.</summary>
        public IEnumerable<ActionBase> ActiveActions => controllers.Where(c => c.IsActive).SelectMany(c => c.Actions).Where(a => a.IsAvailable);
        /// <summary>
        /// Disposing a frame here only clears its view and switches each controller off through a
        /// "Disposed" reason in Active; the controllers themselves are not disposed, unlike XAF,
        /// where a frame disposes its controllers.
        /// </summary>
        public virtual void Dispose() { SetView(null); foreach (var c in controllers) c.Active.SetItemValue("Disposed", false); }
    }

    public class NestedFrame : Frame
    {
        public NestedFrame(XafApplication application, TemplateContext context, ViewItem item, IEnumerable<Controller> controllers) : base(application, context, controllers) { ViewItem = item; }
        public ViewItem ViewItem { get; }
    }

    public class Window : Frame
    {
        public Window(XafApplication application, TemplateContext context, IEnumerable<Controller> controllers, bool isMain) : base(application, context, controllers) { IsMain = isMain; UpdateControllers(); }
        public bool IsMain { get; }
        /// <summary>The WinForms form showing this window (set by the host).</summary>
        public object Template { get; set; }
        public event EventHandler Closed;
        public void Close() { Closed?.Invoke(this, EventArgs.Empty); View?.Close(); Dispose(); }
    }
}

namespace DevExpress.ExpressApp.Templates
{
    public enum ActionItemPaintStyle { Default, Caption, Image, CaptionAndImage }
}

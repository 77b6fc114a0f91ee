// Stand-in for the DevExpress application framework (XAF): actions and their event arguments.
// Events run in the order ConfirmationMessage, Executing, Execute, Executed; then the
// ShowViewParameters filled by the handlers are shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.SystemModule;

namespace DevExpress.ExpressApp.Actions
{
    /// <summary>
    /// Imitates XAF actions: each DoExecute goes through ActionBase's shared BeginExecute and
    /// EndExecute around its own Execute event, while IsAvailable and IsEnabled work out
    /// availability on demand from the controller's frame view and its selected objects, and
    /// changes to Active, Enabled or choice items make an active controller's frame redraw its
    /// actions.
    /// </summary>
    public enum SelectionDependencyType { Independent, RequireSingleObject, RequireMultipleObjects }
    public enum TargetObjectsCriteriaMode { TrueAtLeastForOne, TrueForAll, TrueForSingleAndFalseForMultiple }
    public enum ActionMeaning { Unknown, Accept, Cancel }
    public enum SingleChoiceActionItemType { ItemIsMode, ItemIsOperation }
    public enum EmptyItemsBehavior { None, Disable, Deactivate }

    public class ActionBaseEventArgs : EventArgs
    {
        public ActionBaseEventArgs(ActionBase action) { Action = action; }
        public ActionBase Action { get; }
        public ShowViewParameters ShowViewParameters { get; } = new ShowViewParameters();
    }

    public class SimpleActionExecuteEventArgs : ActionBaseEventArgs
    {
        public SimpleActionExecuteEventArgs(ActionBase action, object currentObject, IList selectedObjects) : base(action)
        { CurrentObject = currentObject; SelectedObjects = selectedObjects ?? new object[0]; }
        public object CurrentObject { get; }
        public IList SelectedObjects { get; }
    }

    public class SingleChoiceActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public SingleChoiceActionExecuteEventArgs(ActionBase action, object current, IList selected, ChoiceActionItem item) : base(action, current, selected) { SelectedChoiceActionItem = item; }
        public ChoiceActionItem SelectedChoiceActionItem { get; }
    }

    public class PopupWindowShowActionExecuteEventArgs : SimpleActionExecuteEventArgs
    {
        public PopupWindowShowActionExecuteEventArgs(ActionBase action, object current, IList selected, View popupView) : base(action, current, selected) { PopupWindowView = popupView; }
        public View PopupWindowView { get; }
        public object PopupWindowViewCurrentObject => PopupWindowView?.CurrentObject;
        public IList PopupWindowViewSelectedObjects => PopupWindowView?.SelectedObjects;
    }

    public class CustomizePopupWindowParamsEventArgs : EventArgs
    {
        public CustomizePopupWindowParamsEventArgs(XafApplication application, DialogController dialogController) { Application = application; DialogController = dialogController; }
        public XafApplication Application { get; }
        public View View { get; set; }
        public DialogController DialogController { get; }
        public System.Drawing.Size Size { get; set; }
        public bool IsSizeable { get; set; } = true;
        public bool Maximized { get; set; }
    }

    public class CustomizeControlEventArgs : EventArgs { public object Control { get; set; } }
    public class CustomGetTotalTooltipEventArgs : EventArgs { public string Tooltip { get; set; } }
    public class ItemsChangedEventArgs : EventArgs { }

    public delegate void SimpleActionExecuteEventHandler(object sender, SimpleActionExecuteEventArgs e);
    public delegate void SingleChoiceActionExecuteEventHandler(object sender, SingleChoiceActionExecuteEventArgs e);
    public delegate void PopupWindowShowActionExecuteEventHandler(object sender, PopupWindowShowActionExecuteEventArgs e);
    public delegate void CustomizePopupWindowParamsEventHandler(object sender, CustomizePopupWindowParamsEventArgs e);

    public abstract class ActionBase : Component
    {
        protected ActionBase() { Active.Changed += OnChanged; Enabled.Changed += OnChanged; }
        protected ActionBase(IContainer container) : this() { container?.Add(this); }
        protected ActionBase(Controller owner, string id, string category) : this() { Id = id; Category = category; owner?.Actions.Add(this); }
        /// <summary>The host redraws the frame's actions.</summary>
        protected void OnChanged(object sender, EventArgs e) { if (Controller?.IsActive == true) Controller.Frame?.OnActionsChanged(); }
        public Controller Controller { get; internal set; }
        public XafApplication Application => Controller?.Application;
        public string Caption { get => caption ?? Id; set => caption = value; }
        string caption;
        public string Id { get; set; }
        public string ToolTip { get; set; }
        public string ConfirmationMessage { get; set; }
        public string Category { get; set; }
        public string ImageName { get; set; }
        public string Shortcut { get; set; }
        public object Tag { get; set; }
        public bool QuickAccess { get; set; }
        public ActionItemPaintStyle PaintStyle { get; set; }
        public ActionMeaning ActionMeaning { get; set; }
        public Type TargetObjectType { get; set; }
        public Type TypeOfView { get; set; }
        public ViewType TargetViewType { get; set; }
        public string TargetViewId { get; set; }
        public SelectionDependencyType SelectionDependencyType { get; set; }
        public string TargetObjectsCriteria { get; set; }
        public TargetObjectsCriteriaMode TargetObjectsCriteriaMode { get; set; }
        public BoolList Active { get; } = new BoolList();
        public BoolList Enabled { get; } = new BoolList();
        public event CancelEventHandler Executing;
        public event EventHandler<ActionBaseEventArgs> Executed;

        protected View SourceView => Controller?.Frame?.View;
        protected object SourceCurrentObject => SourceView?.CurrentObject;
        protected IList SourceSelectedObjects => SourceView?.SelectedObjects;

        /// <summary>Shown: active, its controller active and the view fits the action's filters.</summary>
        public bool IsAvailable
        {
            get
            {
                if (!Active || Controller == null || !Controller.IsActive) return false;
                var v = SourceView;
                if (v == null) return TargetObjectType == null && TypeOfView == null && TargetViewType == ViewType.Any;
                if (TypeOfView != null && !TypeOfView.IsInstanceOfType(v)) return false;
                if (!Views.Matches(v, TargetViewType)) return false;
                if (!string.IsNullOrEmpty(TargetViewId) && TargetViewId != v.Id) return false;
                return TargetObjectType == null || v is ObjectView ov && TargetObjectType.IsAssignableFrom(ov.ObjectType);
            }
        }

        /// <summary>Usable: Enabled, the selection it requires and its criteria on the selected objects.</summary>
        public bool IsEnabled
        {
            get
            {
                if (!Enabled) return false;
                var sel = SourceSelectedObjects ?? new object[0];
                if (SelectionDependencyType == SelectionDependencyType.RequireSingleObject && sel.Count != 1) return false;
                if (SelectionDependencyType == SelectionDependencyType.RequireMultipleObjects && sel.Count == 0) return false;
                if (string.IsNullOrEmpty(TargetObjectsCriteria) || sel.Count == 0) return true;
                var objs = sel.Cast<object>();
                if (TargetObjectsCriteriaMode == TargetObjectsCriteriaMode.TrueForSingleAndFalseForMultiple) return sel.Count == 1 && ObjectSpaces.Fits(sel[0], TargetObjectsCriteria);
                return TargetObjectsCriteriaMode == TargetObjectsCriteriaMode.TrueForAll
                    ? objs.All(o => ObjectSpaces.Fits(o, TargetObjectsCriteria)) : objs.Any(o => ObjectSpaces.Fits(o, TargetObjectsCriteria));
            }
        }

        /// <summary>Confirmation and Executing: false when the user or a handler stops the action.</summary>
        protected bool BeginExecute()
        {
            if (!string.IsNullOrEmpty(ConfirmationMessage) && !Application.ShowViewStrategy.Confirm(ConfirmationMessage)) return false;
            var ce = new CancelEventArgs();
            Executing?.Invoke(this, ce);
            return !ce.Cancel;
        }
        /// <summary>Executed, then the view the handlers asked for.</summary>
        protected void EndExecute(ActionBaseEventArgs e)
        {
            Executed?.Invoke(this, e);
            if (e.ShowViewParameters.CreatedView != null) Application.ShowViewStrategy.ShowView(e.ShowViewParameters, new ShowViewSource(Controller?.Frame, this));
        }
    }

    public class SimpleAction : ActionBase
    {
        public SimpleAction() { }
        public SimpleAction(IContainer container) : base(container) { }
        public SimpleAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public event SimpleActionExecuteEventHandler Execute;
        public void DoExecute()
        {
            if (!BeginExecute()) return;
            var e = new SimpleActionExecuteEventArgs(this, SourceCurrentObject, SourceSelectedObjects);
            Execute?.Invoke(this, e);
            EndExecute(e);
        }
    }

    public class ChoiceActionItem
    {
        public ChoiceActionItem() { }
        public ChoiceActionItem(string caption, object data) { Caption = caption; Id = caption; Data = data; }
        public string Id { get; set; }
        public string Caption { get; set; }
        public string ImageName { get; set; }
        public string Shortcut { get; set; }
        public string ToolTip { get; set; }
        public bool BeginGroup { get; set; }
        public object Data { get; set; }
        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();
        public override string ToString() => Caption ?? Id;
    }

    public class ChoiceActionItemCollection : Collection<ChoiceActionItem>
    {
        internal event EventHandler Changed;
        protected override void InsertItem(int index, ChoiceActionItem item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public abstract class ChoiceActionBase : ActionBase
    {
        protected ChoiceActionBase() { Items.Changed += (s, e) => { ItemsChanged?.Invoke(this, new ItemsChangedEventArgs()); OnChanged(s, e); }; }
        protected ChoiceActionBase(IContainer container) : base(container) { Items.Changed += (s, e) => { ItemsChanged?.Invoke(this, new ItemsChangedEventArgs()); OnChanged(s, e); }; }
        public ChoiceActionItemCollection Items { get; } = new ChoiceActionItemCollection();
        public SingleChoiceActionItemType ItemType { get; set; }
        public bool ShowItemsOnClick { get; set; }
        /// <summary>
        /// This stub only stores the value and nothing reacts to an empty Items collection, unlike
        /// XAF, where this setting disables or deactivates the action while it has no items.
        /// </summary>
        public EmptyItemsBehavior EmptyItemsBehavior { get; set; } = EmptyItemsBehavior.Deactivate;
        public event EventHandler<ItemsChangedEventArgs> ItemsChanged;
    }

    public class SingleChoiceAction : ChoiceActionBase
    {
        public SingleChoiceAction() { }
        public SingleChoiceAction(IContainer container) : base(container) { }
        public event SingleChoiceActionExecuteEventHandler Execute;
        public void DoExecute(ChoiceActionItem item)
        {
            if (!BeginExecute()) return;
            var e = new SingleChoiceActionExecuteEventArgs(this, SourceCurrentObject, SourceSelectedObjects, item);
            Execute?.Invoke(this, e);
            EndExecute(e);
        }
    }

    public class PopupWindowShowAction : ActionBase
    {
        public PopupWindowShowAction() { }
        public PopupWindowShowAction(IContainer container) : base(container) { }
        public PopupWindowShowAction(Controller owner, string id, string category) : base(owner, id, category) { }
        public string AcceptButtonCaption { get; set; }
        public string CancelButtonCaption { get; set; }
        public bool IsSizeable { get; set; } = true;
        public event CustomizePopupWindowParamsEventHandler CustomizePopupWindowParams;
        public event PopupWindowShowActionExecuteEventHandler Execute;

        /// <summary>Asks the handlers for the popup view and shows it modally; OK raises Execute.</summary>
        public void DoExecute() { if (BeginExecute()) ShowPopup(Application); }
        /// <summary>Startup popups have no controller: the application is passed in.</summary>
        public void ShowPopup(XafApplication application)
        {
            var dc = application.CreateController<DialogController>();
            if (AcceptButtonCaption != null) dc.AcceptAction.Caption = AcceptButtonCaption;
            if (CancelButtonCaption != null) dc.CancelAction.Caption = CancelButtonCaption;
            var p = new CustomizePopupWindowParamsEventArgs(application, dc) { IsSizeable = IsSizeable };
            CustomizePopupWindowParams?.Invoke(this, p);
            if (p.View == null) return;
            var current = SourceCurrentObject; var selected = SourceSelectedObjects;
            PopupWindowShowActionExecuteEventArgs args = null;
            dc.Accepted += (s, e) =>
            {
                args = new PopupWindowShowActionExecuteEventArgs(this, current, selected, p.View);
                Execute?.Invoke(this, args);
            };
            var svp = new ShowViewParameters { CreatedView = p.View, TargetWindow = TargetWindow.NewModalWindow, Context = TemplateContext.PopupWindow, Size = p.Size, Maximized = p.Maximized };
            svp.Controllers.Add(dc);
            application.ShowViewStrategy.ShowView(svp, new ShowViewSource(Controller?.Frame, this));
            if (args != null) EndExecute(args);
        }
    }
}

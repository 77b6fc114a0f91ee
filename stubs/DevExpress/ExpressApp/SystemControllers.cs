// Stand-in for the DevExpress application framework (XAF): the framework's own controllers that
// every frame has (New, Delete, Save, records navigation, clone, print selection) and the dialog
// controller of popup windows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp.SystemModule
{
    public class SystemModule : ModuleBase { }

    public class DialogControllerAcceptingEventArgs : CancelEventArgs
    {
        public DialogControllerAcceptingEventArgs(SimpleActionExecuteEventArgs acceptActionArgs) { AcceptActionArgs = acceptActionArgs; }
        public SimpleActionExecuteEventArgs AcceptActionArgs { get; }
    }

    /// <summary>OK/Cancel of a popup window. OK raises Accepting, commits the popup's object space (SaveOnAccept) and closes.</summary>
    public class DialogController : WindowController
    {
        public DialogController()
        {
            AcceptAction = new SimpleAction(this, "DialogOK", "PopupActions") { Caption = "OK", ActionMeaning = ActionMeaning.Accept };
            CancelAction = new SimpleAction(this, "DialogCancel", "PopupActions") { Caption = "Cancel", ActionMeaning = ActionMeaning.Cancel };
            AcceptAction.Execute += (s, e) =>
            {
                var args = new DialogControllerAcceptingEventArgs(e);
                Accepting?.Invoke(this, args);
                if (args.Cancel) return;
                var os = Frame?.View?.ObjectSpace;
                if (SaveOnAccept && os != null && os.IsModified) os.CommitChanges();
                Accepted?.Invoke(this, EventArgs.Empty);
                Window?.Close();
            };
            CancelAction.Execute += (s, e) => { Cancelling?.Invoke(this, EventArgs.Empty); Window?.Close(); };
        }
        public SimpleAction AcceptAction { get; }
        public SimpleAction CancelAction { get; }
        public bool SaveOnAccept { get; set; } = true;
        public event EventHandler<DialogControllerAcceptingEventArgs> Accepting;
        public event EventHandler Cancelling;
        internal event EventHandler Accepted;
        public void Accept() => AcceptAction.DoExecute();
        public void Cancel() => CancelAction.DoExecute();
    }

    public class ObjectCreatedEventArgs : EventArgs
    {
        public ObjectCreatedEventArgs(object createdObject, IObjectSpace os) { CreatedObject = createdObject; ObjectSpace = os; }
        public object CreatedObject { get; }
        public IObjectSpace ObjectSpace { get; }
    }

    /// <summary>New: a root list opens the new object in a detail view of its own object space; a nested list adds it to the master's collection.</summary>
    public class NewObjectViewController : ViewController<ObjectView>
    {
        public NewObjectViewController()
        {
            NewObjectAction = new SingleChoiceAction { Id = "New", Caption = "New", Category = "ObjectsCreation", ItemType = SingleChoiceActionItemType.ItemIsOperation };
            Actions.Add(NewObjectAction);
            NewObjectAction.Execute += (s, e) =>
            {
                var type = (Type)e.SelectedChoiceActionItem?.Data ?? View.ObjectType;
                var lv = View as ListView;
                if (lv?.CollectionSource is PropertyCollectionSource pcs)
                {
                    var obj = View.ObjectSpace.CreateObject(type);
                    pcs.Collection?.Add(obj);
                    ObjectCreated?.Invoke(this, new ObjectCreatedEventArgs(obj, View.ObjectSpace));
                    pcs.Reload();
                    e.ShowViewParameters.CreatedView = Application.CreateDetailView(View.ObjectSpace, obj, false);
                    e.ShowViewParameters.TargetWindow = TargetWindow.NewModalWindow;
                    var dc = Application.CreateController<DialogController>();
                    dc.SaveOnAccept = false; dc.CancelAction.Active["Nested"] = false;
                    e.ShowViewParameters.Controllers.Add(dc);
                }
                else
                {
                    var os = Application.CreateObjectSpace(type);
                    var obj = os.CreateObject(type);
                    ObjectCreated?.Invoke(this, new ObjectCreatedEventArgs(obj, os));
                    e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, obj, true);
                }
            };
        }
        public SingleChoiceAction NewObjectAction { get; }
        public event EventHandler<ObjectCreatedEventArgs> ObjectCreated;
        protected override void OnActivated()
        {
            base.OnActivated();
            NewObjectAction.Items.Clear();
            NewObjectAction.Items.Add(new ChoiceActionItem(View.ObjectType.Name, View.ObjectType));
            // Here New is offered only in list views, and only the view's own type is listed,
            // while XAF also shows New in detail views and lists creatable descendant types as
            // further choices.
            NewObjectAction.Active.SetItemValue("Creatable", View is ListView && !View.ObjectType.IsAbstract);
        }
    }

    /// <summary>Delete the selected objects (after a Yes); a root list commits at once.</summary>
    public class DeleteObjectsViewController : ViewController<ObjectView>
    {
        public DeleteObjectsViewController()
        {
            DeleteAction = new SimpleAction(this, "Delete", "Edit") { ConfirmationMessage = "Delete the selected object(s)?", SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects };
            DeleteAction.Execute += (s, e) =>
            {
                var os = View.ObjectSpace;
                var pcs = (View as ListView)?.CollectionSource as PropertyCollectionSource;
                foreach (var o in e.SelectedObjects.Cast<object>().ToList()) { pcs?.Collection?.Remove(o); os.Delete(o); }
                if (View.IsRoot) os.CommitChanges();
                if (View is DetailView) (Frame as Window)?.Close(); else View.RefreshDataSource();
            };
        }
        public SimpleAction DeleteAction { get; }
    }

    /// <summary>Save of a detail view: commits its object space.</summary>
    public class ModificationsController : ViewController<DetailView>
    {
        public ModificationsController()
        {
            // Only a Save action is created here, while XAF's ModificationsController also has
            // Save and Close, Save and New, and Cancel actions.
            SaveAction = new SimpleAction(this, "Save", "Save");
            SaveAction.Execute += (s, e) => { View.ObjectSpace.CommitChanges(); View.Refresh(); };
        }
        public SimpleAction SaveAction { get; }
        protected override void OnActivated() { base.OnActivated(); SaveAction.Active.SetItemValue("Root", View.IsRoot); }
    }

    /// <summary>Previous/next object of the list the detail view was opened from.</summary>
    public class RecordsNavigationController : ViewController<DetailView> { }

    /// <summary>The [ListViewFilter] choices of the list's type; the first is applied when the list opens.</summary>
    public class ListViewFilterController : ViewController<ListView>
    {
        public ListViewFilterController()
        {
            FilterAction = new SingleChoiceAction { Id = "SetFilter", Caption = "Filter", Category = "Filters", ItemType = SingleChoiceActionItemType.ItemIsOperation };
            Actions.Add(FilterAction);
            FilterAction.Execute += (s, e) => Apply((string)e.SelectedChoiceActionItem.Data);
        }
        public SingleChoiceAction FilterAction { get; }
        void Apply(string criteria) => View.CollectionSource.Criteria["ListViewFilter"] = string.IsNullOrEmpty(criteria) ? null : CriteriaOperator.Parse(criteria);
        protected override void OnActivated()
        {
            base.OnActivated();
            FilterAction.Items.Clear();
            foreach (var f in View.ObjectType.GetCustomAttributes(typeof(ListViewFilterAttribute), true).Cast<ListViewFilterAttribute>())
                FilterAction.Items.Add(new ChoiceActionItem(f.Id, f.Criteria));
            if (FilterAction.Items.Count > 0) Apply((string)FilterAction.Items[0].Data);
        }
    }

    /// <summary>Each [Action] method of the view's type as an action run on the selected objects.</summary>
    public class ObjectMethodActionsViewController : ViewController<ObjectView>
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            Actions.Clear();
            foreach (var m in View.ObjectType.GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var a = m.GetCustomAttribute<ActionAttribute>(true);
                // Methods with parameters are always skipped here, while XAF also turns a method
                // with one parameter-object argument into an action that asks for that object in a
                // popup.
                if (a == null || m.GetParameters().Length > 0) continue;
                var action = new SimpleAction(this, View.ObjectType.Name + "." + m.Name, "RecordEdit") { Caption = a.Caption ?? m.Name, ToolTip = a.ToolTip, ImageName = a.ImageName,
                    SelectionDependencyType = a.SelectionDependencyType == MethodActionSelectionDependencyType.RequireSingleObject ? SelectionDependencyType.RequireSingleObject : SelectionDependencyType.RequireMultipleObjects };
                action.Execute += (s, e) =>
                {
                    foreach (var o in e.SelectedObjects.Cast<object>().ToList()) m.Invoke(o, null);
                    if (a.AutoCommit) View.ObjectSpace.CommitChanges();
                    View.Refresh();
                };
            }
        }
    }

    /// <summary>Criteria function CurrentUserId(): the key of the logged-on user.</summary>
    public class CurrentUserIdOperator : ICustomFunctionOperator
    {
        public string Name => "CurrentUserId";
        public object Evaluate(params object[] operands) => SecuritySystem.CurrentUserId;
        public Type ResultType(params Type[] operands) => typeof(object);
    }
}

namespace DevExpress.ExpressApp.CloneObject
{
    public class CloneObjectModule : ModuleBase { }

    /// <summary>Clone: copies the writable members of the current object into a new one shown in a detail view.</summary>
    public class CloneObjectViewController : ViewController<ObjectView>
    {
        public CloneObjectViewController()
        {
            CloneObjectAction = new SingleChoiceAction { Id = "Clone", Caption = "Clone", Category = "RecordEdit", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            Actions.Add(CloneObjectAction);
            CloneObjectAction.Execute += (s, e) =>
            {
                var src = e.CurrentObject;
                var os = Application.CreateObjectSpace(src.GetType());
                var clone = os.CreateObject(src.GetType());
                foreach (var p in Members.Visible(src.GetType(), false).Where(p => p.CanWrite && !Members.IsCollection(p.PropertyType)))
                    if (Attr.Find(p, "NonCloneableAttribute") == null)
                    {
                        var v = p.GetValue(src);
                        p.SetValue(clone, v != null && ObjectSpaces.IsPersistent(v.GetType()) ? os.GetObject(v) : v);
                    }
                e.ShowViewParameters.CreatedView = Application.CreateDetailView(os, clone, true);
            };
        }
        public SingleChoiceAction CloneObjectAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            CloneObjectAction.Items.Clear();
            CloneObjectAction.Items.Add(new ChoiceActionItem(View.ObjectType.Name, View.ObjectType));
            CloneObjectAction.Active.SetItemValue("Persistent", ObjectSpaces.IsPersistent(View.ObjectType) && View.IsRoot);
        }
    }
}

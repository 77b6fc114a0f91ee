// Stand-in for the DevExpress application framework (XAF): views, view items and collection sources.
// A plain WinForms host: a list view is a grid, a detail view has one editor per visible member.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp
{
    public enum CollectionSourceDataAccessMode { Client, Server, InstantFeedback, DataView, ServerView, InstantFeedbackView, Queryable }

    static class Views
    {
        internal static bool Matches(View v, ViewType t) => t == ViewType.Any
            || t == ViewType.ListView && v is ListView || t == ViewType.DetailView && v is DetailView || t == ViewType.DashboardView && v is DashboardView;
    }

    public abstract class View : IDisposable
    {
        protected View(string id, bool isRoot) { Id = id; IsRoot = isRoot; }
        public string Id { get; protected set; }
        public string Caption { get; set; }
        public bool IsRoot { get; }
        public IObjectSpace ObjectSpace { get; protected set; }
        public Frame Frame { get; internal set; }
        public XafApplication Application { get; internal set; }
        public IModelView Model => model ?? (model = ModelNodes.Create<IModelView>(Id, Application?.Model as ModelNodeBase));
        IModelView model;
        public object Control { get; private set; }
        public abstract object CurrentObject { get; set; }
        public abstract IList SelectedObjects { get; }
        public ITypeInfo ObjectTypeInfo => this is ObjectView o ? XafTypesInfo.Instance.FindTypeInfo(o.ObjectType) : null;
        public event EventHandler SelectionChanged, CurrentObjectChanged, Closing, Closed, ControlsCreated;
        protected void OnSelectionChanged() { SelectionChanged?.Invoke(this, EventArgs.Empty); Frame?.UpdateControllers(); }
        protected void OnCurrentObjectChanged() { CurrentObjectChanged?.Invoke(this, EventArgs.Empty); OnSelectionChanged(); }
        public void CreateControls()
        {
            if (Control != null) return;
            Control = CreateControlsCore();
            ControlsCreated?.Invoke(this, EventArgs.Empty);
            Frame?.RaiseViewControlsCreated();
        }
        protected abstract object CreateControlsCore();
        /// <summary>Re-reads the current object(s) into the editors.</summary>
        public virtual void Refresh() { }
        /// <summary>Reads the view's objects again from the store (unless changed here), then shows them.</summary>
        public virtual void RefreshDataSource() { (ObjectSpace as Xpo.XPObjectSpace)?.Session.ReloadUnchanged(); Refresh(); }
        public void Close() { Closing?.Invoke(this, EventArgs.Empty); Closed?.Invoke(this, EventArgs.Empty); }
        public void Dispose() { (Control as System.Windows.Forms.Control)?.Dispose(); }
    }

    public abstract class ObjectView : View
    {
        protected ObjectView(IObjectSpace os, Type objectType, string id, bool isRoot) : base(id, isRoot) { ObjectSpace = os; ObjectType = objectType; if (os is DevExpress.ExpressApp.Xpo.XPObjectSpace x) x.ShownInView = true; }
        public Type ObjectType { get; }
    }

    public class ViewItemsChangedEventArgs : EventArgs
    {
        public ViewItemsChangedEventArgs(ViewItemsChangedType t, ViewItem item) { ChangedType = t; Item = item; }
        public ViewItemsChangedType ChangedType { get; }
        public ViewItem Item { get; }
    }
    public enum ViewItemsChangedType { Added, Removed }

    public abstract class CompositeView : ObjectView
    {
        protected CompositeView(IObjectSpace os, Type objectType, string id, bool isRoot) : base(os, objectType, id, isRoot) { }
        readonly List<ViewItem> items = new List<ViewItem>();
        public IList<ViewItem> Items => items;
        public event EventHandler<ViewItemsChangedEventArgs> ItemsChanged;
        public ViewItem FindItem(string id) => items.FirstOrDefault(i => i.Id == id);
        public IList<T> GetItems<T>() => items.OfType<T>().ToList();
        public void AddItem(ViewItem item) { item.View = this; items.Add(item); ItemsChanged?.Invoke(this, new ViewItemsChangedEventArgs(ViewItemsChangedType.Added, item)); }
    }

    public class DetailView : CompositeView
    {
        object current;
        public new System.Windows.Forms.Control Control => (System.Windows.Forms.Control)base.Control;
        public DetailView(IObjectSpace os, object obj, bool isRoot) : base(os, obj.GetType(), obj.GetType().Name + "_DetailView", isRoot)
        {
            current = obj;
            foreach (var p in Members.Visible(ObjectType, false))
                // A reference whose members expand in detail views shows them in place of a lookup.
                if (((p.GetCustomAttribute<DevExpress.Persistent.Base.ExpandObjectMembersAttribute>(true)?.ExpandingMode ?? 0) & DevExpress.Persistent.Base.ExpandObjectMembers.InDetailView) != 0)
                    foreach (var q in Members.Visible(p.PropertyType, false)) { var item = Editors.EditorFactory.Create(p.PropertyType, q); expanded[item] = p; AddItem(item); }
                else AddItem(Editors.EditorFactory.Create(ObjectType, p));
            // A stored dashboard's view shows it in the Dashboards module's viewer item.
            if (obj is DevExpress.Persistent.Base.IDashboardData) AddItem(new Dashboards.Win.WinDashboardViewerViewItem(ObjectType, "DashboardViewer"));
            foreach (var item in Items) item.CurrentObject = ObjectOf(item, obj);
        }
        readonly Dictionary<ViewItem, PropertyInfo> expanded = new Dictionary<ViewItem, PropertyInfo>();
        object ObjectOf(ViewItem item, object obj) => obj != null && expanded.TryGetValue(item, out var p) ? p.GetValue(obj) : obj;
        public ViewEditMode ViewEditMode { get; set; } = ViewEditMode.Edit;
        public override object CurrentObject
        {
            get => current;
            set { current = value; foreach (var item in Items) item.CurrentObject = ObjectOf(item, value); OnCurrentObjectChanged(); }
        }
        public override IList SelectedObjects => current == null ? new object[0] : new[] { current };
        public override void Refresh() { foreach (var e in GetItems<PropertyEditor>()) { if (expanded.ContainsKey(e)) e.CurrentObject = ObjectOf(e, current); e.ReadValue(); } }
        protected override object CreateControlsCore() => Win.ViewControls.CreateDetail(this);
    }

    public class DashboardView : CompositeView
    {
        public DashboardView(IObjectSpace os, string id, bool isRoot) : base(os, typeof(object), id, isRoot) { }
        public override object CurrentObject { get => null; set { } }
        public override IList SelectedObjects => new object[0];
        protected override object CreateControlsCore() => Win.ViewControls.CreateDetail(this);
    }

    public class CustomizeDisplayablePropertiesEventArgs : EventArgs
    {
        public CustomizeDisplayablePropertiesEventArgs(string p) { DisplayableProperties = p; }
        public string DisplayableProperties { get; set; }
    }

    public class ListView : ObjectView
    {
        object current;
        IList selected = new object[0];
        public ListView(CollectionSourceBase source, bool isRoot) : base(source.ObjectSpace, source.ObjectType, source.ObjectType.Name + "_ListView", isRoot)
        {
            CollectionSource = source;
            source.DisplayableProperties = string.Join(";", Members.Visible(ObjectType, true).Select(p => p.Name));
            source.Changed += (s, e) => { Editor?.Refresh(); };
        }
        public CollectionSourceBase CollectionSource { get; }
        public ListEditor Editor { get; private set; }
        public event EventHandler<CustomizeDisplayablePropertiesEventArgs> CustomizeDisplayableProperties;
        public override object CurrentObject { get => current; set { current = value; selected = value == null ? new object[0] : new[] { value }; Editor?.Focus(value); OnCurrentObjectChanged(); } }
        public override IList SelectedObjects => selected;
        /// <summary>Whether the list is edited in place: the DefaultListViewOptions of its class allow it (their second argument).</summary>
        internal bool AllowEdit => ObjectType.GetCustomAttribute<DefaultListViewOptionsAttribute>(true)?.AllowLinkUnlink == true;
        internal void SetSelection(object focused, IList sel) { current = focused; selected = sel; OnCurrentObjectChanged(); }
        public override void RefreshDataSource() { base.RefreshDataSource(); CollectionSource.Reload(); }
        public override void Refresh() { Editor?.Refresh(); }
        protected override object CreateControlsCore()
        {
            var e = new CustomizeDisplayablePropertiesEventArgs(CollectionSource.DisplayableProperties);
            CustomizeDisplayableProperties?.Invoke(this, e);
            CollectionSource.DisplayableProperties = e.DisplayableProperties;
            // The list editor is always this grid here, while XAF picks the list editor type from
            // the application model.
            Editor = new Win.Editors.GridListEditor(this);
            return Editor.CreateControl();
        }
    }

    /// <summary>Named criteria AND-ed into the list's filter; a change reloads the list.</summary>
    public class CriteriaDictionary
    {
        readonly Dictionary<string, CriteriaOperator> items = new Dictionary<string, CriteriaOperator>();
        internal event EventHandler Changed;
        public CriteriaOperator this[string key] { get => items.TryGetValue(key, out var c) ? c : null; set { items[key] = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public void Clear() { items.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        internal CriteriaOperator Combined => items.Values.Where(c => !ReferenceEquals(c, null)).Aggregate((CriteriaOperator)null, (a, c) => ReferenceEquals(a, null) ? c : GroupOperator.And(a, c));
    }

    public class CollectionSourceBase
    {
        IList list;
        public CollectionSourceBase(IObjectSpace os, Type objectType) { ObjectSpace = os; ObjectType = objectType; Criteria.Changed += (s, e) => Reload(); }
        public IObjectSpace ObjectSpace { get; }
        public Type ObjectType { get; }
        public CriteriaDictionary Criteria { get; } = new CriteriaDictionary();
        public string DisplayableProperties { get; set; }
        /// <summary>
        /// The mode is stored but never read: Load always fetches the whole filtered collection
        /// through GetObjects, while XAF uses the mode to switch to server-side or instant-feedback
        /// loading.
        /// </summary>
        public CollectionSourceDataAccessMode DataAccessMode { get; set; }
        internal event EventHandler Changed;
        public IList List => list ?? (list = Load());
        protected virtual IList Load() => ObjectSpace.GetObjects(ObjectType, Criteria.Combined).Cast<object>().ToList();
        public void Reload() { list = null; Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class CollectionSource : CollectionSourceBase
    {
        public CollectionSource(IObjectSpace os, Type objectType) : base(os, objectType) { }
    }

    /// <summary>The objects of a collection property of a master object (nested list in a detail view).</summary>
    public class PropertyCollectionSource : CollectionSourceBase
    {
        DevExpress.Xpo.XPBaseCollection watched;
        public PropertyCollectionSource(IObjectSpace os, Type elementType, object master, PropertyInfo member) : base(os, elementType) { MasterObject = master; Member = member; }
        public object MasterObject { get; internal set; }
        public PropertyInfo Member { get; }
        public IList Collection => MasterObject == null ? null : Member.GetValue(MasterObject) as IList;
        protected override IList Load()
        {
            var collection = Collection;
            // A row added to or removed from the collection (by an action too) shows at once: the list reloads.
            if (!ReferenceEquals(watched, collection))
            {
                if (watched != null) watched.CollectionChanged -= OnCollectionChanged;
                watched = collection as DevExpress.Xpo.XPBaseCollection;
                if (watched != null) watched.CollectionChanged += OnCollectionChanged;
            }
            var items = (collection ?? new object[0]).Cast<object>();
            var crit = Criteria.Combined;
            return (ReferenceEquals(crit, null) ? items : items.Where(o => ObjectSpaces.Fits(o, crit))).ToList();
        }
        void OnCollectionChanged(object sender, DevExpress.Xpo.XPCollectionChangedEventArgs e)
        {
            if (e.CollectionChangedType == DevExpress.Xpo.XPCollectionChangedType.AfterAdd || e.CollectionChangedType == DevExpress.Xpo.XPCollectionChangedType.AfterRemove) Reload();
        }
    }

    /// <summary>Which members a view shows: public readable properties declared in the project's own classes.</summary>
    static class Members
    {
        static readonly Assembly self = typeof(Members).Assembly;
        internal static IEnumerable<PropertyInfo> Visible(Type t, bool inList) => t.GetProperties(BindingFlags.Public | BindingFlags.Instance)
            .Where(p => p.CanRead && p.GetIndexParameters().Length == 0 && (p.DeclaringType.Assembly != self || p.DeclaringType == t))
            .Where(p => p.GetCustomAttribute<BrowsableAttribute>()?.Browsable != false)
            .Where(p => Attr.Visible(p, inList) && (!inList || !IsCollection(p.PropertyType)))
            .GroupBy(p => p.Name).Select(g => g.First());
        internal static bool IsCollection(Type t) => t != typeof(string) && t != typeof(byte[]) && typeof(IEnumerable).IsAssignableFrom(t);
        internal static Type ElementType(Type t) => t.IsGenericType ? t.GetGenericArguments()[0] : t.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault() ?? typeof(object);
        internal static PropertyInfo Find(Type t, string name) => t.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name == name);
        internal static object GetPath(object o, string path)
        {
            foreach (var part in path.Split('.')) { if (o == null) return null; var p = Find(o.GetType(), part); if (p == null) return null; o = p.GetValue(o); }
            return o;
        }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public enum ViewEditMode { View, Edit }

    public class ViewItem : IDisposable
    {
        protected ViewItem(Type objectType, string id) { ObjectType = objectType; Id = id; }
        public string Id { get; }
        public Type ObjectType { get; }
        public View View { get; internal set; }
        public object Control { get; private set; }
        public virtual object CurrentObject { get; set; }
        public event EventHandler<EventArgs> ControlCreated;
        public void CreateControl() { if (Control != null) return; Control = CreateControlCore(); OnControlCreated(); }
        protected virtual object CreateControlCore() => null;
        protected virtual void OnControlCreated() { ControlCreated?.Invoke(this, EventArgs.Empty); }
        protected virtual void Dispose(bool disposing) { if (disposing) (Control as IDisposable)?.Dispose(); }
        public void Dispose() { Dispose(true); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class PropertyEditorAttribute : Attribute
    {
        public PropertyEditorAttribute(Type propertyType, string alias, bool isDefaultEditor) { PropertyType = propertyType; Alias = alias; IsDefaultEditor = isDefaultEditor; }
        public PropertyEditorAttribute(Type propertyType, bool isDefaultEditor) : this(propertyType, null, isDefaultEditor) { }
        public Type PropertyType { get; }
        public string Alias { get; }
        public bool IsDefaultEditor { get; }
    }

    public abstract class PropertyEditor : ViewItem
    {
        protected PropertyEditor(Type objectType, IModelMemberViewItem model) : base(objectType, model.PropertyName)
        {
            Model = model; PropertyName = model.PropertyName;
            MemberInfo = Members.Find(objectType, PropertyName);
        }
        public IModelMemberViewItem Model { get; }
        /// <summary>The caption label the host shows beside the control.</summary>
        internal System.Windows.Forms.Control CaptionControl;
        public string PropertyName { get; }
        public PropertyInfo MemberInfo { get; }
        public string Caption => Attr.ModelDefault(MemberInfo, "Caption") ?? Attr.Caption(MemberInfo) ?? PropertyName;
        public bool AllowEdit => MemberInfo != null && (MemberInfo.CanWrite || Members.IsCollection(MemberInfo.PropertyType)) && !((View as DetailView)?.ViewEditMode == ViewEditMode.View)
            && !string.Equals(Attr.ModelDefault(MemberInfo, "AllowEdit"), "False", StringComparison.OrdinalIgnoreCase);
        public object PropertyValue => CurrentObject == null ? null : MemberInfo?.GetValue(CurrentObject);
        public bool IsValueReading { get; private set; }
        public event EventHandler ControlValueChanged;
        public override object CurrentObject { get => base.CurrentObject; set { base.CurrentObject = value; if (Control != null) ReadValue(); } }
        public void ReadValue() { if (Control == null) return; IsValueReading = true; try { ReadValueCore(); } finally { IsValueReading = false; } }
        protected virtual void ReadValueCore() { }
        protected virtual object GetControlValueCore() => null;
        public void WriteValue() => WriteValueCore();
        protected virtual void WriteValueCore()
        {
            if (CurrentObject == null || MemberInfo?.CanWrite != true) return;
            MemberInfo.SetValue(CurrentObject, GetControlValueCore());
            View?.ObjectSpace?.SetModified(CurrentObject);
        }
        protected void OnControlValueChanged() => ControlValueChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A view item that shows another view in a nested frame.</summary>
    public class DashboardViewItem : ViewItem
    {
        public DashboardViewItem(string id, Func<XafApplication, View> createView) : base(typeof(object), id) { this.createView = createView; }
        readonly Func<XafApplication, View> createView;
        public NestedFrame Frame { get; private set; }
        public View InnerView => Frame?.View;
        protected override object CreateControlCore()
        {
            var app = View.Application;
            Frame = app.CreateNestedFrame(this, TemplateContext.View);
            var v = createView(app);
            Frame.SetView(v);
            v.CreateControls();
            return Win.ViewControls.CreateFrame(Frame);
        }
    }

    public abstract class ListEditor
    {
        protected ListEditor(ListView view) { View = view; }
        public ListView View { get; }
        public object Control { get; protected set; }
        public abstract object CreateControl();
        public abstract void Refresh();
        public abstract void Focus(object obj);
    }
}

// Stand-in for the DevExpress attributes and helpers put on business objects
// (DevExpress.Persistent.Base, ExpressApp.DC/Model/ConditionalAppearance/Editors/SystemModule/Data):
// attributes that only decorate, the tracing log, the object cloner and the types info built by reflection.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Persistent.Base
{
    [AttributeUsage(AttributeTargets.All)]
    public class ToolTipAttribute : Attribute { public ToolTipAttribute(string _text) { Text = _text; } public string Text { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInListViewAttribute : Attribute { public VisibleInListViewAttribute(bool isVisible) { Value = isVisible; } public bool Value { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInDetailViewAttribute : Attribute { public VisibleInDetailViewAttribute(bool isVisible) { Value = isVisible; } public bool Value { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class VisibleInLookupListViewAttribute : Attribute { public VisibleInLookupListViewAttribute(bool isVisible) { Value = isVisible; } public bool Value { get; } }
    [AttributeUsage(AttributeTargets.All)]
    public class VisibleInDashboardsAttribute : Attribute { public VisibleInDashboardsAttribute(bool isVisible) { Value = isVisible; } public bool Value { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IndexAttribute : Attribute { public IndexAttribute(int value) { Value = value; } public int Value { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class NonCloneableAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ImmediatePostDataAttribute : Attribute { public ImmediatePostDataAttribute() : this(true) { } public ImmediatePostDataAttribute(bool value) { Value = value; } public bool Value { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataSourcePropertyAttribute : Attribute { public DataSourcePropertyAttribute(string dataSourceProperty) { DataSourceProperty = dataSourceProperty; } public string DataSourceProperty { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DataSourceCriteriaAttribute : Attribute { public DataSourceCriteriaAttribute(string dataSourceCriteria) { DataSourceCriteria = dataSourceCriteria; } public string DataSourceCriteria { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class EditorAliasAttribute : Attribute { public EditorAliasAttribute(string alias) { Alias = alias; } public string Alias { get; } }
    [AttributeUsage(AttributeTargets.Class)]
    public class NavigationItemAttribute : Attribute
    {
        public NavigationItemAttribute(string group) { GroupName = group; IsNavigationItem = true; }
        public NavigationItemAttribute(bool isNavigationItem) { IsNavigationItem = isNavigationItem; }
        public string GroupName { get; }
        public bool IsNavigationItem { get; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public class ImageNameAttribute : Attribute { public ImageNameAttribute(string imageName) { ImageName = imageName; } public string ImageName { get; } }
    [AttributeUsage(AttributeTargets.Class)]
    public class DefaultClassOptionsAttribute : Attribute { }
    [Flags] public enum ExpandObjectMembers { Never = 0, InDetailView = 1, InListView = 2, Always = 3 }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class ExpandObjectMembersAttribute : Attribute { public ExpandObjectMembersAttribute(ExpandObjectMembers expandingMode) { ExpandingMode = expandingMode; } public ExpandObjectMembers ExpandingMode { get; } }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = true)]
    public class FileTypeFilterAttribute : Attribute
    {
        public FileTypeFilterAttribute(string filterID, int index, string filterCaption, params string[] extensions) { FilterID = filterID; Index = index; FilterCaption = filterCaption; Extensions = extensions; }
        public string FilterID { get; } public int Index { get; } public string FilterCaption { get; } public string[] Extensions { get; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public class FileAttachmentAttribute : Attribute { public FileAttachmentAttribute(string fileDataPropertyName) { FileDataPropertyName = fileDataPropertyName; } public string FileDataPropertyName { get; } }
    public enum MethodActionSelectionDependencyType { RequireMultipleObjects, RequireSingleObject }
    [AttributeUsage(AttributeTargets.Method)]
    public class ActionAttribute : Attribute
    {
        public string Caption { get; set; }
        public string ImageName { get; set; }
        public bool AutoCommit { get; set; }
        public string ToolTip { get; set; }
        public MethodActionSelectionDependencyType SelectionDependencyType { get; set; }
    }
    public interface IFileData
    {
        string FileName { get; set; }
        int Size { get; }
        void LoadFromStream(string fileName, Stream stream);
        void SaveToStream(Stream destination);
        void Clear();
    }

    /// <summary>The application log: texts and errors go to the trace listeners.</summary>
    public class Tracing
    {
        public static Tracing Tracer { get; } = new Tracing();
        /// <summary>
        /// This stub writes each line, with a timestamp, only to the System.Diagnostics.Trace
        /// listeners, with no verbosity filtering. The XAF tracer writes to its own
        /// eXpressAppFramework.log file and honours its configured trace level.
        /// </summary>
        public void LogText(string text) { Trace.WriteLine(DateTime.Now.ToString("s") + " " + text); }
        public void LogText(string format, params object[] args) { LogText(string.Format(format, args)); }
        public void LogError(string text) { Trace.WriteLine(DateTime.Now.ToString("s") + " ERROR " + text); }
        public void LogError(string format, params object[] args) { LogError(string.Format(format, args)); }
        public void LogError(Exception exception) { LogError(exception?.ToString()); }
        public void LogError(string text, Exception exception) { LogError(text + " " + exception); }
    }
    public static class Tracer
    {
        public static void LogText(string text) { Tracing.Tracer.LogText(text); }
        public static void LogText(string format, params object[] args) { Tracing.Tracer.LogText(format, args); }
        public static void LogError(string text) { Tracing.Tracer.LogError(text); }
        public static void LogError(Exception exception) { Tracing.Tracer.LogError(exception); }
    }

    /// <summary>Copies a persistent object into a new object of the target type in the same session, skipping [NonCloneable] members and keys; aggregated children are cloned too.</summary>
    public class Cloner
    {
        // Source objects already cloned in this call: each is cloned once, and every reference or collection holding it gets that copy.
        Dictionary<object, object> cloned;
        public virtual object CloneTo(object sourceObject, Type targetType)
        {
            var top = cloned == null;
            if (top) cloned = new Dictionary<object, object>();
            try { return cloned.TryGetValue(sourceObject, out var copy) ? copy : CloneOne((PersistentBase)sourceObject, targetType); } finally { if (top) cloned = null; }
        }
        object CloneOne(PersistentBase src, Type targetType)
        {
            var target = (PersistentBase)Activator.CreateInstance(targetType, src.Session);
            cloned[src] = target;
            var sci = src.ClassInfo;
            foreach (var tm in target.ClassInfo.Members)
            {
                var sm = sci.FindMember(tm.Name);
                if (sm == null || tm.IsKey || tm.IsAliased || tm.Property.IsDefined(typeof(NonCloneableAttribute), true)) continue;
                if (tm.IsCollection)
                {
                    if (!sm.IsCollection || !(tm.IsAggregated || tm.IsManyToMany)) continue;
                    var dst = (System.Collections.IList)tm.GetValue(target);
                    foreach (var child in ((System.Collections.IEnumerable)sm.GetValue(src)).Cast<object>().ToList())
                        dst.Add(tm.IsAggregated ? CloneTo(child, child.GetType()) : child);
                }
                else if (tm.Property.CanWrite && tm.Property.SetMethod.IsPublic && tm.MemberType.IsAssignableFrom(sm.MemberType))
                {
                    var v = sm.GetValue(src);
                    if (tm.IsAggregated && v is PersistentBase part) v = CloneTo(part, part.GetType());
                    else if (v != null && cloned.TryGetValue(v, out var copy)) v = copy;
                    tm.SetValue(target, v);
                }
            }
            return target;
        }
    }
}
namespace DevExpress.Persistent.Base.General { internal static class GeneralNamespace { } }
namespace DevExpress.Persistent.AuditTrail { internal static class AuditTrailNamespace { } }
namespace DevExpress.Persistent.ValueConverters { internal static class ValueConvertersNamespace { } }
namespace DevExpress.Persistent.Base.Security { internal static class BaseSecurityNamespace { } }
namespace DevExpress.ExpressApp.Data.Filtering { internal static class DataFilteringNamespace { } }

namespace DevExpress.ExpressApp.DC
{
    [AttributeUsage(AttributeTargets.All)]
    public class XafDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute { public XafDisplayNameAttribute(string _name) : base(_name) { } }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class DomainComponentAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class XafDefaultPropertyAttribute : Attribute { public XafDefaultPropertyAttribute(string name) { Name = name; } public string Name { get; } }

    public interface ITypesInfo
    {
        ITypeInfo FindTypeInfo(Type type);
        ITypeInfo FindTypeInfo(string typeName);
        IEnumerable<ITypeInfo> PersistentTypes { get; }
        void RegisterEntity(Type type);
    }
    public interface IBaseInfo
    {
        T FindAttribute<T>() where T : Attribute;
        IEnumerable<T> FindAttributes<T>() where T : Attribute;
        void AddAttribute(Attribute attribute);
        IEnumerable<Attribute> Attributes { get; }
    }
    public interface ITypeInfo : IBaseInfo
    {
        Type Type { get; }
        string Name { get; }
        string FullName { get; }
        ITypeInfo Base { get; }
        bool IsAbstract { get; }
        bool IsPersistent { get; }
        bool IsDomainComponent { get; }
        bool IsVisible { get; }
        IMemberInfo KeyMember { get; }
        IMemberInfo DefaultMember { get; }
        IEnumerable<IMemberInfo> Members { get; }
        IEnumerable<IMemberInfo> OwnMembers { get; }
        IMemberInfo FindMember(string name);
        IEnumerable<ITypeInfo> Descendants { get; }
        bool IsAssignableFrom(ITypeInfo typeInfo);
    }
    public interface IMemberInfo : IBaseInfo
    {
        string Name { get; }
        string DisplayName { get; }
        Type MemberType { get; }
        ITypeInfo MemberTypeInfo { get; }
        ITypeInfo Owner { get; }
        bool IsVisible { get; }
        bool IsPublic { get; }
        bool IsReadOnly { get; }
        bool IsPersistent { get; }
        bool IsAliased { get; }
        bool IsKey { get; }
        bool IsList { get; }
        bool IsAggregated { get; }
        bool IsAssociation { get; }
        Type ListElementType { get; }
        ITypeInfo ListElementTypeInfo { get; }
        IMemberInfo AssociatedMemberInfo { get; }
        object GetValue(object obj);
        void SetValue(object obj, object value);
    }

    /// <summary>Types info read by reflection; attributes added at run time take part in lookups.</summary>
    public class XafTypesInfo : ITypesInfo
    {
        public static ITypesInfo Instance { get; } = new XafTypesInfo();
        readonly Dictionary<Type, TypeInfo> types = new Dictionary<Type, TypeInfo>();
        readonly HashSet<Type> entities = new HashSet<Type>();
        public ITypeInfo FindTypeInfo(Type type)
        {
            if (type == null) return null;
            lock (types) { if (!types.TryGetValue(type, out var ti)) types[type] = ti = new TypeInfo(this, type); return ti; }
        }
        public ITypeInfo FindTypeInfo(string typeName)
        {
            lock (types) { var t = types.Keys.FirstOrDefault(x => x.FullName == typeName || x.Name == typeName); if (t != null) return types[t]; }
            var found = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName, false)).FirstOrDefault(x => x != null);
            return FindTypeInfo(found);
        }
        public IEnumerable<ITypeInfo> PersistentTypes { get { lock (types) return types.Values.Where(t => t.IsPersistent).ToList(); } }
        public void RegisterEntity(Type type) { entities.Add(type); FindTypeInfo(type); }
        internal IEnumerable<TypeInfo> Known { get { lock (types) return types.Values.ToList(); } }

        internal abstract class BaseInfo : IBaseInfo
        {
            readonly List<Attribute> added = new List<Attribute>();
            protected abstract IEnumerable<Attribute> Declared { get; }
            public IEnumerable<Attribute> Attributes => added.Concat(Declared);
            public T FindAttribute<T>() where T : Attribute { return Attributes.OfType<T>().FirstOrDefault(); }
            public IEnumerable<T> FindAttributes<T>() where T : Attribute { return Attributes.OfType<T>(); }
            public void AddAttribute(Attribute attribute) { added.Insert(0, attribute); }
        }
        internal class TypeInfo : BaseInfo, ITypeInfo
        {
            readonly XafTypesInfo owner; List<IMemberInfo> members;
            public TypeInfo(XafTypesInfo owner, Type type) { this.owner = owner; Type = type; }
            protected override IEnumerable<Attribute> Declared => Type.GetCustomAttributes(true).Cast<Attribute>();
            public Type Type { get; }
            public string Name => Type.Name;
            public string FullName => Type.FullName;
            public ITypeInfo Base => owner.FindTypeInfo(Type.BaseType);
            public bool IsAbstract => Type.IsAbstract;
            public bool IsPersistent => typeof(PersistentBase).IsAssignableFrom(Type) && !Type.IsAbstract && !Type.IsDefined(typeof(NonPersistentAttribute), false);
            public bool IsDomainComponent => IsPersistent || FindAttribute<DomainComponentAttribute>() != null || owner.entities.Contains(Type);
            public bool IsVisible => Type.IsPublic || Type.IsNestedPublic;
            public IMemberInfo KeyMember => Members.FirstOrDefault(m => m.IsKey);
            public IMemberInfo DefaultMember
            {
                get
                {
                    var name = FindAttribute<XafDefaultPropertyAttribute>()?.Name ?? FindAttribute<System.ComponentModel.DefaultPropertyAttribute>()?.Name;
                    return name != null ? FindMember(name) : Members.FirstOrDefault(m => m.Name == "Name" || m.Name == "Title");
                }
            }
            public IEnumerable<IMemberInfo> Members => members ?? (members = Type.GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0)
                .GroupBy(p => p.Name).Select(g => g.OrderBy(p => p.DeclaringType == Type ? 0 : 1).First()).Select(p => (IMemberInfo)new MemberInfo(this, p)).ToList());
            public IEnumerable<IMemberInfo> OwnMembers => Members.Where(m => ((MemberInfo)m).Property.DeclaringType == Type);
            public IMemberInfo FindMember(string name)
            {
                var parts = name.Split(new[] { '.' }, 2);
                var m = Members.FirstOrDefault(x => x.Name == parts[0]) ?? Members.FirstOrDefault(x => string.Equals(x.Name, parts[0], StringComparison.OrdinalIgnoreCase));
                return m == null || parts.Length == 1 ? m : m.MemberTypeInfo.FindMember(parts[1]);
            }
            public IEnumerable<ITypeInfo> Descendants => owner.Known.Where(t => t.Type != Type && Type.IsAssignableFrom(t.Type)).ToList();
            public bool IsAssignableFrom(ITypeInfo typeInfo) { return typeInfo != null && Type.IsAssignableFrom(typeInfo.Type); }
            public override string ToString() { return FullName; }
        }
        internal class MemberInfo : BaseInfo, IMemberInfo
        {
            readonly TypeInfo owner; internal readonly PropertyInfo Property;
            public MemberInfo(TypeInfo owner, PropertyInfo p) { this.owner = owner; Property = p; }
            protected override IEnumerable<Attribute> Declared => Property.GetCustomAttributes(true).Cast<Attribute>();
            XPMemberInfo Xpo => typeof(PersistentBase).IsAssignableFrom(owner.Type) ? XPClassInfo.Get(owner.Type).FindMember(Name) : null;
            public string Name => Property.Name;
            public string DisplayName => FindAttribute<System.ComponentModel.DisplayNameAttribute>()?.DisplayName ?? Name;
            public Type MemberType => Property.PropertyType;
            public ITypeInfo MemberTypeInfo => owner == null ? null : XafTypesInfo.Instance.FindTypeInfo(MemberType);
            public ITypeInfo Owner => owner;
            public bool IsVisible => FindAttribute<System.ComponentModel.BrowsableAttribute>()?.Browsable ?? true;
            public bool IsPublic => Property.GetMethod?.IsPublic ?? false;
            public bool IsReadOnly => !(Property.SetMethod?.IsPublic ?? false) && !IsList;
            public bool IsPersistent => Xpo?.IsPersistent ?? false;
            public bool IsAliased => FindAttribute<PersistentAliasAttribute>() != null;
            public bool IsKey => Xpo?.IsKey ?? FindAttribute<DevExpress.ExpressApp.Data.KeyAttribute>() != null;
            public bool IsList => typeof(System.Collections.IList).IsAssignableFrom(MemberType) || (MemberType.IsGenericType && MemberType.GetGenericTypeDefinition() == typeof(IList<>));
            public bool IsAggregated => FindAttribute<AggregatedAttribute>() != null;
            public bool IsAssociation => FindAttribute<AssociationAttribute>() != null;
            public Type ListElementType => IsList ? (MemberType.IsGenericType ? MemberType.GetGenericArguments()[0] : MemberType.GetInterfaces().Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault()) : null;
            public ITypeInfo ListElementTypeInfo => XafTypesInfo.Instance.FindTypeInfo(ListElementType);
            public IMemberInfo AssociatedMemberInfo { get { var p = Xpo?.Partner; return p == null ? null : XafTypesInfo.Instance.FindTypeInfo(p.Owner.ClassType).FindMember(p.Name); } }
            public object GetValue(object obj) { return obj == null ? null : Property.GetValue(obj); }
            public void SetValue(object obj, object value) { Property.SetValue(obj, value); }
            public override string ToString() { return Name; }
        }
    }
}

namespace DevExpress.ExpressApp.Model
{
    public enum LayoutColumnPosition { Left, Right }
    public enum LayoutGroupType { SimpleEditorsGroup, TabbedGroup, TabPage, Vertical, Horizontal, DockPanel, SeparateTabbedGroup }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class DetailViewLayoutAttribute : Attribute
    {
        public DetailViewLayoutAttribute(LayoutColumnPosition columnPosition, string groupId = null, int groupIndex = 0) { ColumnPosition = columnPosition; GroupId = groupId; GroupIndex = groupIndex; }
        public DetailViewLayoutAttribute(LayoutColumnPosition columnPosition, string groupId, LayoutGroupType groupType, int groupIndex = 0) : this(columnPosition, groupId, groupIndex) { GroupType = groupType; }
        public DetailViewLayoutAttribute(string groupId, LayoutGroupType groupType = LayoutGroupType.SimpleEditorsGroup, int groupIndex = 0) { GroupId = groupId; GroupType = groupType; GroupIndex = groupIndex; }
        public DetailViewLayoutAttribute(string groupId, int groupIndex) { GroupId = groupId; GroupIndex = groupIndex; }
        public LayoutColumnPosition? ColumnPosition { get; }
        public string GroupId { get; }
        public LayoutGroupType GroupType { get; }
        public int GroupIndex { get; }
        public int Index { get; set; } = -1;
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Interface)]
    public class DisplayPropertyAttribute : Attribute { public DisplayPropertyAttribute(string memberName) { MemberName = memberName; } public string MemberName { get; } }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Interface, AllowMultiple = true)]
    public class ModelDefaultAttribute : Attribute
    {
        public ModelDefaultAttribute(string propertyName, string propertyValue) { PropertyName = propertyName; PropertyValue = propertyValue; }
        public string PropertyName { get; }
        public string PropertyValue { get; }
    }
}

namespace DevExpress.ExpressApp.Editors
{
    public enum ViewItemVisibility { Show, Hide, ShowEmptySpace }
}

namespace DevExpress.ExpressApp.ConditionalAppearance
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Method, AllowMultiple = true)]
    public class AppearanceAttribute : Attribute
    {
        public AppearanceAttribute(string id) { Id = id; }
        public string Id { get; }
        public string Criteria { get; set; }
        public string Context { get; set; } = "Any";
        public string AppearanceItemType { get; set; } = "ViewItem";
        public string TargetItems { get; set; }
        public DevExpress.ExpressApp.Editors.ViewItemVisibility Visibility { get; set; } = DevExpress.ExpressApp.Editors.ViewItemVisibility.Show;
        public bool Enabled { get; set; } = true;
        public int Priority { get; set; }
        public string BackColor { get; set; }
        public string FontColor { get; set; }
        public FontStyle FontStyle { get; set; }
    }
}

namespace DevExpress.ExpressApp.SystemModule
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ListViewFilterAttribute : Attribute
    {
        public ListViewFilterAttribute(string id, string criteria) { Id = id; Criteria = criteria; }
        public string Id { get; }
        public string Criteria { get; }
    }
}

namespace DevExpress.ExpressApp.Data
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class KeyAttribute : Attribute { }
}

namespace DevExpress.ExpressApp
{
    public enum NewItemRowPosition { None, Top, Bottom }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public class DefaultListViewOptionsAttribute : Attribute
    {
        public DefaultListViewOptionsAttribute(MasterDetailMode masterDetailMode, bool allowLinkUnlink, NewItemRowPosition newItemRowPosition) : this(allowLinkUnlink, newItemRowPosition) { MasterDetailMode = masterDetailMode; }
        public DefaultListViewOptionsAttribute(bool allowLinkUnlink, NewItemRowPosition newItemRowPosition) { AllowLinkUnlink = allowLinkUnlink; NewItemRowPosition = newItemRowPosition; }
        public MasterDetailMode MasterDetailMode { get; }
        public bool AllowLinkUnlink { get; }
        public NewItemRowPosition NewItemRowPosition { get; }
    }
}

// Stand-in for DevExpress XPO metadata and mapping attributes: class and member info built by
// reflection (keys, associations, aggregation, persistent aliases, stored fields).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.Metadata
{
    public abstract class XPDictionary
    {
        /// <summary>
        /// Only fills the class-info cache for PersistentBase descendants and returns nothing; in
        /// XPO this call returns the DBTable schema of those classes.
        /// </summary>
        public void GetDataStoreSchema(params Assembly[] assemblies) { foreach (var a in assemblies) foreach (var t in a.GetTypes().Where(t => typeof(PersistentBase).IsAssignableFrom(t))) XPClassInfo.Get(t); }
        public XPClassInfo GetClassInfo(Type classType) { return XPClassInfo.Get(classType); }
    }
    public class ReflectionDictionary : XPDictionary { }

    public class XPClassInfo
    {
        /// <summary>
        /// In this stub, class info is cached once per type for the whole process and shared by
        /// every dictionary, whereas in XPO each XPClassInfo belongs to its own XPDictionary.
        /// </summary>
        static readonly Dictionary<Type, XPClassInfo> cache = new Dictionary<Type, XPClassInfo>();
        internal static XPClassInfo Get(Type t) { lock (cache) { if (!cache.TryGetValue(t, out var ci)) cache[t] = ci = new XPClassInfo(t); return ci; } }
        internal readonly List<XPMemberInfo> Members;
        internal readonly List<MemberInfo> Stored = new List<MemberInfo>();
        XPClassInfo(Type t)
        {
            ClassType = t;
            const BindingFlags f = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            var props = new List<PropertyInfo>();
            for (var x = t; x != null && x != typeof(XPCustomObject) && x != typeof(XPBaseObject) && x != typeof(PersistentBase) && x != typeof(object); x = x.BaseType)
            {
                // Explicit interface implementations (named "Interface.Member") are not members of the class.
                props.AddRange(x.GetProperties(f).Where(p => p.GetIndexParameters().Length == 0 && !p.Name.Contains(".") && !props.Any(q => q.Name == p.Name)));
                Stored.AddRange(x.GetFields(f).Where(fi => fi.IsDefined(typeof(PersistentAttribute))));
            }
            Members = props.Select(p => new XPMemberInfo(this, p)).ToList();
            Stored.AddRange(Members.Where(m => m.IsPersistent && m.Property.CanRead && IsStoredType(m.MemberType)).Select(m => m.Property));
            KeyProperty = Members.FirstOrDefault(m => m.Property.IsDefined(typeof(KeyAttribute), true)) ?? Members.FirstOrDefault(m => m.Name == "Oid");
        }
        // Values a column can hold: value types, text, bytes, types and references to persistent objects.
        static bool IsStoredType(Type t)
        {
            return t.IsValueType || t == typeof(string) || t == typeof(byte[]) || t == typeof(Type) || t == typeof(object) || typeof(PersistentBase).IsAssignableFrom(t);
        }
        public Type ClassType { get; }
        public string FullName => ClassType.FullName;
        public XPMemberInfo KeyProperty { get; }
        public IEnumerable<XPMemberInfo> PersistentProperties => Members.Where(m => m.IsPersistent);
        public XPMemberInfo FindMember(string memberName)
        {
            return Members.FirstOrDefault(m => m.Name == memberName) ?? Members.FirstOrDefault(m => string.Equals(m.Name, memberName, StringComparison.OrdinalIgnoreCase));
        }
        /// <summary>
        /// A missing member throws InvalidOperationException in this stub, while XPO throws
        /// PropertyMissingException.
        /// </summary>
        public XPMemberInfo GetMember(string memberName) { return FindMember(memberName) ?? throw new InvalidOperationException(ClassType.Name + " has no member " + memberName); }
    }

    public class XPMemberInfo
    {
        readonly XPClassInfo owner;
        internal readonly PropertyInfo Property;
        readonly AssociationAttribute association;
        XPMemberInfo partner; bool partnerResolved;
        CriteriaOperator alias; bool aliasParsed;
        internal XPMemberInfo(XPClassInfo owner, PropertyInfo p)
        {
            this.owner = owner; Property = p;
            association = p.GetCustomAttribute<AssociationAttribute>(true);
            IsAggregated = p.IsDefined(typeof(AggregatedAttribute), true);
            IsCollection = typeof(XPBaseCollection).IsAssignableFrom(p.PropertyType);
        }
        public string Name => Property.Name;
        public Type MemberType => Property.PropertyType;
        public XPClassInfo Owner => owner;
        public bool IsAggregated { get; }
        public bool IsCollection { get; }
        public bool IsAssociation => association != null;
        public bool IsKey => owner.KeyProperty == this;
        /// <summary>
        /// In this stub a read-only property is never persistent, even with [Persistent], because
        /// CanWrite is required; in XPO that attribute makes a read-only property persistent.
        /// </summary>
        public bool IsPersistent => Property.CanWrite && !IsCollection && !Property.IsDefined(typeof(NonPersistentAttribute), true) && !Property.IsDefined(typeof(PersistentAliasAttribute), true);
        public bool IsAliased => Property.IsDefined(typeof(PersistentAliasAttribute), true);
        public Attribute[] Attributes => Property.GetCustomAttributes(true).Cast<Attribute>().ToArray();
        internal Type CollectionElementType => IsCollection && MemberType.IsGenericType ? MemberType.GetGenericArguments()[0] : typeof(object);
        internal bool IsManyToMany => IsCollection && IsAssociation && (Partner == null || Partner.IsCollection);
        internal CriteriaOperator AliasExpression
        {
            get
            {
                if (!aliasParsed) { var a = Property.GetCustomAttribute<PersistentAliasAttribute>(true); alias = a == null ? null : CriteriaOperator.Parse(a.AliasExpression); aliasParsed = true; }
                return alias;
            }
        }
        internal XPMemberInfo Partner
        {
            get
            {
                if (!partnerResolved)
                {
                    partnerResolved = true;
                    if (association != null && (IsCollection || typeof(PersistentBase).IsAssignableFrom(MemberType)))
                    {
                        var other = XPClassInfo.Get(IsCollection ? CollectionElementType : MemberType);
                        partner = other.Members.FirstOrDefault(m => m != this && m.association != null && m.association.Name == association.Name
                            && (m.IsCollection ? m.CollectionElementType.IsAssignableFrom(owner.ClassType) : m.MemberType.IsAssignableFrom(owner.ClassType)));
                    }
                }
                return partner;
            }
        }
        public object GetValue(object theObject) { return Property.GetValue(theObject); }
        public void SetValue(object theObject, object theValue) { Property.SetValue(theObject, theValue); }
        public override string ToString() { return Name; }
    }
}

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public const int DefaultStringMappingFieldSize = 100;
        public const int Unlimited = -1;
        public SizeAttribute(int value) { Size = value; }
        public int Size { get; }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute() { }
        public AssociationAttribute(string name) { Name = name; }
        public string Name { get; }
    }
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class PersistentAliasAttribute : Attribute
    {
        public PersistentAliasAttribute(string expression) { AliasExpression = expression; }
        public string AliasExpression { get; }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AggregatedAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }
        public bool AutoGenerate { get; set; }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NonPersistentAttribute : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class DeferredDeletionAttribute : Attribute
    {
        public DeferredDeletionAttribute(bool enabled) { Enabled = enabled; }
        public bool Enabled { get; }
    }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public DisplayNameAttribute(string displayName) : base(displayName) { }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DelayedAttribute : Attribute
    {
        public DelayedAttribute() { }
        public DelayedAttribute(bool updateModifiedOnly) { UpdateModifiedOnly = updateModifiedOnly; }
        public bool UpdateModifiedOnly { get; }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class DbTypeAttribute : Attribute
    {
        public DbTypeAttribute(string dbColumnTypeName) { DbColumnTypeName = dbColumnTypeName; }
        public string DbColumnTypeName { get; }
    }
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class NullValueAttribute : Attribute
    {
        public NullValueAttribute(object value) { Value = value; }
        public object Value { get; }
    }
}

// Stand-in for DevExpress XPO: persistent objects, sessions and units of work over one in-memory
// store per data layer, association collections, views and LINQ queries (no SQL engine).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo
{
    public abstract class PersistentBase : INotifyPropertyChanged
    {
        readonly Session session;
        internal bool isLoading, isSaving, isDeleted;
        internal Dictionary<string, object> delayed;
        internal Dictionary<string, List<Ref>> m2mKeys;

        protected PersistentBase(Session session)
        {
            this.session = session ?? XpoDefault.Session ?? new Session();
            bool loaded = this.session.constructingLoaded;
            this.session.constructingLoaded = false;
            if (!loaded) { this.session.RegisterNew(this); AfterConstruction(); }
        }
        public Session Session => session;
        public bool IsLoading => isLoading;
        public bool IsSaving => isSaving;
        public bool IsDeleted => isDeleted;
        public XPClassInfo ClassInfo => XPClassInfo.Get(GetType());
        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void AfterConstruction() { }
        protected virtual void OnSaving() { }
        protected virtual void OnSaved() { }
        protected virtual void OnDeleting() { }
        protected virtual void OnDeleted() { }
        protected virtual void OnLoaded() { }
        internal void RaiseSaving() { OnSaving(); }
        internal void RaiseSaved() { OnSaved(); }
        internal void RaiseDeleting() { OnDeleting(); }
        internal void RaiseDeleted() { OnDeleted(); }
        internal void RaiseLoaded() { OnLoaded(); }

        public void Save() { session.Save(this); }
        public void Delete() { session.Delete(this); }

        protected bool SetPropertyValue<T>(string name, ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            T old = field;
            field = value;
            if (!isLoading)
            {
                var m = ClassInfo.FindMember(name);
                if (m != null && m.IsAssociation && !m.IsCollection) session.SyncReference(this, m, old as PersistentBase, value as PersistentBase);
                OnChanged(name, old, value);
            }
            return true;
        }
        protected void OnChanged(string propertyName) { OnChanged(propertyName, null, null); }
        protected void OnChanged(string propertyName, object oldValue, object newValue)
        {
            if (isLoading) return;
            session.MarkModified(this);
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        protected T GetDelayedPropertyValue<T>(string propertyName)
        {
            return delayed != null && delayed.TryGetValue(propertyName, out var v) ? (T)v : default(T);
        }
        protected bool SetDelayedPropertyValue<T>(string propertyName, T value)
        {
            var old = GetDelayedPropertyValue<T>(propertyName);
            if (EqualityComparer<T>.Default.Equals(old, value)) return false;
            (delayed ?? (delayed = new Dictionary<string, object>()))[propertyName] = value;
            OnChanged(propertyName, old, value);
            return true;
        }
        protected object EvaluateAlias([CallerMemberName] string aliasName = null)
        {
            var m = ClassInfo.FindMember(aliasName) ?? throw new InvalidOperationException("No member " + aliasName);
            return Evaluate(m.AliasExpression ?? throw new InvalidOperationException(aliasName + " has no PersistentAlias."));
        }
        public object Evaluate(CriteriaOperator expression) { return ExpressionEvaluator.Evaluate(expression, this, null); }
        public object Evaluate(string expression) { return Evaluate(CriteriaOperator.Parse(expression)); }
    }

    public abstract class XPBaseObject : PersistentBase
    {
        internal Dictionary<string, XPBaseCollection> collections;
        protected XPBaseObject(Session session) : base(session) { }
        protected XPCollection<T> GetCollection<T>([CallerMemberName] string propertyName = null)
        {
            if (collections == null) collections = new Dictionary<string, XPBaseCollection>();
            if (!collections.TryGetValue(propertyName, out var c))
                collections[propertyName] = c = CreateCollection<T>(ClassInfo.FindMember(propertyName) ?? throw new InvalidOperationException("No member " + propertyName));
            return (XPCollection<T>)c;
        }
        protected virtual XPCollection<T> CreateCollection<T>(XPMemberInfo property) { return new XPCollection<T>(Session, this, property); }
        internal XPBaseCollection GetAssociationCollection(XPMemberInfo m)
        {
            if (collections != null && collections.TryGetValue(m.Name, out var c)) return c;
            return (XPBaseCollection)m.GetValue(this);
        }
        internal XPBaseCollection LoadedCollection(string name) { return collections != null && collections.TryGetValue(name, out var c) ? c : null; }
    }

    public abstract class XPCustomObject : XPBaseObject
    {
        protected XPCustomObject(Session session) : base(session) { }
    }

    /// <summary>Reference to a stored object by type and key.</summary>
    internal sealed class Ref { public Type Type; public object Key; public Ref(Type t, object k) { Type = t; Key = k; } }

    /// <summary>The shared in-memory store behind one data layer: rows of field values per type and key.</summary>
    internal class MemoryStore : IDataStore
    {
        static readonly Dictionary<string, MemoryStore> named = new Dictionary<string, MemoryStore>();
        internal readonly Dictionary<Type, Dictionary<object, Dictionary<object, object>>> Tables = new Dictionary<Type, Dictionary<object, Dictionary<object, object>>>();
        internal static MemoryStore ForName(string name)
        {
            lock (named) { if (!named.TryGetValue(name ?? "", out var s)) named[name ?? ""] = s = new MemoryStore(); return s; }
        }
    }

    public interface IDataLayer : IDisposable { }
    public interface IObjectLayer { }
    public class SimpleObjectLayer : IObjectLayer { }
    public class ThreadSafeDataLayer : IDataLayer
    {
        internal readonly MemoryStore Store;
        /// <summary>The first data layer also becomes the default one (sessions made without a layer, as designer code does, see its store).</summary>
        public ThreadSafeDataLayer(XPDictionary dictionary, IDataStore provider)
        {
            // Any provider that is not this stub's MemoryStore, such as an
            // MSSqlConnectionProvider, is replaced by a fresh in-memory store of its own. XPO's
            // data layer instead works through whatever provider it is given.
            Store = provider as MemoryStore ?? new MemoryStore(); Dictionary = dictionary;
            if (XpoDefault.DataLayer == null) XpoDefault.DataLayer = this;
        }
        public XPDictionary Dictionary { get; }
        public void Dispose() { }
    }

    public static class XpoDefault
    {
        public static Session Session { get; set; }
        public static IDataLayer DataLayer { get; set; }
        /// <summary>
        /// Returns the in-memory store shared by every caller passing the same connection string,
        /// and ignores autoCreateOption. XPO instead returns a connection provider for the database
        /// that the string names.
        /// </summary>
        public static IDataStore GetConnectionProvider(string connectionString, AutoCreateOption autoCreateOption) { return MemoryStore.ForName(connectionString); }
    }

    public delegate void SessionManipulationEventHandler(object sender, SessionManipulationEventArgs e);
    public delegate void SessionOperationFailEventHandler(object sender, SessionOperationFailEventArgs e);
    public class SessionManipulationEventArgs : EventArgs
    {
        public SessionManipulationEventArgs(Session session) { Session = session; }
        public Session Session { get; }
    }
    public class SessionOperationFailEventArgs : EventArgs
    {
        public SessionOperationFailEventArgs(Exception exception) { Exception = exception; }
        public Exception Exception { get; }
        public bool Handled { get; set; }
    }

    public class Session : Component
    {
        IDataLayer dataLayer;
        internal readonly Session parent;
        internal bool constructingLoaded;
        readonly Dictionary<(Type, object), PersistentBase> map = new Dictionary<(Type, object), PersistentBase>();
        readonly Dictionary<object, List<PersistentBase>> byKey = new Dictionary<object, List<PersistentBase>>();
        readonly List<PersistentBase> newObjects = new List<PersistentBase>();
        readonly HashSet<PersistentBase> modified = new HashSet<PersistentBase>();
        readonly List<PersistentBase> deleted = new List<PersistentBase>();
        internal readonly List<WeakReference<XPBaseCollection>> collections = new List<WeakReference<XPBaseCollection>>();

        public Session() : this((IDataLayer)null) { }
        public Session(IDataLayer layer) { dataLayer = layer; }
        public Session(IContainer container) : this() { container?.Add(this); }
        internal Session(Session parentSession) { parent = parentSession; }

        public IDataLayer DataLayer => parent != null ? parent.DataLayer : dataLayer ?? (dataLayer = XpoDefault.DataLayer ?? (XpoDefault.DataLayer = new ThreadSafeDataLayer(new ReflectionDictionary(), MemoryStore.ForName(""))));
        public IObjectLayer ObjectLayer => parent != null ? null : new SimpleObjectLayer();
        internal MemoryStore Store => ((ThreadSafeDataLayer)DataLayer).Store;
        public bool IsObjectsSaving { get; private set; }
        /// <summary>Validation on commit; the application's object spaces validate only when a view shows them.</summary>
        public bool ValidateOnCommit { get; set; } = true;
        public event SessionManipulationEventHandler AfterCommitTransaction;
        public event SessionManipulationEventHandler AfterRollbackTransaction;
        public event SessionOperationFailEventHandler FailedCommitTransaction;

        public XPClassInfo GetClassInfo<T>() { return XPClassInfo.Get(typeof(T)); }
        public XPClassInfo GetClassInfo(Type type) { return XPClassInfo.Get(type); }
        public XPClassInfo GetClassInfo(object obj) { return XPClassInfo.Get(obj.GetType()); }
        public object GetKeyValue(object obj) { var k = XPClassInfo.Get(obj.GetType()).KeyProperty; return k?.GetValue(obj); }
        public bool IsNewObject(object obj) { return newObjects.Contains((PersistentBase)obj); }

        // ---- reading -------------------------------------------------------------------------
        // Rows visible to this session: the store (root session) or the parent's objects (nested unit of work).
        IEnumerable<(Type, object, Dictionary<object, object>)> SourceRows(Type type)
        {
            if (parent != null)
            {
                foreach (var o in parent.QueryAll(type)) yield return (o.GetType(), parent.GetKeyValue(o), parent.Snapshot(o));
                yield break;
            }
            List<(Type, object, Dictionary<object, object>)> rows;
            lock (Store)
                rows = Store.Tables.Where(t => type.IsAssignableFrom(t.Key)).SelectMany(t => t.Value.Select(r => (t.Key, r.Key, r.Value))).ToList();
            foreach (var r in rows) yield return r;
        }
        Dictionary<object, object> SourceRow(Type type, object key)
        {
            if (parent != null) { var o = parent.GetObjectByKey(type, key) as PersistentBase; return o == null ? null : parent.Snapshot(o); }
            lock (Store) return Store.Tables.TryGetValue(type, out var t) && t.TryGetValue(key, out var r) ? r : null;
        }
        internal List<PersistentBase> QueryAll(Type type, CriteriaOperator criteria = null)
        {
            var result = new List<PersistentBase>();
            var equalities = Equalities(criteria).ToList();
            foreach (var (t, k, row) in SourceRows(type).ToList())
            {
                if (!map.TryGetValue((t, k), out var o))
                {
                    if (!equalities.All(e => RowMatches(row, e.Item1, e.Item2))) continue;
                    o = Load(t, k, row);
                }
                if (o != null && !o.isDeleted) result.Add(o);
            }
            var seen = new HashSet<PersistentBase>(result);
            result.AddRange(newObjects.Where(o => type.IsInstanceOfType(o) && !o.isDeleted && !seen.Contains(o)));
            return result;
        }
        // The objects whose reference points at the owner: loaded ones by their current value, stored ones by their row (only those are loaded).
        internal List<PersistentBase> Children(Type type, XPMemberInfo reference, PersistentBase owner)
        {
            var result = new List<PersistentBase>();
            var ownerKey = GetKeyValue(owner);
            foreach (var (t, k, row) in SourceRows(type).ToList())
            {
                if (!map.TryGetValue((t, k), out var o))
                {
                    if (!(row.TryGetValue(reference.Property, out var v) && v is Ref r && Equals(r.Key, ownerKey))) continue;
                    o = Load(t, k, row);
                }
                if (o != null && !o.isDeleted && ReferenceEquals(reference.GetValue(o), owner)) result.Add(o);
            }
            var seen = new HashSet<PersistentBase>(result);
            result.AddRange(newObjects.Where(o => type.IsInstanceOfType(o) && !o.isDeleted && !seen.Contains(o) && ReferenceEquals(reference.GetValue(o), owner)));
            return result;
        }
        // Plain "Name = value" parts of a criterion: stored rows that differ there are not loaded (the criterion still decides on the objects).
        static IEnumerable<(string, object)> Equalities(CriteriaOperator c)
        {
            if (c is BinaryOperator b && b.OperatorType == BinaryOperatorType.Equal && b.LeftOperand is OperandProperty p && !p.PropertyName.Contains(".") && b.RightOperand is OperandValue v)
                return new[] { (p.PropertyName, v.Value) };
            if (c is GroupOperator g && g.OperatorType == GroupOperatorType.And) return g.Operands.SelectMany(Equalities);
            return Enumerable.Empty<(string, object)>();
        }
        static bool RowMatches(Dictionary<object, object> row, string name, object value)
        {
            foreach (var e in row)
                if (e.Key is MemberInfo m && string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase))
                    return new ExpressionEvaluator(new BinaryOperator(new OperandValue(e.Value is Ref r ? r.Key : e.Value), new OperandValue(value), BinaryOperatorType.Equal)).Fit(null);
            return true;
        }
        void Register(Type type, object key, PersistentBase o)
        {
            if (map.TryGetValue((type, key), out var old) && old == o) return;
            map[(type, key)] = o;
            if (!byKey.TryGetValue(key, out var list)) byKey[key] = list = new List<PersistentBase>();
            list.Remove(old); list.Add(o);
        }
        PersistentBase Load(Type type, object key, Dictionary<object, object> row)
        {
            if (type.IsAbstract) return null;
            constructingLoaded = true;
            PersistentBase o;
            try { o = (PersistentBase)Activator.CreateInstance(type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null); }
            finally { constructingLoaded = false; }
            Register(type, key, o);
            Fill(o, row);
            o.RaiseLoaded();
            return o;
        }
        void Fill(PersistentBase o, Dictionary<object, object> row)
        {
            o.isLoading = true;
            try
            {
                foreach (var e in row)
                {
                    var v = e.Value is Ref r ? GetObjectByKey(r.Type, r.Key) : e.Value;
                    if (e.Key is FieldInfo f) f.SetValue(o, v);
                    else if (e.Key is PropertyInfo p)
                    {
                        try { p.SetValue(o, v); }
                        catch (TargetInvocationException x) { DevExpress.Persistent.Base.Tracing.Tracer.LogError("Loading " + o.GetType().Name + "." + p.Name + ": " + x.InnerException?.Message); }
                    }
                    else if ((string)e.Key == "@m2m") o.m2mKeys = ((Dictionary<string, List<Ref>>)e.Value).ToDictionary(x => x.Key, x => x.Value.ToList());
                }
            }
            finally { o.isLoading = false; }
        }
        internal Dictionary<object, object> Snapshot(PersistentBase o)
        {
            var row = new Dictionary<object, object>();
            foreach (var m in XPClassInfo.Get(o.GetType()).Stored)
            {
                var v = m is PropertyInfo p ? p.GetValue(o) : ((FieldInfo)m).GetValue(o);
                row[m] = v is PersistentBase pb ? new Ref(pb.GetType(), GetKeyValue(pb)) : v;
            }
            var m2m = new Dictionary<string, List<Ref>>();
            foreach (var m in XPClassInfo.Get(o.GetType()).Members.Where(x => x.IsManyToMany))
            {
                var c = (o as XPBaseObject)?.LoadedCollection(m.Name);
                if (c != null) m2m[m.Name] = c.Items.Cast<PersistentBase>().Select(p => new Ref(p.GetType(), GetKeyValue(p))).ToList();
                else if (o.m2mKeys != null && o.m2mKeys.TryGetValue(m.Name, out var keys)) m2m[m.Name] = keys;
            }
            if (m2m.Count > 0) row["@m2m"] = m2m;
            return row;
        }
        internal List<PersistentBase> ManyToManyItems(PersistentBase owner, XPMemberInfo m)
        {
            if (owner.m2mKeys == null || !owner.m2mKeys.TryGetValue(m.Name, out var keys)) return new List<PersistentBase>();
            return keys.Select(r => (PersistentBase)GetObjectByKey(r.Type, r.Key)).Where(p => p != null && !p.isDeleted).ToList();
        }

        public object GetObjectByKey(Type classType, object id)
        {
            if (id == null) return null;
            var keyMember = XPClassInfo.Get(classType).KeyProperty;
            if (keyMember != null && !keyMember.MemberType.IsInstanceOfType(id))
            {
                try { id = keyMember.MemberType == typeof(Guid) ? Guid.Parse(id.ToString()) : Convert.ChangeType(id, Nullable.GetUnderlyingType(keyMember.MemberType) ?? keyMember.MemberType); }
                catch (FormatException) { return null; }
            }
            if (map.TryGetValue((classType, id), out var hit)) return hit.isDeleted ? null : hit;
            if (byKey.TryGetValue(id, out var sameKey))
                foreach (var o in sameKey) if (classType.IsInstanceOfType(o)) return o.isDeleted ? null : o;
            var n = newObjects.FirstOrDefault(o => classType.IsInstanceOfType(o) && Equals(GetKeyValue(o), id));
            if (n != null) return n.isDeleted ? null : n;
            if (parent != null)
            {
                var p = parent.GetObjectByKey(classType, id) as PersistentBase;
                return p == null ? null : map.TryGetValue((p.GetType(), id), out var known) ? known : Load(p.GetType(), id, parent.Snapshot(p));
            }
            List<Type> types;
            lock (Store) types = Store.Tables.Where(t => classType.IsAssignableFrom(t.Key) && t.Value.ContainsKey(id)).Select(t => t.Key).ToList();
            foreach (var t in types) { var row = SourceRow(t, id); if (row != null) return Load(t, id, row); }
            return null;
        }
        public T GetObjectByKey<T>(object id) { return (T)GetObjectByKey(typeof(T), id); }
        public ICollection GetObjectsByKey(XPClassInfo classInfo, ICollection idCollection, bool alwaysGetFromDb)
        {
            // alwaysGetFromDb is ignored here, so objects already held by this session come back
            // as they are, and keys that match no object are left out of the list. In XPO, true
            // makes the session read the objects again from the database.
            return idCollection.Cast<object>().Select(k => GetObjectByKey(classInfo.ClassType, k)).Where(o => o != null).ToList();
        }
        public object FindObject(Type classType, CriteriaOperator criteria)
        {
            var ev = new ExpressionEvaluator(criteria);
            return QueryAll(classType, criteria).FirstOrDefault(ev.Fit);
        }
        public T FindObject<T>(CriteriaOperator criteria) { return (T)FindObject(typeof(T), criteria); }
        public ICollection GetObjects(Type classType, CriteriaOperator criteria)
        {
            var ev = new ExpressionEvaluator(criteria);
            return QueryAll(classType, criteria).Where(ev.Fit).ToList();
        }
        public object Evaluate(Type objType, CriteriaOperator expression, CriteriaOperator criteria)
        {
            return ExpressionEvaluator.Evaluate(expression, null, GetObjects(objType, criteria));
        }
        public object Evaluate<T>(CriteriaOperator expression, CriteriaOperator criteria) { return Evaluate(typeof(T), expression, criteria); }
        /// <summary>
        /// Always throws here, because rows exist only in the in-memory store. XPO sends the SQL
        /// text to the connected database and returns its result set.
        /// </summary>
        public SelectedData ExecuteQuery(string sql) { throw new SqlExecutionErrorException(sql, "No SQL engine is behind the in-memory data store."); }

        // ---- changes -------------------------------------------------------------------------
        internal void RegisterNew(PersistentBase o) { newObjects.Add(o); }
        internal void MarkModified(PersistentBase o) { if (!o.isLoading) modified.Add(o); }
        public void Save(object obj) { var o = (PersistentBase)obj; modified.Add(o); if (!(this is UnitOfWork)) CommitChanges(); }
        public void Delete(object obj)
        {
            var o = (PersistentBase)obj;
            if (o.isDeleted) return;
            o.RaiseDeleting();
            var ci = XPClassInfo.Get(o.GetType());
            foreach (var m in ci.Members.Where(x => x.IsAssociation))
            {
                if (m.IsCollection)
                {
                    var c = ((XPBaseObject)o).GetAssociationCollection(m);
                    foreach (PersistentBase child in c.Items.Cast<PersistentBase>().ToList())
                    {
                        if (m.IsAggregated) Delete(child);
                        else if (!m.IsManyToMany && m.Partner != null && m.Partner.GetValue(child) == o) m.Partner.SetValue(child, null);
                    }
                }
                else if (m.GetValue(o) is XPBaseObject owner && m.Partner != null) owner.LoadedCollection(m.Partner.Name)?.RemoveLinked(o);
            }
            foreach (var m in ci.Members.Where(x => x.IsAggregated && !x.IsAssociation && !x.IsCollection))
                if (m.GetValue(o) is PersistentBase part) Delete(part);
            o.isDeleted = true;
            if (!deleted.Contains(o)) deleted.Add(o);
            o.RaiseDeleted();
            if (!(this is UnitOfWork)) CommitChanges();
        }
        internal void SyncReference(PersistentBase child, XPMemberInfo m, PersistentBase oldOwner, PersistentBase newOwner)
        {
            var partner = m.Partner;
            if (partner == null) return;
            (oldOwner as XPBaseObject)?.LoadedCollection(partner.Name)?.RemoveLinked(child);
            (newOwner as XPBaseObject)?.LoadedCollection(partner.Name)?.AddLinked(child);
        }
        public ICollection GetObjectsToSave()
        {
            return newObjects.Concat(modified).Concat(deleted).Distinct().Where(o => !(o.isDeleted && newObjects.Contains(o))).ToList();
        }

        internal void CommitChanges()
        {
            var failed = false;
            try
            {
                IsObjectsSaving = true;
                var saving = new List<PersistentBase>();
                Func<List<PersistentBase>> pending = () => newObjects.Concat(modified).Distinct().Where(o => !o.isDeleted && !saving.Contains(o)).ToList();
                if (ValidateOnCommit)
                {
                    DevExpress.Persistent.Validation.Validator.RuleSet.ValidateAll(this, pending(), DevExpress.Persistent.Validation.DefaultContexts.Save);
                    DevExpress.Persistent.Validation.Validator.RuleSet.ValidateAll(this, deleted.Where(d => !newObjects.Contains(d)).ToList(), DevExpress.Persistent.Validation.DefaultContexts.Delete);
                }
                for (var batch = pending(); batch.Count > 0; batch = pending())
                    foreach (var o in batch) { saving.Add(o); o.isSaving = true; o.RaiseSaving(); }
                if (parent != null) CommitToParent(saving);
                else
                    lock (Store)
                    {
                        foreach (var o in saving)
                        {
                            var key = GetKeyValue(o);
                            if (key == null) throw new InvalidOperationException("Object of " + o.GetType().Name + " has no key.");
                            if (!Store.Tables.TryGetValue(o.GetType(), out var t)) Store.Tables[o.GetType()] = t = new Dictionary<object, Dictionary<object, object>>();
                            t[key] = Snapshot(o);
                            Register(o.GetType(), key, o);
                        }
                        foreach (var o in deleted.Where(d => !newObjects.Contains(d)))
                            if (Store.Tables.TryGetValue(o.GetType(), out var t)) t.Remove(GetKeyValue(o));
                    }
                newObjects.Clear(); modified.Clear(); deleted.Clear();
                foreach (var o in saving) { o.isSaving = false; o.RaiseSaved(); }
            }
            catch (Exception e)
            {
                failed = true;
                foreach (var o in newObjects.Concat(modified)) o.isSaving = false;
                FailedCommitTransaction?.Invoke(this, new SessionOperationFailEventArgs(e));
                // The exception is rethrown even when a FailedCommitTransaction handler has set
                // Handled. In XPO a handler that sets Handled to true keeps the exception from
                // propagating.
                throw;
            }
            finally { IsObjectsSaving = false; }
            if (!failed) AfterCommitTransaction?.Invoke(this, new SessionManipulationEventArgs(this));
        }
        void CommitToParent(List<PersistentBase> saving)
        {
            var copies = new List<(PersistentBase, Dictionary<object, object>)>();
            foreach (var o in saving)
            {
                var key = GetKeyValue(o);
                var p = parent.GetObjectByKey(o.GetType(), key) as PersistentBase;
                if (p == null)
                {
                    parent.constructingLoaded = true;
                    try { p = (PersistentBase)Activator.CreateInstance(o.GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { parent }, null); }
                    finally { parent.constructingLoaded = false; }
                    parent.newObjects.Add(p);
                }
                Register(o.GetType(), key, o);
                copies.Add((p, Snapshot(o)));
            }
            foreach (var (p, row) in copies) { parent.Fill(p, row); parent.modified.Add(p); parent.ResetCollections(); }
            foreach (var o in deleted.Where(d => !newObjects.Contains(d)))
                if (parent.GetObjectByKey(o.GetType(), GetKeyValue(o)) is PersistentBase p) parent.Delete(p);
        }
        internal void Track(XPBaseCollection c) { collections.RemoveAll(w => !w.TryGetTarget(out _)); collections.Add(new WeakReference<XPBaseCollection>(c)); }
        void ResetCollections() { foreach (var w in collections) if (w.TryGetTarget(out var c)) c.Reset(); }

        public void RollbackTransaction()
        {
            foreach (var o in newObjects) o.isDeleted = true;
            foreach (var o in modified.Concat(deleted).Where(x => !newObjects.Contains(x)).Distinct().ToList())
            {
                var key = GetKeyValue(o);
                var row = key == null ? null : SourceRow(o.GetType(), key);
                o.isDeleted = row == null;
                if (row != null) Fill(o, row);
            }
            newObjects.Clear(); modified.Clear(); deleted.Clear();
            ResetCollections();
            AfterRollbackTransaction?.Invoke(this, new SessionManipulationEventArgs(this));
        }
        /// <summary>Reads the loaded objects that hold no unsaved change again from the store (an object space's or a view's refresh).</summary>
        internal void ReloadUnchanged()
        {
            foreach (var e in map.ToList().Where(e => !modified.Contains(e.Value) && !deleted.Contains(e.Value)))
            {
                var row = SourceRow(e.Key.Item1, e.Key.Item2);
                e.Value.isDeleted = row == null;
                if (row != null) Fill(e.Value, row);
            }
            ResetCollections();
        }
        public NestedUnitOfWork BeginNestedUnitOfWork() { return new NestedUnitOfWork(this); }
    }

    public class UnitOfWork : Session, ISupportInitialize
    {
        public UnitOfWork() { }
        public UnitOfWork(IDataLayer layer) : base(layer) { }
        public UnitOfWork(IContainer container) : base(container) { }
        internal UnitOfWork(Session parent) : base(parent) { }
        public new void CommitChanges() { base.CommitChanges(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class NestedUnitOfWork : UnitOfWork
    {
        public NestedUnitOfWork(Session parent) : base(parent) { }
        public Session Parent => parent;
    }

    public enum XPCollectionChangedType { BeforeAdd, AfterAdd, BeforeRemove, AfterRemove }
    public class XPCollectionChangedEventArgs : EventArgs
    {
        public XPCollectionChangedEventArgs(XPCollectionChangedType type, object changedObject) { CollectionChangedType = type; ChangedObject = changedObject; }
        public XPCollectionChangedType CollectionChangedType { get; }
        public object ChangedObject { get; }
    }
    public delegate void XPCollectionChangedEventHandler(object sender, XPCollectionChangedEventArgs e);

    public class SortProperty
    {
        public SortProperty() { }
        public SortProperty(string propertyName, SortingDirection direction) { PropertyName = propertyName; Direction = direction; }
        public string PropertyName { get; set; }
        public SortingDirection Direction { get; set; }
    }
    public class SortingCollection : List<SortProperty>
    {
        public SortingCollection(params SortProperty[] sortProperties) : base(sortProperties) { }
        internal IEnumerable<object> Apply(IEnumerable<object> items)
        {
            IOrderedEnumerable<object> r = null;
            foreach (var sp in this)
            {
                var op = CriteriaOperator.Parse(sp.PropertyName);
                Func<object, object> key = o => ExpressionEvaluator.Evaluate(op, o, null);
                bool desc = sp.Direction == SortingDirection.Descending;
                r = r == null ? (desc ? items.OrderByDescending(key, ValueComparer.Instance) : items.OrderBy(key, ValueComparer.Instance))
                              : (desc ? r.ThenByDescending(key, ValueComparer.Instance) : r.ThenBy(key, ValueComparer.Instance));
            }
            return r ?? items;
        }
    }
    internal class ValueComparer : IComparer<object>
    {
        public static readonly ValueComparer Instance = new ValueComparer();
        public int Compare(object x, object y)
        {
            if (x == null || y == null) return x == null ? (y == null ? 0 : -1) : 1;
            return EvalContext.Compare(x, y);
        }
    }

    public abstract class XPBaseCollection : Component, IList, ISupportInitialize
    {
        Session session;
        internal readonly PersistentBase owner;
        internal readonly XPMemberInfo member;
        List<object> items;
        CriteriaOperator criteria;
        SortingCollection sorting;
        internal XPBaseCollection() { }
        internal XPBaseCollection(Session session, PersistentBase owner, XPMemberInfo member, CriteriaOperator criteria)
        {
            this.owner = owner; this.member = member; this.criteria = criteria; Session = session;
        }
        public Session Session
        {
            get => session;
            set { session = value; items = null; session?.Track(this); }
        }
        public abstract Type ObjectType { get; set; }
        public CriteriaOperator Criteria { get => criteria; set { criteria = value; items = null; } }
        public SortingCollection Sorting { get => sorting ?? (sorting = new SortingCollection()); set { sorting = value; items = null; } }
        public string DisplayableProperties { get; set; }
        public bool DeleteObjectOnRemove { get; set; }
        public bool IsLoaded => items != null;
        public event XPCollectionChangedEventHandler CollectionChanged;

        internal List<object> Items
        {
            get
            {
                if (items == null)
                {
                    if (session == null || ObjectType == null) return items = new List<object>();
                    IEnumerable<object> src;
                    if (member != null && member.IsManyToMany) src = session.ManyToManyItems(owner, member);
                    else if (member != null) src = member.Partner == null ? new List<PersistentBase>() : session.Children(ObjectType, member.Partner, owner);
                    else { var ev = new ExpressionEvaluator(criteria); src = session.QueryAll(ObjectType, criteria).Where(ev.Fit); }
                    items = Sorting.Apply(src).ToList();
                }
                return items;
            }
        }
        internal void Reset() { items = null; }
        void Raise(XPCollectionChangedType t, object o) { CollectionChanged?.Invoke(this, new XPCollectionChangedEventArgs(t, o)); }
        internal void AddLinked(object o) { if (!Items.Contains(o)) { Items.Add(o); Raise(XPCollectionChangedType.AfterAdd, o); } }
        internal void RemoveLinked(object o) { if (Items.Remove(o)) Raise(XPCollectionChangedType.AfterRemove, o); }

        public int Count => Items.Count;
        public int BaseAdd(object newObject)
        {
            if (Items.Contains(newObject)) return Items.IndexOf(newObject);
            Raise(XPCollectionChangedType.BeforeAdd, newObject);
            Items.Add(newObject);
            if (member != null)
            {
                var p = member.Partner;
                if (member.IsManyToMany)
                {
                    if (p != null) (newObject as XPBaseObject)?.GetAssociationCollection(p)?.AddLinked(owner);
                    session.MarkModified(owner); session.MarkModified((PersistentBase)newObject);
                }
                else if (p != null && !ReferenceEquals(p.GetValue(newObject), owner)) p.SetValue(newObject, owner);
            }
            Raise(XPCollectionChangedType.AfterAdd, newObject);
            return Items.Count - 1;
        }
        public bool BaseRemove(object theObject)
        {
            if (!Items.Contains(theObject)) return false;
            Raise(XPCollectionChangedType.BeforeRemove, theObject);
            Items.Remove(theObject);
            if (member != null)
            {
                var p = member.Partner;
                if (member.IsManyToMany)
                {
                    if (p != null) (theObject as XPBaseObject)?.GetAssociationCollection(p)?.RemoveLinked(owner);
                    session.MarkModified(owner); session.MarkModified((PersistentBase)theObject);
                }
                else if (DeleteObjectOnRemove) ((PersistentBase)theObject).Delete();
                else if (p != null && ReferenceEquals(p.GetValue(theObject), owner)) p.SetValue(theObject, null);
            }
            else if (DeleteObjectOnRemove) ((PersistentBase)theObject).Delete();
            Raise(XPCollectionChangedType.AfterRemove, theObject);
            return true;
        }
        public void Reload() { items = null; }
        public void BeginInit() { }
        public void EndInit() { }

        object IList.this[int index] { get => Items[index]; set => throw new NotSupportedException(); }
        int IList.Add(object value) { return BaseAdd(value); }
        void IList.Remove(object value) { BaseRemove(value); }
        bool IList.Contains(object value) { return Items.Contains(value); }
        int IList.IndexOf(object value) { return Items.IndexOf(value); }
        void IList.Insert(int index, object value) { BaseAdd(value); }
        void IList.RemoveAt(int index) { BaseRemove(Items[index]); }
        void IList.Clear() { foreach (var o in Items.ToList()) BaseRemove(o); }
        bool IList.IsReadOnly => false;
        bool IList.IsFixedSize => false;
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Items).CopyTo(array, index); }
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
        IEnumerator IEnumerable.GetEnumerator() { return Items.ToList().GetEnumerator(); }
    }

    public class XPCollection : XPBaseCollection
    {
        public XPCollection() { }
        public XPCollection(IContainer container) { container?.Add(this); }
        public XPCollection(Session session, Type objType, CriteriaOperator criteria = null) : base(session, null, null, criteria) { ObjectType = objType; }
        public override Type ObjectType { get; set; }
    }

    public class XPCollection<T> : XPBaseCollection, IList<T>
    {
        public XPCollection(Session session) : this(session, (CriteriaOperator)null) { }
        public XPCollection(Session session, CriteriaOperator criteria, params SortProperty[] sortProperties) : base(session, null, null, criteria)
        {
            if (sortProperties != null && sortProperties.Length > 0) Sorting = new SortingCollection(sortProperties);
        }
        internal XPCollection(Session session, PersistentBase owner, XPMemberInfo member) : base(session, owner, member, null) { }
        public override Type ObjectType { get => typeof(T); set { } }
        public T this[int index] { get => (T)Items[index]; set => throw new NotSupportedException(); }
        public void Add(T newObject) { BaseAdd(newObject); }
        public void AddRange(IEnumerable<T> objects) { foreach (var o in objects.ToList()) BaseAdd(o); }
        public bool Remove(T theObject) { return BaseRemove(theObject); }
        public bool Contains(T item) { return Items.Contains(item); }
        public int IndexOf(T item) { return Items.IndexOf(item); }
        public void Insert(int index, T item) { BaseAdd(item); }
        public void RemoveAt(int index) { BaseRemove(Items[index]); }
        public void Clear() { foreach (var o in Items.ToList()) BaseRemove(o); }
        public void CopyTo(T[] array, int arrayIndex) { Items.Cast<T>().ToList().CopyTo(array, arrayIndex); }
        public bool IsReadOnly => false;
        public IEnumerator<T> GetEnumerator() { return Items.Cast<T>().ToList().GetEnumerator(); }
    }

    public static class XPQueryExtensions
    {
        public static XPQuery<T> Query<T>(this Session session) => new XPQuery<T>(session);
    }

    /// <summary>LINQ over the persistent objects of T the session sees (LINQ to objects).</summary>
    public class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly IQueryable<T> inner;
        /// <summary>
        /// The objects are read once, when the query is constructed, and every later LINQ operator
        /// runs over that list in memory. Objects created or committed afterwards are therefore
        /// missed. XPO instead translates the expression into criteria and reads from the data
        /// store each time the query is enumerated.
        /// </summary>
        public XPQuery(Session session) { inner = session.QueryAll(typeof(T)).Cast<T>().ToList().AsQueryable(); }
        public Type ElementType => typeof(T);
        public Expression Expression => inner.Expression;
        public IQueryProvider Provider => inner.Provider;
        public IEnumerator<T> GetEnumerator() { return inner.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public enum SortDirection { None, Ascending, Descending }
    public class ViewProperty
    {
        public ViewProperty() { }
        public ViewProperty(string name, SortDirection sorting, string property, bool group, bool fetch)
        { Name = name; Sorting = sorting; Property = CriteriaOperator.Parse(property); Group = group; Fetch = fetch; }
        public string Name { get; set; }
        public SortDirection Sorting { get; set; }
        public CriteriaOperator Property { get; set; }
        public bool Group { get; set; }
        public bool Fetch { get; set; }
    }
    public class ViewPropertiesCollection : List<ViewProperty> { }
    public class ViewRecord
    {
        readonly XPView view; readonly object[] values;
        internal ViewRecord(XPView view, object[] values) { this.view = view; this.values = values; }
        public object this[int index] => values[index];
        public object this[string name] => values[view.Properties.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase))];
    }
    /// <summary>Projection of the objects of a type into rows of the listed property expressions (grouped rows are distinct).</summary>
    public class XPView : IList, ITypedList
    {
        public XPView(Session session, Type objType) { Session = session; ObjectType = objType; }
        /// <summary>
        /// The properties string is ignored, so Properties stays empty until it is filled by hand.
        /// XPO parses the string into the view's property list.
        /// </summary>
        public XPView(Session session, Type objType, string properties, CriteriaOperator criteria) : this(session, objType) { Criteria = criteria; }
        public Session Session { get; }
        public Type ObjectType { get; }
        public CriteriaOperator Criteria { get; set; }
        public ViewPropertiesCollection Properties { get; } = new ViewPropertiesCollection();
        List<ViewRecord> Rows()
        {
            var rows = Session.GetObjects(ObjectType, Criteria).Cast<object>().Select(o => Properties.Select(p => ExpressionEvaluator.Evaluate(p.Property, o, null)).Select(v => v is PersistentBase ? Session.GetKeyValue(v) : v).ToArray());
            if (Properties.Any(p => p.Group)) rows = rows.GroupBy(r => string.Join("\u0001", r.Select(v => v?.ToString()))).Select(g => g.First());
            IOrderedEnumerable<object[]> sorted = null;
            for (int i = 0; i < Properties.Count; i++)
            {
                int k = i; var d = Properties[i].Sorting;
                if (d == SortDirection.None) continue;
                Func<object[], object> key = r => r[k];
                sorted = sorted == null ? (d == SortDirection.Ascending ? rows.OrderBy(key, ValueComparer.Instance) : rows.OrderByDescending(key, ValueComparer.Instance))
                                        : (d == SortDirection.Ascending ? sorted.ThenBy(key, ValueComparer.Instance) : sorted.ThenByDescending(key, ValueComparer.Instance));
            }
            return (sorted ?? rows).Select(r => new ViewRecord(this, r)).ToList();
        }
        /// <summary>
        /// Every Count, indexer or enumeration call here runs the query and projects the objects
        /// anew. XPO's view loads its records once and keeps them until it is reloaded.
        /// </summary>
        public int Count => Rows().Count;
        public ViewRecord this[int index] => Rows()[index];
        object IList.this[int index] { get => Rows()[index]; set => throw new NotSupportedException(); }
        public IEnumerator GetEnumerator() { return Rows().GetEnumerator(); }
        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) { return new PropertyDescriptorCollection(Properties.Select(p => (PropertyDescriptor)new Column(p.Name)).ToArray()); }
        public string GetListName(PropertyDescriptor[] listAccessors) { return ObjectType.Name; }
        /// <summary>A column of the view for data binding.</summary>
        class Column : PropertyDescriptor
        {
            public Column(string name) : base(name, null) { }
            public override Type ComponentType => typeof(ViewRecord);
            public override Type PropertyType => typeof(object);
            public override bool IsReadOnly => true;
            public override object GetValue(object component) { return ((ViewRecord)component)[Name]; }
            public override void SetValue(object component, object value) { throw new NotSupportedException(); }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
        }
        int IList.Add(object value) { throw new NotSupportedException(); }
        bool IList.Contains(object value) { return false; }
        int IList.IndexOf(object value) { return -1; }
        void IList.Insert(int index, object value) { throw new NotSupportedException(); }
        void IList.Remove(object value) { throw new NotSupportedException(); }
        void IList.RemoveAt(int index) { throw new NotSupportedException(); }
        void IList.Clear() { throw new NotSupportedException(); }
        bool IList.IsReadOnly => true;
        bool IList.IsFixedSize => true;
        void ICollection.CopyTo(Array array, int index) { ((ICollection)Rows()).CopyTo(array, index); }
        object ICollection.SyncRoot => this;
        bool ICollection.IsSynchronized => false;
    }
}

namespace DevExpress.Xpo.DB
{
    public interface IDataStore { }
    /// <summary>
    /// An empty class here that GetConnectionProvider never returns. In XPO it is the provider that
    /// reads and writes a SQL Server database.
    /// </summary>
    public class MSSqlConnectionProvider : IDataStore { }
    public enum AutoCreateOption { None, SchemaOnly, DatabaseAndSchema, SchemaAlreadyExists }
    public enum SortingDirection { Ascending, Descending }
    public class SelectStatementResultRow { public object[] Values { get; set; } }
    public class SelectStatementResult { public SelectStatementResultRow[] Rows { get; set; } }
    public class SelectedData { public SelectStatementResult[] ResultSet { get; set; } }
}
namespace DevExpress.Xpo.DB.Exceptions
{
    public class SqlExecutionErrorException : Exception
    {
        public SqlExecutionErrorException(string sql, string message) : base(message + " Query: " + sql) { }
    }
}
namespace DevExpress.Xpo.DB.Helpers { internal static class DbHelpersNamespace { } }
namespace DevExpress.Xpo.Helpers { internal static class XpoHelpersNamespace { } }
namespace DevExpress.Xpo.Exceptions { internal static class XpoExceptionsNamespace { } }
namespace DevExpress.Xpo.Metadata.Helpers { internal static class MetadataHelpersNamespace { } }
namespace DevExpress.Xpo.Logger { internal static class LoggerNamespace { } }
namespace DevExpress.Xpo.Providers { internal static class ProvidersNamespace { } }
namespace DevExpress.Persistent.BaseImpl.Xpo { internal static class BaseImplXpoNamespace { } }

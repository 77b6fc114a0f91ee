// Stand-in for the DevExpress application framework (XAF): object spaces over the XPO stand-in
// (one unit of work each) and a non-persistent object space for [DomainComponent] objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public interface IObjectSpaceLink { IObjectSpace ObjectSpace { get; set; } }

    public interface IObjectSpace : IDisposable
    {
        T CreateObject<T>();
        object CreateObject(Type type);
        T GetObject<T>(T obj);
        object GetObject(object obj);
        T GetObjectByKey<T>(object key);
        object GetObjectByKey(Type type, object key);
        /// <summary>FindObject and FirstOrDefault search the saved objects only; with inTransaction also the objects created in this space and not yet committed.</summary>
        T FindObject<T>(CriteriaOperator criteria);
        T FindObject<T>(CriteriaOperator criteria, bool inTransaction);
        object FindObject(Type type, CriteriaOperator criteria);
        object FindObject(Type type, CriteriaOperator criteria, bool inTransaction);
        IList<T> GetObjects<T>(CriteriaOperator criteria = null);
        IList GetObjects(Type type, CriteriaOperator criteria = null);
        IList CreateCollection(Type type, CriteriaOperator criteria = null);
        T FirstOrDefault<T>(Expression<Func<T, bool>> criteria, bool inTransaction = false);
        XafDataView CreateDataView(Type type, string expressions, CriteriaOperator criteria, IList sorting);
        object GetKeyValue(object obj);
        bool IsKnownType(Type type);
        bool IsModified { get; }
        void SetModified(object obj);
        ICollection GetObjectsToSave(bool includeParent);
        void Delete(object obj);
        void CommitChanges();
        void Rollback();
        void Refresh();
        event EventHandler Committed;
        event EventHandler ModifiedChanged;
    }

    public interface IObjectSpaceProvider { IObjectSpace CreateObjectSpace(); }

    public class ObjectSpaceCreatedEventArgs : EventArgs
    {
        public ObjectSpaceCreatedEventArgs(IObjectSpace os) { ObjectSpace = os; }
        public IObjectSpace ObjectSpace { get; }
    }

    public abstract class BaseObjectSpace : IObjectSpace
    {
        bool modified;
        public virtual bool IsModified => modified;
        public event EventHandler Committed, ModifiedChanged;
        protected void SetIsModified(bool value) { if (modified == value) return; modified = value; ModifiedChanged?.Invoke(this, EventArgs.Empty); }
        protected void OnCommitted() { SetIsModified(false); Committed?.Invoke(this, EventArgs.Empty); }
        public virtual void SetModified(object obj) => SetIsModified(true);
        public T CreateObject<T>() => (T)CreateObject(typeof(T));
        public abstract object CreateObject(Type type);
        public T GetObject<T>(T obj) => (T)GetObject((object)obj);
        public abstract object GetObject(object obj);
        public T GetObjectByKey<T>(object key) => (T)GetObjectByKey(typeof(T), key);
        public abstract object GetObjectByKey(Type type, object key);
        public T FindObject<T>(CriteriaOperator criteria) => (T)FindObject(typeof(T), criteria);
        public T FindObject<T>(CriteriaOperator criteria, bool inTransaction) => (T)FindObject(typeof(T), criteria, inTransaction);
        public object FindObject(Type type, CriteriaOperator criteria) => FindObject(type, criteria, false);
        public virtual object FindObject(Type type, CriteriaOperator criteria, bool inTransaction) => GetObjects(type, criteria).Cast<object>().FirstOrDefault(o => inTransaction || !IsNewObject(o));
        public virtual bool IsNewObject(object obj) => false;
        public IList<T> GetObjects<T>(CriteriaOperator criteria = null) => GetObjects(typeof(T), criteria).Cast<T>().ToList();
        public abstract IList GetObjects(Type type, CriteriaOperator criteria = null);
        public IList CreateCollection(Type type, CriteriaOperator criteria = null) => GetObjects(type, criteria);
        public T FirstOrDefault<T>(Expression<Func<T, bool>> criteria, bool inTransaction = false) => GetObjects<T>().Where(o => inTransaction || !IsNewObject(o)).FirstOrDefault(criteria.Compile());
        /// <summary>
        /// The sorting argument is ignored here, so the records come in the order GetObjects yields
        /// them; XAF's CreateDataView sorts the view by the sort properties it is given.
        /// </summary>
        public XafDataView CreateDataView(Type type, string expressions, CriteriaOperator criteria, IList sorting)
        {
            var names = expressions.Split(';').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            return new XafDataView(GetObjects(type, criteria).Cast<object>().Select(o => new XafDataViewRecord(names.ToDictionary(n => n, n => ObjectSpaces.Evaluate(o, n)))).ToList());
        }
        public abstract object GetKeyValue(object obj);
        public abstract bool IsKnownType(Type type);
        public abstract ICollection GetObjectsToSave(bool includeParent);
        public abstract void Delete(object obj);
        public abstract void CommitChanges();
        public abstract void Rollback();
        public virtual void Refresh() { }
        /// <summary>
        /// XPObjectSpace inherits this empty Dispose, so disposing it leaves its unit of work
        /// undisposed; XAF's XPObjectSpace disposes its session along with itself.
        /// </summary>
        public virtual void Dispose() { }
    }

    public class XafDataViewRecord
    {
        readonly Dictionary<string, object> values;
        internal XafDataViewRecord(Dictionary<string, object> values) { this.values = values; }
        public object this[string name] => values.TryGetValue(name, out var v) ? v : null;
    }

    public class XafDataView : List<XafDataViewRecord>
    {
        internal XafDataView(IEnumerable<XafDataViewRecord> records) : base(records) { }
    }

    /// <summary>A list row that wraps an object (list views of data views).</summary>
    public class ObjectRecord
    {
        public ObjectRecord(object obj) { Object = obj; }
        public object Object { get; }
    }

    /// <summary>Non-persistent objects live only in this space; persistent ones go to the attached spaces.</summary>
    public class NonPersistentObjectSpace : BaseObjectSpace
    {
        readonly List<object> objects = new List<object>();
        public static bool UseKeyComparisonToDetermineIdentity { get; set; }
        public List<IObjectSpace> AdditionalObjectSpaces { get; } = new List<IObjectSpace>();
        public bool AutoDisposeAdditionalObjectSpaces { get; set; }
        public bool AutoRefreshAdditionalObjectSpaces { get; set; }
        public bool AutoCommitAdditionalObjectSpaces { get; set; }
        IObjectSpace For(Type t) => AdditionalObjectSpaces.FirstOrDefault(os => os.IsKnownType(t));
        public override bool IsKnownType(Type type) => !ObjectSpaces.IsPersistent(type);
        public override object CreateObject(Type type)
        {
            var os = For(type);
            if (os != null) return os.CreateObject(type);
            var obj = Activator.CreateInstance(type);
            Accept(obj); SetIsModified(true);
            return obj;
        }
        void Accept(object obj) { if (obj is IObjectSpaceLink l) l.ObjectSpace = this; if (!objects.Contains(obj)) objects.Add(obj); }
        public override object GetObject(object obj)
        {
            if (obj == null) return null;
            var os = For(obj.GetType());
            if (os != null) return os.GetObject(obj);
            if (UseKeyComparisonToDetermineIdentity)
            {
                var key = GetKeyValue(obj);
                var known = key == null ? null : objects.FirstOrDefault(o => o.GetType() == obj.GetType() && Equals(GetKeyValue(o), key));
                if (known != null) return known;
            }
            Accept(obj);
            return obj;
        }
        /// <summary>Asked for a non-persistent object of a key that this space does not hold.</summary>
        public event EventHandler<ObjectByKeyGettingEventArgs> ObjectByKeyGetting;
        public override object GetObjectByKey(Type type, object key)
        {
            var obj = For(type)?.GetObjectByKey(type, key) ?? objects.FirstOrDefault(o => type.IsInstanceOfType(o) && Equals(GetKeyValue(o), key));
            if (obj != null || For(type) != null) return obj;
            var e = new ObjectByKeyGettingEventArgs { ObjectType = type, Key = key };
            ObjectByKeyGetting?.Invoke(this, e);
            if (e.Object != null) Accept(e.Object);
            return e.Object;
        }
        public override IList GetObjects(Type type, CriteriaOperator criteria = null) => For(type)?.GetObjects(type, criteria)
            ?? objects.Where(o => type.IsInstanceOfType(o) && (ReferenceEquals(criteria, null) || ObjectSpaces.Fits(o, criteria))).ToList();
        public override object GetKeyValue(object obj)
        {
            if (obj == null) return null;
            var os = For(obj.GetType());
            if (os != null) return os.GetKeyValue(obj);
            var key = obj.GetType().GetProperties().FirstOrDefault(p => p.GetCustomAttributes(typeof(DevExpress.ExpressApp.Data.KeyAttribute), true).Any() || p.Name == "Oid");
            return key?.GetValue(obj);
        }
        public override ICollection GetObjectsToSave(bool includeParent) => AdditionalObjectSpaces.SelectMany(os => os.GetObjectsToSave(includeParent).Cast<object>()).ToList();
        public override void SetModified(object obj) { base.SetModified(obj); if (obj != null) For(obj.GetType())?.SetModified(obj); }
        public override void Delete(object obj) { var os = obj == null ? null : For(obj.GetType()); if (os != null) os.Delete(obj); else objects.Remove(obj); SetIsModified(true); }
        public override void CommitChanges()
        {
            if (AutoCommitAdditionalObjectSpaces) foreach (var os in AdditionalObjectSpaces) os.CommitChanges();
            OnCommitted();
        }
        public override void Rollback() { foreach (var os in AdditionalObjectSpaces) os.Rollback(); SetIsModified(false); }
        public override void Refresh() { if (AutoRefreshAdditionalObjectSpaces) foreach (var os in AdditionalObjectSpaces) os.Refresh(); }
        public override void Dispose() { if (AutoDisposeAdditionalObjectSpaces) foreach (var os in AdditionalObjectSpaces) os.Dispose(); }
    }

    /// <summary>Base of non-persistent business classes; the object space that created or loaded it sets ObjectSpace.</summary>
    public abstract class NonPersistentBaseObject : System.ComponentModel.INotifyPropertyChanged, IObjectSpaceLink
    {
        public IObjectSpace ObjectSpace { get; set; }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        protected bool SetPropertyValue<T>(string name, ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value; OnPropertyChanged(name); return true;
        }
    }
}

namespace DevExpress.ExpressApp.Xpo
{
    public class XPObjectSpaceProvider : IObjectSpaceProvider
    {
        public XPObjectSpaceProvider(IDataLayer dataLayer) { DataLayer = dataLayer; }
        public IDataLayer DataLayer { get; }
        public IObjectSpace CreateObjectSpace() => new XPObjectSpace(new UnitOfWork(DataLayer));
    }

    /// <summary>An object space over one unit of work of the XPO stand-in.</summary>
    public class XPObjectSpace : BaseObjectSpace
    {
        public XPObjectSpace(UnitOfWork session) { Session = session; }
        public Session Session { get; }
        /// <summary>Set when a view shows this object space: saving it validates, commits made by code alone don't.</summary>
        internal bool ShownInView { get; set; }
        UnitOfWork Uow => (UnitOfWork)Session;
        public override bool IsKnownType(Type type) => ObjectSpaces.IsPersistent(type);
        /// <summary>Also true when objects of the unit of work were changed through their properties.</summary>
        public override bool IsModified => base.IsModified || Uow.GetObjectsToSave().Count > 0;
        public override object CreateObject(Type type)
        {
            var obj = ObjectSpaces.IsPersistent(type) ? Activator.CreateInstance(type, Session) : Activator.CreateInstance(type);
            if (obj is IObjectSpaceLink l) l.ObjectSpace = this;
            SetIsModified(true);
            return obj;
        }
        public override object GetObject(object obj)
        {
            if (obj == null || !ObjectSpaces.IsPersistent(obj.GetType())) { if (obj is IObjectSpaceLink l) l.ObjectSpace = this; return obj; }
            var pb = (PersistentBase)obj;
            if (pb.Session == Session) return obj;
            return Session.GetObjectByKey(obj.GetType(), pb.Session.GetKeyValue(obj));
        }
        public override object GetObjectByKey(Type type, object key) => key == null || !IsKnownType(type) ? null : Session.GetObjectByKey(type, key);
        public override object FindObject(Type type, CriteriaOperator criteria, bool inTransaction) => !IsKnownType(type) ? null : inTransaction ? Session.FindObject(type, criteria) : Session.GetObjects(type, criteria).Cast<object>().FirstOrDefault(o => !IsNewObject(o));
        public override bool IsNewObject(object obj) => obj is PersistentBase && Session.IsNewObject(obj);
        public override IList GetObjects(Type type, CriteriaOperator criteria = null) => IsKnownType(type) ? new XPCollection(Session, type, criteria) : (IList)new object[0];
        public override object GetKeyValue(object obj) => obj == null ? null : Session.GetKeyValue(obj);
        public override ICollection GetObjectsToSave(bool includeParent) => Uow.GetObjectsToSave();
        public override void SetModified(object obj) { base.SetModified(obj); if (obj is PersistentBase) Session.Save(obj); }
        public override void Delete(object obj) { Session.Delete(obj); SetIsModified(true); }
        public override void CommitChanges()
        {
            Uow.ValidateOnCommit = ShownInView; // the unit of work validates the Save context and stops on a broken rule
            Uow.CommitChanges();
            OnCommitted();
        }
        public override void Rollback() { Uow.RollbackTransaction(); SetIsModified(false); }
        /// <summary>Drops the changes and reads the loaded objects again from the store, where other object spaces may have changed them.</summary>
        public override void Refresh() { Rollback(); Session.ReloadUnchanged(); }
    }
}

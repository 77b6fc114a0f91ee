// Stand-in for DevExpress.Persistent.BaseImpl: the persistent base classes and stock business
// classes (file data, report data, audit trail, permission policy users and roles).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using DevExpress.Xpo;

namespace DevExpress.Persistent.BaseImpl
{
    public enum TitleOfCourtesy { Dr, Miss, Mr, Mrs, Ms, Prof }
    public abstract class BaseObject : XPCustomObject
    {
        Guid oid = Guid.NewGuid();
        protected BaseObject(Session session) : base(session) { }
        [Key(true), Persistent("Oid"), VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false)]
        public Guid Oid { get => oid; set => SetPropertyValue("Oid", ref oid, value); }
        /// <summary>The value of the default property ([DefaultProperty]), else the type name with the key.</summary>
        public override string ToString() { var p = TypeDescriptor.GetDefaultProperty(GetType()); return p != null ? Convert.ToString(p.GetValue(this)) : GetType().FullName + "(" + Oid + ")"; }
    }

    [DefaultProperty("FileName")]
    public class FileData : BaseObject, IFileData
    {
        string fileName = ""; byte[] content;
        public FileData(Session session) : base(session) { }
        public string FileName { get => fileName; set => SetPropertyValue("FileName", ref fileName, value); }
        [Delayed(true)]
        public byte[] Content { get => content; set => SetPropertyValue("Content", ref content, value); }
        public int Size => content?.Length ?? 0;
        public void LoadFromStream(string fileName, Stream stream)
        {
            var ms = new MemoryStream(); stream.CopyTo(ms);
            FileName = fileName; Content = ms.ToArray();
        }
        public void SaveToStream(Stream stream) { if (content != null) stream.Write(content, 0, content.Length); }
        public void Clear() { Content = null; FileName = ""; }
        public override string ToString() { return FileName; }
    }

    public class ReportDataV2 : BaseObject
    {
        byte[] content; string displayName; bool isPredefined; Type predefinedReportType; Type dataType;
        public ReportDataV2(Session session) : base(session) { }
        public byte[] Content { get => content; set => SetPropertyValue("Content", ref content, value); }
        public string DisplayName { get => displayName; set => SetPropertyValue("DisplayName", ref displayName, value); }
        public bool IsPredefined { get => isPredefined; set => SetPropertyValue("IsPredefined", ref isPredefined, value); }
        public Type PredefinedReportType { get => predefinedReportType; set => SetPropertyValue("PredefinedReportType", ref predefinedReportType, value); }
        public Type DataType { get => dataType; set => SetPropertyValue("DataType", ref dataType, value); }
    }

    public class AuditedObjectWeakReference : BaseObject
    {
        public AuditedObjectWeakReference(Session session) : base(session) { }
        /// <summary>The recorded changes of an object; nothing records changes in this stand-in, so only stored items are returned.</summary>
        public static XPCollection<AuditDataItemPersistent> GetAuditTrail(Session session, object obj)
        {
            return new XPCollection<AuditDataItemPersistent>(session, new BinaryOperator("AuditedObjectKey", session.GetKeyValue(obj)?.ToString()));
        }
    }

    public class AuditDataItemPersistent : BaseObject
    {
        string auditedObjectKey, operationType, propertyName, oldValue, newValue, userName; DateTime modifiedOn;
        public AuditDataItemPersistent(Session session) : base(session) { }
        public string AuditedObjectKey { get => auditedObjectKey; set => SetPropertyValue("AuditedObjectKey", ref auditedObjectKey, value); }
        public DateTime ModifiedOn { get => modifiedOn; set => SetPropertyValue("ModifiedOn", ref modifiedOn, value); }
        public string OperationType { get => operationType; set => SetPropertyValue("OperationType", ref operationType, value); }
        public string PropertyName { get => propertyName; set => SetPropertyValue("PropertyName", ref propertyName, value); }
        public string OldValue { get => oldValue; set => SetPropertyValue("OldValue", ref oldValue, value); }
        public string NewValue { get => newValue; set => SetPropertyValue("NewValue", ref newValue, value); }
        public string UserName { get => userName; set => SetPropertyValue("UserName", ref userName, value); }
    }

    /// <summary>Scheduler event, resource and hierarchical category: exported by the core module, nothing reads their members.</summary>
    public class Event : BaseObject { public Event(Session session) : base(session) { } }
    public class Resource : BaseObject { public Resource(Session session) : base(session) { } }
    public class HCategory : BaseObject { public HCategory(Session session) : base(session) { } }

    public class ModelDifference : BaseObject
    {
        string userId, contextId;
        public ModelDifference(Session session) : base(session) { }
        public string UserId { get => userId; set => SetPropertyValue("UserId", ref userId, value); }
        public string ContextId { get => contextId; set => SetPropertyValue("ContextId", ref contextId, value); }
        [Association("ModelDifference-Aspects"), Aggregated]
        public XPCollection<ModelDifferenceAspect> Aspects => GetCollection<ModelDifferenceAspect>("Aspects");
    }

    public class ModelDifferenceAspect : BaseObject
    {
        string name, xml; ModelDifference owner;
        public ModelDifferenceAspect(Session session) : base(session) { }
        public string Name { get => name; set => SetPropertyValue("Name", ref name, value); }
        [Size(SizeAttribute.Unlimited)]
        public string Xml { get => xml; set => SetPropertyValue("Xml", ref xml, value); }
        [Association("ModelDifference-Aspects")]
        public ModelDifference Owner { get => owner; set => SetPropertyValue("Owner", ref owner, value); }
    }
}

namespace DevExpress.Persistent.BaseImpl.PermissionPolicy
{
    public enum SecurityPermissionState { Allow, Deny }
    public enum SecurityPermissionPolicy { DenyAllByDefault, ReadOnlyAllByDefault, AllowAllByDefault }

    public class PermissionPolicyRole : BaseObject
    {
        string name; bool isAdministrative; SecurityPermissionPolicy permissionPolicy;
        public PermissionPolicyRole(Session session) : base(session) { }
        public string Name { get => name; set => SetPropertyValue("Name", ref name, value); }
        public bool IsAdministrative { get => isAdministrative; set => SetPropertyValue("IsAdministrative", ref isAdministrative, value); }
        public SecurityPermissionPolicy PermissionPolicy { get => permissionPolicy; set => SetPropertyValue("PermissionPolicy", ref permissionPolicy, value); }
        [Association("PermissionPolicyRoles-PermissionPolicyUsers")]
        public XPCollection<PermissionPolicyUser> Users => GetCollection<PermissionPolicyUser>("Users");
        [Association("PermissionPolicyRole-TypePermissions"), Aggregated]
        public XPCollection<PermissionPolicyTypePermissionObject> TypePermissions => GetCollection<PermissionPolicyTypePermissionObject>("TypePermissions");
        public PermissionPolicyTypePermissionObject SetTypePermission<T>(string operations, SecurityPermissionState state)
        {
            var p = TypePermissions.FirstOrDefault(x => x.TargetTypeName == typeof(T).FullName) ?? new PermissionPolicyTypePermissionObject(Session) { TargetTypeName = typeof(T).FullName };
            TypePermissions.Add(p);
            p.Operations = string.Join(";", (p.Operations ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Concat(operations.Split(';')).Distinct());
            // Unlike the library's type permission object, which keeps a separate state for each
            // operation (read, write, create, delete, navigate), this stub keeps one State for the
            // whole semicolon list in Operations. Setting Deny for one operation therefore also
            // turns every operation merged in earlier into Deny. For example, Read allowed and
            // then Write denied gives "Read;Write" with State Deny.
            p.State = state;
            return p;
        }
        public override string ToString() { return Name; }
    }

    public class PermissionPolicyTypePermissionObject : BaseObject
    {
        string targetTypeName, operations; SecurityPermissionState state; PermissionPolicyRole role;
        public PermissionPolicyTypePermissionObject(Session session) : base(session) { }
        public string TargetTypeName { get => targetTypeName; set => SetPropertyValue("TargetTypeName", ref targetTypeName, value); }
        public string Operations { get => operations; set => SetPropertyValue("Operations", ref operations, value); }
        public SecurityPermissionState State { get => state; set => SetPropertyValue("State", ref state, value); }
        [Association("PermissionPolicyRole-TypePermissions")]
        public PermissionPolicyRole Role { get => role; set => SetPropertyValue("Role", ref role, value); }
    }

    public class PermissionPolicyUser : BaseObject
    {
        string userName, storedPassword; bool isActive = true, changePasswordOnFirstLogon;
        public PermissionPolicyUser(Session session) : base(session) { }
        public string UserName { get => userName; set => SetPropertyValue("UserName", ref userName, value); }
        public bool IsActive { get => isActive; set => SetPropertyValue("IsActive", ref isActive, value); }
        public bool ChangePasswordOnFirstLogon { get => changePasswordOnFirstLogon; set => SetPropertyValue("ChangePasswordOnFirstLogon", ref changePasswordOnFirstLogon, value); }
        [Association("PermissionPolicyRoles-PermissionPolicyUsers")]
        public XPCollection<PermissionPolicyRole> Roles => GetCollection<PermissionPolicyRole>("Roles");
        static string Hash(string password)
        {
            // The stub stores a plain SHA-256 hash in Base64 with no salt, so equal passwords give
            // equal stored values and a null password hashes the same as an empty one. The
            // library's user hashes through its password cryptographer instead, so values stored
            // by this stub won't match values stored by the library.
            using (var sha = SHA256.Create()) return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
        }
        [Browsable(false)]
        public string StoredPassword { get => storedPassword; set => SetPropertyValue("StoredPassword", ref storedPassword, value); }
        public void SetPassword(string password) { StoredPassword = Hash(password); }
        public bool ComparePassword(string password) { return storedPassword == Hash(password); }
        public override string ToString() { return UserName; }
    }
}

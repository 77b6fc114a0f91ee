// Stand-in for the DevExpress application framework (XAF): the framework modules litModule
// requires (they add nothing of their own here), security, predefined reports and print selection.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.AuditTrail { public class AuditTrailModule : ModuleBase { } }
namespace DevExpress.ExpressApp.Objects { public class BusinessClassLibraryCustomizationModule : ModuleBase { } }
namespace DevExpress.ExpressApp.Chart { public class ChartModule : ModuleBase { } }
namespace DevExpress.ExpressApp.ConditionalAppearance { public class ConditionalAppearanceModule : ModuleBase { } }
namespace DevExpress.ExpressApp.Scheduler { public class SchedulerModuleBase : ModuleBase { } }
namespace DevExpress.ExpressApp.TreeListEditors { public class TreeListEditorsModuleBase : ModuleBase { } }
namespace DevExpress.ExpressApp.Validation { public class ValidationModule : ModuleBase { } }
namespace DevExpress.ExpressApp.ViewVariantsModule { public class ViewVariantsModule : ModuleBase { } }

// Namespaces the code imports without using a type from them.
namespace DevExpress.ExpressApp.Layout { static class XafLayoutNamespace { } }
namespace DevExpress.ExpressApp.Security.ClientServer { static class XafClientServerNamespace { } }
namespace DevExpress.ExpressApp.ReportsV2.Win { static class XafReportsWinNamespace { } }
namespace DevExpress.ExpressApp.Data.Filtering { static class XafDataFilteringNamespace { } }
namespace DevExpress.ExpressApp.Core { static class XafCoreNamespace { } }
namespace DevExpress.ExpressApp.Win.SystemModule { static class XafWinSystemModuleNamespace { } }
namespace DevExpress.ExpressApp.Win.Controls { static class XafWinControlsNamespace { } }
namespace DevExpress.ExpressApp.Wizard { static class XafWizardNamespace { } }
namespace DevExpress.ExpressApp.Reports { static class XafReportsNamespace { } }
namespace DevExpress.ExpressApp.PivotGrid { static class XafPivotGridNamespace { } }
namespace DevExpress.ExpressApp.Persistent.Base { static class XafPersistentBaseNamespace { } }
namespace DevExpress.ExpressApp.Model.DomainLogics { static class XafDomainLogicsNamespace { } }
namespace DevExpress.ExpressApp.Filtering { static class XafFilteringNamespace { } }
namespace DevExpress.ExpressApp.Dashboards.Win.Controllers { static class XafDashboardsWinControllersNamespace { } }
namespace DevExpress.ExpressApp.CloneObject.Dashboards { static class XafCloneDashboardsNamespace { } }
namespace DevExpress.ExpressApp.BaseImpl.PermissionPolicy { static class XafBaseImplPermissionPolicyNamespace { } }

namespace DevExpress.ExpressApp.Security
{
    public class SecurityModule : ModuleBase { }
    public static class SecurityStrategy { public static string AdministratorRoleName => "Administrators"; }
    public static class SecurityOperations
    {
        public const string Read = "Read", Write = "Write", Create = "Create", Delete = "Delete", Navigate = "Navigate";
        public const string ReadWriteAccess = "Read;Write";
    }
}

namespace DevExpress.ExpressApp.Security.Strategy
{
    public class SecuritySystemRole : BaseObject
    {
        string name;
        public SecuritySystemRole(Session session) : base(session) { }
        public string Name { get => name; set => SetPropertyValue("Name", ref name, value); }
        [Association("SecuritySystemRoles-SecuritySystemUsers")]
        public XPCollection<SecuritySystemUser> Users => GetCollection<SecuritySystemUser>("Users");
        public override string ToString() => Name;
    }

    /// <summary>The older persistent user class (owner of some documents).</summary>
    public class SecuritySystemUser : BaseObject
    {
        string userName, storedPassword;
        public SecuritySystemUser(Session session) : base(session) { }
        public string UserName { get => userName; set => SetPropertyValue("UserName", ref userName, value); }
        [Association("SecuritySystemRoles-SecuritySystemUsers")]
        public XPCollection<SecuritySystemRole> Roles => GetCollection<SecuritySystemRole>("Roles");
        /// <summary>
        /// The hash is kept only in a plain field of this object and is not persisted, so it is not
        /// saved with the user; XAF's SecuritySystemUser keeps it in the persistent StoredPassword
        /// property.
        /// </summary>
        public void SetPassword(string password) => storedPassword = Convert.ToBase64String(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(password ?? "")));
        public bool ComparePassword(string password) { var o = storedPassword; SetPassword(password); var r = o == storedPassword; storedPassword = o; return r; }
        public override string ToString() => UserName;
    }
}

namespace DevExpress.ExpressApp.ReportsV2
{
    public class ReportsModuleV2 : ModuleBase { }

    public class ReportDataInfo
    {
        public ReportDataInfo(string displayName, string reportTypeName, Type dataType) { DisplayName = displayName; ReportTypeName = reportTypeName; DataType = dataType; }
        public string DisplayName { get; }
        public string ReportTypeName { get; }
        public Type DataType { get; }
        internal Type ReportType;
        internal bool IsInplace;
    }

    /// <summary>Stores the predefined reports as ReportDataV2 records and remembers which are offered from views of their data type.</summary>
    public class PredefinedReportsUpdater : ModuleUpdater
    {
        internal static readonly List<ReportDataInfo> Registered = new List<ReportDataInfo>();
        readonly List<ReportDataInfo> reports = new List<ReportDataInfo>();
        public PredefinedReportsUpdater(XafApplication application, IObjectSpace objectSpace, Version currentDBVersion) : base(objectSpace, currentDBVersion) { }
        public void AddPredefinedReport<TReport>(string displayName, Type dataType, bool isInplaceReport = false)
            => reports.Add(new ReportDataInfo(displayName, typeof(TReport).FullName, dataType) { ReportType = typeof(TReport), IsInplace = isInplaceReport });
        public override void UpdateDatabaseAfterUpdateSchema()
        {
            base.UpdateDatabaseAfterUpdateSchema();
            foreach (var r in reports)
            {
                lock (Registered) if (!Registered.Any(x => x.ReportType == r.ReportType && x.DisplayName == r.DisplayName)) Registered.Add(r);
                var rd = ObjectSpace.GetObjects<ReportDataV2>().FirstOrDefault(x => x.PredefinedReportType == r.ReportType && x.DisplayName == r.DisplayName) ?? ObjectSpace.CreateObject<ReportDataV2>();
                rd.DisplayName = r.DisplayName; rd.PredefinedReportType = r.ReportType; rd.DataType = r.DataType; rd.IsPredefined = true;
            }
        }
    }

    /// <summary>Print the selected objects with one of the in-place reports of the view's type.</summary>
    public class PrintSelectionBaseController : ViewController<ObjectView>
    {
        public PrintSelectionBaseController()
        {
            ShowInReportAction = new SingleChoiceAction { Id = "ShowInReportV2", Caption = "Show in Report", Category = "Reports", ItemType = SingleChoiceActionItemType.ItemIsOperation, SelectionDependencyType = SelectionDependencyType.RequireMultipleObjects };
            Actions.Add(ShowInReportAction);
            ShowInReportAction.Execute += (s, e) => ShowInReport(e, (ReportDataInfo)e.SelectedChoiceActionItem.Data);
        }
        public SingleChoiceAction ShowInReportAction { get; }
        protected override void OnActivated()
        {
            base.OnActivated();
            ShowInReportAction.Items.Clear();
            lock (PredefinedReportsUpdater.Registered)
                foreach (var r in PredefinedReportsUpdater.Registered.Where(r => r.IsInplace && r.DataType.IsAssignableFrom(View.ObjectType)))
                    ShowInReportAction.Items.Add(new ChoiceActionItem(r.DisplayName, r));
        }
        /// <summary>Runs the report over the selected objects and shows its preview.</summary>
        protected virtual void ShowInReport(SingleChoiceActionExecuteEventArgs e, ReportDataInfo info)
            => Preview(info.ReportType ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(info.ReportTypeName)).FirstOrDefault(t => t != null), e.SelectedObjects);
        internal static void Preview(Type type, object dataSource)
        {
            var report = Activator.CreateInstance(type);
            type.GetProperty("DataSource")?.SetValue(report, dataSource);
            var tool = type.Assembly.GetType("DevExpress.XtraReports.UI.ReportPrintTool") ?? typeof(PrintSelectionBaseController).Assembly.GetType("DevExpress.XtraReports.UI.ReportPrintTool");
            if (tool != null) { var t = Activator.CreateInstance(tool, report); tool.GetMethod("ShowPreview", Type.EmptyTypes)?.Invoke(t, null); }
        }
    }

    /// <summary>The reports list: "Show Report" previews the chosen report over every object of its data type.</summary>
    public class ReportServiceController : ViewController<ListView>
    {
        public ReportServiceController()
        {
            TargetObjectType = typeof(ReportDataV2);
            var show = new SimpleAction(this, "ShowReportV2", "Reports") { Caption = "Show Report", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            show.Execute += (s, e) => { var r = (ReportDataV2)View.CurrentObject; PrintSelectionBaseController.Preview(r.PredefinedReportType, View.ObjectSpace.GetObjects(r.DataType)); };
        }
    }
}

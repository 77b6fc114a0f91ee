// Stand-in for the DevExpress application framework (XAF): the application, modules, show-view
// strategy, messages, security facade and database updaters. The smallest host that lets the
// modules run: set up modules, update the database, log on, show the startup popups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Xpo;

namespace DevExpress.ExpressApp
{
    public enum TemplateContext { Undefined, View, PopupWindow, ApplicationWindow, LookupControl }
    public enum InformationType { Info, Success, Warning, Error }
    public enum InformationPosition { Top, Bottom, Left, Right }
    public enum WinMessageType { Alert, Toast, Flyout }

    public class ShowViewParameters
    {
        public View CreatedView { get; set; }
        public TargetWindow TargetWindow { get; set; }
        public TemplateContext Context { get; set; }
        public List<Controller> Controllers { get; } = new List<Controller>();
        public System.Drawing.Size Size { get; set; }
        public bool Maximized { get; set; }
    }

    public class ShowViewSource
    {
        public ShowViewSource(Frame sourceFrame, ActionBase sourceAction) { SourceFrame = sourceFrame; SourceAction = sourceAction; }
        public Frame SourceFrame { get; }
        public ActionBase SourceAction { get; }
    }

    public class WinMessageOptions { public string Caption { get; set; } public WinMessageType Type { get; set; } }
    public class WebMessageOptions { public InformationPosition Position { get; set; } }
    public class UserFriendlyException : Exception { public UserFriendlyException(string message) : base(message) { } }
    public class MessageOptions
    {
        public string Message { get; set; }
        public InformationType Type { get; set; }
        public int Duration { get; set; }
        public WinMessageOptions Win { get; } = new WinMessageOptions();
        public WebMessageOptions Web { get; } = new WebMessageOptions();
    }

    /// <summary>
    /// Shows views and messages. This base shows nothing on screen: modal popups are accepted at
    /// once, messages are kept in Messages. The WinForms host overrides the Show* members.
    /// </summary>
    public class ShowViewStrategyBase
    {
        public ShowViewStrategyBase(XafApplication application) { Application = application; }
        public XafApplication Application { get; }
        public List<string> Messages { get; } = new List<string>();
        public List<Window> Windows { get; } = new List<Window>();
        public void ShowView(ShowViewParameters p, ShowViewSource source)
        {
            var view = p.CreatedView;
            if (view == null) return;
            if (view.Application == null) view.Application = Application;
            bool modal = p.TargetWindow == TargetWindow.NewModalWindow || p.Context == TemplateContext.PopupWindow || p.Controllers.OfType<DialogController>().Any();
            if (!modal && p.TargetWindow == TargetWindow.Current && source?.SourceFrame is Window cur && !cur.IsMain) { cur.SetView(view); return; }
            if (modal && !p.Controllers.OfType<DialogController>().Any()) p.Controllers.Add(Application.CreateController<DialogController>());
            // The list a detail view was opened from reloads when the detail view's object space commits.
            var from = source?.SourceFrame?.View;
            if (from != null && view.ObjectSpace != null && view.ObjectSpace != from.ObjectSpace) view.ObjectSpace.Committed += (s, e) => from.RefreshDataSource();
            var w = Application.CreateWindow(modal ? TemplateContext.PopupWindow : TemplateContext.View, p.Controllers, false);
            w.SetView(view);
            Windows.Add(w);
            if (modal) ShowModal(w, p); else ShowWindow(w);
        }
        protected virtual void ShowModal(Window window, ShowViewParameters p) { window.GetController<DialogController>().Accept(); }
        protected virtual void ShowWindow(Window window) { }
        public virtual void ShowMessage(MessageOptions options) { Messages.Add(options.Message); }
        /// <summary>An error or notice text (failed commit, action error).</summary>
        public virtual void ShowMessage(string text, InformationType type) { Messages.Add(text); }
        /// <summary>Yes/No question of an action's ConfirmationMessage.</summary>
        public virtual bool Confirm(string text) { Messages.Add(text); return true; }
    }

    public class XafApplication : IDisposable
    {
        readonly List<ModuleBase> modules = new List<ModuleBase>();
        List<Type> controllerTypes;
        public XafApplication() { ShowViewStrategy = new ShowViewStrategyBase(this); DevExpress.Data.Filtering.CriteriaOperator.RegisterCustomFunction(new CurrentUserIdOperator()); }
        public string ApplicationName { get; set; }
        public IList<ModuleBase> Modules => modules;
        public IObjectSpaceProvider ObjectSpaceProvider { get; set; }
        public IModelApplication Model { get; private set; }
        /// <summary>Model differences file applied over the generated model (Application/Node/... elements, values as attributes).</summary>
        public string ModelDifferencesFile { get; set; }
        public ShowViewStrategyBase ShowViewStrategy { get; set; }
        public Window MainWindow { get; private set; }
        public event EventHandler SetupComplete;
        public event EventHandler<ObjectSpaceCreatedEventArgs> ObjectSpaceCreated;

        /// <summary>Required modules first, each once; then Setup, types info, model, Setup(application), SetupComplete.</summary>
        public void Setup()
        {
            var all = new List<ModuleBase>();
            void Add(ModuleBase m)
            {
                if (all.Any(x => x.GetType() == m.GetType())) return;
                foreach (var t in m.RequiredModuleTypes) if (typeof(ModuleBase).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null && !all.Any(x => x.GetType() == t)) Add((ModuleBase)Activator.CreateInstance(t));
                all.Add(m);
            }
            foreach (var m in modules.ToList()) Add(m);
            modules.Clear(); modules.AddRange(all);
            var manager = new ApplicationModulesManager(modules);
            foreach (var m in modules) m.Setup(manager);
            foreach (var m in modules) m.CustomizeTypesInfo(XafTypesInfo.Instance);
            foreach (var t in modules.SelectMany(m => m.ResourcesExportedToModel).Where(t => typeof(Localization.XafResourceLocalizer).IsAssignableFrom(t) && !t.IsAbstract))
                Localization.XafResourceLocalizer.Exported.Add((Localization.XafResourceLocalizer)Activator.CreateInstance(t));
            var extenders = new ModelInterfaceExtenders();
            var updaters = new ModelNodesGeneratorUpdaters();
            foreach (var m in modules) { m.ExtendModelInterfaces(extenders); m.AddGeneratorUpdaters(updaters); }
            Model = ModelNodes.CreateApplication(extenders, updaters, ModelDifferencesFile);
            var types = ModuleAssemblies.Append(typeof(XafApplication).Assembly).Distinct().SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => typeof(Controller).IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters && t.GetConstructor(Type.EmptyTypes) != null && !typeof(DialogController).IsAssignableFrom(t) && t != typeof(Controller) && t != typeof(ViewController) && t != typeof(WindowController)).ToList();
            // A controller class that another one derives from is replaced by the derived one.
            controllerTypes = types.Where(t => !types.Any(o => o != t && t.IsAssignableFrom(o))).ToList();
            foreach (var m in modules) m.Setup(this);
            SetupComplete?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Runs the module updaters for a new database (stored version 0.0.0.0) or when the stored module version is older.</summary>
        public void UpdateDatabase()
        {
            foreach (var m in modules)
            {
                var os = CreateObjectSpace(typeof(DevExpress.Persistent.BaseImpl.BaseObject));
                var stored = ModuleUpdater.GetDbVersion(os, m);
                var dbVersion = stored ?? new Version(0, 0, 0, 0);
                var version = m.GetType().Assembly.GetName().Version;
                if (stored != null && stored >= version) continue;
                var updaters = m.GetModuleUpdaters(os, dbVersion).ToList();
                // No schema update runs between the two passes here, unlike XAF, which updates the
                // database schema after the before-schema updaters and before the after-schema
                // ones.
                foreach (var u in updaters) u.UpdateDatabaseBeforeUpdateSchema();
                foreach (var u in updaters) u.UpdateDatabaseAfterUpdateSchema();
                os.CommitChanges();
                ModuleUpdater.SetDbVersion(os, m, version);
            }
        }

        /// <summary>Logs on a user of the given persistent user type; false when name or password do not match.</summary>
        public bool Logon(Type userType, string userName, string password)
        {
            var os = CreateObjectSpace(userType);
            var user = os.FindObject(userType, new DevExpress.Data.Filtering.BinaryOperator("UserName", userName));
            var check = user?.GetType().GetMethod("ComparePassword", new[] { typeof(string) });
            if (user == null || check != null && !(bool)check.Invoke(user, new object[] { password })) return false;
            SecuritySystem.SetUser(user, os.GetKeyValue(user), userName);
            return true;
        }

        /// <summary>Where controllers and business types are found: the modules' assemblies and those of their exported types.</summary>
        IEnumerable<Assembly> ModuleAssemblies => modules.Select(m => m.GetType().Assembly).Concat(modules.SelectMany(m => m.AdditionalExportedTypes).Select(t => t.Assembly))
            .Where(a => a != typeof(XafApplication).Assembly).Distinct().ToList();

        public IList<PopupWindowShowAction> GetStartupActions() => modules.SelectMany(m => m.GetStartupActions()).ToList();
        public void ShowStartupPopups() { foreach (var a in GetStartupActions()) a.ShowPopup(this); }

        public IObjectSpace CreateObjectSpace() => OnCreated(ObjectSpaceProvider.CreateObjectSpace());
        public IObjectSpace CreateObjectSpace(Type type) => OnCreated(ObjectSpaces.IsPersistent(type) || type == typeof(object) ? ObjectSpaceProvider.CreateObjectSpace() : new NonPersistentObjectSpace());
        IObjectSpace OnCreated(IObjectSpace os) { ObjectSpaceCreated?.Invoke(this, new ObjectSpaceCreatedEventArgs(os)); return os; }

        public DetailView CreateDetailView(IObjectSpace os, object obj) => CreateDetailView(os, obj, true);
        public DetailView CreateDetailView(IObjectSpace os, object obj, bool isRoot) => new DetailView(os, obj, isRoot) { Application = this };
        public DetailView CreateDetailView(IObjectSpace os, object obj, View sourceView) => CreateDetailView(os, obj, true);
        public DetailView CreateDetailView(Type objectType, bool isRoot) { var os = CreateObjectSpace(objectType); return CreateDetailView(os, os.CreateObject(objectType), isRoot); }
        /// <summary>A dashboard of the model (Views/id, its Items naming the list views "Type_ListView" they show), one nested list view per item.</summary>
        public DashboardView CreateDashboardView(IObjectSpace os, string viewId, bool isRoot)
        {
            var node = (ModelNodeBase)Model.GetNode("Views")?.GetNode(viewId);
            var dash = new DashboardView(os, viewId, isRoot) { Application = this, Caption = node?.GetValue("Caption") as string };
            foreach (var item in ((ModelNodeBase)node?.GetNode("Items"))?.Children ?? new ModelNodeBase[0])
            {
                var type = ListViewType((string)item.GetValue("ViewId"));
                dash.AddItem(new Editors.DashboardViewItem(item.Id, a => a.CreateListView(type, false)));
            }
            return dash;
        }
        /// <summary>The business type of a list view id "Type_ListView" (the stand-in's own types, such as the reports, included).</summary>
        internal Type ListViewType(string viewId) => ModuleAssemblies.Append(typeof(XafApplication).Assembly).Select(a => a.GetTypes().FirstOrDefault(t => t.Name + "_ListView" == viewId)).First(t => t != null);
        public ListView CreateListView(Type objectType, bool isRoot) => CreateListView(CreateObjectSpace(objectType), objectType, isRoot);
        public ListView CreateListView(IObjectSpace os, Type objectType, bool isRoot) => new ListView(new CollectionSource(os, objectType), isRoot) { Application = this };

        public T CreateController<T>() where T : Controller, new() => new T { Application = this };
        IEnumerable<Controller> CreateControllers() => controllerTypes.Select(t => { var c = (Controller)Activator.CreateInstance(t); c.Application = this; return c; });
        public Window CreateWindow(TemplateContext context, IEnumerable<Controller> controllers, bool isMain) => new Window(this, context, CreateControllers().Concat(controllers ?? new Controller[0]).ToList(), isMain);
        public NestedFrame CreateNestedFrame(Editors.ViewItem item, TemplateContext context) => new NestedFrame(this, context, item, CreateControllers().ToList());
        public Window CreateMainWindow() => MainWindow = CreateWindow(TemplateContext.ApplicationWindow, null, true);

        /// <summary>Business types offered by the navigation: those marked NavigationItem or DefaultClassOptions.</summary>
        public IEnumerable<KeyValuePair<string, Type>> NavigationItems => ModuleAssemblies
            .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
            .Select(t => new KeyValuePair<string, Type>(Attr.NavigationGroup(t), t)).Where(p => p.Key != null)
            .OrderBy(p => p.Key).ThenBy(p => p.Value.Name);

        public virtual void Dispose() { foreach (var m in modules) m.Dispose(); }
    }

    public class ApplicationModulesManager
    {
        public ApplicationModulesManager(IList<ModuleBase> modules) { Modules = modules; }
        public IList<ModuleBase> Modules { get; }
    }

    public class ModuleBase : Component
    {
        public List<Type> RequiredModuleTypes { get; } = new List<Type>();
        public List<Type> AdditionalExportedTypes { get; } = new List<Type>();
        public List<Type> ResourcesExportedToModel { get; } = new List<Type>();
        public XafApplication Application { get; private set; }
        public virtual void Setup(XafApplication application) { Application = application; }
        public virtual void Setup(ApplicationModulesManager moduleManager) { }
        public virtual void CustomizeTypesInfo(ITypesInfo typesInfo) { }
        public virtual void ExtendModelInterfaces(ModelInterfaceExtenders extenders) { }
        public virtual void AddGeneratorUpdaters(ModelNodesGeneratorUpdaters updaters) { }
        public virtual IList<PopupWindowShowAction> GetStartupActions() => new List<PopupWindowShowAction>();
        public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) => new ModuleUpdater[0];
    }

    public class CustomCheckCompatibilityEventArgs : EventArgs
    {
        public bool Handled { get; set; }
        public bool IsCompatibilityChecked { get; set; }
    }

    public class ObjectByKeyGettingEventArgs : EventArgs
    {
        public Type ObjectType { get; set; }
        public object Key { get; set; }
        public object Object { get; set; }
    }

    public class ObjectChangedEventArgs : EventArgs { public object Object { get; set; } public string PropertyName { get; set; } }

    /// <summary>The logged-on user.</summary>
    public static class SecuritySystem
    {
        public static object CurrentUserId { get; private set; }
        public static object CurrentUser { get; private set; }
        public static string CurrentUserName { get; private set; }
        internal static void SetUser(object user, object id, string name) { CurrentUser = user; CurrentUserId = id; CurrentUserName = name; }
    }
}

namespace DevExpress.ExpressApp.Updating
{
    public class ModuleUpdater
    {
        public ModuleUpdater(IObjectSpace objectSpace, Version currentDBVersion) { ObjectSpace = objectSpace; CurrentDBVersion = currentDBVersion; }
        public IObjectSpace ObjectSpace { get; }
        public Version CurrentDBVersion { get; }
        public virtual void UpdateDatabaseBeforeUpdateSchema() { }
        public virtual void UpdateDatabaseAfterUpdateSchema() { }
        /// <summary>Runs SQL on the database; with suppressExceptions a failure returns -1.</summary>
        public int ExecuteNonQueryCommand(string sql, bool suppressExceptions)
        {
            try { ((XPObjectSpace)ObjectSpace).Session.ExecuteQuery(sql); return 0; }
            catch (Exception) when (suppressExceptions) { return -1; }
        }
        // Module versions stored per database (data layer).
        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<string, Version>> versions = new System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<string, Version>>();
        static Dictionary<string, Version> Store(IObjectSpace os) => versions.GetOrCreateValue(((XPObjectSpace)os).Session.DataLayer);
        internal static Version GetDbVersion(IObjectSpace os, ModuleBase m) => Store(os).TryGetValue(m.GetType().FullName, out var v) ? v : null;
        internal static void SetDbVersion(IObjectSpace os, ModuleBase m, Version v) => Store(os)[m.GetType().FullName] = v;
    }
}

namespace DevExpress.ExpressApp.Utils
{
    public static class CaptionHelper
    {
        /// <summary>Text from the model's Localization node, then the modules' exported resources, else the key.</summary>
        public static string GetLocalizedText(string group, string name)
        {
            var node = (ModelNodeBase)ModelNodes.Current?.GetNode("Localization")?.GetNode(group);
            if (node?.GetValue(name) is string s) return s;
            foreach (var r in Localization.XafResourceLocalizer.Exported)
            {
                var text = r.Find(group, name);
                if (text != null) return text;
            }
            return name;
        }
    }

    public static class Guard
    {
        public static void ArgumentNotNull(object value, string name) { if (value == null) throw new ArgumentNullException(name); }
        public static void ArgumentNotNullOrEmpty(string value, string name) { if (string.IsNullOrEmpty(value)) throw new ArgumentException("Empty " + name, name); }
    }
}

namespace DevExpress.ExpressApp.Localization
{
    public interface IXafResourceManagerParameters { string[] ModelPath { get; } string ResourceBaseName { get; } string Prefix { get; } Assembly Assembly { get; } }
    public class XafResourceManagerParameters : IXafResourceManagerParameters
    {
        public XafResourceManagerParameters(string[] modelPath, string resourceBaseName, string prefix, Assembly assembly) { ModelPath = modelPath; ResourceBaseName = resourceBaseName; Prefix = prefix; Assembly = assembly; }
        public string[] ModelPath { get; }
        public string ResourceBaseName { get; }
        public string Prefix { get; }
        public Assembly Assembly { get; }
    }
    public abstract class XafResourceLocalizer
    {
        protected abstract IXafResourceManagerParameters GetXafResourceManagerParameters();
        internal static readonly List<XafResourceLocalizer> Exported = new List<XafResourceLocalizer>();
        internal string Find(string group, string name)
        {
            var p = GetXafResourceManagerParameters();
            if (p.ModelPath != null && p.ModelPath.Length > 0 && string.Join("/", p.ModelPath) != group) return null;
            try { return new System.Resources.ResourceManager(p.ResourceBaseName, p.Assembly).GetString((p.Prefix ?? "") + name); }
            catch (System.Resources.MissingManifestResourceException) { return null; }
        }
    }
}

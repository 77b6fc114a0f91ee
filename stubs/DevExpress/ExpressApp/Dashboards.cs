// Stand-in for the DevExpress application framework (XAF), dashboards part: the Dashboards module
// with its stored dashboard (a title and the dashboard's XML), the viewer item of a dashboard detail
// view and the show-designer controller whose manager opens a plain designer window over the XML.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.DashboardWin;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Base
{
    /// <summary>A business object that stores a dashboard.</summary>
    public interface IDashboardData { string Title { get; set; } string Content { get; set; } }
}

namespace DevExpress.Persistent.BaseImpl
{
    using DevExpress.Persistent.Base;

    /// <summary>A stored dashboard: its title and its XML (Content).</summary>
    [DefaultProperty("Title")]
    public class DashboardData : BaseObject, IDashboardData
    {
        string title, content;
        public DashboardData(Session session) : base(session) { }
        public string Title { get => title; set => SetPropertyValue("Title", ref title, value); }
        [Size(SizeAttribute.Unlimited)]
        public string Content { get => content; set => SetPropertyValue("Content", ref content, value); }
    }
}

namespace DevExpress.ExpressApp.Dashboards
{
    /// <summary>Exports the stored dashboard, so it is a business type with its list (DashboardData_ListView).</summary>
    public class DashboardsModule : ModuleBase { public DashboardsModule() { AdditionalExportedTypes.Add(typeof(DashboardData)); } }
}

namespace DevExpress.ExpressApp.Dashboards.Win
{
    using DevExpress.Persistent.Base;

    /// <summary>The "DashboardViewer" item of a dashboard's detail view: a viewer showing the dashboard's title.</summary>
    public class WinDashboardViewerViewItem : ViewItem
    {
        public WinDashboardViewerViewItem(Type objectType, string id) : base(objectType, id) { }
        public DashboardViewer Viewer => (DashboardViewer)Control;
        protected override object CreateControlCore()
        {
            var d = new DashboardCommon.Dashboard();
            d.Title.Text = (CurrentObject as IDashboardData)?.Title;
            return new DashboardViewer { Dashboard = d };
        }
    }

    public class DashboardDesignerShownEventArgs : EventArgs
    {
        public DashboardDesignerShownEventArgs(DashboardDesigner designer) { DashboardDesigner = designer; }
        public DashboardDesigner DashboardDesigner { get; }
    }

    public class DashboardDesignerManager
    {
        public event EventHandler<DashboardDesignerShownEventArgs> DashboardDesignerCreated;
        /// <summary>Opens a designer window over the dashboard's XML. Closing it with a change saves it
        /// (ActionOnClose Save), asks first (Ask) or drops it (Discard); saved XML goes to save.</summary>
        public void ShowDesigner(IDashboardData dashboard, XafApplication application, Action<string> save)
        {
            var designer = new DashboardDesigner { Dock = DockStyle.Fill, DashboardXml = dashboard.Content };
            DashboardDesignerCreated?.Invoke(this, new DashboardDesignerShownEventArgs(designer));
            var form = new Form { Text = "Dashboard Designer - " + dashboard.Title, Size = new System.Drawing.Size(800, 600), KeyPreview = true };
            form.Controls.Add(designer);
            // Escape closes it as the host's other windows do.
            form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.Close(); };
            form.FormClosing += (s, e) =>
            {
                if (designer.DashboardXml == (dashboard.Content ?? "") || designer.ActionOnClose == DashboardActionOnClose.Discard) return;
                if (designer.ActionOnClose == DashboardActionOnClose.Save || application.ShowViewStrategy.Confirm("Save changes to the dashboard \"" + dashboard.Title + "\"?")) save(designer.DashboardXml);
            };
            form.Show();
        }
    }

    /// <summary>Show Dashboard Designer: edits the current dashboard's XML in the manager's designer window; saving it stores the dashboard.</summary>
    public class WinShowDashboardDesignerController : ObjectViewController<ObjectView, IDashboardData>
    {
        public WinShowDashboardDesignerController()
        {
            var show = new SimpleAction(this, "ShowDashboardDesigner", "Edit") { Caption = "Show Dashboard Designer", SelectionDependencyType = SelectionDependencyType.RequireSingleObject };
            show.Execute += (s, e) =>
            {
                var dashboard = (IDashboardData)e.CurrentObject;
                DashboardDesignerManager.ShowDesigner(dashboard, Application, xml => { dashboard.Content = xml; View.ObjectSpace.CommitChanges(); View.Refresh(); });
            };
        }
        public DashboardDesignerManager DashboardDesignerManager { get; } = new DashboardDesignerManager();
    }
}

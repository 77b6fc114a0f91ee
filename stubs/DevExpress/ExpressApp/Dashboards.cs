// Stand-in for the DevExpress application framework (XAF), dashboards part: the viewer item of a
// dashboard detail view and the designer controller whose manager reports a created designer.
using System;
using DevExpress.DashboardWin;
using DevExpress.ExpressApp.Editors;

namespace DevExpress.Persistent.Base
{
    /// <summary>A business object that stores a dashboard.</summary>
    public interface IDashboardData { }
}

namespace DevExpress.ExpressApp.Dashboards.Win
{
    using DevExpress.Persistent.Base;

    public class WinDashboardViewerViewItem : ViewItem
    {
        public WinDashboardViewerViewItem(Type objectType, string id) : base(objectType, id) { }
        public DashboardViewer Viewer => (DashboardViewer)Control;
        protected override object CreateControlCore() => new DashboardViewer();
    }

    public class DashboardDesignerShownEventArgs : EventArgs
    {
        public DashboardDesignerShownEventArgs(DashboardDesigner designer) { DashboardDesigner = designer; }
        public DashboardDesigner DashboardDesigner { get; }
    }

    public class DashboardDesignerManager
    {
        /// <summary>Raised when a dashboard designer is opened (this host opens none).</summary>
        public event EventHandler<DashboardDesignerShownEventArgs> DashboardDesignerCreated;
    }

    public class WinShowDashboardDesignerController : ObjectViewController<ObjectView, IDashboardData>
    {
        public DashboardDesignerManager DashboardDesignerManager { get; } = new DashboardDesignerManager();
    }
}

/*
 * Opens the program's dashboards the way a user would, over the shipped Model.xafml and a fresh
 * in-memory database logged on through ApplicationTests.LogOn. The navigation test collects every
 * navigation item whose ViewId is not a list view and expects 15. For each one it creates a chosen
 * header and an other header, each with a linked row per detail pane. It then selects the chosen
 * header and checks that every pane shows only that header's rows and offers no New. Link builds
 * those rows by reflection, following writable references of the module's own types until one
 * reaches the header. The second test opens a stored dashboard and its designer, and checks the
 * close prompt and the saved content.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Dashboards.Win;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using Xunit;

namespace lit.Tests
{
    /// <summary>The master-detail dashboards (AES/HRAIS2/NCTS/ICS/ICS2/PNTS-DASH) as the program opens them: from the navigation of the shipped model; and the stored dashboards of the Dashboards module.</summary>
    public class DashboardTests
    {
        /// <summary>Each dashboard the navigation offers opens with its controller wired: choosing a header shows only that header's rows in every detail list.</summary>
        [Fact]
        public void Every_dashboard_of_the_navigation_filters_its_detail_lists_by_the_chosen_header()
        {
            var app = LoggedOn();
            lit.Module.litModule.CurrentUserBusinessEnvironmentObject.Company.BasicData.EORI = "HR12345678901"; // for the declarations' LRN
            var main = app.CreateMainWindow();
            Func<IModelNode, IModelNode[]> children = n => Enumerable.Range(0, n.NodeCount).Select(n.GetNode).ToArray();
            // Navigation items sit two levels down, under their groups; ViewIds ending in
            // _ListView are plain lists and are left out.
            var ids = children(app.Model.GetNode("NavigationItems")).SelectMany(children).Select(i => ((ModelNodeBase)i).GetValue("ViewId") as string).Where(v => v != null && !v.EndsWith("_ListView")).ToList();
            // A dashboard added to or dropped from the navigation changes this count and fails
            // here.
            Assert.Equal(15, ids.Count);
            foreach (var id in ids)
            {
                var dash = app.CreateDashboardView(app.CreateObjectSpace(typeof(object)), id, true);
                main.SetView(dash);
                dash.CreateControls();
                ListView Pane(ViewItem item) => (ListView)((DashboardViewItem)item).InnerView;
                // The first item is the header list, and every later item is a detail pane.
                var headers = Pane(dash.Items[0]);
                IObjectSpace os = app.CreateObjectSpace(headers.ObjectType);
                object chosen = os.CreateObject(headers.ObjectType), other = os.CreateObject(headers.ObjectType);
                // Each pane gets a row linked to chosen and one linked to other, so a pane that
                // shows both fails; a null from Link is reported per pane below.
                var rows = dash.Items.Skip(1).ToDictionary(i => i, i => Link(os, Pane(i).ObjectType, chosen, 3));
                var others = rows.Keys.ToDictionary(i => i, i => Link(os, Pane(i).ObjectType, other, 3));
                os.CommitChanges();
                // Refreshed, so the list holds the newly committed headers before one is selected.
                headers.RefreshDataSource();
                headers.CurrentObject = headers.ObjectSpace.GetObject(chosen);
                foreach (var pane in rows)
                {
                    Assert.True(pane.Value != null, id + ": " + pane.Key.Id);
                    // Key values are compared because the pane holds its own copies of the objects
                    // in its object space.
                    var shown = Pane(pane.Key).CollectionSource.List.Cast<object>().Select(Pane(pane.Key).ObjectSpace.GetKeyValue).ToList();
                    Assert.True(shown.Contains(os.GetKeyValue(pane.Value)) && !shown.Contains(os.GetKeyValue(others[pane.Key])), id + ": " + pane.Key.Id);
                    // The pane's New action must be inactive.
                    Assert.False(((DashboardViewItem)pane.Key).Frame.GetController<DevExpress.ExpressApp.SystemModule.NewObjectViewController>().Active, id);
                }
            }
        }

        /// <summary>A stored dashboard opened in its detail view: the viewer allows printing its items (WinDashboardCustomizeController);
        /// the designer action opens the designer with ActionOnClose Ask (CustomizeDashboardDesigner), so closing it with a change asks first.</summary>
        [Fact]
        public void A_dashboard_opens_in_a_viewer_that_prints_items_and_a_designer_that_asks_before_closing()
        {
            var app = LoggedOn();
            var os = app.CreateObjectSpace(typeof(DashboardData));
            var saved = os.CreateObject<DashboardData>();
            saved.Title = "Izvoz"; saved.Content = "<Dashboard />";
            os.CommitChanges();
            var dvos = app.CreateObjectSpace(typeof(DashboardData));
            var view = app.CreateDetailView(dvos, dvos.GetObject(saved));
            var window = app.CreateWindow(TemplateContext.View, null, false);
            window.SetView(view);
            view.CreateControls();
            Assert.True(((WinDashboardViewerViewItem)view.FindItem("DashboardViewer")).Viewer.AllowPrintDashboardItems);
            DevExpress.DashboardWin.DashboardDesigner designer = null;
            // Subscribed before the action runs, so the designer is captured when it is created.
            window.GetController<WinShowDashboardDesignerController>().DashboardDesignerManager.DashboardDesignerCreated += (s, e) => designer = e.DashboardDesigner;
            window.ActiveActions.OfType<SimpleAction>().Single(a => a.Id == "ShowDashboardDesigner").DoExecute();
            Assert.Equal(DevExpress.DashboardWin.DashboardActionOnClose.Ask, designer.ActionOnClose);
            // Changing the XML gives the designer an unsaved change, so closing it goes through
            // the Ask prompt.
            designer.DashboardXml = "<Dashboard><Title Text=\"Izvoz 2024\" /></Dashboard>";
            designer.FindForm().Close();
            // The prompt is recorded in ShowViewStrategy.Messages, and the stored content then
            // equals the designer's XML.
            Assert.Contains(app.ShowViewStrategy.Messages, m => m.Contains("Save changes"));
            Assert.Equal(designer.DashboardXml, app.CreateObjectSpace(typeof(DashboardData)).GetObjects<DashboardData>().Single().Content);
        }

        /// <summary>The application over the shipped model and a new in-memory database, logged on.</summary>
        internal static XafApplication LoggedOn()
        {
            var app = new XafApplication { ApplicationName = "lit", ModelDifferencesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.xafml"),
                ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;dash" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema))) };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            app.Setup();
            // Runs the modules' database updaters before logging on.
            app.UpdateDatabase();
            ApplicationTests.LogOn(app);
            return app;
        }

        /// <summary>A new object of the type that reaches the header through at most depth references (each a new object).</summary>
        static object Link(IObjectSpace os, Type type, object header, int depth)
        {
            // Public writable properties typed from the header's assembly; OrderBy puts direct
            // header references first, because false sorts before true.
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.PropertyType.Assembly == header.GetType().Assembly).OrderBy(p => p.PropertyType != header.GetType()))
            {
                // A direct reference uses the header itself; otherwise, while depth is above 1, a
                // non-abstract persistent type is built recursively. With depth 3, row → A → B →
                // header is the longest path tried.
                var to = p.PropertyType == header.GetType() ? header : depth > 1 && !p.PropertyType.IsAbstract && typeof(PersistentBase).IsAssignableFrom(p.PropertyType) ? Link(os, p.PropertyType, header, depth - 1) : null;
                if (to == null) continue;
                // Objects are created only after a reference is found, so branches that fail
                // create nothing.
                var o = os.CreateObject(type);
                p.SetValue(o, to);
                return o;
            }
            // No property leads to the header within depth references.
            return null;
        }
    }
}

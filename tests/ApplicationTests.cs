using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using lit.Module.BusinessObjects;
using Xunit;

namespace lit.Tests
{
    /// <summary>The application set up as lit.Win does it (modules, in-memory database, updaters), with no window on screen.</summary>
    public class ApplicationTests
    {
        static XafApplication CreateApplication()
        {
            var app = new XafApplication { ApplicationName = "lit" };
            app.Modules.Add(new lit.Module.Win.litWinModule());
            var store = XpoDefault.GetConnectionProvider("XpoProvider=InMemoryDataStore;Name=" + Guid.NewGuid(), AutoCreateOption.DatabaseAndSchema);
            app.ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), store));
            app.Setup();
            app.UpdateDatabase();
            return app;
        }

        /// <summary>New and Save in a business type's list; the Win module's FocusNewObjectController focuses the saved object when its window closes.</summary>
        [Fact]
        public void ObjectCreatedFromTheListIsSavedAndFocused()
        {
            var app = CreateApplication();
            var main = app.CreateMainWindow();
            Assert.Contains(app.NavigationItems, p => p.Value == typeof(CustomsOffice));
            main.SetView(app.CreateListView(typeof(CustomsOffice), true));
            var newObject = main.GetController<NewObjectViewController>().NewObjectAction;
            newObject.DoExecute(newObject.Items[0]);

            var detail = app.ShowViewStrategy.Windows.Last();
            var office = (CustomsOffice)detail.View.CurrentObject;
            office.ReferenceNumber = "HR010006";
            office.UsualName = "Zagreb";
            detail.GetController<ModificationsController>().SaveAction.DoExecute();
            detail.Close();

            var listed = ((ListView)main.View).CollectionSource.List.Cast<CustomsOffice>().Single();
            Assert.Equal("HR010006 - Zagreb", listed.DisplayName);
            Assert.Same(listed, main.View.CurrentObject);
        }
    }
}

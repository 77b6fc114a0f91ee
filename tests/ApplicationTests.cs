using System;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl.PermissionPolicy;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using Xunit;

// The application keeps the logged-on user and the business environment in statics: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        /// <summary>COM-DBUPD: the updater's roles, users and reference data; a tariff joins its category, scheme and exemption, an invoice type its payment type, by code.</summary>
        [Fact]
        public void DatabaseUpdaterCreatesUsersRolesAndReferenceData()
        {
            var os = CreateApplication().CreateObjectSpace(typeof(AppUser));
            Assert.Contains(os.FindObject<AppUser>(new BinaryOperator("UserName", "User")).Roles, r => r.Name == "Users");
            Assert.True(os.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Administrators")).IsAdministrative);
            Assert.Single(os.GetObjects<PermissionPolicyRole>(new BinaryOperator("Name", "Administrators")));
            Assert.NotNull(os.FindObject<PermissionPolicyRole>(new BinaryOperator("Name", "Default")));
            var vat = os.FindObject<TaxTariff>(new BinaryOperator("Code", "PDV25"));
            Assert.Equal(25m, vat.Rate);
            Assert.Equal("S", vat.Category?.Code);
            Assert.Equal("VAT", vat.Scheme?.Code);
            Assert.Equal("PDV-HR-AE", os.FindObject<TaxTariff>(new BinaryOperator("Code", "PDV-AE")).ExemptionCode?.Code);
            Assert.Equal("G", os.FindObject<InvoiceType>(new BinaryOperator("Code", "INV01")).PaymentType?.Code);
            Assert.NotNull(os.FindObject<FiscalPaymentType>(new BinaryOperator("Code", "G")));
            Assert.NotNull(os.FindObject<TARICGoodsNomenclature>(new BinaryOperator("SID", "99908700XX")));
        }

        /// <summary>The updater's "User" given a company, employee and unit, logged on; the startup popups accepted.</summary>
        internal static void LogOn(XafApplication app)
        {
            var os = app.CreateObjectSpace(typeof(AppUser));
            var user = os.FindObject<AppUser>(new BinaryOperator("UserName", "User"));
            user.Company = os.CreateObject<OurCompany>();
            user.Company.Name = "Naša firma";
            user.Company.BasicData = os.CreateObject<Party>();
            user.Employee = os.CreateObject<OurEmployee>();
            user.OrganisationalUnit = os.CreateObject<OurOrganisationalUnit>();
            os.CommitChanges();
            Assert.True(app.Logon(typeof(AppUser), "User", ""));
            app.ShowStartupPopups();
        }

        /// <summary>Logon as a user of the updater, loaded again; then COM-ENV: the startup popup keeps that user's business environment.</summary>
        [Fact]
        public void LogonChecksThePasswordAndTheStartupPopupKeepsTheUsersEnvironment()
        {
            var app = CreateApplication();
            Assert.False(app.Logon(typeof(AppUser), "User", "wrong"));
            Assert.False(app.Logon(typeof(AppUser), "Nobody", ""));
            LogOn(app);
            Assert.Equal("Naša firma", litModule.CurrentUserBusinessEnvironmentObject.Company.Name);
            Assert.Equal(1, litModule.CurrentUserBusinessEnvironmentObject.Id);
            app.CreateMainWindow();
            var os = app.CreateObjectSpace(typeof(CurrentUserBusinessEnvironment));
            Assert.Same(litModule.CurrentUserBusinessEnvironmentObject, os.GetObjectByKey<CurrentUserBusinessEnvironment>(1));
        }

        /// <summary>COM-NAV: the list of every business type in the navigation opens in the main window, and so does a new object's detail view.</summary>
        [Fact]
        public void EveryNavigationItemOpensItsListAndANewObject()
        {
            var app = CreateApplication();
            LogOn(app);
            var main = app.CreateMainWindow();
            var failed = new System.Collections.Generic.List<string>();
            foreach (var type in app.NavigationItems.Select(p => p.Value))
                try
                {
                    var list = app.CreateListView(type, true);
                    main.SetView(list);
                    list.CreateControls();
                    if (type.IsAbstract) continue;
                    var detail = app.CreateDetailView(list.ObjectSpace, list.ObjectSpace.CreateObject(type));
                    detail.CreateControls();
                }
                catch (Exception e) { failed.Add(type.Name + ": " + e); }
            Assert.True(failed.Count == 0, string.Join("\n", failed));
        }

        /// <summary>COM-COLS: the core module's invoice list controller adds the payment type's code as a grid column.</summary>
        [Fact]
        public void InvoiceListShowsThePaymentTypeCodeColumn()
        {
            var app = CreateApplication();
            LogOn(app);
            var os = app.CreateObjectSpace(typeof(Invoice));
            os.CreateObject<Invoice>().PaymentType = os.FindObject<FiscalPaymentType>(new BinaryOperator("Code", "T"));
            var list = app.CreateListView(os, typeof(Invoice), true);
            app.CreateMainWindow().SetView(list);
            list.CreateControls();
            var grid = ((DevExpress.ExpressApp.Win.Editors.GridListEditor)list.Editor).GridView;
            Assert.NotNull(grid.Columns["PaymentType.Code"]);
            Assert.Equal("T", grid.GetRowCellValue(0, "PaymentType.Code"));
        }

        /// <summary>COM-UI: the Win module's WinRemoveSpinner hides the spin buttons of a number's editor in a detail view.</summary>
        [Fact]
        public void NumberEditorsShowNoSpinButtons()
        {
            var app = CreateApplication();
            var os = app.CreateObjectSpace(typeof(TaxTariff));
            var detail = app.CreateDetailView(os, os.FindObject<TaxTariff>(new BinaryOperator("Code", "PDV25")));
            app.CreateMainWindow().SetView(detail);
            detail.CreateControls();
            var rate = (DevExpress.XtraEditors.SpinEdit)detail.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>().Single(p => p.PropertyName == "Rate").Control;
            Assert.NotEmpty(rate.Properties.Buttons);
            Assert.DoesNotContain(rate.Properties.Buttons.Cast<DevExpress.XtraEditors.Controls.EditorButton>(), b => b.Visible);
        }

        /// <summary>COM-EDITORS: a stored G2B message's detail view shows its XML in the Win module's memo and tree editors.</summary>
        [Fact]
        public void MessageDetailViewUsesTheMessageEditors()
        {
            var app = CreateApplication();
            var os = app.CreateObjectSpace(typeof(CustomsG2BMessages));
            var msg = os.CreateObject<CustomsG2BMessages>();
            msg.Message = System.Text.Encoding.UTF8.GetBytes("<Doc><Id>7</Id></Doc>");
            var detail = app.CreateDetailView(os, msg);
            app.CreateMainWindow().SetView(detail);
            detail.CreateControls();
            var items = detail.GetItems<DevExpress.ExpressApp.Editors.PropertyEditor>();
            Assert.IsType<lit.Module.Win.Editors.CustomsG2BMessageTreeLIstEditor>(items.Single(p => p.PropertyName == "Message"));
            var memo = (DevExpress.XtraEditors.MemoEdit)Assert.IsType<lit.Module.Win.Editors.CustomsG2BMessageEditor>(items.Single(p => p.PropertyName == "MessageXml")).Control;
            Assert.Contains("\n  <Id>7</Id>", memo.Text.Replace("\r", ""));
        }
    }
}

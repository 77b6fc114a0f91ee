using System;
using System.Configuration;
using System.IO;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace lit.Win
{
    /// <summary>
    /// The application: the core and Windows modules over the database named by the
    /// "ConnectionString" setting; users log on as AppUser (created by the database updater).
    /// </summary>
    public class litWindowsFormsApplication : WinApplication
    {
        public litWindowsFormsApplication()
        {
            ApplicationName = "lit";
            Modules.Add(new lit.Module.Win.litWinModule());
            string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            IDataStore store = XpoDefault.GetConnectionProvider(connectionString, AutoCreateOption.DatabaseAndSchema);
            ObjectSpaceProvider = new XPObjectSpaceProvider(new ThreadSafeDataLayer(new ReflectionDictionary(), store));
            ModelDifferencesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Model.xafml");
            UserType = typeof(lit.Module.BusinessObjects.AppUser);
        }
    }
}

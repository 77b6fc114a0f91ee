/*
 * Hands out XPO sessions and units of work that all share one lazily built, thread-safe data
 * layer. The layer is created on first use from the "ConnectionString" configuration entry, with
 * this assembly's persistent classes registered. The database schema is expected to exist already
 * rather than being created.
 */
using System.Configuration;
using System.Reflection;

using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata;

namespace lit.Module.Validation {
    public static class XpoHelper {
        private static readonly object lockObject = new object();
        private static volatile IDataLayer fDataLayer;

        public static Session GetNewSession() {
            return new Session(DataLayer);
        }
        public static UnitOfWork GetNewUnitOfWork() {
            return new UnitOfWork(DataLayer);
        }
        private static IDataLayer DataLayer {
            get {
                // Double-checked locking: the volatile field lets later calls skip the lock, and
                // the second check stops two racing threads from building two layers.
                if (fDataLayer == null) {
                    lock (lockObject) {
                        if (fDataLayer == null) {
                            fDataLayer = GetDataLayer();
                        }
                    }
                }
                return fDataLayer;
            }
        }
        private static IDataLayer GetDataLayer() {
            XpoDefault.Session = null;
            string connectionString = ConfigurationManager.ConnectionStrings["ConnectionString"].ConnectionString;
            XPDictionary dictionary = new ReflectionDictionary();
            IDataStore store = XpoDefault.GetConnectionProvider(connectionString, DevExpress.Xpo.DB.AutoCreateOption.SchemaAlreadyExists);
            dictionary.GetDataStoreSchema(Assembly.GetExecutingAssembly());
            return new ThreadSafeDataLayer(dictionary, store);
        }
    }
}

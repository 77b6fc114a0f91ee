// Stand-in for the report data source components (DevExpress.DataAccess ObjectDataSource, the XAF
// report data sources) and the namespaces the report files import without using a type from them.
using System;
using System.ComponentModel;

namespace DevExpress.DataAccess.ObjectBinding
{
    /// <summary>DataSource is a Type (schema only: nothing to print) or the data itself.</summary>
    public class ObjectDataSource : Component, ISupportInitialize
    {
        public ObjectDataSource() { }
        public ObjectDataSource(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public object DataSource { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
namespace DevExpress.DataAccess.Native.Sql.QueryBuilder.SqlGeneration { internal static class NamespacePlaceholder { } }

namespace DevExpress.Persistent.Base.ReportsV2
{
    /// <summary>Names the objects a report prints; the print action gives the report those objects as its data.</summary>
    public class DataSourceBase : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string ObjectTypeName { get; set; }
        public int TopReturnedRecords { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class CollectionDataSource : DataSourceBase { }
    public class ViewDataSource : DataSourceBase { }
}

namespace DevExpress.XtraReports.Native.Data { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraReports.Parameters { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraReports.Serialization { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraReports.UI.CrossBandControls { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraReports.UserDesigner { internal static class NamespacePlaceholder { } }
namespace DevExpress.XtraReports.Utils { internal static class NamespacePlaceholder { } }
namespace DevExpress.Xpo.Providers { internal static class ReportsXpoProvidersNamespace { } }

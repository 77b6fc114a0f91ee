/*
 * Dashboard over AESEXPGoodsShipmentItem records, with a grid, an issue-date filter defaulting to
 * last quarter, and an exporter list box.
 */
namespace lit.Module.Dashboards {
    public partial class AESEXPSyvano : DevExpress.DashboardCommon.Dashboard {
        public AESEXPSyvano() {
            // Builds every dashboard item, calculated field and layout weight in one pass; without
            // it the dashboard is empty.
            InitializeComponent();
        }
    }
}

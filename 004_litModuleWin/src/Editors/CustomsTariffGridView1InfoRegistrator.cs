using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace lit.Module.Win.Editors
{
    /// <summary>
    /// Registers CustomsTariffGridView1 under its view name, so CustomsTariffGrid1 can create it by name.
    /// </summary>
    public class CustomsTariffGridView1InfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName => "CustomsTariffGridView1";
        public override BaseView CreateView(GridControl grid) => new CustomsTariffGridView1(grid);
    }
}

/*
 * A grid control whose default view is the one registered under the name CustomsTariffGridView1;
 * adding that view's registrator to the available views lets CreateView resolve the name.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using System.ComponentModel;

namespace lit.Module.Win.Editors
{
    [ToolboxItem(true)]
    public class CustomsTariffGrid1 : GridControl
    {
        protected override BaseView CreateDefaultView()
        {
            return CreateView("CustomsTariffGridView1");
        }
        protected override void RegisterAvailableViewsCore(DevExpress.XtraGrid.Registrator.InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new CustomsTariffGridView1InfoRegistrator());
        }
    }
}

/*
 * View controller bound by its designer setup to list views of Intrastat objects. It declares no
 * actions, and each lifecycle override only calls the base class, so activating it adds no
 * behaviour of its own.
 */
using DevExpress.ExpressApp;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.INST;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
using DevExpress.ExpressApp.Xpo;

namespace lit.Module.Controllers
{
    public partial class Intrastat_ListView : ViewController
    {
        public Intrastat_ListView()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
    }
}

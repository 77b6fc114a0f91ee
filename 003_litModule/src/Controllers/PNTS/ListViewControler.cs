using DevExpress.ExpressApp.Actions;
using System.Linq;

using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.NCTS.TRA;
using DevExpress.Xpo.Metadata.Helpers;
using System.Windows.Forms;
using lit.Module.Actions;


namespace lit.Module.Controllers.PNTS
{
    public partial class ListViewControler : ViewController
    {
        /// <summary>
        /// InitializeComponent builds the View G2b Messages popup action, which needs a single
        /// selected PNTS header.
        /// </summary>
        public ListViewControler()
        {
            InitializeComponent();
            // Target required Views (via the TargetXXX properties) and create their Actions.
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }

        /// <summary>
        /// Leaves the popup view to the shared helper, typed to PNTS headers so it shows the
        /// messages of the selected header.
        /// </summary>
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            ViewG2bMessages.CustomizePopupWindowParams<BusinessObjects.PNTS.PNTSHeader>(Application, View, e);
        }
    }
}

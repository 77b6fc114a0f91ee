/*
 * View controller for Intrastat objects. Its designer part registers a popup action, enabled when
 * exactly one declaration is selected, whose window parameters
 * ViewG2bMessages.CustomizePopupWindowParams fills with the related G2B messages.
 */
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.Actions;
using lit.Module.BusinessObjects;
using DevExpress.Persistent.Base;


namespace lit.Module.Controllers
{
    /// <summary>
    /// Show G2b Messages
    /// </summary>
    public partial class IntrastatViewController : ViewController
    {
        /// <summary>
        /// view controller
        /// </summary>
        public IntrastatViewController()
        {
            // Creates the popup action and sets the target type; without this call no action is
            // added to Actions.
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

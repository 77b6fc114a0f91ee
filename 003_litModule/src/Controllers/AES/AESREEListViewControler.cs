/*
 * Provides the G2B messages popup for AESREEHeader objects, configured in the designer part to
 * require exactly one selected object. The popup is built by the shared ViewG2bMessages helper
 * typed to AESREEHeader. The lifecycle overrides only call their base implementations.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.Controllers.AES
{
    public partial class AESREEListViewControler : ViewController
    {
        public AESREEListViewControler()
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
        private void viewG2bMessages_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The generic argument matches the action's TargetObjectType, so the helper treats the
            // selection as an AESREEHeader.
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<BusinessObjects.AES.REE.AESREEHeader>(this.Application, this.View, e);


        }
    }
}

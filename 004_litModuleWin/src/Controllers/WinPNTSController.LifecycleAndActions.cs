/*
 * Wires the designer-built actions into this controller: the constructor runs InitializeComponent,
 * which creates the Receive, Send and Attach Document actions and hooks their handlers, and the
 * send and receive Execute handlers pass their arguments straight to send_g2b_Execute and
 * recv_g2b_Execute.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;

namespace lit.Module.Win.Controllers {
    public partial class WinPNTSController : ViewController {
        public WinPNTSController() {
            InitializeComponent(); 
        }
        protected override void OnActivated() {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated() {
            base.OnDeactivated();
        }
        private void send_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            send_g2b_Execute(sender, e);
        }
        private void recv_Execute(object sender, SingleChoiceActionExecuteEventArgs e) {
            recv_g2b_Execute(sender, e);
        }
    }
}

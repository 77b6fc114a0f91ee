/*
 * Adds two actions to views of CustomsG2BMessages. "Read messages" is shown only on list views; it
 * calls InteractiveXafCustomsG2BClient.recv_all once for each CustomsG2BSubsystems record and then
 * reloads the view. "Mark as read" passes each selected message to acknowledge_msg and then
 * commits the object space. Both actions are built in InitializeComponent, which the constructor
 * calls, so they exist before the controller is activated.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Win.Editors;
using lit.Module.BusinessObjects;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.ExpressApp.Security;
using lit.Common;
using System.Xml.Schema;

namespace lit.Module.Win.Controllers
{
    /// <summary>
    /// Adds the read and acknowledge actions for CustomsG2BMessages views.
    /// </summary>
    public class CustomsG2BControler : ViewController
    {
        private IContainer components;
        private SimpleAction readMessages;
        /// <summary>
        /// No TargetViewType is set for this action, so unlike readMessages it is not limited to
        /// list views.
        /// </summary>
        private SimpleAction acknowledge;
        public CustomsG2BControler()
        {
            this.InitializeComponent();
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
        /// <summary>
        /// Receives the new messages of the message box for each customs subsystem.
        /// </summary>
        private void readMessages_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            // One recv_all call is made per subsystem, each with a fresh ProgressNotifier; with no
            // subsystem records nothing is received, but the view is still refreshed.
            foreach (CustomsG2BSubsystems subsystem in View.ObjectSpace.GetObjects<CustomsG2BSubsystems>())
            {
                lit.Module.Controllers.InteractiveXafCustomsG2BClient.recv_all(subsystem.Code, View, Application, new lit.Module.Win.Utils.ProgressNotifier());
            }
            // Refresh reloads the object space and RefreshDataSource rebinds the list, so records
            // stored by the calls above can appear in the list.
            View.ObjectSpace.Refresh();
            View.RefreshDataSource();
        }
        /// <summary>
        /// Acknowledges the selected received messages to the service and marks them read.
        /// </summary>
        private void acknowledge_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            foreach (CustomsG2BMessages msg in e.SelectedObjects)
            {
                lit.Module.Controllers.InteractiveXafCustomsG2BClient.acknowledge_msg(msg, Application);
            }
            // A single commit after the loop saves, in one step, whatever acknowledge_msg changed
            // on all selected messages.
            View.ObjectSpace.CommitChanges();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.readMessages = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            this.acknowledge = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            //
            // readMessages
            //
            this.readMessages.Caption = "Read messages";
            this.readMessages.Category = "ObjectsCreation";
            this.readMessages.ConfirmationMessage = null;
            this.readMessages.Id = "readMessages";
            this.readMessages.ImageName = "G2B_receive-mail";
            this.readMessages.TargetViewType = DevExpress.ExpressApp.ViewType.ListView;
            this.readMessages.ToolTip = null;
            this.readMessages.TypeOfView = typeof(DevExpress.ExpressApp.ListView);
            this.readMessages.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.readMessages_Execute);
            //
            // acknowledge
            //
            this.acknowledge.Caption = "Mark as read";
            this.acknowledge.ConfirmationMessage = null;
            this.acknowledge.Id = "acknowledge";
            this.acknowledge.ImageName = "G2B_message_mark_as_read";
            this.acknowledge.ToolTip = null;
            this.acknowledge.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.acknowledge_Execute);
            // 
            // CustomsG2BControler
            // 
            this.Actions.Add(this.readMessages);
            this.Actions.Add(this.acknowledge);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.CustomsG2BMessages);
        }
    }
}

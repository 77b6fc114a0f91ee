namespace lit.Module.Controllers.HRAIS2
{
    partial class HRAIS2I2ListViewControler
    {
        private DevExpress.ExpressApp.Actions.PopupWindowShowAction viewG2bMessages;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            //
            // viewG2bMessages
            //
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "I2viewG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(BusinessObjects.HRAIS2I2Header);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += viewG2bMessages_CustomizePopupWindowParams;
            //
            // HRAIS2I2ListViewControler
            //
            this.Actions.Add(this.viewG2bMessages);
            this.TargetObjectType = typeof(BusinessObjects.HRAIS2I2Header);
        }

        #endregion
    }
}

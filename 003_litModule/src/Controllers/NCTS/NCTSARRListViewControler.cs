/*
 * Adds two actions to views of NCTSARRHeader, both requiring exactly one selected object. One
 * opens a popup of messages for the selected header through a shared helper. The other is a
 * single-choice action whose IE044 item builds a new NCTSUNLHeader prefilled from the selected
 * header and shows it in a detail view.
 */
#region using statements

using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects.NCTS.ARR;
using lit.Module.BusinessObjects.NCTS.UNL;
using System.ComponentModel;

#endregion using statements

namespace lit.Module.Controllers.NCTS
{
    public class NCTSARRListViewControler : ViewController
    {
        private IContainer components;
        private PopupWindowShowAction viewG2bMessages;
        private SingleChoiceAction UnloadingRemarks;
        public NCTSARRListViewControler()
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
            lit.Module.Actions.ViewG2bMessages.CustomizePopupWindowParams<NCTSARRHeader>(Application, View, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void UnloadingRemarks_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            DetailView createdView = null;

            // Only the IE044 choice is handled. Any other item id leaves CreatedView unset, so no
            // view opens.
            if (e.SelectedChoiceActionItem.Id == "IE044")
            {
                createdView = CreateIE044(e);

                e.ShowViewParameters.CreatedView = createdView;
            }
        }

        /// <summary>
        /// Loads the selected header into its own object space and creates the new unloading header
        /// in a second one. Trader and customs office are looked up by key in the new object's
        /// session, so the references belong to that session rather than to the first object space.
        /// The method then sets the unloading date to today, copies MRN and OurReferenceNumber, and
        /// wraps the result in a root detail view over cndos.
        /// </summary>
        private DetailView CreateIE044(SimpleActionExecuteEventArgs e)
        {
            IObjectSpace os = Application.CreateObjectSpace(typeof(NCTSARRHeader));

            var user = litModule.CurrentUserBusinessEnvironmentObject;

            // Index 0 is the single object that RequireSingleObject guarantees.
            NCTSARRHeader ie007obj = (NCTSARRHeader)os.GetObject(e.SelectedObjects[0]);

            IObjectSpace cndos = Application.CreateObjectSpace(typeof(NCTSUNLHeader));

            NCTSUNLHeader cndobj = cndos.CreateObject<NCTSUNLHeader>();

            // The trader is copied only when both the source header and the trader's Oid are
            // present. Otherwise the new header's trader keeps its default.
            if (ie007obj is not null && ie007obj.TraderAtDestination?.Oid != null)
            {
                cndobj.TraderAtDestination = cndobj.Session.GetObjectByKey<lit.Module.BusinessObjects.Party>(ie007obj.TraderAtDestination.Oid);
            }


            if (ie007obj is not null && ie007obj.CustomsOfficeOfDestinationActual?.ReferenceNumber != null)
            {
                // The customs office is fetched using ReferenceNumber as its key.
                cndobj.CustomsOfficeOfDestinationActual = cndobj.Session.GetObjectByKey<BusinessObjects.CustomsOffice>(ie007obj.CustomsOfficeOfDestinationActual.ReferenceNumber);
            }

            cndobj.UnloadingDate = System.DateTime.Today;
            cndobj.MRN = ie007obj.MRN;
            cndobj.OurReferenceNumber = ie007obj.OurReferenceNumber;

            return Application.CreateDetailView(cndos, cndobj, true);
        }
        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.ExpressApp.Actions.ChoiceActionItem choiceActionItem1 = new DevExpress.ExpressApp.Actions.ChoiceActionItem();
            this.viewG2bMessages = new DevExpress.ExpressApp.Actions.PopupWindowShowAction(this.components);
            this.UnloadingRemarks = new DevExpress.ExpressApp.Actions.SingleChoiceAction(this.components);
            // 
            // viewG2bMessages
            // 
            this.viewG2bMessages.AcceptButtonCaption = null;
            this.viewG2bMessages.CancelButtonCaption = null;
            this.viewG2bMessages.Caption = "View G2b Messages";
            this.viewG2bMessages.Category = "G2B";
            this.viewG2bMessages.ConfirmationMessage = null;
            this.viewG2bMessages.Id = "viewNCTSARRG2bMessages";
            this.viewG2bMessages.ImageName = "G2B_viewmessages";
            this.viewG2bMessages.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.viewG2bMessages.TargetObjectsCriteriaMode = DevExpress.ExpressApp.Actions.TargetObjectsCriteriaMode.TrueForAll;
            this.viewG2bMessages.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.ARR.NCTSARRHeader);
            this.viewG2bMessages.ToolTip = null;
            this.viewG2bMessages.CustomizePopupWindowParams += new DevExpress.ExpressApp.Actions.CustomizePopupWindowParamsEventHandler(this.viewG2bMessages_CustomizePopupWindowParams);
            // 
            // UnloadingRemarks
            // 
            this.UnloadingRemarks.Caption = "->IE044";
            this.UnloadingRemarks.Category = "ObjectsCreation";
            this.UnloadingRemarks.ConfirmationMessage = null;
            this.UnloadingRemarks.Id = "CreateNCTSARRSupportingDocument";
            choiceActionItem1.Caption = "IE044 -Bilješka o istovaru";
            choiceActionItem1.Id = "IE044";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            this.UnloadingRemarks.Items.Add(choiceActionItem1);
            this.UnloadingRemarks.ItemType = DevExpress.ExpressApp.Actions.SingleChoiceActionItemType.ItemIsOperation;
            this.UnloadingRemarks.SelectionDependencyType = DevExpress.ExpressApp.Actions.SelectionDependencyType.RequireSingleObject;
            this.UnloadingRemarks.ToolTip = "Kreiraj novu bilješku o istovaru";
            this.UnloadingRemarks.Execute += new DevExpress.ExpressApp.Actions.SingleChoiceActionExecuteEventHandler(this.UnloadingRemarks_Execute);
            // 
            // NCTSARRListViewControler
            // 
            this.Actions.Add(this.viewG2bMessages);
            this.Actions.Add(this.UnloadingRemarks);
            this.TargetObjectType = typeof(lit.Module.BusinessObjects.NCTS.ARR.NCTSARRHeader);

        }
        #endregion
    }
}

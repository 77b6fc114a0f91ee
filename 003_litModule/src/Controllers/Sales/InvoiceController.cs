/*
 * Adds three invoice actions. Storno opens an unsaved copy of the selected invoice with negated
 * quantities, checkInAMS asks an e-delivery client whether the customer's identifier is
 * registered, and ShowInReport previews the selection in the R1 report. The e-delivery client is
 * built from the current company's G2B data on first use and kept in the Client field; with the
 * provider set to None it stays null and the check does nothing.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using lit.Module.Clients;

namespace lit.Module.Controllers.Sales
{
    public partial class InvoiceController : ViewController
    {
        /// <summary>
        /// Cached client; GeteDeliveryClient fills it at most once per controller instance.
        /// </summary>
        Clients.IeDeliveryClient Client;
        private System.ComponentModel.IContainer components;
        private SingleChoiceAction ShowInReport;
        private SimpleAction Storno;
        private SimpleAction checkInAMS;

        public InvoiceController()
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
        private void Storno_Execute(object sender, SimpleActionExecuteEventArgs e)
        {

            Cloner c = new Cloner();
            // The copy lives in its own object space and reaches the database only if the user
            // saves the opened detail view.
            IObjectSpace os = Application.CreateObjectSpace(typeof(lit.Module.BusinessObjects.Sales.Invoice));
            var original = os.GetObject(e.CurrentObject);

            lit.Module.BusinessObjects.Sales.Invoice clone = (lit.Module.BusinessObjects.Sales.Invoice)c.CloneTo(original, typeof(lit.Module.BusinessObjects.Sales.Invoice));
            if (clone != null)
            {
                foreach (var item in clone.InvoiceLine)
                {
                    // Negating every quantity reverses the amounts: a line of 3 pieces becomes -3.
                    item.InvoicedQuantity *= -1;
                }
            }

            clone.Note = $"Storno računa broj {((lit.Module.BusinessObjects.Sales.Invoice)original).ReferenceNumber} \n {((lit.Module.BusinessObjects.Sales.Invoice)original).Note}";

            // The view is shown as a root view over the new object space, separate from the
            // current view.
            DetailView dv = Application.CreateDetailView(os, clone, true);
            e.ShowViewParameters.CreatedView = dv;
        }

        private void checkInAMS_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e?.CurrentObject == null)
            {
                return;
            }

            string customernatid;
            lit.Module.BusinessObjects.Sales.Invoice _invoice;
            // A list in data-view mode supplies an ObjectRecord, which must be resolved to the
            // real invoice through the object space.
            if (e.CurrentObject is DevExpress.ExpressApp.ObjectRecord)
            {
                _invoice = (lit.Module.BusinessObjects.Sales.Invoice)View.ObjectSpace.GetObject(e.CurrentObject);
            }
            else
            {
                _invoice = (lit.Module.BusinessObjects.Sales.Invoice)e.CurrentObject;
            }

            customernatid = (_invoice?.CustomerNATID ?? "");

            // Falls back to the customer's own NatId when the invoice has no customer ID; if both
            // are empty, the action returns without any message.
            if (string.IsNullOrEmpty(customernatid))
            {
                customernatid = (_invoice.Customer?.NatId ?? "");
            }

            if (string.IsNullOrEmpty(customernatid))
            {
                return;
            }

            // GeteDeliveryClient returns null when the provider is set to No, and then nothing
            // is checked.
            var _client = GeteDeliveryClient();
            if (_client == null)
            {
                return;
            }

            // A missing seller NatId is passed as an empty string.
            if (_client.CheckIdentifier(_invoice.SellerSupplierParty?.NatId ?? "", customernatid))
            {
                XtraMessageBox.Show($"Identifikator kupca postoji u AMS{System.Environment.NewLine}","", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                XtraMessageBox.Show($"Identifikator kupca ne postoji u AMS{System.Environment.NewLine}", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Builds the client on the first call and returns the cached one afterwards. With the
        /// provider None nothing is cached, so the setup is rebuilt on every call and null is
        /// returned.
        /// </summary>
        private IeDeliveryClient GeteDeliveryClient()
        {
            if (Client == null)
            {
                var os = Application.CreateObjectSpace();
                var _cbeu = lit.Module.litModule.CurrentUserBusinessEnvironmentObject;
                var company = _cbeu.Company.G2BData;
                var _edeliveryProvider = _cbeu.Company.G2BData.eDeliveryProvider;

                // Loads the certificate file into a new object space; when none is set, the setup
                // receives null content.
                var _ourcompanyg2bdatacertificatedata = os.GetObject<DevExpress.Persistent.BaseImpl.FileData>(company.eDeliveryProviderCertificate);

                IeDeliveryClientSetup _setup = new lit.Module.Clients.eDeliveryClientSetup(
                        company.eDeliveryProvider,
                        company.eDeliveryProviderUserName,
                        company.eDeliveryProviderPassword,
                        company.eDeliveryProviderCertificatePassword,
                        company.eDeliveryProviderCertificateThumbprint,
                        _ourcompanyg2bdatacertificatedata?.Content,
                        company.eDeliveryProviderApiKey,
                        company.eDeliveryModeIsTest);

                if (_edeliveryProvider != lit.Module.BusinessObjects.Sales.eDeliveryProvider.None)
                {
                    Client = new lit.Module.Clients.eDeliveryFactory().Create(_setup);
                }
                return Client;
            }

            return Client;
        }

        /// <summary>
        /// Shows the selected invoices in the R1 invoice report.
        /// </summary>
        private void ShowInReport_Execute(object sender, SingleChoiceActionExecuteEventArgs e)
        {
            var report = new lit.Module.Reports.Sales.InvoiceR1();
            report.DataSource = e.SelectedObjects;
            new DevExpress.XtraReports.UI.ReportPrintTool(report).ShowPreview();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ShowInReport runs only when every selected invoice has a ZKI or payment code T. Its
        /// single item exists so the choice action can execute.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ChoiceActionItem choiceActionItem1 = new ChoiceActionItem();
            ShowInReport = new SingleChoiceAction(components);
            Storno = new SimpleAction(components);
            checkInAMS = new SimpleAction(components);

            ShowInReport.Caption = "Show in Report";
            ShowInReport.Category = "View";
            ShowInReport.ConfirmationMessage = null;
            ShowInReport.EmptyItemsBehavior = EmptyItemsBehavior.None;
            ShowInReport.Id = "InvoiceShowInReportV2";
            ShowInReport.ImageName = "Action_Report_Object_Inplace_Preview";
            choiceActionItem1.Caption = "Entry 1";
            choiceActionItem1.Id = "Entry 1";
            choiceActionItem1.ImageName = null;
            choiceActionItem1.Shortcut = null;
            choiceActionItem1.ToolTip = null;
            ShowInReport.Items.Add(choiceActionItem1);
            ShowInReport.ItemType = SingleChoiceActionItemType.ItemIsOperation;
            ShowInReport.TargetObjectsCriteria = "!IsNullOrEmpty(ZKI) || PaymentType.Code = 'T'";
            ShowInReport.TargetObjectsCriteriaMode = TargetObjectsCriteriaMode.TrueForAll;
            ShowInReport.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);
            ShowInReport.ToolTip = "Show selected records in a report";
            ShowInReport.Execute += new SingleChoiceActionExecuteEventHandler(ShowInReport_Execute);

            Storno.Caption = "Storno";
            Storno.Category = "Edit";
            Storno.ConfirmationMessage = "Da li želite stornirati ovaj račun ?";
            Storno.Id = "60a9d338-8ad0-44d7-b587-8b337d6a8d4f";
            Storno.ImageName = "Storno";
            Storno.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            Storno.TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);
            Storno.ToolTip = null;
            Storno.Execute += new SimpleActionExecuteEventHandler(Storno_Execute);

            checkInAMS.Caption = "AMS";
            checkInAMS.ConfirmationMessage = null;
            checkInAMS.Id = "9e9a7d9a-7cbe-41b1-8e62-4b0bdbeda7c4";
            checkInAMS.SelectionDependencyType = SelectionDependencyType.RequireSingleObject;
            checkInAMS.ToolTip = "Checks if the customer has an identifier that points to the MPS service.";
            checkInAMS.Execute += new SimpleActionExecuteEventHandler(checkInAMS_Execute);

            Actions.Add(ShowInReport);
            Actions.Add(Storno);
            Actions.Add(checkInAMS);
            TargetObjectType = typeof(lit.Module.BusinessObjects.Sales.Invoice);
        }
    }
}

/*
 * Shows a visualisation of the single selected eDelivery in a list view. The Base64 text comes
 * from an eDelivery client, queried with the record's ProviderId and Direction, the current
 * company's NatId and the record's PartyID. It is decoded and shown modally in a PDF viewer form.
 * The client is built lazily from the company's G2B settings and cached for later executions of
 * this controller instance. The designer part enables the action only when ProviderId is
 * non-empty.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using lit.Module.Clients;
using lit.Module.Win.Forms;
using System;
using System.IO;

namespace lit.Module.Win.Controllers.Sales
{
    public partial class WinViewVisualisationController : ViewController
    {
        /// <summary>
        /// Cached client, set by GeteDeliveryClient. It stays null while the company's provider
        /// value is zero.
        /// </summary>
        IeDeliveryClient Client;
        public WinViewVisualisationController()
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

        private void viewVisualisation_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var currenUserBusinessEnvironmentObject = litModule.CurrentUserBusinessEnvironmentObject;
            if (e.CurrentObject == null)
            {
                return;
            }

            // Re-fetches the clicked object through the view's object space before reading its
            // properties.
            var obj = this.View.ObjectSpace.GetObject(e.CurrentObject) as lit.Module.BusinessObjects.Sales.eDelivery;
            var providerId = obj.ProviderId;
            // Repeats the action's target criteria as a guard inside the handler.
            if (string.IsNullOrEmpty(providerId))
            {
                return;
            }
            var client = GeteDeliveryClient();
            if (client == null)
            {
                return;
            }
            var visualisationBase64 = client.GetVisualisation(providerId,obj.Direction, currenUserBusinessEnvironmentObject.Company.BasicData.NatId, obj.PartyID);
            if (!string.IsNullOrEmpty(visualisationBase64))
            {
                // Convert.FromBase64String throws FormatException if the returned text is not
                // valid Base64.
                Byte[] bytes = Convert.FromBase64String(visualisationBase64);
                // The stream is disposed only after the modal form closes, so the form can read it
                // while it is open.
                using(Stream stream = new MemoryStream(bytes))
                {
                    var form = new Forms.ViewPdfForm(stream);
                    form.ShowDialog();
                }
            }
        }

        IeDeliveryClient GeteDeliveryClient()
        {
            // Setup is rebuilt on every call while Client is null. With a zero provider value,
            // each call builds the setup again and returns null.
            if (Client == null)
            {
                var objSpace = Application.CreateObjectSpace();
                var currUser = litModule.CurrentUserBusinessEnvironmentObject;

                OurCompanyG2BData G2BData = currUser.Company.G2BData;

                eDeliveryProvider eDeliveryProvider = currUser.Company.G2BData.eDeliveryProvider;
                // If no certificate file object is found, file?.Content passes null certificate
                // bytes to the setup.
                var file = objSpace.GetObject<DevExpress.Persistent.BaseImpl.FileData>(G2BData.eDeliveryProviderCertificate);
                IeDeliveryClientSetup setup = new eDeliveryClientSetup(G2BData.eDeliveryProvider, G2BData.eDeliveryProviderUserName, G2BData.eDeliveryProviderPassword, G2BData.eDeliveryProviderCertificatePassword, G2BData.eDeliveryProviderCertificateThumbprint, file?.Content, G2BData.eDeliveryProviderApiKey, G2BData.eDeliveryModeIsTest);
                // A zero eDeliveryProvider skips the factory, so no client is created.
                if (eDeliveryProvider != 0)
                {
                    eDeliveryFactory eDelivery = new eDeliveryFactory();
                    Client = eDelivery.Create(setup);
                }
                return Client;
            }
            else
            {
                return Client;
            }
        }
    }
}

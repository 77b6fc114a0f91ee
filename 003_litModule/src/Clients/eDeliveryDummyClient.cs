using DevExpress.ExpressApp;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Clients
{
	internal class eDeliveryDummyClient : IeDeliveryClient
	{

		private string eDeliveryProviderUserName;

		private string eDeliveryProviderPassword;

		private string eDeliveryProviderApiKey;

		private bool eDeliveryModeIsTest;

		private lit.Module.BusinessObjects.Sales.eDeliveryProvider eDeliveryProvider;

		private string eDeliveryProviderCertificatePassword;

		private byte[] eDeliveryProviderCertificate;

		/// <summary>
		/// The certificate bytes are stored as the given reference; no copy is made here.
		/// </summary>
		public eDeliveryDummyClient(lit.Module.BusinessObjects.Sales.eDeliveryProvider eDeliveryProvider, string eDeliveryProviderUserName, string eDeliveryProviderPassword, string eDeliveryProviderCertificatePassword, byte[] eDeliveryProviderCertificate, string eDeliveryProviderApiKey, bool eDeliveryModeIsTest)
		{
			this.eDeliveryProvider = eDeliveryProvider;
			this.eDeliveryProviderUserName = eDeliveryProviderUserName;
			this.eDeliveryProviderPassword = eDeliveryProviderPassword;
			this.eDeliveryProviderCertificatePassword = eDeliveryProviderCertificatePassword;
			this.eDeliveryProviderCertificate = eDeliveryProviderCertificate;
			this.eDeliveryProviderApiKey = eDeliveryProviderApiKey;
			this.eDeliveryModeIsTest = eDeliveryModeIsTest;
		}
	}
}

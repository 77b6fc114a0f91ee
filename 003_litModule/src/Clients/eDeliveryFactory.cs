/*
 * Turns a setup object into a delivery client by switching on its provider value. Each real
 * provider gets the shared client wrapped around its own adapter, built from the credentials that
 * provider needs. The dummy provider gets the no-op client, while None and any unlisted value
 * return null, which callers must check for.
 */
using DevExpress.ExpressApp;
using lit.Module.Clients.Adapters;
using lit.Module.BusinessObjects.Sales;

namespace lit.Module.Clients
{
	public class eDeliveryFactory : IeDeliveryFactory
	{

		public IeDeliveryClient Create(IeDeliveryClientSetup setup)
		{
			// The "as" cast yields null if the environment object has another type; only the Mer
			// case reads it, so other providers work without it.
			var env = litModule.CurrentUserBusinessEnvironmentObject as lit.Module.BusinessObjects.CurrentUserBusinessEnvironment;

			switch (setup.eDeliveryProvider)
			{
				case lit.Module.BusinessObjects.Sales.eDeliveryProvider.ePoslovanje:
					return new eDeliveryClient(new eDeliveryPondiAdapter(setup.eDeliveryProviderUserName, setup.eDeliveryProviderPassword, setup.eDeliveryProviderApiKey, setup.eDeliveryModeIsTest));

				case lit.Module.BusinessObjects.Sales.eDeliveryProvider.FINA:
					{
						// A non-empty thumbprint takes precedence; only when it is null or empty
						// are the raw certificate bytes and their password handed to the adapter.
						return string.IsNullOrEmpty(setup.eDeliveryProviderCertificateThumbprint)
							? new eDeliveryClient(new eDeliveryFinaAdapter(setup.eDeliveryProviderCertificate, setup.eDeliveryProviderCertificatePassword, setup.eDeliveryModeIsTest))
							: new eDeliveryClient(new eDeliveryFinaAdapter(setup.eDeliveryProviderCertificateThumbprint, setup.eDeliveryModeIsTest));
					}

				case eDeliveryProvider.Mer:
					// Besides the user credentials, this adapter needs the national id of the
					// current user's company, taken from the environment object read above.
					return new eDeliveryClient(new eDeliveryMERAdapter(setup.eDeliveryProviderUserName, setup.eDeliveryProviderPassword, env.Company.BasicData.NatId, setup.eDeliveryModeIsTest));

				case lit.Module.BusinessObjects.Sales.eDeliveryProvider.Dummy: return new eDeliveryDummyClient(setup.eDeliveryProvider, setup.eDeliveryProviderUserName, setup.eDeliveryProviderPassword, setup.eDeliveryProviderCertificatePassword, setup.eDeliveryProviderCertificate, setup.eDeliveryProviderApiKey, setup.eDeliveryModeIsTest);

				case lit.Module.BusinessObjects.Sales.eDeliveryProvider.None:
				default:
					return null;

			}
		}
	}
}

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
		/// Values are stored exactly as given, with no checks, so null strings or a null
		/// certificate are accepted without error.
		/// </summary>
		public eDeliveryDummyClient(lit.Module.BusinessObjects.Sales.eDeliveryProvider eDeliveryProvider, string eDeliveryProviderUserName, string eDeliveryProviderPassword, string eDeliveryProviderCertificatePassword, byte[] eDeliveryProviderCertificate, string eDeliveryProviderApiKey, bool eDeliveryModeIsTest)
		{
			this.eDeliveryProvider = eDeliveryProvider;
			this.eDeliveryProviderUserName = eDeliveryProviderUserName;
			this.eDeliveryProviderPassword = eDeliveryProviderPassword;
			this.eDeliveryProviderCertificatePassword = eDeliveryProviderCertificatePassword;
			// Arrays are reference types, so this keeps the caller's certificate array rather than
			// a copy.
			this.eDeliveryProviderCertificate = eDeliveryProviderCertificate;
			this.eDeliveryProviderApiKey = eDeliveryProviderApiKey;
			this.eDeliveryModeIsTest = eDeliveryModeIsTest;
		}
		// The dummy provider has no service behind it: nothing is sent or fetched, lists are empty
		// and no identifier is known.
		public void SendOutgoingDocument(eDelivery[] docs, IObjectSpace objectspace) { }
		public void SendOutgoingDocument(eDelivery doc, IObjectSpace objectspace) { }
		public void GetIncomingDocument(string[] docIds, IObjectSpace objectspace, string supplierId = "", string buyerId = "") { }
		public void GetIncomingDocument(string docId, IObjectSpace objectspace, string supplierId = "", string buyerId = "") { }
		/// <summary>
		/// Returns a new zero-length array rather than null, so callers can loop over the result
		/// directly; the date range, status, limit and offset have no effect.
		/// </summary>
		public string[] GetIncomingDocumentList(System.DateTime? startdate, System.DateTime? endDate, int status, int limit, int offset, string buyerId = "") { return new string[0]; }
		public string[] GetOutgoingDocumentList(System.DateTime? startdate, System.DateTime? endDate, int status, int limit, int offset, string supplierId = "") { return new string[0]; }
		public void GetDocumentStatus(eDelivery doc, IObjectSpace objectspace) { }
		public void GetDocumentStatus(eDelivery[] docs, IObjectSpace objectspace) { }
		public void SetDocumentStatus(eDelivery doc, eDeliveryStatusCode status, IObjectSpace objectspace) { }
		public void SetDocumentStatus(eDelivery[] docs, eDeliveryStatusCode status, IObjectSpace objectspace) { }
		/// <summary>
		/// Returns an empty string rather than null for every document id and direction.
		/// </summary>
		public string GetVisualisation(string docId, eDeliveryDirectionType direction, string supplierId = "", string buyerId = "") { return ""; }
		/// <summary>
		/// Returns false for any supplier and identifier pair, so an identifier lookup through this
		/// client always reports no match.
		/// </summary>
		public bool CheckIdentifier(string supplierId = "", string Identifier = "") { return false; }
		/// <summary>
		/// Returns false, so a caller checking availability sees the service as down.
		/// </summary>
		public bool CheckServiceStatus(string supplierId = "") { return false; }
		public void RecordDocument(eDelivery[] docs, IObjectSpace objectspace) { }
		public void RecordDocument(eDelivery doc, IObjectSpace objectspace) { }
		public void ReportRejected(eDelivery[] docs, IObjectSpace objectspace) { }
		public void ReportRejected(eDelivery doc, IObjectSpace objectspace) { }
	}
}

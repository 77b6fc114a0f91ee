/*
 * Stores a transport document of a consignment as a document type paired with a reference number.
 * Documents are edited inline in a list, with new rows at the bottom. Both fields must be filled
 * before saving, and the display name joins them with " - ".
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.REE
{
	[DefaultProperty("DisplayName")]
	[XafDisplayName("TransportDocument")]
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  public class AESREETransportDocument : DevExpress.Persistent.BaseImpl.BaseObject
	{
		public AESREETransportDocument(Session session) : base(session) { }

		[PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		public string DisplayName
		{
			get { return (string)EvaluateAlias("DisplayName"); }
		}

		[XafDisplayName("Type")]
		[ToolTip("Type")]
		[RuleRequiredField(DefaultContexts.Save)]
		public RDTransportDocumentType Type
		{
			get { return _Type; }
			set { SetPropertyValue(nameof(Type), ref _Type, value); }
		}

		[XafDisplayName("ReferenceNumber")]
		[ToolTip("ReferenceNumber")]
		[Size(70)]
		[RuleRequiredField(DefaultContexts.Save)]
		public string ReferenceNumber
		{
			get { return _ReferenceNumber; }
			set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
		}

		/// <summary>
		/// Hidden in the UI and set from the consignment's side of the association when the
		/// document is added there.
		/// </summary>
		[Association("AESREEConsignment - AESREETransportDocument"), Browsable(false)]
		public AESREEConsignment Consignment
		{
			get { return _Consignment; }
			set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
		}

		private RDTransportDocumentType _Type;
		private string _ReferenceNumber;
		private AESREEConsignment _Consignment;
  }
}

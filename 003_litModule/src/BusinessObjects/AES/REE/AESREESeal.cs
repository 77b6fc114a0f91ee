/*
 * Stores one seal identifier that belongs to a piece of transport equipment. Seals are edited
 * inline in a list, with new rows added at the bottom, and the display name is just the
 * identifier.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.REE
{
	[DefaultProperty("DisplayName")]
	[XafDisplayName("Seal")]
	[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  public class AESREESeal : DevExpress.Persistent.BaseImpl.BaseObject
	{
		public AESREESeal(Session session) : base(session) {	}
		
		[PersistentAlias("concat(Identifier)")]
		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		public string DisplayName
		{
			get { return (string)EvaluateAlias("DisplayName"); }
		}

		/// <summary>
		/// An empty Identifier only raises a warning and does not block the save; Size caps the
		/// stored length at 20 characters.
		/// </summary>
		[XafDisplayName("Identifier")]
		[ToolTip("Identifier")]
		[Size(20)]
		[RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		public string Identifier
		{
			get { return _Identifier; }
			set { SetPropertyValue(nameof(Identifier), ref _Identifier, value); }
		}
    
		/// <summary>
		/// Hidden in the UI because it is set when the seal joins the equipment's aggregated Seal
		/// collection. Deleting that equipment also deletes the seal.
		/// </summary>
		[Association("AESREETransportEquipment - AESREESeal"), Browsable(false)]
		public AESREETransportEquipment TransportEquipment
		{
			get { return _TransportEquipment; }
			set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); }
		}

		private string _Identifier;
		private AESREETransportEquipment _TransportEquipment;
  }
}

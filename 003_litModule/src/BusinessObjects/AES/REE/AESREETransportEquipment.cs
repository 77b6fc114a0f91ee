/*
 * Stores a container used by a consignment together with its seals, which it owns as an aggregated
 * collection. A missing container number only raises a warning. NumberOfSeals is a separately
 * entered count; the code does not compute it from the Seal collection. The display name is the
 * container number followed by a dash separator.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.REE
{
	[DefaultProperty("DisplayName")]
	[XafDisplayName("TransportEquipment")]
  public class AESREETransportEquipment : DevExpress.Persistent.BaseImpl.BaseObject
	{
		public AESREETransportEquipment(Session session) : base(session) { }

		[VisibleInListView(false)]
		[VisibleInDetailView(false)]
		[PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
		public string DisplayName
		{
			get { return (string)EvaluateAlias("DisplayName"); }
		}
		/// <summary>
		/// Index(0) places this field first in the generated layout. Size limits storage to 17
		/// characters, and the named rule warns rather than blocks when the field is empty.
		/// </summary>
		[XafDisplayName("ContainerIdentificationNumber")]
		[ToolTip("Container Identification Number")]
		[Size(17)]
		[Index(0)]
		[RuleRequiredField("AESREE-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
		
		public string ContainerIdentificationNumber
		{
			get { return _ContainerIdentificationNumber; }
			set { SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value); }
		}

		/// <summary>
		/// A plain integer with a default of 0 and no range rule, so any int value is accepted.
		/// </summary>
		[XafDisplayName("NumberOfSeals")]
		[ToolTip("NumberOfSeals")]
		public int NumberOfSeals
		{
			get { return _NumberOfSeals; }
			set { SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value); }
		}

		/// <summary>
		/// Deleting the equipment also deletes its seals, and each seal's TransportEquipment
		/// reference is set when it joins this collection.
		/// </summary>
		[Aggregated, Association("AESREETransportEquipment - AESREESeal")]
		public XPCollection<AESREESeal> Seal
		{
			get { return GetCollection<AESREESeal>(nameof(Seal)); }
		}

		/// <summary>
		/// Hidden in the UI and set from the consignment's side of the association.
		/// </summary>
		[Association("AESREEConsignment - AESREETransportEquipment"), Browsable(false)]
		public AESREEConsignment Consignment
		{
			get { return _Consignment; }
			set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
		}

		private string _ContainerIdentificationNumber;
		private int _NumberOfSeals;
		private AESREEConsignment _Consignment;
  }
}

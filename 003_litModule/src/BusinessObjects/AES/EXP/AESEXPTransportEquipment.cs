/*
 * Models one container or other piece of transport equipment on a goods shipment. It owns its
 * seals and its goods-item references as aggregated child collections, so XPO treats those
 * children as parts of this object and deletes them with it. The container number is checked under
 * a named rule that only gives a warning. The container number is also the display text.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXP
{
  [DefaultProperty("DisplayName")]
  [XafDisplayName("TransportEquipment")]
  public class AESEXPTransportEquipment : BaseObject
  {
    private string _ContainerIdentificationNumber;
    private int _NumberOfSeals;
    private AESEXPGoodsShipment _GoodsShipment;

		public AESEXPTransportEquipment(Session session)
		  : base(session)
		{
    }

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    [XafDisplayName("ContainerIdentificationNumber")]
    [ToolTip("Container Identification Number")]
    [RuleRequiredField("AESEXP-NP0086-treq", DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    [Size(17)]
    public string ContainerIdentificationNumber
    {
      get { return _ContainerIdentificationNumber; }
      set { SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value); }
    }
    /// <summary>
    /// Stored as it is entered. Nothing here computes it from the Seal collection, so the two
    /// values can differ.
    /// </summary>
    [XafDisplayName("NumberOfSeals")]
    [ToolTip("NumberOfSeals")]
    public int NumberOfSeals
    {
      get { return _NumberOfSeals; }
      set { SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value); }
    }
    /// <summary>
    /// GetCollection returns the XPO-managed list that matches each seal's TransportEquipment link.
    /// Aggregated makes the seals owned parts of this equipment.
    /// </summary>
    [Association("AESEXPTransportEquipment - AESEXPSeal"),Aggregated,Browsable(true)]
    public XPCollection<AESEXPSeal> Seal
    {
      get { return GetCollection<AESEXPSeal>(nameof(Seal)); }
    }
    /// <summary>
    /// Goods-item references are aggregated in the same way, so they are deleted together with the
    /// equipment.
    /// </summary>
    [Association("AESEXPTransportEquipment - AESEXPGoodsReference"),Aggregated,Browsable(true)]
    public XPCollection<AESEXPGoodsReference> GoodsReference
    {
      get { return GetCollection<AESEXPGoodsReference>(nameof(GoodsReference)); }
    }
    /// <summary>
    /// Parent shipment link, hidden from generated views.
    /// </summary>
    [Association("AESEXPGoodsShipment - AESEXPTransportEquipment"),Browsable(false)]
    public AESEXPGoodsShipment GoodsShipment
    {
      get { return _GoodsShipment; }
      set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
    }
  }
}

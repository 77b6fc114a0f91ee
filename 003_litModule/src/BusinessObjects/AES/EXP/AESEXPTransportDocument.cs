/*
 * Describes a transport document by its type and reference number. It can hang off three parents
 * through separate XPO associations: the declaration header, a goods shipment, or a goods shipment
 * item. The shown code sets no rule on how many of the three links are filled, so one class covers
 * transport documents at all three levels. Both the type and the reference are required on save,
 * and together they make up the display text.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXP
{
  [DefaultProperty("DisplayName")]
  [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  [XafDisplayName("TransportDocument")]
  public class AESEXPTransportDocument : BaseObject
  {
    private RDTransportDocumentType _Type;
    private string _ReferenceNumber;
    private AESEXPHeader _Header;
    private AESEXPGoodsShipment _GoodsShipment;
    private AESEXPGoodsShipmentItem _GoodsShipmentItem;

    public AESEXPTransportDocument(Session session)
		  : base(session)
		{
    }

    /// <summary>
    /// Computed on each read from the type and the reference joined by ' - '.
    /// </summary>
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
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
    [RuleRequiredField(DefaultContexts.Save)]
    [Size(70)]
    public string ReferenceNumber
    {
      get { return _ReferenceNumber; }
      set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
    }
    /// <summary>
    /// Each parent property is hidden from generated views. It pairs with the parent's collection
    /// by its association name.
    /// </summary>
    [Association("AESEXPHeader - AESEXPTransportDocument"),Browsable(false)]
    public AESEXPHeader Header
    {
      get { return _Header; }
      set { SetPropertyValue(nameof(Header), ref _Header, value); }
    }
    [Association("AESEXPGoodsShipment - AESEXPTransportDocument"),Browsable(false)]
    public AESEXPGoodsShipment GoodsShipment
    {
      get { return _GoodsShipment; }
      set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
    }
    /// <summary>
    /// The item level is the lowest of the three parents. Setting it leaves Header and
    /// GoodsShipment as they are.
    /// </summary>
    [Association("AESEXPGoodsShipmentItem - AESEXPTransportDocument"),Browsable(false)]
    public AESEXPGoodsShipmentItem GoodsShipmentItem
    {
      get { return _GoodsShipmentItem; }
      set { SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value); }
    }
  }
}

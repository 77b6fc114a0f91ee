/*
 * Records a previous document by its type and reference number. It can belong to a declaration
 * header, a goods shipment, or both, through two separate XPO associations. Nothing in this class
 * requires either link to be set. The type and reference number must both be filled before save,
 * and together they form the display text.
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
  [XafDisplayName("PreviousDocument")]
  public class AESEXPPreviousDocument : BaseObject
  {
    private RDPreviousDocumentType _Type;
    private string _ReferenceNumber;
    private AESEXPHeader _Header;
    private AESEXPGoodsShipment _GoodsShipment;

    public AESEXPPreviousDocument(Session session)
		  : base(session)
		{
    }

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    [XafDisplayName("Type")]
    [ToolTip("Previous Document Type")]
    [RuleRequiredField(DefaultContexts.Save)]
    public RDPreviousDocumentType Type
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
    /// Two independent parent links let one class serve both the header level and the shipment
    /// level. Each link pairs with its parent's collection through the association name.
    /// </summary>
    [Association("AESEXPHeader - AESEXPPreviousDocument"),Browsable(false)]
    public AESEXPHeader Header
    {
      get { return _Header; }
      set { SetPropertyValue(nameof(Header), ref _Header, value); }
    }
    [Association("AESEXPGoodsShipment - AESEXPPreviousDocument"),Browsable(false)]
    public AESEXPGoodsShipment GoodsShipment
    {
      get { return _GoodsShipment; }
      set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
    }
  }
}

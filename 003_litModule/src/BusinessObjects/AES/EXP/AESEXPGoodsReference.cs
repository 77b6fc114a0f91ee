/*
 * Refers to one declaration goods item by its number and belongs to a transport equipment entry
 * through an XPO association. The number is required on save and limited to five characters.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXP {
  [DefaultProperty("DisplayName")]
  [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  [XafDisplayName("GoodsReference")]
  public class AESEXPGoodsReference : BaseObject {
    private string _DeclarationGoodsItemNumber;
    private AESEXPTransportEquipment _TransportEquipment;

    public AESEXPGoodsReference(Session session) : base(session) { } 

    /// <summary>
    /// Adds a trailing separator, so item number 12 displays as '12 - '.
    /// </summary>
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    [XafDisplayName("DeclarationGoodsItemNumber")]
    [ToolTip("Declaration Goods Item Number")]
    [RuleRequiredField(DefaultContexts.Save)]
    [Size(5)]
    public string DeclarationGoodsItemNumber
    {
      get { return _DeclarationGoodsItemNumber; }
      set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
    }
    /// <summary>
    /// Links back to the owning equipment and is hidden from generated views. The association name
    /// must match the equipment's side.
    /// </summary>
    [Association("AESEXPTransportEquipment - AESEXPGoodsReference"),Browsable(false)]
    public AESEXPTransportEquipment TransportEquipment
    {
      get { return _TransportEquipment; }
      set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); }
    }
  }
}

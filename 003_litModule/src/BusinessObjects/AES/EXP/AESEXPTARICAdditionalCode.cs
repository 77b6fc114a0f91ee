/*
 * Links one TARIC additional code to a goods shipment item through an XPO association. Unlike the
 * national additional code entry, a missing code here only gives a warning on save. The display
 * text is the code followed by ' - '.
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
  [XafDisplayName("TARICAdditionalCode")]
  public class AESEXPTARICAdditionalCode : BaseObject { 
    private TARICAdditionalCode _Code;
    private AESEXPGoodsShipmentItem _GoodsShipmentItem;

    public AESEXPTARICAdditionalCode(Session session) : base(session) { } 

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Code,' - ')")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    [XafDisplayName("Code")]
    [ToolTip("Code")]
    [RuleRequiredField(DefaultContexts.Save, ResultType =ValidationResultType.Warning)]
    public TARICAdditionalCode Code
    {
      get { return _Code; }
      set { SetPropertyValue(nameof(Code), ref _Code, value); }
    }
    /// <summary>
    /// Parent item link, hidden from generated views. XPO pairs it with the item's end of the
    /// association by its name.
    /// </summary>
    [Association("AESEXPGoodsShipmentItem - AESEXPTARICAdditionalCode"),Browsable(false)]
    public AESEXPGoodsShipmentItem GoodsShipmentItem
    {
      get { return _GoodsShipmentItem; }
      set { SetPropertyValue(nameof(GoodsShipmentItem), ref _GoodsShipmentItem, value); }
    }
  }
}

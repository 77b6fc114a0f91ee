/*
 * Stores one seal identifier for a transport equipment entry, which holds its seals as an
 * aggregated collection. A missing identifier gives a warning rather than an error that blocks the
 * save. The identifier alone is the display text.
 */
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXP {
  [DefaultProperty("DisplayName")]
  [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  [XafDisplayName("Seal")]
  public class AESEXPSeal : BaseObject { 
    private string _Identifier;
    private AESEXPTransportEquipment _TransportEquipment;

    public AESEXPSeal(Session session) : base(session) { } 

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Identifier)")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    [XafDisplayName("Identifier")]
    [ToolTip("Identifier")]
    [RuleRequiredField(DefaultContexts.Save, ResultType =ValidationResultType.Warning)]
    [Size(20)]
    public string Identifier
    {
      get { return _Identifier; }
      set { SetPropertyValue(nameof(Identifier), ref _Identifier, value); }
    }
    /// <summary>
    /// Owning equipment, hidden from generated views.
    /// </summary>
    [Association("AESEXPTransportEquipment - AESEXPSeal"),Browsable(false)]
    public AESEXPTransportEquipment TransportEquipment
    {
      get { return _TransportEquipment; }
      set { SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value); }
    }
  }
}

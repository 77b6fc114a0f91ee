/*
 * Holds the identification of a means of transport at departure. A goods shipment owns it through
 * an XPO association. The display text is the type, number and nationality joined by ' - '. Save
 * validation requires the number and the nationality, while a missing type raises only a warning.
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
  [XafDisplayName("DepartureTransportMeans")]
  public class AESEXPDepartureTransportMeans : BaseObject
  {
    private RDTypeOfIdentificationOfMeansOfTransport _Code;
    private string _IdentificationNumber;
    private Country _Nationality;
    private AESEXPGoodsShipment _GoodsShipment;

    public AESEXPDepartureTransportMeans(Session session)
		  : base(session)
		{
    }
    
    /// <summary>
    /// Computed from the alias expression on each read rather than kept in its own field, so it
    /// follows any change to the three properties it joins.
    /// </summary>
    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Code,' - ',IdentificationNumber, ' - ',  Nationality)")]
    public string DisplayName
    {
      get { return (string)EvaluateAlias("DisplayName"); }
    }
    /// <summary>
    /// The warning result lets the object be saved without a type, unlike the two other required
    /// properties here.
    /// </summary>
    [XafDisplayName("typeOfIdentification")]
    [ToolTip("Type of identification")]
    [RuleRequiredField(DefaultContexts.Save, ResultType =ValidationResultType.Warning)]
    public RDTypeOfIdentificationOfMeansOfTransport Code
    {
      get { return _Code; }
      set { SetPropertyValue(nameof(Code), ref _Code, value); }
    }
    /// <summary>
    /// Size(35) sets the database column to 35 characters.
    /// </summary>
    [XafDisplayName("IdentificationNumber")]
    [ToolTip("Identification Number")]
    [RuleRequiredField(DefaultContexts.Save)]
    [Size(35)]
    public string IdentificationNumber
    {
      get { return _IdentificationNumber; }
      set { SetPropertyValue(nameof(IdentificationNumber), ref _IdentificationNumber, value); }
    }
    [XafDisplayName("Nationality")]
    [ToolTip("Nationality of transport means")]
    [RuleRequiredField(DefaultContexts.Save)]
    public Country Nationality
    {
      get { return _Nationality; }
      set { SetPropertyValue(nameof(Nationality), ref _Nationality, value); }
    }

    /// <summary>
    /// Browsable(false) hides the parent link from generated views. XPO pairs this end with the
    /// shipment's end of the association by matching the association name.
    /// </summary>
    [Association("AESEXPGoodsShipment - AESEXPDepartureTransportMeans"),Browsable(false)]
    public AESEXPGoodsShipment GoodsShipment
    {
      get { return _GoodsShipment; }
      set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
    }
  }
}

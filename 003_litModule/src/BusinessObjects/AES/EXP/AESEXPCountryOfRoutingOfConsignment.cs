/*
 * Stores one country on a goods shipment's routing list and keeps each entry's Seq numbered 1..n
 * without gaps within its shipment. Attaching an entry to a shipment appends it by giving it the
 * next number. Deleting an entry closes the gap among its siblings. The static Renumerate rebuilds
 * the numbering for a whole collection and saves the entries it changes.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects.AES.EXP
{
  [XafDisplayName("CountryOfRoutingOfConsignment")]
  [DefaultProperty(nameof(DisplayName))]
  [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
  public class AESEXPCountryOfRoutingOfConsignment : BaseObject, ISeq
  {
    private int _Seq;
    private Country _Country;
    private AESEXPGoodsShipment _GoodsShipment;

    public AESEXPCountryOfRoutingOfConsignment(Session session)
      : base(session)
    {
    }

    /// <summary>
    /// Numbers the siblings other than this one 1, 2, 3… in their current Seq order. For example,
    /// with Seq 1, 2, 3 and the entry at 2 deleted, the entry at 3 becomes 2. Changed siblings are
    /// only marked modified here, not saved.
    /// </summary>
    protected override void OnDeleting()
    {
      base.OnDeleting();

      if (GoodsShipment?.CountryOfRoutingOfConsignment != null)
      {
        int i = 1;
        foreach (ISeq x in GoodsShipment.CountryOfRoutingOfConsignment.Where(x => x != this).OrderBy(x => x.Seq))
        {
          if (x.Seq != i)
          {
            x.Seq = i;
          }
          i++;
        }
      }
    }

    /// <summary>
    /// Skips entries already marked deleted and saves each entry whose number changes, so the
    /// collection ends numbered 1..n in its earlier Seq order.
    /// </summary>
    internal static void Renumerate(XPCollection<AESEXPCountryOfRoutingOfConsignment> s)
    {
      int i = 1;
      foreach (AESEXPCountryOfRoutingOfConsignment x in s.Where(x => !x.IsDeleted).OrderBy(x => x.Seq))
      {
        if (x.Seq != i)
        {
          x.Seq = i;
          x.Save();
        }
        i++;
      }
    }

    /// <summary>
    /// NonCloneable stops a copied entry from carrying the source's number; the copy gets a number
    /// when it is attached to a shipment.
    /// </summary>
    [VisibleInDetailView(true)]
    [VisibleInListView(true)]
    [VisibleInLookupListView(true)]
    [ModelDefault("AllowEdit", "False")]
    [XafDisplayName("No.")]
    [ToolTip("Sequence Number")]
    [NonCloneable]
    public int Seq
    {
      get { return _Seq; }
      set { SetPropertyValue(nameof(Seq), ref _Seq, value); }
    }


    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("Country.DisplayName")]
    public string DisplayName
    {
      get
      {
        return (string)EvaluateAlias(nameof(DisplayName));
      }
    }

    [XafDisplayName("Country")]
    [ToolTip("Country of routing")]
    [RuleRequiredField(DefaultContexts.Save)]
    public Country Country
    {
      get { return _Country; }
      set
      {
        SetPropertyValue(nameof(Country), ref _Country, value);
      }
    }

    [Association("AESEXPGoodsShipment - AESEXPCountryOfRoutingOfConsignment"), Browsable(false)]
    public AESEXPGoodsShipment GoodsShipment
    {
      get { return _GoodsShipment; }
      set
      {
        SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
        // Skipped while XPO loads or saves the object, so a stored Seq is not overwritten. With
        // two live siblings, a newly attached entry gets Seq 3.
        if (!IsLoading && !IsSaving)
        {
          if (value != null)
          {
            int i = value.CountryOfRoutingOfConsignment.Where(x => !x.IsDeleted && x != this).Count() + 1;
            if (Seq != i)
            {
              Seq = i;
            }
          }
        }
      }
    }
  }
}

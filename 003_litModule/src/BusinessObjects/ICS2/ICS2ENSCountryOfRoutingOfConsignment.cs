/*
 * Holds one country in the ordered routing list of a house consignment, with a read-only sequence
 * number kept running from 1 without gaps. Linking a row to a house consignment numbers it after
 * the live rows already there. Deleting a row renumbers the remaining siblings in memory.
 * Renumerate makes the same pass over a given collection and saves each changed row. All three
 * paths skip deleted rows and follow the current Seq order.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.ICS2;

[DefaultProperty(nameof(DisplayName))]
[XafDisplayName("CountryOfRoutingOfConsignment")]
[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
public class ICS2ENSCountryOfRoutingOfConsignment : BaseObject, ISeq {
    public ICS2ENSCountryOfRoutingOfConsignment(Session session)
        : base(session) {
    }

    protected override void OnDeleting() {
        base.OnDeleting();
        // A row with no house consignment has no siblings to renumber, so the pass is skipped.
        if (HouseConsignment?.CountriesOfRoutingOfConsignment is not null)
        {
            // Now renumber so that Seq starts from 1 and contains no gaps
            int newSeqNumber = 1;
            // The row being deleted and rows already deleted are excluded, so the others close the gap.
            foreach (ISeq p in HouseConsignment.CountriesOfRoutingOfConsignment.Where(x => x != this && !x.IsDeleted).OrderBy(x => x.Seq))
            {
                if (p.Seq != newSeqNumber)
                {
                    // Siblings are changed in memory here and not saved by this method, unlike
                    // Renumerate. With Seq 1, 2, 3, 4 and row 2 deleted, rows 3 and 4 become 2 and
                    // 3.
                    p.Seq = newSeqNumber;
                }

                newSeqNumber++;
            }
        }
    }
    
    private int _Seq;
    private Country _Country;
    private ICS2ENSHouseConsignment _HouseConsignment;

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Country)")] 
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("No.")]
    [ToolTip("Sequence Number")]
    [ModelDefault("AllowEdit", "False")]
    [NonCloneable]
    [VisibleInListView(true)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(true)]
    public int Seq {
        get => _Seq;
        set => SetPropertyValue(nameof(Seq), ref _Seq, value);
    }
        
    [XafDisplayName("Country")]
    [ToolTip("Country")]
    [VisibleInListView(true)]
    [VisibleInDetailView(true)]
    [VisibleInLookupListView(true)]
    public Country Country {
        get => _Country;
        set => SetPropertyValue(nameof(Country), ref _Country, value);
    }

    [Association("ICS2F50HouseConsignment - ICS2F50CountryOfRoutingOfConsignment")]
    [Browsable(false)]
    public ICS2ENSHouseConsignment HouseConsignment {
        get { return _HouseConsignment; }
        set
        {
            SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
            // Numbering is skipped during load and save, and it counts the live siblings other
            // than this row, so a consignment with two live rows gives the new row Seq 3.
            if (!IsLoading && !IsSaving && value is not null)
            {
                int newSeq = value.CountriesOfRoutingOfConsignment.Where(x => !x.IsDeleted && x != this).Count() + 1;
                if (Seq != newSeq)
                {
                    Seq = newSeq;
                }
            }
        }
    }

    #region Renumerate
    
    public static void Renumerate(XPCollection<ICS2ENSCountryOfRoutingOfConsignment> s)
    {
        // Now renumber so that Seq starts from 1 and contains no gaps
        int newSeqNumber = 1;
        foreach (ICS2ENSCountryOfRoutingOfConsignment p in s.Where(x => 
                     !x.IsDeleted).OrderBy(x => x.Seq))
        {
            if (p.Seq != newSeqNumber)
            {
                p.Seq = newSeqNumber;
                p.Save();
            }

            newSeqNumber++;
        }
    }
    #endregion
}

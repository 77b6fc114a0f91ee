/*
 * Holds one country in the ordered routing list of an ENS header, each row carrying a sequence
 * number. The number is assigned when a row is linked to its header, by counting the live rows
 * already there. Renumerate closes gaps later by walking a collection in Seq order and saving each
 * row it changes. Seq is marked non-cloneable, so cloning a row does not copy the old number.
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

[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
[DefaultProperty(nameof(DisplayName))]
[XafDisplayName("CountriesOfRoutingOfMeansOfTransport")]
public class ICS2ENSCountriesOfRoutingOfMeansOfTransport : BaseObject, ISeq {
    public ICS2ENSCountriesOfRoutingOfMeansOfTransport(Session session)
        : base(session) {
    }
        
    private int _Seq;
    private Country _Country;
    private ICS2ENSHeader _Header;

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

    [Association("ICS2F50Header - ICS2F50CountriesOfRoutingOfMeansOfTransport")]
    [Browsable(false)]
    public ICS2ENSHeader Header {
        get => _Header;
        set {
            SetPropertyValue(nameof(Header), ref _Header, value);
            // Skipped while XPO loads or saves the object, so numbers read from the database are
            // not recomputed. It is also skipped when the row is detached from its header.
            if (!IsLoading && !IsSaving && value is not null)
            {
                // This row is excluded because the header's collection may already list it; with
                // three other live rows, the new row gets 4.
                int newSeq = value.CountriesOfRoutingOfMeansOfTransport.Where(x => !x.IsDeleted && x != this).Count() + 1;
                if (Seq != newSeq)
                {
                    Seq = newSeq;
                }
            }
        }
    }


    #region Renumerate
    
    public static void Renumerate(XPCollection<ICS2ENSCountriesOfRoutingOfMeansOfTransport> s)
    {
        // Now renumber so that Seq starts from 1 and contains no gaps
        int newSeqNumber = 1;
        // Rows are taken in their current Seq order, so relative order is kept: values 1, 3, 4
        // become 1, 2, 3, and the two rows whose number changes are saved.
        foreach (ICS2ENSCountriesOfRoutingOfMeansOfTransport p in s.Where(x => 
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

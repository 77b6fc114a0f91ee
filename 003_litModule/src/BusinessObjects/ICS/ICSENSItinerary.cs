/*
 * Stores one routing country of an ICS ENS header, shown by the country's a2Code and ordered by
 * Seq. Seq is filled automatically when the row is first attached to a header, unless a number was
 * already given.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.ICS;

namespace lit.Module.BusinessObjects.Main
{
    /// <summary>
    /// One country of routing of the declaration (ITI), in the order given by Seq.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Itinerary")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class ICSENSItinerary : BaseObject
    {
        public ICSENSItinerary(Session session) : base(session) { }

        /// <summary>
        /// Computed by the data layer from Country.a2Code; it is empty when no country is set.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("Country.a2Code")]
        public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

        int _Seq;
        [XafDisplayName("No.")]
        public int Seq
        {
            get => _Seq;
            set => SetPropertyValue(nameof(Seq), ref _Seq, value);
        }

        Country _Country;
        [XafDisplayName("Country")]
        public Country Country
        {
            get => _Country;
            set => SetPropertyValue(nameof(Country), ref _Country, value);
        }

        ICSENSHeader _Header;
        [Browsable(false)]
        [Association("ICSHeader - ICSItinerary")]
        public ICSENSHeader Header
        {
            get => _Header;
            set
            {
                SetPropertyValue(nameof(Header), ref _Header, value);
                // Only for user-side assignment, not while loading, and only while Seq is still 0,
                // so an explicit number is kept; the new number is the header's current Itinerary
                // count.
                if (!IsLoading && value != null && Seq == 0)
                    Seq = value.Itinerary.Count;
            }
        }
    }
}

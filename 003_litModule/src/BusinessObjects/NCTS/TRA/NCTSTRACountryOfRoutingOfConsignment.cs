/*
 * Keeps an ordered list of routing countries under a consignment, numbering each row 1..n in its
 * Seq field. A row gets the next number when it is attached to a consignment, the remaining
 * siblings are closed up when one is deleted, and the static Renumerate pass restores a gap-free
 * sequence over a given collection and saves the rows it changes. Seq is read-only in the UI and
 * not copied on clone, so numbering comes from these paths.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using System.Linq;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [XafDisplayName("CountryOfRoutingOfConsignment")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRACountryOfRoutingOfConsignment : BaseObject, ISeq
    {
        public NCTSTRACountryOfRoutingOfConsignment(Session session) : base(session) { }
        /// <summary>
        /// Before the row goes, renumbers the other rows of its consignment in their current Seq
        /// order; for seqs 1,2,3,4 with 2 deleted, the others become 1,2,3. Changed rows are only
        /// marked modified here, not saved.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (Consignment?.CountryOfRoutingOfConsignment != null)
            {
                var q = 1;
                foreach (ISeq x in Consignment.CountryOfRoutingOfConsignment.Where(x => x != this).OrderBy(x => x.Seq))
                {
                    if (x.Seq != q)
                    {
                        x.Seq = q;
                    }
                    q++;
                }
            }
        }
        /// <summary>
        /// Assigns 1..n to the non-deleted rows of s in Seq order and saves each row whose number
        /// changed; for seqs 1,3,4 it writes 2 and 3 to the last two rows and leaves the first
        /// untouched.
        /// </summary>
        public static void Renumerate(XPCollection<NCTSTRACountryOfRoutingOfConsignment> s)
        {
            var q = 1;
            foreach (NCTSTRACountryOfRoutingOfConsignment x in s.Where(x => !x.IsDeleted).OrderBy(x => x.Seq))
            {
                if (x.Seq != q)
                {
                    x.Seq = q;
                    x.Save();
                }
                q++;
            }
        }

        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Country)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Ordering key of the row within its consignment; read-only in the UI and excluded from
        /// cloning, so a copy takes its number from the Consignment setter.
        /// </summary>
        int _Seq;
        [XafDisplayName("No."), ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int Seq { get { return _Seq; } set { SetPropertyValue(nameof(Seq), ref _Seq, value); } }
        Country _Country;
        [XafDisplayName("Country")]
        [ToolTip("Country")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        public Country Country { get { return _Country; } set { SetPropertyValue(nameof(Country), ref _Country, value); } }

        #region Collections

        NCTSTRAConsignment _Consignment;
        [Association(@"NCTSTRAConsignment - NCTSTRACountryOfRoutingOfConsignment")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment
        {
            get { return _Consignment; }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
                // Skipped while loading or saving so stored numbers are kept, and skipped when the
                // consignment is cleared.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Counts live siblings other than this row, which the association may already
                    // have added; a consignment with three countries gives the new row 4.
                    var q = value.CountryOfRoutingOfConsignment.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    if (Seq != q)
                    {
                        Seq = q;
                    }
                }
            }
        }
        #endregion
    }
}

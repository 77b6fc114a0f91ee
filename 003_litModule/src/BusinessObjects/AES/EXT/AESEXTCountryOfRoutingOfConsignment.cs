/*
 * Defines a stored record for one country in a consignment's routing list. Each record carries a
 * 1-based sequence number. A record takes the next free number when it is attached to a
 * consignment. Deleting a record closes the gap by renumbering its remaining siblings. A static
 * helper repeats the compaction over any collection and saves each changed item.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable DX8585 // Obsolete methods should not be used
namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewAndDetailView, true, NewItemRowPosition.Top)]
    [XafDisplayName("CountryOfRoutingOfConsignment")]

    public class AESEXTCountryOfRoutingOfConsignment : BaseObject, ISeq
    {
        public AESEXTCountryOfRoutingOfConsignment(Session session) : base(session) { }

        /// <summary>
        /// The base call runs first. The loop then walks the siblings except this one in Seq order
        /// and assigns 1, 2, 3 and so on. For example, with Seqs 1, 2, 3 and record 2 deleted, the
        /// remaining 1 and 3 become 1 and 2. Only items whose number changes are assigned.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            if (Consignment?.CountryOfRoutingOfConsignment != null)
            {
                int i = 1;
                foreach (var item in Consignment.CountryOfRoutingOfConsignment.Where(x => x != this).OrderBy(x => x.Seq))
                {
                    if (item.Seq != i)
                    {
                        item.Seq = i;
                    }
                    i++;
                }
            }
        }

        /// <summary>
        /// Unlike OnDeleting, this skips items already marked deleted and saves each item it
        /// renumbers. That makes it usable on a collection outside the deleting object's own
        /// consignment.
        /// </summary>
        internal static void Renumerate(XPCollection<AESEXTCountryOfRoutingOfConsignment> s)
        {
            int i = 1;
            // Ordering by the current Seq keeps the relative order. Ties between equal Seqs follow
            // the collection order, because OrderBy is a stable sort.
            foreach (var item in s.Where(x => !x.IsDeleted).OrderBy(x => x.Seq))
            {
                if (item.Seq != i)
                {
                    item.Seq = i;
                    item.Save();
                }
                i++;
            }

        }

        /// <summary>
        /// The alias concatenates only the country reference. The cast turns a non-string result
        /// into null.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("concat(Country)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }

        /// <summary>
        /// Seq is read-only in the editors and skipped when cloning, so a copy does not reuse the
        /// original's position. The Consignment setter assigns it, and the deletion and renumbering
        /// code changes it.
        /// </summary>
        int _Seq;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int Seq
        {
            get { return _Seq; }
            set { SetPropertyValue<int>(nameof(Seq), ref _Seq, value); }
        }

        Country _Country;
        [XafDisplayName("Country")]
        [ToolTip("Country")]
        [VisibleInListView(true), VisibleInDetailView(true), VisibleInLookupListView(true)]
        public Country Country
        {
            get { return _Country; }
            set { SetPropertyValue<Country>(nameof(Country), ref _Country, value); }
        }

        AESEXTConsignment _Consignment;
        [Association("AESEXTConsignment - AESEXTCountryOfRoutingOfConsignment"), Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get { return _Consignment; }
            set {
                SetPropertyValue<AESEXTConsignment>(nameof(Consignment), ref _Consignment, value);
                // Numbering is skipped while the object is being loaded or saved, so a stored Seq
                // is never overwritten by a recount. Clearing the consignment to null leaves Seq
                // unchanged.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // The count excludes this object and any deleted siblings, whether or not XPO
                    // has already added this object to the collection. For example, two live
                    // siblings give Seq 3.
                    var s = value.CountryOfRoutingOfConsignment.Where(x => x.IsDeleted == false && x != this).Count()+1;
                    if (Seq != s)
                    {
                        Seq = s;
                    }
                }
            }
        }
    }
}

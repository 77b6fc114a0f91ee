/*
 * Defines a stored record for one border transport means, kept in a numbered list under either a
 * house consignment or a goods item. Seq gives the item's place in that list. Attaching the item
 * to a parent sets Seq to the next free number. Renumerate closes the gaps that deletions leave.
 * Missing identification fields raise save warnings rather than blocking errors. DisplayName joins
 * code, identification number and nationality for lookups.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects.ICS2 {
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("DepartureTransportMeans")]
    public class ICS2ENSPassiveBorderTransportMeans : BaseObject, ISeq {
        public ICS2ENSPassiveBorderTransportMeans(Session session) : base(session) { }
        /// <summary>
        /// Gives the live items the numbers 1..n in their current Seq order and saves only those
        /// whose number changes, e.g. Seqs 2, 5, 7 become 1, 2, 3. Deleted items are skipped and
        /// keep their old numbers. Items with equal Seqs keep their relative order in the
        /// collection, because OrderBy is stable.
        /// </summary>
        public static void Renumerate(XPCollection<ICS2ENSPassiveBorderTransportMeans> s) {
            int i = 1;
            foreach(ICS2ENSPassiveBorderTransportMeans o in s.Where(x => !x.IsDeleted).OrderBy(x => x.Seq)) {
                if (o.Seq != i) {
                    o.Seq = i;
                    // Each changed item is saved on its own, so the caller does not have to save
                    // afterwards. The new numbers still depend on how the session commits.
                    o.Save();
                }
                i++;
            }
        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Code,' - ',IdentificationNumber, ' - ',  Nationality)")]
        public string DisplayName {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }


        private int _Seq;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int Seq {
            get { return _Seq; }
            set { SetPropertyValue("Seq", ref _Seq, value); }
        }

        private string _IdentificationNumber;
        [XafDisplayName("IdentificationNumber")]
        [ToolTip("Identification Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(35)]
        public string IdentificationNumber {
            get { return _IdentificationNumber; }
            set { SetPropertyValue("IdentificationNumber", ref _IdentificationNumber, value); }
        }

        private RDTypeOfIdentificationOfMeansOfTransport _Code;
        [XafDisplayName("typeOfIdentification")]
        [ToolTip("Type of identification")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDTypeOfIdentificationOfMeansOfTransport Code {
            get { return _Code; }
            set { SetPropertyValue<RDTypeOfIdentificationOfMeansOfTransport>("Code", ref _Code, value); }
        }

        private RDTypeOfMeansOfTransport _TypeOfMeansOfTransport;
        [XafDisplayName("TypeOfMeansOfTransport")]
        [ToolTip("Type of transport means")]
        public RDTypeOfMeansOfTransport TypeOfMeansOfTransport {
            get { return _TypeOfMeansOfTransport; }
            set { SetPropertyValue<RDTypeOfMeansOfTransport>("TypeOfMeansOfTransport", ref _TypeOfMeansOfTransport, value); }
        }

        private Country _Nationality;
        [XafDisplayName("Nationality")]
        [ToolTip("Nationality of transport means")]
        [RuleRequiredField(DefaultContexts.Save, Name = "B2101", TargetCriteria = "GetDate(HouseConsignment.MasterConsignment.Header.IssueDate) > #2025-01-20# ", ResultType = ValidationResultType.Warning)]
        public Country Nationality {
            get { return _Nationality; }
            set { SetPropertyValue<Country>("Nationality", ref _Nationality, value); }
        }

        private ICS2ENSHouseConsignment _HouseConsignment;
        [Association("ICS2F50HouseConsignment - ICS2F50PassiveBorderTransportMeans")]
        [Browsable(false)]
        public ICS2ENSHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set {
                SetPropertyValue("HouseConsignment", ref _HouseConsignment, value);
                // Renumbering is skipped while the object is being loaded or saved, so stored
                // numbers are not overwritten. Clearing the parent (null) also leaves Seq
                // unchanged.
                if (!IsLoading && !IsSaving && value != null) {
                    // The item itself is left out of the count because the association may already
                    // have added it to the parent's collection. For example, a consignment that
                    // already holds two live items gives this one Seq 3.
                    int seq = value.PassiveBorderTransportMeans.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    if (this.Seq != seq) {
                        this.Seq = seq;
                    }
                }
            }
        }

        private ICS2ENSGoodsItem _GoodsItem;
        [Association("ICS2F50GoodsItem - ICS2F50PassiveBorderTransportMeans")]
        [Browsable(false)]
        public ICS2ENSGoodsItem GoodsItem {
            get { return _GoodsItem; }
            set {
                SetPropertyValue("GoodsItem", ref _GoodsItem, value);
                if (!IsLoading && !IsSaving && value != null) {
                    // Uses the same numbering as for a house consignment, but counts the goods
                    // item's list. When both parents are set, the parent assigned last decides the
                    // number.
                    int seq = value.PassiveBorderTransportMeans.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    if (this.Seq != seq) {
                        this.Seq = seq;
                    }
                }
            }
        }
    }
}

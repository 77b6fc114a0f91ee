/*
 * Persists supporting documents for a goods shipment and keeps their Seq numbers running 1..n
 * inside that shipment. Attaching a document to a shipment gives it the next free number; deleting
 * one closes the gap among the others; the static Renumerate does the same over a given collection
 * and saves each changed item. Type, ReferenceNumber and its regex rules are checked as warnings
 * on save. Three hidden bool properties feed RuleFromBoolProperty warnings, each calling
 * Validate_ReferenceNumber with its own rule id.
 */
using System;
using DevExpress.Xpo;
using System.Linq;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;

namespace lit.Module.BusinessObjects
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("SupportingDocument")]
    public class HRAIS2I1SupportingDocument : BaseObject, ISeq
    {
        public HRAIS2I1SupportingDocument(Session session) : base(session)
        {
        }
        /// <summary>
        /// Renumbers the siblings left after this one is removed, walking them in Seq order; for
        /// example, with Seqs 1, 2, 3, deleting 2 turns the last into 2. No Save is called here, so
        /// the new numbers go out with the session's commit.
        /// </summary>
        protected override void OnDeleting()
        {
            base.OnDeleting();
            // A document not attached to a shipment has no siblings to renumber.
            if (GoodsShipment?.SupportingDocument != null)
            {
                var i = 1;
                // LINQ OrderBy is stable, so siblings that share a Seq keep their collection order
                // and receive consecutive numbers.
                foreach (var item in GoodsShipment.SupportingDocument.Where(x => x != this).OrderBy(x => x.Seq))
                {
                    // Only numbers that are out of place are written, so siblings already in place
                    // are left unchanged.
                    if (item.Seq != i)
                    {
                        item.Seq = i;
                    }
                    i++;
                }
            }
        }
        /// <summary>
        /// Takes a shipment's collection, skips items already marked deleted, and numbers the rest
        /// 1..n in Seq order; for example, Seqs 1, 3, 4 become 1, 2, 3, and only the two changed
        /// items are saved.
        /// </summary>
        public static void Renumerate(XPCollection<HRAIS2I1SupportingDocument> s)
        {
            var i = 1;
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
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias(@"concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Position of the document inside its shipment, maintained by the GoodsShipment setter,
        /// OnDeleting and Renumerate.
        /// </summary>
        private int _Seq;
        [XafDisplayName("No.")]
        [ToolTip("Sequence Number")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        [ModelDefault("AllowEdit", "False")]
        [NonCloneable]
        public int Seq
        {
            get
            {
                return _Seq;
            }
            set
            {
                SetPropertyValue(nameof(Seq), ref _Seq, value);
            }
        }

        private RDSupportingDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDSupportingDocumentType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }

        private string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [RuleRegularExpression("HRAIS2I1-NP0171", DefaultContexts.Save, @"^(R51)|(R52)/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "U polju (12 03 002 000) – priložene isprave – ne smiju se koristiti SEED odobrenja tipa R51 ni R52.", Name = "NP0171", InvertResult = true)]
        [RuleRegularExpression("HRAIS2I1-NP0021-suppdoc", DefaultContexts.Save, @"^\b((40T4){1}[0-9]{11}){1}\b$", ResultType = ValidationResultType.Warning, CustomMessageTemplate = "Ako je u PE (12 03 002 000) Supporting Document.Type deklarirana šifra '40T4' tada podatak u polju Supporting document.Reference number mora biti upisano u sljedećem formatu '40T4' + OIB", TargetCriteria = "Type.Code in ('40T4')", Name = "NP0021")]
        [Size(70)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }

        private int _DocumentLineItemNumber;
        [XafDisplayName("DocumentLineItemNumber")]
        [ToolTip("Document Line Item Number")]
        public int DocumentLineItemNumber
        {
            get
            {
                return _DocumentLineItemNumber;
            }
            set
            {
                SetPropertyValue(nameof(DocumentLineItemNumber), ref _DocumentLineItemNumber, value);
            }
        }

        private string _IssuingAuthorityName;
        [XafDisplayName("IssuingAuthorityName")]
        [ToolTip("Issuing Authority Name")]
        [Size(70)]
        public string IssuingAuthorityName
        {
            get
            {
                return _IssuingAuthorityName;
            }
            set
            {
                SetPropertyValue(nameof(IssuingAuthorityName), ref _IssuingAuthorityName, value);
            }
        }

        private DateTime _DateOfValidity;
        [XafDisplayName("DateOfValidity")]
        [ToolTip("Date Of Validity")]
        public DateTime DateOfValidity
        {
            get
            {
                return _DateOfValidity;
            }
            set
            {
                SetPropertyValue(nameof(DateOfValidity), ref _DateOfValidity, value);
            }
        }

        /// <summary>
        /// RuleFromBoolProperty reports the warning when the getter returns false, and
        /// UsedProperties attaches the message to ReferenceNumber in the UI.
        /// </summary>
        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0167", DefaultContexts.Save, CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T1 tada uz nju mora biti upisano odobrenje u formatu R50/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na zastupnika (13 06 017 000) ili na posjednika skladišta PE 13 14 017 000 s razine pošiljke.", Name = "NP0167", UsedProperties = "ReferenceNumber", ResultType = ValidationResultType.Warning)]
        public bool HRAIS2_NP0167
        {
            get
            {
                return Validate_ReferenceNumber("HRAIS2_NP0167");
            }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0168", DefaultContexts.Save, CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T2 tada uz nju mora biti upisano odobrenje u formatu R53/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000).", Name = "NP0168", UsedProperties = "ReferenceNumber", ResultType = ValidationResultType.Warning)]
        public bool HRAIS2_NP0168
        {
            get
            {
                return Validate_ReferenceNumber("HRAIS2_NP0168");
            }
        }

        [Browsable(false)]
        [RuleFromBoolProperty("HRAIS2I1-NP0169", DefaultContexts.Save, CustomMessageTemplate = "Ako je u polju (12 03 002 000) upisana šifra = 40T3 tada uz nju mora biti upisano odobrenje u formatu R54/HR0CCCCC/BBBBBB/GGGG koje mora postojati i biti važeće u SEED sustavu i mora glasiti uvoznika (13 04 017 000) ili na deklaranta (13 05 017 000) ili na zastupnika (13 06 017 000).", Name = "NP0169", UsedProperties = "ReferenceNumber", ResultType = ValidationResultType.Warning)]
        public bool HRAIS2_NP0169
        {
            get
            {
                return Validate_ReferenceNumber("HRAIS2_NP0169");
            }
        }

        /// <summary>
        /// Maps a rule id to a type check: a document of any other type passes, and one of the
        /// matching type must begin with the given prefix. The patterns are anchored only at the
        /// start, so trailing text still passes, as in "R50/HR012345/123456/0001x". An id not
        /// listed in the switch returns false.
        /// </summary>
        private bool Validate_ReferenceNumber(string ruleId)
        {
            // A null Type throws NullReferenceException at Type.Code, and a null ReferenceNumber
            // makes Regex.Match throw ArgumentNullException; both land in the catch below.
            try
            {
                switch (ruleId)
                {
                    case "HRAIS2_NP0167":
                        if (Type.Code != "40T1")
                        {
                            return true;
                        }
                        return System.Text.RegularExpressions.Regex.Match(ReferenceNumber, "^R50/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0168":
                        if (Type.Code != "40T2")
                        {
                            return true;
                        }
                        return System.Text.RegularExpressions.Regex.Match(ReferenceNumber, "^R53/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    case "HRAIS2_NP0169":
                        if (Type.Code != "40T3")
                        {
                            return true;
                        }
                        return System.Text.RegularExpressions.Regex.Match(ReferenceNumber, "^R54/HR0[0-9]{5}/[0-9]{6}/[0-9]{4}").Success;
                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into false, so the save shows the rule's
                // warning instead of failing.
                Tracing.Tracer.LogError(String.Format("Validate_ReferenceNumber {0}", e));
                return false;
            }
        }

        private HRAIS2I1GoodsShipment _GoodsShipment;
        [Association("HRAIS2I1GoodsShipment - HRAIS2I1SupportingDocument")]
        [Browsable(false)]
        public HRAIS2I1GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
                // Skipped while XPO is loading or saving, so numbers read from the database are
                // not overwritten. Null detaches the document and leaves Seq unchanged.
                if (!IsLoading && !IsSaving && value != null)
                {
                    // Counts the live siblings other than this one and adds one; for example, two
                    // existing documents give this one Seq 3, whether or not the association has
                    // already added it to the collection.
                    var i = value.SupportingDocument.Where(x => !x.IsDeleted && x != this).Count() + 1;
                    if (Seq != i)
                    {
                        Seq = i;
                    }
                }
            }
        }
    }
}

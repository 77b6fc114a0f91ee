/*
 * Models one goods-shipment item of an AES ARR record as a persistent XPO object with its item
 * number, UCR reference, gross and net mass, and owned child collections of authorisations,
 * packaging and transport documents. When the user edits the UCR reference, gross mass or net mass
 * outside loading and saving, the setter also sets that field's "D.E." discrepancy flag. Choosing
 * a DiscrepancyType sets DiscrepanciesExist. Attaching the item to a shipment numbers it after the
 * shipment's other live items, and a save-time warning rule compares that number with the
 * shipment's item count.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using lit.Module.BusinessObjects.NCTS;

namespace lit.Module.BusinessObjects.AES.ARR {
    // The criteria rule runs on save and only yields a warning, so an item whose number exceeds
    // the count of items in GoodsShipment's collection can still be saved.
    [DefaultProperty("DeclarationGoodsShipmentNumber")]
    [XafDisplayName("GoodsShipmentItem")]

    #region Validations

    [RuleCriteria("AESARR-NP001-gdi", DefaultContexts.Save, "ToInt(DeclarationGoodsItemNumber) <= GoodsShipment.GoodsShipmentItem.Count()",
        CustomMessageTemplate = "PE Broj stavke robe mora biti veći od 0 i manji od ukupnog broja PE STAVKA na deklaraciji. U više različitih PE Broj stavke robe se ne smije deklarirati ista vrijednost.", ResultType = ValidationResultType.Warning, Name = "NP0001")]

    #endregion Validations

    public class AESARRGoodsShipmentItem : BaseObject {

        public AESARRGoodsShipmentItem(Session session)
            : base(session) {
        }

        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        protected override void OnDeleted() {
            base.OnDeleted();
        }
        protected override void OnDeleting() {
            base.OnDeleting();
        }

        protected override void OnSaving() {
            base.OnSaving();
        }

        #region Properties

        /// <summary>
        /// Evaluated by XPO from the criteria, so it is the item number as text: item number 3
        /// gives "3".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber)")]
        public string DisplayName {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private int _DeclarationGoodsItemNumber;
        /// <summary>
        /// Excluded from cloning, so a copied item does not carry over this number.
        /// </summary>
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [NonCloneable]
        public int DeclarationGoodsItemNumber {
            get => _DeclarationGoodsItemNumber;
            set => SetPropertyValue<int>(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value);
        }

        private string _ReferenceNumberUCR;
        [XafDisplayName("ReferenceNumberUCR")]
        [ToolTip("Reference Number UCR")]
        [Size(35)]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string ReferenceNumberUCR {
            get => _ReferenceNumberUCR;
            set {
                SetPropertyValue<string>(nameof(ReferenceNumberUCR), ref _ReferenceNumberUCR, value);
                // The guard keeps values read from the database or written during save from
                // raising the flag, so only later edits mark a discrepancy. Setting the value back
                // does not clear the flag.
                if (!IsSaving && !IsLoading) {
                    ReferenceNumberUCRDE = true;
                }
            }
        }

        private bool _ReferenceNumberUCRDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in reference number.")]
        public bool ReferenceNumberUCRDE {
            get => _ReferenceNumberUCRDE;
            set => SetPropertyValue<bool>(nameof(ReferenceNumberUCRDE), ref _ReferenceNumberUCRDE, value);
        }

        /// <summary>
        /// Aggregated children belong to this item and are deleted together with it.
        /// </summary>
        [Association("AESARRGoodsShipmentItem - AESARRAuthorisation"), Aggregated]
        public XPCollection<AESARRAuthorisation> Authorisation {
            get { return GetCollection<AESARRAuthorisation>("Authorisation"); }
        }

        private double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        public double GrossMass {
            get => _GrossMass;
            set {
                SetPropertyValue<double>(nameof(GrossMass), ref _GrossMass, value);
                // Same rule as ReferenceNumberUCR: only an edit after loading sets GrossMassDE.
                if (!IsSaving && !IsLoading) {
                    GrossMassDE = true;
                }
            }
        }

        private bool _GrossMassDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in gross mass")]
        public bool GrossMassDE {
            get => _GrossMassDE;
            set => SetPropertyValue<bool>(nameof(GrossMassDE), ref _GrossMassDE, value);
        }

        private double _NetMass;
        [XafDisplayName("NetMass")]
        [ToolTip("Netto Mass")]
        public double NetMass {
            get => _NetMass;
            set {
                SetPropertyValue<double>(nameof(NetMass), ref _NetMass, value);
                // Same rule as ReferenceNumberUCR: only an edit after loading sets NetMassDE.
                if (!IsSaving && !IsLoading) {
                    NetMassDE = true;
                }
            }
        }

        private bool _NetMassDE;
        [XafDisplayName("D.E.")]
        [ToolTip("Discrepancies exist in net mass")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public bool NetMassDE {
            get => _NetMassDE;
            set => SetPropertyValue<bool>(nameof(NetMassDE), ref _NetMassDE, value);
        }

        [Association("AESARRGoodsShipmentItem - AESARRPackaging"), Aggregated]
        public XPCollection<AESARRPackaging> Packaging {
            get { return GetCollection<AESARRPackaging>("Packaging"); }
        }

        [Association("AESARRGoodsShipmentItem - AESARRTransportDocument"), Aggregated]
        public XPCollection<AESARRTransportDocument> TransportDocument {
            get { return GetCollection<AESARRTransportDocument>("TransportDocument"); }
        }

        /// <summary>
        /// Can be set directly, and is also overwritten whenever DiscrepancyType is edited.
        /// </summary>
        private bool _DiscrepanciesExist;
        [XafDisplayName("DiscrepanciesExist")]
        [ToolTip("Discrepancies exist")]
        [DetailViewLayout(LayoutColumnPosition.Left, "BasicInformation", 0)]
        public bool DiscrepanciesExist {
            get => _DiscrepanciesExist;
            set => SetPropertyValue<bool>(nameof(DiscrepanciesExist), ref _DiscrepanciesExist, value);
        }

        private DiscrepancyType _DiscrepancyType;
        [XafDisplayName("DiscrepancyType")]
        [ToolTip("Discrepancy type")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public DiscrepancyType DiscrepancyType {
            get => _DiscrepancyType;
            set {
                SetPropertyValue<DiscrepancyType>(nameof(DiscrepancyType), ref _DiscrepancyType, value);
                if (!IsLoading && !IsSaving) {
                    // The zero enum value counts as no discrepancy. For example, type 2 gives true
                    // and type 0 gives false.
                    DiscrepanciesExist = value != 0;
                }
            }
        }

        /// <summary>
        /// Computed by the alias criteria: 0 gives a blank, 1 gives '-', 2 gives '+', 3 gives '≠',
        /// and any other value gives '?'. Convert.ToString turns a null result into an empty
        /// string.
        /// </summary>
        [VisibleInListView(true)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("D.T.F.")]
        [ToolTip("Discrepancy type flag\n + unexpected \n - missing \n ≠ different")]
        [PersistentAlias("iif(DiscrepancyType=0, ' ', DiscrepancyType=1, '-',DiscrepancyType=2, '+',DiscrepancyType=3, '≠', '?')")]
        public string DiscrepancyTypeFlag {
            get { return Convert.ToString(EvaluateAlias("DiscrepancyTypeFlag")); }
        }
        #endregion Properties

        #region BackReferences
        /// <summary>
        /// Many side of the shipment's GoodsShipmentItem collection. The validation rule and the
        /// numbering below both read the shipment's items through this reference.
        /// </summary>
        private AESARRGoodsShipment _GoodsShipment;

        [Browsable(false)]
        [Association("AESARRGoodsShipment - AESARRGoodsShipmentItem")]
        public AESARRGoodsShipment GoodsShipment {
            get => _GoodsShipment;
            set {
                SetPropertyValue<AESARRGoodsShipment>(nameof(GoodsShipment), ref _GoodsShipment, value);
                if (!IsLoading && !IsSaving && value != null) {
                    // Counts the shipment's items that are not deleted and are not this item,
                    // which may already sit in the collection, then adds one. For example, with
                    // three items of which one is deleted, the count is 2 and the new number is 3.
                    // Clearing the reference to null leaves the number unchanged.
                    DeclarationGoodsItemNumber = value.GoodsShipmentItem.Where(x => !x.IsDeleted && x != this).Count() + 1;
                }
            }
        }
        #endregion BackReferences
    }
}

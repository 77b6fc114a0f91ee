/*
 * Holds one persistent customs reference record (MRN, package count, gross mass, declaration goods
 * item number and a final/partial flag) that belongs to an AESMANManifestItem through a two-way
 * association. When the ManifestItem link is set from code or the UI, the setter gives the record
 * a sequence number one past its live siblings. DisplayName joins that number with the MRN through
 * a persistent alias. The lifecycle overrides only call the base class.
 */
using System;
using System.Linq;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Security.Strategy;


namespace lit.Module.BusinessObjects.AES.MAN {
    [DefaultProperty("DeclarationGoodsShipmentNumber")]
    [XafDisplayName("CustomsData")]
    public class AESMANCustomsData : BaseObject {
        public AESMANCustomsData(Session session) : base(session) { }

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



        #region PersistentAlias

        /// <summary>
        /// XPO evaluates the alias expression on read, so there is no backing field and no setter.
        /// For example, SequenceNumber 2 gives "2 " followed by the MRN. It is hidden from list and
        /// detail views.
        /// </summary>
        [PersistentAlias("concat(SequenceNumber,' ',MRN)"), VisibleInListView(false), VisibleInDetailView(false)]
        public string DisplayName {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// NonCloneable keeps a cloned record from copying the number. The ManifestItem setter
        /// assigns it when the record is attached to a parent.
        /// </summary>
        int _SequenceNumber;
        [XafDisplayName("SequenceNumber")]
        [ToolTip("Sequence Number")]
        [NonCloneable()]
        public int SequenceNumber {
            get { return _SequenceNumber; }
            set { SetPropertyValue(nameof(SequenceNumber), ref _SequenceNumber, value); }
        }

        /// <summary>
        /// Save is rejected while this is empty. Size(18) limits the stored column to 18
        /// characters.
        /// </summary>
        string _MRN;
        [XafDisplayName("MRN")]
        [ToolTip("Movement reference number (MRN)")]
        [DetailViewLayout(LayoutColumnPosition.Right, "ReferenceNumbers")]
        [Index(2)]
        [Size(18)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string MRN {
            get { return _MRN; }
            set { SetPropertyValue(nameof(MRN), ref _MRN, value); }
        }


        bool _FinalOrPartialShipmentFlag;
        [XafDisplayName("FinalOrPartialShipmentFlag")]
        [ToolTip("Final or partial shipment flag (Checked if final, unchecked if partial )")]
        public bool FinalOrPartialShipmentFlag {
            get { return _FinalOrPartialShipmentFlag; }
            set { SetPropertyValue(nameof(FinalOrPartialShipmentFlag), ref _FinalOrPartialShipmentFlag, value); }
        }

        int _NumberOfPackages;
        [XafDisplayName("NumberOfPackages")]
        [ToolTip("Number of packages")]
        [Index(1)]
        public int NumberOfPackages {
            get { return _NumberOfPackages; }
            set { SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value); }
        }

        /// <summary>
        /// The display format shows up to six decimals, while the edit mask allows three.
        /// </summary>
        double _GrossMass;
        [XafDisplayName("GrossMass")]
        [ToolTip("Gross Mass")]
        [ModelDefault("DisplayFormat", "#,#.######"), ModelDefault("EditMask", "n3")]
        public double GrossMass {
            get { return _GrossMass; }
            set { SetPropertyValue(nameof(GrossMass), ref _GrossMass, value); }
        }

        int _DeclarationGoodsItemNumber;
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration goods item number")]
        public int DeclarationGoodsItemNumber {
            get { return _DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(DeclarationGoodsItemNumber), ref _DeclarationGoodsItemNumber, value); }
        }

        /// <summary>
        /// This side of the two-way association with AESMANManifestItem.CustomsData is hidden from
        /// generated editors.
        /// </summary>
        AESMANManifestItem _ManifestItem;
        [Association("AESMANManifestItem - AESMANCustomsData")]
        [Browsable(false)]
        public AESMANManifestItem ManifestItem {
            get { return _ManifestItem; }
            set {
                SetPropertyValue(nameof(ManifestItem), ref _ManifestItem, value);
                // The check is skipped while loading or saving so that numbers read from the
                // database are not recomputed. A null parent leaves the current number unchanged.
                if(!IsLoading && !IsSaving && value != null) { 
                    // Numbers the item one past the highest number among its live siblings on the
                    // manifest item, e.g. siblings 1 and 3 give 4. Deleted rows and this object are
                    // left out, so reassigning the same parent keeps the number stable. Deleting a
                    // middle row does not renumber the rest, so gaps can appear.
                    SequenceNumber = value.CustomsData.Where(x => !x.IsDeleted && x != this).Select(x => x.SequenceNumber).DefaultIfEmpty(0).Max() + 1;
                }
            }
        }
        #endregion Properties
    }
}

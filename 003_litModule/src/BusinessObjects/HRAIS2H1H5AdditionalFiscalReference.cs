/*
 * Holds one additional fiscal reference of a declaration as an XPO persistent object: a role taken
 * from a reference list and a VAT identification number, attached either to a goods shipment or to
 * one of its items. Validation runs on save. The class-level rule and the three pattern rules on
 * the number report warnings, while the two required-field rules use the default result type. The
 * role code picks which pattern rule applies, so changing the role changes the format the number
 * is checked against.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Editors;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Utils.Extensions;
using DevExpress.ExpressApp;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// NP0018 passes only while the item link is null, so a reference attached to a shipment item
    /// is flagged and one attached to the shipment itself is not.
    /// </summary>
    [XafDisplayName("AdditionalFiscalReference")]
    [DefaultProperty("DisplayName")]

    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]

    [RuleCriteria("HRAIS2H1H5-NP0018-addfisref", DefaultContexts.Save,
     "IsNull(HRAIS2H1H5GoodsShipmentItem)",
     Name = "NP0018",
    CustomMessageTemplate = "PE ADDITIONAL FISCAL REFERENCE popunjava se na razini pošiljke",
     ResultType = ValidationResultType.Warning)]

    public class HRAIS2H1H5AdditionalFiscalReference : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        /// <summary>
        /// XPO creates and loads instances through this session constructor.
        /// </summary>
        public HRAIS2H1H5AdditionalFiscalReference(Session session)
            : base(session)
        {
        }

        #region persistent properties
        /// <summary>
        /// Read-only and computed: EvaluateAlias evaluates the concat expression in
        /// PersistentAlias, so the value is built from Role and VATIdentificationNumber and has no
        /// column of its own. DefaultProperty makes it the object's caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Role,' - ',VATIdentificationNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
        private RDAdditionalFiscalReferencesRole _Role;
        [XafDisplayName("Role")]
        [ToolTip("Role")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(3)]
        public RDAdditionalFiscalReferencesRole Role
        {
            get
            {
                return _Role;
            }
            set
            {
                // SetPropertyValue stores the value and raises the change notification that XPO
                // and the views depend on; assigning the field directly would skip that.
                SetPropertyValue(nameof(Role), ref _Role, value);
            }
        }

        private string _VATIdentificationNumber;
        /// <summary>
        /// Role.Code in each TargetCriteria decides which of the three pattern rules checks an
        /// object. For FR5 the number must be IM plus 10 digits, so "IM0123456789" passes and
        /// "IM012345678" fails. For FR7 it must be HR plus 11 digits, so "HR01234567890" passes.
        /// For FR1 to FR4 it may be 1 to 14 letters or digits with no inner space, so "DE123456789"
        /// passes and "DE 123" fails. Every pattern allows leading and trailing whitespace, and
        /// none of the three targets any other role code.
        /// </summary>
        [XafDisplayName("VATIdentificationNumber")]
        [ToolTip("VAT Identification Number")]
        [RuleRequiredField(DefaultContexts.Save)]

        //Role - FR5 - u formatu IM + n10 (npr.IM4524584563)
        [RuleRegularExpression("HRAIS2H1H5-NP0019-addfisref-VATId", DefaultContexts.Save,
        @"^\s*\b((IM){1}[0-9]{10}){1}\b\s*$",
        Name = "NP0019",
        CustomMessageTemplate = "Ako je u PE ADDITIONAL FISCAL REFERENCE ROLE deklarirana šifra FR5 tada vrijednost PE ADDITIONAL FISCAL REFERENCE VAT IDENTIFICATION NUMBER uz tu šifru mora biti u formatu IM + n10 (npr.IM4524584563) i biti validan u VAT IOSS sustavu na datum provjere.",
        TargetCriteria = "Role.Code in ('FR5')",
        ResultType = ValidationResultType.Warning)]
        //Role - FR7 - HR + OIB
        [RuleRegularExpression("HRAIS2H1H5-NP0020-addfisref-VATId", DefaultContexts.Save,
        @"^\s*\b((HR){1}[0-9]{11}){1}\b\s*$",
        Name = "NP0020",
        CustomMessageTemplate = "Ako je u PE ADDITIONAL FISCAL REFERENCE ROLE deklarirana šifra FR7 tada vrijednost PE ADDITIONAL FISCAL REFERENCE VAT IDENTIFICATION NUMBER uz tu šifru mora biti u formatu HR + OIB i validan sustavu obračunskog PDV - a i glasiti na PE IMPORTER IDENTIFICATION NUMBER.",
        TargetCriteria = "Role.Code in ('FR7')",
        ResultType = ValidationResultType.Warning)]
        //Role-FR1, FR2, FR3, FR4 - an 14
        [RuleRegularExpression("HRAIS2H1H5-NP0023-addfisref-VATId", DefaultContexts.Save,
        @"^\s*\b([0-9a-zA-Z]{1,14}){1}\b\s*$",
        Name = "NP0023",
        CustomMessageTemplate = "Ako je u PE 1316031 Dodatna porezna oznaka - Uloga, deklarirana oznaka 'FR1, FR2, FR3, ili FR4 onda u PE 1316034 mora biti upisan VATID u formatu an..14 i biti ispravan u VIES sustavu.",
        TargetCriteria = "Role.Code in ('FR1','FR2','FR3','FR4')",
        ResultType = ValidationResultType.Warning)]

        [Size(17)]
        public string VATIdentificationNumber
        {
            get
            {
                return _VATIdentificationNumber;
            }
            set
            {
                SetPropertyValue(nameof(VATIdentificationNumber), ref _VATIdentificationNumber, value);
            }
        }

        #endregion

        #region Associations
        /// <summary>
        /// XPO pairs this reference with the other end of the relation by the association name, so
        /// both ends must carry exactly the same string. Browsable(false) keeps both owner links
        /// out of property editors.
        /// </summary>
        HRAIS2H1H5GoodsShipment _GoodsShipment;
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5AdditionalFiscalReference")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get
            {
                return _GoodsShipment;
            }
            set
            {
                SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value);
            }
        }

        /// <summary>
        /// NP0018 tests the property name HRAIS2H1H5GoodsShipmentItem, not this field name, so
        /// renaming the property breaks that rule's criterion.
        /// </summary>
        HRAIS2H1H5GoodsShipmentItem _GoodsShipmentItem;
        [Association("HRAIS2H1H5GoodsShipmentItem - HRAIS2H1H5AdditionalFiscalReference")]
        [Browsable(false)]
        public HRAIS2H1H5GoodsShipmentItem HRAIS2H1H5GoodsShipmentItem
        {
            get
            {
                return _GoodsShipmentItem;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }

        #endregion
        }
}

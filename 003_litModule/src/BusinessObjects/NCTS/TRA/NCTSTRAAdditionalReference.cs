/*
 * Holds one additional reference, made of a reference-data code and a free reference number,
 * attached to a consignment, house consignment or consignment item. The reference number has two
 * save-time checks: a class-level E1104 length rule and a property-level pattern rule. Both report
 * warnings only, so neither blocks the save on its own. DisplayName joins the code and the number
 * through a criteria alias and is the default caption.
 */
namespace lit.Module.BusinessObjects.NCTS.TRA {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;


    // For more information on how to update Business Objects and their persistent data, refer to the following help topics:
    // https://docs.devexpress.com/eXpressAppFramework/113452/data-manipulation-and-business-logic/business-objects
    // https://docs.devexpress.com/eXpressAppFramework/113711/data-manipulation-and-business-logic/built-in-validation
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("AdditionalReference")]
    [RuleCriteria("NCTSTRA-E1104-AdditionalReference-ReferenceNumber-an35", DefaultContexts.Save
        , "Len(ReferenceNumber) < 36", ResultType = ValidationResultType.Warning
        , Name = "E1104", CustomMessageTemplate = "Referentna oznaka je duža od 35 znakova.", UsedProperties = nameof(ReferenceNumber))]
    public class NCTSTRAAdditionalReference : BaseObject {

        public NCTSTRAAdditionalReference(Session session) : base(session) {
        }

        #region Fields
        private RDAdditionalReference _Code;
        private string _ReferenceNumber;
        private NCTSTRAConsignment _Consignment;
        private NCTSTRAHouseConsignment _HouseConsignment;
        private NCTSTRAConsignmentItem _ConsignmentItem;

        #endregion

        /// <summary>
        /// The alias is evaluated on read from the current Code and ReferenceNumber, with ' - '
        /// between them, so it needs no column of its own.
        /// </summary>
        [PersistentAlias("concat(Code,' - ',ReferenceNumber)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        /// <summary>
        /// The code of an additional reference
        /// </summary>
        [XafDisplayName(nameof(Code))]
        [ToolTip("Additional Reference Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalReference Code {
            // A missing code is flagged on save only as a warning.
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// The class-level E1104 rule passes while Len(ReferenceNumber) is below 36. For example, a
        /// 35-character number passes, and a 36-character one raises the warning even though the
        /// Size(70) column can store it. The pattern asks for a first character outside the Unicode
        /// separator category Z. If anything follows it, the last character must also be outside
        /// that category.
        /// </summary>
        [XafDisplayName(nameof(ReferenceNumber))]
        [ToolTip("Reference number")]
        [RuleRegularExpression("NCTSTRA-AddRef", DefaultContexts.Save, @"\P{Z}(.*\P{Z})?", Name = "AlphaNumeric_MAX70_NoSpaces"
        , CustomMessageTemplate = "Podatak u polju mora biti upisan bez praznih mjesta", ResultType = ValidationResultType.Warning)]
        [Size(70)]
        public string ReferenceNumber {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        /// <summary>
        /// The three owner links are separate associations whose names must match the collections
        /// on the owning classes. They are hidden from generic views, and nothing in this class
        /// limits how many of them are set at once.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRAAdditionalReference")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        [Association("NCTSTRAHouseConsignment - NCTSTRAAdditionalReference")]
        [Browsable(false)]
        public NCTSTRAHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        [Association("NCTSTRAConsignmentItem - NCTSTRAAdditionalReference")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }

    }

}

/*
 * Stores one supporting document for a consignment, house consignment or consignment item: a
 * document type, a reference number, a line item number and a complement of information. Type and
 * reference number are required on save, but only as warnings. The class-level E1104 rule warns
 * when the reference number passes 35 characters. DisplayName joins type and reference number
 * through a criteria alias and acts as the caption. The line item number and the complement stay
 * hidden from every generated view.
 */
namespace lit.Module.BusinessObjects.NCTS.TRA {
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System;
    using System.ComponentModel;


    // For more information on how to update Business Objects and their persistent data, refer to the following help topics:
    // https://docs.devexpress.com/eXpressAppFramework/113452/data-manipulation-and-business-logic/business-objects
    // https://docs.devexpress.com/eXpressAppFramework/113711/data-manipulation-and-business-logic/built-in-validation
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("SupportingDocument")]
    [RuleCriteria("NCTSTRA-E1104-SupportingDocument-ReferenceNumber-an35", DefaultContexts.Save
        , "Len(ReferenceNumber) < 36", ResultType = ValidationResultType.Warning
        , Name = "E1104", CustomMessageTemplate = "Referentna oznaka je duža od 35 znakova.", UsedProperties = nameof(ReferenceNumber))]
    public class NCTSTRASupportingDocument : BaseObject {

        public NCTSTRASupportingDocument(Session session) : base(session) {
        }

        #region Fields
        private RDSupportingDocumentType _Type;
        private string _ReferenceNumber;
        private int _DocumentLineItemNumber;
        private string _ComplementOfInformation;
        private NCTSTRAConsignment _Consignment;
        private NCTSTRAHouseConsignment _HouseConsignment;
        private NCTSTRAConsignmentItem _ConsignmentItem;
        #endregion

        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            // Evaluated on read from the current Type and ReferenceNumber, with ' - ' between
            // them. It is hidden from list and detail views.
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        /// <summary>
        /// Document type
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDSupportingDocumentType Type {
            // A missing type is flagged on save only as a warning, so the document can still be
            // saved without one.
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }
        /// <summary>
        /// Document reference number
        /// A maximum length of 35 characters
        /// A minimum length of 4 characters shall be valid - when documenting a not existing reference number.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(70)]
        public string ReferenceNumber {
            // Only the upper length is checked, by the class-level rule: Len below 36 passes, so
            // 35 characters save cleanly and 36 raise the warning. The Size(70) column would still
            // store up to 70. An empty value also triggers the required-field warning.
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }



        /// <summary>
        /// Document line item number
        /// A maximum of 99
        /// </summary>
        [XafDisplayName(nameof(DocumentLineItemNumber))]
        [ToolTip("Document line item number")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public int DocumentLineItemNumber {
            // Hidden from list, detail and lookup views, so users cannot edit it in generated
            // screens. No validation attribute is attached, and a new document starts at 0.
            get { return _DocumentLineItemNumber; }
            set { SetPropertyValue(nameof(DocumentLineItemNumber), ref _DocumentLineItemNumber, value); }
        }
        /// <summary>
        /// Complement of information
        /// A maximum length of 35 characters
        /// </summary>
        [XafDisplayName(nameof(ComplementOfInformation))]
        [ToolTip("Complement of information")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [Size(35)]
        public string ComplementOfInformation {
            // Hidden from all three view kinds. Size(35) sets the column length to 35 characters.
            get { return _ComplementOfInformation; }
            set { SetPropertyValue(nameof(ComplementOfInformation), ref _ComplementOfInformation, value); }
        }


        /// <summary>
        /// Each owner link is its own named association and must match the collection on the owning
        /// class. All three are hidden from generic views, and nothing here requires exactly one to
        /// be set.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRASupportingDocument")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        [Association("NCTSTRAHouseConsignment - NCTSTRASupportingDocument")]
        [Browsable(false)]
        public NCTSTRAHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        [Association("NCTSTRAConsignmentItem - NCTSTRASupportingDocument")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }

    }

}

/*
 * Stores one transport document for a consignment, house consignment or consignment item, holding
 * a reference-data type and a reference number. Both values are required on save as warnings. The
 * class-level E1104 rule warns when the reference number exceeds 35 characters, while the column
 * allows 70. DisplayName combines type and reference number through a criteria alias and is the
 * default caption. List views edit inline and add new rows at the bottom.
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
    [XafDisplayName("TransportDocument")]
    [RuleCriteria("NCTSTRA-E1104-TransportDocument-ReferenceNumber-an35", DefaultContexts.Save
        , "Len(ReferenceNumber) < 36", ResultType = ValidationResultType.Warning
        , Name = "E1104", CustomMessageTemplate = "Referentna oznaka je duža od 35 znakova.", UsedProperties = nameof(ReferenceNumber))]
    public class NCTSTRATransportDocument : BaseObject {

        public NCTSTRATransportDocument(Session session) : base(session) {
        }

        #region Fields
        private RDTransportDocumentType _Type;
        private string _ReferenceNumber;
        private NCTSTRAConsignment _Consignment;
        private NCTSTRAHouseConsignment _HouseConsignment;
        private NCTSTRAConsignmentItem _ConsignmentItem;
        #endregion

        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName {
            // Computed on each read from the current Type and ReferenceNumber, with ' - ' between
            // them, and hidden from list and detail views.
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }

        /// <summary>
        /// Document type
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDTransportDocumentType Type {
            // A missing type produces a save-time warning, not an error.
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
            // The class-level rule checks Len(ReferenceNumber) < 36: a 35-character number passes
            // and a 36-character one warns, though Size(70) would store it. An empty number
            // triggers the required-field warning instead.
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        /// <summary>
        /// The three owner links are separate named associations whose names must match the
        /// collections on the owning classes. They are hidden from generic views, and none of them
        /// is required here.
        /// </summary>
        [Association("NCTSTRAConsignment - NCTSTRATransportDocument")]
        [Browsable(false)]
        public NCTSTRAConsignment Consignment {
            get { return _Consignment; }
            set { SetPropertyValue(nameof(Consignment), ref _Consignment, value); }
        }
        [Association("NCTSTRAHouseConsignment - NCTSTRATransportDocument")]
        [Browsable(false)]
        public NCTSTRAHouseConsignment HouseConsignment {
            get { return _HouseConsignment; }
            set { SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value); }
        }
        [Association("NCTSTRAConsignmentItem - NCTSTRATransportDocument")]
        [Browsable(false)]
        public NCTSTRAConsignmentItem ConsignmentItem {
            get { return _ConsignmentItem; }
            set { SetPropertyValue(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }

    }

}

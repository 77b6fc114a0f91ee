/*
 * Records one previous document for a goods shipment as a document type plus a reference number of
 * up to 70 characters. Both values are checked on save with warnings, and DisplayName combines
 * them for captions.
 */
namespace lit.Module.BusinessObjects
{
    using System;
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("PreviousDocument")]
  
    public class HRAIS2H1H5PreviousDocument : BaseObject
    {
        public HRAIS2H1H5PreviousDocument(Session session)
            : base(session) { }

        /// <summary>
        /// For example, type X with number 123 is shown as "X - 123". The value is evaluated from
        /// the alias and is not stored.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private RDPreviousDocumentType _Type;
        /// <summary>
        /// Type references a code-list object. An empty value gives a save warning.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDPreviousDocumentType Type
        {
            get { return this._Type; }
            set { SetPropertyValue(nameof(this.Type), ref this._Type, value); }
        }

        private string _ReferenceNumber;
        /// <summary>
        /// Size(70) sets the column length. An empty number gives a save warning.
        /// </summary>
        [Size(70)]
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ReferenceNumber
        {
            get { return this._ReferenceNumber; }
            set { SetPropertyValue(nameof(this.ReferenceNumber), ref this._ReferenceNumber, value); }
        }

        //NOTE: Relationships

        //1:N GoodsShipment (N)
        private HRAIS2H1H5GoodsShipment _GoodsShipment;
        /// <summary>
        /// Pairs with the shipment's collection through the identical association name.
        /// Browsable(false) hides the reference from the UI.
        /// </summary>
        [Association("HRAIS2H1H5GoodsShipment - HRAIS2H1H5PreviousDocument")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5GoodsShipment GoodsShipment
        {
            get { return this._GoodsShipment; }
            set { SetPropertyValue(nameof(this.GoodsShipment), ref this._GoodsShipment, value); }
        }
    }
}

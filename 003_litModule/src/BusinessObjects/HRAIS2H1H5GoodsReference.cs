/*
 * Stores one declaration goods item number that a piece of transport equipment refers to. Each
 * reference hangs from one equipment record through an aggregated association, so it is deleted
 * along with that equipment.
 */
namespace lit.Module.BusinessObjects
{
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;

    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("GoodsReference")]
 
    public class HRAIS2H1H5GoodsReference : BaseObject
    {
        public HRAIS2H1H5GoodsReference(Session session)
            : base(session) { }

        /// <summary>
        /// Used as the caption through DefaultProperty. A number such as 00003 is shown as "00003 -
        /// ".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(DeclarationGoodsItemNumber,' - ')")]
        public string DisplayName
        {
            get { return (string)this.EvaluateAlias(); }
        }

        private string _DeclarationGoodsItemNumber;
        /// <summary>
        /// Size(5) limits the column to five characters. An empty value raises a save warning, not
        /// a blocking error.
        /// </summary>
        [Size(5)]
        [XafDisplayName("DeclarationGoodsItemNumber")]
        [ToolTip("Declaration Goods Item Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string DeclarationGoodsItemNumber
        {
            get { return this._DeclarationGoodsItemNumber; }
            set { SetPropertyValue(nameof(this.DeclarationGoodsItemNumber), ref this._DeclarationGoodsItemNumber, value); }
        }

        //NOTE: Relationships

        //1:N HRAIS2H1H5TransportEquipment - HRAIS2H1H5GoodsReference (N)
        private HRAIS2H1H5TransportEquipment _TransportEquipment;
        /// <summary>
        /// Pairs with the aggregated GoodsReference collection on the equipment through the
        /// identical association name. Browsable(false) keeps the reference out of the UI.
        /// </summary>
        [Association("HRAIS2H1H5TransportEquipment - HRAIS2H1H5GoodsReference")]
        [System.ComponentModel.Browsable(false)]
        public HRAIS2H1H5TransportEquipment TransportEquipment
        {
            get { return this._TransportEquipment; }
            set { SetPropertyValue(nameof(this.TransportEquipment), ref this._TransportEquipment, value); }
        }
    }
}

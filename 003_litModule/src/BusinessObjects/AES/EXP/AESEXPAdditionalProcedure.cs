/*
 * Stores one additional procedure chosen for an export goods shipment item, as a persistent XPO
 * record owned by that item through a one-to-many association. The required Procedure reference
 * drives both the validation on save and the computed DisplayName used in lookups and captions.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
namespace lit.Module.BusinessObjects.AES.EXP
{
    /// <summary>
    /// DisplayName serves as the caption, and the list options allow editing directly in the grid
    /// with the new-item row at the bottom.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [XafDisplayName("AdditionalProcedure")]
    [DefaultListViewOptions(true, NewItemRowPosition.Bottom)]
    public class AESEXPAdditionalProcedure : BaseObject
    {
        //Fields
        RDAdditionalProcedure _Procedure;
        AESEXPGoodsShipmentItem _GoodsShipmentItem;

        #region constructor
        public AESEXPAdditionalProcedure(Session session) : base(session) { }
        #endregion

        #region Common
        [VisibleInListView(false)]
        [PersistentAlias("concat(Procedure)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        [XafDisplayName("AdditionalProcedure")]
        [ToolTip("Additional Procedure")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAdditionalProcedure Procedure
        {
            get { return _Procedure; }
            set { SetPropertyValue(nameof(Procedure), ref _Procedure, value); }
        }
        #endregion

        #region Association
        /// <summary>
        /// Hidden from the UI; XPO pairs this reference with the parent's collection by this exact
        /// association name, so both ends must use the same text.
        /// </summary>
        [Association("AESEXPGoodsShipmentItem - AESEXPAdditionalProcedure")]
        [Browsable(false)]
        public AESEXPGoodsShipmentItem AESEXPGoodsShipmentItem
        {
            get { return _GoodsShipmentItem; }
            set { SetPropertyValue(nameof(AESEXPGoodsShipmentItem), ref _GoodsShipmentItem, value); }
        }
        #endregion
    }
}

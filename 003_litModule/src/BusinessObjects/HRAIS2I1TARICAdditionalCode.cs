/*
 * Persists one TARIC additional code as an XPO object. Two separate associations attach it to a
 * goods shipment item, an authorisation commodity code, or both. Unlike the national code, a
 * missing code only produces a validation warning. DisplayName supplies the caption shown for the
 * object.
 */
namespace lit.Module.BusinessObjects 
{
    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.DC;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;
    using DevExpress.Xpo;
    using System.ComponentModel;

    /// <summary>
    /// Edited directly in the parent's list, with the new-item row at the bottom and no detail
    /// pane.
    /// </summary>
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TARICAdditionalCode")]
    public class HRAIS2I1TARICAdditionalCode : BaseObject 
    {
        public HRAIS2I1TARICAdditionalCode(Session session) : base(session) 
        {
        }

        private TARICAdditionalCode _Code;
        /// <summary>
        /// With ResultType Warning, an empty code is still reported during save validation. Because
        /// it is a warning and not an error result, it does not fail the save.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public TARICAdditionalCode Code 
        {
            get 
            {
                return _Code;
            }
            set 
            {
                // SetPropertyValue records the change for XPO and raises the notification that
                // bound editors listen to.
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }
        /// <summary>
        /// Not stored; EvaluateAlias computes the concat expression over the current Code on each
        /// read.
        /// </summary>
        [PersistentAlias("concat(Code,' - ')")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string DisplayName 
        {
            get 
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Owner link to a goods shipment item; it is hidden, so it is filled through the
        /// association rather than in a view.
        /// </summary>
        HRAIS2I1GoodsShipmentItem _GoodsShipmentItem;
        [Association(@"HRAIS2I1GoodsShipmentItem - HRAIS2I1TARICAdditionalCode"), Browsable(false)]
        public HRAIS2I1GoodsShipmentItem HRAIS2I1GoodsShipmentItem 
        {
            get 
            {
                return _GoodsShipmentItem;
            }
            set 
            {
                SetPropertyValue(nameof(HRAIS2I1GoodsShipmentItem), ref _GoodsShipmentItem, value);
            }
        }

        /// <summary>
        /// Independent owner link to an authorisation commodity code. Nothing in this class keeps
        /// it exclusive of the goods item link.
        /// </summary>
        HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode;
        [Association(@"HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode - HRAIS2I1TARICAdditionalCode"), Browsable(false)]
        public HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode 
        {
            get 
            {
                return _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode;
            }
            set 
            {
                SetPropertyValue(nameof(HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode), ref _HRAIS2I1AuthorisationBasedOnDeclarationCommodityCode, value);
            }
        }
    }
}

/*
 * Defines a stored record for one dangerous-goods entry, holding the UN code it refers to and the
 * goods item it belongs to. DisplayName reads the UNNumber reference through a persistent alias
 * and turns it into text. Saving with no UNNumber raises a validation warning only, so the save
 * still goes ahead.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo.DB;
using System.ComponentModel;
using DevExpress.ExpressApp;
using System;

namespace lit.Module.BusinessObjects.ICS2 {
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("DangerousGoods")]
    public class ICS2ENSDangerousGoods : BaseObject {
        public ICS2ENSDangerousGoods(Session session) : base(session) { }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("UNNumber")]
        public string DisplayName {
            // Convert.ToString turns a null alias result into an empty string rather than null,
            // and turns a referenced code object into its own text form.
            get { return Convert.ToString(EvaluateAlias("DisplayName")); }
        }

        private RDUnDangerousGoodsCode _UNNumber;
        [XafDisplayName("UNNumber")]
        [ToolTip("UN Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDUnDangerousGoodsCode UNNumber {
            get { return _UNNumber; }
            set { SetPropertyValue<RDUnDangerousGoodsCode>("UNNumber", ref _UNNumber, value); }
        }

        private ICS2ENSGoodsItem _GoodsItem;
        /// <summary>
        /// XPO pairs the two ends of a one-to-many link by this exact association name, so renaming
        /// it on one side alone breaks the link.
        /// </summary>
        [Association("ICS2F50GoodsItem - ICS2F50DangerousGoods")]
        [Browsable(false)]
        public ICS2ENSGoodsItem GoodsItem {
            get { return _GoodsItem; }
            set { SetPropertyValue("GoodsItem", ref _GoodsItem, value); }
        }

    }
}

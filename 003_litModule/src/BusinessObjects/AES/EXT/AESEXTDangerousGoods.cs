/*
 * Defines a stored record for one dangerous-goods entry of a consignment item. It holds a required
 * UN-number reference and one hidden association to the item. Its caption is the UN-number
 * reference converted to text.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable DX8585 // Obsolete methods should not be used
namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewAndDetailView, true, NewItemRowPosition.Top)]
    [XafDisplayName("DangerousGoods")]
    public class AESEXTDangerousGoods : BaseObject // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://supportcenter.devexpress.com/ticket/details/e1864).
    {
        public AESEXTDangerousGoods(Session session) : base(session) { }

        /// <summary>
        /// Convert.ToString turns a null alias result into an empty string, so this caption is
        /// never null, unlike the siblings that use an "as string" cast.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), PersistentAlias("UNNumber")]
        public string DisplayName
        {
            get
            {
                return Convert.ToString(EvaluateAlias("DisplayName"));
            }
        }

        /// <summary>
        /// The UN number is a reference-data object. The save rule with Error severity blocks
        /// committing the entry while it is null.
        /// </summary>
        RDUnDangerousGoodsCode _UNNumber;
        [XafDisplayName("UNNumber")]
        [ToolTip("UN Number")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        public RDUnDangerousGoodsCode UNNumber
        {
            get { return _UNNumber; }
            set { SetPropertyValue<RDUnDangerousGoodsCode>(nameof(UNNumber), ref _UNNumber, value); }
        }

        /// <summary>
        /// This is the only parent link: these entries attach to consignment items, not to
        /// consignments. The association name must match the item's collection.
        /// </summary>
        AESEXTConsignmentItem _ConsignmentItem;
        [Association("AESEXTConsignmentItem - AESEXTDangerousGoods"), Browsable(false)]
        public AESEXTConsignmentItem ConsignmentItem
        {
            get { return _ConsignmentItem; }
            set { SetPropertyValue<AESEXTConsignmentItem>(nameof(ConsignmentItem), ref _ConsignmentItem, value); }
        }
    }

}

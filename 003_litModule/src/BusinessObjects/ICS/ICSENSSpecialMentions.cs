/*
 * Persistent record attaching one RDAdditionalInformationIdCommon code to an ICSENSGoodsItem,
 * which owns these through the named association. The code reference is the only user data and
 * also serves as the record's caption.
 */
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects.ICS
{
    [DefaultListViewOptions(masterDetailMode: DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, allowLinkUnlink: true, newItemRowPosition: DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [DefaultProperty(name: nameof(DisplayName))]
    [XafDisplayName(_name: "SpecialMentions")]
    public class ICSENSSpecialMentions : BaseObject
    {
        public ICSENSSpecialMentions(Session session) : base(session) { }

        [VisibleInListView(isVisible:false)]
        [VisibleInDetailView(isVisible:false)]
        [PersistentAlias(expression: "Code")]
        public string DisplayName
        {
            // The alias yields the referenced code object rather than a string, so ToString
            // converts it. With no code set, the result is null rather than an exception.
            get => EvaluateAlias(aliasName: nameof(DisplayName))?.ToString();
        }
    
        RDAdditionalInformationIdCommon _Code;
        [ToolTip(_text: "AdditionalInformation Code")]
        [XafDisplayName(_name: "Code")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAdditionalInformationIdCommon Code
        {
            get => _Code;
            set => SetPropertyValue(name: nameof(Code), ref _Code, value);
        }

        ICSENSGoodsItem _GoodsItem;
        /// <summary>
        /// Hidden from the UI, so the owning goods item is not chosen on this record's own views.
        /// </summary>
        [Browsable(false)]
        [Association("ICSGoodsItem - ICSSpecialMentions")]
        public ICSENSGoodsItem GoodsItem
        {
            get => _GoodsItem;
            set => SetPropertyValue(name: nameof(GoodsItem), ref _GoodsItem, value);
        }
    }
}

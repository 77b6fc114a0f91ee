/*
 * Persistent XPO record that links one CustomsOffice to an ICSENSHeader, which holds a collection
 * of these through the named association. Its caption is read from the linked office rather than
 * stored on the record.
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
    /// <summary>
    /// In list views these rows are edited inline without a detail pane, can be linked to or
    /// unlinked from an existing header, and new rows appear at the bottom.
    /// </summary>
    [DefaultListViewOptions(masterDetailMode: DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, allowLinkUnlink: true, newItemRowPosition: DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [DefaultProperty(name: nameof(DisplayName))]
    [XafDisplayName(_name: "CustomsOfficeOfSubsequentEntry")]
    public class ICSENSCustomsOfficeOfSubsequentEntry : BaseObject
    {
        public ICSENSCustomsOfficeOfSubsequentEntry(Session session) : base(session) { }
    
        [VisibleInListView(isVisible: false)]
        [VisibleInDetailView(isVisible: false)]
        [PersistentAlias(expression: "CustomsOffice.DisplayName")]
        public string DisplayName
        {
            // The value is evaluated through the persistent alias on each read, so it follows the
            // linked office and is null when no office is set.
            get => (string)(EvaluateAlias(aliasName: nameof(DisplayName)));
        }
    
        CustomsOffice _CustomsOffice;
        [ToolTip(_text: "Customs Office")]
        [XafDisplayName(_name: "CustomsOffice")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOffice
        {
            get => _CustomsOffice;
            set => SetPropertyValue(name: nameof(CustomsOffice), ref _CustomsOffice, value);
        }
    
    
        ICSENSHeader _Header;
        [Browsable(false)]
        [Association("ICSHeader - ICSCustomsOfficeOfSubsequentEntry")]
        public ICSENSHeader Header
        {
            get => _Header;
            set => SetPropertyValue(name: nameof(Header), ref _Header, value);
        }
    }
}

/*
 * Holds one customs office of exit declared for a transit header, reached through a single
 * association to the header. The CustomsOffice reference is required on save at warning level, and
 * the object's caption is taken from the office's own display name.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [XafDisplayName("CustomsOfficeOfTransitDeclared")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRACustomsOfficeOfExitForTransitDeclared : BaseObject
    {
        public NCTSTRACustomsOfficeOfExitForTransitDeclared(Session session) : base(session) { }

        /// <summary>
        /// Follows the CustomsOffice reference, so a row without an office has no caption.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("CustomsOffice.DisplayName")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        CustomsOffice _CustomsOffice;
        [XafDisplayName("CustomsOffice"), ToolTip("CustomsOffice")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public CustomsOffice CustomsOffice { get { return _CustomsOffice; } set { SetPropertyValue(nameof(CustomsOffice), ref _CustomsOffice, value); } }

        #region Collections

        /// <summary>
        /// Set by the header's collection through the named association; hidden from the UI.
        /// </summary>
        NCTSTRAHeader _Header;
        [Association(@"NCTSTRAHeader - NCTSTRACustomsOfficeOfExitForTransitDeclared")]
        [Browsable(false)]
        public NCTSTRAHeader Header { get { return _Header; } set { SetPropertyValue(nameof(Header), ref _Header, value); } }

        #endregion
    }
}

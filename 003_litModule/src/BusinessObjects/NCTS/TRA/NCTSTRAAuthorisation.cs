/*
 * Stores one authorisation entry of a transit declaration header: an authorisation type code and
 * its reference number, plus a hidden flag. Type and ReferenceNumber are both checked as required
 * on save at warning level, and the object reaches its header through a single association
 * reference.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    [XafDisplayName("Authorisation")]
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class NCTSTRAAuthorisation : BaseObject
    {
        public NCTSTRAAuthorisation(Session session) : base(session) { }

        /// <summary>
        /// Caption built as Type, a dash, then ReferenceNumber; used as the default property in
        /// lookups.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Index values place Type before ReferenceNumber in generated views.
        /// </summary>
        RDAuthorisationType _Type;
        [XafDisplayName("Type"), ToolTip("Type")]
        [Index(0), RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDAuthorisationType Type { get { return _Type; } set { SetPropertyValue(nameof(Type), ref _Type, value); } }

        /// <summary>
        /// Stored with a column limit of 35 characters.
        /// </summary>
        string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber"), ToolTip("Reference Number")]
        [Size(35)]
        [Index(1), RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string ReferenceNumber { get { return _ReferenceNumber; } set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); } }

        /// <summary>
        /// Kept out of the UI but persisted with the row, so it is set only from code.
        /// </summary>
        bool _PropagateToItems;
        [XafDisplayName("PropagateToItems"), ToolTip("Propagate To Items")]
        [Browsable(false)]
        public bool PropagateToItems { get { return _PropagateToItems; } set { SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value); } }

        #region Collections

        /// <summary>
        /// Back-reference filled when the authorisation is added to its header's collection.
        /// </summary>
        NCTSTRAHeader _Header;
        [Association(@"NCTSTRAHeader - NCTSTRAAuthorisation")]
        [Browsable(false)]
        public NCTSTRAHeader Header { get { return _Header; } set { SetPropertyValue(nameof(Header), ref _Header, value); } }

        #endregion
    }
}

/*
 * Persistent receptacle identifier owned by a PRE master consignment; list views edit it inline
 * with a new-item row at the bottom and display it by its Identifier.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2.PRE
{
    [XafDisplayName("Receptacle")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class ICS2PREReceptacle : BaseObject { // ICS2PREReceptacle
        public ICS2PREReceptacle(Session session)
            : base(session)
        {
        }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("Identifier")]
        public string DisplayName => (string)(EvaluateAlias("DisplayName"));

        /// <summary>
        /// Up to 35 characters; an empty value gives a warning-level validation result on save
        /// rather than an error.
        /// </summary>
        private string _Identifier;
        [XafDisplayName("Identifier")]
        [ToolTip("Identifier")]

        [Size(35)]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public string Identifier
        {
            get { return _Identifier; }
            set { SetPropertyValue("Identifier", ref _Identifier, value); }
        }
        /// <summary>
        /// Back reference whose association name must match the receptacle collection on
        /// ICS2PREMasterConsignment; it is hidden from the UI because the owning side sets it.
        /// </summary>
        private ICS2PREMasterConsignment _Consignment;
        [Association("ICS2PREMasterConsignment - ICS2PREReceptacle")]
        [Browsable(false)]
        public ICS2PREMasterConsignment Consignment
        {
            get { return _Consignment; }
            set { SetPropertyValue<ICS2PREMasterConsignment>("Consignment", ref _Consignment, value); }
        }
    }
}

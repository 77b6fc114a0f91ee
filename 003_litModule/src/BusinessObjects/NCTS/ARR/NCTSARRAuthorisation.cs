/*
 * Defines a persisted authorisation record attached to an arrival header through the
 * "NCTSARRHeader - NCTSARRAuthorisation" association. It holds a type, a reference number of up to
 * 35 characters and a holding party. Type, ReferenceNumber and HolderOfTheAuthorisation must be
 * set before a save succeeds. A class-level rule compares the holder's EORI with the header's
 * trader at destination, but it only warns. Each setter goes through XPO's SetPropertyValue, so
 * edits mark the object modified and raise change notifications, and the record's caption is
 * computed from its type and reference number.
 */
using System;
using DevExpress.ExpressApp;
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using Raverus.FiskalizacijaDEV.Raverus.FiskalizacijaDEV.Helper;
using DevExpress.Utils.Drawing;

namespace lit.Module.BusinessObjects.NCTS.ARR
{
    /// <summary>
    /// The NR0020 check runs on save only for objects whose Header.SimplifiedProcedure is true.
    /// Because null values are not skipped, a missing holder or trader is still evaluated. A
    /// mismatch is reported as a warning on ReferenceNumber and HolderOfTheAuthorisation rather
    /// than blocking the save.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Authorisation")]
    [RuleCriteria("NCTSARR-NR0020-hd", DefaultContexts.Save, "HolderOfTheAuthorisation.EORI == Header.TraderAtDestination.EORI", Name = "NR0020", CustomMessageTemplate = "Deklarirano odobrenje ne glasi na gospodarstvenika na odredištu.", UsedProperties = "ReferenceNumber, HolderOfTheAuthorisation", TargetCriteria = "Header.SimplifiedProcedure", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
    public class NCTSARRAuthorisation : BaseObject
    {
        public NCTSARRAuthorisation(Session session)
            : base(session) { }


        /// <summary>
        /// Caption used by DefaultProperty. EvaluateAlias evaluates the concat expression against
        /// the current Type and ReferenceNumber, so it needs no stored column of its own and is
        /// hidden from both list and detail views.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        private RDAuthorisationType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [Index(0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDAuthorisationType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue<RDAuthorisationType>(nameof(Type), ref _Type, value);
            }
        }

        private string _ReferenceNumber;
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("Reference Number")]
        [Size(35)]
        [Index(1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
            }
        }

        private Party _HolderOfTheAuthorisation;
        [XafDisplayName("HolderOfTheAuthorisation")]
        [ToolTip("Holder Of The Authorisation")]
        [Index(2)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Party HolderOfTheAuthorisation
        {
            get
            {
                return _HolderOfTheAuthorisation;
            }
            set
            {
                SetPropertyValue<Party>(nameof(HolderOfTheAuthorisation), ref _HolderOfTheAuthorisation, value);
            }
        }

        private bool _PropagateToItems;
        [XafDisplayName("PropagateToItems")]
        [ToolTip("Propagate To Items")]
        [Browsable(false)]
        public bool PropagateToItems
        {
            get
            {
                return _PropagateToItems;
            }
            set
            {
                SetPropertyValue(nameof(PropagateToItems), ref _PropagateToItems, value);
            }
        }

        /// <summary>
        /// Owning header. XPO pairs this reference with the header's collection of the same
        /// association name, so assigning it also places the record in that collection.
        /// </summary>
        private NCTSARRHeader _Header;
        [Association("NCTSARRHeader - NCTSARRAuthorisation"), Browsable(false)]
        public NCTSARRHeader Header
        {
            get
            {
                return _Header;
            }
            set
            {
                SetPropertyValue<NCTSARRHeader>(nameof(Header), ref _Header, value);
            }
        }
    }
}

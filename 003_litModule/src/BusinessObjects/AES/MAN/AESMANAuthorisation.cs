/*
 * Defines one authorisation record attached to a customs header, with a required type, a required
 * reference number and a required holder party, plus a hidden flag and a hidden link to the owning
 * header. Each setter goes through XPO's SetPropertyValue, which stores the new value and raises
 * change notification so the object is marked as modified. The computed DisplayName joins Type and
 * ReferenceNumber and is the default property, so it is what lookups and captions show for a
 * record.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.AES.MAN
{
    [XafDisplayName("Authorisation")]
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    public class AESMANAuthorisation : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://documentation.devexpress.com/eXpressAppFramework/CustomDocument112701.aspx).
        public AESMANAuthorisation(Session session) : base(session) { }

        RDAuthorisationType _Type;

        string _ReferenceNumber;

        Party _HolderOfTheAuthorisation;

        bool _PropagateToItems;

        AESMANHeader _Header;

        /// <summary>
        /// A save-context required-field rule, so validation stops a save while Type is null.
        /// </summary>
        [XafDisplayName("Type"),
        ToolTip("Type"),
       Index(0), RuleRequiredField(DefaultContexts.Save)]
        public RDAuthorisationType Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue<RDAuthorisationType>("Type", ref _Type, value);
            }
        }

        /// <summary>
        /// Size(35) limits the stored column to 35 characters, and the value must be present on
        /// save.
        /// </summary>
        [XafDisplayName("ReferenceNumber"),
        ToolTip("Reference Number"),
        Index(1), Size(35), RuleRequiredField(DefaultContexts.Save)]
        public string ReferenceNumber
        {
            get
            {
                return _ReferenceNumber;
            }
            set
            {
                SetPropertyValue<string>("ReferenceNumber", ref _ReferenceNumber, value);
            }
        }

        [XafDisplayName("HolderOfTheAuthorisation"),
        ToolTip("Holder Of The Authorisation"),
        Index(2), RuleRequiredField(DefaultContexts.Save)]
        public Party HolderOfTheAuthorisation
        {
            get
            {
                return _HolderOfTheAuthorisation;
            }
            set
            {
                SetPropertyValue<Party>("HolderOfTheAuthorisation", ref _HolderOfTheAuthorisation, value);
            }
        }

        /// <summary>
        /// Browsable(false) keeps it out of generated views, so it can only be changed from code.
        /// </summary>
        [XafDisplayName("PropagateToItems"),
        ToolTip("Propagate To Items"),
        Browsable(false)]
        public bool PropagateToItems
        {
            get
            {
                return _PropagateToItems;
            }
            set
            {
                SetPropertyValue<bool>("PropagateToItems", ref _PropagateToItems, value);
            }
        }

        /// <summary>
        /// One end of a named XPO association; XPO pairs it with the collection end that uses the
        /// same association name.
        /// </summary>
        [Association("AESMANHeader - AESMANAuthorisation"), Browsable(false)]
        public AESMANHeader Header
        {
            get
            {
                return _Header;
            }
            set
            {
                SetPropertyValue<AESMANHeader>("Header", ref _Header, value);
            }
        }

        /// <summary>
        /// Not stored as its own column: XPO evaluates the alias expression, which joins Type and
        /// ReferenceNumber with ' - ', and the same expression can also be used in filters and
        /// sorting.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false)]
        [PersistentAlias("concat(Type, ' - ', ReferenceNumber)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }
    }

}

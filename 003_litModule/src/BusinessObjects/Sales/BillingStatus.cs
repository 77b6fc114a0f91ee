using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Utils;
using DevExpress.Xpo.DB.Helpers;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Metadata.Helpers;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects.Sales {
    /// <summary>
    /// Statuses are supposed to carry the "whereabouts" info for the represented object (for example, Intrastat) via additional fields that carry 
    /// "important" hints and keys that can be used in the automation scenarios. 
    /// </summary>
    [NavigationItem(false)]
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("Billing Status")]
    public class BillingStatus : BaseObject {
        public BillingStatus(Session session)
            : base(session) {
            // This constructor is used when an object is loaded from a persistent storage.
            // Do not place any code here. 
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        ///  A display friendly name of the status.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(false), PersistentAlias("Iif(StatusAbbreviation = 'R', 'P', StatusAbbreviation = 'I', 'R', StatusAbbreviation)")]
        public string DisplayName {
            get {
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Read-only in the UI; statuses are written by code, not by users.
        /// </summary>
        private DocumentClass _DocumentClass;
        /// <summary>
        /// To detemine if status is different lifecycle for the same document, should group this statuses by DocumentClass
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public DocumentClass DocumentClass {
            get { return _DocumentClass; }
            set { SetPropertyValue(nameof(DocumentClass), ref _DocumentClass, value); }
        }

        private string _DocumentReferenceNumber;
        [ModelDefault("AllowEdit", "False")]
        public string DocumentReferenceNumber {
            get { return _DocumentReferenceNumber; }
            set { SetPropertyValue(nameof(DocumentReferenceNumber), ref _DocumentReferenceNumber, value); }
        }

        /// <summary>
        /// Holds the document's Oid rather than a reference, so the status is not bound to one
        /// document class and needs DocumentClass to resolve it.
        /// </summary>
        private Guid _DocumentOid;
        /// <summary>
        /// First part of the connection to the document.
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public Guid DocumentOid {
            get { return _DocumentOid; }
            set { SetPropertyValue(nameof(DocumentOid), ref _DocumentOid, value); }
        }

        private bool _FromExternalApplication;
        /// <summary>
        /// Signals that item is imported from the external application (so all incoming and outgoing will be under external application)
        /// </summary>
        [ModelDefault("AllowEdit", "False"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public bool FromExternalApplication {
            get { return _FromExternalApplication; }
            set { SetPropertyValue(nameof(FromExternalApplication), ref _FromExternalApplication, value); }
        }

        private string _ExternalApplicationName;
        /// <summary>
        /// Name of the source of integration. 
        /// </summary>
        [ModelDefault("AllowEdit", "False"), VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        public string ExternalApplicationName {
            get { return _ExternalApplicationName; }
            set { SetPropertyValue(nameof(ExternalApplicationName), ref _ExternalApplicationName, value); }
        }

        private string _StatusAbbreviation;
        /// <summary>
        /// Status lifecycle abbreviation. << check the comments for the list of statuses. 
        /// One status can be combined with the other to create the precise state or action that needs to be carried out, set, or escalated based on the automation.
        /// Another advantage to this business object is that systems, agents and user actions that are performing actions can be recognized. 
        /// 
        /// Statuses are to be created from the links table by its bussines term.
        /// [X]FromExternalApplication = False - implies that when you run the automation that goes over Status object you will look for the status Abbreviation:
        /// (P)REPARED, (R)eceived, (A)pproved, Re(V)ised, Re(J)ected, (S)cheduled, (C)ommited, (E)rror Commit, (O)perated or (F)ailsed.
        ///  
        ///  Set FromExternalApplication = True and ExternalApplicationName = 'Fina2' to sinalize thet anly Imported state is applicable.
        ///   * Imported                (*I)
        /// </summary>
        [ModelDefault("AllowEdit", "False")]
        public string StatusAbbreviation {
            get { return _StatusAbbreviation; }
            set { SetPropertyValue(nameof(StatusAbbreviation), ref _StatusAbbreviation, value); }
        }

        private DateTime _StatusTime;
        /// <summary>
        /// Time of the status set.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:G}"), ModelDefault("EditMask", "G"), ModelDefault("AllowEdit", "False")]
        public DateTime StatusTime {
            get { return _StatusTime; }
            set { SetPropertyValue(nameof(StatusTime), ref _StatusTime, value); }
        }



        /// <summary>
        /// The constructor is private, so this class cannot be created from outside.
        /// </summary>
        public class Fields {
            Fields() {
            }
        }
    }
}

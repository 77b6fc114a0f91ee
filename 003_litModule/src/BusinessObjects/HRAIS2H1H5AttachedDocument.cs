/*
 * Keeps one document attached to a declaration header: a required document type, an optional
 * description, a MIME type string, and the file itself. The file is held in an aggregated FileData
 * object, and a separate byte array is hidden from every view. Unlike the other declaration parts
 * in these files, it links to the header rather than to a shipment, and that link is not hidden
 * from the UI.
 */
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    [XafDisplayName("AttachedDocument")]
    [DefaultProperty("DisplayName")]
    public class HRAIS2H1H5AttachedDocument : BaseObject
    { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (http://documentation.devexpress.com/#Xaf/CustomDocument3146).
        public HRAIS2H1H5AttachedDocument(Session session)
            : base(session)
        {
        }

        #region persistent properties
        /// <summary>
        /// Computed from Type and Description by the alias expression and not stored;
        /// DefaultProperty makes it the caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias(nameof(DisplayName)); }
        }
        private RDDocumentTypeCommon _Type;
        [XafDisplayName("Type")]
        [ToolTip("Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(4)]
        public RDDocumentTypeCommon Type
        {
            get
            {
                return _Type;
            }
            set
            {
                SetPropertyValue(nameof(Type), ref _Type, value);
            }
        }

        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [ModelDefault("RowCount", "2")]
        [Size(512)]
        public string Description
        {
            get
            {
                return _Description;
            }
            set
            {
                SetPropertyValue(nameof(Description), ref _Description, value);
            }
        }

        /// <summary>
        /// PredefinedValues offers the semicolon-separated MIME types as choices in the editor.
        /// Nothing in this class fills FileType from Document or checks the two against each other.
        /// </summary>
        private string _FileType;
        [XafDisplayName("FileType")]
        [ToolTip("FileType")]
        [ModelDefault("PredefinedValues", "application/pdf;image/gif;image/jpeg")]
        [Size(200)]
        public string FileType
        {
            get
            {
                return _FileType;
            }
            set
            {
                SetPropertyValue(nameof(FileType), ref _FileType, value);
            }
        }


        /// <summary>
        /// Hidden from list, detail and lookup views, so only code can set or read it.
        /// </summary>
        private byte[] _DocumentImage;
        [XafDisplayName("DocumentImage")]
        [ToolTip("DocumentImage")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public byte[] DocumentImage
        {
            get
            {
                return _DocumentImage;
            }
            set
            {
                SetPropertyValue(nameof(DocumentImage), ref _DocumentImage, value);
            }
        }
        /// <summary>
        /// Aggregated makes the FileData part of this object, so it is saved and deleted along with
        /// it. The file dialog offers the PDF and image patterns first and all files second.
        /// ExpandObjectMembers.Never keeps FileData's members from appearing as separate columns.
        /// </summary>
        FileData document;
        [Aggregated, FileTypeFilter("DocumentFiles", 1, "*.pdf", "*.gif", "*.jpeg", "*.jpg"), FileTypeFilter("AllFiles", 2, "*.*"), ExpandObjectMembers(ExpandObjectMembers.Never)]

        public FileData Document
        {
            get
            {
                return document;
            }
            set
            {
                SetPropertyValue<FileData>(nameof(Document), ref document, value);
            }
        }

        #endregion

        #region Associations
        /// <summary>
        /// This association has no Browsable(false), so the header can be picked in the UI. XPO
        /// pairs it with the header side by the association name.
        /// </summary>
        HRAIS2H1H5Header _HRAIS2H1H5;
        [Association("HRAIS2H1H5Header - HRAIS2H1H5AttachedDocument")]
        public HRAIS2H1H5Header HRAIS2H1H5Header
        {
            get
            {
                return _HRAIS2H1H5;
            }
            set
            {
                SetPropertyValue(nameof(HRAIS2H1H5Header), ref _HRAIS2H1H5, value);
            }
        }
        #endregion
    }
}

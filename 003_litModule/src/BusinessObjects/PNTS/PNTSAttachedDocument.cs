/*
 * Stores one document attached to a PNTS header as a persistent XPO record. Each record holds a
 * document type, a description, a file type, raw bytes and an uploaded file. It links to its
 * PNTSHeader through a two-way association. Its caption is not stored; an alias builds it from
 * Type and Description.
 */
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.BaseImpl.PermissionPolicy;
using DevExpress.ExpressApp;
using DevExpress.Xpo.Metadata;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.PNTS
{
    /// <summary>
    /// Makes DisplayName the object's default caption, so lookups and references show the combined
    /// type and description.
    /// </summary>
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("AttachedDocument")]
    public class PNTSAttachedDocument : BaseObject
    {
        public PNTSAttachedDocument(Session session)
            : base(session)
        {
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',Description)")]
        public string DisplayName
        {
            // EvaluateAlias computes the PersistentAlias expression on each read, so the caption
            // follows later changes to Type and Description.
            get { return (string)(EvaluateAlias(nameof(DisplayName))); }
        }

        RDDocumentTypeCommon _Type;
        /// <summary>
        /// The required-field rule stops a save while Type is null.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(4)]
        public RDDocumentTypeCommon Type
        {
            get => _Type;
            set => SetPropertyValue(nameof(Type), ref _Type, value);
        }

        string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get => _Description;
            set => SetPropertyValue(nameof(Description), ref _Description, value);
        }

        string _FileType;
        [XafDisplayName("FileType")]
        [ToolTip("FileType")]
        [ModelDefault("PredefinedValues", "application/pdf;image/gif;image/jpeg")]
        [Size(200)]
        public string FileType
        {
            get => _FileType;
            set => SetPropertyValue(nameof(FileType), ref _FileType, value);
        }

        /// <summary>
        /// Hidden from every view, so only code reads or writes these bytes.
        /// </summary>
        byte[] _DocumentImage;
        [XafDisplayName("DocumentImage")]
        [ToolTip("DocumentImage")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public byte[] DocumentImage
        {
            get => _DocumentImage;
            set => SetPropertyValue(nameof(DocumentImage), ref _DocumentImage, value);
        }

        FileData document;
        /// <summary>
        /// Aggregated makes this record own the FileData, so the file is deleted with it. The file
        /// picker offers PDF and BMP first, then any file.
        /// </summary>
        [Aggregated]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [FileTypeFilter("DocumentFiles", 1, "*.pdf", "*.bmp")]
        [FileTypeFilter("AllFiles", 2, "*.*")]
        public FileData Document
        {
            get => document;
            set
            {
                SetPropertyValue(nameof(Document), ref document, value);
            }
        }

        PNTSHeader _PNTSHeader;
        /// <summary>
        /// Setting this reference also places the record in the header's collection of the same
        /// association.
        /// </summary>
        [Association("PNTSHeader - PNTSAttachedDocument")]
        public PNTSHeader PNTSHeader
        {
            get => _PNTSHeader;
            set => SetPropertyValue(nameof(PNTSHeader), ref _PNTSHeader, value);
        }
    }
}

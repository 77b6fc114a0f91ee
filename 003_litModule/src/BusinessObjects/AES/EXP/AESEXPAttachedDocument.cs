/*
 * Stores one document attached to an AESEXPHeader, holding a required document type, a free-text
 * description, a MIME-type string and the uploaded file, all persisted through XPO. DisplayName
 * joins Type and Description and serves as the object's default caption. The file itself lives in
 * an aggregated FileData, and a separate raw byte array is kept hidden from every view. Each
 * setter goes through SetPropertyValue, so XPO records the change for the next save.
 */
using DevExpress.Xpo;
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects.AES.EXP
{
    [DefaultProperty(nameof(DisplayName))]
    [XafDisplayName("AttachedDocument")]
    public class AESEXPAttachedDocument : BaseObject
    {
        public AESEXPAttachedDocument(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Nothing is stored for this value; reading it evaluates the PersistentAlias expression,
        /// which joins Type and Description with " - ".
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',Description)")]
        public string DisplayName => ((string)(EvaluateAlias(nameof(DisplayName))));



        private RDDocumentTypeCommon _Type;
        /// <summary>
        /// Saving fails validation while Type is unset.
        /// </summary>
        [XafDisplayName("Type")]
        [ToolTip("Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(4)]
        public RDDocumentTypeCommon Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }


        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        private string _FileType;
        /// <summary>
        /// The predefined MIME types are only suggestions in the editor; the stored text can be any
        /// value up to 200 characters, and nothing here compares it with Document's file.
        /// </summary>
        [XafDisplayName("FileType")]
        [ToolTip("FileType")]
        [ModelDefault("PredefinedValues", "application/pdf;image/gif;image/jpeg")]
        [Size(200)]
        public string FileType
        {
            get { return _FileType; }
            set { SetPropertyValue(nameof(FileType), ref _FileType, value); }
        }

        /// <summary>
        /// The raw bytes are kept apart from Document and hidden from list, detail and lookup
        /// views, so users can't edit them through those views.
        /// </summary>
        private byte[] _DocumentImage;
        [XafDisplayName("DocumentImage")]
        [ToolTip("DocumentImage")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public byte[] DocumentImage
        {
            get { return _DocumentImage; }
            set { SetPropertyValue(nameof(DocumentImage), ref _DocumentImage, value); }
        }



        private FileData document;
        /// <summary>
        /// Aggregated makes this record own the FileData, so deleting the attachment removes its
        /// file as well; the file dialog offers PDF and image files first, then all files.
        /// </summary>
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [FileTypeFilter("DocumentFiles", 1, "*.pdf", "*.gif", "*.jpeg", "*.jpg")]
        [FileTypeFilter("AllFiles", 2, "*.*")]
        public FileData Document
        {
            get { return document; }
            set
            {
                SetPropertyValue(nameof(Document), ref document, value);
            }
        }


        private AESEXPHeader _Header;
        /// <summary>
        /// The association name must match the one on AESEXPHeader's collection; setting Header
        /// adds this record to that header's attached documents.
        /// </summary>
        [Association("AESEXPHeader - AESEXPAttachedDocument")]
        public AESEXPHeader Header
        {
            get { return _Header; }
            set { SetPropertyValue(nameof(Header), ref _Header, value); }
        }


    }
    
}

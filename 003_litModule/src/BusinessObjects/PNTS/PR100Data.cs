/*
 * Holds a non-persistent PR100 payload: a context, a hidden description, an LRN of up to 22
 * characters, an MRN of up to 18, a count of available documents and two lists. One list holds
 * requested documents and the other holds key/value additional data. Each requested document
 * carries a type, a name, a description, its own key/value list, a file type and an attached file.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class PR100Data : PNTSData
    {
        public string Context { get; set; }
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string Description { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
        /// <summary>
        /// These are plain auto-properties, so both lists stay null until assigned, unlike the
        /// lazily created lists in other payload classes.
        /// </summary>
        public BindingList<RequestedDocumentsData> RequestedDocuments { get; set; }
        public BindingList<IETSAdditionalData> AdditionalData { get; set; }
        public int DocumentsAvailable { get; set; }
    }
    [DomainComponent]
    public class IETSAdditionalData
    {
        /// <summary>
        /// The only constructor takes the key and the value together.
        /// </summary>
        public IETSAdditionalData(string key, string value)
        {
            Key = key;
            Value = value;
        }
        public string Key { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// FileAttachment marks File as the file that XAF's file attachment actions work on for this
    /// row.
    /// </summary>
    [DomainComponent]
    [FileAttachment(nameof(File))]
    public class RequestedDocumentsData
    {
        /// <summary>
        /// Every field is set from the constructor, and the class declares no parameterless
        /// constructor.
        /// </summary>
        public RequestedDocumentsData(RDDocumentTypeCommon type, string name, string description, BindingList<IETSAdditionalData> additionalData, string fileType, FileData file)
        {
            Type = type;
            Name = name;
            Description = description;
            AdditionalData = additionalData;
            File = file;
            FileType = fileType;
        }

        [ToolTip("Document Type")]
        [XafDisplayName("Type")]
        public RDDocumentTypeCommon Type { get; set; }

        [ToolTip("Name of document")]
        [XafDisplayName("Name")]
        public string Name { get; set; }

        [ToolTip("Description of document")]
        [XafDisplayName("Description")]
        public string Description { get; set; }

        public BindingList<IETSAdditionalData> AdditionalData { get; set; }


        [ToolTip("Type of file")]
        [XafDisplayName("FileType")]
        public string FileType { get; set; }
        public FileData File { get; set; }
    }
}

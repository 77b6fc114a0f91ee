/*
 * Declares non-persistent message data classes for AES message exchange: an IE556 rejection with
 * its functional errors, a PR100 document request with attached and requested documents, and
 * outgoing GS001 payloads carrying a URI, hash and header dictionary. AESData is the common root,
 * holding a Guid key field and the message sender. AESEXPData, AESARRData, AESMANData, AESEXTData
 * and AESREEData each add a declaration property typed to their own header, hidden from list,
 * detail and property grids. None of the classes holds logic beyond constructors that copy their
 * arguments into properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Data.Filtering;
using System.Xml.Serialization;
using lit.Module.BusinessObjects.AES.EXP;
using lit.Module.BusinessObjects.AES.MAN;
using lit.Module.BusinessObjects.AES.EXT;
using lit.Module.BusinessObjects.AES.ARR;
using lit.Module.BusinessObjects.AES.REE;


namespace lit.Module.BusinessObjects.AES
{
    //BSstream consuming from AES

    #region IE556
    [DomainComponent]
    public class AESIE556Data : AESData
    {        
        /// <summary>
        /// Left null until a caller assigns a list; nothing here creates it.
        /// </summary>
        public IList<AESFunctionalErrorData> FunctionalError { get; set; }
        public DateTime RejectionDateAndTime { get; set; }
        public DateTime RejectionTime { get; set; }
        /// <summary>
        /// The Size values are XAF and XPO metadata for editor and storage length; the
        /// auto-properties themselves accept longer strings without complaint.
        /// </summary>
        [Size(22)]
        public String LRN { get; set; }
        [Size(18)]
        public String MRN { get; set; }
        [Size(3)]
        public String RejectionCode { get; set; }
        [Size(512)]
        public String RejectionReason { get; set; }
        [Size(3)]
        public String BusinessRejectionType { get; set; }
    }

    [DomainComponent]
    public class AESFunctionalErrorData
    {
        /// <summary>
        /// Id is a public field rather than a property, marked as the XAF key so instances can be
        /// told apart in views; it stays Guid.Empty unless a caller sets it.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(6)]
        public String ErrorCode { get; set; }
        [Size(210)]
        public String ErrorPointer { get; set; }
        /// <summary>
        /// Size(-1) marks the reason as unlimited length, unlike the fixed limits on its sibling
        /// fields.
        /// </summary>
        [Size(-1)]
        public String ErrorReason { get; set; }
        [Size(140)]
        public String InvalidValue { get; set; }
    }
    #endregion

    #region PR100
    [DomainComponent]
    public class PR100Data : AESEXPData
    {
        public string LRN { get; set; }
        public string MRN { get; set; }
       
        public int DocumentsAvailable { get; set; }

        /// <summary>
        /// These are arrays rather than lists, so their length is fixed once assigned, and they are
        /// null until set.
        /// </summary>
        public AESEXPAttachedDocument[] AttachedDocuments { get; set; }
        public RequestedDocumentsData[] RequestedDocuments { get; set; }
        public AdditionalData[] AdditionalData { get; set; }
        public string Description { get; set; }
        
    }


    /// <summary>
    /// FileAttachment names File as the property XAF treats as this object's attached file.
    /// </summary>
    [FileAttachment("File")]
    public class RequestedDocumentsData
    {
        /// <summary>
        /// Stores its arguments unchanged, including nulls; there is no parameterless constructor,
        /// so every instance must be given all six values.
        /// </summary>
        public RequestedDocumentsData(RDDocumentTypeCommon type, string name, string description, AdditionalData[] additionalData, string fileType, FileData file)
        {
            Type = type;
            Name = name;
            Description = description;
            AdditionalData = additionalData;
            File = file;
            FileType = fileType;
        }

        [XafDisplayName("Type")]
        [ToolTip("Document Type")]
        public RDDocumentTypeCommon Type { get; set; }
        [XafDisplayName("Name")]
        [ToolTip("Name of document")]
        public string Name { get; set; }
        [XafDisplayName("Description")]
        [ToolTip("Description of document")]
        public string Description { get; set; }
        public AdditionalData[] AdditionalData { get; set; }
        [XafDisplayName("FileType")]
        [ToolTip("Type of file")]
        public string FileType { get; set; }
        public FileData File { get; set; }


    }
    /// <summary>
    /// Plain key/value pair; nothing here prevents the same key appearing twice in one array.
    /// </summary>
    public class AdditionalData
    {
        public AdditionalData(string key, string value) { Key = key; Value = value; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
    #endregion

    //BSstream sending to G2B
    public class G2BGS001Data {
        /// <summary>
        /// The parameterless constructor lets subclasses such as AESEXPGS001Data run it implicitly
        /// and then set the properties themselves.
        /// </summary>
        public G2BGS001Data() { }
        public G2BGS001Data(string uri, string hash, Dictionary<string, string> xhdr) {
            this.uri = uri;
            this.hash = hash;
            this.xhdr = xhdr;
        }
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        public string uri { get; set; }
        public string hash { get; set; }
        /// <summary>
        /// xhdr keeps the caller's dictionary reference, so later changes to that dictionary show
        /// through this object.
        /// </summary>
        public Dictionary<string, string> xhdr { get; set; }
    }

    public class AESEXPGS001Data : G2BGS001Data
    {
        /// <summary>
        /// The base parameterless constructor runs first, then this one fills the inherited
        /// properties and adds the export header.
        /// </summary>
        public AESEXPGS001Data(string uri, string hash, Dictionary<string, string> xhdr, AESEXPHeader declaration)
        {
            this.uri = uri;
            this.hash = hash;
            this.xhdr = xhdr;
            this.declaration = declaration;
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESEXPHeader declaration { get; set; }
    }

    //Base classes for message classes consuming and sending message queue messages of AES type
    [System.ComponentModel.Browsable(false)]
    public class AESData
    {
        /// <summary>
        /// Key field shared by every AES message class; each subclass below adds only a hidden
        /// declaration header of its own type.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }
    }

    [System.ComponentModel.Browsable(false)]
    public class AESEXPData : AESData
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESEXPHeader declaration { get; set; }
    }

    [System.ComponentModel.Browsable(false)]
    public class AESARRData : AESData
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESARRHeader declaration { get; set; }
    }

    [System.ComponentModel.Browsable(false)]
    public class AESMANData : AESData
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESMANHeader declaration { get; set; }
    }

    [System.ComponentModel.Browsable(false)]
    public class AESEXTData : AESData
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESEXTHeader declaration { get; set; }
    }

    [System.ComponentModel.Browsable(false)]
    public class AESREEData : AESData
    {
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [System.ComponentModel.Browsable(false)]
        public AESREEHeader declaration { get; set; }
    }

}

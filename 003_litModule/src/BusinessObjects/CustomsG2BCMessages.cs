/*
 * Defines in-memory XAF data shapes for showing customs G2B message exchanges, plus static helpers
 * that decode a message and map a status code. CustomsG2BMessagesExchangeJobs holds a list of job
 * messages. Each job message can hold nested response messages of its own type, which forms a tree
 * a view can display. The IR905, IR906, IE906, IE917, CCDefault and CCRejected classes carry
 * status fields, error-row lists, raw XML bytes or a rejection reason, with error rows kept in
 * per-class binding lists. CustomsG2BHelpers turns an MTOM stream into indented XML text and maps
 * a status-code string onto AcceptanceStatus.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Root object for a job view. DomainComponent classes have no table, so it lives only in
    /// memory. Its Id is a public field that nothing here sets, so whoever creates the object
    /// assigns it.
    /// </summary>
    [DomainComponent]
    public class CustomsG2BMessagesExchangeJobs
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        /// <summary>
        /// Created once in the constructor and exposed only through a getter, so callers can add
        /// and remove items but cannot replace the list. BindingList raises list-changed events,
        /// which bound editors use to refresh.
        /// </summary>
        private BindingList<CustomsG2BMessagesExchangeJobMessage> _Messages;
        public BindingList<CustomsG2BMessagesExchangeJobMessage> Messages
        {
            get { return _Messages; }
        }

        public CustomsG2BMessagesExchangeJobs()
        {
            _Messages = new BindingList<CustomsG2BMessagesExchangeJobMessage>();
        }
    }

    /// <summary>
    /// One node of the message tree: ResponseMessages holds the children and ParentJobMessage
    /// points back up.
    /// </summary>
    [DomainComponent]
    public class CustomsG2BMessagesExchangeJobMessage
    {
        private BindingList<CustomsG2BMessagesExchangeJobMessage> _ResponseMessages;
        public BindingList<CustomsG2BMessagesExchangeJobMessage> ResponseMessages
        {
            get { return _ResponseMessages; }
        }

        /// <summary>
        /// Each instance gets a fresh Guid key on construction, so nodes created in a loop stay
        /// distinct without any extra step by the caller.
        /// </summary>
        public CustomsG2BMessagesExchangeJobMessage()
        {
            _ResponseMessages = new BindingList<CustomsG2BMessagesExchangeJobMessage>();
            this.Id = Guid.NewGuid();
        }

        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden in the UI but still reachable from code that handles the row.
        /// </summary>
        [Browsable(false)]
        public CustomsG2BMessages Message
        {
            get;
            set;
        }

        public CustomsG2BMessageTypes Type
        {
            get;
            set;
        }

        public AcceptanceStatus AcceptanceStatus
        {
            get;
            set;
        }

        /// <summary>
        /// The G format shows both the date and the time including seconds, in the current culture.
        /// </summary>
        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime DeliveredOn
        {
            get;
            set;
        }

        [ModelDefault("DisplayFormat", "{0:G}")]
        [ModelDefault("EditMask", "G")]
        public DateTime PreparedOn
        {
            get;
            set;
        }

        /// <summary>
        /// Adding an item to ResponseMessages does not fill this in; code that builds the tree sets
        /// it on each child itself.
        /// </summary>
        [Browsable(false)]
        public CustomsG2BMessagesExchangeJobMessage ParentJobMessage
        {
            get;
            set;
        }

    }

    [DomainComponent]
    public class IR905
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public string ReferencePeriod { get; set; }
        public string ReportType { get; set; }
        public DateTime ProcessingTimestamp { get; set; }
        public int StatusCode { get; set; }

        /// <summary>
        /// Unlimited size lets long status texts be held without a length cap.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string StatusMessage { get; set; }
        public string RegistrationNumber { get; set; }
    }


    [DomainComponent]
    public class IR906
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        /// <summary>
        /// Same pattern as the job list: one list per instance, never replaced, filled by the
        /// caller.
        /// </summary>
        private BindingList<IR906Error> _ErrorList;
        public BindingList<IR906Error> ErrorList
        {
            get { return _ErrorList; }
        }

        public IR906()
        {
            _ErrorList = new BindingList<IR906Error>();
        }
    }

    [DomainComponent]
    public class IR906Error
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public string ErrorCode
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public int ItemNrRef
        {
            get;
            set;
        }

        public string ElementRefName
        {
            get;
            set;
        }
    }

    [DomainComponent]
    public class IE906
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        private BindingList<IE906Error> _ErrorList;
        public BindingList<IE906Error> ErrorList
        {
            get { return _ErrorList; }
        }

        public IE906()
        {
            _ErrorList = new BindingList<IE906Error>();
        }
    }

    [DomainComponent]
    public class IE906Error
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public string ErrorCode
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public int ItemNrRef
        {
            get;
            set;
        }

        public string ElementRefName
        {
            get;
            set;
        }
    }

    [DomainComponent]
    public class IE917
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        private BindingList<IE917Error> _ErrorList;

        public BindingList<IE917Error> ErrorList
        {
            get { return _ErrorList; }
        }

        public IE917()
        {
            _ErrorList = new BindingList<IE917Error>();
        }

    }
    [DomainComponent]
    public class IE917Error
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        public int ErrorLineNumber
        {
            get;
            set;
        }

        public int ErrorColumnNumber
        {
            get;
            set;
        }

        public string ErrorReason
        {
            get;
            set;
        }
    }

    [DomainComponent]
    public class CCDefault
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        /// <summary>
        /// Raw message bytes are shown through the editor registered under this alias, and
        /// AllowEdit False keeps the field read-only in views.
        /// </summary>
        [EditorAlias("CustomsG2BMessageTreeLIstEditor")]
        [ModelDefault("AllowEdit", "False")]
        [Size(SizeAttribute.Unlimited)]
        public byte[] Xml
        {
            get;
            set;
        }
    }

    [DomainComponent]
    public class CCRejected
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        [ModelDefault("AllowEdit", "False")]
        public RejectionReason RejectionReason
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Internal holder of two identifiers, a document type and a receive time; it carries no XAF
    /// attributes.
    /// </summary>
    internal class G2BMsgInfo
    {
        public Guid DocUuid;
        public Guid CorId;
        public string DocType;
        public DateTime ReceiveTimestamp;
    }

    public static class CustomsG2BHelpers
    {
        /// <summary>
        /// Reads an MTOM-packaged XML message starting at the stream's current position and returns
        /// it as indented text. Max quotas lift the reader's size limits so large payloads are not
        /// refused. Each node is copied in turn by lit.Module.utils.Xml.WriteShallowNode.
        /// </summary>
        public static string DecodeMTOM_toremove(System.IO.MemoryStream ms)
        {


            XmlWriterSettings ws = new XmlWriterSettings();
            ws.Indent = true;
            System.IO.StringWriter sww = new System.IO.StringWriter();

            using (XmlDictionaryReader reader = XmlDictionaryReader.CreateMtomReader(ms, System.Text.Encoding.UTF8, XmlDictionaryReaderQuotas.Max))
            {
                using (XmlWriter writer = XmlWriter.Create(sww, ws))
                {
                    while (reader.Read())
                    {
                        lit.Module.utils.Xml.WriteShallowNode(reader, writer);
                    }
                }
            }

            // The StringWriter is read only after the XmlWriter's using block ends. Disposing the
            // writer flushes its buffered output, so reading earlier could return partial XML.
            return sww.ToString();
        }

        /// <summary>
        /// Copies only the reader's current node, without descending into its children. Calling it
        /// once after each Read() therefore reproduces the whole document in order.
        /// </summary>
        private static void WriteShallowNode_toremove(XmlReader reader, XmlWriter writer)
        {
            if (reader == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (writer == null)
            {
                throw new ArgumentNullException("writer");
            }

            // Node types that reach no write call produce no output, whether they return or break.
            switch (reader.NodeType)
            {
                default:
                    return;
                case XmlNodeType.Element: //An element (for example, <item> ).
                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                    // Passing true copies attributes defaulted from a DTD as well as the explicit
                    // ones.
                    writer.WriteAttributes(reader, true);
                    // The reader gives no EndElement node for an empty element such as <a/>. It
                    // must be closed here, or every following node would end up nested inside it.
                    if (reader.IsEmptyElement)
                    {
                        writer.WriteEndElement();
                        return;
                    }
                    break;
                case XmlNodeType.Text: //The text content of a node.
                    writer.WriteString(reader.Value);
                    return;
                case XmlNodeType.Whitespace: //White space between markup.
                case XmlNodeType.SignificantWhitespace: //White space between markup in a mixed content model.
                    writer.WriteWhitespace(reader.Value);
                    return;
                case XmlNodeType.CDATA: //A CDATA section (for example, <![CDATA[my escaped text]]> ).
                    writer.WriteCData(reader.Value);
                    return;
                case XmlNodeType.EntityReference: //A reference to an entity (for example, &num; ).
                    writer.WriteEntityRef(reader.Name);
                    return;
                case XmlNodeType.ProcessingInstruction: //A processing instruction (for example, <?pi test?> ).
                case XmlNodeType.XmlDeclaration: //The XML declaration (for example, <?xml version='1.0'?> ).
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    return;
                case XmlNodeType.Comment: //A comment (for example, <!-- my comment --> ).
                    writer.WriteComment(reader.Value);
                    return;
                // WriteFullEndElement keeps <a></a> as a pair of tags instead of collapsing it to
                // <a/>.
                case XmlNodeType.EndElement: //An end element tag (for example, </item> ).
                    writer.WriteFullEndElement();
                    break;
                case XmlNodeType.Attribute: //An attribute (for example, id='123' ).
                case XmlNodeType.Entity: //An entity declaration (for example, <!ENTITY...> ).
                case XmlNodeType.Document: //A document object that, as the root of the document tree, provides access to the entire XML document.
                case XmlNodeType.DocumentType: //The document type declaration (for example, <!DOCTYPE... > ).
                case XmlNodeType.DocumentFragment: //A document fragment.
                case XmlNodeType.Notation: //A notation in the document type declaration (for example, <!NOTATION... > ).
                case XmlNodeType.EndEntity: //Returned when XmlReader gets to the end of the entity replacement as a result of a call to ResolveEntity.
                    break;
            }
        }

        /// <summary>
        /// Matching is exact on the string. "200" gives Accepted and "202" gives InProcess. Any of
        /// the seven listed codes gives Rejected. Everything else gives Unknown, including null,
        /// empty or padded values such as " 200". For example, "404" is in the list and returns
        /// Rejected, while "201" returns Unknown.
        /// </summary>
        public static AcceptanceStatus GetAcceptanceStatus(string statusCode)
        {

            AcceptanceStatus acceptanceStatus = AcceptanceStatus.Unknown;
            if (statusCode == "200")
            {
                acceptanceStatus = AcceptanceStatus.Accepted;
            }
            else if (statusCode == "202")
            {
                acceptanceStatus = AcceptanceStatus.InProcess;
            }
            else if (new List<string>() { "400", "403", "404", "405", "415", "500", "503" }.Contains(statusCode))
            {
                acceptanceStatus = AcceptanceStatus.Rejected;
            }
            else
            {
                acceptanceStatus = AcceptanceStatus.Unknown;
            }

            return acceptanceStatus;
        }
    }
}

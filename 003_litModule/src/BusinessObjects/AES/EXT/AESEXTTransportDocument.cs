/*
 * Persistent transport document record attached to a consignment, with a required type from a
 * reference list and a required reference number of up to 70 characters. Unlike the previous and
 * supporting document records, it has only a consignment link and no consignment item link.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.AES.EXT
{
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("TransportDocument")]
    public class AESEXTTransportDocument : BaseObject
    {
        public AESEXTTransportDocument(Session session) : base(session) { }

        /// <summary>
        /// Display text joins the type and reference number with " - " and is evaluated from the
        /// alias, so it works in list sorting and filtering.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get { return (string)EvaluateAlias("DisplayName"); }
        }

        private RDTransportDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDTransportDocumentType Type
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

        private string _ReferenceNumber;
        /// <summary>
        /// Both required rules block saving while the fields are empty; Size(70) sets the stored
        /// column length.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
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

        /// <summary>
        /// Paired by association name with the consignment's collection; hidden because it is
        /// assigned from that side.
        /// </summary>
        [Association("AESEXTConsignment - AESEXTTransportDocument")]
        [Browsable(false)]
        public AESEXTConsignment Consignment
        {
            get
            {
                return _Consignment;
            }
            set
            {
                SetPropertyValue(nameof(Consignment), ref _Consignment, value);
            }
        }

        private AESEXTConsignment _Consignment;
    }
}

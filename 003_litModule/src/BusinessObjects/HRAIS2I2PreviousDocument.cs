/*
 * Persistent XPO object recording one previous document of a goods shipment: its
 * RDPreviousDocumentType and its reference number, both required before saving. It hangs off
 * HRAIS2I2GoodsShipment through a named association, and its caption comes from the DisplayName
 * alias.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [DefaultProperty("DisplayName")]
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("PreviousDocument")]
    public class HRAIS2I2PreviousDocument : BaseObject
    {
        public HRAIS2I2PreviousDocument(Session session) : base(session) { }

        /// <summary>
        /// Evaluates concat(Type,' - ',ReferenceNumber), so captions join the type and the number
        /// with ' - '.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }
        
        private RDPreviousDocumentType _Type;
        [XafDisplayName("Type")]
        [ToolTip("Previous Document Type")]
        [RuleRequiredField(DefaultContexts.Save)]
        public RDPreviousDocumentType Type
        {
            get { return _Type; }
            set { SetPropertyValue(nameof(Type), ref _Type, value); }
        }

        private string _ReferenceNumber;
        /// <summary>
        /// Allows up to 70 characters, twice the Size(35) limit on an authorisation's reference
        /// number.
        /// </summary>
        [XafDisplayName("ReferenceNumber")]
        [ToolTip("ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save)]
        [Size(70)]
        public string ReferenceNumber
        {
            get { return _ReferenceNumber; }
            set { SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value); }
        }

        private HRAIS2I2GoodsShipment _GoodsShipment;
        /// <summary>
        /// XPO pairs this end with the collection declared under the same association name, so the
        /// string must stay identical on both sides.
        /// </summary>
        [Association("HRAIS2I2GoodsShipment - HRAIS2I2PreviousDocument")]
        [Browsable(false)]
        public HRAIS2I2GoodsShipment GoodsShipment
        {
            get { return _GoodsShipment; }
            set { SetPropertyValue(nameof(GoodsShipment), ref _GoodsShipment, value); }
        }
    }
}

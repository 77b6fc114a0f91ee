/*
 * Persistent record of a produced document or certificate attached to an ICSENSGoodsItem, holding
 * a document type and a reference number. The goods item owns a collection of these through the
 * named association, and captions combine the type and the reference. Both fields carry save-time
 * warnings rather than errors, so an incomplete record can still be stored.
 */
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;
using DevExpress.Utils;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using System;
using DevExpress.ExpressApp.DC;


namespace lit.Module.BusinessObjects.ICS
{
    [DefaultListViewOptions(masterDetailMode: DevExpress.ExpressApp.MasterDetailMode.ListViewOnly, allowLinkUnlink: true, newItemRowPosition: DevExpress.ExpressApp.NewItemRowPosition.Bottom)]
    [DefaultProperty(name: nameof(DisplayName))]
    [XafDisplayName(_name: "ProducedDocumentCertificates")]
    public class ICSENSProducedDocumentCertificates : BaseObject
    {
        public ICSENSProducedDocumentCertificates(Session session) : base(session) { }

        [VisibleInListView(isVisible: false)]
        [VisibleInDetailView(isVisible: false)]
        [PersistentAlias(expression: "concat(Type,' - ',ReferenceNumber)")]
        public string DisplayName
        {
            get => (string)(EvaluateAlias(aliasName: nameof(DisplayName)));
        }
    
        RDDocumentTypeCommon _Type;
        [ToolTip(_text: "Previous Document Type")]
        [XafDisplayName(_name: "Type")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        public RDDocumentTypeCommon Type
        {
            get => _Type;
            set => SetPropertyValue(name: nameof(Type), ref _Type, value);
        }
    
        string _ReferenceNumber;
        [ToolTip(_text: "ReferenceNumber")]
        [XafDisplayName(_name: "ReferenceNumber")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
        [Size(value: 70)]
        public string ReferenceNumber
        {
            get => _ReferenceNumber;
            set => SetPropertyValue(name: nameof(ReferenceNumber), ref _ReferenceNumber, value);
        }
    
        ICSENSGoodsItem _GoodsItem;
        /// <summary>
        /// Hidden from the UI, so these records are reached through their goods item rather than by
        /// picking the owner on this record.
        /// </summary>
        [Browsable(false)]
        [Association("ICSGoodsItem - ICSProducedDocumentCertificates")]
        public ICSENSGoodsItem GoodsItem
        {
            get => _GoodsItem;
            set => SetPropertyValue(name: nameof(GoodsItem), ref _GoodsItem, value);
        }
    }
}

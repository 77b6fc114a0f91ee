/*
 * Records one supporting document for an ENS filing as a required document type plus a required
 * reference number of up to 70 characters. Optional XPO associations attach the row to a master
 * consignment, a house consignment or a goods item, so one class serves the document lists at all
 * three levels. Rows are edited inline in list views and shown by a display name of type and
 * reference, with the type field first.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.ICS2;

[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
[DefaultProperty(nameof(DisplayName))]
[XafDisplayName("SupportingDocument")]
public class ICS2ENSSupportingDocument : BaseObject {
    public ICS2ENSSupportingDocument(Session session)
        : base(session) {
    }

    private string _ReferenceNumber;
    private RDSupportingDocumentType _Type;
    private ICS2ENSMasterConsignment _Consignment;
    private ICS2ENSHouseConsignment _HouseConsignment;
    private ICS2ENSGoodsItem _GoodsItem;

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Type,' - ',ReferenceNumber)")] 
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("ReferenceNumber")]
    [ToolTip("ReferenceNumber")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    [Size(70)]
    [Index(1)]
    public string ReferenceNumber {
        get => _ReferenceNumber;
        set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
    }

    [XafDisplayName("Type")]
    [ToolTip("Supporting Document Type")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    [Index(0)]
    public RDSupportingDocumentType Type {
        get => _Type;
        set => SetPropertyValue(nameof(Type), ref _Type, value);
    }

    /// <summary>
    /// These parent references are hidden from views, and nothing here stops more than one of them
    /// being set on the same row.
    /// </summary>
    [Association("ICS2F50MasterConsignment - ICS2F50SupportingDocument")]
    [Browsable(false)]
    public ICS2ENSMasterConsignment Consignment {
        get => _Consignment;
        set => SetPropertyValue(nameof(Consignment), ref _Consignment, value);
    }

    [Association("ICS2F50HouseConsignment - ICS2F50SupportingDocument")]
    [Browsable(false)]
    public ICS2ENSHouseConsignment HouseConsignment {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }

    [Association("ICS2F50GoodsItem - ICS2F50SupportingDocument")]
    [Browsable(false)]
    public ICS2ENSGoodsItem GoodsItem {
        get { return _GoodsItem; }
        set { SetPropertyValue(nameof(GoodsItem), ref _GoodsItem, value); }
    }
}

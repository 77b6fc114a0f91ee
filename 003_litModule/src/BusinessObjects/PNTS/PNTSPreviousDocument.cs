/*
 * Stores a persistent previous-document record. It has a required reference number of up to 70
 * characters, a required document type and an optional goods item identifier. It can attach to a
 * master consignment item, a house consignment or a house consignment item through three
 * one-to-many associations whose back-references are hidden. Rows are edited inline in a list with
 * new rows at the bottom.
 */
using System;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS;

[XafDisplayName("PreviousDocument")]
[DefaultProperty("DisplayName")]
[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
public class PNTSPreviousDocument : BaseObject
{
    private string _ReferenceNumber;
    private RDPreviousDocumentType _Type;
    private int _GoodsItemIdentifier;
    private PNTSMasterConsignmentItem _MasterConsignmentItem;
    private PNTSHouseConsignment _HouseConsignment;
    private PNTSHouseConsignmentItem _HouseConsignmentItem;
    public PNTSPreviousDocument(Session session) : base(session) { }

    /// <summary>
    /// The alias expression computes this from Type and ReferenceNumber. It is hidden from both
    /// views and serves as the default property shown in captions and lookups.
    /// </summary>
    [VisibleInDetailView(false)]
    [VisibleInListView(false)]
    [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("ReferenceNumber")]
    [ToolTip("ReferenceNumber")]
    [RuleRequiredField(DefaultContexts.Save)]
    [Size(70)]
    public string ReferenceNumber
    {
        get => _ReferenceNumber;
        set => SetPropertyValue(nameof(ReferenceNumber), ref _ReferenceNumber, value);
    }

    [XafDisplayName("Type")]
    [ToolTip("Previous Document Type")]
    [RuleRequiredField(DefaultContexts.Save)]
    public RDPreviousDocumentType Type
    {
        get => _Type;
        set => SetPropertyValue(nameof(Type), ref _Type, value);
    }

    /// <summary>
    /// No rule requires this value, so an unset identifier saves as the int default of 0.
    /// </summary>
    [XafDisplayName("GoodsItemIdentifier")]
    [ToolTip("Identifier of goods item")]
    public int GoodsItemIdentifier
    {
        get => _GoodsItemIdentifier;
        set => SetPropertyValue(nameof(GoodsItemIdentifier), ref _GoodsItemIdentifier, value);
    }

    /// <summary>
    /// Each of the three owner references is set on its own, and this class puts no rule on which
    /// one must be filled.
    /// </summary>
    [Association("PNTSMasterConsignmentItem - PNTSPreviousDocument")]
    [Browsable(false)]
    public PNTSMasterConsignmentItem MasterConsignmentItem
    {
        get => _MasterConsignmentItem;
        set => SetPropertyValue(nameof(MasterConsignmentItem), ref _MasterConsignmentItem, value);
    }

    [Association("PNTSHouseConsignment - PNTSPreviousDocument")]
    [Browsable(false)]
    public PNTSHouseConsignment HouseConsignment
    {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }

    [Association("PNTSHouseConsignmentItem - PNTSPreviousDocument")]
    [Browsable(false)]
    public PNTSHouseConsignmentItem HouseConsignmentItem
    {
        get => _HouseConsignmentItem;
        set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value);
    }
}

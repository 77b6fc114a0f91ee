/*
 * Stores a persistent transport document with a required reference number of up to 70 characters
 * and a required document type. It attaches to a master consignment or a house consignment through
 * two hidden one-to-many associations. It is edited inline in a list whose new-item row sits at
 * the bottom, and its caption comes from the DisplayName alias.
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

[XafDisplayName("TransportDocument")]
[DefaultProperty("DisplayName")]
[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
public class PNTSTransportDocument : BaseObject
{
    private string _ReferenceNumber;
    private RDTransportDocumentType _Type;
    private PNTSMasterConsignment _MasterConsignment;
    private PNTSHouseConsignment _HouseConsignment;
    public PNTSTransportDocument(Session session) : base(session) { }

    /// <summary>
    /// The alias concatenates Type and ReferenceNumber. It is hidden from both views and acts as
    /// the default display property.
    /// </summary>
    [VisibleInDetailView(false)]
    [VisibleInListView(false)]
    [PersistentAlias("concat(Type,' - ',ReferenceNumber)")]
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    /// <summary>
    /// Both required-field rules run on save, so a document with no reference number or no type is
    /// rejected.
    /// </summary>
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
    [ToolTip("Type")]
    [RuleRequiredField(DefaultContexts.Save)]
    public RDTransportDocumentType Type
    {
        get => _Type;
        set => SetPropertyValue(nameof(Type), ref _Type, value);
    }

    /// <summary>
    /// Either owner reference can be set. The association names pair with collections declared on
    /// the consignment classes.
    /// </summary>
    [Association("PNTSMasterConsignment - PNTSTransportDocument")]
    [Browsable(false)]
    public PNTSMasterConsignment MasterConsignment
    {
        get => _MasterConsignment;
        set => SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value);
    }

    [Association("PNTSHouseConsignment - PNTSTransportDocument")]
    [Browsable(false)]
    public PNTSHouseConsignment HouseConsignment
    {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }
}

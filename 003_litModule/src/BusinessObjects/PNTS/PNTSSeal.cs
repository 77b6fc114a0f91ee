/*
 * Stores a persistent seal record owned by a transport equipment. It holds an identifier of up to
 * 20 characters and a seal count, and seals are edited inline with new rows at the bottom.
 */
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS;

[XafDisplayName("Seal")]
[DefaultProperty("DisplayName")]
[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
public class PNTSSeal : BaseObject
{
    private string _Identifier;
    private int _NumberOfSeals;
    private PNTSTransportEquipment _TransportEquipment;

    public PNTSSeal(Session session) : base(session) { }

    /// <summary>
    /// The alias joins the identifier and the count. For example, identifier S1 with 2 seals reads
    /// S1 - 2. It backs the default property used for captions.
    /// </summary>
    [VisibleInDetailView(false)]
    [VisibleInListView(false)]
    [PersistentAlias("concat(Identifier,' - ',NumberOfSeals)")]
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    /// <summary>
    /// A missing identifier raises a warning on save rather than an error, so the user can still go
    /// ahead.
    /// </summary>
    [XafDisplayName("Identifier")]
    [ToolTip("Identifier")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    [Size(20)]
    public string Identifier
    {
        get => _Identifier;
        set => SetPropertyValue(nameof(Identifier), ref _Identifier, value);
    }

    [XafDisplayName("NumberOfSeals")]
    [ToolTip("NumberOfSeals")]
    public int NumberOfSeals
    {
        get => _NumberOfSeals;
        set => SetPropertyValue(nameof(NumberOfSeals), ref _NumberOfSeals, value);
    }

    /// <summary>
    /// A hidden back-reference. Because the owner's Seals collection is aggregated, seals are
    /// deleted together with their equipment.
    /// </summary>
    [Association("PNTSTransportEquipment - PNTSSeal")]
    [Browsable(false)]
    public PNTSTransportEquipment TransportEquipment
    {
        get => _TransportEquipment;
        set => SetPropertyValue(nameof(TransportEquipment), ref _TransportEquipment, value);
    }
}

/*
 * Stores a persistent container record under a master consignment, a master consignment item, a
 * house consignment or a house consignment item, through four hidden associations. It holds a
 * container number of up to 17 characters, a packed-status code, an empty flag and an aggregated
 * collection of seals. Two save rules are raised as warnings rather than errors: one when the
 * container number is missing and one when no seal is attached.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects.PNTS;

/// <summary>
/// SkipNullOrEmptyValues is false, so the check Seals.Count() &gt; 0 still runs when the collection
/// is empty. UsedProperties ties the warning to the Seals property in the UI.
/// </summary>
[RuleCriteria("PNTS-TransportEquipment-Seals-1", DefaultContexts.Save, "Seals.Count() > 0", "Plombe su obavezan podatak", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning, UsedProperties = "Seals", Name = "Seals")]
[XafDisplayName("TransportEquipment")]
[DefaultProperty("DisplayName")]
public class PNTSTransportEquipment : BaseObject
{
    private string _ContainerIdentificationNumber;
    private string _ContainerPackedStatus;
    private bool _ContainerIsEmpty;
    private PNTSMasterConsignment _MasterConsignment;
    private PNTSMasterConsignmentItem _MasterConsignmentItem;
    private PNTSHouseConsignment _HouseConsignment;
    private PNTSHouseConsignmentItem _HouseConsignmentItem;

    public PNTSTransportEquipment(Session session) : base(session) { }


    /// <summary>
    /// The alias appends ' - ' to the container number. It is hidden from views and serves as the
    /// default display property.
    /// </summary>
    [VisibleInDetailView(false)]
    [VisibleInListView(false)]
    [PersistentAlias("concat(ContainerIdentificationNumber,' - ')")]
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("ContainerIdentificationNumber")]
    [ToolTip("Container Identification Number")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Warning)]
    [Size(17)]
    public string ContainerIdentificationNumber
    {
        get => _ContainerIdentificationNumber;
        set => SetPropertyValue(nameof(ContainerIdentificationNumber), ref _ContainerIdentificationNumber, value);
    }

    /// <summary>
    /// Free text of at most 3 characters, which no rule requires.
    /// </summary>
    [XafDisplayName("ContainerPackedStatus")]
    [ToolTip("Container Packed Status")]
    [Size(3)]
    public string ContainerPackedStatus
    {
        get => _ContainerPackedStatus;
        set => SetPropertyValue(nameof(ContainerPackedStatus), ref _ContainerPackedStatus, value);
    }

    [XafDisplayName("ContainerIsEmpty")]
    [ToolTip("Container is empty")]
    [Size(3)]
    public bool ContainerIsEmpty
    {
        get => _ContainerIsEmpty;
        set => SetPropertyValue(nameof(ContainerIsEmpty), ref _ContainerIsEmpty, value);
    }

    /// <summary>
    /// Aggregated makes seals owned parts: they are edited only in this object's detail view and
    /// deleted with it. GetCollection loads the collection on first access.
    /// </summary>
    [VisibleInDetailView(true)]
    [VisibleInListView(false)]
    [VisibleInLookupListView(false)]
    [Association("PNTSTransportEquipment - PNTSSeal"), Aggregated]
    public XPCollection<PNTSSeal> Seals => GetCollection<PNTSSeal>(nameof(Seals));

    /// <summary>
    /// Four owner references with no rule linking them in this class, so any combination of them
    /// may be set.
    /// </summary>
    [Association("PNTSMasterConsignment - PNTSTransportEquipment")]
    [Browsable(false)]
    public PNTSMasterConsignment MasterConsignment
    {
        get => _MasterConsignment;
        set => SetPropertyValue(nameof(MasterConsignment), ref _MasterConsignment, value);
    }
    [Association("PNTSMasterConsignmentItem - PNTSTransportEquipment")]
    [Browsable(false)]
    public PNTSMasterConsignmentItem MasterConsignmentItem
    {
        get => _MasterConsignmentItem;
        set => SetPropertyValue(nameof(MasterConsignmentItem), ref _MasterConsignmentItem, value);
    }

    [Association("PNTSHouseConsignment - PNTSTransportEquipment")]
    [Browsable(false)]
    public PNTSHouseConsignment HouseConsignment
    {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }

    [Association("PNTSHouseConsignmentItem - PNTSTransportEquipment")]
    [Browsable(false)]
    public PNTSHouseConsignmentItem HouseConsignmentItem
    {
        get => _HouseConsignmentItem;
        set => SetPropertyValue(nameof(HouseConsignmentItem), ref _HouseConsignmentItem, value);
    }
}

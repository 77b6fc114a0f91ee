/*
 * Records an extra supply chain actor for an ENS filing as a required party paired with a required
 * role code. Three optional XPO associations let the same class sit under a master consignment, a
 * house consignment or a goods item. Which parent reference is set decides which parent's
 * collection lists the row. Rows are edited inline in list views and are shown by a display name
 * built from role and actor.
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
[XafDisplayName("AdditionalSupplyChainActor")]
public class ICS2ENSAdditionalSupplyChainActor : BaseObject {

    public ICS2ENSAdditionalSupplyChainActor(Session session)
        : base(session) {
    }
    
    private Party _Actor;
    private RDAdditionalSupplyChainActorRoleCode _Role;
    private ICS2ENSMasterConsignment _Consignment;
    private ICS2ENSHouseConsignment _HouseConsignment;
    private ICS2ENSGoodsItem _GoodsItem;

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Role,' - ',Actor)")] 
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("Actor")]
    [ToolTip("Actor")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    [Size(70)]
    public Party Actor {
        get => _Actor;
        set => SetPropertyValue(nameof(Actor), ref _Actor, value);
    }

    [XafDisplayName("Role")]
    [ToolTip("Role")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    public RDAdditionalSupplyChainActorRoleCode Role {
        get => _Role;
        set => SetPropertyValue(nameof(Role), ref _Role, value);
    }

    /// <summary>
    /// XPO pairs each parent reference with the parent's collection by this association name, so
    /// renaming the string on one side alone breaks the link.
    /// </summary>
    [Association("ICS2F50MasterConsignment - ICS2F50AdditionalSupplyChainActor")]
    [Browsable(false)]
    public ICS2ENSMasterConsignment Consignment {
        get => _Consignment;
        set => SetPropertyValue(nameof(Consignment), ref _Consignment, value);
    }

    [Association("ICS2F50HouseConsignment - ICS2F50AdditionalSupplyChainActor")]
    [Browsable(false)]
    public ICS2ENSHouseConsignment HouseConsignment {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }

    [Association("ICS2F50GoodsItem - ICS2F50AdditionalSupplyChainActor")]
    [Browsable(false)]
    public ICS2ENSGoodsItem GoodsItem {
        get => _GoodsItem;
        set => SetPropertyValue(nameof(GoodsItem), ref _GoodsItem, value);
    }
}

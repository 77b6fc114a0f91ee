/*
 * Stores one additional-information entry for an ENS filing: a required code from a reference list
 * plus a required free text. XPO associations attach the entry to a house consignment or to a
 * goods item. The entry is edited inline in a list view, with the new row at the bottom, and is
 * shown by a composed display name. Both parent references are optional, and nothing in this class
 * requires either of them to be set.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.ICS2;

[DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
[DefaultProperty(nameof(DisplayName))]
[XafDisplayName("AdditionalInformation")]
public class ICS2ENSAdditionalInformation : BaseObject {

    public ICS2ENSAdditionalInformation(Session session)
        : base(session) {
    }
    
    private RDAdditionalInformation _Code;
    private string _Text;
    private ICS2ENSHouseConsignment _HouseConsignment;
    private ICS2ENSGoodsItem _GoodsItem;

    [VisibleInListView(false)]
    [VisibleInDetailView(false)]
    [PersistentAlias("concat(Code,' - ',Text)")] 
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("Code")]
    [ToolTip("AdditionalInformation Code")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    public RDAdditionalInformation Code {
        get => _Code;
        set => SetPropertyValue(nameof(Code), ref _Code, value);
    }

    [XafDisplayName("Text")]
    [ToolTip("Text")]
    [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
    [Size(512)]
    [ModelDefault("RowCount", "1")]
    [VisibleInListView(true)]
    public string Text {
        get => _Text;
        set => SetPropertyValue(nameof(Text), ref _Text, value);
    }

    [Association("ICS2F50HouseConsignment - ICS2F50AdditionalInformation")]
    [Browsable(false)]
    public ICS2ENSHouseConsignment HouseConsignment {
        get => _HouseConsignment;
        set => SetPropertyValue(nameof(HouseConsignment), ref _HouseConsignment, value);
    }

    [Association("ICS2F50GoodsItem - ICS2F50AdditionalInformation")]
    [Browsable(false)]
    public ICS2ENSGoodsItem GoodsItem {
        get => _GoodsItem;
        set => SetPropertyValue(nameof(GoodsItem), ref _GoodsItem, value);
    }
}

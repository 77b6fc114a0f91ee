/*
 * Describes one packaging line of a goods item: kind of packages, number of packages and shipping
 * marks. On save, validation makes kind of packages and shipping marks required unless the package
 * code is in a fixed list. For codes in that list, it requires the shipping marks to be empty and
 * the count to be zero. Saving a packaging row asks the owning house consignment to recompute its
 * totals.
 */
using System;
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
[XafDisplayName("Packaging")]
[RuleCriteria("ICS2-pck-C3036-N", DefaultContexts.Save, "IsNullOrEmpty(ShippingMarks) &&NumberOfPackages = 0",
    Name = "C3036", CustomMessageTemplate = "Ovaj podatak se ne popunjava za vrstu pakiranja 'VQ', 'VG', 'VL', 'VY', 'VR', 'VS', 'VO', 'NE', 'NF', 'NG' ",
    UsedProperties = "ShippingMarks, NumberOfPackages",
    TargetCriteria = "TypeOfPackages.Code in ('VQ', 'VG', 'VL', 'VY', 'VR', 'VS', 'VO', 'NE', 'NF', 'NG')")]

public class ICS2ENSPackaging : BaseObject {
    public ICS2ENSPackaging(Session session)
        : base(session) {
    }

    private string _ShippingMarks;
    private int _NumberOfPackages;
    private RDKindOfPackages _TypeOfPackages;
    private ICS2ENSGoodsItem _GoodsItem;

    protected override void OnSaving() {
        base.OnSaving();
        // The totals refresh runs only when this line belongs to a goods item that is itself
        // attached to a house consignment.
        if (GoodsItem?.HouseConsignment is not null) {
            try {
                GoodsItem?.HouseConsignment?.UpdateTotals();
            } catch(Exception) {
            }
        }
    }

    [VisibleInListView(false)]
    [PersistentAlias("concat(TypeOfPackages,' - ',NumberOfPackages, ' - ',ShippingMarks)")] 
    public string DisplayName => (string)EvaluateAlias(nameof(DisplayName));

    [XafDisplayName("ShippingMarks")]
    [ToolTip("Marks & numbers of packages (long)")]
    [RuleRequiredField(DefaultContexts.Save, 
        TargetCriteria = "Not TypeOfPackages.Code in ('VQ', 'VG', 'VL', 'VY', 'VR', 'VS', 'VO', 'NE', 'NF', 'NG')",
        ResultType = ValidationResultType.Error)]
    [Size(512)]
    [ModelDefault("RowCount", "1")]
    [Index(2), VisibleInListView(true)]
    public string ShippingMarks {
        get => _ShippingMarks;
        set => SetPropertyValue(nameof(ShippingMarks), ref _ShippingMarks, value);
    }

    [XafDisplayName("NumberOfPackages")]
    [ToolTip("Number Of Packages or Pieces")]
    [Index(1)]
    public int NumberOfPackages {
        get => _NumberOfPackages;
        set => SetPropertyValue(nameof(NumberOfPackages), ref _NumberOfPackages, value);
    }

    [XafDisplayName("TypeOfPackages")]
    [ToolTip("Kind Of Packages")]
    [RuleRequiredField(DefaultContexts.Save, 
        TargetCriteria = "Not TypeOfPackages.Code in ('VQ', 'VG', 'VL', 'VY', 'VR', 'VS', 'VO', 'NE', 'NF', 'NG')",
        ResultType = ValidationResultType.Error)]
    [Index(0)]
    public RDKindOfPackages TypeOfPackages {
        get => _TypeOfPackages;
        set => SetPropertyValue(nameof(TypeOfPackages), ref _TypeOfPackages, value);
    }

    [Association("ICS2F50GoodsItem - ICS2F50Packaging")]
    public ICS2ENSGoodsItem GoodsItem {
        get => _GoodsItem;
        set => SetPropertyValue(nameof(GoodsItem), ref _GoodsItem, value);
    }
}

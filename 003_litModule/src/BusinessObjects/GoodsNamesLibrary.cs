/*
 * Stores a goods name tied to a TARIC commodity code for pick lists under the CodeList group, and
 * builds a combined label that serves as the default property when the object is shown in a
 * lookup.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System.ComponentModel;
using XafList = DevExpress.Xpo.XPCollection<lit.Module.BusinessObjects.TAXUDCodeList>;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("GoodsNamesLibrary")]
    [System.ComponentModel.DefaultProperty(nameof(DisplayName))]
    public class GoodsNamesLibrary : BaseObject
    {
        public GoodsNamesLibrary(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); // place your initialization code here
        }


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(CommodityCode.CommodityCode,' - ',Name)")]
        public string DisplayName { get { return (string)(EvaluateAlias(nameof(DisplayName))); } }

        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Goods name (trade or generic).")]
        [Size(256)]
        public string Name { get { return _Name; } set { SetPropertyValue<string>(nameof(Name), ref _Name, value); } }

        private TARICGoodsNomenclature _CommodityCode;
        [XafDisplayName("CommodityCode")]
        [ToolTip("Commodity Code")]
        public TARICGoodsNomenclature CommodityCode { get { return _CommodityCode; } set { SetPropertyValue<TARICGoodsNomenclature>(nameof(CommodityCode), ref _CommodityCode, value); } }
    }
}

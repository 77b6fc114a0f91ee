/*
 * Lets a user on a consignment item detail view save the item's goods description, with its
 * commodity code, into a shared goods names library, or pick a library entry to fill the item.
 * Adding works in a separate object space that is committed at once. Picking copies values into
 * the item's own session and leaves saving to the item's view.
 * ShowLibrary_CustomizePopupWindowParams builds the popup list, and ShowLibrary_Execute applies
 * the chosen row.
 */
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.Xpo;
using lit.Module.BusinessObjects.NCTS.TRA;
using System;
using System.Linq;
using lit.Module.BusinessObjects;

namespace lit.Module.Controllers.NCTS
{
    // For more typical usage scenarios, be sure to check out https://documentation.devexpress.com/eXpressAppFramework/clsDevExpressExpressAppViewControllertopic.aspx

    public partial class ShowGoodsNamesLibrary : ViewController
    {
        public ShowGoodsNamesLibrary()
        {
            InitializeComponent();
            // Target required Views (using the TargetXXX properties) and create their Actions.
        }
        protected override void OnActivated()
        {
            base.OnActivated();
            // Perform various tasks depending on the target View.
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
            // Access and customize the target View control.
        }
        protected override void OnDeactivated()
        {
            // Unsubscribe from previously subscribed events and release other references and resources.
            base.OnDeactivated();
        }

        private void AddToLibrary_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            NCTSTRAConsignmentItem source = e.CurrentObject as NCTSTRAConsignmentItem;
            // Both a commodity code and a non-empty description are required; without them the
            // action returns silently.
            if (source?.CommodityCode==null||string.IsNullOrEmpty(source?.DescriptionOfGoods))
            {
                return;
            }
            string name = source.DescriptionOfGoods.Trim();
            // Only the text between the first {{ and the next }} becomes the library name. For
            // "Steel {{bolts M8}} boxed" the split gives ["Steel ", "bolts M8", " boxed"], and
            // index 1 gives "bolts M8".
            if(name.Contains("{{")&& name.Contains("}}"))
            {
                name = name.Split(new string[] { "{{", "}}" }, StringSplitOptions.None)[1];
            }
            // The markers are stripped from the item's own description while the enclosed text
            // stays in place. This happens even when no library entry ends up being added.
            source.DescriptionOfGoods = source.DescriptionOfGoods.Replace("{{", "").Replace("}}","");
            // The duplicate check runs by commodity SID and name. A name that is empty after
            // extraction, as from "{{}}", adds nothing.
            if(!string.IsNullOrEmpty(name) 
                && source.CommodityCode!=null 
                && source.Session.FindObject<GoodsNamesLibrary>(CriteriaOperator.And(new BinaryOperator("CommodityCode.SID",source.CommodityCode.SID), new BinaryOperator("Name",name)))==null)
            {
                // A separate object space means that CommitChanges saves only the new library
                // entry, not the item's pending edits.
                IObjectSpace os = Application.CreateObjectSpace(typeof(GoodsNamesLibrary));

                GoodsNamesLibrary goodsNames = os.CreateObject<GoodsNamesLibrary>();
                goodsNames.Name = name;
                if(source.CommodityCode!=null)
                    goodsNames.CommodityCode = goodsNames.Session.GetObjectByKey<TARICGoodsNomenclature>(source.CommodityCode.SID);

                goodsNames.Save();
                os.CommitChanges();
            }
        }

        private void ShowLibrary_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            NCTSTRAConsignmentItem source = e.CurrentObject as NCTSTRAConsignmentItem;

            if (e.PopupWindowViewCurrentObject != null)
            {
                // The popup row belongs to the popup's own object space, so it is reloaded by Oid
                // into the item's session before its values are used.
                var goodsNames = source.Session.GetObjectByKey<GoodsNamesLibrary>(((GoodsNamesLibrary)e.PopupWindowViewCurrentObject).Oid);
                if (goodsNames != null)
                {
                    source.DescriptionOfGoods = goodsNames.Name;

                    if (goodsNames.CommodityCode != null)
                    {
                        source.CommodityCode = source.Session.GetObjectByKey<TARICGoodsNomenclature>(goodsNames.CommodityCode.SID);
                    }
                }
            }
        }

        private void ShowLibrary_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The list is created as a root view, so it gets its own object space, separate from
            // the item's.
            e.View = Application.CreateListView(typeof(GoodsNamesLibrary), true);
        }
    }
}

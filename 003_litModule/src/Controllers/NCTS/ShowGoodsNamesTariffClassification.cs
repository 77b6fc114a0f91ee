/*
 * Opens a popup listing the goods names library from a consignment item's detail view, and copies
 * the accepted entry's name and commodity code onto the item. The popup list is created as a root
 * view, so its objects live in their own object space. For that reason, the chosen entry is
 * reloaded by key into the item's session before its values are used.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS.TRA;

namespace lit.Module.Controllers.NCTS
{
    public class ShowGoodsNamesTariffClassification : ViewController
    {

        public ShowGoodsNamesTariffClassification()
        {
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(NCTSTRAConsignmentItem);
            // This uses the same category as the Add action, so both actions are grouped together.
            PopupWindowShowAction ShowNotesAction = new PopupWindowShowAction(this, "Show", "GoodsNames1");
            ShowNotesAction.Caption = "Show";
            ShowNotesAction.IsSizeable = true;
            ShowNotesAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            ShowNotesAction.ImageName = "BO_List";
            ShowNotesAction.AcceptButtonCaption = "Odaberi";
            ShowNotesAction.ToolTip = "Show goods names library";
            ShowNotesAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            ShowNotesAction.Execute += ShowNotesAction_Execute;
            ShowNotesAction.CustomizePopupWindowParams += ShowNotesAction_CustomizePopupWindowParams;
        }

        private void ShowNotesAction_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            var source = e.CurrentObject as NCTSTRAConsignmentItem;
            // With no accepted row, the item is left unchanged.
            if (e.PopupWindowViewCurrentObject != null)
            {
                var goodsNameSourceObj = ((GoodsNamesLibrary)e.PopupWindowViewCurrentObject).Oid;
                // Reloading by Oid gives an object in the item's session. A null result means the
                // entry is not visible there, and then nothing is copied.
                var goodsNamesLibrary = source.Session.GetObjectByKey<GoodsNamesLibrary>(goodsNameSourceObj);
                if (goodsNamesLibrary != null)
                {
                    // The description is replaced as a whole, so any text typed earlier is lost.
                    source.DescriptionOfGoods = goodsNamesLibrary.Name;
                    if (goodsNamesLibrary.CommodityCode != null)
                    {
                        // The commodity is fetched by SID in the item's session, so the reference
                        // belongs to the same session as the item.
                        source.CommodityCode = source.Session.GetObjectByKey<TARICGoodsNomenclature>(goodsNamesLibrary.CommodityCode.SID);
                    }
                }
            }
        }

        private void ShowNotesAction_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            e.View = Application.CreateListView(typeof(GoodsNamesLibrary), true);
        }
    }
}

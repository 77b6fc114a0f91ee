/*
 * Adds the goods description of the consignment item shown in a detail view to the goods names
 * library, paired with the item's commodity code. A description may mark the part to store with
 * double braces, and the braces are stripped from the item itself. The library is first searched
 * in the item's own session, and a new entry is created in a separate object space only when no
 * entry with the same commodity SID and name exists.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.XtraReports;
using DevExpress.Xpo.DB.Helpers;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.NCTS.TRA;
using System;
using System.Linq;

namespace lit.Module.Controllers.NCTS
{
    public class AddToGoodsNamesTariffClassification : ViewController
    {

        public AddToGoodsNamesTariffClassification()
        {
            TargetViewType = ViewType.DetailView;
            TargetObjectType = typeof(NCTSTRAConsignmentItem);
            SimpleAction AddToGoodsNamesAction = new SimpleAction(this, "Add", "GoodsNames1");
            AddToGoodsNamesAction.Caption = "Add";
            AddToGoodsNamesAction.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.CaptionAndImage;
            AddToGoodsNamesAction.ImageName = "Action_Save";
            AddToGoodsNamesAction.Execute += AddToGoodsNamesAction_Execute;
        }

        private void AddToGoodsNamesAction_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            var item = e.CurrentObject as NCTSTRAConsignmentItem;
            // Both a commodity code and a non-empty description are required, because a library
            // entry is matched and stored on that pair.
            if (item?.CommodityCode == null || string.IsNullOrEmpty(item?.DescriptionOfGoods))
            {
                return;
            }

            string commodityDesc = item.DescriptionOfGoods.Trim();
            // Only the text between the braces is stored, while the item keeps the whole
            // description. For example, "Steel {{bolts}} M8" splits into "Steel ", "bolts" and "
            // M8", and index 1 yields "bolts". Without braces, the whole trimmed description is
            // used.
            if (commodityDesc.Contains("{{") && commodityDesc.Contains("}}"))
            {
                commodityDesc = commodityDesc.Split(new string[] { "{{", "}}" }, StringSplitOptions.None)[1];
            }
            // This runs whether or not braces were found; a description without braces is left
            // unchanged.
            item.DescriptionOfGoods = item.DescriptionOfGoods.Replace("{{", "").Replace("}}", "");
            // An empty string here means the braces held nothing, as in "{{}}", so no entry is
            // made.
            if (!string.IsNullOrEmpty(commodityDesc) && item.CommodityCode != null && item.Session.FindObject<GoodsNamesLibrary>(CriteriaOperator.And(new BinaryOperator("CommodityCode.SID", item.CommodityCode.SID), new BinaryOperator("Name", commodityDesc))) == null)
            {
                // The entry is built and committed in its own object space, so the item's pending
                // edits are not committed along with it.
                IObjectSpace objectSpace = Application.CreateObjectSpace(typeof(GoodsNamesLibrary));
                GoodsNamesLibrary goodsNamesLibrary = objectSpace.CreateObject<GoodsNamesLibrary>();
                goodsNamesLibrary.Name = commodityDesc;
                if (item.CommodityCode != null)
                {
                    // The commodity is reloaded by SID in the new entry's session, because an XPO
                    // reference must belong to the same session as the object that holds it.
                    goodsNamesLibrary.CommodityCode = goodsNamesLibrary.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID);
                }
                goodsNamesLibrary.Save();
                objectSpace.CommitChanges();
            }
        }
    }
}

/*
 * Adds three goods-name actions to invoice items. A popup copies a chosen goods-names library
 * entry's name and commodity code into the item, and a second action saves the item's description
 * and commodity code as a new library entry when the pair is not there yet. A third action writes
 * the selected items' data back into the goods catalogue entries they reference.
 * InitializeComponent creates the actions and wires their handlers; the first two appear only in
 * detail views.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Templates;
using DevExpress.ExpressApp.Updating;
using DevExpress.ExpressApp.Utils;
using DevExpress.Data.Filtering;

using lit.Module.BusinessObjects;

namespace lit.Module.Controllers.HRAIS2
{
    public class HRAIS2H1H5InvoiceItemViewController : ViewController
    {
        IContainer components = null;
        private PopupWindowShowAction ShowLibrary;
        private SimpleAction AddToLibrary;
        private SimpleAction AddUpdateGoodsCatalogue;

        public HRAIS2H1H5InvoiceItemViewController()
        {
            InitializeComponent();
        }
        protected override void OnActivated()
        {
            base.OnActivated();
        }
        protected override void OnViewControlsCreated()
        {
            base.OnViewControlsCreated();
        }
        protected override void OnDeactivated()
        {
            base.OnDeactivated();
        }
        /// <summary>
        /// The popup's chosen entry lives in the popup's object space, so it is fetched again by
        /// Oid in the item's session before copying; the commodity code is fetched again by SID for
        /// the same reason. Nothing happens when the popup returns no current object.
        /// </summary>
        private void ShowLibrary_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            HRAIS2H1H5InvoiceItem item = e.CurrentObject as HRAIS2H1H5InvoiceItem;

            if (e.PopupWindowViewCurrentObject != null)
            {
                GoodsNamesLibrary gnl = item.Session.GetObjectByKey<GoodsNamesLibrary>(((GoodsNamesLibrary)e.PopupWindowViewCurrentObject).Oid);
                if (gnl != null)
                {
                    item.Description = gnl.Name;
                    if(gnl.CommodityCode != null)
                        item.CommodityCode = item.Session.GetObjectByKey<TARICGoodsNomenclature>(gnl.CommodityCode.SID);
                }
            }
        }
        private void AddToLibrary_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            HRAIS2H1H5InvoiceItem item = e.CurrentObject as HRAIS2H1H5InvoiceItem;


            // Needs both a commodity code and a description; the null-conditional guards also
            // cover a current object that is not an invoice item.
            if (item?.CommodityCode == null || String.IsNullOrEmpty(item?.Description)) return;

            // When the description holds both "{{" and "}}", only the text after the first marker
            // is kept: "Box {{steel screws}} 10" splits into "Box ", "steel screws" and " 10", and
            // index 1 gives "steel screws". Otherwise the whole trimmed description is used.
            string e2d = item.Description.Trim();
                if (e2d.Contains("{{") && e2d.Contains("}}"))
                    e2d = ((string)e2d).Split(new string[] { "{{", "}}" }, StringSplitOptions.None)[1];


            // The markers are removed from the item's own description after extraction, so the
            // item keeps its full text without braces.
            if ((item.Description.Contains("{{") || item.Description.Contains("}}")))
                item.Description = item.Description.Replace("{{", "").Replace("}}", "");



            if (!String.IsNullOrEmpty(e2d) && item.CommodityCode != null)
            {

                // Duplicate check on the pair of commodity SID and name; if a matching entry
                // exists, nothing is created.
                GoodsNamesLibrary gnl_f = (GoodsNamesLibrary)item.Session.FindObject<GoodsNamesLibrary>
                    (CriteriaOperator.And(
                    new BinaryOperator("CommodityCode.SID", item.CommodityCode.SID), new BinaryOperator("Name", e2d)));

                if (gnl_f == null)
                {
                    // The new entry is created in a separate object space and committed at once,
                    // apart from the item's unsaved changes. Its commodity code is therefore
                    // loaded into that new session.
                    IObjectSpace os = Application.CreateObjectSpace(typeof(GoodsNamesLibrary));
                    GoodsNamesLibrary gnl = (GoodsNamesLibrary)os.CreateObject<GoodsNamesLibrary>();
                    gnl.Name = e2d;
                    if (item.CommodityCode != null)
                        gnl.CommodityCode = gnl.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID);

                    gnl.Save();
                    os.CommitChanges();
                }
            }
        
        }
        /// <summary>
        /// Works on the selection only; items whose invoice has no goods catalogue, or which have
        /// no catalogue code, are skipped. Each referenced catalogue entry is loaded into one new
        /// object space, updated there, and all changes are committed together at the end.
        /// </summary>
        private void AddUpdateGoodsCatalogue_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e.SelectedObjects.Count == 0) return;

            IObjectSpace os = this.Application.CreateObjectSpace(typeof(GoodsCatalogueItem));


            foreach (object selected in e.SelectedObjects)
            {
                HRAIS2H1H5InvoiceItem item = (HRAIS2H1H5InvoiceItem)this.ObjectSpace.GetObject(selected);
                if (item.Invoice.GoodsCatalogue != null && item.CatalogueCode != null)
                {
                    GoodsCatalogueItem it = os.GetObject<GoodsCatalogueItem>(item.CatalogueCode);
                    it.Name = item.Description;
                    it.NetWeightFactorRate = item.NetMassFactorRate;
                    if (item.CommodityCode != null)
                        it.CommodityCode = it.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID);
                    if (item.CountryOfOrigin != null)
                        it.OriginCountry = it.Session.GetObjectByKey<Country>(item.CountryOfOrigin.Oid);
                    // The item's rate is narrowed to float for the catalogue field.
                    it.SupplementaryUnitFactorRate = (float)item.SupplementaryUnitFactorRate;
                }
            }
            os.CommitChanges();
        }

        private void ShowLibrary_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // Root list view of GoodsNamesLibrary, so the user picks from every library entry.
            e.View = Application.CreateListView(typeof(GoodsNamesLibrary), true);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Actions are created inside the components container that Dispose releases.
        /// TargetObjectType limits the controller to invoice item views.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ShowLibrary = new PopupWindowShowAction(this.components);
            this.AddToLibrary = new SimpleAction(this.components);
            this.AddUpdateGoodsCatalogue = new SimpleAction(this.components);
            // 
            // ShowLibrary
            // 
            this.ShowLibrary.AcceptButtonCaption = "Odaberi";
            this.ShowLibrary.CancelButtonCaption = null;
            this.ShowLibrary.Caption = "Prikaži";
            this.ShowLibrary.Category = "GoodsNames";
            this.ShowLibrary.ConfirmationMessage = null;
            this.ShowLibrary.Id = "HRAIS2H1H5ShowLibrary";
            this.ShowLibrary.ImageName = "BO_List";
            this.ShowLibrary.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            this.ShowLibrary.TargetViewType = ViewType.DetailView;
            this.ShowLibrary.ToolTip = "Prikaži zbirku naziva roba";
            this.ShowLibrary.TypeOfView = typeof(DetailView);
            this.ShowLibrary.CustomizePopupWindowParams += new CustomizePopupWindowParamsEventHandler(this.ShowLibrary_CustomizePopupWindowParams);
            this.ShowLibrary.Execute += new PopupWindowShowActionExecuteEventHandler(this.ShowLibrary_Execute);
            // 
            // AddToLibrary
            // 
            this.AddToLibrary.Caption = "Dodaj";
            this.AddToLibrary.Category = "GoodsNames";
            this.AddToLibrary.ConfirmationMessage = null;
            this.AddToLibrary.Id = "HRAIS2H1H5AddToGoodsNamesLibrary";
            this.AddToLibrary.ImageName = "Action_Save";
            this.AddToLibrary.PaintStyle = ActionItemPaintStyle.CaptionAndImage;
            this.AddToLibrary.QuickAccess = true;
            this.AddToLibrary.TargetViewType = ViewType.DetailView;
            this.AddToLibrary.ToolTip = "Dodaj u katalog. \r Napomena: \r Mora biti popunjena kataloška oznaka.";
            this.AddToLibrary.TypeOfView = typeof(DetailView);
            this.AddToLibrary.Execute += new SimpleActionExecuteEventHandler(this.AddToLibrary_Execute);
            // 
            // AddUpdateGoodsCatalogue
            // 
            this.AddUpdateGoodsCatalogue.Caption = "Spremi u katalog";
            this.AddUpdateGoodsCatalogue.Category = "View";
            this.AddUpdateGoodsCatalogue.ConfirmationMessage = null;
            this.AddUpdateGoodsCatalogue.Id = "31ccccb4-6064-4f25-b3b0-1ea13f7eec94";
            this.AddUpdateGoodsCatalogue.ImageName = "Save";
            this.AddUpdateGoodsCatalogue.QuickAccess = true;
            this.AddUpdateGoodsCatalogue.ToolTip = "Dodaj / Ažuriraj podatke u katalogu";
            this.AddUpdateGoodsCatalogue.Execute += new SimpleActionExecuteEventHandler(this.AddUpdateGoodsCatalogue_Execute);
            // 
            // HRAIS2H1H5InvoiceItemViewController
            // 
            this.Actions.Add(this.ShowLibrary);
            this.Actions.Add(this.AddToLibrary);
            this.Actions.Add(this.AddUpdateGoodsCatalogue);
            this.TargetObjectType = typeof(HRAIS2H1H5InvoiceItem);
        }
    }
}

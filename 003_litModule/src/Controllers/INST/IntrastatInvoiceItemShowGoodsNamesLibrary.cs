/*
 * Lets a user on an Intrastat invoice item detail view pick a goods name from the goods names
 * library, add the item's description to that library, and push selected items into the invoice's
 * goods catalogue. The three handlers are wired to the actions set up in InitializeComponent.
 * Library and catalogue writes go through their own object spaces and are committed there. Changes
 * to the invoice item itself stay in the current view's object space until the user saves it.
 * Referenced objects are re-fetched by key into the session that will hold the new reference.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.Persistent.Base;
using DevExpress.Data.Filtering;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.Sales;
using lit.Module.BusinessObjects.INST;

namespace lit.Module.Controllers.INST
{
    public partial class IntrastatInvoiceItemShowGoodsNamesLibrary : ViewController
    {
        public IntrastatInvoiceItemShowGoodsNamesLibrary()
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

        private void AddToLibrary_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            IntrastatInvoiceItem invoiceItem = e.CurrentObject as IntrastatInvoiceItem;
            // Both a commodity code and a non-empty description are needed; otherwise the action
            // does nothing.
            if (invoiceItem?.CommodityCode == null || string.IsNullOrEmpty(invoiceItem?.Description)) return;
            string commonName = invoiceItem.Description.Trim();
            // Text between double braces marks the common name. For example, "Bolts {{steel bolt}}
            // M8" splits into "Bolts ", "steel bolt" and " M8", and index 1 gives "steel bolt".
            // Without braces the whole trimmed description is used.
            if (commonName.Contains("{{") && commonName.Contains("}}")) commonName = commonName.Split(new string[] { "{{", "}}" }, StringSplitOptions.None)[1];
            // The braces are stripped from the item's own description either way, so the example
            // becomes "Bolts steel bolt M8"; this edit stays in the view's object space.
            invoiceItem.Description = invoiceItem.Description.Replace("{{", "").Replace("}}", "");
            // commonName can be empty here when the braces enclose nothing, as in "{{}}".
            if (!string.IsNullOrEmpty(commonName) && invoiceItem.CommodityCode != null)
            {
                // Looks for an existing library entry with the same commodity code SID and exact
                // name, so the same pair is not stored twice.
                var libraryItemName = invoiceItem.Session.FindObject<GoodsNamesLibrary>(
                    CriteriaOperator.And(new BinaryOperator("CommodityCode.SID", invoiceItem.CommodityCode.SID),
                    new BinaryOperator("Name", commonName, BinaryOperatorType.Equal)));
                if (libraryItemName == null)
                {
                    // A separate object space lets the new library entry be committed without
                    // saving the invoice item's pending edits.
                    IObjectSpace gnlLibraryItemObjectSpace = Application.CreateObjectSpace(typeof(GoodsNamesLibrary));
                    GoodsNamesLibrary libItemCreated = gnlLibraryItemObjectSpace.CreateObject<GoodsNamesLibrary>();
                    libItemCreated.Name = commonName;
                    // The nomenclature is re-fetched by SID because the invoice item's code
                    // belongs to a different session.
                    if (invoiceItem.CommodityCode != null) libItemCreated.CommodityCode = libItemCreated.Session.GetObjectByKey<TARICGoodsNomenclature>(invoiceItem.CommodityCode.SID);
                    libItemCreated.Save();
                    gnlLibraryItemObjectSpace.CommitChanges();
                }
            }
        }

        private void ShowLibrary_CustomizePopupWindowParams(object sender, CustomizePopupWindowParamsEventArgs e)
        {
            // The popup lists library entries; the entry focused when the user accepts arrives in
            // Execute as PopupWindowViewCurrentObject.
            e.View = Application.CreateListView(typeof(GoodsNamesLibrary), true);
        }

        private void ShowLibrary_Execute(object sender, PopupWindowShowActionExecuteEventArgs e)
        {
            IntrastatInvoiceItem invoiceItem = e.CurrentObject as IntrastatInvoiceItem;
            if (e.PopupWindowViewCurrentObject != null)
            {
                // The chosen entry lives in the popup's object space, so it is loaded again by Oid
                // into the invoice item's session before its values are copied.
                GoodsNamesLibrary item = invoiceItem.Session.GetObjectByKey<GoodsNamesLibrary>((e.PopupWindowViewCurrentObject as GoodsNamesLibrary).Oid);
                if (item !=null)
                {
                    // Overwrites the description, and also the commodity code when the entry has
                    // one; an entry without a code leaves the item's current code unchanged.
                    invoiceItem.Description = item.Name;
                    if (item.CommodityCode != null) invoiceItem.CommodityCode = invoiceItem.Session.GetObjectByKey<TARICGoodsNomenclature>(item.CommodityCode.SID);
                }
            }
        }

        private void AddUpdateGoodsCatalogue_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            if (e.SelectedObjects.Count == 0) return;
            // All selected rows are written through this one object space and committed together
            // at the end.
            IObjectSpace goodsCatObjectSpace = Application.CreateObjectSpace(typeof(GoodsCatalogueItem));
            foreach (object row in e.SelectedObjects)
            {
                IntrastatInvoiceItem invItem = ObjectSpace.GetObject(row) as IntrastatInvoiceItem;
                //Napomena: Spremanje traži zadane proizvode u Catalogue oznaci, sve koji nisu pronađeni će kreirati novi proizvod u Catalogue oznaci
                if (invItem.IntrastatInvoice.GoodsCatalogue != null)
                {
                    // Rows with a catalogue code update that catalogue item. Rows without one but
                    // with a non-empty Code create a new item. All other rows, and rows whose
                    // invoice has no catalogue, are skipped.
                    if (invItem.CatalogueCode != null)
                    {
                        // The linked catalogue item is loaded into the catalogue object space so
                        // its changes commit there.
                        GoodsCatalogueItem goodsCatalogueItem = 
                            goodsCatObjectSpace.GetObject<GoodsCatalogueItem>(invItem.CatalogueCode);
                        goodsCatalogueItem.Name = invItem.Description;
                        // Factor rates are cast to float for the catalogue item.
                        goodsCatalogueItem.NetWeightFactorRate = (float)invItem.NetWeightFactorRate;
                        if (invItem.CommodityCode != null) goodsCatalogueItem.CommodityCode = goodsCatalogueItem.Session.GetObjectByKey<TARICGoodsNomenclature>(invItem.CommodityCode.SID);
                        if (invItem.CountryOfOrigin != null) goodsCatalogueItem.OriginCountry = goodsCatalogueItem.Session.GetObjectByKey<Country>(invItem.CountryOfOrigin.Oid);
                        goodsCatalogueItem.SupplementaryUnitFactorRate = (float)invItem.SupplementaryUnitFactorRate;
                    }
                    else if (!string.IsNullOrEmpty(invItem.Code))
                    {
                        GoodsCatalogueItem newGoodsCatalogueItem =
                            goodsCatObjectSpace.CreateObject<GoodsCatalogueItem>();

                        newGoodsCatalogueItem.SellersItemIdentification = invItem.Code;
                        newGoodsCatalogueItem.Name = invItem.Description;
                        newGoodsCatalogueItem.NetWeightFactorRate = (float)invItem.NetWeightFactorRate;
                        if (invItem.CommodityCode != null) newGoodsCatalogueItem.CommodityCode = newGoodsCatalogueItem.Session.GetObjectByKey<TARICGoodsNomenclature>(invItem.CommodityCode.SID);
                        if (invItem.CountryOfOrigin != null) newGoodsCatalogueItem.OriginCountry = newGoodsCatalogueItem.Session.GetObjectByKey<Country>(invItem.CountryOfOrigin.Oid);
                        newGoodsCatalogueItem.SupplementaryUnitFactorRate = (float)invItem.SupplementaryUnitFactorRate;
                        // Links the new item to the invoice's catalogue, re-fetched by Oid into
                        // this session.
                        newGoodsCatalogueItem.GoodsCatalogue = newGoodsCatalogueItem.Session.GetObjectByKey<GoodsCatalogue>(invItem.IntrastatInvoice.GoodsCatalogue.Oid);
                    }
                }
            }
            // Commits once after the loop, even when no row qualified.
            goodsCatObjectSpace.CommitChanges();
        }
    }
}

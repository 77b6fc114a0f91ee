/*
 * Adds an import action to invoice detail views that runs a wizard over the current view's data
 * layer. If the wizard sets finishexitmode, the invoice's existing lines are removed and rebuilt
 * from the buffered rows. Each line is resolved against TARIC codes, countries, units of measure
 * and the invoice's goods catalogue. Codes found in the catalogue override the imported values,
 * and unknown goods codes can be added to the catalogue. Finally, the invoice header takes its
 * number, currency, date and weights from the import.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Win;
using DevExpress.ExpressApp.Win.Editors;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.AES;
using DevExpress.ExpressApp.Xpo;
using lit.Module.BusinessObjects.AES.EXP;
using System.Linq;
using System.Linq.Expressions;
using DevExpress.Xpo;

namespace lit.Module.Win.Controllers.AES
{
    public partial class WinAESEXPInvoiceController : ViewController
    {
        public WinAESEXPInvoiceController()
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

        private void AESEXPInvoiceImport_Execute(object sender, SimpleActionExecuteEventArgs e)
        {
            AESEXPInvoiceImportWizard frm = new AESEXPInvoiceImportWizard();
            XPObjectSpace work = this.View.ObjectSpace as XPObjectSpace;
            // The wizard gets the data layer of the view's XPO session, so the view must use an
            // XPObjectSpace.
            frm.Dal = work.Session.DataLayer;

            AESEXPInvoiceImportData data = new AESEXPInvoiceImportData();
            data.catalogue = ((AESEXPInvoice)e.CurrentObject).GoodsCatalogue;
            data.dataPath = "";
            data.AddNewToCatalogue = true;
            // Overrides the default of true; with this setting the wizard starts with
            // AppendToExisting off.
            data.AppendToExisting = false;
            data.HasHeader = true;
            data.SourceDataFormats = new List<AESEXPInvoiceImportSourceDataFormat>()
            {
                new AESEXPInvoiceImportSourceDataFormat(){Value="CYRILIO-CSV", Display="cyriLio - CSV oblik zapisa"},
                new AESEXPInvoiceImportSourceDataFormat(){Value="CYRILIO-XLS", Display="cyriLio - XLS oblik zapisa"},
                new AESEXPInvoiceImportSourceDataFormat(){Value="PC001_CSV_1", Display="P&C V1.0"},
                new AESEXPInvoiceImportSourceDataFormat(){Value="KZBH_XSLX_1", Display="KZ_BH V1.0"}
            };
            frm.data = data;
            frm.ShowDialog();
            if (data.finishexitmode)
            {
                AESEXPInvoice invoice = (AESEXPInvoice)e.CurrentObject;
                // All existing invoice lines are removed before import, regardless of the
                // AppendToExisting setting.
                invoice.RemoveAllItems();
                var s = invoice.Session;
                // These lookups are keyed by code. ToDictionary throws if two catalogue items
                // share a seller identification, or two countries or units share a code.
                var itemIdentifications = s.Query<GoodsCatalogueItem>()
                   .Where(i => i.GoodsCatalogue == invoice.GoodsCatalogue && i.SellersItemIdentification != "")
                   .ToDictionary(t => t.SellersItemIdentification, t => t);

                var countryDU = s.Query<Country>().Where(i => i.a2Code != "").ToDictionary(t => t.a2Code, t => t);
                var measureunitDU = s.Query<UnitsOfMeasure>().Where(i => i.a3Code != "").ToDictionary(t => t.a3Code, t => t);

                foreach (AESEXPInvoiceItemImportBufferRecord impitem in data.DataSource.Items)
                {

                    var newitem = new AESEXPInvoiceItem(invoice.Session);

                    // Lookup is first by CommodityCode padded with spaces, then by
                    // goodsNomenclatureCode padded with zeros. For example, "8471" is tried as
                    // "8471      " and then as "8471000000".
                    newitem.CommodityCode = invoice.Session.FindObject<TARICGoodsNomenclature>(new DevExpress.Data.Filtering.BinaryOperator("CommodityCode", impitem.CommodityCode.PadRight(10, ' ')));
                    if (newitem.CommodityCode == null)
                    {
                        newitem.CommodityCode = invoice.Session.FindObject<TARICGoodsNomenclature>(new DevExpress.Data.Filtering.BinaryOperator("goodsNomenclatureCode", impitem.CommodityCode.PadRight(10, '0')));
                    }
                    newitem.Description = impitem.Name;
                    newitem.HasPreferentialOrigin = impitem.HasPreferentialOrigin;
                    newitem.CountryOfOrigin = (!string.IsNullOrEmpty(impitem.CountryOfOriginCode) && countryDU.ContainsKey(impitem.CountryOfOriginCode) ? countryDU[impitem.CountryOfOriginCode] : null);
                    
                    newitem.CatalogueCodeTxt = impitem.GoodsCode;
                    // A goods code already in the catalogue overrides the commodity code,
                    // description and origin country whenever the catalogue entry has them.
                    if (itemIdentifications.ContainsKey(impitem.GoodsCode))
                    {
                        var itemIdentification = itemIdentifications[impitem.GoodsCode];
                        newitem.CatalogueCode = itemIdentification;
                        if (itemIdentification.CommodityCode != null)
                        {
                            newitem.CommodityCode = invoice.Session.GetObjectByKey<TARICGoodsNomenclature>(itemIdentification.CommodityCode.SID);
                        }
                        if (!string.IsNullOrEmpty(itemIdentification.Name))
                        {
                            newitem.Description = itemIdentification.Name;
                        }
                        if (itemIdentification.OriginCountry != null)
                        {
                            newitem.CountryOfOrigin = invoice.Session.GetObjectByKey<Country>(itemIdentification.OriginCountry.Oid);
                        }
                    }
                    if (!string.IsNullOrEmpty(impitem.MeasureUnit))
                    {
                        newitem.InvoicedMeasure = (!string.IsNullOrEmpty(impitem.MeasureUnit) && measureunitDU.ContainsKey(impitem.MeasureUnit) ? measureunitDU[impitem.MeasureUnit] : null);
                    }
                    newitem.InvoicedQuantity = (double)impitem.InvoicedQuantity;
                    // The supplementary quantity is copied from the invoiced quantity only when it
                    // is still 0 and the invoiced unit is NAR. The supplementary unit code must
                    // also be NAR or NFR.
                    if (!string.IsNullOrEmpty(newitem?.suc?.Code ?? "") && newitem.QuantityInSU == 0)
                    {
                        if (newitem?.InvoicedMeasure?.a3Code == "NAR")
                        {
                            if (newitem.suc.Code == "NAR")
                            {
                                newitem.QuantityInSU = (double)impitem.InvoicedQuantity;
                            }
                    else if (newitem.suc.Code == "NFR")
                            {
                                newitem.QuantityInSU = (double)impitem.InvoicedQuantity;
                            }
                        }
                    }

                    // Zero weights are treated as missing and leave the line's masses as they were
                    // set.
                    if (impitem.NettoWeight != 0)
                    {
                        newitem.NetMass = (double)impitem.NettoWeight;
                    }
                    if (impitem.GrossWeight != 0)
                    {
                        newitem.GrossMass = (double)impitem.GrossWeight;
                    }

                    // A zero amount is derived from price times quantity. For example, price 2.5
                    // and quantity 4 give 10, which also fills the line and tax-exclusive amounts.
                    newitem.InvoicedAmount = impitem.InvoicedAmount != 0 ? impitem.InvoicedAmount : (decimal)(impitem.InvoicedPrice * impitem.InvoicedQuantity);
                    newitem.LineExtensionAmount = newitem.InvoicedAmount;
                    newitem.TaxExclusiveAmount = newitem.InvoicedAmount;

                    invoice.InvoiceLine.Add(newitem);

                    if (data.AddNewToCatalogue && invoice.GoodsCatalogue != null)
                    {
                        // Goods codes not yet known create a catalogue entry. Adding it to the
                        // lookup makes later rows with the same code reuse it instead of creating
                        // a duplicate.
                        if (!string.IsNullOrWhiteSpace(impitem.GoodsCode) && !itemIdentifications.ContainsKey(impitem.GoodsCode))
                        {
                            var newcatalogueitem = new GoodsCatalogueItem(invoice.GoodsCatalogue.Session)
                            {
                                SellersItemIdentification = impitem.GoodsCode,
                                Name = impitem.Name
                            };
                            if (newitem.CommodityCode != null)
                            {
                                newcatalogueitem.CommodityCode = invoice.GoodsCatalogue.Session.GetObjectByKey<TARICGoodsNomenclature>(newitem.CommodityCode.SID);
                            }

                            newcatalogueitem.GoodsCatalogue = invoice.GoodsCatalogue.Session.GetObjectByKey<GoodsCatalogue>(invoice.GoodsCatalogue.Oid);
                            // Factor rates are copied from the new line, which derives them after
                            // its masses and quantities are set.
                            newcatalogueitem.NetWeightFactorRate = (float)newitem.NetMassFactorRate;
                            newcatalogueitem.SupplementaryUnitFactorRate = (float)newitem.SupplementaryUnitFactorRate;
                            invoice.GoodsCatalogue.CatalogueLine.Add(newcatalogueitem);
                            itemIdentifications.Add(impitem.GoodsCode, newcatalogueitem);
                        }
                    }
                }
                invoice.ID = data.DataSource.ID;
                // The document type is looked up by the code N380, and the currency by the
                // imported three-letter code. Either stays null if no match exists.
                invoice.DocumentType = invoice.Session.FindObject<RDDocumentTypeCommon>(new DevExpress.Data.Filtering.BinaryOperator("Code", "N380"));
                invoice.DocumentCurrency = invoice.Session.FindObject<Currency>(new DevExpress.Data.Filtering.BinaryOperator("a3Code", data.DataSource.Currency));
                invoice.IssueDate = data.DataSource.Date;
                invoice.NetMass = (double)data.DataSource.NettoWeight;
                invoice.GrossMass = (double)data.DataSource.GrossWeight;
            }
        }

    }
}

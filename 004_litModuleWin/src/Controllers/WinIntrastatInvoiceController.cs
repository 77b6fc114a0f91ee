/*
 * Adds an Import action to IntrastatInvoice detail views. The action opens an
 * IntrastatInvoiceImportWizard that shares an IntrastatInvoiceImportData object with the
 * controller. After the dialog closes, a true finishexitmode marks a finished import. In that case
 * every existing line of the invoice is removed, and one IntrastatInvoiceItem is built for each
 * buffered row. Units of measure and countries are resolved through dictionaries read once per
 * import, and commodity codes through per-row queries.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using lit.Module.BusinessObjects;
using lit.Module.BusinessObjects.INST;

namespace lit.Module.Win.Controllers
{
    public class WinIntrastatInvoiceController : ViewController
    {
        private IContainer components;
        /// <summary>
        /// The Import action, created and added to Actions in InitializeComponent.
        /// </summary>
        SimpleAction IntrastatInvoiceImport;
        public WinIntrastatInvoiceController()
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

        private void IntrastatInvoiceImport_Execute(System.Object sender, SimpleActionExecuteEventArgs e)
        {
            IntrastatInvoiceImportWizard w = new IntrastatInvoiceImportWizard();
            XPObjectSpace os = View.ObjectSpace as XPObjectSpace;
            // The wizard gets the data layer of the view's session, so it reads the same database
            // as the invoice.
            w.Dal = os.Session.DataLayer;

            // The catalogue comes from the current invoice and the data path starts empty. The
            // wizard sees this same object, so its changes to DataSource and finishexitmode are
            // visible here after ShowDialog returns.
            var data = new IntrastatInvoiceImportData() { 
                catalogue = ((IntrastatInvoice)e.CurrentObject).GoodsCatalogue,
                dataPath = ""
            };

            w.data = data;
            w.ShowDialog();
            if (data.finishexitmode)
            {
                ImportData(e, data);
            }
        }

        private static void ImportData(SimpleActionExecuteEventArgs e, IntrastatInvoiceImportData data)
        {
            var invoice = e.CurrentObject as IntrastatInvoice;
            // Existing lines are removed before the rows are added, so an import replaces the
            // invoice lines rather than adding to them.
            invoice.RemoveAllItems();
            var uow = invoice.Session;
            // ToDictionary throws ArgumentException on a repeated key, so each non-empty seller
            // item id, a2 country code and a3 unit code must be unique within its query.
            var items = uow.Query<GoodsCatalogueItem>().Where(i => i.GoodsCatalogue == invoice.GoodsCatalogue && i.SellersItemIdentification != "").ToDictionary(t => t.SellersItemIdentification, t => t);
            var countryofoergin = uow.Query<Country>().Where(i => i.a2Code != "").ToDictionary(t => t.a2Code, t => t);
            var unit = uow.Query<UnitsOfMeasure>().Where(i => i.a3Code != "").ToDictionary(t => t.a3Code, t => t);
            foreach (var row in data.DataSource)
            {
                // The line is created in the invoice's own session, so it is saved with the
                // invoice.
                var invoideLiunes = new IntrastatInvoiceItem(invoice.Session);
                invoideLiunes.Description = row.Name;
                // The commodity code is matched as the export invoice import does: padded with
                // spaces, else as a nomenclature code padded with zeros ("8471" -> "8471000000").
                invoideLiunes.CommodityCode = uow.FindObject<TARICGoodsNomenclature>(new DevExpress.Data.Filtering.BinaryOperator("CommodityCode", row.CommodityCode.PadRight(10, ' '))) ?? uow.FindObject<TARICGoodsNomenclature>(new DevExpress.Data.Filtering.BinaryOperator("goodsNomenclatureCode", row.CommodityCode.PadRight(10, '0')));
                
                invoideLiunes.InvoicedQuantity = row.InvoicedQuantity;
                // Set after the quantity: a new quantity re-derives the weight from the rate.
                invoideLiunes.NetWeight = row.NettoWeight;
                // A zero amount falls back to price times quantity. For example, amount 0, price
                // 2.50 and quantity 4 give 10.00.
                invoideLiunes.InvoicedAmount = row.InvoicedAmount != 0 ? row.InvoicedAmount : row.InvoicedPrice * (decimal)row.InvoicedQuantity;
                // Line extension and tax exclusive amounts are both set equal to the invoiced
                // amount.
                invoideLiunes.LineExtensionAmount = invoideLiunes.InvoicedAmount;
                invoideLiunes.TaxExclusiveAmount = invoideLiunes.InvoicedAmount;
#pragma warning disable CS0618 // Type or member is obsolete
                // An empty or unknown unit code leaves the measure null instead of throwing.
                invoideLiunes.InvoicedMeasure = !string.IsNullOrEmpty(row.MeasureUnit) && unit.ContainsKey(row.MeasureUnit) ? unit[row.MeasureUnit] : null;
#pragma warning restore CS0618 // Type or member is obsolete
                // Countries are matched on their two-letter code; an empty or unknown code gives
                // null.
                invoideLiunes.CountryOfOrigin = !string.IsNullOrEmpty(row.CountryOfOriginCode) && countryofoergin.ContainsKey(row.CountryOfOriginCode) ? countryofoergin[row.CountryOfOriginCode] : null;
                invoice.InvoiceLine.Add(invoideLiunes);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The action targets only detail views, and the controller only IntrastatInvoice objects,
        /// which the CurrentObject casts in the execute handler rely on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            IntrastatInvoiceImport = new SimpleAction(components);
            IntrastatInvoiceImport.Caption = "Import";
            IntrastatInvoiceImport.ConfirmationMessage = null;
            IntrastatInvoiceImport.Id = "IntrastatInvoiceImport";
            IntrastatInvoiceImport.TargetViewType = ViewType.DetailView;
            IntrastatInvoiceImport.ToolTip = "Import external data.";
            IntrastatInvoiceImport.TypeOfView = typeof(DetailView);
            IntrastatInvoiceImport.Execute += new SimpleActionExecuteEventHandler(IntrastatInvoiceImport_Execute);
            Actions.Add(IntrastatInvoiceImport);
            TargetObjectType = typeof(IntrastatInvoice);
        }
    }

    /// <summary>
    /// Holds the import settings and buffered rows exchanged with the wizard. HasHeader and
    /// AppendToExisting start true, and DataSource starts as an empty list rather than null.
    /// </summary>
    public class IntrastatInvoiceImportData
    {
        public string dataPath = "";
        public string dataFormat;
        public GoodsCatalogue catalogue;
        public Party SellerSupplier;
        public bool HasHeader = true;
        public bool AppendToExisting = true;
        public string oid;
        public bool finishexitmode;
        public Guid SellerSupplierGuid;
        public BindingList<IntrastatInvoiceImportBufferRecord> DataSource = new BindingList<IntrastatInvoiceImportBufferRecord>();
    }
}

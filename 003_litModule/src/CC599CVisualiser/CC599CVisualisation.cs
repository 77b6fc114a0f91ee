/*
 * Prints an exit-results message with the shared VisualisationLayout. It shows caption/value lines
 * for the message's identifiers, dates, offices and parties, then a footer subreport listing the
 * goods items through a three-column CC529ListReport.
 */
using DevExpress.XtraReports.UI;

namespace CC599CVisualiser
{
    /// <summary>Exit results (CC599C): the message's main fields, then one line a goods item.</summary>
    public class CC599CVisualisation : XtraReport
    {
        /// <summary>
        /// After the 160-wide "Stavka" title, the three columns share 580, about 193.33 each.
        /// </summary>
        readonly XRSubreport goodsItems = new XRSubreport { ReportSource = new CC529AVisualiser.CC529ListReport("Stavka", "[declarationGoodsItemNumber]", "[descriptionOfGoods]", "[grossMass]"), SizeF = new System.Drawing.SizeF(740F, 20F) };

        public CC599CVisualisation()
        {
            CC529AVisualiser.VisualisationLayout.Build(this, "Rezultati izlaska (IE599)", new[,]
            {
                { "MRN", "[ExportOperation].[MRN]" }, { "LRN", "[ExportOperation].[LRN]" }, { "Datum izlaska", "[ExportOperation].[exitDate]" },
                { "Rezultat izlaska", "[ExportOperation].[exitResults]" }, { "Izvozna carinarnica", "[CustomsOfficeOfExport].[referenceNumber]" },
                { "Stvarna izlazna carinarnica", "[CustomsOfficeOfExitActual].[referenceNumber]" }, { "Izvoznik", "[Exporter].[identificationNumber]" },
                { "Deklarant", "[Declarant].[identificationNumber]" }, { "Vrijeme poruke", "[preparationDateAndTime]" },
            }, goodsItems);
            // Each time the subreport prints, it takes the goods items of the current CC599CType
            // row, or null when the row is another type or has no shipment.
            goodsItems.BeforePrint += (s, e) => goodsItems.ReportSource.DataSource = (GetCurrentRow() as lit.Module.BusinessObjects.G2B.AES.CC599CType)?.GoodsShipment?.GoodsItem;
        }
    }
}

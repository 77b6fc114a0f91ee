/*
 * Builds the IE029 release report on NCTSListReport, passing a title and the field paths of the
 * CC029C columns to show. The constructor adds the consignment sub-report to the first detail
 * band. Each time the sub-report prints, its data source becomes the current row's Consignment.
 */
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using lit.Module.Reports.NCTS;

namespace CC029AVisualiser
{
    /// <summary>
    /// IE029 release for transit: the declaration data of the CC029C, then its consignment in the
    /// CC029Consignment sub-report.
    /// </summary>
    public class CC029AAVisualisation : NCTSListReport
    {
        public CC029AAVisualisation() : base("IE029 Puštanje robe u provoz", "[TransitOperation].[MRN]", "[TransitOperation].[LRN]", "[TransitOperation].[declarationType]",
            "[TransitOperation].[releaseDate]", "[CustomsOfficeOfDeparture].[referenceNumber]", "[CustomsOfficeOfDestinationDeclared].[referenceNumber]", "[HolderOfTheTransitProcedure].[identificationNumber]")
        {
            var consignment = new XRSubreport { ReportSource = new CC029Consignment(), LocationFloat = new PointFloat(0, 20) };
            // A row that is not a CC029CType gives the sub-report a null data source.
            consignment.BeforePrint += (s, e) => consignment.ReportSource.DataSource = (GetCurrentRow() as CC029CType)?.Consignment;
            Bands.OfType<DetailBand>().First().Controls.Add(consignment);
        }
    }
}

/*
 * Prints a title, then a subreport whose rows are filled only at print time. The declarations
 * bound to this report supply the date range and the importer keys, and the subreport's data
 * source is replaced with whatever DutiesAndTaxesData.LoadTestData2 returns for them.
 */
using System;
using System.Linq;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects;

namespace lit.Module.Reports.HRAIS2
{
    /// <summary>
    /// "Davanja i porezi": one row a received IE429/IE493 (DutiesAndTaxesData) from the earliest
    /// issue date of the printed declarations until today, with duties and taxes summed by type.
    /// </summary>
    public class DutiesAndTaxes : XtraReport
    {
        /// <summary>
        /// Inner report holding the per-message lines; its DataSource is assigned in the
        /// BeforePrint handler below, not by whoever creates this report.
        /// </summary>
        readonly XtraReport rows = new XtraReport();

        public DutiesAndTaxes()
        {
            HRAIS2ReportLayout.Title(this, "Davanja i porezi");
            HRAIS2ReportLayout.Fields(rows,
                "Poruka", "[Type]", "Datum", "[IssueDate]", "LRN", "[LRN]", "MRN", "[MRN]", "Uvoznik", "[Importer.Name]",
                "Fakturirani iznos", "[TotalAmountInvoiced]", "Carina", "[Dty]", "Porez", "[Tax]", "Bruto masa", "[GrossMass]");
            var header = new ReportHeaderBand();
            header.Controls.Add(new XRSubreport { ReportSource = rows });
            Bands.Add(header);
            BeforePrint += (s, e) =>
            {
                var declarations = (DataSource as System.Collections.IEnumerable)?.OfType<HRAIS2H1H5Header>().ToList();
                // With no declarations, or when the first one's session is not a UnitOfWork, the
                // handler returns early and the subreport keeps the data source it already had.
                var session = declarations?.FirstOrDefault()?.Session as UnitOfWork;
                if (session == null) return;
                rows.DataSource = DutiesAndTaxesData.LoadTestData2(new XPObjectSpace(session), declarations.Min(x => x.IssueDate), DateTime.Today,
                    declarations.Where(x => x.Importer != null).Select(x => x.Importer.Oid).Distinct().ToArray());
            };
        }
    }
}

using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.NCTS
{
    /// <summary>
    /// The plainest report of NCTS data: a title, then one line a row with a label a column, each
    /// label showing its expression evaluated on the row. The NCTS reports and visualisation
    /// sub-reports that list rows are made of it.
    /// </summary>
    public class NCTSListReport : XtraReport
    {
        public NCTSListReport(string title, params string[] columns)
        {
            var header = new ReportHeaderBand { HeightF = string.IsNullOrEmpty(title) ? 0 : 25 };
            if (!string.IsNullOrEmpty(title))
                header.Controls.Add(new XRLabel { Text = title, SizeF = new SizeF(650, 23), Font = new Font("Arial", 11F, FontStyle.Bold) });
            Bands.AddRange(new Band[] { header, Line(columns) });
        }

        /// <summary>Lists the rows of a collection member of each row (nested in parent when given).</summary>
        protected DetailReportBand AddDetail(XtraReportBase parent, string dataMember, params string[] columns)
        {
            var band = new DetailReportBand { DataMember = dataMember, Level = parent.Bands.OfType<DetailReportBand>().Count() };
            band.Bands.Add(Line(columns));
            parent.Bands.Add(band);
            return band;
        }

        static DetailBand Line(string[] columns)
        {
            float width = 650f / System.Math.Max(1, columns.Length);
            var detail = new DetailBand { HeightF = 20 };
            detail.Controls.AddRange(columns.Select((c, i) =>
            {
                var label = new XRLabel { LocationFloat = new PointFloat(i * width, 0), SizeF = new SizeF(width, 18) };
                label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", c));
                return (XRControl)label;
            }).ToArray());
            return detail;
        }
    }
}

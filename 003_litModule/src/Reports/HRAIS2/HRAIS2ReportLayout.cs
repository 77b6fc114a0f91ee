/*
 * Helpers that append bands to a report in call order, so callers set the vertical order by
 * calling Title, Fields and List in sequence. All positions use a fixed 650-unit width: captions
 * take 250, values take the rest, and list lines are indented 20 with narrower values so both
 * still end at 650.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.HRAIS2
{
    /// <summary>
    /// Plain layout of the HRAIS2 reports and message visualisations: a title, one "caption:
    /// value" line a field for every data row, and lists of collection members below it.
    /// Fields are given as caption, expression pairs.
    /// </summary>
    internal static class HRAIS2ReportLayout
    {
        /// <summary>
        /// Vertical step for each caption and value line, and the height of a list's title band.
        /// </summary>
        const float LineHeight = 20f;

        public static void Title(XtraReport report, string title)
        {
            var header = new ReportHeaderBand { HeightF = 30f };
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 12f, FontStyle.Bold), LocationFloat = new DevExpress.Utils.PointFloat(0f, 0f), SizeF = new SizeF(650f, 25f) });
            report.Bands.Add(header);
        }

        public static void Fields(XtraReportBase report, params string[] fields)
        {
            var detail = new DetailBand();
            AddLines(detail, 0f, fields);
            report.Bands.Add(detail);
        }

        public static void List(XtraReportBase report, string dataMember, int level, string title, params string[] fields)
        {
            // Level orders sibling detail reports; the rows come from the dataMember collection of
            // the parent row.
            var list = new DetailReportBand { DataMember = dataMember, Level = level };
            var header = new ReportHeaderBand { HeightF = LineHeight };
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 9.75f, FontStyle.Bold), LocationFloat = new DevExpress.Utils.PointFloat(20f, 0f), SizeF = new SizeF(630f, LineHeight) });
            list.Bands.Add(header);
            var detail = new DetailBand();
            AddLines(detail, 20f, fields);
            list.Bands.Add(detail);
            report.Bands.Add(list);
        }

        static void AddLines(Band band, float indent, string[] fields)
        {
            float y = 0f;
            // Walks the array in pairs, so an odd trailing caption is skipped. y advances after
            // each pair, so three pairs leave y at 60 and the band height at 65.
            for (int i = 0; i + 1 < fields.Length; i += 2, y += LineHeight)
            {
                band.Controls.Add(new XRLabel { Text = fields[i], LocationFloat = new DevExpress.Utils.PointFloat(indent, y), SizeF = new SizeF(250f, LineHeight) });
                var value = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(indent + 250f, y), SizeF = new SizeF(400f - indent, LineHeight) };
                // Bound at BeforePrint so the value is evaluated against the current data row.
                value.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", fields[i + 1]));
                band.Controls.Add(value);
            }
            band.HeightF = y + 5f;
        }
    }
}

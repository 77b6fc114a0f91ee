/*
 * Prints a release-for-export message as a summary with its goods items below.
 * VisualisationLayout.Build, which the exit-results report reuses, turns a two-column array of
 * captions and expressions into a title band and one detail line per field. It also places an
 * optional subreport in the report footer. CC529AAVisualisation fills it with the message's main
 * fields and hands the goods items to a subreport. CC529ListReport is the one-line-per-row layout
 * for the small lists of a goods item; each subclass fixes a title and its columns.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;

namespace CC529AVisualiser
{
    /// <summary>
    /// Release for export (CC529C): the message's main fields, then each goods item through
    /// CC529GoodsShipmentItem.
    /// </summary>
    public class CC529AAVisualisation : XtraReport
    {
        /// <summary>
        /// Created once with the report; its data source is replaced every time it prints, in the
        /// handler set up by the constructor.
        /// </summary>
        readonly XRSubreport goodsItems = new XRSubreport { ReportSource = new CC529GoodsShipmentItem(), LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F), SizeF = new SizeF(740F, 25F) };

        public CC529AAVisualisation()
        {
            VisualisationLayout.Build(this, "Puštanje robe u izvoz (IE529)", new[,]
            {
                { "MRN", "[ExportOperation].[MRN]" }, { "LRN", "[ExportOperation].[LRN]" }, { "Datum prihvata", "[ExportOperation].[declarationAcceptanceDate]" },
                { "Datum puštanja", "[ExportOperation].[releaseDate]" }, { "Izvozna carinarnica", "[CustomsOfficeOfExport].[referenceNumber]" },
                { "Izlazna carinarnica", "[CustomsOfficeOfExitDeclared].[referenceNumber]" }, { "Izvoznik", "[Exporter].[identificationNumber]" },
                { "Deklarant", "[Declarant].[identificationNumber]" }, { "Pošiljatelj poruke", "[messageSender]" }, { "Vrijeme poruke", "[preparationDateAndTime]" },
            }, goodsItems);
            // When the footer subreport prints, the current row is cast to CC529CType and its
            // goods items become the subreport's data. If the row is another type, or
            // GoodsShipment is missing, the data source becomes null.
            goodsItems.BeforePrint += (s, e) => goodsItems.ReportSource.DataSource = (GetCurrentRow() as CC529CType)?.GoodsShipment?.GoodsItem;
        }
    }

    /// <summary>A title, one caption/value line a field, and optionally a subreport below them.</summary>
    static class VisualisationLayout
    {
        /// <summary>
        /// Row i of fields is the caption fields[i,0] and the expression fields[i,1]; the
        /// expressions are evaluated against the report's current data row.
        /// </summary>
        public static void Build(XtraReport report, string title, string[,] fields, XRSubreport below)
        {
            var bold = new Font("Arial", 9F, FontStyle.Bold);
            var header = new ReportHeaderBand { HeightF = 40F };
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 14F, FontStyle.Bold), SizeF = new SizeF(740F, 30F) });
            // The detail band is 25 high per field, so ten fields give a 250-high band; row i sits
            // at y = 25 × i, so row 3 is at 75.
            var detail = new DetailBand { HeightF = 25F * fields.GetLength(0) };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                // The caption column spans 0 to 220 and the value column 220 to 740, matching the
                // 740-wide title and subreport. One bold font is shared by every caption.
                detail.Controls.Add(new XRLabel { Text = fields[i, 0], Font = bold, LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F * i), SizeF = new SizeF(220F, 25F) });
                var value = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(220F, 25F * i), SizeF = new SizeF(520F, 25F) };
                // The expression is evaluated at BeforePrint and written into Text, so each value
                // follows the current data row.
                value.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", fields[i, 1]));
                detail.Controls.Add(value);
            }
            report.Bands.AddRange(new Band[] { new TopMarginBand(), new BottomMarginBand(), header, detail });
            // With no subreport, no footer band is added at all.
            if (below != null)
            {
                var footer = new ReportFooterBand { HeightF = 25F };
                // In the report footer the subreport prints once, after the detail band.
                footer.Controls.Add(below);
                report.Bands.Add(footer);
            }
            report.Font = new Font("Arial", 9F);
            report.Margins = new Margins(40, 40, 40, 40);
        }
    }

    /// <summary>A list of one kind of part of a goods item: one line a row, one column a field.</summary>
    public class CC529ListReport : XtraReport
    {
        /// <summary>
        /// Every row of the bound list prints the title at the left, 160 wide, then one column per
        /// expression; the columns share the remaining 580.
        /// </summary>
        public CC529ListReport(string title, params string[] expressions)
        {
            var detail = new DetailBand { HeightF = 20F };
            // The title sits in the detail band, so it repeats on every row.
            detail.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 8F, FontStyle.Bold), SizeF = new SizeF(160F, 20F) });
            // Three expressions give w ≈ 193.33, so the columns start at 160, 353.33 and 546.67.
            // With no expressions the loop never runs and w goes unused.
            float w = 580F / expressions.Length;
            for (int i = 0; i < expressions.Length; i++)
            {
                var value = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(160F + w * i, 0F), SizeF = new SizeF(w, 20F) };
                value.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expressions[i]));
                detail.Controls.Add(value);
            }
            Bands.Add(detail);
        }
    }

    public class CC529Packaging : CC529ListReport { public CC529Packaging() : base("Pakiranje", "[typeOfPackages]", "[numberOfPackages]", "[shippingMarks]") { } }
    public class CC529GoodsShipmentItemPreviousDocument : CC529ListReport { public CC529GoodsShipmentItemPreviousDocument() : base("Prethodna isprava", "[type]", "[referenceNumber]") { } }
    public class CC529GoodsShipmentItemSupportingDocument : CC529ListReport { public CC529GoodsShipmentItemSupportingDocument() : base("Prateća isprava", "[type]", "[referenceNumber]") { } }
    public class CC529AdditionalReference : CC529ListReport { public CC529AdditionalReference() : base("Dodatna referenca", "[type]", "[referenceNumber]") { } }
    public class CC529TransportDocument : CC529ListReport { public CC529TransportDocument() : base("Prijevozna isprava", "[type]", "[referenceNumber]") { } }
    public class CC529AdditionalInformation : CC529ListReport { public CC529AdditionalInformation() : base("Dodatna informacija", "[code]", "[text]") { } }
    /// <summary>
    /// [This] binds the row object itself, which fits a list of plain strings such as the code
    /// arrays of CC529CType's commodity code.
    /// </summary>
    public class CC529NationalAdditionalCode : CC529ListReport { public CC529NationalAdditionalCode() : base("Nacionalna dodatna šifra", "[This]") { } }
    public class CC529TARICAdditionalCode : CC529ListReport { public CC529TARICAdditionalCode() : base("TARIC dodatna šifra", "[This]") { } }
}

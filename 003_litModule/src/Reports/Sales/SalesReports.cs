/*
 * Builds simple sales prints from caption/expression arrays. SalesPlainReport puts a title in the
 * report header and a table of the record's fields in the detail band. It can also add a detail
 * report band that repeats one table row per element of a named collection. Each subclass only
 * chooses a title, a field array and optionally a collection and its line fields, so all share the
 * same layout and widths.
 */
using DevExpress.XtraReports.UI;
using System.Drawing;

namespace lit.Module.Reports.Sales
{
    /// <summary>
    /// The plainest print of a sales record: a title, one row a field (caption, expression) and,
    /// when a collection member is named, one row a line of that collection.
    /// </summary>
    public class SalesPlainReport : XtraReport
    {
        /// <summary>
        /// When lines is set, lineFields must be too, since Table reads its length. Leaving lines
        /// null gives a report with no line band at all.
        /// </summary>
        public SalesPlainReport(string title, string[,] fields, string lines = null, string[,] lineFields = null)
        {
            var header = new ReportHeaderBand { HeightF = 40F };
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 14F, FontStyle.Bold), LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F), SizeF = new SizeF(650F, 30F) });
            // 20 units per field, matching the table height built by Table in rows mode; eight
            // invoice fields give 160.
            var detail = new DetailBand { HeightF = 20F * fields.GetLength(0) };
            detail.Controls.Add(Table(fields, 0));
            Bands.AddRange(new Band[] { header, detail });
            if (lines != null)
            {
                var lineDetail = new DetailBand { HeightF = 20F };
                // Line rows use the across layout, so they show values only, with no caption
                // cells.
                lineDetail.Controls.Add(Table(lineFields, 1));
                var report = new DetailReportBand { DataMember = lines, Level = 0 };
                report.Bands.Add(lineDetail);
                Bands.Add(report);
            }
        }

        /// <summary>
        /// Fields in rows (caption, expression) when across is 0; in one row of cells when across is 1.
        /// </summary>
        static XRTable Table(string[,] fields, int across)
        {
            // In rows mode the table is 20 * n high with one row per field. In across mode it is a
            // single 20-unit row.
            int n = fields.GetLength(0);
            var table = new XRTable { LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F), SizeF = new SizeF(650F, across == 1 ? 20F : 20F * n) };
            XRTableRow row = null;
            for (int i = 0; i < n; i++)
            {
                // In across mode only the first pass creates the row, and every later value cell
                // joins it.
                if (across == 0 || row == null) { row = new XRTableRow { Weight = 1D }; table.Rows.Add(row); }
                // Caption weight 1 against value weight 2 gives captions a third of the 650 width
                // (about 217) and values two-thirds.
                if (across == 0) row.Cells.Add(new XRTableCell { Text = fields[i, 0], Weight = 1D });
                // In across mode every value cell has weight 1, so five line fields share 650 as
                // 130 each.
                var value = new XRTableCell { Weight = across == 0 ? 2D : 1D };
                // The cell text is evaluated from the expression per record just before printing.
                value.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", fields[i, 1]));
                row.Cells.Add(value);
            }
            return table;
        }

        /// <summary>
        /// Used by both Invoice and InvoiceSpecification, so a change here alters both prints.
        /// </summary>
        internal static readonly string[,] InvoiceFields = {
            { "Broj", "[ReferenceNumber]" }, { "Datum", "[IssueDate]" }, { "Kupac", "[CustomerName]" },
            { "Osnovica", "[TaxExclusiveAmount]" }, { "PDV", "[TaxAmount]" }, { "Ukupno", "[TaxInclusiveAmount]" },
            { "ZKI", "[ZKI]" }, { "JIR", "[JIR]" } };
        internal static readonly string[,] LineFields = {
            { "Rb", "[Nr]" }, { "Naziv", "[Name]" }, { "Količina", "[InvoicedQuantity]" }, { "Cijena", "[Price]" }, { "Iznos", "[LineExtensionAmount]" } };
        internal static readonly string[,] ReceiptFields = {
            { "Broj", "[ReferenceNumber]" }, { "Datum", "[IssueDate]" }, { "Osnovica", "[TaxExclusiveAmount]" },
            { "PDV", "[TaxAmount]" }, { "Ukupno", "[TaxInclusiveAmount]" } };
        internal static readonly string[,] TransactionFields = {
            { "Broj", "[ReferenceNumber]" }, { "Blagajna", "[CashRegister].[Name]" }, { "Datum", "[IssueDate]" },
            { "Stranka", "[Party]" }, { "Svrha", "[Purpose]" }, { "Iznos", "[Amount]" } };
    }

    public class Invoice : SalesPlainReport { public Invoice() : base("Račun", InvoiceFields, "InvoiceLine", LineFields) { } }
    /// <summary>
    /// No collection is named, so this print has no line band.
    /// </summary>
    public class InvoiceSpecification : SalesPlainReport { public InvoiceSpecification() : base("Specifikacija računa", InvoiceFields) { } }
    public class Receipt : SalesPlainReport { public Receipt() : base("Potvrda", ReceiptFields, "ReceiptLine", LineFields) { } }
    public class ReceiptR1 : SalesPlainReport { public ReceiptR1() : base("Potvrda V1", ReceiptFields, "ReceiptLine", LineFields) { } }
    public class ReceiptSpecification : SalesPlainReport { public ReceiptSpecification() : base("Specifikacija potvrda", ReceiptFields) { } }
    public class CashRegisterPayment : SalesPlainReport { public CashRegisterPayment() : base("Uplatnica", TransactionFields) { } }
    public class CashRegisterWithdrawal : SalesPlainReport { public CashRegisterWithdrawal() : base("Isplatnica", TransactionFields) { } }
    public class CashRegisterRevenue : SalesPlainReport
    {
        /// <summary>
        /// The field array is written inline because no other report shares it.
        /// </summary>
        public CashRegisterRevenue() : base("Promet blagajne", new[,] { { "Blagajna", "[Name]" }, { "Šifra", "[Code]" } }) { }
    }
}

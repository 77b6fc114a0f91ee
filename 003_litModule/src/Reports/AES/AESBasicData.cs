/*
 * Builds two printable summaries of export and exit declarations in code. Each report class passes
 * Build the full name of its header business object, a title, caption and expression pairs for the
 * main fields, the member path of the item collection, and caption and expression pairs for the
 * item columns. Build lays the main fields out as a two-column list, renders the items as a table
 * in a nested detail report, and binds everything to a CollectionDataSource of that object type.
 * Value creates each data-bound label.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.AES
{
    /// <summary>
    /// Basic data of an export declaration: its main fields, then one line a goods item.
    /// </summary>
    public class AESEXPBasicData : XtraReport
    {
        public AESEXPBasicData()
        {
            // Each row of the n-by-2 array is a caption followed by an expression whose bracketed
            // property paths are resolved against the header object, and the row order sets the
            // vertical order.
            AESBasicDataLayout.Build(this, "lit.Module.BusinessObjects.AES.EXP.AESEXPHeader", "Izvozna deklaracija - osnovni podaci", new[,]
            {
                { "LRN", "[LRN]" }, { "MRN", "[MRN]" }, { "Datum izdavanja", "[IssueDate]" }, { "Naš broj", "[OurReferenceNumber]" },
                { "Izvoznik", "[Exporter].[Name]" }, { "Deklarant", "[Declarant].[Name]" }, { "Izvozna carinarnica", "[CustomsOfficeOfExport].[ReferenceNumber]" },
                { "Fakturirani iznos", "[TotalAmountInvoiced]" }, { "Valuta", "[InvoiceCurrency].[a3Code]" }, { "Bruto masa (kg)", "[GoodsShipment].[GrossMass]" },
            }, "GoodsShipment.GoodsShipmentItem", new[,]
            {
                { "Stavka", "[DeclarationGoodsItemNumber]" }, { "Naziv robe", "[DescriptionOfGoods]" }, { "Tarifna oznaka", "[CommodityCode].[goodsNomenclatureCode]" },
                { "Bruto (kg)", "[GrossMass]" }, { "Neto (kg)", "[NetMass]" },
            });
        }
    }

    /// <summary>
    /// Basic data of an exit summary declaration: its main fields, then one line a consignment item.
    /// </summary>
    public class AESEXTBasicData : XtraReport
    {
        public AESEXTBasicData()
        {
            // Four item columns here, so each one gets 740 / 4 = 185 units of width, against 148
            // for the five export columns.
            AESBasicDataLayout.Build(this, "lit.Module.BusinessObjects.AES.EXT.AESEXTHeader", "Izlazna skraćena deklaracija - osnovni podaci", new[,]
            {
                { "LRN", "[LRN]" }, { "MRN", "[MRN]" }, { "Datum izdavanja", "[IssueDate]" }, { "Naš broj", "[OurReferenceNumber]" },
                { "Deklarant", "[Declarant].[Name]" }, { "Izlazna carinarnica", "[CustomsOfficeOfExitDeclared].[ReferenceNumber]" },
                { "Prijevoznik", "[Consignment].[Carrier].[Name]" }, { "Bruto masa (kg)", "[Consignment].[GrossMass]" },
            }, "Consignment.ConsignmentItem", new[,]
            {
                { "Stavka", "[DeclarationGoodsItemNumber]" }, { "Naziv robe", "[DescriptionOfGoods]" }, { "Tarifna oznaka", "[CommodityCode].[goodsNomenclatureCode]" },
                { "Bruto (kg)", "[GrossMass]" },
            });
        }
    }

    static class AESBasicDataLayout
    {
        /// <summary>A title, one caption/value line a main field, and a detail report band over the items.</summary>
        public static void Build(XtraReport report, string objectType, string title, string[,] fields, string itemsMember, string[,] itemFields)
        {
            // One bold font object is shared by every caption label in both the main list and the
            // item header.
            var bold = new Font("Arial", 9F, FontStyle.Bold);
            var header = new ReportHeaderBand { HeightF = 40F };
            header.Controls.Add(new XRLabel { Text = title, Font = new Font("Arial", 14F, FontStyle.Bold), SizeF = new SizeF(740F, 30F) });
            // The band height grows by 25 per field, so ten export fields give 250 and eight exit
            // fields give 200.
            var detail = new DetailBand { HeightF = 25F * fields.GetLength(0) };
            for (int i = 0; i < fields.GetLength(0); i++)
            {
                // Captions sit in a 220-unit column at x = 0 and values fill the remaining 520
                // units, so each row spans the 740-unit width of the title.
                detail.Controls.Add(new XRLabel { Text = fields[i, 0], Font = bold, LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F * i), SizeF = new SizeF(220F, 25F) });
                detail.Controls.Add(Value(fields[i, 1], 220F, 25F * i, 520F));
            }
            // The columns split 740 evenly, so column i starts at w * i. With five columns, w is
            // 148 and the last column starts at 592.
            float w = 740F / itemFields.GetLength(0);
            var itemsHeader = new GroupHeaderBand { HeightF = 25F };
            var itemsDetail = new DetailBand { HeightF = 25F };
            for (int i = 0; i < itemFields.GetLength(0); i++)
            {
                itemsHeader.Controls.Add(new XRLabel { Text = itemFields[i, 0], Font = bold, LocationFloat = new DevExpress.Utils.PointFloat(w * i, 0F), SizeF = new SizeF(w, 25F) });
                itemsDetail.Controls.Add(Value(itemFields[i, 1], w * i, 0F, w));
            }
            // DataMember is a dotted path from the header object to its item collection, so the
            // nested detail repeats once per item of the current header.
            var items = new DetailReportBand { DataMember = itemsMember, Level = 0 };
            items.Bands.AddRange(new Band[] { itemsHeader, itemsDetail });
            // ObjectTypeName must match the full type name exactly, because the data source looks
            // the type up by that string.
            var source = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource { Name = "collectionDataSource1", ObjectTypeName = objectType };
            report.Bands.AddRange(new Band[] { new TopMarginBand(), new BottomMarginBand(), header, detail, items });
            // The data source is also placed in ComponentStorage, which keeps it with the report's
            // components alongside the DataSource assignment.
            report.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { source });
            report.DataSource = source;
            report.Font = new Font("Arial", 9F);
            // Margins of 40 on each side, together with the 740-unit content width, make up the
            // page layout these positions assume.
            report.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
        }

        static XRLabel Value(string expression, float x, float y, float width)
        {
            // Every value label is 25 high to match its caption row, and Multiline lets line
            // breaks in the bound text show.
            var label = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(x, y), SizeF = new SizeF(width, 25F), Multiline = true };
            // The expression is evaluated at BeforePrint against the current record, so header
            // fields and item fields bind the same way.
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }
    }
}

/*
 * Builds a fixed-layout report in code for one declaration record. A stacked caption/value grid
 * comes first, then a nested table of its goods items. Two caption/expression tables drive the
 * layout. Each pair becomes a bold caption label plus a value label, and the value label's text is
 * evaluated from the expression when the row prints. The main fields fill the detail band, while
 * the goods items print through a detail report band bound to the "GoodsItem" collection. The data
 * comes from an XAF collection data source typed by name.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.ICS
{
    /// <summary>
    /// Entry summary declaration (USSD): its main fields, then one line a goods item.
    /// </summary>
    public class ICSDeclaration : XtraReport
    {
        /// <summary>
        /// Each row is a caption and a report expression. Adding a row adds one 25-unit line,
        /// because the detail band height and the label positions are both derived from the row
        /// count (12 rows give 300 units).
        /// </summary>
        static readonly string[,] Fields =
        {
            { "LRN", "[LRN]" }, { "MRN", "[MRN]" }, { "Datum izdavanja", "[IssueDate]" }, { "Mjesto izdavanja", "[IssuePlace]" },
            { "Pošiljatelj", "[Consignor].[Name]" }, { "Primatelj", "[Consignee].[Name]" }, { "Prijevoznik", "[Carrier].[Name]" },
            { "Prijevozno sredstvo", "[MeansOfTransportCrossingBorderIdentity]" }, { "Ulazna carinarnica", "[CustomsOfficeOfFirstEntry].[ReferenceNumber]" },
            { "Broj stavki", "[NumberOfGoodsItems]" }, { "Broj paketa", "[NumberOfPackages]" }, { "Bruto masa (kg)", "[GrossMass]" },
        };

        /// <summary>
        /// Column captions and expressions for the goods-item table. The 740-unit width is split
        /// evenly, so four columns are 185 units each.
        /// </summary>
        static readonly string[,] ItemFields =
        {
            { "Stavka", "[GoodsItemNumber]" }, { "Naziv robe", "[DescriptionOfGoods]" }, { "Tarifna oznaka", "[CommodityCode].[goodsNomenclatureCode]" }, { "Bruto (kg)", "[GrossMass]" },
        };

        public ICSDeclaration()
        {
            var bold = new Font("Arial", 9F, FontStyle.Bold);
            var header = new ReportHeaderBand { HeightF = 40F };
            header.Controls.Add(new XRLabel { Text = "Ulazna skraćena deklaracija", Font = new Font("Arial", 14F, FontStyle.Bold), SizeF = new SizeF(740F, 30F) });
            // The height must cover every label placed at 25 * i. Otherwise the last rows would
            // fall outside the band.
            var detail = new DetailBand { HeightF = 25F * Fields.GetLength(0) };
            for (int i = 0; i < Fields.GetLength(0); i++)
            {
                // Captions take the left 220 units and values the remaining 520, so each row spans
                // the same 740 units as the title.
                detail.Controls.Add(new XRLabel { Text = Fields[i, 0], Font = bold, LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F * i), SizeF = new SizeF(220F, 25F) });
                detail.Controls.Add(Value(Fields[i, 1], 220F, 25F * i, 520F));
            }
            // Column width is recomputed from the item count, so adding an item field narrows
            // every column rather than widening the table.
            float w = 740F / ItemFields.GetLength(0);
            var itemsHeader = new GroupHeaderBand { HeightF = 25F };
            var itemsDetail = new DetailBand { HeightF = 25F };
            for (int i = 0; i < ItemFields.GetLength(0); i++)
            {
                itemsHeader.Controls.Add(new XRLabel { Text = ItemFields[i, 0], Font = bold, LocationFloat = new DevExpress.Utils.PointFloat(w * i, 0F), SizeF = new SizeF(w, 25F) });
                itemsDetail.Controls.Add(Value(ItemFields[i, 1], w * i, 0F, w));
            }
            // The band repeats its header once and its detail once per element of the GoodsItem
            // member of the current record.
            var items = new DetailReportBand { DataMember = "GoodsItem", Level = 0 };
            items.Bands.AddRange(new Band[] { itemsHeader, itemsDetail });
            // The object type is given by full name, so renaming or moving that business class
            // breaks the binding silently.
            var source = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource { Name = "collectionDataSource1", ObjectTypeName = "lit.Module.BusinessObjects.ICS.ICSENSHeader" };
            // Band order in this array does not decide print order. The band kinds do, with the
            // nested items printing after the main detail.
            Bands.AddRange(new Band[] { new TopMarginBand(), new BottomMarginBand(), header, detail, items });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { source });
            DataSource = source;
            Font = new Font("Arial", 9F);
            Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
        }

        static XRLabel Value(string expression, float x, float y, float width)
        {
            var label = new XRLabel { LocationFloat = new DevExpress.Utils.PointFloat(x, y), SizeF = new SizeF(width, 25F), Multiline = true };
            // The Text is evaluated from the expression for each record just before the label
            // prints, so the label holds no design-time value.
            label.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", "Text", expression));
            return label;
        }
    }
}

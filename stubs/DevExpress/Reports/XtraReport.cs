// Stand-in for the DevExpress report engine (XtraReport, ReportPrintTool). No renderer is rebuilt:
// CreateDocument walks the bands over the data source, evaluates the expression bindings, raises
// BeforePrint and lays the printed texts out on pages; ExportToPdf writes them as a plain text PDF
// and ReportPrintTool.ShowPreview shows them in a plain window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.DataAccess.ObjectBinding;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Utils;
using DevExpress.XtraPrinting.Drawing;

namespace DevExpress.XtraReports.UI
{
    /// <summary>One printed line of text: its top left corner in report units (1/100 inch) on its page.</summary>
    internal class Brick
    {
        public float X, Y; public string Text; public Font Font; public XRControl Control; public bool Up;
        public Brick Offset(float dx, float dy) { var b = (Brick)MemberwiseClone(); b.X += dx; b.Y += dy; return b; }
    }
    /// <summary>One printed band: its texts relative to the band top, and its height.</summary>
    internal class Block { public List<Brick> Bricks = new List<Brick>(); public float Height; }

    public class XtraReport : XtraReportBase
    {
        public ComponentStorageCollection ComponentStorage { get; } = new ComponentStorageCollection();
        public CalculatedFieldCollection CalculatedFields { get; } = new CalculatedFieldCollection();
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public ReportPrintOptions ReportPrintOptions { get; } = new ReportPrintOptions();
        public XRWatermark Watermark { get; } = new XRWatermark();
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public string Version { get; set; }
        public SnappingMode SnappingMode { get; set; }

        internal List<List<Brick>> Pages;

        public object GetCurrentRow() => CurrentRow;

        public void CreateDocument()
        {
            var rows = RowsOf(DataSource);
            CurrentRow = rows.FirstOrDefault();
            var blocks = new List<Block>();
            if (RaiseBeforePrint())
            {
                if (rows.Count == 0 && ReportPrintOptions.PrintOnEmptyDataSource)
                    rows = Enumerable.Repeat<object>(null, ReportPrintOptions.DetailCountOnEmptyDataSource).ToList();
                Walk(this, rows, blocks);
            }
            Paginate(blocks);
        }

        /// <summary>The rows of a data source: a list, a single object, or none.</summary>
        static List<object> RowsOf(object ds)
        {
            if (ds is ObjectDataSource ods) ds = ods.DataSource is Type ? null : ods.DataSource;
            if (ds is DataSourceBase) ds = null;
            if (ds == null) return new List<object>();
            if (ds is IListSource ls) ds = ls.GetList();
            if (ds is IEnumerable e && !(ds is string)) return e.Cast<object>().ToList();
            return new List<object> { ds };
        }

        /// <summary>Prints one report or detail report band over its rows, band by band.</summary>
        void Walk(XtraReportBase r, List<object> rows, List<Block> output)
        {
            var detail = r.Bands.OfType<DetailBand>().FirstOrDefault();
            if (detail != null)
                foreach (var f in detail.SortFields.Reverse())
                {
                    var keyed = rows.Select(x => new { x, k = Evaluate("[" + f.FieldName + "]", x) }).ToList();
                    rows = (f.SortOrder == XRColumnSortOrder.Descending ? keyed.OrderByDescending(p => p.k, Comparer<object>.Default)
                        : keyed.OrderBy(p => p.k, Comparer<object>.Default)).Select(p => p.x).ToList();
                }
            r.CurrentRow = rows.FirstOrDefault();
            foreach (var b in r.Bands.Where(b => b is ReportHeaderBand || b is GroupHeaderBand)) Emit(b, output);
            var vheader = r.Bands.OfType<VerticalHeaderBand>().FirstOrDefault();
            var vdetail = r.Bands.OfType<VerticalDetailBand>().FirstOrDefault();
            Block across = vheader != null ? Render(vheader) : vdetail != null ? new Block() : null;
            foreach (var row in rows)
            {
                r.CurrentRow = row;
                if (detail != null) Emit(detail, output);
                if (vdetail != null)
                {
                    // Vertical bands print side by side: the header column, then one column a record.
                    var x = (vheader?.WidthF ?? 0) + vdetail.WidthF * rows.IndexOf(row);
                    var col = Render(vdetail);
                    if (col != null) { across.Bricks.AddRange(col.Bricks.Select(k => k.Offset(x, 0))); across.Height = Math.Max(across.Height, col.Height); }
                }
                foreach (var d in r.Bands.OfType<DetailReportBand>().OrderBy(d => d.Level))
                    Walk(d, d.DataMember != null ? RowsOf(Evaluate("[" + d.DataMember.Replace(".", "].[") + "]", row)) : RowsOf(d.DataSource), output);
            }
            if (across != null) output.Add(across);
            if (rows.Count > 0) r.CurrentRow = rows[rows.Count - 1];
            foreach (var b in r.Bands.Where(b => b is GroupFooterBand || b is ReportFooterBand)) Emit(b, output);
        }

        void Emit(Band band, List<Block> output) { var b = Render(band); if (b != null) output.Add(b); }

        /// <summary>Renders a band for the current row; null when a handler cancels it or it is hidden.</summary>
        Block Render(Band band)
        {
            Bind(band);
            if (!band.RaiseBeforePrint() || !band.Visible) return null;
            var block = new Block { Height = band.HeightF };
            foreach (var c in band.Controls) RenderControl(c, 0, 0, block);
            return block;
        }

        void RenderControl(XRControl c, float ox, float oy, Block block)
        {
            Bind(c);
            if (!c.RaiseBeforePrint() || !c.Visible) return;
            float x = ox + c.LocationFloat.X, y = oy + c.LocationFloat.Y;
            switch (c)
            {
                case XRSubreport s when s.ReportSource != null:
                    var sub = s.ReportSource;
                    var blocks = new List<Block>();
                    var rows = RowsOf(sub.DataSource);
                    sub.CurrentRow = rows.FirstOrDefault();
                    if (sub.RaiseBeforePrint()) sub.Walk(sub, rows, blocks);
                    foreach (var b in blocks) { block.Bricks.AddRange(b.Bricks.Select(k => k.Offset(x, y))); y += b.Height; }
                    block.Height = Math.Max(block.Height, y);
                    return;
                case XRTable t:
                    var shown = t.Rows.Where(r => { Bind(r); return r.RaiseBeforePrint() && r.Visible; }).ToList();
                    double rowWeights = t.Rows.Sum(r => r.Weight);
                    foreach (var r in shown)
                    {
                        float h = (float)(t.HeightF * r.Weight / rowWeights), cx = x;
                        double cellWeights = r.Cells.Sum(k => k.Weight);
                        foreach (var cell in r.Cells)
                        {
                            float w = (float)(t.WidthF * cell.Weight / cellWeights);
                            cell.LocationFloat = new PointFloat(cx - ox, y - oy); cell.SizeF = new SizeF(w, h);
                            RenderControl(cell, ox, oy, block);
                            cx += w;
                        }
                        y += h;
                    }
                    return;
                case XRCheckBox k:
                    Add(block, c, x, y, (k.CheckBoxState == CheckState.Checked ? "[X] " : "[ ] ") + k.Text);
                    break;
                case XRPageInfo p:
                    Add(block, c, x, y, "{page}");
                    break;
                case XRLabel l:
                    Add(block, c, x, y, l.Text);
                    break;
            }
            foreach (var child in c.Controls) RenderControl(child, x, y, block);
        }

        static readonly Graphics Measure = Graphics.FromImage(new Bitmap(1, 1));
        static float Width(string text, Font font) => Measure.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width * 100 / Measure.DpiX;

        /// <summary>Adds a control's text as lines, wrapped to its width and placed by its TextAlignment.</summary>
        static void Add(Block block, XRControl c, float x, float y, string text)
        {
            if (string.IsNullOrEmpty(text)) return;
            var font = c.EffectiveFont;
            float width = c.WidthF - c.Padding.Left - c.Padding.Right, lineHeight = font.SizeInPoints * 1.15f / 0.72f;
            var lines = new List<string>();
            bool up = (c as XRLabel)?.Angle == 90; // rotated labels print bottom to top, one column a line, unwrapped
            foreach (var paragraph in text.Replace("\r", "").Split('\n'))
            {
                var line = "";
                foreach (var word in paragraph.Split(' '))
                {
                    var longer = line.Length == 0 ? word : line + " " + word;
                    if (!up && line.Length > 0 && (c as XRLabel)?.WordWrap != false && Width(longer, font) > width) { lines.Add(line); line = word; }
                    else line = longer;
                }
                lines.Add(line);
            }
            if (up)
            {
                for (int i = 0; i < lines.Count; i++)
                    block.Bricks.Add(new Brick { X = x + c.Padding.Left + i * lineHeight, Y = y + c.HeightF, Text = lines[i], Font = font, Control = c, Up = true });
                return;
            }
            if (c.CanGrow) block.Height = Math.Max(block.Height, y + c.Padding.Top + lines.Count * lineHeight); // a grown label pushes the next band down
            int a = (int)c.TextAlignment; // rows top/middle/bottom, columns left/center/right
            float ty = y + c.Padding.Top + a / 3 * Math.Max(0, c.HeightF - lines.Count * lineHeight) / 2;
            foreach (var l in lines)
            {
                block.Bricks.Add(new Brick { X = x + c.Padding.Left + a % 3 * Math.Max(0, width - Width(l, font)) / 2, Y = ty, Text = l, Font = font, Control = c });
                ty += lineHeight;
            }
        }

        /// <summary>Evaluates the control's expression bindings against the row of its band.</summary>
        void Bind(XRControl c)
        {
            foreach (var b in c.ExpressionBindings)
            {
                var value = Evaluate(b.Expression, RowFor(c));
                switch (b.PropertyName)
                {
                    case "Visible": c.Visible = value is bool v ? v : value != null && Convert.ToBoolean(value, CultureInfo.InvariantCulture); break;
                    case "CheckBoxState": ((XRCheckBox)c).CheckBoxState = value == null ? CheckState.Indeterminate : Convert.ToBoolean(value) ? CheckState.Checked : CheckState.Unchecked; break;
                    default:
                        c.Text = value == null ? "" : string.IsNullOrEmpty(c.TextFormatString) ? Convert.ToString(value, CultureInfo.CurrentCulture)
                            : string.Format(CultureInfo.CurrentCulture, c.TextFormatString, value);
                        break;
                }
            }
        }

        /// <summary>The current row of the nearest report or detail report band that holds the control.</summary>
        static object RowFor(XRControl c)
        {
            for (var p = c; p != null; p = p.Parent) if (p is XtraReportBase r) return r.CurrentRow;
            return null;
        }

        /// <summary>Evaluates a criteria expression on a row; calculated fields are expanded by name first.</summary>
        internal object Evaluate(string expression, object row)
        {
            foreach (var f in CalculatedFields.Where(f => !string.IsNullOrEmpty(f.Name)))
                expression = expression.Replace("[" + f.Name + "]", "(" + f.Expression + ")");
            return ReportExpressions.Evaluate(expression, row);
        }

        /// <summary>Lays the bands on pages: top margin, content, page footer, bottom margin.</summary>
        void Paginate(List<Block> blocks)
        {
            Pages = new List<List<Brick>>();
            var top = Bands.OfType<TopMarginBand>().FirstOrDefault();
            var bottom = Bands.OfType<BottomMarginBand>().FirstOrDefault();
            var footer = Bands.OfType<PageFooterBand>().FirstOrDefault();
            float limit = PageHeight - Margins.Bottom - (footer?.HeightF ?? 0), y = 0;
            List<Brick> page = null;
            void Place(Block b, float at) { if (b != null) page.AddRange(b.Bricks.Select(k => k.Offset(Margins.Left, at))); }
            void Close()
            {
                if (page == null) return;
                Place(top == null ? null : Render(top), 0);
                Place(footer == null ? null : Render(footer), limit);
                Place(bottom == null ? null : Render(bottom), PageHeight - Margins.Bottom);
                foreach (var k in page.Where(k => k.Control is XRPageInfo)) k.Text = (Pages.Count + 1).ToString();
                Pages.Add(page); page = null;
            }
            foreach (var b in blocks)
            {
                if (page != null && y + b.Height > limit && y > Margins.Top) Close();
                if (page == null) { page = new List<Brick>(); y = Margins.Top; }
                Place(b, y); y += b.Height;
            }
            if (page == null) page = new List<Brick>();
            Close();
        }

        internal List<List<Brick>> Document { get { if (Pages == null) CreateDocument(); return Pages; } }

        /// <summary>Writes the printed texts as a PDF with one page a report page (Helvetica, text only).</summary>
        public void ExportToPdf(Stream stream)
        {
            const string encoding = "/Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [127 /Dcroat 129 /ccaron 141 /cacute 143 /dcroat 144 /Ccaron 157 /Cacute] >>";
            var objects = new List<string> { null, null, $"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica {encoding} >>", $"<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica-Bold {encoding} >>" };
            var kids = new List<int>();
            string N(float v) => v.ToString("0.##", CultureInfo.InvariantCulture);
            foreach (var p in Document)
            {
                var sb = new StringBuilder("BT\n");
                foreach (var k in p)
                    sb.Append($"/F{(k.Font.Bold ? 2 : 1)} {N(k.Font.SizeInPoints)} Tf {(k.Up ? "0 1 -1 0" : "1 0 0 1")} {N(k.X * 0.72f + (k.Up ? k.Font.SizeInPoints * 0.8f : 0))} {N((PageHeight - k.Y) * 0.72f - (k.Up ? 0 : k.Font.SizeInPoints * 0.8f))} Tm ({k.Text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")}) Tj\n");
                sb.Append("ET");
                objects.Add($"<< /Length {PdfBytes(sb.ToString()).Length} >>\nstream\n{sb}\nendstream");
                objects.Add($"<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {N(PageWidth * 0.72f)} {N(PageHeight * 0.72f)}] /Resources << /Font << /F1 3 0 R /F2 4 0 R >> >> /Contents {objects.Count} 0 R >>");
                kids.Add(objects.Count);
            }
            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = $"<< /Type /Pages /Kids [{string.Join(" ", kids.Select(k => k + " 0 R"))}] /Count {kids.Count} >>";
            var output = new MemoryStream();
            void Write(string s) { var bytes = PdfBytes(s); output.Write(bytes, 0, bytes.Length); }
            Write("%PDF-1.4\n");
            var offsets = new List<long>();
            for (int i = 0; i < objects.Count; i++) { offsets.Add(output.Length); Write($"{i + 1} 0 obj\n{objects[i]}\nendobj\n"); }
            long xref = output.Length;
            Write($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
            foreach (var o in offsets) Write(o.ToString("0000000000") + " 00000 n \n");
            Write($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
            output.WriteTo(stream);
        }

        /// <summary>Text in the font's encoding: WinAnsi, with the Croatian letters it lacks on its unused codes.</summary>
        static byte[] PdfBytes(string text)
        {
            var enc = Encoding.GetEncoding(1252);
            return text.SelectMany(ch => { int i = "ĐčćđČĆ".IndexOf(ch); return i >= 0 ? new[] { (byte)new[] { 127, 129, 141, 143, 144, 157 }[i] } : enc.GetBytes(ch.ToString()); }).ToArray();
        }

        public void SaveLayoutToXml(Stream stream) => new XDocument(LayoutOf(this)).Save(stream);

        public void LoadLayoutFromXml(Stream stream) => LoadInto(this, XDocument.Load(stream).Root);

        static readonly string[] LayoutProperties = { "Name", "Text", "TextFormatString", "LocationFloat", "SizeF", "Font", "DataMember", "Margins", "PageWidth", "PageHeight", "Weight", "TextAlignment" };

        static IEnumerable<XRControl> Children(XRControl c) => c is XtraReportBase r ? r.Bands : c is XRTable t ? t.Rows : c is XRTableRow w ? w.Cells : (IEnumerable<XRControl>)c.Controls;

        static XElement LayoutOf(XRControl c)
        {
            var e = new XElement(c.GetType().Name);
            foreach (var name in LayoutProperties)
            {
                var p = c.GetType().GetProperty(name); var v = p?.GetValue(c);
                if (v is PointFloat f) e.SetAttributeValue(name, FormattableString.Invariant($"{f.X};{f.Y}"));
                else if (v != null) e.SetAttributeValue(name, TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(v));
            }
            foreach (var b in c.ExpressionBindings) e.Add(new XElement("Binding", new XAttribute("Property", b.PropertyName), new XAttribute("Expression", b.Expression)));
            foreach (var child in Children(c)) e.Add(LayoutOf(child));
            return e;
        }

        static XRControl LoadInto(XRControl c, XElement e)
        {
            foreach (var a in e.Attributes())
            {
                var p = c.GetType().GetProperty(a.Name.LocalName); var xy = a.Value.Split(';');
                p.SetValue(c, p.PropertyType == typeof(PointFloat) ? new PointFloat(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture))
                    : TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(a.Value));
            }
            foreach (var child in e.Elements())
                if (child.Name == "Binding") c.ExpressionBindings.Add(new ExpressionBinding("BeforePrint", (string)child.Attribute("Property"), (string)child.Attribute("Expression")));
                else
                {
                    var part = LoadInto((XRControl)Activator.CreateInstance(typeof(XRControl).Assembly.GetType("DevExpress.XtraReports.UI." + child.Name.LocalName)), child);
                    if (c is XtraReportBase r) r.Bands.Add((Band)part);
                    else if (c is XRTable t) t.Rows.Add((XRTableRow)part);
                    else if (c is XRTableRow w) w.Cells.Add((XRTableCell)part);
                    else c.Controls.Add(part);
                }
            return c;
        }

    }

    /// <summary>Shows a report's printed pages in a plain window.</summary>
    public class ReportPrintTool
    {
        readonly XtraReport report;
        public ReportPrintTool(XtraReport report) { this.report = report; }
        public ReportPrintTool(XtraReport report, bool createDocument) : this(report) { }

        public void ShowPreview()
        {
            var form = new Form { Text = report.Name ?? report.GetType().Name, AutoScroll = true, Width = 900, Height = 1000, KeyPreview = true };
            form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.Close(); };   // Escape closes the preview as it closes a view window
            float top = 0;
            foreach (var page in report.Document)
            {
                var panel = new Panel { Left = 10, Top = (int)top, Width = (int)(report.PageWidth * 0.96f), Height = (int)(report.PageHeight * 0.96f), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
                panel.Paint += (s, e) =>
                {
                    foreach (var k in page)
                    {
                        var state = e.Graphics.Save();
                        e.Graphics.TranslateTransform(k.X * 0.96f, k.Y * 0.96f);
                        if (k.Up) e.Graphics.RotateTransform(-90);
                        e.Graphics.DrawString(k.Text, k.Font, Brushes.Black, 0, 0);
                        e.Graphics.Restore(state);
                    }
                };
                form.Controls.Add(panel);
                top += panel.Height + 10;
            }
            form.Show();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lit.Module.Win.Forms
{
    /// <summary>
    /// Shows a PDF document. A PDF renderer is not rebuilt: the texts the document prints (its
    /// uncompressed text-showing operators) are listed one a line.
    /// </summary>
    public class ViewPdfForm : XtraForm
    {
        public ViewPdfForm(Stream pdf)
        {
            Text = "PDF";
            Width = 800;
            Height = 800;
            var bytes = new MemoryStream();
            pdf.Seek(0, SeekOrigin.Begin);
            pdf.CopyTo(bytes);
            string content = Encoding.GetEncoding("ISO-8859-1").GetString(bytes.ToArray());
            var texts = Regex.Matches(content, @"\(((?:\\.|[^\\)])*)\)\s*Tj").Cast<Match>().Select(m => Regex.Replace(m.Groups[1].Value, @"\\(.)", "$1"));
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = string.Join(Environment.NewLine, texts) });
        }
    }
}

/*
 * Sets fixed positions, sizes, borders and fonts for report controls, binding several to data
 * fields.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;
namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Only assigns properties, so every referenced control must already be constructed.
        /// </summary>
        private void InitializeComponentPart11()
        {
            // 
            // xrLabel252
            // 
            this.xrLabel252.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel252.CanGrow = false;
            this.xrLabel252.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel252.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 134F);
            this.xrLabel252.Multiline = true;
            this.xrLabel252.Name = "xrLabel252";
            this.xrLabel252.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel252.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel252.StylePriority.UseBorders = false;
            this.xrLabel252.StylePriority.UseFont = false;
            // 
            // xrLabel253
            // 
            this.xrLabel253.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel253.CanGrow = false;
            this.xrLabel253.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel253.LocationFloat = new DevExpress.Utils.PointFloat(549.9999F, 134F);
            this.xrLabel253.Multiline = true;
            this.xrLabel253.Name = "xrLabel253";
            this.xrLabel253.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel253.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel253.StylePriority.UseBorders = false;
            this.xrLabel253.StylePriority.UseFont = false;
            // 
            // xrLabel254
            // 
            this.xrLabel254.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel254.CanGrow = false;
            this.xrLabel254.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel254.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 234F);
            this.xrLabel254.Multiline = true;
            this.xrLabel254.Name = "xrLabel254";
            this.xrLabel254.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel254.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel254.StylePriority.UseBorders = false;
            this.xrLabel254.StylePriority.UseFont = false;
            // 
            // xrLabel255
            // 
            this.xrLabel255.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel255.CanGrow = false;
            this.xrLabel255.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel255.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 234F);
            this.xrLabel255.Multiline = true;
            this.xrLabel255.Name = "xrLabel255";
            this.xrLabel255.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel255.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel255.StylePriority.UseBorders = false;
            this.xrLabel255.StylePriority.UseFont = false;
            // 
            // xrLabel256
            // 
            this.xrLabel256.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel256.CanGrow = false;
            this.xrLabel256.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel256.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 234F);
            this.xrLabel256.Multiline = true;
            this.xrLabel256.Name = "xrLabel256";
            this.xrLabel256.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel256.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel256.StylePriority.UseBorders = false;
            this.xrLabel256.StylePriority.UseFont = false;
            // 
            // xrLabel257
            // 
            this.xrLabel257.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel257.CanGrow = false;
            this.xrLabel257.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel257.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 234F);
            this.xrLabel257.Multiline = true;
            this.xrLabel257.Name = "xrLabel257";
            this.xrLabel257.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel257.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel257.StylePriority.UseBorders = false;
            this.xrLabel257.StylePriority.UseFont = false;
            // 
            // xrLabel258
            // 
            this.xrLabel258.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel258.CanGrow = false;
            this.xrLabel258.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel258.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 134F);
            this.xrLabel258.Multiline = true;
            this.xrLabel258.Name = "xrLabel258";
            this.xrLabel258.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel258.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel258.StylePriority.UseBorders = false;
            this.xrLabel258.StylePriority.UseFont = false;
            // 
            // xrLabel259
            // 
            this.xrLabel259.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel259.CanGrow = false;
            this.xrLabel259.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel259.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 134F);
            this.xrLabel259.Multiline = true;
            this.xrLabel259.Name = "xrLabel259";
            this.xrLabel259.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel259.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel259.StylePriority.UseBorders = false;
            this.xrLabel259.StylePriority.UseFont = false;
            // 
            // xrLabel260
            // 
            this.xrLabel260.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel260.CanGrow = false;
            this.xrLabel260.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel260.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 154F);
            this.xrLabel260.Multiline = true;
            this.xrLabel260.Name = "xrLabel260";
            this.xrLabel260.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel260.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel260.StylePriority.UseBorders = false;
            this.xrLabel260.StylePriority.UseFont = false;
            // 
            // xrLabel261
            // 
            this.xrLabel261.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel261.CanGrow = false;
            this.xrLabel261.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel261.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 154F);
            this.xrLabel261.Multiline = true;
            this.xrLabel261.Name = "xrLabel261";
            this.xrLabel261.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel261.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel261.StylePriority.UseBorders = false;
            this.xrLabel261.StylePriority.UseFont = false;
            // 
            // xrLabel262
            // 
            this.xrLabel262.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel262.CanGrow = false;
            this.xrLabel262.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel262.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 194F);
            this.xrLabel262.Multiline = true;
            this.xrLabel262.Name = "xrLabel262";
            this.xrLabel262.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel262.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel262.StylePriority.UseBorders = false;
            this.xrLabel262.StylePriority.UseFont = false;
            // 
            // xrLabel263
            // 
            this.xrLabel263.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel263.CanGrow = false;
            this.xrLabel263.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel263.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 194F);
            this.xrLabel263.Multiline = true;
            this.xrLabel263.Name = "xrLabel263";
            this.xrLabel263.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel263.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel263.StylePriority.UseBorders = false;
            this.xrLabel263.StylePriority.UseFont = false;
            // 
            // xrLabel264
            // 
            this.xrLabel264.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel264.CanGrow = false;
            this.xrLabel264.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel264.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 174F);
            this.xrLabel264.Multiline = true;
            this.xrLabel264.Name = "xrLabel264";
            this.xrLabel264.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel264.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel264.StylePriority.UseBorders = false;
            this.xrLabel264.StylePriority.UseFont = false;
            this.xrLabel264.Text = "\r\n";
            // 
            // xrLabel265
            // 
            this.xrLabel265.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel265.CanGrow = false;
            this.xrLabel265.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel265.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 174F);
            this.xrLabel265.Multiline = true;
            this.xrLabel265.Name = "xrLabel265";
            this.xrLabel265.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel265.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel265.StylePriority.UseBorders = false;
            this.xrLabel265.StylePriority.UseFont = false;
            // 
            // xrLabel266
            // 
            this.xrLabel266.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel266.CanGrow = false;
            this.xrLabel266.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel266.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 214F);
            this.xrLabel266.Multiline = true;
            this.xrLabel266.Name = "xrLabel266";
            this.xrLabel266.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel266.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel266.StylePriority.UseBorders = false;
            this.xrLabel266.StylePriority.UseFont = false;
            // 
            // xrLabel267
            // 
            this.xrLabel267.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel267.CanGrow = false;
            this.xrLabel267.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel267.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 214F);
            this.xrLabel267.Multiline = true;
            this.xrLabel267.Name = "xrLabel267";
            this.xrLabel267.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel267.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel267.StylePriority.UseBorders = false;
            this.xrLabel267.StylePriority.UseFont = false;
            // 
            // xrLabel268
            // 
            this.xrLabel268.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel268.CanGrow = false;
            this.xrLabel268.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel268.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 214F);
            this.xrLabel268.Multiline = true;
            this.xrLabel268.Name = "xrLabel268";
            this.xrLabel268.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel268.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel268.StylePriority.UseBorders = false;
            this.xrLabel268.StylePriority.UseFont = false;
            // 
            // xrLabel269
            // 
            this.xrLabel269.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel269.CanGrow = false;
            this.xrLabel269.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel269.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 214F);
            this.xrLabel269.Multiline = true;
            this.xrLabel269.Name = "xrLabel269";
            this.xrLabel269.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel269.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel269.StylePriority.UseBorders = false;
            this.xrLabel269.StylePriority.UseFont = false;
            // 
            // xrLabel270
            // 
            this.xrLabel270.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel270.CanGrow = false;
            this.xrLabel270.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel270.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 174F);
            this.xrLabel270.Multiline = true;
            this.xrLabel270.Name = "xrLabel270";
            this.xrLabel270.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel270.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel270.StylePriority.UseBorders = false;
            this.xrLabel270.StylePriority.UseFont = false;
            // 
            // xrLabel271
            // 
            this.xrLabel271.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel271.CanGrow = false;
            this.xrLabel271.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel271.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 174F);
            this.xrLabel271.Multiline = true;
            this.xrLabel271.Name = "xrLabel271";
            this.xrLabel271.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel271.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel271.StylePriority.UseBorders = false;
            this.xrLabel271.StylePriority.UseFont = false;
            // 
            // xrLabel272
            // 
            this.xrLabel272.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel272.CanGrow = false;
            this.xrLabel272.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel272.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 194F);
            this.xrLabel272.Multiline = true;
            this.xrLabel272.Name = "xrLabel272";
            this.xrLabel272.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel272.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel272.StylePriority.UseBorders = false;
            this.xrLabel272.StylePriority.UseFont = false;
            // 
            // xrLabel273
            // 
            this.xrLabel273.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel273.CanGrow = false;
            this.xrLabel273.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel273.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 194F);
            this.xrLabel273.Multiline = true;
            this.xrLabel273.Name = "xrLabel273";
            this.xrLabel273.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel273.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel273.StylePriority.UseBorders = false;
            this.xrLabel273.StylePriority.UseFont = false;
            // 
            // xrLabel274
            // 
            this.xrLabel274.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel274.CanGrow = false;
            this.xrLabel274.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel274.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 154F);
            this.xrLabel274.Multiline = true;
            this.xrLabel274.Name = "xrLabel274";
            this.xrLabel274.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel274.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel274.StylePriority.UseBorders = false;
            this.xrLabel274.StylePriority.UseFont = false;
            // 
            // xrLabel275
            // 
            this.xrLabel275.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel275.CanGrow = false;
            this.xrLabel275.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel275.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 154F);
            this.xrLabel275.Multiline = true;
            this.xrLabel275.Name = "xrLabel275";
            this.xrLabel275.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel275.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel275.StylePriority.UseBorders = false;
            this.xrLabel275.StylePriority.UseFont = false;
            // 
            // xrLabel276
            // 
            this.xrLabel276.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel276.CanGrow = false;
            this.xrLabel276.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel276.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 134F);
            this.xrLabel276.Multiline = true;
            this.xrLabel276.Name = "xrLabel276";
            this.xrLabel276.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel276.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel276.StylePriority.UseBorders = false;
            this.xrLabel276.StylePriority.UseFont = false;
            // 
            // xrLabel277
            // 
            this.xrLabel277.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel277.CanGrow = false;
            this.xrLabel277.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel277.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 134F);
            this.xrLabel277.Multiline = true;
            this.xrLabel277.Name = "xrLabel277";
            this.xrLabel277.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel277.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel277.StylePriority.UseBorders = false;
            this.xrLabel277.StylePriority.UseFont = false;
            // 
            // xrLabel278
            // 
            this.xrLabel278.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel278.CanGrow = false;
            this.xrLabel278.CanShrink = true;
            this.xrLabel278.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel278.LocationFloat = new DevExpress.Utils.PointFloat(375F, 134F);
            this.xrLabel278.Multiline = true;
            this.xrLabel278.Name = "xrLabel278";
            this.xrLabel278.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel278.SizeF = new System.Drawing.SizeF(87.5F, 40F);
            this.xrLabel278.StylePriority.UseBorders = false;
            this.xrLabel278.StylePriority.UseFont = false;
            this.xrLabel278.StylePriority.UseTextAlignment = false;
            this.xrLabel278.Text = "Prijevozni troškovi\r\nPrix de transport\r\nSniženje" +
    "\r\nReductions";
            this.xrLabel278.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel279
            // 
            this.xrLabel279.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel279.CanGrow = false;
            this.xrLabel279.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel279.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 112F);
            this.xrLabel279.Multiline = true;
            this.xrLabel279.Name = "xrLabel279";
            this.xrLabel279.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel279.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel279.StylePriority.UseBorders = false;
            this.xrLabel279.StylePriority.UseFont = false;
            this.xrLabel279.StylePriority.UsePadding = false;
            this.xrLabel279.StylePriority.UseTextAlignment = false;
            this.xrLabel279.Text = "Primatelj\r\nLe destinaire";
            this.xrLabel279.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel280
            // 
            this.xrLabel280.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel280.CanGrow = false;
            this.xrLabel280.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel280.LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
            this.xrLabel280.Multiline = true;
            this.xrLabel280.Name = "xrLabel280";
            this.xrLabel280.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel280.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel280.StylePriority.UseBorders = false;
            this.xrLabel280.StylePriority.UseFont = false;
            this.xrLabel280.StylePriority.UsePadding = false;
            this.xrLabel280.StylePriority.UseTextAlignment = false;
            this.xrLabel280.Text = "Valuta\r\nMonnaie";
            this.xrLabel280.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel281
            // 
            this.xrLabel281.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel281.CanGrow = false;
            this.xrLabel281.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel281.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
            this.xrLabel281.Multiline = true;
            this.xrLabel281.Name = "xrLabel281";
            this.xrLabel281.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel281.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel281.StylePriority.UseBorders = false;
            this.xrLabel281.StylePriority.UseFont = false;
            this.xrLabel281.StylePriority.UsePadding = false;
            this.xrLabel281.StylePriority.UseTextAlignment = false;
            this.xrLabel281.Text = "Pošiljatelj\r\nExpediteur";
            this.xrLabel281.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel102
            // 
            this.xrPanel102.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel102.CanGrow = false;
            this.xrPanel102.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel101,
            this.xrLabel284});
            this.xrPanel102.KeepTogether = false;
            this.xrPanel102.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
            this.xrPanel102.Name = "xrPanel102";
            this.xrPanel102.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel102.SizeF = new System.Drawing.SizeF(350F, 90F);
            this.xrPanel102.StylePriority.UseBorders = false;
            this.xrPanel102.StylePriority.UsePadding = false;
            this.xrPanel102.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel101
            // 
            this.xrPanel101.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel101.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel282,
            this.xrLabel283});
            this.xrPanel101.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel101.Name = "xrPanel101";
            this.xrPanel101.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel101.StylePriority.UseBorders = false;
            // 
            // xrLabel282
            // 
            this.xrLabel282.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel282.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel282.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel282.Multiline = true;
            this.xrLabel282.Name = "xrLabel282";
            this.xrLabel282.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel282.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel282.StylePriority.UseBorders = false;
            this.xrLabel282.StylePriority.UseFont = false;
            this.xrLabel282.StylePriority.UseTextAlignment = false;
            this.xrLabel282.Text = "Posebni dogovori\r\nConventions particulieres";
            this.xrLabel282.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel283
            // 
            this.xrLabel283.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel283.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel283.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel283.Multiline = true;
            this.xrLabel283.Name = "xrLabel283";
            this.xrLabel283.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel283.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel283.StylePriority.UseBorders = false;
            this.xrLabel283.StylePriority.UseFont = false;
            this.xrLabel283.StylePriority.UseTextAlignment = false;
            this.xrLabel283.Text = "19";
            this.xrLabel283.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel284
            // 
            this.xrLabel284.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel284.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
            this.xrLabel284.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel284.ForeColor = System.Drawing.Color.Black;
            this.xrLabel284.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
            this.xrLabel284.Multiline = true;
            this.xrLabel284.Name = "xrLabel284";
            this.xrLabel284.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel284.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
            this.xrLabel284.StylePriority.UseBorders = false;
            this.xrLabel284.StylePriority.UseFont = false;
            this.xrLabel284.StylePriority.UseForeColor = false;
            this.xrLabel284.Text = "Prijevoznik (S07)";
            // 
            // xrPanel104
            // 
            this.xrPanel104.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel104.CanGrow = false;
            this.xrPanel104.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel103,
            this.xrLabel290});
            this.xrPanel104.KeepTogether = false;
            this.xrPanel104.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
            this.xrPanel104.Name = "xrPanel104";
            this.xrPanel104.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel104.SizeF = new System.Drawing.SizeF(350F, 175F);
            this.xrPanel104.StylePriority.UseBorders = false;
            this.xrPanel104.StylePriority.UsePadding = false;
            this.xrPanel104.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel103
            // 
            this.xrPanel103.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel103.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel288,
            this.xrLabel289});
            this.xrPanel103.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel103.Name = "xrPanel103";
            this.xrPanel103.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel103.StylePriority.UseBorders = false;
            // 
            // xrLabel288
            // 
            this.xrLabel288.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel288.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel288.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel288.Multiline = true;
            this.xrLabel288.Name = "xrLabel288";
            this.xrLabel288.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel288.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel288.StylePriority.UseBorders = false;
            this.xrLabel288.StylePriority.UseFont = false;
            this.xrLabel288.StylePriority.UseTextAlignment = false;
            this.xrLabel288.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
            this.xrLabel288.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel289
            // 
            this.xrLabel289.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel289.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel289.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel289.Multiline = true;
            this.xrLabel289.Name = "xrLabel289";
            this.xrLabel289.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel289.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel289.StylePriority.UseBorders = false;
            this.xrLabel289.StylePriority.UseFont = false;
            this.xrLabel289.StylePriority.UseTextAlignment = false;
            this.xrLabel289.Text = "13";
            this.xrLabel289.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel290
            // 
            this.xrLabel290.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel290.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
            this.xrLabel290.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel290.ForeColor = System.Drawing.Color.Black;
            this.xrLabel290.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel290.Multiline = true;
            this.xrLabel290.Name = "xrLabel290";
            this.xrLabel290.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel290.SizeF = new System.Drawing.SizeF(323F, 147.5F);
            this.xrLabel290.StylePriority.UseBorders = false;
            this.xrLabel290.StylePriority.UseFont = false;
            this.xrLabel290.StylePriority.UseForeColor = false;
            this.xrLabel290.Text = "Prijevoznik (S07)";
            // 
            // Carrier_3
            // 
            this.Carrier_3.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand2,
            this.reportHeaderBand2,
            this.reportFooterBand2});
            this.Carrier_3.DataMember = "Items";
            this.Carrier_3.DataSource = this.collectionDataSource1;
            this.Carrier_3.Expanded = false;
            this.Carrier_3.Level = 2;
            this.Carrier_3.Name = "Carrier_3";
            // 
            // detailBand2
            // 
            this.detailBand2.BorderColor = System.Drawing.Color.Green;
            this.detailBand2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel291,
            this.xrLabel292,
            this.xrLabel293,
            this.xrLabel294,
            this.xrPanel105,
            this.xrPanel106,
            this.xrPanel107,
            this.xrPanel108});
            this.detailBand2.ForeColor = System.Drawing.Color.Green;
            this.detailBand2.HeightF = 228F;
            this.detailBand2.Name = "detailBand2";
            this.detailBand2.StylePriority.UseBorderColor = false;
            this.detailBand2.StylePriority.UseForeColor = false;
            // 
            // xrLabel291
            // 
            this.xrLabel291.Angle = 90F;
            this.xrLabel291.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel291.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
            this.xrLabel291.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel291.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel291.Multiline = true;
            this.xrLabel291.Name = "xrLabel291";
            this.xrLabel291.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel291.SizeF = new System.Drawing.SizeF(25F, 83.50004F);
            this.xrLabel291.StylePriority.UseBorders = false;
            this.xrLabel291.StylePriority.UseFont = false;
            this.xrLabel291.StylePriority.UseTextAlignment = false;
            this.xrLabel291.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel291.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel292
            // 
            this.xrLabel292.Angle = 90F;
            this.xrLabel292.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel292.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle" +
        ", a la derniere linge du carde, la classe, le chiffre et le \'")});
            this.xrLabel292.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel292.LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
            this.xrLabel292.Multiline = true;
            this.xrLabel292.Name = "xrLabel292";
            this.xrLabel292.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel292.SizeF = new System.Drawing.SizeF(25F, 228F);
            this.xrLabel292.StylePriority.UseBorders = false;
            this.xrLabel292.StylePriority.UseFont = false;
            this.xrLabel292.StylePriority.UsePadding = false;
            this.xrLabel292.StylePriority.UseTextAlignment = false;
            this.xrLabel292.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel292.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel293
            // 
            this.xrLabel293.Angle = 90F;
            this.xrLabel293.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel293.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
            this.xrLabel293.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel293.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
            this.xrLabel293.Multiline = true;
            this.xrLabel293.Name = "xrLabel293";
            this.xrLabel293.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel293.SizeF = new System.Drawing.SizeF(25F, 84.99998F);
            this.xrLabel293.StylePriority.UseBorders = false;
            this.xrLabel293.StylePriority.UseFont = false;
            this.xrLabel293.StylePriority.UseTextAlignment = false;
            this.xrLabel293.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel293.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel294
            // 
            this.xrLabel294.Angle = 90F;
            this.xrLabel294.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel294.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
            this.xrLabel294.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel294.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
            this.xrLabel294.Multiline = true;
            this.xrLabel294.Name = "xrLabel294";
            this.xrLabel294.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel294.SizeF = new System.Drawing.SizeF(25F, 59.5F);
            this.xrLabel294.StylePriority.UseBorders = false;
            this.xrLabel294.StylePriority.UseFont = false;
            this.xrLabel294.StylePriority.UseTextAlignment = false;
            this.xrLabel294.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel294.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel105
            // 
            this.xrPanel105.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel105.CanGrow = false;
            this.xrPanel105.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel295,
            this.xrLabel296});
            this.xrPanel105.KeepTogether = false;
            this.xrPanel105.LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
            this.xrPanel105.Name = "xrPanel105";
            this.xrPanel105.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel105.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel105.StylePriority.UseBorders = false;
            this.xrPanel105.StylePriority.UsePadding = false;
            this.xrPanel105.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel295
            // 
            this.xrLabel295.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel295.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
            this.xrLabel295.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel295.ForeColor = System.Drawing.Color.Black;
            this.xrLabel295.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
            this.xrLabel295.Multiline = true;
            this.xrLabel295.Name = "xrLabel295";
            this.xrLabel295.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel295.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel295.StylePriority.UseBorders = false;
            this.xrLabel295.StylePriority.UseFont = false;
            this.xrLabel295.StylePriority.UseForeColor = false;
            this.xrLabel295.Text = "Prijevoznik (S07)";
            this.xrLabel295.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrLabel296
            // 
            this.xrLabel296.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel296.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
            this.xrLabel296.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel296.ForeColor = System.Drawing.Color.Black;
        }
    }
}

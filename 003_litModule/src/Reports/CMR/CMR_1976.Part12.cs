/*
 * Lays out the report's panels and labels and binds some label texts to data fields when printing.
 */
using DevExpress.Persistent.Base;
using DevExpress.XtraPrinting;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Child control positions are relative to their parent panel.
        /// </summary>
        private void InitializeComponentPart12()
        {
            this.xrLabel296.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
            this.xrLabel296.Multiline = true;
            this.xrLabel296.Name = "xrLabel296";
            this.xrLabel296.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel296.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel296.StylePriority.UseBorders = false;
            this.xrLabel296.StylePriority.UseFont = false;
            this.xrLabel296.StylePriority.UseForeColor = false;
            this.xrLabel296.StylePriority.UseTextAlignment = false;
            this.xrLabel296.Text = "Prijevoznik (S07)";
            this.xrLabel296.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel296.TextFormatString = "{0:0.###;-0.###;#}";
            //
            // xrPanel106
            //
            this.xrPanel106.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel106.CanGrow = false;
            this.xrPanel106.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel297,
            this.xrLabel298});
            this.xrPanel106.KeepTogether = false;
            this.xrPanel106.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
            this.xrPanel106.Name = "xrPanel106";
            this.xrPanel106.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel106.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel106.StylePriority.UseBorders = false;
            this.xrPanel106.StylePriority.UsePadding = false;
            this.xrPanel106.StylePriority.UseTextAlignment = false;
            //
            // xrLabel297
            //
            this.xrLabel297.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel297.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
            this.xrLabel297.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel297.ForeColor = System.Drawing.Color.Black;
            this.xrLabel297.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
            this.xrLabel297.Multiline = true;
            this.xrLabel297.Name = "xrLabel297";
            this.xrLabel297.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel297.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel297.StylePriority.UseBorders = false;
            this.xrLabel297.StylePriority.UseFont = false;
            this.xrLabel297.StylePriority.UseForeColor = false;
            this.xrLabel297.Text = "Prijevoznik (S07)";
            //
            // xrLabel298
            //
            this.xrLabel298.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel298.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
            this.xrLabel298.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel298.ForeColor = System.Drawing.Color.Black;
            this.xrLabel298.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
            this.xrLabel298.Multiline = true;
            this.xrLabel298.Name = "xrLabel298";
            this.xrLabel298.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel298.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel298.StylePriority.UseBorders = false;
            this.xrLabel298.StylePriority.UseFont = false;
            this.xrLabel298.StylePriority.UseForeColor = false;
            this.xrLabel298.StylePriority.UseTextAlignment = false;
            this.xrLabel298.Text = "12356,123";
            this.xrLabel298.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel298.TextFormatString = "{0:0.###;-0.###;#}";
            //
            // xrPanel107
            //
            this.xrPanel107.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel107.CanGrow = false;
            this.xrPanel107.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel299});
            this.xrPanel107.KeepTogether = false;
            this.xrPanel107.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel107.Name = "xrPanel107";
            this.xrPanel107.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel107.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel107.StylePriority.UseBorders = false;
            this.xrPanel107.StylePriority.UsePadding = false;
            this.xrPanel107.StylePriority.UseTextAlignment = false;
            //
            // xrLabel299
            //
            this.xrLabel299.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel299.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
            this.xrLabel299.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel299.ForeColor = System.Drawing.Color.Black;
            this.xrLabel299.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
            this.xrLabel299.Multiline = true;
            this.xrLabel299.Name = "xrLabel299";
            this.xrLabel299.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel299.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
            this.xrLabel299.StylePriority.UseBorders = false;
            this.xrLabel299.StylePriority.UseFont = false;
            this.xrLabel299.StylePriority.UseForeColor = false;
            this.xrLabel299.Text = "Prijevoznik (S07)";
            //
            // xrPanel108
            //
            this.xrPanel108.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel108.CanGrow = false;
            this.xrPanel108.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel300,
            this.xrLabel301,
            this.xrLabel302,
            this.xrLabel303,
            this.xrLabel304});
            this.xrPanel108.KeepTogether = false;
            this.xrPanel108.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
            this.xrPanel108.Name = "xrPanel108";
            this.xrPanel108.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel108.SizeF = new System.Drawing.SizeF(430F, 228F);
            this.xrPanel108.StylePriority.UseBorders = false;
            this.xrPanel108.StylePriority.UsePadding = false;
            this.xrPanel108.StylePriority.UseTextAlignment = false;
            //
            // xrLabel300
            //
            this.xrLabel300.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel300.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
            this.xrLabel300.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel300.ForeColor = System.Drawing.Color.Black;
            this.xrLabel300.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
            this.xrLabel300.Multiline = true;
            this.xrLabel300.Name = "xrLabel300";
            this.xrLabel300.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel300.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
            this.xrLabel300.StylePriority.UseBorders = false;
            this.xrLabel300.StylePriority.UseFont = false;
            this.xrLabel300.StylePriority.UseForeColor = false;
            this.xrLabel300.Text = "Prijevoznik (S07)";
            //
            // xrLabel301
            //
            this.xrLabel301.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel301.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
            this.xrLabel301.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel301.ForeColor = System.Drawing.Color.Black;
            this.xrLabel301.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
            this.xrLabel301.Multiline = true;
            this.xrLabel301.Name = "xrLabel301";
            this.xrLabel301.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel301.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
            this.xrLabel301.StylePriority.UseBorders = false;
            this.xrLabel301.StylePriority.UseFont = false;
            this.xrLabel301.StylePriority.UseForeColor = false;
            this.xrLabel301.Text = "Prijevoznik (S07)";
            //
            // xrLabel302
            //
            this.xrLabel302.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel302.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
            this.xrLabel302.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel302.ForeColor = System.Drawing.Color.Black;
            this.xrLabel302.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
            this.xrLabel302.Multiline = true;
            this.xrLabel302.Name = "xrLabel302";
            this.xrLabel302.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel302.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
            this.xrLabel302.StylePriority.UseBorders = false;
            this.xrLabel302.StylePriority.UseFont = false;
            this.xrLabel302.StylePriority.UseForeColor = false;
            this.xrLabel302.Text = "Prijevoznik (S07)";
            //
            // xrLabel303
            //
            this.xrLabel303.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel303.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
            this.xrLabel303.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel303.ForeColor = System.Drawing.Color.Black;
            this.xrLabel303.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
            this.xrLabel303.Multiline = true;
            this.xrLabel303.Name = "xrLabel303";
            this.xrLabel303.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel303.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
            this.xrLabel303.StylePriority.UseBorders = false;
            this.xrLabel303.StylePriority.UseFont = false;
            this.xrLabel303.StylePriority.UseForeColor = false;
            this.xrLabel303.Text = "Prijevoznik (S07)";
            this.xrLabel303.TextFormatString = "{0:#}";
            //
            // xrLabel304
            //
            this.xrLabel304.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel304.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
            this.xrLabel304.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel304.ForeColor = System.Drawing.Color.Black;
            this.xrLabel304.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
            this.xrLabel304.Multiline = true;
            this.xrLabel304.Name = "xrLabel304";
            this.xrLabel304.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel304.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
            this.xrLabel304.StylePriority.UseBorders = false;
            this.xrLabel304.StylePriority.UseFont = false;
            this.xrLabel304.StylePriority.UseForeColor = false;
            this.xrLabel304.Text = "Prijevoznik (S07)";
            //
            // reportHeaderBand2
            //
            this.reportHeaderBand2.BorderColor = System.Drawing.Color.Green;
            this.reportHeaderBand2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel116,
            this.xrLabel319,
            this.xrLabel320,
            this.xrLabel321,
            this.xrLabel322,
            this.xrLabel323,
            this.xrPanel118,
            this.xrPanel120,
            this.xrPanel122,
            this.xrPanel125,
            this.xrPanel127,
            this.xrPanel129,
            this.xrPanel130,
            this.xrPanel132});
            this.reportHeaderBand2.ForeColor = System.Drawing.Color.Green;
            this.reportHeaderBand2.HeightF = 469.5F;
            this.reportHeaderBand2.Name = "reportHeaderBand2";
            this.reportHeaderBand2.StylePriority.UseBorderColor = false;
            this.reportHeaderBand2.StylePriority.UseForeColor = false;
            //
            // xrPanel116
            //
            this.xrPanel116.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel116.CanGrow = false;
            this.xrPanel116.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel109,
            this.xrPanel110,
            this.xrPanel111,
            this.xrPanel112,
            this.xrPanel113,
            this.xrPanel114,
            this.xrPanel115});
            this.xrPanel116.KeepTogether = false;
            this.xrPanel116.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
            this.xrPanel116.Name = "xrPanel116";
            this.xrPanel116.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel116.SizeF = new System.Drawing.SizeF(700F, 32F);
            this.xrPanel116.StylePriority.UseBorders = false;
            this.xrPanel116.StylePriority.UsePadding = false;
            this.xrPanel116.StylePriority.UseTextAlignment = false;
            //
            // xrPanel109
            //
            this.xrPanel109.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel109.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel305,
            this.xrLabel306});
            this.xrPanel109.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
            this.xrPanel109.Name = "xrPanel109";
            this.xrPanel109.SizeF = new System.Drawing.SizeF(88F, 30F);
            this.xrPanel109.StylePriority.UseBorders = false;
            //
            // xrLabel305
            //
            this.xrLabel305.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel305.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel305.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
            this.xrLabel305.Multiline = true;
            this.xrLabel305.Name = "xrLabel305";
            this.xrLabel305.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel305.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
            this.xrLabel305.StylePriority.UseBorders = false;
            this.xrLabel305.StylePriority.UseFont = false;
            this.xrLabel305.StylePriority.UseTextAlignment = false;
            this.xrLabel305.Text = "Zapremina m3\r\nVolume m3";
            this.xrLabel305.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel306
            //
            this.xrLabel306.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel306.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel306.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
            this.xrLabel306.Multiline = true;
            this.xrLabel306.Name = "xrLabel306";
            this.xrLabel306.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel306.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel306.StylePriority.UseBorders = false;
            this.xrLabel306.StylePriority.UseFont = false;
            this.xrLabel306.StylePriority.UseTextAlignment = false;
            this.xrLabel306.Text = "12";
            this.xrLabel306.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel110
            //
            this.xrPanel110.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel110.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel307,
            this.xrLabel308});
            this.xrPanel110.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
            this.xrPanel110.Name = "xrPanel110";
            this.xrPanel110.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel110.StylePriority.UseBorders = false;
            //
            // xrLabel307
            //
            this.xrLabel307.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel307.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel307.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
            this.xrLabel307.Multiline = true;
            this.xrLabel307.Name = "xrLabel307";
            this.xrLabel307.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel307.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
            this.xrLabel307.StylePriority.UseBorders = false;
            this.xrLabel307.StylePriority.UseFont = false;
            this.xrLabel307.StylePriority.UseTextAlignment = false;
            this.xrLabel307.Text = "Bruto težina, kg\r\nPoids brut, kg";
            this.xrLabel307.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel308
            //
            this.xrLabel308.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel308.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel308.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
            this.xrLabel308.Multiline = true;
            this.xrLabel308.Name = "xrLabel308";
            this.xrLabel308.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel308.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
            this.xrLabel308.StylePriority.UseBorders = false;
            this.xrLabel308.StylePriority.UseFont = false;
            this.xrLabel308.StylePriority.UseTextAlignment = false;
            this.xrLabel308.Text = "11";
            this.xrLabel308.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel111
            //
            this.xrPanel111.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel111.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel309,
            this.xrLabel310});
            this.xrPanel111.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            this.xrPanel111.Name = "xrPanel111";
            this.xrPanel111.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel111.StylePriority.UseBorders = false;
            //
            // xrLabel309
            //
            this.xrLabel309.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel309.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel309.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel309.Multiline = true;
            this.xrLabel309.Name = "xrLabel309";
            this.xrLabel309.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel309.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            this.xrLabel309.StylePriority.UseBorders = false;
            this.xrLabel309.StylePriority.UseFont = false;
            this.xrLabel309.StylePriority.UseTextAlignment = false;
            this.xrLabel309.Text = "Statistički broj\r\nNo. statistique";
            this.xrLabel309.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel310
            //
            this.xrLabel310.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel310.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel310.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel310.Multiline = true;
            this.xrLabel310.Name = "xrLabel310";
            this.xrLabel310.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel310.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel310.StylePriority.UseBorders = false;
            this.xrLabel310.StylePriority.UseFont = false;
            this.xrLabel310.StylePriority.UseTextAlignment = false;
            this.xrLabel310.Text = "10";
            this.xrLabel310.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel112
            //
            this.xrPanel112.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel112.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel311,
            this.xrLabel312});
            this.xrPanel112.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel112.Name = "xrPanel112";
            this.xrPanel112.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel112.StylePriority.UseBorders = false;
            //
            // xrLabel311
            //
            this.xrLabel311.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel311.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel311.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel311.Multiline = true;
            this.xrLabel311.Name = "xrLabel311";
            this.xrLabel311.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel311.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel311.StylePriority.UseBorders = false;
            this.xrLabel311.StylePriority.UseFont = false;
            this.xrLabel311.StylePriority.UseTextAlignment = false;
            this.xrLabel311.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
            this.xrLabel311.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel312
            //
            this.xrLabel312.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel312.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel312.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel312.Multiline = true;
            this.xrLabel312.Name = "xrLabel312";
            this.xrLabel312.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel312.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel312.StylePriority.UseBorders = false;
            this.xrLabel312.StylePriority.UseFont = false;
            this.xrLabel312.StylePriority.UseTextAlignment = false;
            this.xrLabel312.Text = "8";
            this.xrLabel312.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel113
            //
            this.xrPanel113.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel113.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel313,
            this.xrLabel314});
            this.xrPanel113.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel113.Name = "xrPanel113";
            this.xrPanel113.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel113.StylePriority.UseBorders = false;
            //
            // xrLabel313
            //
            this.xrLabel313.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel313.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel313.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel313.Multiline = true;
            this.xrLabel313.Name = "xrLabel313";
            this.xrLabel313.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel313.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel313.StylePriority.UseBorders = false;
            this.xrLabel313.StylePriority.UseFont = false;
            this.xrLabel313.StylePriority.UseTextAlignment = false;
            this.xrLabel313.Text = "Vrsta robe\r\nDesignation des merchandises";
            this.xrLabel313.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel314
            //
            this.xrLabel314.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel314.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel314.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel314.Multiline = true;
            this.xrLabel314.Name = "xrLabel314";
            this.xrLabel314.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel314.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel314.StylePriority.UseBorders = false;
            this.xrLabel314.StylePriority.UseFont = false;
            this.xrLabel314.StylePriority.UseTextAlignment = false;
            this.xrLabel314.Text = "9";
            this.xrLabel314.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel114
            //
            this.xrPanel114.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel114.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel315,
            this.xrLabel316});
            this.xrPanel114.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel114.Name = "xrPanel114";
            this.xrPanel114.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel114.StylePriority.UseBorders = false;
            //
            // xrLabel315
            //
            this.xrLabel315.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel315.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel315.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel315.Multiline = true;
            this.xrLabel315.Name = "xrLabel315";
            this.xrLabel315.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel315.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel315.StylePriority.UseBorders = false;
            this.xrLabel315.StylePriority.UseFont = false;
            this.xrLabel315.StylePriority.UseTextAlignment = false;
            this.xrLabel315.Text = "Oznaka i broj\r\nMargues et numeros";
            this.xrLabel315.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel316
            //
            this.xrLabel316.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel316.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel316.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel316.Multiline = true;
            this.xrLabel316.Name = "xrLabel316";
            this.xrLabel316.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel316.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel316.StylePriority.UseBorders = false;
            this.xrLabel316.StylePriority.UseFont = false;
            this.xrLabel316.StylePriority.UseTextAlignment = false;
            this.xrLabel316.Text = "6";
            this.xrLabel316.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel115
            //
            this.xrPanel115.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel115.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel317,
            this.xrLabel318});
            this.xrPanel115.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel115.Name = "xrPanel115";
            this.xrPanel115.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel115.StylePriority.UseBorders = false;
            //
            // xrLabel317
            //
            this.xrLabel317.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel317.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel317.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel317.Multiline = true;
            this.xrLabel317.Name = "xrLabel317";
            this.xrLabel317.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel317.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel317.StylePriority.UseBorders = false;
            this.xrLabel317.StylePriority.UseFont = false;
            this.xrLabel317.StylePriority.UseTextAlignment = false;
            this.xrLabel317.Text = "Broj koleta\r\nNombre des colis";
            this.xrLabel317.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel318
            //
            this.xrLabel318.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel318.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel318.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel318.Multiline = true;
            this.xrLabel318.Name = "xrLabel318";
            this.xrLabel318.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel318.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel318.StylePriority.UseBorders = false;
            this.xrLabel318.StylePriority.UseFont = false;
            this.xrLabel318.StylePriority.UseTextAlignment = false;
            this.xrLabel318.Text = "7";
            this.xrLabel318.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel319
            //
            this.xrLabel319.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel319.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'za prijevoznika\ndu transporteur\'")});
            this.xrLabel319.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel319.LocationFloat = new DevExpress.Utils.PointFloat(149.92F, 0F);
            this.xrLabel319.Multiline = true;
            this.xrLabel319.Name = "xrLabel319";
            this.xrLabel319.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel319.SizeF = new System.Drawing.SizeF(124.9962F, 34F);
            this.xrLabel319.StylePriority.UseBorders = false;
            this.xrLabel319.StylePriority.UseFont = false;
            this.xrLabel319.StylePriority.UsePadding = false;
            this.xrLabel319.StylePriority.UseTextAlignment = false;
            this.xrLabel319.Text = "PrimjerakExemplaire ";
            this.xrLabel319.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            //
            // xrLabel320
            //
            this.xrLabel320.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel320.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel320.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel320.Multiline = true;
            this.xrLabel320.Name = "xrLabel320";
            this.xrLabel320.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel320.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel320.StylePriority.UseBorders = false;
            this.xrLabel320.StylePriority.UseFont = false;
            this.xrLabel320.StylePriority.UsePadding = false;
            this.xrLabel320.StylePriority.UseTextAlignment = false;
            this.xrLabel320.Text = "3";
            this.xrLabel320.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            //
            // xrLabel321
            //
            this.xrLabel321.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel321.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Primjerak\nExemplaire \'")});
            this.xrLabel321.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.xrLabel321.LocationFloat = new DevExpress.Utils.PointFloat(71.38375F, 0F);
            this.xrLabel321.Multiline = true;
            this.xrLabel321.Name = "xrLabel321";
            this.xrLabel321.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel321.SizeF = new System.Drawing.SizeF(78.53622F, 34F);
            this.xrLabel321.StylePriority.UseBorders = false;
            this.xrLabel321.StylePriority.UseFont = false;
            this.xrLabel321.StylePriority.UsePadding = false;
            this.xrLabel321.StylePriority.UseTextAlignment = false;
            this.xrLabel321.Text = "PrimjerakExemplaire ";
            this.xrLabel321.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            //
            // xrLabel322
            //
            this.xrLabel322.Angle = 90F;
            this.xrLabel322.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel322.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
            this.xrLabel322.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel322.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel322.Multiline = true;
            this.xrLabel322.Name = "xrLabel322";
            this.xrLabel322.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel322.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel322.StylePriority.UseBorders = false;
            this.xrLabel322.StylePriority.UseFont = false;
            this.xrLabel322.StylePriority.UsePadding = false;
            this.xrLabel322.StylePriority.UseTextAlignment = false;
            this.xrLabel322.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel322.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            //
            // xrLabel323
            //
            this.xrLabel323.Angle = 90F;
            this.xrLabel323.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel323.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le tran" +
    "sporteur\'")});
            this.xrLabel323.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel323.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel323.Multiline = true;
            this.xrLabel323.Name = "xrLabel323";
            this.xrLabel323.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel323.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel323.StylePriority.UseBorders = false;
            this.xrLabel323.StylePriority.UseFont = false;
            this.xrLabel323.StylePriority.UseTextAlignment = false;
            this.xrLabel323.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel323.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            //
            // xrPanel118
            //
            this.xrPanel118.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel118.CanGrow = false;
            this.xrPanel118.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel117,
            this.xrLabel326});
            this.xrPanel118.KeepTogether = false;
            this.xrPanel118.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
            this.xrPanel118.Name = "xrPanel118";
            this.xrPanel118.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel118.SizeF = new System.Drawing.SizeF(350F, 133F);
            this.xrPanel118.StylePriority.UseBorders = false;
            this.xrPanel118.StylePriority.UsePadding = false;
            this.xrPanel118.StylePriority.UseTextAlignment = false;
            //
            // xrPanel117
            //
            this.xrPanel117.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel117.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel324,
            this.xrLabel325});
            this.xrPanel117.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel117.Name = "xrPanel117";
            this.xrPanel117.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel117.StylePriority.UseBorders = false;
            //
            // xrLabel324
            //
            this.xrLabel324.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel324.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel324.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel324.Multiline = true;
            this.xrLabel324.Name = "xrLabel324";
            this.xrLabel324.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel324.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel324.StylePriority.UseBorders = false;
            this.xrLabel324.StylePriority.UseFont = false;
            this.xrLabel324.StylePriority.UseTextAlignment = false;
            this.xrLabel324.Text = "Primjedbe i ograničenja prijevoznika\r\nReserves et observations du transporter";
            this.xrLabel324.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel325
            //
            this.xrLabel325.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel325.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel325.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel325.Multiline = true;
            this.xrLabel325.Name = "xrLabel325";
            this.xrLabel325.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel325.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel325.StylePriority.UseBorders = false;
            this.xrLabel325.StylePriority.UseFont = false;
            this.xrLabel325.StylePriority.UseTextAlignment = false;
            this.xrLabel325.Text = "18";
            this.xrLabel325.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel326
            //
            this.xrLabel326.Borders = DevExpress.XtraPrinting.BorderSide.None;
        }
    }
}

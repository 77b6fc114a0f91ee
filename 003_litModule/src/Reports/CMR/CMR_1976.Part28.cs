/*
 * Lays out part of the bilingual CMR form: numbered boxes, a payment grid and signature areas,
 * with some fields bound to Header data.
 */
using DevExpress.XtraReports.UI;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {

        /// <summary>
        /// Children are configured before the panel whose AddRange nests them, and their
        /// coordinates are relative to that panel.
        /// </summary>
        private void InitializeComponentPart28()
        {
            // 
            // xrLabel803
            // 
            this.xrLabel803.StylePriority.UseFont = false;
            this.xrLabel803.StylePriority.UseTextAlignment = false;
            this.xrLabel803.Text = "Potpis i pečat pošiljaoca\r\nSignature et timbre de l\'expediteur";
            this.xrLabel803.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel804
            // 
            this.xrLabel804.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel804.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel804.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel804.Multiline = true;
            this.xrLabel804.Name = "xrLabel804";
            this.xrLabel804.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel804.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel804.StylePriority.UseBorders = false;
            this.xrLabel804.StylePriority.UseFont = false;
            this.xrLabel804.StylePriority.UseTextAlignment = false;
            this.xrLabel804.Text = "22";
            this.xrLabel804.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel301
            // 
            this.xrPanel301.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel301.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel804});
            this.xrPanel301.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel301.Name = "xrPanel301";
            this.xrPanel301.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel301.StylePriority.UseBorders = false;
            // 
            // xrPanel302
            // 
            this.xrPanel302.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel302.CanGrow = false;
            this.xrPanel302.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel803,
            this.xrPanel301});
            this.xrPanel302.KeepTogether = false;
            this.xrPanel302.LocationFloat = new DevExpress.Utils.PointFloat(25F, 296F);
            this.xrPanel302.Name = "xrPanel302";
            this.xrPanel302.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel302.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel302.StylePriority.UseBorders = false;
            this.xrPanel302.StylePriority.UsePadding = false;
            this.xrPanel302.StylePriority.UseTextAlignment = false;
            // 
            // xrLine51
            // 
            this.xrLine51.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine51.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 34.49615F);
            this.xrLine51.Name = "xrLine51";
            this.xrLine51.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine51.StylePriority.UseBorders = false;
            // 
            // xrLine52
            // 
            this.xrLine52.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine52.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 30.99805F);
            this.xrLine52.Name = "xrLine52";
            this.xrLine52.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine52.StylePriority.UseBorders = false;
            // 
            // xrLine53
            // 
            this.xrLine53.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine53.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 27.49994F);
            this.xrLine53.Name = "xrLine53";
            this.xrLine53.SizeF = new System.Drawing.SizeF(346.0003F, 3.498108F);
            this.xrLine53.StylePriority.UseBorders = false;
            // 
            // xrLine54
            // 
            this.xrLine54.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine54.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 23.99249F);
            this.xrLine54.Name = "xrLine54";
            this.xrLine54.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine54.StylePriority.UseBorders = false;
            // 
            // xrLine55
            // 
            this.xrLine55.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine55.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 20.49437F);
            this.xrLine55.Name = "xrLine55";
            this.xrLine55.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine55.StylePriority.UseBorders = false;
            // 
            // xrLine56
            // 
            this.xrLine56.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine56.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 16.99625F);
            this.xrLine56.Name = "xrLine56";
            this.xrLine56.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine56.StylePriority.UseBorders = false;
            // 
            // xrLine57
            // 
            this.xrLine57.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine57.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 13.49812F);
            this.xrLine57.Name = "xrLine57";
            this.xrLine57.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine57.StylePriority.UseBorders = false;
            // 
            // xrLine58
            // 
            this.xrLine58.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine58.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 5.998093F);
            this.xrLine58.Name = "xrLine58";
            this.xrLine58.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine58.StylePriority.UseBorders = false;
            // 
            // xrLine59
            // 
            this.xrLine59.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine59.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 2.499969F);
            this.xrLine59.Name = "xrLine59";
            this.xrLine59.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine59.StylePriority.UseBorders = false;
            // 
            // xrLine60
            // 
            this.xrLine60.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine60.LocationFloat = new DevExpress.Utils.PointFloat(237.4999F, 9.496246F);
            this.xrLine60.Name = "xrLine60";
            this.xrLine60.SizeF = new System.Drawing.SizeF(110.5002F, 4.001877F);
            this.xrLine60.StylePriority.UseBorders = false;
            // 
            // xrLabel805
            // 
            this.xrLabel805.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel805.CanGrow = false;
            this.xrLabel805.Font = new System.Drawing.Font("Arial Narrow", 7F);
            this.xrLabel805.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel805.Multiline = true;
            this.xrLabel805.Name = "xrLabel805";
            this.xrLabel805.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel805.SizeF = new System.Drawing.SizeF(193.8298F, 25F);
            this.xrLabel805.StylePriority.UseBorders = false;
            this.xrLabel805.StylePriority.UseFont = false;
            this.xrLabel805.Text = "Poduzeće\r\nRemboursement";
            // 
            // xrLabel806
            // 
            this.xrLabel806.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel806.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel806.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel806.Multiline = true;
            this.xrLabel806.Name = "xrLabel806";
            this.xrLabel806.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel806.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel806.StylePriority.UseBorders = false;
            this.xrLabel806.StylePriority.UseFont = false;
            this.xrLabel806.StylePriority.UseTextAlignment = false;
            this.xrLabel806.Text = "15";
            this.xrLabel806.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel303
            // 
            this.xrPanel303.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel303.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel805,
            this.xrLabel806});
            this.xrPanel303.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.490601F);
            this.xrPanel303.Name = "xrPanel303";
            this.xrPanel303.SizeF = new System.Drawing.SizeF(216.7498F, 25F);
            this.xrPanel303.StylePriority.UseBorders = false;
            // 
            // xrPanel304
            // 
            this.xrPanel304.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel304.CanGrow = false;
            this.xrPanel304.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine51,
            this.xrLine52,
            this.xrLine53,
            this.xrLine54,
            this.xrLine55,
            this.xrLine56,
            this.xrLine57,
            this.xrLine58,
            this.xrLine59,
            this.xrLine60,
            this.xrPanel303});
            this.xrPanel304.KeepTogether = false;
            this.xrPanel304.LocationFloat = new DevExpress.Utils.PointFloat(375F, 256F);
            this.xrPanel304.Name = "xrPanel304";
            this.xrPanel304.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel304.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel304.StylePriority.UseBorders = false;
            this.xrPanel304.StylePriority.UsePadding = false;
            this.xrPanel304.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel807
            // 
            this.xrLabel807.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel807.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssueDate]")});
            this.xrLabel807.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel807.ForeColor = System.Drawing.Color.Black;
            this.xrLabel807.LocationFloat = new DevExpress.Utils.PointFloat(267F, 3.5F);
            this.xrLabel807.Multiline = true;
            this.xrLabel807.Name = "xrLabel807";
            this.xrLabel807.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel807.SizeF = new System.Drawing.SizeF(81F, 24.99997F);
            this.xrLabel807.StylePriority.UseBorders = false;
            this.xrLabel807.StylePriority.UseFont = false;
            this.xrLabel807.StylePriority.UseForeColor = false;
            this.xrLabel807.Text = "Prijevoznik (S07)";
            this.xrLabel807.TextFormatString = "{0:dd.MM.yyyy.}";
            // 
            // xrLabel808
            // 
            this.xrLabel808.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel808.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel808.LocationFloat = new DevExpress.Utils.PointFloat(229.58F, 3.499969F);
            this.xrLabel808.Multiline = true;
            this.xrLabel808.Name = "xrLabel808";
            this.xrLabel808.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel808.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.xrLabel808.StylePriority.UseBorders = false;
            this.xrLabel808.StylePriority.UseFont = false;
            this.xrLabel808.StylePriority.UseTextAlignment = false;
            this.xrLabel808.Text = "dana\r\nle";
            this.xrLabel808.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel809
            // 
            this.xrLabel809.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel809.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel809.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel809.Multiline = true;
            this.xrLabel809.Name = "xrLabel809";
            this.xrLabel809.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel809.SizeF = new System.Drawing.SizeF(62.57998F, 25F);
            this.xrLabel809.StylePriority.UseBorders = false;
            this.xrLabel809.StylePriority.UseFont = false;
            this.xrLabel809.StylePriority.UseTextAlignment = false;
            this.xrLabel809.Text = "Ispostavljeno u\r\nEtablie a";
            this.xrLabel809.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel810
            // 
            this.xrLabel810.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel810.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel810.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel810.Multiline = true;
            this.xrLabel810.Name = "xrLabel810";
            this.xrLabel810.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel810.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel810.StylePriority.UseBorders = false;
            this.xrLabel810.StylePriority.UseFont = false;
            this.xrLabel810.StylePriority.UseTextAlignment = false;
            this.xrLabel810.Text = "21";
            this.xrLabel810.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel305
            // 
            this.xrPanel305.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel305.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel809,
            this.xrLabel810});
            this.xrPanel305.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel305.Name = "xrPanel305";
            this.xrPanel305.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel305.StylePriority.UseBorders = false;
            // 
            // xrLabel811
            // 
            this.xrLabel811.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel811.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssuePlace]")});
            this.xrLabel811.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel811.ForeColor = System.Drawing.Color.Black;
            this.xrLabel811.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 3.500015F);
            this.xrLabel811.Multiline = true;
            this.xrLabel811.Name = "xrLabel811";
            this.xrLabel811.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel811.SizeF = new System.Drawing.SizeF(139.5F, 36.5F);
            this.xrLabel811.StylePriority.UseBorders = false;
            this.xrLabel811.StylePriority.UseFont = false;
            this.xrLabel811.StylePriority.UseForeColor = false;
            this.xrLabel811.StylePriority.UseTextAlignment = false;
            this.xrLabel811.Text = "Prijevoznik (S07)";
            this.xrLabel811.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel306
            // 
            this.xrPanel306.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel306.CanGrow = false;
            this.xrPanel306.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel807,
            this.xrLabel808,
            this.xrPanel305,
            this.xrLabel811});
            this.xrPanel306.KeepTogether = false;
            this.xrPanel306.LocationFloat = new DevExpress.Utils.PointFloat(25F, 256F);
            this.xrPanel306.Name = "xrPanel306";
            this.xrPanel306.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel306.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel306.StylePriority.UseBorders = false;
            this.xrPanel306.StylePriority.UsePadding = false;
            this.xrPanel306.StylePriority.UseTextAlignment = false;
            // 
            // xrCheckBox11
            // 
            this.xrCheckBox11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[NonFranco]")});
            this.xrCheckBox11.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox11.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox11.LocationFloat = new DevExpress.Utils.PointFloat(25F, 38.49991F);
            this.xrCheckBox11.Name = "xrCheckBox11";
            this.xrCheckBox11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox11.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox11.StylePriority.UseBorders = false;
            this.xrCheckBox11.StylePriority.UseFont = false;
            this.xrCheckBox11.StylePriority.UseTextAlignment = false;
            this.xrCheckBox11.Text = "Plaća primatelj / Non Franco";
            // 
            // xrCheckBox12
            // 
            this.xrCheckBox12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[Franco]")});
            this.xrCheckBox12.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox12.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox12.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.50006F);
            this.xrCheckBox12.Name = "xrCheckBox12";
            this.xrCheckBox12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox12.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox12.StylePriority.UseTextAlignment = false;
            this.xrCheckBox12.Text = "Plaća pošiljatelj / Franco";
            // 
            // xrLabel812
            // 
            this.xrLabel812.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel812.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel812.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 1.525879E-05F);
            this.xrLabel812.Multiline = true;
            this.xrLabel812.Name = "xrLabel812";
            this.xrLabel812.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel812.SizeF = new System.Drawing.SizeF(131.8038F, 25F);
            this.xrLabel812.StylePriority.UseBorders = false;
            this.xrLabel812.StylePriority.UseFont = false;
            this.xrLabel812.StylePriority.UseTextAlignment = false;
            this.xrLabel812.Text = "Odredbe o plaćanju vozarine\r\nPresciptions d-affranchissement";
            this.xrLabel812.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel813
            // 
            this.xrLabel813.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel813.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel813.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel813.Multiline = true;
            this.xrLabel813.Name = "xrLabel813";
            this.xrLabel813.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel813.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel813.StylePriority.UseBorders = false;
            this.xrLabel813.StylePriority.UseFont = false;
            this.xrLabel813.StylePriority.UseTextAlignment = false;
            this.xrLabel813.Text = "14";
            this.xrLabel813.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel307
            // 
            this.xrPanel307.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel307.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel812,
            this.xrLabel813});
            this.xrPanel307.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel307.Name = "xrPanel307";
            this.xrPanel307.SizeF = new System.Drawing.SizeF(154.7238F, 25F);
            this.xrPanel307.StylePriority.UseBorders = false;
            // 
            // xrLabel814
            // 
            this.xrLabel814.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel814.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[DirectionsToFreightPayment]")});
            this.xrLabel814.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel814.ForeColor = System.Drawing.Color.Black;
            this.xrLabel814.LocationFloat = new DevExpress.Utils.PointFloat(162.5F, 8.999969F);
            this.xrLabel814.Multiline = true;
            this.xrLabel814.Name = "xrLabel814";
            this.xrLabel814.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel814.SizeF = new System.Drawing.SizeF(185.5F, 40.99998F);
            this.xrLabel814.StylePriority.UseBorders = false;
            this.xrLabel814.StylePriority.UseFont = false;
            this.xrLabel814.StylePriority.UseForeColor = false;
            this.xrLabel814.Text = "Prijevoznik (S07)";
            // 
            // xrPanel308
            // 
            this.xrPanel308.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel308.CanGrow = false;
            this.xrPanel308.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrCheckBox11,
            this.xrCheckBox12,
            this.xrPanel307,
            this.xrLabel814});
            this.xrPanel308.KeepTogether = false;
            this.xrPanel308.LocationFloat = new DevExpress.Utils.PointFloat(25F, 197F);
            this.xrPanel308.Name = "xrPanel308";
            this.xrPanel308.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel308.SizeF = new System.Drawing.SizeF(350F, 58.99995F);
            this.xrPanel308.StylePriority.UseBorders = false;
            this.xrPanel308.StylePriority.UsePadding = false;
            this.xrPanel308.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel815
            // 
            this.xrLabel815.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel815.CanGrow = false;
            this.xrLabel815.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel815.LocationFloat = new DevExpress.Utils.PointFloat(395.92F, 112F);
            this.xrLabel815.Multiline = true;
            this.xrLabel815.Name = "xrLabel815";
            this.xrLabel815.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel815.SizeF = new System.Drawing.SizeF(66.58F, 22F);
            this.xrLabel815.StylePriority.UseBorders = false;
            this.xrLabel815.StylePriority.UseFont = false;
            this.xrLabel815.StylePriority.UseTextAlignment = false;
            this.xrLabel815.Text = "Plaća\r\nA payer par";
            this.xrLabel815.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel816
            // 
            this.xrLabel816.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel816.CanGrow = false;
            this.xrLabel816.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel816.LocationFloat = new DevExpress.Utils.PointFloat(375F, 112F);
            this.xrLabel816.Multiline = true;
            this.xrLabel816.Name = "xrLabel816";
            this.xrLabel816.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel816.SizeF = new System.Drawing.SizeF(20.92F, 22F);
            this.xrLabel816.StylePriority.UseBorders = false;
            this.xrLabel816.StylePriority.UseFont = false;
            this.xrLabel816.StylePriority.UseTextAlignment = false;
            this.xrLabel816.Text = "20";
            this.xrLabel816.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel817
            // 
            this.xrLabel817.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel817.CanGrow = false;
            this.xrLabel817.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel817.LocationFloat = new DevExpress.Utils.PointFloat(375F, 234F);
            this.xrLabel817.Multiline = true;
            this.xrLabel817.Name = "xrLabel817";
            this.xrLabel817.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel817.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel817.StylePriority.UseBorders = false;
            this.xrLabel817.StylePriority.UseFont = false;
            this.xrLabel817.StylePriority.UseTextAlignment = false;
            this.xrLabel817.Text = "UKUPNO\r\nTOTAL";
            this.xrLabel817.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel818
            // 
            this.xrLabel818.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel818.CanGrow = false;
            this.xrLabel818.CanShrink = true;
            this.xrLabel818.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel818.LocationFloat = new DevExpress.Utils.PointFloat(375F, 174F);
            this.xrLabel818.Multiline = true;
            this.xrLabel818.Name = "xrLabel818";
            this.xrLabel818.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel818.SizeF = new System.Drawing.SizeF(87.5F, 60F);
            this.xrLabel818.StylePriority.UseBorders = false;
            this.xrLabel818.StylePriority.UseFont = false;
            this.xrLabel818.StylePriority.UsePadding = false;
            this.xrLabel818.StylePriority.UseTextAlignment = false;
            this.xrLabel818.Text = "Ostatak\r\nSolde\r\nDodatak\r\nSupplements\r\nOstali troškovi +\r\nFrais accessoirs";
            this.xrLabel818.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel819
            // 
            this.xrLabel819.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel819.CanGrow = false;
            this.xrLabel819.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel819.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 234F);
            this.xrLabel819.Multiline = true;
            this.xrLabel819.Name = "xrLabel819";
            this.xrLabel819.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel819.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel819.StylePriority.UseBorders = false;
            this.xrLabel819.StylePriority.UseFont = false;
            // 
            // xrLabel820
            // 
            this.xrLabel820.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel820.CanGrow = false;
            this.xrLabel820.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel820.LocationFloat = new DevExpress.Utils.PointFloat(593.7501F, 234F);
            this.xrLabel820.Multiline = true;
            this.xrLabel820.Name = "xrLabel820";
            this.xrLabel820.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel820.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel820.StylePriority.UseBorders = false;
            this.xrLabel820.StylePriority.UseFont = false;
            // 
            // xrLabel821
            // 
            this.xrLabel821.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel821.CanGrow = false;
            this.xrLabel821.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel821.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 214F);
            this.xrLabel821.Multiline = true;
            this.xrLabel821.Name = "xrLabel821";
            this.xrLabel821.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel821.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel821.StylePriority.UseBorders = false;
            this.xrLabel821.StylePriority.UseFont = false;
            // 
            // xrLabel822
            // 
            this.xrLabel822.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel822.CanGrow = false;
            this.xrLabel822.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel822.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 214F);
            this.xrLabel822.Multiline = true;
            this.xrLabel822.Name = "xrLabel822";
            this.xrLabel822.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel822.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel822.StylePriority.UseBorders = false;
            this.xrLabel822.StylePriority.UseFont = false;
            // 
            // xrLabel823
            // 
            this.xrLabel823.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel823.CanGrow = false;
            this.xrLabel823.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel823.LocationFloat = new DevExpress.Utils.PointFloat(550F, 194F);
            this.xrLabel823.Multiline = true;
            this.xrLabel823.Name = "xrLabel823";
            this.xrLabel823.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel823.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel823.StylePriority.UseBorders = false;
            this.xrLabel823.StylePriority.UseFont = false;
            // 
            // xrLabel824
            // 
            this.xrLabel824.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel824.CanGrow = false;
            this.xrLabel824.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel824.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 194F);
            this.xrLabel824.Multiline = true;
            this.xrLabel824.Name = "xrLabel824";
            this.xrLabel824.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel824.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel824.StylePriority.UseBorders = false;
            this.xrLabel824.StylePriority.UseFont = false;
            // 
            // xrLabel825
            // 
            this.xrLabel825.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel825.CanGrow = false;
            this.xrLabel825.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel825.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 174F);
            this.xrLabel825.Multiline = true;
            this.xrLabel825.Name = "xrLabel825";
            this.xrLabel825.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel825.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel825.StylePriority.UseBorders = false;
            this.xrLabel825.StylePriority.UseFont = false;
            // 
            // xrLabel826
            // 
            this.xrLabel826.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel826.CanGrow = false;
            this.xrLabel826.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel826.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 174F);
            this.xrLabel826.Multiline = true;
            this.xrLabel826.Name = "xrLabel826";
            this.xrLabel826.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel826.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel826.StylePriority.UseBorders = false;
            this.xrLabel826.StylePriority.UseFont = false;
            // 
            // xrLabel827
            // 
            this.xrLabel827.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel827.CanGrow = false;
            this.xrLabel827.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel827.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 154F);
            this.xrLabel827.Multiline = true;
            this.xrLabel827.Name = "xrLabel827";
            this.xrLabel827.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel827.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel827.StylePriority.UseBorders = false;
            this.xrLabel827.StylePriority.UseFont = false;
            // 
            // xrLabel828
            // 
            this.xrLabel828.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel828.CanGrow = false;
            this.xrLabel828.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel828.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 154F);
            this.xrLabel828.Multiline = true;
            this.xrLabel828.Name = "xrLabel828";
            this.xrLabel828.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel828.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel828.StylePriority.UseBorders = false;
            this.xrLabel828.StylePriority.UseFont = false;
            // 
            // xrLabel829
            // 
            this.xrLabel829.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel829.CanGrow = false;
            this.xrLabel829.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel829.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 134F);
            this.xrLabel829.Multiline = true;
            this.xrLabel829.Name = "xrLabel829";
            this.xrLabel829.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel829.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel829.StylePriority.UseBorders = false;
            this.xrLabel829.StylePriority.UseFont = false;
            // 
            // xrLabel830
            // 
            this.xrLabel830.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel830.CanGrow = false;
            this.xrLabel830.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel830.LocationFloat = new DevExpress.Utils.PointFloat(549.9999F, 134F);
            this.xrLabel830.Multiline = true;
            this.xrLabel830.Name = "xrLabel830";
            this.xrLabel830.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel830.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel830.StylePriority.UseBorders = false;
            this.xrLabel830.StylePriority.UseFont = false;
            // 
            // xrLabel831
            // 
            this.xrLabel831.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel831.CanGrow = false;
            this.xrLabel831.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel831.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 234F);
            this.xrLabel831.Multiline = true;
            this.xrLabel831.Name = "xrLabel831";
            this.xrLabel831.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel831.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel831.StylePriority.UseBorders = false;
            this.xrLabel831.StylePriority.UseFont = false;
            // 
            // xrLabel832
            // 
            this.xrLabel832.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel832.CanGrow = false;
            this.xrLabel832.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel832.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 234F);
            this.xrLabel832.Multiline = true;
            this.xrLabel832.Name = "xrLabel832";
            this.xrLabel832.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel832.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel832.StylePriority.UseBorders = false;
            this.xrLabel832.StylePriority.UseFont = false;
            // 
            // xrLabel833
            // 
            this.xrLabel833.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel833.CanGrow = false;
            this.xrLabel833.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel833.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 234F);
            this.xrLabel833.Multiline = true;
            this.xrLabel833.Name = "xrLabel833";
            this.xrLabel833.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel833.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel833.StylePriority.UseBorders = false;
            this.xrLabel833.StylePriority.UseFont = false;
            // 
            // xrLabel834
            // 
            this.xrLabel834.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel834.CanGrow = false;
            this.xrLabel834.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel834.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 234F);
            this.xrLabel834.Multiline = true;
            this.xrLabel834.Name = "xrLabel834";
            this.xrLabel834.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel834.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel834.StylePriority.UseBorders = false;
            this.xrLabel834.StylePriority.UseFont = false;
            // 
            // xrLabel835
            // 
            this.xrLabel835.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel835.CanGrow = false;
            this.xrLabel835.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel835.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 134F);
            this.xrLabel835.Multiline = true;
            this.xrLabel835.Name = "xrLabel835";
            this.xrLabel835.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel835.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel835.StylePriority.UseBorders = false;
            this.xrLabel835.StylePriority.UseFont = false;
            // 
            // xrLabel836
            // 
            this.xrLabel836.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel836.CanGrow = false;
            this.xrLabel836.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel836.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 134F);
            this.xrLabel836.Multiline = true;
            this.xrLabel836.Name = "xrLabel836";
            this.xrLabel836.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel836.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel836.StylePriority.UseBorders = false;
            this.xrLabel836.StylePriority.UseFont = false;
            // 
            // xrLabel837
            // 
            this.xrLabel837.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel837.CanGrow = false;
            this.xrLabel837.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel837.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 154F);
            this.xrLabel837.Multiline = true;
            this.xrLabel837.Name = "xrLabel837";
            this.xrLabel837.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel837.SizeF = new System.Drawing.SizeF(29.5F, 20F);
        }
    }
}

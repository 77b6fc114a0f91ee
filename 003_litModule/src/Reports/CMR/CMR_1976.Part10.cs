/*
 * Sets up part of a bilingual CMR form: numbered boxes, signature panels, freight-charge grid
 * cells, and labels and checkboxes bound to Header fields.
 */
#pragma warning disable CS1591
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp;
using DevExpress.Xpo.Metadata;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using lit.Module.Reports;

namespace lit.Module.Reports.CMR {
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport {
        /// <summary>
        /// Bound controls take their Text or CheckBoxState from Header expressions at BeforePrint,
        /// replacing the design-time text.
        /// </summary>
        private void InitializeComponentPart10() {
            // 
            // xrLabel221
            // 
            this.xrLabel221.Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            this.xrLabel221.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel85
            // 
            this.xrPanel85.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel85.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel222,
            this.xrLabel223});
            this.xrPanel85.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499969F);
            this.xrPanel85.Name = "xrPanel85";
            this.xrPanel85.SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            this.xrPanel85.StylePriority.UseBorders = false;
            // 
            // xrLabel222
            // 
            this.xrLabel222.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel222.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel222.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel222.Multiline = true;
            this.xrLabel222.Name = "xrLabel222";
            this.xrLabel222.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel222.SizeF = new System.Drawing.SizeF(120.4998F, 24.99997F);
            this.xrLabel222.StylePriority.UseBorders = false;
            this.xrLabel222.StylePriority.UseFont = false;
            this.xrLabel222.StylePriority.UseTextAlignment = false;
            this.xrLabel222.Text = "Pošiljku preuzeo\r\nMerchandises recues";
            this.xrLabel222.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel223
            // 
            this.xrLabel223.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel223.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel223.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel223.Multiline = true;
            this.xrLabel223.Name = "xrLabel223";
            this.xrLabel223.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel223.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel223.StylePriority.UseBorders = false;
            this.xrLabel223.StylePriority.UseFont = false;
            this.xrLabel223.StylePriority.UseTextAlignment = false;
            this.xrLabel223.Text = "24";
            this.xrLabel223.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel88
            // 
            this.xrPanel88.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrPanel88.CanGrow = false;
            this.xrPanel88.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel224,
            this.xrPanel87});
            this.xrPanel88.KeepTogether = false;
            this.xrPanel88.LocationFloat = new DevExpress.Utils.PointFloat(258F, 296F);
            this.xrPanel88.Name = "xrPanel88";
            this.xrPanel88.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel88.SizeF = new System.Drawing.SizeF(234F, 125F);
            this.xrPanel88.StylePriority.UseBorders = false;
            this.xrPanel88.StylePriority.UsePadding = false;
            this.xrPanel88.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel224
            // 
            this.xrLabel224.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel224.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel224.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel224.Multiline = true;
            this.xrLabel224.Name = "xrLabel224";
            this.xrLabel224.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel224.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel224.StylePriority.UseBorders = false;
            this.xrLabel224.StylePriority.UseFont = false;
            this.xrLabel224.StylePriority.UseTextAlignment = false;
            this.xrLabel224.Text = "Potpis i pečat prijevoznika\r\nSignature et timbre de transporteur";
            this.xrLabel224.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel87
            // 
            this.xrPanel87.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel87.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel225});
            this.xrPanel87.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel87.Name = "xrPanel87";
            this.xrPanel87.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel87.StylePriority.UseBorders = false;
            // 
            // xrLabel225
            // 
            this.xrLabel225.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel225.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel225.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel225.Multiline = true;
            this.xrLabel225.Name = "xrLabel225";
            this.xrLabel225.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel225.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel225.StylePriority.UseBorders = false;
            this.xrLabel225.StylePriority.UseFont = false;
            this.xrLabel225.StylePriority.UseTextAlignment = false;
            this.xrLabel225.Text = "23";
            this.xrLabel225.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel90
            // 
            this.xrPanel90.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Bottom));
            this.xrPanel90.CanGrow = false;
            this.xrPanel90.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel226,
            this.xrPanel89});
            this.xrPanel90.KeepTogether = false;
            this.xrPanel90.LocationFloat = new DevExpress.Utils.PointFloat(25F, 296F);
            this.xrPanel90.Name = "xrPanel90";
            this.xrPanel90.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel90.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel90.StylePriority.UseBorders = false;
            this.xrPanel90.StylePriority.UsePadding = false;
            this.xrPanel90.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel226
            // 
            this.xrLabel226.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel226.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel226.LocationFloat = new DevExpress.Utils.PointFloat(25F, 98F);
            this.xrLabel226.Multiline = true;
            this.xrLabel226.Name = "xrLabel226";
            this.xrLabel226.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel226.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel226.StylePriority.UseBorders = false;
            this.xrLabel226.StylePriority.UseFont = false;
            this.xrLabel226.StylePriority.UseTextAlignment = false;
            this.xrLabel226.Text = "Potpis i pečat pošiljaoca\r\nSignature et timbre de l\'expediteur";
            this.xrLabel226.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel89
            // 
            this.xrPanel89.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel89.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel227});
            this.xrPanel89.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel89.Name = "xrPanel89";
            this.xrPanel89.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel89.StylePriority.UseBorders = false;
            // 
            // xrLabel227
            // 
            this.xrLabel227.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel227.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel227.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel227.Multiline = true;
            this.xrLabel227.Name = "xrLabel227";
            this.xrLabel227.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel227.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel227.StylePriority.UseBorders = false;
            this.xrLabel227.StylePriority.UseFont = false;
            this.xrLabel227.StylePriority.UseTextAlignment = false;
            this.xrLabel227.Text = "22";
            this.xrLabel227.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel92
            // 
            this.xrPanel92.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Right));
            this.xrPanel92.CanGrow = false;
            this.xrPanel92.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine11,
            this.xrLine12,
            this.xrLine13,
            this.xrLine14,
            this.xrLine15,
            this.xrLine16,
            this.xrLine17,
            this.xrLine18,
            this.xrLine19,
            this.xrLine20,
            this.xrPanel91});
            this.xrPanel92.KeepTogether = false;
            this.xrPanel92.LocationFloat = new DevExpress.Utils.PointFloat(375F, 256F);
            this.xrPanel92.Name = "xrPanel92";
            this.xrPanel92.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel92.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel92.StylePriority.UseBorders = false;
            this.xrPanel92.StylePriority.UsePadding = false;
            this.xrPanel92.StylePriority.UseTextAlignment = false;
            // 
            // xrLine11
            // 
            this.xrLine11.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine11.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 34.49615F);
            this.xrLine11.Name = "xrLine11";
            this.xrLine11.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine11.StylePriority.UseBorders = false;
            // 
            // xrLine12
            // 
            this.xrLine12.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine12.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 30.99805F);
            this.xrLine12.Name = "xrLine12";
            this.xrLine12.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine12.StylePriority.UseBorders = false;
            // 
            // xrLine13
            // 
            this.xrLine13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine13.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 27.49994F);
            this.xrLine13.Name = "xrLine13";
            this.xrLine13.SizeF = new System.Drawing.SizeF(346.0003F, 3.498108F);
            this.xrLine13.StylePriority.UseBorders = false;
            // 
            // xrLine14
            // 
            this.xrLine14.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine14.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 23.99249F);
            this.xrLine14.Name = "xrLine14";
            this.xrLine14.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine14.StylePriority.UseBorders = false;
            // 
            // xrLine15
            // 
            this.xrLine15.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine15.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 20.49437F);
            this.xrLine15.Name = "xrLine15";
            this.xrLine15.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine15.StylePriority.UseBorders = false;
            // 
            // xrLine16
            // 
            this.xrLine16.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine16.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 16.99625F);
            this.xrLine16.Name = "xrLine16";
            this.xrLine16.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine16.StylePriority.UseBorders = false;
            // 
            // xrLine17
            // 
            this.xrLine17.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine17.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 13.49812F);
            this.xrLine17.Name = "xrLine17";
            this.xrLine17.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine17.StylePriority.UseBorders = false;
            // 
            // xrLine18
            // 
            this.xrLine18.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine18.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 5.998093F);
            this.xrLine18.Name = "xrLine18";
            this.xrLine18.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine18.StylePriority.UseBorders = false;
            // 
            // xrLine19
            // 
            this.xrLine19.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine19.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 2.499969F);
            this.xrLine19.Name = "xrLine19";
            this.xrLine19.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine19.StylePriority.UseBorders = false;
            // 
            // xrLine20
            // 
            this.xrLine20.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine20.LocationFloat = new DevExpress.Utils.PointFloat(237.4999F, 9.496246F);
            this.xrLine20.Name = "xrLine20";
            this.xrLine20.SizeF = new System.Drawing.SizeF(110.5002F, 4.001877F);
            this.xrLine20.StylePriority.UseBorders = false;
            // 
            // xrPanel91
            // 
            this.xrPanel91.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel91.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel228,
            this.xrLabel229});
            this.xrPanel91.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.490601F);
            this.xrPanel91.Name = "xrPanel91";
            this.xrPanel91.SizeF = new System.Drawing.SizeF(216.7498F, 25F);
            this.xrPanel91.StylePriority.UseBorders = false;
            // 
            // xrLabel228
            // 
            this.xrLabel228.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel228.CanGrow = false;
            this.xrLabel228.Font = new System.Drawing.Font("Arial Narrow", 7F);
            this.xrLabel228.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel228.Multiline = true;
            this.xrLabel228.Name = "xrLabel228";
            this.xrLabel228.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel228.SizeF = new System.Drawing.SizeF(193.8298F, 25F);
            this.xrLabel228.StylePriority.UseBorders = false;
            this.xrLabel228.StylePriority.UseFont = false;
            this.xrLabel228.Text = "Poduzeće\r\nRemboursement";
            // 
            // xrLabel229
            // 
            this.xrLabel229.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel229.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel229.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel229.Multiline = true;
            this.xrLabel229.Name = "xrLabel229";
            this.xrLabel229.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel229.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel229.StylePriority.UseBorders = false;
            this.xrLabel229.StylePriority.UseFont = false;
            this.xrLabel229.StylePriority.UseTextAlignment = false;
            this.xrLabel229.Text = "15";
            this.xrLabel229.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel94
            // 
            this.xrPanel94.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrPanel94.CanGrow = false;
            this.xrPanel94.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel230,
            this.xrLabel231,
            this.xrPanel93,
            this.xrLabel234});
            this.xrPanel94.KeepTogether = false;
            this.xrPanel94.LocationFloat = new DevExpress.Utils.PointFloat(25F, 256F);
            this.xrPanel94.Name = "xrPanel94";
            this.xrPanel94.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel94.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel94.StylePriority.UseBorders = false;
            this.xrPanel94.StylePriority.UsePadding = false;
            this.xrPanel94.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel230
            // 
            this.xrLabel230.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel230.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssueDate]")});
            this.xrLabel230.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel230.ForeColor = System.Drawing.Color.Black;
            this.xrLabel230.LocationFloat = new DevExpress.Utils.PointFloat(267F, 3.5F);
            this.xrLabel230.Multiline = true;
            this.xrLabel230.Name = "xrLabel230";
            this.xrLabel230.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel230.SizeF = new System.Drawing.SizeF(81F, 24.99997F);
            this.xrLabel230.StylePriority.UseBorders = false;
            this.xrLabel230.StylePriority.UseFont = false;
            this.xrLabel230.StylePriority.UseForeColor = false;
            this.xrLabel230.Text = "Prijevoznik (S07)";
            this.xrLabel230.TextFormatString = "{0:dd.MM.yyyy.}";
            // 
            // xrLabel231
            // 
            this.xrLabel231.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel231.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel231.LocationFloat = new DevExpress.Utils.PointFloat(229.58F, 3.499969F);
            this.xrLabel231.Multiline = true;
            this.xrLabel231.Name = "xrLabel231";
            this.xrLabel231.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel231.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.xrLabel231.StylePriority.UseBorders = false;
            this.xrLabel231.StylePriority.UseFont = false;
            this.xrLabel231.StylePriority.UseTextAlignment = false;
            this.xrLabel231.Text = "dana\r\nle";
            this.xrLabel231.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel93
            // 
            this.xrPanel93.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel93.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel232,
            this.xrLabel233});
            this.xrPanel93.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel93.Name = "xrPanel93";
            this.xrPanel93.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel93.StylePriority.UseBorders = false;
            // 
            // xrLabel232
            // 
            this.xrLabel232.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel232.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel232.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel232.Multiline = true;
            this.xrLabel232.Name = "xrLabel232";
            this.xrLabel232.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel232.SizeF = new System.Drawing.SizeF(62.57998F, 25F);
            this.xrLabel232.StylePriority.UseBorders = false;
            this.xrLabel232.StylePriority.UseFont = false;
            this.xrLabel232.StylePriority.UseTextAlignment = false;
            this.xrLabel232.Text = "Ispostavljeno u\r\nEtablie a";
            this.xrLabel232.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel233
            // 
            this.xrLabel233.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel233.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel233.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel233.Multiline = true;
            this.xrLabel233.Name = "xrLabel233";
            this.xrLabel233.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel233.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel233.StylePriority.UseBorders = false;
            this.xrLabel233.StylePriority.UseFont = false;
            this.xrLabel233.StylePriority.UseTextAlignment = false;
            this.xrLabel233.Text = "21";
            this.xrLabel233.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel234
            // 
            this.xrLabel234.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel234.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssuePlace]")});
            this.xrLabel234.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel234.ForeColor = System.Drawing.Color.Black;
            this.xrLabel234.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 3.500015F);
            this.xrLabel234.Multiline = true;
            this.xrLabel234.Name = "xrLabel234";
            this.xrLabel234.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel234.SizeF = new System.Drawing.SizeF(139.5F, 36.5F);
            this.xrLabel234.StylePriority.UseBorders = false;
            this.xrLabel234.StylePriority.UseFont = false;
            this.xrLabel234.StylePriority.UseForeColor = false;
            this.xrLabel234.StylePriority.UseTextAlignment = false;
            this.xrLabel234.Text = "Prijevoznik (S07)";
            this.xrLabel234.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel96
            // 
            this.xrPanel96.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrPanel96.CanGrow = false;
            this.xrPanel96.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrCheckBox3,
            this.xrCheckBox4,
            this.xrPanel95,
            this.xrLabel237});
            this.xrPanel96.KeepTogether = false;
            this.xrPanel96.LocationFloat = new DevExpress.Utils.PointFloat(25F, 197F);
            this.xrPanel96.Name = "xrPanel96";
            this.xrPanel96.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel96.SizeF = new System.Drawing.SizeF(350F, 58.99995F);
            this.xrPanel96.StylePriority.UseBorders = false;
            this.xrPanel96.StylePriority.UsePadding = false;
            this.xrPanel96.StylePriority.UseTextAlignment = false;
            // 
            // xrCheckBox3
            // 
            this.xrCheckBox3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[NonFranco]")});
            this.xrCheckBox3.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox3.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox3.LocationFloat = new DevExpress.Utils.PointFloat(25F, 38.49991F);
            this.xrCheckBox3.Name = "xrCheckBox3";
            this.xrCheckBox3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox3.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox3.StylePriority.UseBorders = false;
            this.xrCheckBox3.StylePriority.UseFont = false;
            this.xrCheckBox3.StylePriority.UseTextAlignment = false;
            this.xrCheckBox3.Text = "Plaća primatelj / Non Franco";
            // 
            // xrCheckBox4
            // 
            this.xrCheckBox4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[Franco]")});
            this.xrCheckBox4.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox4.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox4.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.50006F);
            this.xrCheckBox4.Name = "xrCheckBox4";
            this.xrCheckBox4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox4.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox4.StylePriority.UseTextAlignment = false;
            this.xrCheckBox4.Text = "Plaća pošiljatelj / Franco";
            // 
            // xrPanel95
            // 
            this.xrPanel95.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel95.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel235,
            this.xrLabel236});
            this.xrPanel95.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel95.Name = "xrPanel95";
            this.xrPanel95.SizeF = new System.Drawing.SizeF(154.7238F, 25F);
            this.xrPanel95.StylePriority.UseBorders = false;
            // 
            // xrLabel235
            // 
            this.xrLabel235.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel235.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel235.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 1.525879E-05F);
            this.xrLabel235.Multiline = true;
            this.xrLabel235.Name = "xrLabel235";
            this.xrLabel235.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel235.SizeF = new System.Drawing.SizeF(131.8038F, 25F);
            this.xrLabel235.StylePriority.UseBorders = false;
            this.xrLabel235.StylePriority.UseFont = false;
            this.xrLabel235.StylePriority.UseTextAlignment = false;
            this.xrLabel235.Text = "Odredbe o plaćanju vozarine\r\nPresciptions d-affranchissement";
            this.xrLabel235.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel236
            // 
            this.xrLabel236.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel236.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel236.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel236.Multiline = true;
            this.xrLabel236.Name = "xrLabel236";
            this.xrLabel236.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel236.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel236.StylePriority.UseBorders = false;
            this.xrLabel236.StylePriority.UseFont = false;
            this.xrLabel236.StylePriority.UseTextAlignment = false;
            this.xrLabel236.Text = "14";
            this.xrLabel236.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel237
            // 
            this.xrLabel237.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel237.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[DirectionsToFreightPayment]")});
            this.xrLabel237.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel237.ForeColor = System.Drawing.Color.Black;
            this.xrLabel237.LocationFloat = new DevExpress.Utils.PointFloat(162.5F, 8.999969F);
            this.xrLabel237.Multiline = true;
            this.xrLabel237.Name = "xrLabel237";
            this.xrLabel237.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel237.SizeF = new System.Drawing.SizeF(185.5F, 40.99998F);
            this.xrLabel237.StylePriority.UseBorders = false;
            this.xrLabel237.StylePriority.UseFont = false;
            this.xrLabel237.StylePriority.UseForeColor = false;
            this.xrLabel237.Text = "Prijevoznik (S07)";
            // 
            // xrLabel238
            // 
            this.xrLabel238.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel238.CanGrow = false;
            this.xrLabel238.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel238.LocationFloat = new DevExpress.Utils.PointFloat(395.92F, 112F);
            this.xrLabel238.Multiline = true;
            this.xrLabel238.Name = "xrLabel238";
            this.xrLabel238.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel238.SizeF = new System.Drawing.SizeF(66.58F, 22F);
            this.xrLabel238.StylePriority.UseBorders = false;
            this.xrLabel238.StylePriority.UseFont = false;
            this.xrLabel238.StylePriority.UseTextAlignment = false;
            this.xrLabel238.Text = "Plaća\r\nA payer par";
            this.xrLabel238.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel239
            // 
            this.xrLabel239.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel239.CanGrow = false;
            this.xrLabel239.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel239.LocationFloat = new DevExpress.Utils.PointFloat(375F, 112F);
            this.xrLabel239.Multiline = true;
            this.xrLabel239.Name = "xrLabel239";
            this.xrLabel239.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel239.SizeF = new System.Drawing.SizeF(20.92F, 22F);
            this.xrLabel239.StylePriority.UseBorders = false;
            this.xrLabel239.StylePriority.UseFont = false;
            this.xrLabel239.StylePriority.UseTextAlignment = false;
            this.xrLabel239.Text = "20";
            this.xrLabel239.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel240
            // 
            this.xrLabel240.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel240.CanGrow = false;
            this.xrLabel240.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel240.LocationFloat = new DevExpress.Utils.PointFloat(375F, 234F);
            this.xrLabel240.Multiline = true;
            this.xrLabel240.Name = "xrLabel240";
            this.xrLabel240.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel240.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel240.StylePriority.UseBorders = false;
            this.xrLabel240.StylePriority.UseFont = false;
            this.xrLabel240.StylePriority.UseTextAlignment = false;
            this.xrLabel240.Text = "UKUPNO\r\nTOTAL";
            this.xrLabel240.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel241
            // 
            this.xrLabel241.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel241.CanGrow = false;
            this.xrLabel241.CanShrink = true;
            this.xrLabel241.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel241.LocationFloat = new DevExpress.Utils.PointFloat(375F, 174F);
            this.xrLabel241.Multiline = true;
            this.xrLabel241.Name = "xrLabel241";
            this.xrLabel241.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel241.SizeF = new System.Drawing.SizeF(87.5F, 60F);
            this.xrLabel241.StylePriority.UseBorders = false;
            this.xrLabel241.StylePriority.UseFont = false;
            this.xrLabel241.StylePriority.UsePadding = false;
            this.xrLabel241.StylePriority.UseTextAlignment = false;
            this.xrLabel241.Text = "Ostatak\r\nSolde\r\nDodatak\r\nSupplements\r\nOstali troškovi +\r\nFrais accessoirs";
            this.xrLabel241.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel242
            // 
            this.xrLabel242.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel242.CanGrow = false;
            this.xrLabel242.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel242.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 234F);
            this.xrLabel242.Multiline = true;
            this.xrLabel242.Name = "xrLabel242";
            this.xrLabel242.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel242.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel242.StylePriority.UseBorders = false;
            this.xrLabel242.StylePriority.UseFont = false;
            // 
            // xrLabel243
            // 
            this.xrLabel243.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel243.CanGrow = false;
            this.xrLabel243.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel243.LocationFloat = new DevExpress.Utils.PointFloat(593.7501F, 234F);
            this.xrLabel243.Multiline = true;
            this.xrLabel243.Name = "xrLabel243";
            this.xrLabel243.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel243.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel243.StylePriority.UseBorders = false;
            this.xrLabel243.StylePriority.UseFont = false;
            // 
            // xrLabel244
            // 
            this.xrLabel244.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel244.CanGrow = false;
            this.xrLabel244.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel244.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 214F);
            this.xrLabel244.Multiline = true;
            this.xrLabel244.Name = "xrLabel244";
            this.xrLabel244.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel244.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel244.StylePriority.UseBorders = false;
            this.xrLabel244.StylePriority.UseFont = false;
            // 
            // xrLabel245
            // 
            this.xrLabel245.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel245.CanGrow = false;
            this.xrLabel245.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel245.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 214F);
            this.xrLabel245.Multiline = true;
            this.xrLabel245.Name = "xrLabel245";
            this.xrLabel245.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel245.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel245.StylePriority.UseBorders = false;
            this.xrLabel245.StylePriority.UseFont = false;
            // 
            // xrLabel246
            // 
            this.xrLabel246.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel246.CanGrow = false;
            this.xrLabel246.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel246.LocationFloat = new DevExpress.Utils.PointFloat(550F, 194F);
            this.xrLabel246.Multiline = true;
            this.xrLabel246.Name = "xrLabel246";
            this.xrLabel246.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel246.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel246.StylePriority.UseBorders = false;
            this.xrLabel246.StylePriority.UseFont = false;
            // 
            // xrLabel247
            // 
            this.xrLabel247.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel247.CanGrow = false;
            this.xrLabel247.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel247.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 194F);
            this.xrLabel247.Multiline = true;
            this.xrLabel247.Name = "xrLabel247";
            this.xrLabel247.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel247.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel247.StylePriority.UseBorders = false;
            this.xrLabel247.StylePriority.UseFont = false;
            // 
            // xrLabel248
            // 
            this.xrLabel248.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel248.CanGrow = false;
            this.xrLabel248.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel248.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 174F);
            this.xrLabel248.Multiline = true;
            this.xrLabel248.Name = "xrLabel248";
            this.xrLabel248.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel248.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel248.StylePriority.UseBorders = false;
            this.xrLabel248.StylePriority.UseFont = false;
            // 
            // xrLabel249
            // 
            this.xrLabel249.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel249.CanGrow = false;
            this.xrLabel249.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel249.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 174F);
            this.xrLabel249.Multiline = true;
            this.xrLabel249.Name = "xrLabel249";
            this.xrLabel249.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel249.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel249.StylePriority.UseBorders = false;
            this.xrLabel249.StylePriority.UseFont = false;
            // 
            // xrLabel250
            // 
            this.xrLabel250.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel250.CanGrow = false;
            this.xrLabel250.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel250.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 154F);
            this.xrLabel250.Multiline = true;
            this.xrLabel250.Name = "xrLabel250";
            this.xrLabel250.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel250.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel250.StylePriority.UseBorders = false;
            this.xrLabel250.StylePriority.UseFont = false;
            // 
            // xrLabel251
            // 
            this.xrLabel251.Borders = ((DevExpress.XtraPrinting.BorderSide)(DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top));
            this.xrLabel251.CanGrow = false;
            this.xrLabel251.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel251.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 154F);
            this.xrLabel251.Multiline = true;
            this.xrLabel251.Name = "xrLabel251";
            this.xrLabel251.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel251.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel251.StylePriority.UseBorders = false;
            this.xrLabel251.StylePriority.UseFont = false;
        }
    }
}
#pragma warning restore CS1591

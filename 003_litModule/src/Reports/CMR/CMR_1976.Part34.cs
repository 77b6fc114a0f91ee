/*
 * Lays out two bordered boxes numbered 19 and 13, whose labels print the Header's special
 * agreements and consignor instructions, then sets the report's bands, data source and A4 page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraReports.UI;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Xpo;
using lit.Module.BusinessObjects;

namespace lit.Module.Reports.CMR
{
    /// <summary>
    /// Summary description for CMR_1976.
    /// </summary>
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// The closing EndInit calls finish initialization of the data source and the report, so
        /// every layout assignment must come before them.
        /// </summary>
        private void InitializeComponentPart34() {
            this.xrLabel1002.StylePriority.UseTextAlignment = false;
            this.xrLabel1002.Text = "Posebni dogovori\r\nConventions particulieres";
            this.xrLabel1002.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1003
            // 
            this.xrLabel1003.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1003.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel1003.LocationFloat = new DevExpress.Utils.PointFloat(0.0000152587891F, 0F);
            this.xrLabel1003.Multiline = true;
            this.xrLabel1003.Name = "xrLabel1003";
            this.xrLabel1003.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1003.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel1003.StylePriority.UseBorders = false;
            this.xrLabel1003.StylePriority.UseFont = false;
            this.xrLabel1003.StylePriority.UseTextAlignment = false;
            this.xrLabel1003.Text = "19";
            this.xrLabel1003.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel361
            // 
            this.xrPanel361.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel361.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrLabel1002,
                this.xrLabel1003});
            this.xrPanel361.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel361.Name = "xrPanel361";
            this.xrPanel361.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel361.StylePriority.UseBorders = false;
            // 
            // xrLabel1004
            // 
            this.xrLabel1004.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1004.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
                new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
            this.xrLabel1004.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel1004.ForeColor = System.Drawing.Color.Black;
            this.xrLabel1004.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
            this.xrLabel1004.Multiline = true;
            this.xrLabel1004.Name = "xrLabel1004";
            this.xrLabel1004.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1004.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
            this.xrLabel1004.StylePriority.UseBorders = false;
            this.xrLabel1004.StylePriority.UseFont = false;
            this.xrLabel1004.StylePriority.UseForeColor = false;
            this.xrLabel1004.Text = "Prijevoznik (S07)";
            // 
            // xrPanel362
            // 
            this.xrPanel362.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel362.CanGrow = false;
            this.xrPanel362.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrPanel361,
                this.xrLabel1004});
            this.xrPanel362.KeepTogether = false;
            this.xrPanel362.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
            this.xrPanel362.Name = "xrPanel362";
            this.xrPanel362.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel362.SizeF = new System.Drawing.SizeF(350F, 90F);
            this.xrPanel362.StylePriority.UseBorders = false;
            this.xrPanel362.StylePriority.UsePadding = false;
            this.xrPanel362.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel1005
            // 
            this.xrLabel1005.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1005.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1005.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel1005.Multiline = true;
            this.xrLabel1005.Name = "xrLabel1005";
            this.xrLabel1005.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1005.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel1005.StylePriority.UseBorders = false;
            this.xrLabel1005.StylePriority.UseFont = false;
            this.xrLabel1005.StylePriority.UseTextAlignment = false;
            this.xrLabel1005.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
            this.xrLabel1005.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1006
            // 
            this.xrLabel1006.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1006.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel1006.LocationFloat = new DevExpress.Utils.PointFloat(0.0000152587891F, 0F);
            this.xrLabel1006.Multiline = true;
            this.xrLabel1006.Name = "xrLabel1006";
            this.xrLabel1006.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1006.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel1006.StylePriority.UseBorders = false;
            this.xrLabel1006.StylePriority.UseFont = false;
            this.xrLabel1006.StylePriority.UseTextAlignment = false;
            this.xrLabel1006.Text = "13";
            this.xrLabel1006.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel363
            // 
            this.xrPanel363.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel363.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrLabel1005,
                this.xrLabel1006});
            this.xrPanel363.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel363.Name = "xrPanel363";
            this.xrPanel363.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel363.StylePriority.UseBorders = false;
            // 
            // xrLabel1007
            // 
            this.xrLabel1007.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1007.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
                new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
            this.xrLabel1007.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel1007.ForeColor = System.Drawing.Color.Black;
            this.xrLabel1007.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel1007.Multiline = true;
            this.xrLabel1007.Name = "xrLabel1007";
            this.xrLabel1007.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1007.SizeF = new System.Drawing.SizeF(323F, 147.5F);
            this.xrLabel1007.StylePriority.UseBorders = false;
            this.xrLabel1007.StylePriority.UseFont = false;
            this.xrLabel1007.StylePriority.UseForeColor = false;
            this.xrLabel1007.Text = "Prijevoznik (S07)";
            // 
            // xrPanel364
            // 
            this.xrPanel364.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel364.CanGrow = false;
            this.xrPanel364.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrPanel363,
                this.xrLabel1007});
            this.xrPanel364.KeepTogether = false;
            this.xrPanel364.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
            this.xrPanel364.Name = "xrPanel364";
            this.xrPanel364.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel364.SizeF = new System.Drawing.SizeF(350F, 175F);
            this.xrPanel364.StylePriority.UseBorders = false;
            this.xrPanel364.StylePriority.UsePadding = false;
            this.xrPanel364.StylePriority.UseTextAlignment = false;
            // 
            // reportFooterBand6
            // 
            this.reportFooterBand6.BorderColor = System.Drawing.Color.Black;
            this.reportFooterBand6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                this.xrLabel924,
                this.xrPanel341,
                this.xrPanel342,
                this.xrPanel343,
                this.xrPanel348,
                this.xrLabel937,
                this.xrLabel938,
                this.xrPanel350,
                this.xrPanel352,
                this.xrPanel354,
                this.xrPanel356,
                this.xrPanel358,
                this.xrPanel360,
                this.xrLabel958,
                this.xrLabel959,
                this.xrLabel960,
                this.xrLabel961,
                this.xrLabel962,
                this.xrLabel963,
                this.xrLabel964,
                this.xrLabel965,
                this.xrLabel966,
                this.xrLabel967,
                this.xrLabel968,
                this.xrLabel969,
                this.xrLabel970,
                this.xrLabel971,
                this.xrLabel972,
                this.xrLabel973,
                this.xrLabel974,
                this.xrLabel975,
                this.xrLabel976,
                this.xrLabel977,
                this.xrLabel978,
                this.xrLabel979,
                this.xrLabel980,
                this.xrLabel981,
                this.xrLabel982,
                this.xrLabel983,
                this.xrLabel984,
                this.xrLabel985,
                this.xrLabel986,
                this.xrLabel987,
                this.xrLabel988,
                this.xrLabel989,
                this.xrLabel990,
                this.xrLabel991,
                this.xrLabel992,
                this.xrLabel993,
                this.xrLabel994,
                this.xrLabel995,
                this.xrLabel996,
                this.xrLabel997,
                this.xrLabel998,
                this.xrLabel999,
                this.xrLabel1000,
                this.xrLabel1001,
                this.xrPanel362,
                this.xrPanel364});
            this.reportFooterBand6.ForeColor = System.Drawing.Color.Black;
            this.reportFooterBand6.HeightF = 421F;
            this.reportFooterBand6.Name = "reportFooterBand6";
            this.reportFooterBand6.StylePriority.UseBorderColor = false;
            this.reportFooterBand6.StylePriority.UseForeColor = false;
            // 
            // D
            // 
            this.D.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                this.detailBand6,
                this.reportHeaderBand6,
                this.reportFooterBand6});
            this.D.DataMember = "Items";
            this.D.DataSource = this.collectionDataSource1;
            this.D.Expanded = false;
            this.D.Level = 6;
            this.D.Name = "D";
            // 
            // CMR_1976
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail,
            this.Consignor_1,
            this.Consignee_2,
            this.Carrier_3,
            this.A,
            this.B,
            this.C,
            this.D});
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] {this.collectionDataSource1});
            this.DataSource = this.collectionDataSource1;
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(40, 20, 24, 24);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.SnappingMode = DevExpress.XtraReports.UI.SnappingMode.SnapToGridAndSnapLines;
            this.Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

/*
 * Sets the fixed position, size, borders and fonts of one block of CMR form cells: empty grid
 * boxes, bilingual caption labels, numbered box markers, and labels bound to header fields and to
 * volume and gross-mass values.
 */
using System.Xml.Serialization;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Utils;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo.DB;
using DevExpress.Persistent.Base;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Serialization;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode.DataMatrix.Internal;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;
using lit.Module.BusinessObjects.CMR;

namespace lit.Module.Reports.CMR {
    partial class CMR_1976 {

        #region Designer generated code

        /// <summary>
        /// The volume labels use the format {0:0.###;-0.###;#}, so 12.5 prints as 12.5, while a
        /// zero volume prints nothing at all.
        /// </summary>
        private void InitializeComponentPart20() {
            // 
            // xrLabel546
            // 
            this.xrLabel546.Name = "xrLabel546";
            this.xrLabel546.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel546.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel546.StylePriority.UseBorders = false;
            this.xrLabel546.StylePriority.UseFont = false;
            // 
            // xrLabel547
            // 
            this.xrLabel547.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel547.CanGrow = false;
            this.xrLabel547.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel547.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 234F);
            this.xrLabel547.Multiline = true;
            this.xrLabel547.Name = "xrLabel547";
            this.xrLabel547.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel547.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel547.StylePriority.UseBorders = false;
            this.xrLabel547.StylePriority.UseFont = false;
            // 
            // xrLabel548
            // 
            this.xrLabel548.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel548.CanGrow = false;
            this.xrLabel548.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel548.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 234F);
            this.xrLabel548.Multiline = true;
            this.xrLabel548.Name = "xrLabel548";
            this.xrLabel548.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel548.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel548.StylePriority.UseBorders = false;
            this.xrLabel548.StylePriority.UseFont = false;
            // 
            // xrLabel549
            // 
            this.xrLabel549.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel549.CanGrow = false;
            this.xrLabel549.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel549.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 234F);
            this.xrLabel549.Multiline = true;
            this.xrLabel549.Name = "xrLabel549";
            this.xrLabel549.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel549.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel549.StylePriority.UseBorders = false;
            this.xrLabel549.StylePriority.UseFont = false;
            // 
            // xrLabel550
            // 
            this.xrLabel550.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel550.CanGrow = false;
            this.xrLabel550.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel550.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 234F);
            this.xrLabel550.Multiline = true;
            this.xrLabel550.Name = "xrLabel550";
            this.xrLabel550.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel550.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel550.StylePriority.UseBorders = false;
            this.xrLabel550.StylePriority.UseFont = false;
            // 
            // xrLabel551
            // 
            this.xrLabel551.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel551.CanGrow = false;
            this.xrLabel551.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel551.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 134F);
            this.xrLabel551.Multiline = true;
            this.xrLabel551.Name = "xrLabel551";
            this.xrLabel551.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel551.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel551.StylePriority.UseBorders = false;
            this.xrLabel551.StylePriority.UseFont = false;
            // 
            // xrLabel552
            // 
            this.xrLabel552.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel552.CanGrow = false;
            this.xrLabel552.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel552.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 134F);
            this.xrLabel552.Multiline = true;
            this.xrLabel552.Name = "xrLabel552";
            this.xrLabel552.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel552.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel552.StylePriority.UseBorders = false;
            this.xrLabel552.StylePriority.UseFont = false;
            // 
            // xrLabel553
            // 
            this.xrLabel553.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel553.CanGrow = false;
            this.xrLabel553.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel553.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 154F);
            this.xrLabel553.Multiline = true;
            this.xrLabel553.Name = "xrLabel553";
            this.xrLabel553.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel553.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel553.StylePriority.UseBorders = false;
            this.xrLabel553.StylePriority.UseFont = false;
            // 
            // xrLabel554
            // 
            this.xrLabel554.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel554.CanGrow = false;
            this.xrLabel554.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel554.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 154F);
            this.xrLabel554.Multiline = true;
            this.xrLabel554.Name = "xrLabel554";
            this.xrLabel554.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel554.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel554.StylePriority.UseBorders = false;
            this.xrLabel554.StylePriority.UseFont = false;
            // 
            // xrLabel555
            // 
            this.xrLabel555.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel555.CanGrow = false;
            this.xrLabel555.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel555.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 194F);
            this.xrLabel555.Multiline = true;
            this.xrLabel555.Name = "xrLabel555";
            this.xrLabel555.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel555.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel555.StylePriority.UseBorders = false;
            this.xrLabel555.StylePriority.UseFont = false;
            // 
            // xrLabel556
            // 
            this.xrLabel556.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel556.CanGrow = false;
            this.xrLabel556.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel556.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 194F);
            this.xrLabel556.Multiline = true;
            this.xrLabel556.Name = "xrLabel556";
            this.xrLabel556.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel556.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel556.StylePriority.UseBorders = false;
            this.xrLabel556.StylePriority.UseFont = false;
            // 
            // xrLabel557
            // 
            this.xrLabel557.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel557.CanGrow = false;
            this.xrLabel557.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel557.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 174F);
            this.xrLabel557.Multiline = true;
            this.xrLabel557.Name = "xrLabel557";
            this.xrLabel557.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel557.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel557.StylePriority.UseBorders = false;
            this.xrLabel557.StylePriority.UseFont = false;
            this.xrLabel557.Text = "\r\n";
            // 
            // xrLabel558
            // 
            this.xrLabel558.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel558.CanGrow = false;
            this.xrLabel558.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel558.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 174F);
            this.xrLabel558.Multiline = true;
            this.xrLabel558.Name = "xrLabel558";
            this.xrLabel558.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel558.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel558.StylePriority.UseBorders = false;
            this.xrLabel558.StylePriority.UseFont = false;
            // 
            // xrLabel559
            // 
            this.xrLabel559.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel559.CanGrow = false;
            this.xrLabel559.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel559.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 214F);
            this.xrLabel559.Multiline = true;
            this.xrLabel559.Name = "xrLabel559";
            this.xrLabel559.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel559.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel559.StylePriority.UseBorders = false;
            this.xrLabel559.StylePriority.UseFont = false;
            // 
            // xrLabel560
            // 
            this.xrLabel560.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel560.CanGrow = false;
            this.xrLabel560.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel560.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 214F);
            this.xrLabel560.Multiline = true;
            this.xrLabel560.Name = "xrLabel560";
            this.xrLabel560.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel560.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel560.StylePriority.UseBorders = false;
            this.xrLabel560.StylePriority.UseFont = false;
            // 
            // xrLabel561
            // 
            this.xrLabel561.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel561.CanGrow = false;
            this.xrLabel561.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel561.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 214F);
            this.xrLabel561.Multiline = true;
            this.xrLabel561.Name = "xrLabel561";
            this.xrLabel561.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel561.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel561.StylePriority.UseBorders = false;
            this.xrLabel561.StylePriority.UseFont = false;
            // 
            // xrLabel562
            // 
            this.xrLabel562.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel562.CanGrow = false;
            this.xrLabel562.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel562.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 214F);
            this.xrLabel562.Multiline = true;
            this.xrLabel562.Name = "xrLabel562";
            this.xrLabel562.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel562.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel562.StylePriority.UseBorders = false;
            this.xrLabel562.StylePriority.UseFont = false;
            // 
            // xrLabel563
            // 
            this.xrLabel563.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel563.CanGrow = false;
            this.xrLabel563.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel563.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 174F);
            this.xrLabel563.Multiline = true;
            this.xrLabel563.Name = "xrLabel563";
            this.xrLabel563.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel563.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel563.StylePriority.UseBorders = false;
            this.xrLabel563.StylePriority.UseFont = false;
            // 
            // xrLabel564
            // 
            this.xrLabel564.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel564.CanGrow = false;
            this.xrLabel564.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel564.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 174F);
            this.xrLabel564.Multiline = true;
            this.xrLabel564.Name = "xrLabel564";
            this.xrLabel564.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel564.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel564.StylePriority.UseBorders = false;
            this.xrLabel564.StylePriority.UseFont = false;
            // 
            // xrLabel565
            // 
            this.xrLabel565.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel565.CanGrow = false;
            this.xrLabel565.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel565.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 194F);
            this.xrLabel565.Multiline = true;
            this.xrLabel565.Name = "xrLabel565";
            this.xrLabel565.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel565.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel565.StylePriority.UseBorders = false;
            this.xrLabel565.StylePriority.UseFont = false;
            // 
            // xrLabel566
            // 
            this.xrLabel566.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel566.CanGrow = false;
            this.xrLabel566.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel566.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 194F);
            this.xrLabel566.Multiline = true;
            this.xrLabel566.Name = "xrLabel566";
            this.xrLabel566.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel566.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel566.StylePriority.UseBorders = false;
            this.xrLabel566.StylePriority.UseFont = false;
            // 
            // xrLabel567
            // 
            this.xrLabel567.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel567.CanGrow = false;
            this.xrLabel567.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel567.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 154F);
            this.xrLabel567.Multiline = true;
            this.xrLabel567.Name = "xrLabel567";
            this.xrLabel567.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel567.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel567.StylePriority.UseBorders = false;
            this.xrLabel567.StylePriority.UseFont = false;
            // 
            // xrLabel568
            // 
            this.xrLabel568.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel568.CanGrow = false;
            this.xrLabel568.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel568.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 154F);
            this.xrLabel568.Multiline = true;
            this.xrLabel568.Name = "xrLabel568";
            this.xrLabel568.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel568.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel568.StylePriority.UseBorders = false;
            this.xrLabel568.StylePriority.UseFont = false;
            // 
            // xrLabel569
            // 
            this.xrLabel569.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel569.CanGrow = false;
            this.xrLabel569.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel569.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 134F);
            this.xrLabel569.Multiline = true;
            this.xrLabel569.Name = "xrLabel569";
            this.xrLabel569.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel569.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel569.StylePriority.UseBorders = false;
            this.xrLabel569.StylePriority.UseFont = false;
            // 
            // xrLabel570
            // 
            this.xrLabel570.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel570.CanGrow = false;
            this.xrLabel570.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel570.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 134F);
            this.xrLabel570.Multiline = true;
            this.xrLabel570.Name = "xrLabel570";
            this.xrLabel570.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel570.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel570.StylePriority.UseBorders = false;
            this.xrLabel570.StylePriority.UseFont = false;
            // 
            // xrLabel571
            // 
            this.xrLabel571.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel571.CanGrow = false;
            this.xrLabel571.CanShrink = true;
            this.xrLabel571.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel571.LocationFloat = new DevExpress.Utils.PointFloat(375F, 134F);
            this.xrLabel571.Multiline = true;
            this.xrLabel571.Name = "xrLabel571";
            this.xrLabel571.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel571.SizeF = new System.Drawing.SizeF(87.5F, 40F);
            this.xrLabel571.StylePriority.UseBorders = false;
            this.xrLabel571.StylePriority.UseFont = false;
            this.xrLabel571.StylePriority.UseTextAlignment = false;
            this.xrLabel571.Text = "Prijevozni troškovi\r\nPrix de transport\r\nSniženje\r\nReductions";
            this.xrLabel571.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel572
            // 
            this.xrLabel572.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrLabel572.CanGrow = false;
            this.xrLabel572.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel572.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 112F);
            this.xrLabel572.Multiline = true;
            this.xrLabel572.Name = "xrLabel572";
            this.xrLabel572.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel572.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel572.StylePriority.UseBorders = false;
            this.xrLabel572.StylePriority.UseFont = false;
            this.xrLabel572.StylePriority.UsePadding = false;
            this.xrLabel572.StylePriority.UseTextAlignment = false;
            this.xrLabel572.Text = "Primatelj\r\nLe destinaire";
            this.xrLabel572.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel573
            // 
            this.xrLabel573.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel573.CanGrow = false;
            this.xrLabel573.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel573.LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
            this.xrLabel573.Multiline = true;
            this.xrLabel573.Name = "xrLabel573";
            this.xrLabel573.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel573.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel573.StylePriority.UseBorders = false;
            this.xrLabel573.StylePriority.UseFont = false;
            this.xrLabel573.StylePriority.UsePadding = false;
            this.xrLabel573.StylePriority.UseTextAlignment = false;
            this.xrLabel573.Text = "Valuta\r\nMonnaie";
            this.xrLabel573.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel574
            // 
            this.xrLabel574.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrLabel574.CanGrow = false;
            this.xrLabel574.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel574.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
            this.xrLabel574.Multiline = true;
            this.xrLabel574.Name = "xrLabel574";
            this.xrLabel574.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel574.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel574.StylePriority.UseBorders = false;
            this.xrLabel574.StylePriority.UseFont = false;
            this.xrLabel574.StylePriority.UsePadding = false;
            this.xrLabel574.StylePriority.UseTextAlignment = false;
            this.xrLabel574.Text = "Pošiljatelj\r\nExpediteur";
            this.xrLabel574.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel206
            // 
            this.xrPanel206.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel206.CanGrow = false;
            this.xrPanel206.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel205,
            this.xrLabel577});
            this.xrPanel206.KeepTogether = false;
            this.xrPanel206.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
            this.xrPanel206.Name = "xrPanel206";
            this.xrPanel206.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel206.SizeF = new System.Drawing.SizeF(350F, 90F);
            this.xrPanel206.StylePriority.UseBorders = false;
            this.xrPanel206.StylePriority.UsePadding = false;
            this.xrPanel206.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel205
            // 
            this.xrPanel205.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel205.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel575,
            this.xrLabel576});
            this.xrPanel205.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel205.Name = "xrPanel205";
            this.xrPanel205.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel205.StylePriority.UseBorders = false;
            // 
            // xrLabel575
            // 
            this.xrLabel575.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel575.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel575.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel575.Multiline = true;
            this.xrLabel575.Name = "xrLabel575";
            this.xrLabel575.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel575.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel575.StylePriority.UseBorders = false;
            this.xrLabel575.StylePriority.UseFont = false;
            this.xrLabel575.StylePriority.UseTextAlignment = false;
            this.xrLabel575.Text = "Posebni dogovori\r\nConventions particulieres";
            this.xrLabel575.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel576
            // 
            this.xrLabel576.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel576.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel576.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel576.Multiline = true;
            this.xrLabel576.Name = "xrLabel576";
            this.xrLabel576.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel576.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel576.StylePriority.UseBorders = false;
            this.xrLabel576.StylePriority.UseFont = false;
            this.xrLabel576.StylePriority.UseTextAlignment = false;
            this.xrLabel576.Text = "19";
            this.xrLabel576.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel577
            // 
            this.xrLabel577.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel577.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
            this.xrLabel577.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel577.ForeColor = System.Drawing.Color.Black;
            this.xrLabel577.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
            this.xrLabel577.Multiline = true;
            this.xrLabel577.Name = "xrLabel577";
            this.xrLabel577.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel577.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
            this.xrLabel577.StylePriority.UseBorders = false;
            this.xrLabel577.StylePriority.UseFont = false;
            this.xrLabel577.StylePriority.UseForeColor = false;
            this.xrLabel577.Text = "Prijevoznik (S07)";
            // 
            // xrPanel208
            // 
            this.xrPanel208.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel208.CanGrow = false;
            this.xrPanel208.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel207,
            this.xrLabel580});
            this.xrPanel208.KeepTogether = false;
            this.xrPanel208.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
            this.xrPanel208.Name = "xrPanel208";
            this.xrPanel208.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel208.SizeF = new System.Drawing.SizeF(350F, 175F);
            this.xrPanel208.StylePriority.UseBorders = false;
            this.xrPanel208.StylePriority.UsePadding = false;
            this.xrPanel208.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel207
            // 
            this.xrPanel207.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel207.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel578,
            this.xrLabel579});
            this.xrPanel207.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel207.Name = "xrPanel207";
            this.xrPanel207.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel207.StylePriority.UseBorders = false;
            // 
            // xrLabel578
            // 
            this.xrLabel578.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel578.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel578.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel578.Multiline = true;
            this.xrLabel578.Name = "xrLabel578";
            this.xrLabel578.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel578.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel578.StylePriority.UseBorders = false;
            this.xrLabel578.StylePriority.UseFont = false;
            this.xrLabel578.StylePriority.UseTextAlignment = false;
            this.xrLabel578.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur" +
    "";
            this.xrLabel578.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel579
            // 
            this.xrLabel579.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel579.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel579.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel579.Multiline = true;
            this.xrLabel579.Name = "xrLabel579";
            this.xrLabel579.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel579.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel579.StylePriority.UseBorders = false;
            this.xrLabel579.StylePriority.UseFont = false;
            this.xrLabel579.StylePriority.UseTextAlignment = false;
            this.xrLabel579.Text = "13";
            this.xrLabel579.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel580
            // 
            this.xrLabel580.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel580.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
            this.xrLabel580.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel580.ForeColor = System.Drawing.Color.Black;
            this.xrLabel580.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel580.Multiline = true;
            this.xrLabel580.Name = "xrLabel580";
            this.xrLabel580.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel580.SizeF = new System.Drawing.SizeF(323F, 147.5F);
            this.xrLabel580.StylePriority.UseBorders = false;
            this.xrLabel580.StylePriority.UseFont = false;
            this.xrLabel580.StylePriority.UseForeColor = false;
            this.xrLabel580.Text = "Prijevoznik (S07)";
            // 
            // xrLabel464
            // 
            this.xrLabel464.Angle = 90F;
            this.xrLabel464.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel464.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
            this.xrLabel464.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel464.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel464.Multiline = true;
            this.xrLabel464.Name = "xrLabel464";
            this.xrLabel464.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel464.SizeF = new System.Drawing.SizeF(25F, 83.50004F);
            this.xrLabel464.StylePriority.UseBorders = false;
            this.xrLabel464.StylePriority.UseFont = false;
            this.xrLabel464.StylePriority.UseTextAlignment = false;
            this.xrLabel464.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
            this.xrLabel464.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel466
            // 
            this.xrLabel466.Angle = 90F;
            this.xrLabel466.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel466.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle, a" +
    " la derniere linge du carde, la classe, le chiffre et le \'")});
            this.xrLabel466.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel466.LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
            this.xrLabel466.Multiline = true;
            this.xrLabel466.Name = "xrLabel466";
            this.xrLabel466.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel466.SizeF = new System.Drawing.SizeF(25F, 228F);
            this.xrLabel466.StylePriority.UseBorders = false;
            this.xrLabel466.StylePriority.UseFont = false;
            this.xrLabel466.StylePriority.UsePadding = false;
            this.xrLabel466.StylePriority.UseTextAlignment = false;
            this.xrLabel466.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
            this.xrLabel466.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel581
            // 
            this.xrLabel581.Angle = 90F;
            this.xrLabel581.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel581.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
            this.xrLabel581.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel581.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
            this.xrLabel581.Multiline = true;
            this.xrLabel581.Name = "xrLabel581";
            this.xrLabel581.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel581.SizeF = new System.Drawing.SizeF(25F, 84.99998F);
            this.xrLabel581.StylePriority.UseBorders = false;
            this.xrLabel581.StylePriority.UseFont = false;
            this.xrLabel581.StylePriority.UseTextAlignment = false;
            this.xrLabel581.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
            this.xrLabel581.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel582
            // 
            this.xrLabel582.Angle = 90F;
            this.xrLabel582.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel582.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
            this.xrLabel582.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel582.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
            this.xrLabel582.Multiline = true;
            this.xrLabel582.Name = "xrLabel582";
            this.xrLabel582.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel582.SizeF = new System.Drawing.SizeF(25F, 59.5F);
            this.xrLabel582.StylePriority.UseBorders = false;
            this.xrLabel582.StylePriority.UseFont = false;
            this.xrLabel582.StylePriority.UseTextAlignment = false;
            this.xrLabel582.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
            this.xrLabel582.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel583
            // 
            this.xrLabel583.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel583.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
            this.xrLabel583.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel583.ForeColor = System.Drawing.Color.Black;
            this.xrLabel583.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
            this.xrLabel583.Multiline = true;
            this.xrLabel583.Name = "xrLabel583";
            this.xrLabel583.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel583.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel583.StylePriority.UseBorders = false;
            this.xrLabel583.StylePriority.UseFont = false;
            this.xrLabel583.StylePriority.UseForeColor = false;
            this.xrLabel583.Text = "Prijevoznik (S07)";
            this.xrLabel583.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrLabel584
            // 
            this.xrLabel584.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel584.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
            this.xrLabel584.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel584.ForeColor = System.Drawing.Color.Black;
            this.xrLabel584.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
            this.xrLabel584.Multiline = true;
            this.xrLabel584.Name = "xrLabel584";
            this.xrLabel584.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel584.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel584.StylePriority.UseBorders = false;
            this.xrLabel584.StylePriority.UseFont = false;
            this.xrLabel584.StylePriority.UseForeColor = false;
            this.xrLabel584.StylePriority.UseTextAlignment = false;
            this.xrLabel584.Text = "Prijevoznik (S07)";
            this.xrLabel584.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel584.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrPanel209
            // 
            this.xrPanel209.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel209.CanGrow = false;
            this.xrPanel209.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel583,
            this.xrLabel584});
            this.xrPanel209.KeepTogether = false;
            this.xrPanel209.LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
            this.xrPanel209.Name = "xrPanel209";
            this.xrPanel209.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel209.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel209.StylePriority.UseBorders = false;
            this.xrPanel209.StylePriority.UsePadding = false;
            this.xrPanel209.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel585
            // 
            this.xrLabel585.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel585.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
            this.xrLabel585.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel585.ForeColor = System.Drawing.Color.Black;
            this.xrLabel585.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
            this.xrLabel585.Multiline = true;
            this.xrLabel585.Name = "xrLabel585";
            this.xrLabel585.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel585.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel585.StylePriority.UseBorders = false;
            this.xrLabel585.StylePriority.UseFont = false;
            this.xrLabel585.StylePriority.UseForeColor = false;
            this.xrLabel585.Text = "Prijevoznik (S07)";
        }
        #endregion
    }
}

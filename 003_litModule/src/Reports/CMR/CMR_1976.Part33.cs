/*
 * Lays out a bordered grid of fixed-size report cells with bilingual headings.
 */
namespace lit.Module.Reports.CMR
{
    partial class CMR_1976
    {
        /// <summary>
        /// Only assigns properties, so every referenced control must already exist.
        /// </summary>
        void InitializeComponentPart33()
        {
            this.xrPanel360.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrCheckBox13,
            this.xrCheckBox14,
            this.xrPanel359,
            this.xrLabel957});
            this.xrPanel360.KeepTogether = false;
            this.xrPanel360.LocationFloat = new DevExpress.Utils.PointFloat(25F, 197F);
            this.xrPanel360.Name = "xrPanel360";
            this.xrPanel360.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel360.SizeF = new System.Drawing.SizeF(350F, 58.99995F);
            this.xrPanel360.StylePriority.UseBorders = false;
            this.xrPanel360.StylePriority.UsePadding = false;
            this.xrPanel360.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel958
            // 
            this.xrLabel958.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel958.CanGrow = false;
            this.xrLabel958.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel958.LocationFloat = new DevExpress.Utils.PointFloat(395.92F, 112F);
            this.xrLabel958.Multiline = true;
            this.xrLabel958.Name = "xrLabel958";
            this.xrLabel958.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel958.SizeF = new System.Drawing.SizeF(66.58F, 22F);
            this.xrLabel958.StylePriority.UseBorders = false;
            this.xrLabel958.StylePriority.UseFont = false;
            this.xrLabel958.StylePriority.UseTextAlignment = false;
            this.xrLabel958.Text = "Plaća\r\nA payer par";
            this.xrLabel958.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel959
            // 
            this.xrLabel959.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel959.CanGrow = false;
            this.xrLabel959.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel959.LocationFloat = new DevExpress.Utils.PointFloat(375F, 112F);
            this.xrLabel959.Multiline = true;
            this.xrLabel959.Name = "xrLabel959";
            this.xrLabel959.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel959.SizeF = new System.Drawing.SizeF(20.92F, 22F);
            this.xrLabel959.StylePriority.UseBorders = false;
            this.xrLabel959.StylePriority.UseFont = false;
            this.xrLabel959.StylePriority.UseTextAlignment = false;
            this.xrLabel959.Text = "20";
            this.xrLabel959.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel960
            // 
            this.xrLabel960.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel960.CanGrow = false;
            this.xrLabel960.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel960.LocationFloat = new DevExpress.Utils.PointFloat(375F, 234F);
            this.xrLabel960.Multiline = true;
            this.xrLabel960.Name = "xrLabel960";
            this.xrLabel960.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel960.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel960.StylePriority.UseBorders = false;
            this.xrLabel960.StylePriority.UseFont = false;
            this.xrLabel960.StylePriority.UseTextAlignment = false;
            this.xrLabel960.Text = "UKUPNO\r\nTOTAL";
            this.xrLabel960.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel961
            // 
            this.xrLabel961.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel961.CanGrow = false;
            this.xrLabel961.CanShrink = true;
            this.xrLabel961.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel961.LocationFloat = new DevExpress.Utils.PointFloat(375F, 174F);
            this.xrLabel961.Multiline = true;
            this.xrLabel961.Name = "xrLabel961";
            this.xrLabel961.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel961.SizeF = new System.Drawing.SizeF(87.5F, 60F);
            this.xrLabel961.StylePriority.UseBorders = false;
            this.xrLabel961.StylePriority.UseFont = false;
            this.xrLabel961.StylePriority.UsePadding = false;
            this.xrLabel961.StylePriority.UseTextAlignment = false;
            this.xrLabel961.Text = "Ostatak\r\nSolde\r\nDodatak\r\nSupplements\r\nOstali troškovi +\r\nFrais accessoirs";
            this.xrLabel961.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel962
            // 
            this.xrLabel962.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel962.CanGrow = false;
            this.xrLabel962.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel962.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 234F);
            this.xrLabel962.Multiline = true;
            this.xrLabel962.Name = "xrLabel962";
            this.xrLabel962.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel962.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel962.StylePriority.UseBorders = false;
            this.xrLabel962.StylePriority.UseFont = false;
            // 
            // xrLabel963
            // 
            this.xrLabel963.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel963.CanGrow = false;
            this.xrLabel963.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel963.LocationFloat = new DevExpress.Utils.PointFloat(593.7501F, 234F);
            this.xrLabel963.Multiline = true;
            this.xrLabel963.Name = "xrLabel963";
            this.xrLabel963.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel963.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            this.xrLabel963.StylePriority.UseBorders = false;
            this.xrLabel963.StylePriority.UseFont = false;
            // 
            // xrLabel964
            // 
            this.xrLabel964.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel964.CanGrow = false;
            this.xrLabel964.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel964.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 214F);
            this.xrLabel964.Multiline = true;
            this.xrLabel964.Name = "xrLabel964";
            this.xrLabel964.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel964.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel964.StylePriority.UseBorders = false;
            this.xrLabel964.StylePriority.UseFont = false;
            // 
            // xrLabel965
            // 
            this.xrLabel965.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel965.CanGrow = false;
            this.xrLabel965.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel965.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 214F);
            this.xrLabel965.Multiline = true;
            this.xrLabel965.Name = "xrLabel965";
            this.xrLabel965.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel965.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel965.StylePriority.UseBorders = false;
            this.xrLabel965.StylePriority.UseFont = false;
            // 
            // xrLabel966
            // 
            this.xrLabel966.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel966.CanGrow = false;
            this.xrLabel966.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel966.LocationFloat = new DevExpress.Utils.PointFloat(550F, 194F);
            this.xrLabel966.Multiline = true;
            this.xrLabel966.Name = "xrLabel966";
            this.xrLabel966.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel966.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel966.StylePriority.UseBorders = false;
            this.xrLabel966.StylePriority.UseFont = false;
            // 
            // xrLabel967
            // 
            this.xrLabel967.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel967.CanGrow = false;
            this.xrLabel967.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel967.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 194F);
            this.xrLabel967.Multiline = true;
            this.xrLabel967.Name = "xrLabel967";
            this.xrLabel967.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel967.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel967.StylePriority.UseBorders = false;
            this.xrLabel967.StylePriority.UseFont = false;
            // 
            // xrLabel968
            // 
            this.xrLabel968.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel968.CanGrow = false;
            this.xrLabel968.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel968.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 174F);
            this.xrLabel968.Multiline = true;
            this.xrLabel968.Name = "xrLabel968";
            this.xrLabel968.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel968.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel968.StylePriority.UseBorders = false;
            this.xrLabel968.StylePriority.UseFont = false;
            // 
            // xrLabel969
            // 
            this.xrLabel969.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel969.CanGrow = false;
            this.xrLabel969.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel969.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 174F);
            this.xrLabel969.Multiline = true;
            this.xrLabel969.Name = "xrLabel969";
            this.xrLabel969.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel969.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel969.StylePriority.UseBorders = false;
            this.xrLabel969.StylePriority.UseFont = false;
            // 
            // xrLabel970
            // 
            this.xrLabel970.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel970.CanGrow = false;
            this.xrLabel970.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel970.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 154F);
            this.xrLabel970.Multiline = true;
            this.xrLabel970.Name = "xrLabel970";
            this.xrLabel970.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel970.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel970.StylePriority.UseBorders = false;
            this.xrLabel970.StylePriority.UseFont = false;
            // 
            // xrLabel971
            // 
            this.xrLabel971.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel971.CanGrow = false;
            this.xrLabel971.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel971.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 154F);
            this.xrLabel971.Multiline = true;
            this.xrLabel971.Name = "xrLabel971";
            this.xrLabel971.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel971.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel971.StylePriority.UseBorders = false;
            this.xrLabel971.StylePriority.UseFont = false;
            // 
            // xrLabel972
            // 
            this.xrLabel972.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel972.CanGrow = false;
            this.xrLabel972.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel972.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 134F);
            this.xrLabel972.Multiline = true;
            this.xrLabel972.Name = "xrLabel972";
            this.xrLabel972.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel972.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel972.StylePriority.UseBorders = false;
            this.xrLabel972.StylePriority.UseFont = false;
            // 
            // xrLabel973
            // 
            this.xrLabel973.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel973.CanGrow = false;
            this.xrLabel973.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel973.LocationFloat = new DevExpress.Utils.PointFloat(549.9999F, 134F);
            this.xrLabel973.Multiline = true;
            this.xrLabel973.Name = "xrLabel973";
            this.xrLabel973.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel973.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            this.xrLabel973.StylePriority.UseBorders = false;
            this.xrLabel973.StylePriority.UseFont = false;
            // 
            // xrLabel974
            // 
            this.xrLabel974.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel974.CanGrow = false;
            this.xrLabel974.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel974.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 234F);
            this.xrLabel974.Multiline = true;
            this.xrLabel974.Name = "xrLabel974";
            this.xrLabel974.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel974.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel974.StylePriority.UseBorders = false;
            this.xrLabel974.StylePriority.UseFont = false;
            // 
            // xrLabel975
            // 
            this.xrLabel975.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel975.CanGrow = false;
            this.xrLabel975.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel975.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 234F);
            this.xrLabel975.Multiline = true;
            this.xrLabel975.Name = "xrLabel975";
            this.xrLabel975.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel975.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel975.StylePriority.UseBorders = false;
            this.xrLabel975.StylePriority.UseFont = false;
            // 
            // xrLabel976
            // 
            this.xrLabel976.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel976.CanGrow = false;
            this.xrLabel976.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel976.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 234F);
            this.xrLabel976.Multiline = true;
            this.xrLabel976.Name = "xrLabel976";
            this.xrLabel976.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel976.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            this.xrLabel976.StylePriority.UseBorders = false;
            this.xrLabel976.StylePriority.UseFont = false;
            // 
            // xrLabel977
            // 
            this.xrLabel977.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel977.CanGrow = false;
            this.xrLabel977.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel977.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 234F);
            this.xrLabel977.Multiline = true;
            this.xrLabel977.Name = "xrLabel977";
            this.xrLabel977.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel977.SizeF = new System.Drawing.SizeF(58F, 22F);
            this.xrLabel977.StylePriority.UseBorders = false;
            this.xrLabel977.StylePriority.UseFont = false;
            // 
            // xrLabel978
            // 
            this.xrLabel978.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel978.CanGrow = false;
            this.xrLabel978.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel978.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 134F);
            this.xrLabel978.Multiline = true;
            this.xrLabel978.Name = "xrLabel978";
            this.xrLabel978.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel978.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel978.StylePriority.UseBorders = false;
            this.xrLabel978.StylePriority.UseFont = false;
            // 
            // xrLabel979
            // 
            this.xrLabel979.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel979.CanGrow = false;
            this.xrLabel979.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel979.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 134F);
            this.xrLabel979.Multiline = true;
            this.xrLabel979.Name = "xrLabel979";
            this.xrLabel979.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel979.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel979.StylePriority.UseBorders = false;
            this.xrLabel979.StylePriority.UseFont = false;
            // 
            // xrLabel980
            // 
            this.xrLabel980.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel980.CanGrow = false;
            this.xrLabel980.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel980.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 154F);
            this.xrLabel980.Multiline = true;
            this.xrLabel980.Name = "xrLabel980";
            this.xrLabel980.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel980.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel980.StylePriority.UseBorders = false;
            this.xrLabel980.StylePriority.UseFont = false;
            // 
            // xrLabel981
            // 
            this.xrLabel981.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel981.CanGrow = false;
            this.xrLabel981.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel981.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 154F);
            this.xrLabel981.Multiline = true;
            this.xrLabel981.Name = "xrLabel981";
            this.xrLabel981.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel981.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel981.StylePriority.UseBorders = false;
            this.xrLabel981.StylePriority.UseFont = false;
            // 
            // xrLabel982
            // 
            this.xrLabel982.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel982.CanGrow = false;
            this.xrLabel982.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel982.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 194F);
            this.xrLabel982.Multiline = true;
            this.xrLabel982.Name = "xrLabel982";
            this.xrLabel982.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel982.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel982.StylePriority.UseBorders = false;
            this.xrLabel982.StylePriority.UseFont = false;
            // 
            // xrLabel983
            // 
            this.xrLabel983.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel983.CanGrow = false;
            this.xrLabel983.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel983.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 194F);
            this.xrLabel983.Multiline = true;
            this.xrLabel983.Name = "xrLabel983";
            this.xrLabel983.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel983.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel983.StylePriority.UseBorders = false;
            this.xrLabel983.StylePriority.UseFont = false;
            // 
            // xrLabel984
            // 
            this.xrLabel984.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel984.CanGrow = false;
            this.xrLabel984.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel984.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 174F);
            this.xrLabel984.Multiline = true;
            this.xrLabel984.Name = "xrLabel984";
            this.xrLabel984.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel984.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel984.StylePriority.UseBorders = false;
            this.xrLabel984.StylePriority.UseFont = false;
            this.xrLabel984.Text = "\r\n";
            // 
            // xrLabel985
            // 
            this.xrLabel985.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel985.CanGrow = false;
            this.xrLabel985.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel985.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 174F);
            this.xrLabel985.Multiline = true;
            this.xrLabel985.Name = "xrLabel985";
            this.xrLabel985.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel985.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel985.StylePriority.UseBorders = false;
            this.xrLabel985.StylePriority.UseFont = false;
            // 
            // xrLabel986
            // 
            this.xrLabel986.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel986.CanGrow = false;
            this.xrLabel986.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel986.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 214F);
            this.xrLabel986.Multiline = true;
            this.xrLabel986.Name = "xrLabel986";
            this.xrLabel986.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel986.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel986.StylePriority.UseBorders = false;
            this.xrLabel986.StylePriority.UseFont = false;
            // 
            // xrLabel987
            // 
            this.xrLabel987.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel987.CanGrow = false;
            this.xrLabel987.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel987.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 214F);
            this.xrLabel987.Multiline = true;
            this.xrLabel987.Name = "xrLabel987";
            this.xrLabel987.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel987.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel987.StylePriority.UseBorders = false;
            this.xrLabel987.StylePriority.UseFont = false;
            // 
            // xrLabel988
            // 
            this.xrLabel988.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel988.CanGrow = false;
            this.xrLabel988.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel988.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 214F);
            this.xrLabel988.Multiline = true;
            this.xrLabel988.Name = "xrLabel988";
            this.xrLabel988.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel988.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel988.StylePriority.UseBorders = false;
            this.xrLabel988.StylePriority.UseFont = false;
            // 
            // xrLabel989
            // 
            this.xrLabel989.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel989.CanGrow = false;
            this.xrLabel989.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel989.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 214F);
            this.xrLabel989.Multiline = true;
            this.xrLabel989.Name = "xrLabel989";
            this.xrLabel989.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel989.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel989.StylePriority.UseBorders = false;
            this.xrLabel989.StylePriority.UseFont = false;
            // 
            // xrLabel990
            // 
            this.xrLabel990.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel990.CanGrow = false;
            this.xrLabel990.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel990.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 174F);
            this.xrLabel990.Multiline = true;
            this.xrLabel990.Name = "xrLabel990";
            this.xrLabel990.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel990.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel990.StylePriority.UseBorders = false;
            this.xrLabel990.StylePriority.UseFont = false;
            // 
            // xrLabel991
            // 
            this.xrLabel991.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel991.CanGrow = false;
            this.xrLabel991.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel991.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 174F);
            this.xrLabel991.Multiline = true;
            this.xrLabel991.Name = "xrLabel991";
            this.xrLabel991.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel991.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel991.StylePriority.UseBorders = false;
            this.xrLabel991.StylePriority.UseFont = false;
            // 
            // xrLabel992
            // 
            this.xrLabel992.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel992.CanGrow = false;
            this.xrLabel992.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel992.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 194F);
            this.xrLabel992.Multiline = true;
            this.xrLabel992.Name = "xrLabel992";
            this.xrLabel992.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel992.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel992.StylePriority.UseBorders = false;
            this.xrLabel992.StylePriority.UseFont = false;
            // 
            // xrLabel993
            // 
            this.xrLabel993.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel993.CanGrow = false;
            this.xrLabel993.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel993.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 194F);
            this.xrLabel993.Multiline = true;
            this.xrLabel993.Name = "xrLabel993";
            this.xrLabel993.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel993.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel993.StylePriority.UseBorders = false;
            this.xrLabel993.StylePriority.UseFont = false;
            // 
            // xrLabel994
            // 
            this.xrLabel994.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel994.CanGrow = false;
            this.xrLabel994.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel994.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 154F);
            this.xrLabel994.Multiline = true;
            this.xrLabel994.Name = "xrLabel994";
            this.xrLabel994.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel994.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel994.StylePriority.UseBorders = false;
            this.xrLabel994.StylePriority.UseFont = false;
            // 
            // xrLabel995
            // 
            this.xrLabel995.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel995.CanGrow = false;
            this.xrLabel995.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel995.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 154F);
            this.xrLabel995.Multiline = true;
            this.xrLabel995.Name = "xrLabel995";
            this.xrLabel995.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel995.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel995.StylePriority.UseBorders = false;
            this.xrLabel995.StylePriority.UseFont = false;
            // 
            // xrLabel996
            // 
            this.xrLabel996.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel996.CanGrow = false;
            this.xrLabel996.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel996.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 134F);
            this.xrLabel996.Multiline = true;
            this.xrLabel996.Name = "xrLabel996";
            this.xrLabel996.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel996.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            this.xrLabel996.StylePriority.UseBorders = false;
            this.xrLabel996.StylePriority.UseFont = false;
            // 
            // xrLabel997
            // 
            this.xrLabel997.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel997.CanGrow = false;
            this.xrLabel997.Font = new System.Drawing.Font("Arial Narrow", 6F);
            this.xrLabel997.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 134F);
            this.xrLabel997.Multiline = true;
            this.xrLabel997.Name = "xrLabel997";
            this.xrLabel997.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel997.SizeF = new System.Drawing.SizeF(58F, 20F);
            this.xrLabel997.StylePriority.UseBorders = false;
            this.xrLabel997.StylePriority.UseFont = false;
            // 
            // xrLabel998
            // 
            this.xrLabel998.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel998.CanGrow = false;
            this.xrLabel998.CanShrink = true;
            this.xrLabel998.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel998.LocationFloat = new DevExpress.Utils.PointFloat(375F, 134F);
            this.xrLabel998.Multiline = true;
            this.xrLabel998.Name = "xrLabel998";
            this.xrLabel998.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel998.SizeF = new System.Drawing.SizeF(87.5F, 40F);
            this.xrLabel998.StylePriority.UseBorders = false;
            this.xrLabel998.StylePriority.UseFont = false;
            this.xrLabel998.StylePriority.UseTextAlignment = false;
            this.xrLabel998.Text = "Prijevozni troškovi\r\nPrix de transport\r\nSniženje\r\nReductions";
            this.xrLabel998.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel999
            // 
            this.xrLabel999.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrLabel999.CanGrow = false;
            this.xrLabel999.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel999.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 112F);
            this.xrLabel999.Multiline = true;
            this.xrLabel999.Name = "xrLabel999";
            this.xrLabel999.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel999.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel999.StylePriority.UseBorders = false;
            this.xrLabel999.StylePriority.UseFont = false;
            this.xrLabel999.StylePriority.UsePadding = false;
            this.xrLabel999.StylePriority.UseTextAlignment = false;
            this.xrLabel999.Text = "Primatelj\r\nLe destinaire";
            this.xrLabel999.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1000
            // 
            this.xrLabel1000.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel1000.CanGrow = false;
            this.xrLabel1000.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1000.LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
            this.xrLabel1000.Multiline = true;
            this.xrLabel1000.Name = "xrLabel1000";
            this.xrLabel1000.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel1000.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel1000.StylePriority.UseBorders = false;
            this.xrLabel1000.StylePriority.UseFont = false;
            this.xrLabel1000.StylePriority.UsePadding = false;
            this.xrLabel1000.StylePriority.UseTextAlignment = false;
            this.xrLabel1000.Text = "Valuta\r\nMonnaie";
            this.xrLabel1000.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1001
            // 
            this.xrLabel1001.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrLabel1001.CanGrow = false;
            this.xrLabel1001.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1001.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
            this.xrLabel1001.Multiline = true;
            this.xrLabel1001.Name = "xrLabel1001";
            this.xrLabel1001.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            this.xrLabel1001.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            this.xrLabel1001.StylePriority.UseBorders = false;
            this.xrLabel1001.StylePriority.UseFont = false;
            this.xrLabel1001.StylePriority.UsePadding = false;
            this.xrLabel1001.StylePriority.UseTextAlignment = false;
            this.xrLabel1001.Text = "Pošiljatelj\r\nExpediteur";
            this.xrLabel1001.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1002
            // 
            this.xrLabel1002.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel1002.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1002.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel1002.Multiline = true;
            this.xrLabel1002.Name = "xrLabel1002";
            this.xrLabel1002.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1002.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel1002.StylePriority.UseBorders = false;
            this.xrLabel1002.StylePriority.UseFont = false;
        }
    }
}

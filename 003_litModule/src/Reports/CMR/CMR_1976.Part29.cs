/*
 * Lays out bordered grid cells, bilingual captions and data-bound fields, nests them in panels,
 * then attaches the footer band and the "Items"-bound band C.
 */
namespace lit.Module.Reports.CMR
{
	public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
	{
        /// <summary>
        /// Every control field must already be constructed, since this only sets properties and
        /// nests controls.
        /// </summary>
        private void InitializeComponentPart29()
        {
			this.xrLabel837.StylePriority.UseBorders = false;
			this.xrLabel837.StylePriority.UseFont = false;
			this.xrLabel838.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel838.CanGrow = false;
			this.xrLabel838.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel838.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 154F);
			this.xrLabel838.Multiline = true;
			this.xrLabel838.Name = "xrLabel838";
			this.xrLabel838.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel838.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel838.StylePriority.UseBorders = false;
			this.xrLabel838.StylePriority.UseFont = false;
			this.xrLabel839.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel839.CanGrow = false;
			this.xrLabel839.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel839.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 194F);
			this.xrLabel839.Multiline = true;
			this.xrLabel839.Name = "xrLabel839";
			this.xrLabel839.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel839.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel839.StylePriority.UseBorders = false;
			this.xrLabel839.StylePriority.UseFont = false;
			this.xrLabel840.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrLabel840.CanGrow = false;
			this.xrLabel840.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel840.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 194F);
			this.xrLabel840.Multiline = true;
			this.xrLabel840.Name = "xrLabel840";
			this.xrLabel840.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel840.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel840.StylePriority.UseBorders = false;
			this.xrLabel840.StylePriority.UseFont = false;
			this.xrLabel841.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrLabel841.CanGrow = false;
			this.xrLabel841.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel841.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 174F);
			this.xrLabel841.Multiline = true;
			this.xrLabel841.Name = "xrLabel841";
			this.xrLabel841.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel841.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel841.StylePriority.UseBorders = false;
			this.xrLabel841.StylePriority.UseFont = false;
			this.xrLabel841.Text = "\r\n";
			this.xrLabel842.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel842.CanGrow = false;
			this.xrLabel842.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel842.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 174F);
			this.xrLabel842.Multiline = true;
			this.xrLabel842.Name = "xrLabel842";
			this.xrLabel842.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel842.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel842.StylePriority.UseBorders = false;
			this.xrLabel842.StylePriority.UseFont = false;
			this.xrLabel843.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel843.CanGrow = false;
			this.xrLabel843.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel843.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 214F);
			this.xrLabel843.Multiline = true;
			this.xrLabel843.Name = "xrLabel843";
			this.xrLabel843.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel843.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel843.StylePriority.UseBorders = false;
			this.xrLabel843.StylePriority.UseFont = false;
			this.xrLabel844.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrLabel844.CanGrow = false;
			this.xrLabel844.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel844.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 214F);
			this.xrLabel844.Multiline = true;
			this.xrLabel844.Name = "xrLabel844";
			this.xrLabel844.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel844.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel844.StylePriority.UseBorders = false;
			this.xrLabel844.StylePriority.UseFont = false;
			this.xrLabel845.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel845.CanGrow = false;
			this.xrLabel845.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel845.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 214F);
			this.xrLabel845.Multiline = true;
			this.xrLabel845.Name = "xrLabel845";
			this.xrLabel845.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel845.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel845.StylePriority.UseBorders = false;
			this.xrLabel845.StylePriority.UseFont = false;
			this.xrLabel846.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel846.CanGrow = false;
			this.xrLabel846.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel846.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 214F);
			this.xrLabel846.Multiline = true;
			this.xrLabel846.Name = "xrLabel846";
			this.xrLabel846.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel846.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel846.StylePriority.UseBorders = false;
			this.xrLabel846.StylePriority.UseFont = false;
			this.xrLabel847.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel847.CanGrow = false;
			this.xrLabel847.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel847.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 174F);
			this.xrLabel847.Multiline = true;
			this.xrLabel847.Name = "xrLabel847";
			this.xrLabel847.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel847.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel847.StylePriority.UseBorders = false;
			this.xrLabel847.StylePriority.UseFont = false;
			this.xrLabel848.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel848.CanGrow = false;
			this.xrLabel848.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel848.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 174F);
			this.xrLabel848.Multiline = true;
			this.xrLabel848.Name = "xrLabel848";
			this.xrLabel848.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel848.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel848.StylePriority.UseBorders = false;
			this.xrLabel848.StylePriority.UseFont = false;
			this.xrLabel849.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel849.CanGrow = false;
			this.xrLabel849.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel849.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 194F);
			this.xrLabel849.Multiline = true;
			this.xrLabel849.Name = "xrLabel849";
			this.xrLabel849.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel849.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel849.StylePriority.UseBorders = false;
			this.xrLabel849.StylePriority.UseFont = false;
			this.xrLabel850.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel850.CanGrow = false;
			this.xrLabel850.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel850.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 194F);
			this.xrLabel850.Multiline = true;
			this.xrLabel850.Name = "xrLabel850";
			this.xrLabel850.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel850.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel850.StylePriority.UseBorders = false;
			this.xrLabel850.StylePriority.UseFont = false;
			this.xrLabel851.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel851.CanGrow = false;
			this.xrLabel851.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel851.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 154F);
			this.xrLabel851.Multiline = true;
			this.xrLabel851.Name = "xrLabel851";
			this.xrLabel851.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel851.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel851.StylePriority.UseBorders = false;
			this.xrLabel851.StylePriority.UseFont = false;
			this.xrLabel852.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel852.CanGrow = false;
			this.xrLabel852.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel852.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 154F);
			this.xrLabel852.Multiline = true;
			this.xrLabel852.Name = "xrLabel852";
			this.xrLabel852.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel852.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel852.StylePriority.UseBorders = false;
			this.xrLabel852.StylePriority.UseFont = false;
			this.xrLabel853.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel853.CanGrow = false;
			this.xrLabel853.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel853.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 134F);
			this.xrLabel853.Multiline = true;
			this.xrLabel853.Name = "xrLabel853";
			this.xrLabel853.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel853.SizeF = new System.Drawing.SizeF(29.5F, 20F);
			this.xrLabel853.StylePriority.UseBorders = false;
			this.xrLabel853.StylePriority.UseFont = false;
			this.xrLabel854.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel854.CanGrow = false;
			this.xrLabel854.Font = new System.Drawing.Font("Arial Narrow", 6F);
			this.xrLabel854.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 134F);
			this.xrLabel854.Multiline = true;
			this.xrLabel854.Name = "xrLabel854";
			this.xrLabel854.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel854.SizeF = new System.Drawing.SizeF(58F, 20F);
			this.xrLabel854.StylePriority.UseBorders = false;
			this.xrLabel854.StylePriority.UseFont = false;
			this.xrLabel855.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel855.CanGrow = false;
			this.xrLabel855.CanShrink = true;
			this.xrLabel855.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel855.LocationFloat = new DevExpress.Utils.PointFloat(375F, 134F);
			this.xrLabel855.Multiline = true;
			this.xrLabel855.Name = "xrLabel855";
			this.xrLabel855.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel855.SizeF = new System.Drawing.SizeF(87.5F, 40F);
			this.xrLabel855.StylePriority.UseBorders = false;
			this.xrLabel855.StylePriority.UseFont = false;
			this.xrLabel855.StylePriority.UseTextAlignment = false;
			this.xrLabel855.Text = "Prijevozni troškovi\r\nPrix de transport\r\nSniženje\r\nReductions";
			this.xrLabel855.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel856.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrLabel856.CanGrow = false;
			this.xrLabel856.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel856.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 112F);
			this.xrLabel856.Multiline = true;
			this.xrLabel856.Name = "xrLabel856";
			this.xrLabel856.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel856.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel856.StylePriority.UseBorders = false;
			this.xrLabel856.StylePriority.UseFont = false;
			this.xrLabel856.StylePriority.UsePadding = false;
			this.xrLabel856.StylePriority.UseTextAlignment = false;
			this.xrLabel856.Text = "Primatelj\r\nLe destinaire";
			this.xrLabel856.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel857.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel857.CanGrow = false;
			this.xrLabel857.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel857.LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
			this.xrLabel857.Multiline = true;
			this.xrLabel857.Name = "xrLabel857";
			this.xrLabel857.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel857.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel857.StylePriority.UseBorders = false;
			this.xrLabel857.StylePriority.UseFont = false;
			this.xrLabel857.StylePriority.UsePadding = false;
			this.xrLabel857.StylePriority.UseTextAlignment = false;
			this.xrLabel857.Text = "Valuta\r\nMonnaie";
			this.xrLabel857.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel858.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel858.CanGrow = false;
			this.xrLabel858.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel858.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
			this.xrLabel858.Multiline = true;
			this.xrLabel858.Name = "xrLabel858";
			this.xrLabel858.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel858.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel858.StylePriority.UseBorders = false;
			this.xrLabel858.StylePriority.UseFont = false;
			this.xrLabel858.StylePriority.UsePadding = false;
			this.xrLabel858.StylePriority.UseTextAlignment = false;
			this.xrLabel858.Text = "Pošiljatelj\r\nExpediteur";
			this.xrLabel858.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel859.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel859.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel859.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			this.xrLabel859.Multiline = true;
			this.xrLabel859.Name = "xrLabel859";
			this.xrLabel859.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel859.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			this.xrLabel859.StylePriority.UseBorders = false;
			this.xrLabel859.StylePriority.UseFont = false;
			this.xrLabel859.StylePriority.UseTextAlignment = false;
			this.xrLabel859.Text = "Posebni dogovori\r\nConventions particulieres";
			this.xrLabel859.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel860.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel860.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel860.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			this.xrLabel860.Multiline = true;
			this.xrLabel860.Name = "xrLabel860";
			this.xrLabel860.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel860.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			this.xrLabel860.StylePriority.UseBorders = false;
			this.xrLabel860.StylePriority.UseFont = false;
			this.xrLabel860.StylePriority.UseTextAlignment = false;
			this.xrLabel860.Text = "19";
			this.xrLabel860.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrPanel309.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrPanel309.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel859,
			this.xrLabel860});
			this.xrPanel309.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			this.xrPanel309.Name = "xrPanel309";
			this.xrPanel309.SizeF = new System.Drawing.SizeF(225F, 25F);
			this.xrPanel309.StylePriority.UseBorders = false;
			this.xrLabel861.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel861.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
			this.xrLabel861.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel861.ForeColor = System.Drawing.Color.Black;
			this.xrLabel861.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
			this.xrLabel861.Multiline = true;
			this.xrLabel861.Name = "xrLabel861";
			this.xrLabel861.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel861.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
			this.xrLabel861.StylePriority.UseBorders = false;
			this.xrLabel861.StylePriority.UseFont = false;
			this.xrLabel861.StylePriority.UseForeColor = false;
			this.xrLabel861.Text = "Prijevoznik (S07)";
			this.xrPanel310.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrPanel310.CanGrow = false;
			this.xrPanel310.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrPanel309,
			this.xrLabel861});
			this.xrPanel310.KeepTogether = false;
			this.xrPanel310.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
			this.xrPanel310.Name = "xrPanel310";
			this.xrPanel310.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel310.SizeF = new System.Drawing.SizeF(350F, 90F);
			this.xrPanel310.StylePriority.UseBorders = false;
			this.xrPanel310.StylePriority.UsePadding = false;
			this.xrPanel310.StylePriority.UseTextAlignment = false;
			this.xrLabel862.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel862.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel862.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			this.xrLabel862.Multiline = true;
			this.xrLabel862.Name = "xrLabel862";
			this.xrLabel862.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel862.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			this.xrLabel862.StylePriority.UseBorders = false;
			this.xrLabel862.StylePriority.UseFont = false;
			this.xrLabel862.StylePriority.UseTextAlignment = false;
			this.xrLabel862.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
			this.xrLabel862.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel863.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel863.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel863.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			this.xrLabel863.Multiline = true;
			this.xrLabel863.Name = "xrLabel863";
			this.xrLabel863.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel863.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			this.xrLabel863.StylePriority.UseBorders = false;
			this.xrLabel863.StylePriority.UseFont = false;
			this.xrLabel863.StylePriority.UseTextAlignment = false;
			this.xrLabel863.Text = "13";
			this.xrLabel863.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrPanel311.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrPanel311.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel862,
			this.xrLabel863});
			this.xrPanel311.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			this.xrPanel311.Name = "xrPanel311";
			this.xrPanel311.SizeF = new System.Drawing.SizeF(225F, 25F);
			this.xrPanel311.StylePriority.UseBorders = false;
			this.xrLabel864.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel864.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
			this.xrLabel864.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel864.ForeColor = System.Drawing.Color.Black;
			this.xrLabel864.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
			this.xrLabel864.Multiline = true;
			this.xrLabel864.Name = "xrLabel864";
			this.xrLabel864.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel864.SizeF = new System.Drawing.SizeF(323F, 147.5F);
			this.xrLabel864.StylePriority.UseBorders = false;
			this.xrLabel864.StylePriority.UseFont = false;
			this.xrLabel864.StylePriority.UseForeColor = false;
			this.xrLabel864.Text = "Prijevoznik (S07)";
			this.xrPanel312.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrPanel312.CanGrow = false;
			this.xrPanel312.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrPanel311,
			this.xrLabel864});
			this.xrPanel312.KeepTogether = false;
			this.xrPanel312.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
			this.xrPanel312.Name = "xrPanel312";
			this.xrPanel312.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel312.SizeF = new System.Drawing.SizeF(350F, 175F);
			this.xrPanel312.StylePriority.UseBorders = false;
			this.xrPanel312.StylePriority.UsePadding = false;
			this.xrPanel312.StylePriority.UseTextAlignment = false;
			this.reportFooterBand5.BorderColor = System.Drawing.Color.Black;
			this.reportFooterBand5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel781,
			this.xrPanel289,
			this.xrPanel290,
			this.xrPanel291,
			this.xrPanel296,
			this.xrLabel794,
			this.xrLabel795,
			this.xrPanel298,
			this.xrPanel300,
			this.xrPanel302,
			this.xrPanel304,
			this.xrPanel306,
			this.xrPanel308,
			this.xrLabel815,
			this.xrLabel816,
			this.xrLabel817,
			this.xrLabel818,
			this.xrLabel819,
			this.xrLabel820,
			this.xrLabel821,
			this.xrLabel822,
			this.xrLabel823,
			this.xrLabel824,
			this.xrLabel825,
			this.xrLabel826,
			this.xrLabel827,
			this.xrLabel828,
			this.xrLabel829,
			this.xrLabel830,
			this.xrLabel831,
			this.xrLabel832,
			this.xrLabel833,
			this.xrLabel834,
			this.xrLabel835,
			this.xrLabel836,
			this.xrLabel837,
			this.xrLabel838,
			this.xrLabel839,
			this.xrLabel840,
			this.xrLabel841,
			this.xrLabel842,
			this.xrLabel843,
			this.xrLabel844,
			this.xrLabel845,
			this.xrLabel846,
			this.xrLabel847,
			this.xrLabel848,
			this.xrLabel849,
			this.xrLabel850,
			this.xrLabel851,
			this.xrLabel852,
			this.xrLabel853,
			this.xrLabel854,
			this.xrLabel855,
			this.xrLabel856,
			this.xrLabel857,
			this.xrLabel858,
			this.xrPanel310,
			this.xrPanel312});
			this.reportFooterBand5.ForeColor = System.Drawing.Color.Black;
			this.reportFooterBand5.HeightF = 421F;
			this.reportFooterBand5.Name = "reportFooterBand5";
			this.reportFooterBand5.StylePriority.UseBorderColor = false;
			this.reportFooterBand5.StylePriority.UseForeColor = false;
			this.C.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
			this.detailBand5,
			this.reportHeaderBand5,
			this.reportFooterBand5});
			this.C.DataMember = "Items";
			this.C.DataSource = this.collectionDataSource1;
			this.C.Expanded = false;
			this.C.Level = 5;
			this.C.Name = "C";
			this.xrLabel865.Angle = 90F;
			this.xrLabel865.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel865.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
			this.xrLabel865.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel865.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrLabel865.Multiline = true;
			this.xrLabel865.Name = "xrLabel865";
			this.xrLabel865.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel865.SizeF = new System.Drawing.SizeF(25F, 83.50004F);
			this.xrLabel865.StylePriority.UseBorders = false;
			this.xrLabel865.StylePriority.UseFont = false;
			this.xrLabel865.StylePriority.UseTextAlignment = false;
			this.xrLabel865.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
			this.xrLabel865.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			this.xrLabel866.Angle = 90F;
			this.xrLabel866.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel866.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle, a" +
        " la derniere linge du carde, la classe, le chiffre et le \'")});
			this.xrLabel866.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel866.LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
			this.xrLabel866.Multiline = true;
			this.xrLabel866.Name = "xrLabel866";
			this.xrLabel866.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.xrLabel866.SizeF = new System.Drawing.SizeF(25F, 228F);
			this.xrLabel866.StylePriority.UseBorders = false;
			this.xrLabel866.StylePriority.UseFont = false;
			this.xrLabel866.StylePriority.UsePadding = false;
			this.xrLabel866.StylePriority.UseTextAlignment = false;
			this.xrLabel866.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
			this.xrLabel866.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
			this.xrLabel867.Angle = 90F;
			this.xrLabel867.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel867.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
			this.xrLabel867.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.xrLabel867.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
			this.xrLabel867.Multiline = true;
			this.xrLabel867.Name = "xrLabel867";
			this.xrLabel867.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel867.SizeF = new System.Drawing.SizeF(25F, 84.99998F);
			this.xrLabel867.StylePriority.UseBorders = false;
			this.xrLabel867.StylePriority.UseFont = false;
			this.xrLabel867.StylePriority.UseTextAlignment = false;
			this.xrLabel867.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
			this.xrLabel867.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel868.Angle = 90F;
			this.xrLabel868.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel868.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
			this.xrLabel868.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel868.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
			this.xrLabel868.Multiline = true;
			this.xrLabel868.Name = "xrLabel868";
			this.xrLabel868.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel868.SizeF = new System.Drawing.SizeF(25F, 59.5F);
			this.xrLabel868.StylePriority.UseBorders = false;
			this.xrLabel868.StylePriority.UseFont = false;
			this.xrLabel868.StylePriority.UseTextAlignment = false;
			this.xrLabel868.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
    "s doivent etre remplies par le transporteur";
			this.xrLabel868.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel869.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel869.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
			this.xrLabel869.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel869.ForeColor = System.Drawing.Color.Black;
			this.xrLabel869.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
			this.xrLabel869.Multiline = true;
			this.xrLabel869.Name = "xrLabel869";
			this.xrLabel869.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel869.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
			this.xrLabel869.StylePriority.UseBorders = false;
			this.xrLabel869.StylePriority.UseFont = false;
			this.xrLabel869.StylePriority.UseForeColor = false;
			this.xrLabel869.Text = "Prijevoznik (S07)";
			this.xrLabel869.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrLabel870.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel870.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
			this.xrLabel870.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel870.ForeColor = System.Drawing.Color.Black;
			this.xrLabel870.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
			this.xrLabel870.Multiline = true;
			this.xrLabel870.Name = "xrLabel870";
			this.xrLabel870.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel870.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
			this.xrLabel870.StylePriority.UseBorders = false;
			this.xrLabel870.StylePriority.UseFont = false;
			this.xrLabel870.StylePriority.UseForeColor = false;
			this.xrLabel870.StylePriority.UseTextAlignment = false;
			this.xrLabel870.Text = "Prijevoznik (S07)";
			this.xrLabel870.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.xrLabel870.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrPanel313.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrPanel313.CanGrow = false;
			this.xrPanel313.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel869,
			this.xrLabel870});
			this.xrPanel313.KeepTogether = false;
			this.xrPanel313.LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
			this.xrPanel313.Name = "xrPanel313";
			this.xrPanel313.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel313.SizeF = new System.Drawing.SizeF(90F, 228F);
			this.xrPanel313.StylePriority.UseBorders = false;
			this.xrPanel313.StylePriority.UsePadding = false;
			this.xrPanel313.StylePriority.UseTextAlignment = false;
			this.xrLabel871.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel871.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
			this.xrLabel871.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel871.ForeColor = System.Drawing.Color.Black;
			this.xrLabel871.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
			this.xrLabel871.Multiline = true;
			this.xrLabel871.Name = "xrLabel871";
			this.xrLabel871.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel871.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
			this.xrLabel871.StylePriority.UseBorders = false;
			this.xrLabel871.StylePriority.UseFont = false;
			this.xrLabel871.StylePriority.UseForeColor = false;
			this.xrLabel871.Text = "Prijevoznik (S07)";
			this.xrLabel872.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel872.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
			this.xrLabel872.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel872.ForeColor = System.Drawing.Color.Black;
			this.xrLabel872.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
			this.xrLabel872.Multiline = true;
			this.xrLabel872.Name = "xrLabel872";
			this.xrLabel872.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel872.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
			this.xrLabel872.StylePriority.UseBorders = false;
			this.xrLabel872.StylePriority.UseFont = false;
			this.xrLabel872.StylePriority.UseForeColor = false;
			this.xrLabel872.StylePriority.UseTextAlignment = false;
			this.xrLabel872.Text = "12356,123";
			this.xrLabel872.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.xrLabel872.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrPanel314.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel314.CanGrow = false;
			this.xrPanel314.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel871,
			this.xrLabel872});
			this.xrPanel314.KeepTogether = false;
			this.xrPanel314.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
			this.xrPanel314.Name = "xrPanel314";
			this.xrPanel314.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel314.SizeF = new System.Drawing.SizeF(90F, 228F);
			this.xrPanel314.StylePriority.UseBorders = false;
			this.xrPanel314.StylePriority.UsePadding = false;
			this.xrPanel314.StylePriority.UseTextAlignment = false;
			this.xrLabel873.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel873.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
			new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
			this.xrLabel873.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel873.ForeColor = System.Drawing.Color.Black;
			this.xrLabel873.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
			this.xrLabel873.Multiline = true;
			this.xrLabel873.Name = "xrLabel873";
			this.xrLabel873.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel873.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
			this.xrLabel873.StylePriority.UseBorders = false;
			this.xrLabel873.StylePriority.UseFont = false;
			this.xrLabel873.StylePriority.UseForeColor = false;
			this.xrLabel873.Text = "Prijevoznik (S07)";
			this.xrPanel315.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel315.CanGrow = false;
			this.xrPanel315.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
			this.xrLabel873});
			this.xrPanel315.KeepTogether = false;
			this.xrPanel315.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
			this.xrPanel315.Name = "xrPanel315";
        }
    }
}

/*
 * Sets positions, fonts, borders, bilingual captions and data bindings for the report's labels,
 * panels and item band.
 */
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.CMR {
	public partial class CMR_1976 : XtraReport {
		/// <summary>
		/// Only assigns properties, so every control used here must already exist.
		/// </summary>
		private void InitializeComponentPart16() {
			this.xrLabel426.StylePriority.UseBorders = false;
			this.xrLabel426.StylePriority.UseFont = false;
			this.xrLabel426.StylePriority.UseTextAlignment = false;
			this.xrLabel426.Text = "Prijevozni troškovi\r\nPrix de transport\r\nSniženje\r\nReductions";
			this.xrLabel426.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel427.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrLabel427.CanGrow = false;
			this.xrLabel427.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel427.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 112F);
			this.xrLabel427.Multiline = true;
			this.xrLabel427.Name = "xrLabel427";
			this.xrLabel427.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel427.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel427.StylePriority.UseBorders = false;
			this.xrLabel427.StylePriority.UseFont = false;
			this.xrLabel427.StylePriority.UsePadding = false;
			this.xrLabel427.StylePriority.UseTextAlignment = false;
			this.xrLabel427.Text = "Primatelj\r\nLe destinaire";
			this.xrLabel427.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel428.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel428.CanGrow = false;
			this.xrLabel428.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel428.LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
			this.xrLabel428.Multiline = true;
			this.xrLabel428.Name = "xrLabel428";
			this.xrLabel428.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel428.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel428.StylePriority.UseBorders = false;
			this.xrLabel428.StylePriority.UseFont = false;
			this.xrLabel428.StylePriority.UsePadding = false;
			this.xrLabel428.StylePriority.UseTextAlignment = false;
			this.xrLabel428.Text = "Valuta\r\nMonnaie";
			this.xrLabel428.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel429.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrLabel429.CanGrow = false;
			this.xrLabel429.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel429.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
			this.xrLabel429.Multiline = true;
			this.xrLabel429.Name = "xrLabel429";
			this.xrLabel429.Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
			this.xrLabel429.SizeF = new System.Drawing.SizeF(87.5F, 22F);
			this.xrLabel429.StylePriority.UseBorders = false;
			this.xrLabel429.StylePriority.UseFont = false;
			this.xrLabel429.StylePriority.UsePadding = false;
			this.xrLabel429.StylePriority.UseTextAlignment = false;
			this.xrLabel429.Text = "Pošiljatelj\r\nExpediteur";
			this.xrLabel429.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrPanel154.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrPanel154.CanGrow = false;
			this.xrPanel154.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel153,
            this.xrLabel432});
			this.xrPanel154.KeepTogether = false;
			this.xrPanel154.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
			this.xrPanel154.Name = "xrPanel154";
			this.xrPanel154.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel154.SizeF = new System.Drawing.SizeF(350F, 90F);
			this.xrPanel154.StylePriority.UseBorders = false;
			this.xrPanel154.StylePriority.UsePadding = false;
			this.xrPanel154.StylePriority.UseTextAlignment = false;
			this.xrPanel153.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrPanel153.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel430,
            this.xrLabel431});
			this.xrPanel153.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			this.xrPanel153.Name = "xrPanel153";
			this.xrPanel153.SizeF = new System.Drawing.SizeF(225F, 25F);
			this.xrPanel153.StylePriority.UseBorders = false;
			this.xrLabel430.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel430.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel430.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			this.xrLabel430.Multiline = true;
			this.xrLabel430.Name = "xrLabel430";
			this.xrLabel430.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel430.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			this.xrLabel430.StylePriority.UseBorders = false;
			this.xrLabel430.StylePriority.UseFont = false;
			this.xrLabel430.StylePriority.UseTextAlignment = false;
			this.xrLabel430.Text = "Posebni dogovori\r\nConventions particulieres";
			this.xrLabel430.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel431.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel431.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel431.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			this.xrLabel431.Multiline = true;
			this.xrLabel431.Name = "xrLabel431";
			this.xrLabel431.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel431.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			this.xrLabel431.StylePriority.UseBorders = false;
			this.xrLabel431.StylePriority.UseFont = false;
			this.xrLabel431.StylePriority.UseTextAlignment = false;
			this.xrLabel431.Text = "19";
			this.xrLabel431.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel432.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel432.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
			this.xrLabel432.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel432.ForeColor = System.Drawing.Color.Black;
			this.xrLabel432.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
			this.xrLabel432.Multiline = true;
			this.xrLabel432.Name = "xrLabel432";
			this.xrLabel432.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel432.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
			this.xrLabel432.StylePriority.UseBorders = false;
			this.xrLabel432.StylePriority.UseFont = false;
			this.xrLabel432.StylePriority.UseForeColor = false;
			this.xrLabel432.Text = "Prijevoznik (S07)";
			this.xrPanel156.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
			this.xrPanel156.CanGrow = false;
			this.xrPanel156.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel155,
            this.xrLabel435});
			this.xrPanel156.KeepTogether = false;
			this.xrPanel156.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
			this.xrPanel156.Name = "xrPanel156";
			this.xrPanel156.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel156.SizeF = new System.Drawing.SizeF(350F, 175F);
			this.xrPanel156.StylePriority.UseBorders = false;
			this.xrPanel156.StylePriority.UsePadding = false;
			this.xrPanel156.StylePriority.UseTextAlignment = false;
			this.xrPanel155.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrPanel155.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel433,
            this.xrLabel434});
			this.xrPanel155.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			this.xrPanel155.Name = "xrPanel155";
			this.xrPanel155.SizeF = new System.Drawing.SizeF(225F, 25F);
			this.xrPanel155.StylePriority.UseBorders = false;
			this.xrLabel433.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel433.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel433.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			this.xrLabel433.Multiline = true;
			this.xrLabel433.Name = "xrLabel433";
			this.xrLabel433.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel433.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			this.xrLabel433.StylePriority.UseBorders = false;
			this.xrLabel433.StylePriority.UseFont = false;
			this.xrLabel433.StylePriority.UseTextAlignment = false;
			this.xrLabel433.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
			this.xrLabel433.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel434.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel434.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel434.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			this.xrLabel434.Multiline = true;
			this.xrLabel434.Name = "xrLabel434";
			this.xrLabel434.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel434.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			this.xrLabel434.StylePriority.UseBorders = false;
			this.xrLabel434.StylePriority.UseFont = false;
			this.xrLabel434.StylePriority.UseTextAlignment = false;
			this.xrLabel434.Text = "13";
			this.xrLabel434.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrLabel435.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel435.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
			this.xrLabel435.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel435.ForeColor = System.Drawing.Color.Black;
			this.xrLabel435.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
			this.xrLabel435.Multiline = true;
			this.xrLabel435.Name = "xrLabel435";
			this.xrLabel435.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel435.SizeF = new System.Drawing.SizeF(323F, 147.5F);
			this.xrLabel435.StylePriority.UseBorders = false;
			this.xrLabel435.StylePriority.UseFont = false;
			this.xrLabel435.StylePriority.UseForeColor = false;
			this.xrLabel435.Text = "Prijevoznik (S07)";
			this.A.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand3,
            this.reportHeaderBand3,
            this.reportFooterBand3});
			this.A.DataMember = "Items";
			this.A.DataSource = this.collectionDataSource1;
			this.A.Expanded = false;
			this.A.Level = 3;
			this.A.Name = "A";
			this.detailBand3.BorderColor = System.Drawing.Color.Black;
			this.detailBand3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel436,
            this.xrLabel437,
            this.xrLabel438,
            this.xrLabel439,
            this.xrPanel157,
            this.xrPanel158,
            this.xrPanel159,
            this.xrPanel160});
			this.detailBand3.ForeColor = System.Drawing.Color.Black;
			this.detailBand3.HeightF = 228F;
			this.detailBand3.Name = "detailBand3";
			this.detailBand3.StylePriority.UseBorderColor = false;
			this.detailBand3.StylePriority.UseForeColor = false;
			this.xrLabel436.Angle = 90F;
			this.xrLabel436.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel436.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
			this.xrLabel436.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel436.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			this.xrLabel436.Multiline = true;
			this.xrLabel436.Name = "xrLabel436";
			this.xrLabel436.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel436.SizeF = new System.Drawing.SizeF(25F, 83.50004F);
			this.xrLabel436.StylePriority.UseBorders = false;
			this.xrLabel436.StylePriority.UseFont = false;
			this.xrLabel436.StylePriority.UseTextAlignment = false;
			this.xrLabel436.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			this.xrLabel436.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
			this.xrLabel437.Angle = 90F;
			this.xrLabel437.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel437.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle, a la de" +
                    "rniere linge du carde, la classe, le chiffre et le \'")});
			this.xrLabel437.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel437.LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
			this.xrLabel437.Multiline = true;
			this.xrLabel437.Name = "xrLabel437";
			this.xrLabel437.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			this.xrLabel437.SizeF = new System.Drawing.SizeF(25F, 228F);
			this.xrLabel437.StylePriority.UseBorders = false;
			this.xrLabel437.StylePriority.UseFont = false;
			this.xrLabel437.StylePriority.UsePadding = false;
			this.xrLabel437.StylePriority.UseTextAlignment = false;
			this.xrLabel437.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			this.xrLabel437.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
			this.xrLabel438.Angle = 90F;
			this.xrLabel438.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel438.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
			this.xrLabel438.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.xrLabel438.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
			this.xrLabel438.Multiline = true;
			this.xrLabel438.Name = "xrLabel438";
			this.xrLabel438.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel438.SizeF = new System.Drawing.SizeF(25F, 84.99998F);
			this.xrLabel438.StylePriority.UseBorders = false;
			this.xrLabel438.StylePriority.UseFont = false;
			this.xrLabel438.StylePriority.UseTextAlignment = false;
			this.xrLabel438.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			this.xrLabel438.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			this.xrLabel439.Angle = 90F;
			this.xrLabel439.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel439.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
			this.xrLabel439.Font = new System.Drawing.Font("Arial", 6F);
			this.xrLabel439.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
			this.xrLabel439.Multiline = true;
			this.xrLabel439.Name = "xrLabel439";
			this.xrLabel439.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel439.SizeF = new System.Drawing.SizeF(25F, 59.5F);
			this.xrLabel439.StylePriority.UseBorders = false;
			this.xrLabel439.StylePriority.UseFont = false;
			this.xrLabel439.StylePriority.UseTextAlignment = false;
			this.xrLabel439.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			this.xrLabel439.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrPanel157.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrPanel157.CanGrow = false;
			this.xrPanel157.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel440,
            this.xrLabel441});
			this.xrPanel157.KeepTogether = false;
			this.xrPanel157.LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
			this.xrPanel157.Name = "xrPanel157";
			this.xrPanel157.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel157.SizeF = new System.Drawing.SizeF(90F, 228F);
			this.xrPanel157.StylePriority.UseBorders = false;
			this.xrPanel157.StylePriority.UsePadding = false;
			this.xrPanel157.StylePriority.UseTextAlignment = false;
			this.xrLabel440.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel440.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
			this.xrLabel440.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel440.ForeColor = System.Drawing.Color.Black;
			this.xrLabel440.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
			this.xrLabel440.Multiline = true;
			this.xrLabel440.Name = "xrLabel440";
			this.xrLabel440.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel440.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
			this.xrLabel440.StylePriority.UseBorders = false;
			this.xrLabel440.StylePriority.UseFont = false;
			this.xrLabel440.StylePriority.UseForeColor = false;
			this.xrLabel440.Text = "Prijevoznik (S07)";
			this.xrLabel440.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrLabel441.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel441.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
			this.xrLabel441.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel441.ForeColor = System.Drawing.Color.Black;
			this.xrLabel441.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
			this.xrLabel441.Multiline = true;
			this.xrLabel441.Name = "xrLabel441";
			this.xrLabel441.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel441.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
			this.xrLabel441.StylePriority.UseBorders = false;
			this.xrLabel441.StylePriority.UseFont = false;
			this.xrLabel441.StylePriority.UseForeColor = false;
			this.xrLabel441.StylePriority.UseTextAlignment = false;
			this.xrLabel441.Text = "Prijevoznik (S07)";
			this.xrLabel441.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.xrLabel441.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrPanel158.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel158.CanGrow = false;
			this.xrPanel158.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel442,
            this.xrLabel443});
			this.xrPanel158.KeepTogether = false;
			this.xrPanel158.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
			this.xrPanel158.Name = "xrPanel158";
			this.xrPanel158.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel158.SizeF = new System.Drawing.SizeF(90F, 228F);
			this.xrPanel158.StylePriority.UseBorders = false;
			this.xrPanel158.StylePriority.UsePadding = false;
			this.xrPanel158.StylePriority.UseTextAlignment = false;
			this.xrLabel442.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel442.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
			this.xrLabel442.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel442.ForeColor = System.Drawing.Color.Black;
			this.xrLabel442.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
			this.xrLabel442.Multiline = true;
			this.xrLabel442.Name = "xrLabel442";
			this.xrLabel442.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel442.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
			this.xrLabel442.StylePriority.UseBorders = false;
			this.xrLabel442.StylePriority.UseFont = false;
			this.xrLabel442.StylePriority.UseForeColor = false;
			this.xrLabel442.Text = "Prijevoznik (S07)";
			this.xrLabel443.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel443.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
			this.xrLabel443.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel443.ForeColor = System.Drawing.Color.Black;
			this.xrLabel443.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
			this.xrLabel443.Multiline = true;
			this.xrLabel443.Name = "xrLabel443";
			this.xrLabel443.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel443.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
			this.xrLabel443.StylePriority.UseBorders = false;
			this.xrLabel443.StylePriority.UseFont = false;
			this.xrLabel443.StylePriority.UseForeColor = false;
			this.xrLabel443.StylePriority.UseTextAlignment = false;
			this.xrLabel443.Text = "12356,123";
			this.xrLabel443.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			this.xrLabel443.TextFormatString = "{0:0.###;-0.###;#}";
			this.xrPanel159.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel159.CanGrow = false;
			this.xrPanel159.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel444});
			this.xrPanel159.KeepTogether = false;
			this.xrPanel159.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
			this.xrPanel159.Name = "xrPanel159";
			this.xrPanel159.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel159.SizeF = new System.Drawing.SizeF(90F, 228F);
			this.xrPanel159.StylePriority.UseBorders = false;
			this.xrPanel159.StylePriority.UsePadding = false;
			this.xrPanel159.StylePriority.UseTextAlignment = false;
			this.xrLabel444.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel444.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
			this.xrLabel444.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel444.ForeColor = System.Drawing.Color.Black;
			this.xrLabel444.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
			this.xrLabel444.Multiline = true;
			this.xrLabel444.Name = "xrLabel444";
			this.xrLabel444.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel444.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
			this.xrLabel444.StylePriority.UseBorders = false;
			this.xrLabel444.StylePriority.UseFont = false;
			this.xrLabel444.StylePriority.UseForeColor = false;
			this.xrLabel444.Text = "Prijevoznik (S07)";
			this.xrPanel160.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel160.CanGrow = false;
			this.xrPanel160.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel445,
            this.xrLabel446,
            this.xrLabel447,
            this.xrLabel448,
            this.xrLabel449});
			this.xrPanel160.KeepTogether = false;
			this.xrPanel160.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
			this.xrPanel160.Name = "xrPanel160";
			this.xrPanel160.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel160.SizeF = new System.Drawing.SizeF(430F, 228F);
			this.xrPanel160.StylePriority.UseBorders = false;
			this.xrPanel160.StylePriority.UsePadding = false;
			this.xrPanel160.StylePriority.UseTextAlignment = false;
			this.xrLabel445.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel445.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
			this.xrLabel445.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel445.ForeColor = System.Drawing.Color.Black;
			this.xrLabel445.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
			this.xrLabel445.Multiline = true;
			this.xrLabel445.Name = "xrLabel445";
			this.xrLabel445.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel445.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
			this.xrLabel445.StylePriority.UseBorders = false;
			this.xrLabel445.StylePriority.UseFont = false;
			this.xrLabel445.StylePriority.UseForeColor = false;
			this.xrLabel445.Text = "Prijevoznik (S07)";
			this.xrLabel446.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel446.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
			this.xrLabel446.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel446.ForeColor = System.Drawing.Color.Black;
			this.xrLabel446.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
			this.xrLabel446.Multiline = true;
			this.xrLabel446.Name = "xrLabel446";
			this.xrLabel446.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel446.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
			this.xrLabel446.StylePriority.UseBorders = false;
			this.xrLabel446.StylePriority.UseFont = false;
			this.xrLabel446.StylePriority.UseForeColor = false;
			this.xrLabel446.Text = "Prijevoznik (S07)";
			this.xrLabel447.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel447.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
			this.xrLabel447.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel447.ForeColor = System.Drawing.Color.Black;
			this.xrLabel447.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
			this.xrLabel447.Multiline = true;
			this.xrLabel447.Name = "xrLabel447";
			this.xrLabel447.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel447.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
			this.xrLabel447.StylePriority.UseBorders = false;
			this.xrLabel447.StylePriority.UseFont = false;
			this.xrLabel447.StylePriority.UseForeColor = false;
			this.xrLabel447.Text = "Prijevoznik (S07)";
			this.xrLabel448.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel448.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
			this.xrLabel448.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel448.ForeColor = System.Drawing.Color.Black;
			this.xrLabel448.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
			this.xrLabel448.Multiline = true;
			this.xrLabel448.Name = "xrLabel448";
			this.xrLabel448.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel448.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
			this.xrLabel448.StylePriority.UseBorders = false;
			this.xrLabel448.StylePriority.UseFont = false;
			this.xrLabel448.StylePriority.UseForeColor = false;
			this.xrLabel448.Text = "Prijevoznik (S07)";
			this.xrLabel448.TextFormatString = "{0:#}";
			this.xrLabel449.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel449.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
			this.xrLabel449.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			this.xrLabel449.ForeColor = System.Drawing.Color.Black;
			this.xrLabel449.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
			this.xrLabel449.Multiline = true;
			this.xrLabel449.Name = "xrLabel449";
			this.xrLabel449.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel449.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
			this.xrLabel449.StylePriority.UseBorders = false;
			this.xrLabel449.StylePriority.UseFont = false;
			this.xrLabel449.StylePriority.UseForeColor = false;
			this.xrLabel449.Text = "Prijevoznik (S07)";
			this.reportHeaderBand3.BorderColor = System.Drawing.Color.Black;
			this.reportHeaderBand3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel168,
            this.xrLabel465,
            this.xrLabel467,
            this.xrLabel468,
            this.xrPanel170,
            this.xrPanel172,
            this.xrPanel174,
            this.xrPanel177,
            this.xrPanel179,
            this.xrPanel181,
            this.xrPanel182,
            this.xrPanel184});
			this.reportHeaderBand3.ForeColor = System.Drawing.Color.Black;
			this.reportHeaderBand3.HeightF = 469.5F;
			this.reportHeaderBand3.Name = "reportHeaderBand3";
			this.reportHeaderBand3.StylePriority.UseBorderColor = false;
			this.reportHeaderBand3.StylePriority.UseForeColor = false;
			this.xrPanel168.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
						| DevExpress.XtraPrinting.BorderSide.Right)));
			this.xrPanel168.CanGrow = false;
			this.xrPanel168.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel161,
            this.xrPanel162,
            this.xrPanel163,
            this.xrPanel164,
            this.xrPanel165,
            this.xrPanel166,
            this.xrPanel167});
			this.xrPanel168.KeepTogether = false;
			this.xrPanel168.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
			this.xrPanel168.Name = "xrPanel168";
			this.xrPanel168.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrPanel168.SizeF = new System.Drawing.SizeF(700F, 32F);
			this.xrPanel168.StylePriority.UseBorders = false;
			this.xrPanel168.StylePriority.UsePadding = false;
			this.xrPanel168.StylePriority.UseTextAlignment = false;
			this.xrPanel161.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel161.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel450,
            this.xrLabel451});
			this.xrPanel161.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
			this.xrPanel161.Name = "xrPanel161";
			this.xrPanel161.SizeF = new System.Drawing.SizeF(88F, 30F);
			this.xrPanel161.StylePriority.UseBorders = false;
			this.xrLabel450.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel450.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel450.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
			this.xrLabel450.Multiline = true;
			this.xrLabel450.Name = "xrLabel450";
			this.xrLabel450.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel450.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
			this.xrLabel450.StylePriority.UseBorders = false;
			this.xrLabel450.StylePriority.UseFont = false;
			this.xrLabel450.StylePriority.UseTextAlignment = false;
			this.xrLabel450.Text = "Zapremina m3\r\nVolume m3";
			this.xrLabel450.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel451.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel451.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel451.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
			this.xrLabel451.Multiline = true;
			this.xrLabel451.Name = "xrLabel451";
			this.xrLabel451.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel451.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			this.xrLabel451.StylePriority.UseBorders = false;
			this.xrLabel451.StylePriority.UseFont = false;
			this.xrLabel451.StylePriority.UseTextAlignment = false;
			this.xrLabel451.Text = "12";
			this.xrLabel451.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrPanel162.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel162.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel452,
            this.xrLabel453});
			this.xrPanel162.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
			this.xrPanel162.Name = "xrPanel162";
			this.xrPanel162.SizeF = new System.Drawing.SizeF(90F, 30F);
			this.xrPanel162.StylePriority.UseBorders = false;
			this.xrLabel452.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel452.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.xrLabel452.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
			this.xrLabel452.Multiline = true;
			this.xrLabel452.Name = "xrLabel452";
			this.xrLabel452.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel452.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
			this.xrLabel452.StylePriority.UseBorders = false;
			this.xrLabel452.StylePriority.UseFont = false;
			this.xrLabel452.StylePriority.UseTextAlignment = false;
			this.xrLabel452.Text = "Bruto težina, kg\r\nPoids brut, kg";
			this.xrLabel452.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			this.xrLabel453.Borders = DevExpress.XtraPrinting.BorderSide.None;
			this.xrLabel453.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this.xrLabel453.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
			this.xrLabel453.Multiline = true;
			this.xrLabel453.Name = "xrLabel453";
			this.xrLabel453.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			this.xrLabel453.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
			this.xrLabel453.StylePriority.UseBorders = false;
			this.xrLabel453.StylePriority.UseFont = false;
			this.xrLabel453.StylePriority.UseTextAlignment = false;
			this.xrLabel453.Text = "11";
			this.xrLabel453.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			this.xrPanel163.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			this.xrPanel163.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel454,
            this.xrLabel455});
		}
	}
}

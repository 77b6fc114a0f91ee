#pragma warning disable 1591

namespace lit.Module.Reports.CMR {
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport {

		#region Designer generated code

		private void InitializeComponentPart14() {
            // 
            // xrPanel135
            // 
            this.xrPanel135.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel135.SizeF = new System.Drawing.SizeF(88F, 22F);
            this.xrPanel135.StylePriority.UseBorders = false;
            this.xrPanel135.StylePriority.UsePadding = false;
            this.xrPanel135.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel140
            // 
            this.xrPanel140.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel140.CanGrow = false;
            this.xrPanel140.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel136,
            this.xrPanel137,
            this.xrPanel138,
            this.xrPanel139});
            this.xrPanel140.KeepTogether = false;
            this.xrPanel140.LocationFloat = new DevExpress.Utils.PointFloat(24.99996F, 0F);
            this.xrPanel140.Name = "xrPanel140";
            this.xrPanel140.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel140.SizeF = new System.Drawing.SizeF(430F, 22F);
            this.xrPanel140.StylePriority.UseBorders = false;
            this.xrPanel140.StylePriority.UsePadding = false;
            this.xrPanel140.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel136
            // 
            this.xrPanel136.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel136.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel353,
            this.xrLabel354,
            this.xrLabel355});
            this.xrPanel136.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            this.xrPanel136.Name = "xrPanel136";
            this.xrPanel136.SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            this.xrPanel136.StylePriority.UseBorders = false;
            // 
            // xrLabel353
            // 
            this.xrLabel353.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel353.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            this.xrLabel353.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel353.ForeColor = System.Drawing.Color.Black;
            this.xrLabel353.LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel353.Multiline = true;
            this.xrLabel353.Name = "xrLabel353";
            this.xrLabel353.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel353.SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            this.xrLabel353.StylePriority.UseBorders = false;
            this.xrLabel353.StylePriority.UseFont = false;
            this.xrLabel353.StylePriority.UseForeColor = false;
            // 
            // xrLabel354
            // 
            this.xrLabel354.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel354.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel354.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel354.Multiline = true;
            this.xrLabel354.Name = "xrLabel354";
            this.xrLabel354.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel354.SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            this.xrLabel354.StylePriority.UseBorders = false;
            this.xrLabel354.StylePriority.UseFont = false;
            this.xrLabel354.StylePriority.UseTextAlignment = false;
            this.xrLabel354.Text = "ADR";
            this.xrLabel354.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel355
            // 
            this.xrLabel355.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel355.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel355.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel355.Multiline = true;
            this.xrLabel355.Name = "xrLabel355";
            this.xrLabel355.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel355.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel355.StylePriority.UseBorders = false;
            this.xrLabel355.StylePriority.UseFont = false;
            this.xrLabel355.StylePriority.UseTextAlignment = false;
            this.xrLabel355.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel137
            // 
            this.xrPanel137.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel137.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel356,
            this.xrLabel357,
            this.xrLabel358});
            this.xrPanel137.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2.50005F);
            this.xrPanel137.Name = "xrPanel137";
            this.xrPanel137.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel137.StylePriority.UseBorders = false;
            // 
            // xrLabel356
            // 
            this.xrLabel356.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel356.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            this.xrLabel356.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel356.ForeColor = System.Drawing.Color.Black;
            this.xrLabel356.LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel356.Multiline = true;
            this.xrLabel356.Name = "xrLabel356";
            this.xrLabel356.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel356.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel356.StylePriority.UseBorders = false;
            this.xrLabel356.StylePriority.UseFont = false;
            this.xrLabel356.StylePriority.UseForeColor = false;
            // 
            // xrLabel357
            // 
            this.xrLabel357.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel357.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel357.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel357.Multiline = true;
            this.xrLabel357.Name = "xrLabel357";
            this.xrLabel357.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel357.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel357.StylePriority.UseBorders = false;
            this.xrLabel357.StylePriority.UseFont = false;
            this.xrLabel357.StylePriority.UseTextAlignment = false;
            this.xrLabel357.Text = "Slovo\r\nLettre";
            this.xrLabel357.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel358
            // 
            this.xrLabel358.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel358.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel358.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel358.Multiline = true;
            this.xrLabel358.Name = "xrLabel358";
            this.xrLabel358.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel358.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel358.StylePriority.UseBorders = false;
            this.xrLabel358.StylePriority.UseFont = false;
            this.xrLabel358.StylePriority.UseTextAlignment = false;
            this.xrLabel358.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel138
            // 
            this.xrPanel138.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel138.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel359,
            this.xrLabel360,
            this.xrLabel361});
            this.xrPanel138.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2.50005F);
            this.xrPanel138.Name = "xrPanel138";
            this.xrPanel138.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel138.StylePriority.UseBorders = false;
            // 
            // xrLabel359
            // 
            this.xrLabel359.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel359.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            this.xrLabel359.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel359.ForeColor = System.Drawing.Color.Black;
            this.xrLabel359.LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel359.Multiline = true;
            this.xrLabel359.Name = "xrLabel359";
            this.xrLabel359.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel359.SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            this.xrLabel359.StylePriority.UseBorders = false;
            this.xrLabel359.StylePriority.UseFont = false;
            this.xrLabel359.StylePriority.UseForeColor = false;
            // 
            // xrLabel360
            // 
            this.xrLabel360.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel360.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel360.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel360.Multiline = true;
            this.xrLabel360.Name = "xrLabel360";
            this.xrLabel360.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel360.SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            this.xrLabel360.StylePriority.UseBorders = false;
            this.xrLabel360.StylePriority.UseFont = false;
            this.xrLabel360.StylePriority.UseTextAlignment = false;
            this.xrLabel360.Text = "Broj\r\nChiffre";
            this.xrLabel360.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel361
            // 
            this.xrLabel361.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel361.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel361.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel361.Multiline = true;
            this.xrLabel361.Name = "xrLabel361";
            this.xrLabel361.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel361.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel361.StylePriority.UseBorders = false;
            this.xrLabel361.StylePriority.UseFont = false;
            this.xrLabel361.StylePriority.UseTextAlignment = false;
            this.xrLabel361.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel139
            // 
            this.xrPanel139.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel139.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel362,
            this.xrLabel363,
            this.xrLabel364});
            this.xrPanel139.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel139.Name = "xrPanel139";
            this.xrPanel139.SizeF = new System.Drawing.SizeF(100F, 19.5F);
            this.xrPanel139.StylePriority.UseBorders = false;
            // 
            // xrLabel362
            // 
            this.xrLabel362.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel362.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            this.xrLabel362.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel362.ForeColor = System.Drawing.Color.Black;
            this.xrLabel362.LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel362.Multiline = true;
            this.xrLabel362.Name = "xrLabel362";
            this.xrLabel362.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel362.SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            this.xrLabel362.StylePriority.UseBorders = false;
            this.xrLabel362.StylePriority.UseFont = false;
            this.xrLabel362.StylePriority.UseForeColor = false;
            // 
            // xrLabel363
            // 
            this.xrLabel363.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel363.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel363.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel363.Multiline = true;
            this.xrLabel363.Name = "xrLabel363";
            this.xrLabel363.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel363.SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            this.xrLabel363.StylePriority.UseBorders = false;
            this.xrLabel363.StylePriority.UseFont = false;
            this.xrLabel363.StylePriority.UseTextAlignment = false;
            this.xrLabel363.Text = "Razred\r\nClasse";
            this.xrLabel363.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel364
            // 
            this.xrLabel364.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel364.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel364.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel364.Multiline = true;
            this.xrLabel364.Name = "xrLabel364";
            this.xrLabel364.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel364.SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            this.xrLabel364.StylePriority.UseBorders = false;
            this.xrLabel364.StylePriority.UseFont = false;
            this.xrLabel364.StylePriority.UseTextAlignment = false;
            this.xrLabel364.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel365
            // 
            this.xrLabel365.Angle = 90F;
            this.xrLabel365.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel365.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* En" +
                    " cas de merchandises dangereuses indiquer, outre la certification eve\'")});
            this.xrLabel365.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel365.LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0F);
            this.xrLabel365.Multiline = true;
            this.xrLabel365.Name = "xrLabel365";
            this.xrLabel365.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel365.SizeF = new System.Drawing.SizeF(25F, 297.0001F);
            this.xrLabel365.StylePriority.UseBorders = false;
            this.xrLabel365.StylePriority.UseFont = false;
            this.xrLabel365.StylePriority.UsePadding = false;
            this.xrLabel365.StylePriority.UseTextAlignment = false;
            this.xrLabel365.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel365.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel366
            // 
            this.xrLabel366.Angle = 90F;
            this.xrLabel366.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel366.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite de " +
                    "l\'\'expediteur\'")});
            this.xrLabel366.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel366.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.99605F);
            this.xrLabel366.Multiline = true;
            this.xrLabel366.Name = "xrLabel366";
            this.xrLabel366.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel366.SizeF = new System.Drawing.SizeF(25F, 237.5001F);
            this.xrLabel366.StylePriority.UseBorders = false;
            this.xrLabel366.StylePriority.UseFont = false;
            this.xrLabel366.StylePriority.UseTextAlignment = false;
            this.xrLabel366.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel366.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel142
            // 
            this.xrPanel142.Borders = ((DevExpress.XtraPrinting.BorderSide)((((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPanel142.CanGrow = false;
            this.xrPanel142.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel367,
            this.xrLabel368,
            this.xrLabel369,
            this.xrPanel141});
            this.xrPanel142.KeepTogether = false;
            this.xrPanel142.LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            this.xrPanel142.Name = "xrPanel142";
            this.xrPanel142.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel142.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel142.StylePriority.UseBorders = false;
            this.xrPanel142.StylePriority.UsePadding = false;
            this.xrPanel142.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel367
            // 
            this.xrLabel367.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel367.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel367.LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel367.Multiline = true;
            this.xrLabel367.Name = "xrLabel367";
            this.xrLabel367.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel367.SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            this.xrLabel367.StylePriority.UseBorders = false;
            this.xrLabel367.StylePriority.UseFont = false;
            this.xrLabel367.StylePriority.UseTextAlignment = false;
            this.xrLabel367.Text = "dana\r\nle";
            this.xrLabel367.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel368
            // 
            this.xrLabel368.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel368.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel368.LocationFloat = new DevExpress.Utils.PointFloat(8F, 38.5F);
            this.xrLabel368.Multiline = true;
            this.xrLabel368.Name = "xrLabel368";
            this.xrLabel368.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel368.SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            this.xrLabel368.StylePriority.UseBorders = false;
            this.xrLabel368.StylePriority.UseFont = false;
            this.xrLabel368.StylePriority.UseTextAlignment = false;
            this.xrLabel368.Text = "Mjesto\r\nLieu";
            this.xrLabel368.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel369
            // 
            this.xrLabel369.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel369.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel369.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel369.Multiline = true;
            this.xrLabel369.Name = "xrLabel369";
            this.xrLabel369.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel369.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel369.StylePriority.UseBorders = false;
            this.xrLabel369.StylePriority.UseFont = false;
            this.xrLabel369.StylePriority.UseTextAlignment = false;
            this.xrLabel369.Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            this.xrLabel369.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel141
            // 
            this.xrPanel141.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel141.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel370,
            this.xrLabel371});
            this.xrPanel141.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499969F);
            this.xrPanel141.Name = "xrPanel141";
            this.xrPanel141.SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            this.xrPanel141.StylePriority.UseBorders = false;
            // 
            // xrLabel370
            // 
            this.xrLabel370.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel370.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel370.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel370.Multiline = true;
            this.xrLabel370.Name = "xrLabel370";
            this.xrLabel370.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel370.SizeF = new System.Drawing.SizeF(120.4998F, 24.99997F);
            this.xrLabel370.StylePriority.UseBorders = false;
            this.xrLabel370.StylePriority.UseFont = false;
            this.xrLabel370.StylePriority.UseTextAlignment = false;
            this.xrLabel370.Text = "Pošiljku preuzeo\r\nMerchandises recues";
            this.xrLabel370.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel371
            // 
            this.xrLabel371.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel371.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel371.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel371.Multiline = true;
            this.xrLabel371.Name = "xrLabel371";
            this.xrLabel371.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel371.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel371.StylePriority.UseBorders = false;
            this.xrLabel371.StylePriority.UseFont = false;
            this.xrLabel371.StylePriority.UseTextAlignment = false;
            this.xrLabel371.Text = "24";
            this.xrLabel371.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel144
            // 
            this.xrPanel144.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPanel144.CanGrow = false;
            this.xrPanel144.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel372,
            this.xrPanel143});
            this.xrPanel144.KeepTogether = false;
            this.xrPanel144.LocationFloat = new DevExpress.Utils.PointFloat(258F, 296F);
            this.xrPanel144.Name = "xrPanel144";
            this.xrPanel144.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel144.SizeF = new System.Drawing.SizeF(234F, 125F);
            this.xrPanel144.StylePriority.UseBorders = false;
            this.xrPanel144.StylePriority.UsePadding = false;
            this.xrPanel144.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel372
            // 
            this.xrLabel372.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel372.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel372.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel372.Multiline = true;
            this.xrLabel372.Name = "xrLabel372";
            this.xrLabel372.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel372.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel372.StylePriority.UseBorders = false;
            this.xrLabel372.StylePriority.UseFont = false;
            this.xrLabel372.StylePriority.UseTextAlignment = false;
            this.xrLabel372.Text = "Potpis i pečat prijevoznika\r\nSignature et timbre de transporteur";
            this.xrLabel372.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel143
            // 
            this.xrPanel143.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel143.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel373});
            this.xrPanel143.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel143.Name = "xrPanel143";
            this.xrPanel143.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel143.StylePriority.UseBorders = false;
            // 
            // xrLabel373
            // 
            this.xrLabel373.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel373.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel373.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel373.Multiline = true;
            this.xrLabel373.Name = "xrLabel373";
            this.xrLabel373.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel373.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel373.StylePriority.UseBorders = false;
            this.xrLabel373.StylePriority.UseFont = false;
            this.xrLabel373.StylePriority.UseTextAlignment = false;
            this.xrLabel373.Text = "23";
            this.xrLabel373.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel146
            // 
            this.xrPanel146.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPanel146.CanGrow = false;
            this.xrPanel146.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel374,
            this.xrPanel145});
            this.xrPanel146.KeepTogether = false;
            this.xrPanel146.LocationFloat = new DevExpress.Utils.PointFloat(25F, 296F);
            this.xrPanel146.Name = "xrPanel146";
            this.xrPanel146.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel146.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel146.StylePriority.UseBorders = false;
            this.xrPanel146.StylePriority.UsePadding = false;
            this.xrPanel146.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel374
            // 
            this.xrLabel374.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel374.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel374.LocationFloat = new DevExpress.Utils.PointFloat(25F, 98F);
            this.xrLabel374.Multiline = true;
            this.xrLabel374.Name = "xrLabel374";
            this.xrLabel374.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel374.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel374.StylePriority.UseBorders = false;
            this.xrLabel374.StylePriority.UseFont = false;
            this.xrLabel374.StylePriority.UseTextAlignment = false;
            this.xrLabel374.Text = "Potpis i pečat pošiljaoca\r\nSignature et timbre de l\'expediteur";
            this.xrLabel374.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel145
            // 
            this.xrPanel145.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel145.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel375});
            this.xrPanel145.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel145.Name = "xrPanel145";
            this.xrPanel145.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel145.StylePriority.UseBorders = false;
            // 
            // xrLabel375
            // 
            this.xrLabel375.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel375.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel375.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel375.Multiline = true;
            this.xrLabel375.Name = "xrLabel375";
            this.xrLabel375.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel375.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel375.StylePriority.UseBorders = false;
            this.xrLabel375.StylePriority.UseFont = false;
            this.xrLabel375.StylePriority.UseTextAlignment = false;
            this.xrLabel375.Text = "22";
            this.xrLabel375.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel148
            // 
            this.xrPanel148.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel148.CanGrow = false;
            this.xrPanel148.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine21,
            this.xrLine22,
            this.xrLine23,
            this.xrLine24,
            this.xrLine25,
            this.xrLine26,
            this.xrLine27,
            this.xrLine28,
            this.xrLine29,
            this.xrLine30,
            this.xrPanel147});
            this.xrPanel148.KeepTogether = false;
            this.xrPanel148.LocationFloat = new DevExpress.Utils.PointFloat(375F, 256F);
            this.xrPanel148.Name = "xrPanel148";
            this.xrPanel148.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel148.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel148.StylePriority.UseBorders = false;
            this.xrPanel148.StylePriority.UsePadding = false;
            this.xrPanel148.StylePriority.UseTextAlignment = false;
            // 
            // xrLine21
            // 
            this.xrLine21.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine21.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 34.49615F);
            this.xrLine21.Name = "xrLine21";
            this.xrLine21.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine21.StylePriority.UseBorders = false;
            // 
            // xrLine22
            // 
            this.xrLine22.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine22.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 30.99805F);
            this.xrLine22.Name = "xrLine22";
            this.xrLine22.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine22.StylePriority.UseBorders = false;
            // 
            // xrLine23
            // 
            this.xrLine23.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine23.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 27.49994F);
            this.xrLine23.Name = "xrLine23";
            this.xrLine23.SizeF = new System.Drawing.SizeF(346.0003F, 3.498108F);
            this.xrLine23.StylePriority.UseBorders = false;
            // 
            // xrLine24
            // 
            this.xrLine24.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine24.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 23.99249F);
            this.xrLine24.Name = "xrLine24";
            this.xrLine24.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine24.StylePriority.UseBorders = false;
            // 
            // xrLine25
            // 
            this.xrLine25.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine25.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 20.49437F);
            this.xrLine25.Name = "xrLine25";
            this.xrLine25.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine25.StylePriority.UseBorders = false;
            // 
            // xrLine26
            // 
            this.xrLine26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine26.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 16.99625F);
            this.xrLine26.Name = "xrLine26";
            this.xrLine26.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine26.StylePriority.UseBorders = false;
            // 
            // xrLine27
            // 
            this.xrLine27.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine27.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 13.49812F);
            this.xrLine27.Name = "xrLine27";
            this.xrLine27.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine27.StylePriority.UseBorders = false;
            // 
            // xrLine28
            // 
            this.xrLine28.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine28.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 5.998093F);
            this.xrLine28.Name = "xrLine28";
            this.xrLine28.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine28.StylePriority.UseBorders = false;
            // 
            // xrLine29
            // 
            this.xrLine29.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine29.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 2.499969F);
            this.xrLine29.Name = "xrLine29";
            this.xrLine29.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine29.StylePriority.UseBorders = false;
            // 
            // xrLine30
            // 
            this.xrLine30.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine30.LocationFloat = new DevExpress.Utils.PointFloat(237.4999F, 9.496246F);
            this.xrLine30.Name = "xrLine30";
            this.xrLine30.SizeF = new System.Drawing.SizeF(110.5002F, 4.001877F);
            this.xrLine30.StylePriority.UseBorders = false;
            // 
            // xrPanel147
            // 
            this.xrPanel147.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel147.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel376,
            this.xrLabel377});
            this.xrPanel147.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.490601F);
            this.xrPanel147.Name = "xrPanel147";
            this.xrPanel147.SizeF = new System.Drawing.SizeF(216.7498F, 25F);
            this.xrPanel147.StylePriority.UseBorders = false;
            // 
            // xrLabel376
            // 
            this.xrLabel376.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel376.CanGrow = false;
            this.xrLabel376.Font = new System.Drawing.Font("Arial Narrow", 7F);
            this.xrLabel376.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel376.Multiline = true;
            this.xrLabel376.Name = "xrLabel376";
            this.xrLabel376.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel376.SizeF = new System.Drawing.SizeF(193.8298F, 25F);
            this.xrLabel376.StylePriority.UseBorders = false;
            this.xrLabel376.StylePriority.UseFont = false;
            this.xrLabel376.Text = "Poduzeće\r\nRemboursement";
            // 
            // xrLabel377
            // 
            this.xrLabel377.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel377.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel377.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel377.Multiline = true;
            this.xrLabel377.Name = "xrLabel377";
            this.xrLabel377.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel377.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel377.StylePriority.UseBorders = false;
            this.xrLabel377.StylePriority.UseFont = false;
            this.xrLabel377.StylePriority.UseTextAlignment = false;
            this.xrLabel377.Text = "15";
            this.xrLabel377.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel150
            // 
            this.xrPanel150.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel150.CanGrow = false;
            this.xrPanel150.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel378,
            this.xrLabel379,
            this.xrPanel149,
            this.xrLabel382});
            this.xrPanel150.KeepTogether = false;
            this.xrPanel150.LocationFloat = new DevExpress.Utils.PointFloat(25F, 256F);
            this.xrPanel150.Name = "xrPanel150";
            this.xrPanel150.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel150.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel150.StylePriority.UseBorders = false;
            this.xrPanel150.StylePriority.UsePadding = false;
            this.xrPanel150.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel378
            // 
            this.xrLabel378.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel378.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssueDate]")});
            this.xrLabel378.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel378.ForeColor = System.Drawing.Color.Black;
            this.xrLabel378.LocationFloat = new DevExpress.Utils.PointFloat(267F, 3.5F);
            this.xrLabel378.Multiline = true;
            this.xrLabel378.Name = "xrLabel378";
            this.xrLabel378.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel378.SizeF = new System.Drawing.SizeF(81F, 24.99997F);
            this.xrLabel378.StylePriority.UseBorders = false;
            this.xrLabel378.StylePriority.UseFont = false;
            this.xrLabel378.StylePriority.UseForeColor = false;
            this.xrLabel378.Text = "Prijevoznik (S07)";
            this.xrLabel378.TextFormatString = "{0:dd.MM.yyyy.}";
            // 
            // xrLabel379
            // 
            this.xrLabel379.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel379.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel379.LocationFloat = new DevExpress.Utils.PointFloat(229.58F, 3.499969F);
            this.xrLabel379.Multiline = true;
            this.xrLabel379.Name = "xrLabel379";
            this.xrLabel379.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel379.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.xrLabel379.StylePriority.UseBorders = false;
            this.xrLabel379.StylePriority.UseFont = false;
            this.xrLabel379.StylePriority.UseTextAlignment = false;
            this.xrLabel379.Text = "dana\r\nle";
            this.xrLabel379.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel149
            // 
            this.xrPanel149.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel149.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel380,
            this.xrLabel381});
            this.xrPanel149.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel149.Name = "xrPanel149";
            this.xrPanel149.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel149.StylePriority.UseBorders = false;
		}
		#endregion
    }
}

#pragma warning restore 1591

namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976
    {
        private void InitializeComponentPart23()
        {
            this.xrLabel643.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel643.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel643.StylePriority.UseBorders = false;
            this.xrLabel643.StylePriority.UseFont = false;
            this.xrLabel643.StylePriority.UseTextAlignment = false;
            this.xrLabel643.Text = "Slovo\r\nLettre";
            this.xrLabel643.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel644
            // 
            this.xrLabel644.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel644.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel644.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel644.Multiline = true;
            this.xrLabel644.Name = "xrLabel644";
            this.xrLabel644.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel644.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel644.StylePriority.UseBorders = false;
            this.xrLabel644.StylePriority.UseFont = false;
            this.xrLabel644.StylePriority.UseTextAlignment = false;
            this.xrLabel644.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel241
            // 
            this.xrPanel241.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel241.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel642,
            this.xrLabel643,
            this.xrLabel644});
            this.xrPanel241.LocationFloat = new DevExpress.Utils.PointFloat(202.0f, 2.50005F);
            this.xrPanel241.Name = "xrPanel241";
            this.xrPanel241.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel241.StylePriority.UseBorders = false;
            // 
            // xrLabel645
            // 
            this.xrLabel645.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel645.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            this.xrLabel645.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel645.ForeColor = System.Drawing.Color.Black;
            this.xrLabel645.LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel645.Multiline = true;
            this.xrLabel645.Name = "xrLabel645";
            this.xrLabel645.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel645.SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            this.xrLabel645.StylePriority.UseBorders = false;
            this.xrLabel645.StylePriority.UseFont = false;
            this.xrLabel645.StylePriority.UseForeColor = false;
            // 
            // xrLabel646
            // 
            this.xrLabel646.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel646.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel646.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel646.Multiline = true;
            this.xrLabel646.Name = "xrLabel646";
            this.xrLabel646.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel646.SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            this.xrLabel646.StylePriority.UseBorders = false;
            this.xrLabel646.StylePriority.UseFont = false;
            this.xrLabel646.StylePriority.UseTextAlignment = false;
            this.xrLabel646.Text = "Broj\r\nChiffre";
            this.xrLabel646.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel647
            // 
            this.xrLabel647.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel647.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel647.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel647.Multiline = true;
            this.xrLabel647.Name = "xrLabel647";
            this.xrLabel647.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel647.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel647.StylePriority.UseBorders = false;
            this.xrLabel647.StylePriority.UseFont = false;
            this.xrLabel647.StylePriority.UseTextAlignment = false;
            this.xrLabel647.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel242
            // 
            this.xrPanel242.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel242.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel645,
            this.xrLabel646,
            this.xrLabel647});
            this.xrPanel242.LocationFloat = new DevExpress.Utils.PointFloat(102.0f, 2.50005F);
            this.xrPanel242.Name = "xrPanel242";
            this.xrPanel242.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel242.StylePriority.UseBorders = false;
            // 
            // xrLabel648
            // 
            this.xrLabel648.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel648.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            this.xrLabel648.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel648.ForeColor = System.Drawing.Color.Black;
            this.xrLabel648.LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel648.Multiline = true;
            this.xrLabel648.Name = "xrLabel648";
            this.xrLabel648.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel648.SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            this.xrLabel648.StylePriority.UseBorders = false;
            this.xrLabel648.StylePriority.UseFont = false;
            this.xrLabel648.StylePriority.UseForeColor = false;
            // 
            // xrLabel649
            // 
            this.xrLabel649.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel649.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel649.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel649.Multiline = true;
            this.xrLabel649.Name = "xrLabel649";
            this.xrLabel649.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel649.SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            this.xrLabel649.StylePriority.UseBorders = false;
            this.xrLabel649.StylePriority.UseFont = false;
            this.xrLabel649.StylePriority.UseTextAlignment = false;
            this.xrLabel649.Text = "Razred\r\nClasse";
            this.xrLabel649.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel650
            // 
            this.xrLabel650.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel650.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel650.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel650.Multiline = true;
            this.xrLabel650.Name = "xrLabel650";
            this.xrLabel650.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel650.SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            this.xrLabel650.StylePriority.UseBorders = false;
            this.xrLabel650.StylePriority.UseFont = false;
            this.xrLabel650.StylePriority.UseTextAlignment = false;
            this.xrLabel650.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel243
            // 
            this.xrPanel243.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel243.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel648,
            this.xrLabel649,
            this.xrLabel650});
            this.xrPanel243.LocationFloat = new DevExpress.Utils.PointFloat(2.000013f, 2.5F);
            this.xrPanel243.Name = "xrPanel243";
            this.xrPanel243.SizeF = new System.Drawing.SizeF(100F, 19.5F);
            this.xrPanel243.StylePriority.UseBorders = false;
            // 
            // xrPanel244
            // 
            this.xrPanel244.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel244.CanGrow = false;
            this.xrPanel244.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel240,
            this.xrPanel241,
            this.xrPanel242,
            this.xrPanel243});
            this.xrPanel244.KeepTogether = false;
            this.xrPanel244.LocationFloat = new DevExpress.Utils.PointFloat(24.99996f, 0.0f);
            this.xrPanel244.Name = "xrPanel244";
            this.xrPanel244.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel244.SizeF = new System.Drawing.SizeF(430f, 22f);
            this.xrPanel244.StylePriority.UseBorders = false;
            this.xrPanel244.StylePriority.UsePadding = false;
            this.xrPanel244.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel651
            // 
            this.xrLabel651.Angle = 90F;
            this.xrLabel651.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel651.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* En " +
                        "cas de merchandises dangereuses indiquer, outre la certification eve\'")});
            this.xrLabel651.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel651.LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0.0f);
            this.xrLabel651.Multiline = true;
            this.xrLabel651.Name = "xrLabel651";
            this.xrLabel651.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel651.SizeF = new System.Drawing.SizeF(25f, 297.0001F);
            this.xrLabel651.StylePriority.UseBorders = false;
            this.xrLabel651.StylePriority.UseFont = false;
            this.xrLabel651.StylePriority.UsePadding = false;
            this.xrLabel651.StylePriority.UseTextAlignment = false;
            this.xrLabel651.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel651.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel652
            // 
            this.xrLabel652.Angle = 90F;
            this.xrLabel652.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel652.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite de " +
                        "l\'\'expediteur\'")});
            this.xrLabel652.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel652.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 52.99605F);
            this.xrLabel652.Multiline = true;
            this.xrLabel652.Name = "xrLabel652";
            this.xrLabel652.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel652.SizeF = new System.Drawing.SizeF(25f, 237.5001F);
            this.xrLabel652.StylePriority.UseBorders = false;
            this.xrLabel652.StylePriority.UseFont = false;
            this.xrLabel652.StylePriority.UseTextAlignment = false;
            this.xrLabel652.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel652.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel653
            // 
            this.xrLabel653.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel653.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel653.LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel653.Multiline = true;
            this.xrLabel653.Name = "xrLabel653";
            this.xrLabel653.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel653.SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            this.xrLabel653.StylePriority.UseBorders = false;
            this.xrLabel653.StylePriority.UseFont = false;
            this.xrLabel653.StylePriority.UseTextAlignment = false;
            this.xrLabel653.Text = "dana\r\nle";
            this.xrLabel653.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel654
            // 
            this.xrLabel654.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel654.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel654.LocationFloat = new DevExpress.Utils.PointFloat(8.0F, 38.5F);
            this.xrLabel654.Multiline = true;
            this.xrLabel654.Name = "xrLabel654";
            this.xrLabel654.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel654.SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            this.xrLabel654.StylePriority.UseBorders = false;
            this.xrLabel654.StylePriority.UseFont = false;
            this.xrLabel654.StylePriority.UseTextAlignment = false;
            this.xrLabel654.Text = "Mjesto\r\nLieu";
            this.xrLabel654.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel655
            // 
            this.xrLabel655.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel655.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel655.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel655.Multiline = true;
            this.xrLabel655.Name = "xrLabel655";
            this.xrLabel655.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel655.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel655.StylePriority.UseBorders = false;
            this.xrLabel655.StylePriority.UseFont = false;
            this.xrLabel655.StylePriority.UseTextAlignment = false;
            this.xrLabel655.Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            this.xrLabel655.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel656
            // 
            this.xrLabel656.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel656.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel656.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel656.Multiline = true;
            this.xrLabel656.Name = "xrLabel656";
            this.xrLabel656.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel656.SizeF = new System.Drawing.SizeF(120.4998F, 24.99997F);
            this.xrLabel656.StylePriority.UseBorders = false;
            this.xrLabel656.StylePriority.UseFont = false;
            this.xrLabel656.StylePriority.UseTextAlignment = false;
            this.xrLabel656.Text = "Pošiljku preuzeo\r\nMerchandises recues";
            this.xrLabel656.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel657
            // 
            this.xrLabel657.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel657.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel657.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel657.Multiline = true;
            this.xrLabel657.Name = "xrLabel657";
            this.xrLabel657.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel657.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel657.StylePriority.UseBorders = false;
            this.xrLabel657.StylePriority.UseFont = false;
            this.xrLabel657.StylePriority.UseTextAlignment = false;
            this.xrLabel657.Text = "24";
            this.xrLabel657.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel245
            // 
            this.xrPanel245.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel245.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel656,
            this.xrLabel657});
            this.xrPanel245.LocationFloat = new DevExpress.Utils.PointFloat(2.0f, 2.499969F);
            this.xrPanel245.Name = "xrPanel245";
            this.xrPanel245.SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            this.xrPanel245.StylePriority.UseBorders = false;
            // 
            // xrPanel246
            // 
            this.xrPanel246.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel246.CanGrow = false;
            this.xrPanel246.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel653,
            this.xrLabel654,
            this.xrLabel655,
            this.xrPanel245});
            this.xrPanel246.KeepTogether = false;
            this.xrPanel246.LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            this.xrPanel246.Name = "xrPanel246";
            this.xrPanel246.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel246.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel246.StylePriority.UseBorders = false;
            this.xrPanel246.StylePriority.UsePadding = false;
            this.xrPanel246.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel658
            // 
            this.xrLabel658.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel658.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel658.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel658.Multiline = true;
            this.xrLabel658.Name = "xrLabel658";
            this.xrLabel658.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel658.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel658.StylePriority.UseBorders = false;
            this.xrLabel658.StylePriority.UseFont = false;
            this.xrLabel658.StylePriority.UseTextAlignment = false;
            this.xrLabel658.Text = "Potpis i pečat prijevoznika\r\nSignature et timbre de transporteur";
            this.xrLabel658.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel659
            // 
            this.xrLabel659.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel659.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel659.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel659.Multiline = true;
            this.xrLabel659.Name = "xrLabel659";
            this.xrLabel659.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel659.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel659.StylePriority.UseBorders = false;
            this.xrLabel659.StylePriority.UseFont = false;
            this.xrLabel659.StylePriority.UseTextAlignment = false;
            this.xrLabel659.Text = "23";
            this.xrLabel659.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel247
            // 
            this.xrPanel247.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel247.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel659});
            this.xrPanel247.LocationFloat = new DevExpress.Utils.PointFloat(2.000011f, 2.499969F);
            this.xrPanel247.Name = "xrPanel247";
            this.xrPanel247.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel247.StylePriority.UseBorders = false;
            // 
            // xrPanel248
            // 
            this.xrPanel248.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel248.CanGrow = false;
            this.xrPanel248.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel658,
            this.xrPanel247});
            this.xrPanel248.KeepTogether = false;
            this.xrPanel248.LocationFloat = new DevExpress.Utils.PointFloat(258F, 296F);
            this.xrPanel248.Name = "xrPanel248";
            this.xrPanel248.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel248.SizeF = new System.Drawing.SizeF(234F, 125F);
            this.xrPanel248.StylePriority.UseBorders = false;
            this.xrPanel248.StylePriority.UsePadding = false;
            this.xrPanel248.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel660
            // 
            this.xrLabel660.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel660.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel660.LocationFloat = new DevExpress.Utils.PointFloat(25F, 98F);
            this.xrLabel660.Multiline = true;
            this.xrLabel660.Name = "xrLabel660";
            this.xrLabel660.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel660.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel660.StylePriority.UseBorders = false;
            this.xrLabel660.StylePriority.UseFont = false;
            this.xrLabel660.StylePriority.UseTextAlignment = false;
            this.xrLabel660.Text = "Potpis i pečat pošiljaoca\r\nSignature et timbre de l\'expediteur";
            this.xrLabel660.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel661
            // 
            this.xrLabel661.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel661.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel661.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel661.Multiline = true;
            this.xrLabel661.Name = "xrLabel661";
            this.xrLabel661.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel661.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel661.StylePriority.UseBorders = false;
            this.xrLabel661.StylePriority.UseFont = false;
            this.xrLabel661.StylePriority.UseTextAlignment = false;
            this.xrLabel661.Text = "22";
            this.xrLabel661.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel249
            // 
            this.xrPanel249.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel249.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel661});
            this.xrPanel249.LocationFloat = new DevExpress.Utils.PointFloat(2.000011f, 2.499969F);
            this.xrPanel249.Name = "xrPanel249";
            this.xrPanel249.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel249.StylePriority.UseBorders = false;
            // 
            // xrPanel250
            // 
            this.xrPanel250.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel250.CanGrow = false;
            this.xrPanel250.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel660,
            this.xrPanel249});
            this.xrPanel250.KeepTogether = false;
            this.xrPanel250.LocationFloat = new DevExpress.Utils.PointFloat(25F, 296F);
            this.xrPanel250.Name = "xrPanel250";
            this.xrPanel250.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel250.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel250.StylePriority.UseBorders = false;
            this.xrPanel250.StylePriority.UsePadding = false;
            this.xrPanel250.StylePriority.UseTextAlignment = false;
            // 
            // xrLine41
            // 
            this.xrLine41.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine41.LocationFloat = new DevExpress.Utils.PointFloat(1.999878f, 34.49615f);
            this.xrLine41.Name = "xrLine41";
            this.xrLine41.SizeF = new System.Drawing.SizeF(345.5001f, 3.498123f);
            this.xrLine41.StylePriority.UseBorders = false;
            // 
            // xrLine42
            // 
            this.xrLine42.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine42.LocationFloat = new DevExpress.Utils.PointFloat(1.999878f, 30.99805f);
            this.xrLine42.Name = "xrLine42";
            this.xrLine42.SizeF = new System.Drawing.SizeF(345.5001f, 3.498123f);
            this.xrLine42.StylePriority.UseBorders = false;
            // 
            // xrLine43
            // 
            this.xrLine43.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine43.LocationFloat = new DevExpress.Utils.PointFloat(1.999878f, 27.49994f);
            this.xrLine43.Name = "xrLine43";
            this.xrLine43.SizeF = new System.Drawing.SizeF(346.0003f, 3.498108f);
            this.xrLine43.StylePriority.UseBorders = false;
            // 
            // xrLine44
            // 
            this.xrLine44.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine44.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 23.99249f);
            this.xrLine44.Name = "xrLine44";
            this.xrLine44.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine44.StylePriority.UseBorders = false;
            // 
            // xrLine45
            // 
            this.xrLine45.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine45.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 20.49437f);
            this.xrLine45.Name = "xrLine45";
            this.xrLine45.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine45.StylePriority.UseBorders = false;
            // 
            // xrLine46
            // 
            this.xrLine46.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine46.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 16.99625f);
            this.xrLine46.Name = "xrLine46";
            this.xrLine46.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine46.StylePriority.UseBorders = false;
            // 
            // xrLine47
            // 
            this.xrLine47.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine47.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 13.49812f);
            this.xrLine47.Name = "xrLine47";
            this.xrLine47.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine47.StylePriority.UseBorders = false;
            // 
            // xrLine48
            // 
            this.xrLine48.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine48.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 5.998093f);
            this.xrLine48.Name = "xrLine48";
            this.xrLine48.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine48.StylePriority.UseBorders = false;
            // 
            // xrLine49
            // 
            this.xrLine49.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine49.LocationFloat = new DevExpress.Utils.PointFloat(237.5f, 2.499969f);
            this.xrLine49.Name = "xrLine49";
            this.xrLine49.SizeF = new System.Drawing.SizeF(110.5002f, 3.498123f);
            this.xrLine49.StylePriority.UseBorders = false;
            // 
            // xrLine50
            // 
            this.xrLine50.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine50.LocationFloat = new DevExpress.Utils.PointFloat(237.4999F, 9.496246f);
            this.xrLine50.Name = "xrLine50";
            this.xrLine50.SizeF = new System.Drawing.SizeF(110.5002f, 4.001877f);
            this.xrLine50.StylePriority.UseBorders = false;
            // 
            // xrLabel662
            // 
            this.xrLabel662.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel662.CanGrow = false;
            this.xrLabel662.Font = new System.Drawing.Font("Arial Narrow", 7F);
            this.xrLabel662.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel662.Multiline = true;
            this.xrLabel662.Name = "xrLabel662";
            this.xrLabel662.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel662.SizeF = new System.Drawing.SizeF(193.8298F, 25F);
            this.xrLabel662.StylePriority.UseBorders = false;
            this.xrLabel662.StylePriority.UseFont = false;
            this.xrLabel662.Text = "Poduzeće\r\nRemboursement";
            // 
            // xrLabel663
            // 
            this.xrLabel663.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel663.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel663.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel663.Multiline = true;
            this.xrLabel663.Name = "xrLabel663";
            this.xrLabel663.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel663.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel663.StylePriority.UseBorders = false;
            this.xrLabel663.StylePriority.UseFont = false;
            this.xrLabel663.StylePriority.UseTextAlignment = false;
            this.xrLabel663.Text = "15";
            this.xrLabel663.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel251
            // 
            this.xrPanel251.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel251.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel662,
            this.xrLabel663});
            this.xrPanel251.LocationFloat = new DevExpress.Utils.PointFloat(2.000061f, 2.490601F);
            this.xrPanel251.Name = "xrPanel251";
            this.xrPanel251.SizeF = new System.Drawing.SizeF(216.7498F, 25F);
            this.xrPanel251.StylePriority.UseBorders = false;
            // 
            // xrPanel252
            // 
            this.xrPanel252.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel252.CanGrow = false;
            this.xrPanel252.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine41,
            this.xrLine42,
            this.xrLine43,
            this.xrLine44,
            this.xrLine45,
            this.xrLine46,
            this.xrLine47,
            this.xrLine48,
            this.xrLine49,
            this.xrLine50,
            this.xrPanel251});
            this.xrPanel252.KeepTogether = false;
            this.xrPanel252.LocationFloat = new DevExpress.Utils.PointFloat(375F, 256F);
            this.xrPanel252.Name = "xrPanel252";
            this.xrPanel252.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel252.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel252.StylePriority.UseBorders = false;
            this.xrPanel252.StylePriority.UsePadding = false;
            this.xrPanel252.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel664
            // 
            this.xrLabel664.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel664.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssueDate]")});
            this.xrLabel664.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel664.ForeColor = System.Drawing.Color.Black;
            this.xrLabel664.LocationFloat = new DevExpress.Utils.PointFloat(267F, 3.5F);
            this.xrLabel664.Multiline = true;
            this.xrLabel664.Name = "xrLabel664";
            this.xrLabel664.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel664.SizeF = new System.Drawing.SizeF(81F, 24.99997F);
            this.xrLabel664.StylePriority.UseBorders = false;
            this.xrLabel664.StylePriority.UseFont = false;
            this.xrLabel664.StylePriority.UseForeColor = false;
            this.xrLabel664.Text = "Prijevoznik (S07)";
            this.xrLabel664.TextFormatString = "{0:dd.MM.yyyy.}";
            // 
            // xrLabel665
            // 
            this.xrLabel665.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel665.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel665.LocationFloat = new DevExpress.Utils.PointFloat(229.58F, 3.499969F);
            this.xrLabel665.Multiline = true;
            this.xrLabel665.Name = "xrLabel665";
            this.xrLabel665.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel665.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.xrLabel665.StylePriority.UseBorders = false;
            this.xrLabel665.StylePriority.UseFont = false;
            this.xrLabel665.StylePriority.UseTextAlignment = false;
            this.xrLabel665.Text = "dana\r\nle";
            this.xrLabel665.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel666
            // 
            this.xrLabel666.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel666.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel666.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel666.Multiline = true;
            this.xrLabel666.Name = "xrLabel666";
            this.xrLabel666.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel666.SizeF = new System.Drawing.SizeF(62.57998F, 25F);
            this.xrLabel666.StylePriority.UseBorders = false;
            this.xrLabel666.StylePriority.UseFont = false;
            this.xrLabel666.StylePriority.UseTextAlignment = false;
            this.xrLabel666.Text = "Ispostavljeno u\r\nEtablie a";
            this.xrLabel666.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel667
            // 
            this.xrLabel667.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel667.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel667.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel667.Multiline = true;
            this.xrLabel667.Name = "xrLabel667";
            this.xrLabel667.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel667.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel667.StylePriority.UseBorders = false;
            this.xrLabel667.StylePriority.UseFont = false;
            this.xrLabel667.StylePriority.UseTextAlignment = false;
            this.xrLabel667.Text = "21";
            this.xrLabel667.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel253
            // 
            this.xrPanel253.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel253.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel666,
            this.xrLabel667});
            this.xrPanel253.LocationFloat = new DevExpress.Utils.PointFloat(2.000011f, 2.499969F);
            this.xrPanel253.Name = "xrPanel253";
            this.xrPanel253.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel253.StylePriority.UseBorders = false;
            // 
            // xrLabel668
            // 
            this.xrLabel668.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel668.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssuePlace]")});
            this.xrLabel668.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel668.ForeColor = System.Drawing.Color.Black;
            this.xrLabel668.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 3.500015F);
            this.xrLabel668.Multiline = true;
            this.xrLabel668.Name = "xrLabel668";
            this.xrLabel668.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel668.SizeF = new System.Drawing.SizeF(139.5F, 36.5F);
            this.xrLabel668.StylePriority.UseBorders = false;
            this.xrLabel668.StylePriority.UseFont = false;
            this.xrLabel668.StylePriority.UseForeColor = false;
            this.xrLabel668.StylePriority.UseTextAlignment = false;
            this.xrLabel668.Text = "Prijevoznik (S07)";
            this.xrLabel668.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel254
            // 
            this.xrPanel254.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel254.CanGrow = false;
            this.xrPanel254.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel664,
            this.xrLabel665,
            this.xrPanel253,
            this.xrLabel668});
            this.xrPanel254.KeepTogether = false;
            this.xrPanel254.LocationFloat = new DevExpress.Utils.PointFloat(25F, 256F);
            this.xrPanel254.Name = "xrPanel254";
            this.xrPanel254.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel254.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel254.StylePriority.UseBorders = false;
            this.xrPanel254.StylePriority.UsePadding = false;
            this.xrPanel254.StylePriority.UseTextAlignment = false;
            // 
            // xrCheckBox9
            // 
            this.xrCheckBox9.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[NonFranco]")});
            this.xrCheckBox9.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox9.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox9.LocationFloat = new DevExpress.Utils.PointFloat(25F, 38.49991F);
            this.xrCheckBox9.Name = "xrCheckBox9";
            this.xrCheckBox9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox9.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox9.StylePriority.UseBorders = false;
            this.xrCheckBox9.StylePriority.UseFont = false;
            this.xrCheckBox9.StylePriority.UseTextAlignment = false;
            this.xrCheckBox9.Text = "Plaća primatelj / Non Franco";
            // 
            // xrCheckBox10
            // 
            this.xrCheckBox10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox10.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[Franco]")});
            this.xrCheckBox10.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox10.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox10.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.50006F);
            this.xrCheckBox10.Name = "xrCheckBox10";
            this.xrCheckBox10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox10.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
        }
    }
}

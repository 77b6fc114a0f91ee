namespace lit.Module.Reports.CMR
{
    partial class CMR_1976
    {
        private void InitializeComponentPart25()
        {
            this.xrLabel717.StylePriority.UseTextAlignment = false;
            this.xrLabel717.Text = "19";
            this.xrLabel717.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel257
            // 
            this.xrPanel257.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel257.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel716,
            this.xrLabel717});
            this.xrPanel257.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel257.Name = "xrPanel257";
            this.xrPanel257.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel257.StylePriority.UseBorders = false;
            // 
            // xrLabel718
            // 
            this.xrLabel718.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel718.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
            this.xrLabel718.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel718.ForeColor = System.Drawing.Color.Black;
            this.xrLabel718.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
            this.xrLabel718.Multiline = true;
            this.xrLabel718.Name = "xrLabel718";
            this.xrLabel718.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel718.SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
            this.xrLabel718.StylePriority.UseBorders = false;
            this.xrLabel718.StylePriority.UseFont = false;
            this.xrLabel718.StylePriority.UseForeColor = false;
            this.xrLabel718.Text = "Prijevoznik (S07)";
            // 
            // xrPanel258
            // 
            this.xrPanel258.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel258.CanGrow = false;
            this.xrPanel258.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel257,
            this.xrLabel718});
            this.xrPanel258.KeepTogether = false;
            this.xrPanel258.LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
            this.xrPanel258.Name = "xrPanel258";
            this.xrPanel258.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel258.SizeF = new System.Drawing.SizeF(350F, 90F);
            this.xrPanel258.StylePriority.UseBorders = false;
            this.xrPanel258.StylePriority.UsePadding = false;
            this.xrPanel258.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel719
            // 
            this.xrLabel719.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel719.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel719.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel719.Multiline = true;
            this.xrLabel719.Name = "xrLabel719";
            this.xrLabel719.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel719.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel719.StylePriority.UseBorders = false;
            this.xrLabel719.StylePriority.UseFont = false;
            this.xrLabel719.StylePriority.UseTextAlignment = false;
            this.xrLabel719.Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
            this.xrLabel719.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel720
            // 
            this.xrLabel720.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel720.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel720.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel720.Multiline = true;
            this.xrLabel720.Name = "xrLabel720";
            this.xrLabel720.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel720.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel720.StylePriority.UseBorders = false;
            this.xrLabel720.StylePriority.UseFont = false;
            this.xrLabel720.StylePriority.UseTextAlignment = false;
            this.xrLabel720.Text = "13";
            this.xrLabel720.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel259
            // 
            this.xrPanel259.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel259.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel719,
            this.xrLabel720});
            this.xrPanel259.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel259.Name = "xrPanel259";
            this.xrPanel259.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel259.StylePriority.UseBorders = false;
            // 
            // xrLabel721
            // 
            this.xrLabel721.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel721.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
            this.xrLabel721.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel721.ForeColor = System.Drawing.Color.Black;
            this.xrLabel721.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel721.Multiline = true;
            this.xrLabel721.Name = "xrLabel721";
            this.xrLabel721.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel721.SizeF = new System.Drawing.SizeF(323F, 147.5F);
            this.xrLabel721.StylePriority.UseBorders = false;
            this.xrLabel721.StylePriority.UseFont = false;
            this.xrLabel721.StylePriority.UseForeColor = false;
            this.xrLabel721.Text = "Prijevoznik (S07)";
            // 
            // xrPanel260
            // 
            this.xrPanel260.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel260.CanGrow = false;
            this.xrPanel260.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel259,
            this.xrLabel721});
            this.xrPanel260.KeepTogether = false;
            this.xrPanel260.LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
            this.xrPanel260.Name = "xrPanel260";
            this.xrPanel260.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel260.SizeF = new System.Drawing.SizeF(350F, 175F);
            this.xrPanel260.StylePriority.UseBorders = false;
            this.xrPanel260.StylePriority.UsePadding = false;
            this.xrPanel260.StylePriority.UseTextAlignment = false;
            // 
            // reportFooterBand4
            // 
            this.reportFooterBand4.BorderColor = System.Drawing.Color.Black;
            this.reportFooterBand4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel638,
            this.xrPanel237,
            this.xrPanel238,
            this.xrPanel239,
            this.xrPanel244,
            this.xrLabel651,
            this.xrLabel652,
            this.xrPanel246,
            this.xrPanel248,
            this.xrPanel250,
            this.xrPanel252,
            this.xrPanel254,
            this.xrPanel256,
            this.xrLabel672,
            this.xrLabel673,
            this.xrLabel674,
            this.xrLabel675,
            this.xrLabel676,
            this.xrLabel677,
            this.xrLabel678,
            this.xrLabel679,
            this.xrLabel680,
            this.xrLabel681,
            this.xrLabel682,
            this.xrLabel683,
            this.xrLabel684,
            this.xrLabel685,
            this.xrLabel686,
            this.xrLabel687,
            this.xrLabel688,
            this.xrLabel689,
            this.xrLabel690,
            this.xrLabel691,
            this.xrLabel692,
            this.xrLabel693,
            this.xrLabel694,
            this.xrLabel695,
            this.xrLabel696,
            this.xrLabel697,
            this.xrLabel698,
            this.xrLabel699,
            this.xrLabel700,
            this.xrLabel701,
            this.xrLabel702,
            this.xrLabel703,
            this.xrLabel704,
            this.xrLabel705,
            this.xrLabel706,
            this.xrLabel707,
            this.xrLabel708,
            this.xrLabel709,
            this.xrLabel710,
            this.xrLabel711,
            this.xrLabel712,
            this.xrLabel713,
            this.xrLabel714,
            this.xrLabel715,
            this.xrPanel258,
            this.xrPanel260});
            this.reportFooterBand4.ForeColor = System.Drawing.Color.Black;
            this.reportFooterBand4.HeightF = 421F;
            this.reportFooterBand4.Name = "reportFooterBand4";
            this.reportFooterBand4.StylePriority.UseBorderColor = false;
            this.reportFooterBand4.StylePriority.UseForeColor = false;
            // 
            // B
            // 
            this.B.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand4,
            this.reportHeaderBand4,
            this.reportFooterBand4});
            this.B.DataMember = "Items";
            this.B.DataSource = this.collectionDataSource1;
            this.B.Expanded = false;
            this.B.Level = 4;
            this.B.Name = "B";
            // 
            // xrLabel722
            // 
            this.xrLabel722.Angle = 90F;
            this.xrLabel722.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel722.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
            this.xrLabel722.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel722.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel722.Multiline = true;
            this.xrLabel722.Name = "xrLabel722";
            this.xrLabel722.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel722.SizeF = new System.Drawing.SizeF(25F, 83.50004F);
            this.xrLabel722.StylePriority.UseBorders = false;
            this.xrLabel722.StylePriority.UseFont = false;
            this.xrLabel722.StylePriority.UseTextAlignment = false;
            this.xrLabel722.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel722.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel723
            // 
            this.xrLabel723.Angle = 90F;
            this.xrLabel723.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel723.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle, a" +
                    " la derniere linge du carde, la classe, le chiffre et le \'")});
            this.xrLabel723.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel723.LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
            this.xrLabel723.Multiline = true;
            this.xrLabel723.Name = "xrLabel723";
            this.xrLabel723.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel723.SizeF = new System.Drawing.SizeF(25F, 228F);
            this.xrLabel723.StylePriority.UseBorders = false;
            this.xrLabel723.StylePriority.UseFont = false;
            this.xrLabel723.StylePriority.UsePadding = false;
            this.xrLabel723.StylePriority.UseTextAlignment = false;
            this.xrLabel723.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel723.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel724
            // 
            this.xrLabel724.Angle = 90F;
            this.xrLabel724.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel724.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
            this.xrLabel724.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel724.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
            this.xrLabel724.Multiline = true;
            this.xrLabel724.Name = "xrLabel724";
            this.xrLabel724.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel724.SizeF = new System.Drawing.SizeF(25F, 84.99998F);
            this.xrLabel724.StylePriority.UseBorders = false;
            this.xrLabel724.StylePriority.UseFont = false;
            this.xrLabel724.StylePriority.UseTextAlignment = false;
            this.xrLabel724.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel724.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrLabel725
            // 
            this.xrLabel725.Angle = 90F;
            this.xrLabel725.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel725.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
            this.xrLabel725.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel725.LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
            this.xrLabel725.Multiline = true;
            this.xrLabel725.Name = "xrLabel725";
            this.xrLabel725.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel725.SizeF = new System.Drawing.SizeF(25F, 59.5F);
            this.xrLabel725.StylePriority.UseBorders = false;
            this.xrLabel725.StylePriority.UseFont = false;
            this.xrLabel725.StylePriority.UseTextAlignment = false;
            this.xrLabel725.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel725.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel726
            // 
            this.xrLabel726.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel726.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
            this.xrLabel726.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel726.ForeColor = System.Drawing.Color.Black;
            this.xrLabel726.LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
            this.xrLabel726.Multiline = true;
            this.xrLabel726.Name = "xrLabel726";
            this.xrLabel726.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel726.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel726.StylePriority.UseBorders = false;
            this.xrLabel726.StylePriority.UseFont = false;
            this.xrLabel726.StylePriority.UseForeColor = false;
            this.xrLabel726.Text = "Prijevoznik (S07)";
            this.xrLabel726.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrLabel727
            // 
            this.xrLabel727.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel727.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
            this.xrLabel727.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel727.ForeColor = System.Drawing.Color.Black;
            this.xrLabel727.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
            this.xrLabel727.Multiline = true;
            this.xrLabel727.Name = "xrLabel727";
            this.xrLabel727.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel727.SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            this.xrLabel727.StylePriority.UseBorders = false;
            this.xrLabel727.StylePriority.UseFont = false;
            this.xrLabel727.StylePriority.UseForeColor = false;
            this.xrLabel727.StylePriority.UseTextAlignment = false;
            this.xrLabel727.Text = "Prijevoznik (S07)";
            this.xrLabel727.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel727.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrPanel261
            // 
            this.xrPanel261.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel261.CanGrow = false;
            this.xrPanel261.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel726,
            this.xrLabel727});
            this.xrPanel261.KeepTogether = false;
            this.xrPanel261.LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
            this.xrPanel261.Name = "xrPanel261";
            this.xrPanel261.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel261.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel261.StylePriority.UseBorders = false;
            this.xrPanel261.StylePriority.UsePadding = false;
            this.xrPanel261.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel728
            // 
            this.xrLabel728.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel728.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
            this.xrLabel728.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel728.ForeColor = System.Drawing.Color.Black;
            this.xrLabel728.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
            this.xrLabel728.Multiline = true;
            this.xrLabel728.Name = "xrLabel728";
            this.xrLabel728.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel728.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel728.StylePriority.UseBorders = false;
            this.xrLabel728.StylePriority.UseFont = false;
            this.xrLabel728.StylePriority.UseForeColor = false;
            this.xrLabel728.Text = "Prijevoznik (S07)";
            // 
            // xrLabel729
            // 
            this.xrLabel729.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel729.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
            this.xrLabel729.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel729.ForeColor = System.Drawing.Color.Black;
            this.xrLabel729.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
            this.xrLabel729.Multiline = true;
            this.xrLabel729.Name = "xrLabel729";
            this.xrLabel729.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel729.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel729.StylePriority.UseBorders = false;
            this.xrLabel729.StylePriority.UseFont = false;
            this.xrLabel729.StylePriority.UseForeColor = false;
            this.xrLabel729.StylePriority.UseTextAlignment = false;
            this.xrLabel729.Text = "12356,123";
            this.xrLabel729.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel729.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrPanel262
            // 
            this.xrPanel262.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel262.CanGrow = false;
            this.xrPanel262.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel728,
            this.xrLabel729});
            this.xrPanel262.KeepTogether = false;
            this.xrPanel262.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
            this.xrPanel262.Name = "xrPanel262";
            this.xrPanel262.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel262.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel262.StylePriority.UseBorders = false;
            this.xrPanel262.StylePriority.UsePadding = false;
            this.xrPanel262.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel730
            // 
            this.xrLabel730.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel730.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
            this.xrLabel730.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel730.ForeColor = System.Drawing.Color.Black;
            this.xrLabel730.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
            this.xrLabel730.Multiline = true;
            this.xrLabel730.Name = "xrLabel730";
            this.xrLabel730.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel730.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
            this.xrLabel730.StylePriority.UseBorders = false;
            this.xrLabel730.StylePriority.UseFont = false;
            this.xrLabel730.StylePriority.UseForeColor = false;
            this.xrLabel730.Text = "Prijevoznik (S07)";
            // 
            // xrPanel263
            // 
            this.xrPanel263.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel263.CanGrow = false;
            this.xrPanel263.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel730});
            this.xrPanel263.KeepTogether = false;
            this.xrPanel263.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel263.Name = "xrPanel263";
            this.xrPanel263.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel263.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel263.StylePriority.UseBorders = false;
            this.xrPanel263.StylePriority.UsePadding = false;
            this.xrPanel263.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel731
            // 
            this.xrLabel731.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel731.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
            this.xrLabel731.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel731.ForeColor = System.Drawing.Color.Black;
            this.xrLabel731.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
            this.xrLabel731.Multiline = true;
            this.xrLabel731.Name = "xrLabel731";
            this.xrLabel731.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel731.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
            this.xrLabel731.StylePriority.UseBorders = false;
            this.xrLabel731.StylePriority.UseFont = false;
            this.xrLabel731.StylePriority.UseForeColor = false;
            this.xrLabel731.Text = "Prijevoznik (S07)";
            // 
            // xrLabel732
            // 
            this.xrLabel732.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel732.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
            this.xrLabel732.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel732.ForeColor = System.Drawing.Color.Black;
            this.xrLabel732.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
            this.xrLabel732.Multiline = true;
            this.xrLabel732.Name = "xrLabel732";
            this.xrLabel732.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel732.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
            this.xrLabel732.StylePriority.UseBorders = false;
            this.xrLabel732.StylePriority.UseFont = false;
            this.xrLabel732.StylePriority.UseForeColor = false;
            this.xrLabel732.Text = "Prijevoznik (S07)";
            // 
            // xrLabel733
            // 
            this.xrLabel733.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel733.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
            this.xrLabel733.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel733.ForeColor = System.Drawing.Color.Black;
            this.xrLabel733.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
            this.xrLabel733.Multiline = true;
            this.xrLabel733.Name = "xrLabel733";
            this.xrLabel733.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel733.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
            this.xrLabel733.StylePriority.UseBorders = false;
            this.xrLabel733.StylePriority.UseFont = false;
            this.xrLabel733.StylePriority.UseForeColor = false;
            this.xrLabel733.Text = "Prijevoznik (S07)";
            // 
            // xrLabel734
            // 
            this.xrLabel734.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel734.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
            this.xrLabel734.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel734.ForeColor = System.Drawing.Color.Black;
            this.xrLabel734.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
            this.xrLabel734.Multiline = true;
            this.xrLabel734.Name = "xrLabel734";
            this.xrLabel734.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel734.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
            this.xrLabel734.StylePriority.UseBorders = false;
            this.xrLabel734.StylePriority.UseFont = false;
            this.xrLabel734.StylePriority.UseForeColor = false;
            this.xrLabel734.Text = "Prijevoznik (S07)";
            this.xrLabel734.TextFormatString = "{0:#}";
            // 
            // xrLabel735
            // 
            this.xrLabel735.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel735.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
            this.xrLabel735.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel735.ForeColor = System.Drawing.Color.Black;
            this.xrLabel735.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
            this.xrLabel735.Multiline = true;
            this.xrLabel735.Name = "xrLabel735";
            this.xrLabel735.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel735.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
            this.xrLabel735.StylePriority.UseBorders = false;
            this.xrLabel735.StylePriority.UseFont = false;
            this.xrLabel735.StylePriority.UseForeColor = false;
            this.xrLabel735.Text = "Prijevoznik (S07)";
            // 
            // xrPanel264
            // 
            this.xrPanel264.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel264.CanGrow = false;
            this.xrPanel264.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel731,
            this.xrLabel732,
            this.xrLabel733,
            this.xrLabel734,
            this.xrLabel735});
            this.xrPanel264.KeepTogether = false;
            this.xrPanel264.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
            this.xrPanel264.Name = "xrPanel264";
            this.xrPanel264.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel264.SizeF = new System.Drawing.SizeF(430F, 228F);
            this.xrPanel264.StylePriority.UseBorders = false;
            this.xrPanel264.StylePriority.UsePadding = false;
            this.xrPanel264.StylePriority.UseTextAlignment = false;
            // 
            // detailBand5
            // 
            this.detailBand5.BorderColor = System.Drawing.Color.Black;
            this.detailBand5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel722,
            this.xrLabel723,
            this.xrLabel724,
            this.xrLabel725,
            this.xrPanel261,
            this.xrPanel262,
            this.xrPanel263,
            this.xrPanel264});
            this.detailBand5.ForeColor = System.Drawing.Color.Black;
            this.detailBand5.HeightF = 228F;
            this.detailBand5.Name = "detailBand5";
            this.detailBand5.StylePriority.UseBorderColor = false;
            this.detailBand5.StylePriority.UseForeColor = false;
            // 
            // xrLabel736
            // 
            this.xrLabel736.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel736.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel736.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
            this.xrLabel736.Multiline = true;
            this.xrLabel736.Name = "xrLabel736";
            this.xrLabel736.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel736.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
            this.xrLabel736.StylePriority.UseBorders = false;
            this.xrLabel736.StylePriority.UseFont = false;
            this.xrLabel736.StylePriority.UseTextAlignment = false;
            this.xrLabel736.Text = "Zapremina m3\r\nVolume m3";
            this.xrLabel736.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel737
            // 
            this.xrLabel737.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel737.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel737.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
            this.xrLabel737.Multiline = true;
            this.xrLabel737.Name = "xrLabel737";
            this.xrLabel737.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel737.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel737.StylePriority.UseBorders = false;
            this.xrLabel737.StylePriority.UseFont = false;
            this.xrLabel737.StylePriority.UseTextAlignment = false;
            this.xrLabel737.Text = "12";
            this.xrLabel737.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel265
            // 
            this.xrPanel265.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel265.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel736,
            this.xrLabel737});
            this.xrPanel265.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
            this.xrPanel265.Name = "xrPanel265";
            this.xrPanel265.SizeF = new System.Drawing.SizeF(88F, 30F);
            this.xrPanel265.StylePriority.UseBorders = false;
            // 
            // xrLabel738
            // 
            this.xrLabel738.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel738.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel738.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
            this.xrLabel738.Multiline = true;
            this.xrLabel738.Name = "xrLabel738";
            this.xrLabel738.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel738.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
            this.xrLabel738.StylePriority.UseBorders = false;
            this.xrLabel738.StylePriority.UseFont = false;
            this.xrLabel738.StylePriority.UseTextAlignment = false;
            this.xrLabel738.Text = "Bruto težina, kg\r\nPoids brut, kg";
            this.xrLabel738.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel739
            // 
            this.xrLabel739.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel739.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel739.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
            this.xrLabel739.Multiline = true;
            this.xrLabel739.Name = "xrLabel739";
            this.xrLabel739.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel739.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
            this.xrLabel739.StylePriority.UseBorders = false;
            this.xrLabel739.StylePriority.UseFont = false;
            this.xrLabel739.StylePriority.UseTextAlignment = false;
            this.xrLabel739.Text = "11";
            this.xrLabel739.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel266
            // 
            this.xrPanel266.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel266.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel738,
            this.xrLabel739});
            this.xrPanel266.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
            this.xrPanel266.Name = "xrPanel266";
            this.xrPanel266.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel266.StylePriority.UseBorders = false;
            // 
            // xrLabel740
            // 
            this.xrLabel740.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel740.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel740.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel740.Multiline = true;
            this.xrLabel740.Name = "xrLabel740";
            this.xrLabel740.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel740.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            this.xrLabel740.StylePriority.UseBorders = false;
            this.xrLabel740.StylePriority.UseFont = false;
            this.xrLabel740.StylePriority.UseTextAlignment = false;
            this.xrLabel740.Text = "Statistički broj\r\nNo. statistique";
            this.xrLabel740.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel741
            // 
            this.xrLabel741.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel741.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel741.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel741.Multiline = true;
            this.xrLabel741.Name = "xrLabel741";
            this.xrLabel741.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel741.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel741.StylePriority.UseBorders = false;
            this.xrLabel741.StylePriority.UseFont = false;
            this.xrLabel741.StylePriority.UseTextAlignment = false;
            this.xrLabel741.Text = "10";
            this.xrLabel741.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel267
            // 
            this.xrPanel267.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel267.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel740,
            this.xrLabel741});
            this.xrPanel267.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            this.xrPanel267.Name = "xrPanel267";
            this.xrPanel267.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel267.StylePriority.UseBorders = false;
            // 
            // xrLabel742
            // 
            this.xrLabel742.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel742.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel742.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel742.Multiline = true;
            this.xrLabel742.Name = "xrLabel742";
            this.xrLabel742.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel742.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel742.StylePriority.UseBorders = false;
            this.xrLabel742.StylePriority.UseFont = false;
            this.xrLabel742.StylePriority.UseTextAlignment = false;
            this.xrLabel742.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
            this.xrLabel742.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel743
            // 
            this.xrLabel743.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel743.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel743.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel743.Multiline = true;
            this.xrLabel743.Name = "xrLabel743";
            this.xrLabel743.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel743.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel743.StylePriority.UseBorders = false;
            this.xrLabel743.StylePriority.UseFont = false;
            this.xrLabel743.StylePriority.UseTextAlignment = false;
            this.xrLabel743.Text = "8";
            this.xrLabel743.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel268
            // 
            this.xrPanel268.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel268.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel742,
            this.xrLabel743});
            this.xrPanel268.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel268.Name = "xrPanel268";
            this.xrPanel268.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel268.StylePriority.UseBorders = false;
            // 
            // xrLabel744
            // 
            this.xrLabel744.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel744.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel744.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel744.Multiline = true;
            this.xrLabel744.Name = "xrLabel744";
            this.xrLabel744.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel744.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel744.StylePriority.UseBorders = false;
            this.xrLabel744.StylePriority.UseFont = false;
            this.xrLabel744.StylePriority.UseTextAlignment = false;
            this.xrLabel744.Text = "Vrsta robe\r\nDesignation des merchandises";
            this.xrLabel744.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel745
            // 
            this.xrLabel745.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel745.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel745.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel745.Multiline = true;
            this.xrLabel745.Name = "xrLabel745";
        }
    }
}

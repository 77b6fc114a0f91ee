namespace lit.Module.Reports.CMR
{
    partial class CMR_1976
    {
        private void InitializeComponentPart32()
        {
            this.xrLabel932.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel933.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel933.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel933.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel933.Multiline = true;
            this.xrLabel933.Name = "xrLabel933";
            this.xrLabel933.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel933.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel933.StylePriority.UseBorders = false;
            this.xrLabel933.StylePriority.UseFont = false;
            this.xrLabel933.StylePriority.UseTextAlignment = false;
            this.xrLabel933.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel346
            // 
            this.xrPanel346.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel346.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel931,
            this.xrLabel932,
            this.xrLabel933});
            this.xrPanel346.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2.50005F);
            this.xrPanel346.Name = "xrPanel346";
            this.xrPanel346.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel346.StylePriority.UseBorders = false;
            // 
            // xrLabel934
            // 
            this.xrLabel934.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel934.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            this.xrLabel934.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel934.ForeColor = System.Drawing.Color.Black;
            this.xrLabel934.LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel934.Multiline = true;
            this.xrLabel934.Name = "xrLabel934";
            this.xrLabel934.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel934.SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            this.xrLabel934.StylePriority.UseBorders = false;
            this.xrLabel934.StylePriority.UseFont = false;
            this.xrLabel934.StylePriority.UseForeColor = false;
            // 
            // xrLabel935
            // 
            this.xrLabel935.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel935.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel935.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel935.Multiline = true;
            this.xrLabel935.Name = "xrLabel935";
            this.xrLabel935.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel935.SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            this.xrLabel935.StylePriority.UseBorders = false;
            this.xrLabel935.StylePriority.UseFont = false;
            this.xrLabel935.StylePriority.UseTextAlignment = false;
            this.xrLabel935.Text = "Razred\r\nClasse";
            this.xrLabel935.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel936
            // 
            this.xrLabel936.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel936.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel936.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel936.Multiline = true;
            this.xrLabel936.Name = "xrLabel936";
            this.xrLabel936.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel936.SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            this.xrLabel936.StylePriority.UseBorders = false;
            this.xrLabel936.StylePriority.UseFont = false;
            this.xrLabel936.StylePriority.UseTextAlignment = false;
            this.xrLabel936.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel347
            // 
            this.xrPanel347.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel347.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel934,
            this.xrLabel935,
            this.xrLabel936});
            this.xrPanel347.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel347.Name = "xrPanel347";
            this.xrPanel347.SizeF = new System.Drawing.SizeF(100F, 19.5F);
            this.xrPanel347.StylePriority.UseBorders = false;
            // 
            // xrPanel348
            // 
            this.xrPanel348.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel348.CanGrow = false;
            this.xrPanel348.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel344,
            this.xrPanel345,
            this.xrPanel346,
            this.xrPanel347});
            this.xrPanel348.KeepTogether = false;
            this.xrPanel348.LocationFloat = new DevExpress.Utils.PointFloat(24.99996F, 0F);
            this.xrPanel348.Name = "xrPanel348";
            this.xrPanel348.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel348.SizeF = new System.Drawing.SizeF(430F, 22F);
            this.xrPanel348.StylePriority.UseBorders = false;
            this.xrPanel348.StylePriority.UsePadding = false;
            this.xrPanel348.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel937
            // 
            this.xrLabel937.Angle = 90F;
            this.xrLabel937.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel937.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* E" +
                    "n cas de merchandises dangereuses indiquer, outre la certification eve\'")});
            this.xrLabel937.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel937.LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0F);
            this.xrLabel937.Multiline = true;
            this.xrLabel937.Name = "xrLabel937";
            this.xrLabel937.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel937.SizeF = new System.Drawing.SizeF(25F, 297.0001F);
            this.xrLabel937.StylePriority.UseBorders = false;
            this.xrLabel937.StylePriority.UseFont = false;
            this.xrLabel937.StylePriority.UsePadding = false;
            this.xrLabel937.StylePriority.UseTextAlignment = false;
            this.xrLabel937.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel937.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel938
            // 
            this.xrLabel938.Angle = 90F;
            this.xrLabel938.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel938.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite de " +
                    "l\'\'expediteur\'")});
            this.xrLabel938.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel938.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.99605F);
            this.xrLabel938.Multiline = true;
            this.xrLabel938.Name = "xrLabel938";
            this.xrLabel938.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel938.SizeF = new System.Drawing.SizeF(25F, 237.5001F);
            this.xrLabel938.StylePriority.UseBorders = false;
            this.xrLabel938.StylePriority.UseFont = false;
            this.xrLabel938.StylePriority.UseTextAlignment = false;
            this.xrLabel938.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel938.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel939
            // 
            this.xrLabel939.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel939.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel939.LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel939.Multiline = true;
            this.xrLabel939.Name = "xrLabel939";
            this.xrLabel939.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel939.SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            this.xrLabel939.StylePriority.UseBorders = false;
            this.xrLabel939.StylePriority.UseFont = false;
            this.xrLabel939.StylePriority.UseTextAlignment = false;
            this.xrLabel939.Text = "dana\r\nle";
            this.xrLabel939.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel940
            // 
            this.xrLabel940.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel940.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel940.LocationFloat = new DevExpress.Utils.PointFloat(8F, 38.5F);
            this.xrLabel940.Multiline = true;
            this.xrLabel940.Name = "xrLabel940";
            this.xrLabel940.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel940.SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            this.xrLabel940.StylePriority.UseBorders = false;
            this.xrLabel940.StylePriority.UseFont = false;
            this.xrLabel940.StylePriority.UseTextAlignment = false;
            this.xrLabel940.Text = "Mjesto\r\nLieu";
            this.xrLabel940.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel941
            // 
            this.xrLabel941.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel941.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel941.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel941.Multiline = true;
            this.xrLabel941.Name = "xrLabel941";
            this.xrLabel941.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel941.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel941.StylePriority.UseBorders = false;
            this.xrLabel941.StylePriority.UseFont = false;
            this.xrLabel941.StylePriority.UseTextAlignment = false;
            this.xrLabel941.Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            this.xrLabel941.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel942
            // 
            this.xrLabel942.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel942.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel942.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel942.Multiline = true;
            this.xrLabel942.Name = "xrLabel942";
            this.xrLabel942.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel942.SizeF = new System.Drawing.SizeF(120.4998F, 24.99997F);
            this.xrLabel942.StylePriority.UseBorders = false;
            this.xrLabel942.StylePriority.UseFont = false;
            this.xrLabel942.StylePriority.UseTextAlignment = false;
            this.xrLabel942.Text = "Pošiljku preuzeo\r\nMerchandises recues";
            this.xrLabel942.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel943
            // 
            this.xrLabel943.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel943.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel943.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel943.Multiline = true;
            this.xrLabel943.Name = "xrLabel943";
            this.xrLabel943.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel943.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel943.StylePriority.UseBorders = false;
            this.xrLabel943.StylePriority.UseFont = false;
            this.xrLabel943.StylePriority.UseTextAlignment = false;
            this.xrLabel943.Text = "24";
            this.xrLabel943.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel349
            // 
            this.xrPanel349.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel349.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel942,
            this.xrLabel943});
            this.xrPanel349.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499969F);
            this.xrPanel349.Name = "xrPanel349";
            this.xrPanel349.SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            this.xrPanel349.StylePriority.UseBorders = false;
            // 
            // xrPanel350
            // 
            this.xrPanel350.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel350.CanGrow = false;
            this.xrPanel350.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel939,
            this.xrLabel940,
            this.xrLabel941,
            this.xrPanel349});
            this.xrPanel350.KeepTogether = false;
            this.xrPanel350.LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            this.xrPanel350.Name = "xrPanel350";
            this.xrPanel350.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel350.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel350.StylePriority.UseBorders = false;
            this.xrPanel350.StylePriority.UsePadding = false;
            this.xrPanel350.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel944
            // 
            this.xrLabel944.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel944.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel944.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel944.Multiline = true;
            this.xrLabel944.Name = "xrLabel944";
            this.xrLabel944.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel944.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel944.StylePriority.UseBorders = false;
            this.xrLabel944.StylePriority.UseFont = false;
            this.xrLabel944.StylePriority.UseTextAlignment = false;
            this.xrLabel944.Text = "Potpis i pečat prijevoznika\r\nSignature et timbre de transporteur";
            this.xrLabel944.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel945
            // 
            this.xrLabel945.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel945.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel945.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel945.Multiline = true;
            this.xrLabel945.Name = "xrLabel945";
            this.xrLabel945.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel945.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel945.StylePriority.UseBorders = false;
            this.xrLabel945.StylePriority.UseFont = false;
            this.xrLabel945.StylePriority.UseTextAlignment = false;
            this.xrLabel945.Text = "23";
            this.xrLabel945.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel351
            // 
            this.xrPanel351.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel351.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel945});
            this.xrPanel351.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel351.Name = "xrPanel351";
            this.xrPanel351.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel351.StylePriority.UseBorders = false;
            // 
            // xrPanel352
            // 
            this.xrPanel352.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel352.CanGrow = false;
            this.xrPanel352.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel944,
            this.xrPanel351});
            this.xrPanel352.KeepTogether = false;
            this.xrPanel352.LocationFloat = new DevExpress.Utils.PointFloat(258F, 296F);
            this.xrPanel352.Name = "xrPanel352";
            this.xrPanel352.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel352.SizeF = new System.Drawing.SizeF(234F, 125F);
            this.xrPanel352.StylePriority.UseBorders = false;
            this.xrPanel352.StylePriority.UsePadding = false;
            this.xrPanel352.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel946
            // 
            this.xrLabel946.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel946.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel946.LocationFloat = new DevExpress.Utils.PointFloat(25F, 98F);
            this.xrLabel946.Multiline = true;
            this.xrLabel946.Name = "xrLabel946";
            this.xrLabel946.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel946.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel946.StylePriority.UseBorders = false;
            this.xrLabel946.StylePriority.UseFont = false;
            this.xrLabel946.StylePriority.UseTextAlignment = false;
            this.xrLabel946.Text = "Potpis i pečat pošiljaoca\r\nSignature et timbre de l\'expediteur";
            this.xrLabel946.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel947
            // 
            this.xrLabel947.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel947.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel947.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel947.Multiline = true;
            this.xrLabel947.Name = "xrLabel947";
            this.xrLabel947.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel947.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel947.StylePriority.UseBorders = false;
            this.xrLabel947.StylePriority.UseFont = false;
            this.xrLabel947.StylePriority.UseTextAlignment = false;
            this.xrLabel947.Text = "22";
            this.xrLabel947.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel353
            // 
            this.xrPanel353.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel353.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel947});
            this.xrPanel353.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel353.Name = "xrPanel353";
            this.xrPanel353.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel353.StylePriority.UseBorders = false;
            // 
            // xrPanel354
            // 
            this.xrPanel354.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel354.CanGrow = false;
            this.xrPanel354.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel946,
            this.xrPanel353});
            this.xrPanel354.KeepTogether = false;
            this.xrPanel354.LocationFloat = new DevExpress.Utils.PointFloat(25F, 296F);
            this.xrPanel354.Name = "xrPanel354";
            this.xrPanel354.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel354.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel354.StylePriority.UseBorders = false;
            this.xrPanel354.StylePriority.UsePadding = false;
            this.xrPanel354.StylePriority.UseTextAlignment = false;
            // 
            // xrLine61
            // 
            this.xrLine61.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine61.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 34.49615F);
            this.xrLine61.Name = "xrLine61";
            this.xrLine61.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine61.StylePriority.UseBorders = false;
            // 
            // xrLine62
            // 
            this.xrLine62.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine62.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 30.99805F);
            this.xrLine62.Name = "xrLine62";
            this.xrLine62.SizeF = new System.Drawing.SizeF(345.5001F, 3.498123F);
            this.xrLine62.StylePriority.UseBorders = false;
            // 
            // xrLine63
            // 
            this.xrLine63.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine63.LocationFloat = new DevExpress.Utils.PointFloat(1.999878F, 27.49994F);
            this.xrLine63.Name = "xrLine63";
            this.xrLine63.SizeF = new System.Drawing.SizeF(346.0003F, 3.498108F);
            this.xrLine63.StylePriority.UseBorders = false;
            // 
            // xrLine64
            // 
            this.xrLine64.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine64.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 23.99249F);
            this.xrLine64.Name = "xrLine64";
            this.xrLine64.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine64.StylePriority.UseBorders = false;
            // 
            // xrLine65
            // 
            this.xrLine65.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine65.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 20.49437F);
            this.xrLine65.Name = "xrLine65";
            this.xrLine65.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine65.StylePriority.UseBorders = false;
            // 
            // xrLine66
            // 
            this.xrLine66.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine66.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 16.99625F);
            this.xrLine66.Name = "xrLine66";
            this.xrLine66.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine66.StylePriority.UseBorders = false;
            // 
            // xrLine67
            // 
            this.xrLine67.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine67.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 13.49812F);
            this.xrLine67.Name = "xrLine67";
            this.xrLine67.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine67.StylePriority.UseBorders = false;
            // 
            // xrLine68
            // 
            this.xrLine68.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine68.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 5.998093F);
            this.xrLine68.Name = "xrLine68";
            this.xrLine68.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine68.StylePriority.UseBorders = false;
            // 
            // xrLine69
            // 
            this.xrLine69.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine69.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 2.499969F);
            this.xrLine69.Name = "xrLine69";
            this.xrLine69.SizeF = new System.Drawing.SizeF(110.5002F, 3.498123F);
            this.xrLine69.StylePriority.UseBorders = false;
            // 
            // xrLine70
            // 
            this.xrLine70.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLine70.LocationFloat = new DevExpress.Utils.PointFloat(237.4999F, 9.496246F);
            this.xrLine70.Name = "xrLine70";
            this.xrLine70.SizeF = new System.Drawing.SizeF(110.5002F, 4.001877F);
            this.xrLine70.StylePriority.UseBorders = false;
            // 
            // xrLabel948
            // 
            this.xrLabel948.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel948.CanGrow = false;
            this.xrLabel948.Font = new System.Drawing.Font("Arial Narrow", 7F);
            this.xrLabel948.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel948.Multiline = true;
            this.xrLabel948.Name = "xrLabel948";
            this.xrLabel948.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel948.SizeF = new System.Drawing.SizeF(193.8298F, 25F);
            this.xrLabel948.StylePriority.UseBorders = false;
            this.xrLabel948.StylePriority.UseFont = false;
            this.xrLabel948.Text = "Poduzeće\r\nRemboursement";
            // 
            // xrLabel949
            // 
            this.xrLabel949.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel949.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel949.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel949.Multiline = true;
            this.xrLabel949.Name = "xrLabel949";
            this.xrLabel949.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel949.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel949.StylePriority.UseBorders = false;
            this.xrLabel949.StylePriority.UseFont = false;
            this.xrLabel949.StylePriority.UseTextAlignment = false;
            this.xrLabel949.Text = "15";
            this.xrLabel949.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel355
            // 
            this.xrPanel355.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel355.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel948,
            this.xrLabel949});
            this.xrPanel355.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.490601F);
            this.xrPanel355.Name = "xrPanel355";
            this.xrPanel355.SizeF = new System.Drawing.SizeF(216.7498F, 25F);
            this.xrPanel355.StylePriority.UseBorders = false;
            // 
            // xrPanel356
            // 
            this.xrPanel356.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel356.CanGrow = false;
            this.xrPanel356.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine61,
            this.xrLine62,
            this.xrLine63,
            this.xrLine64,
            this.xrLine65,
            this.xrLine66,
            this.xrLine67,
            this.xrLine68,
            this.xrLine69,
            this.xrLine70,
            this.xrPanel355});
            this.xrPanel356.KeepTogether = false;
            this.xrPanel356.LocationFloat = new DevExpress.Utils.PointFloat(375F, 256F);
            this.xrPanel356.Name = "xrPanel356";
            this.xrPanel356.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel356.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel356.StylePriority.UseBorders = false;
            this.xrPanel356.StylePriority.UsePadding = false;
            this.xrPanel356.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel950
            // 
            this.xrLabel950.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel950.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssueDate]")});
            this.xrLabel950.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel950.ForeColor = System.Drawing.Color.Black;
            this.xrLabel950.LocationFloat = new DevExpress.Utils.PointFloat(267F, 3.5F);
            this.xrLabel950.Multiline = true;
            this.xrLabel950.Name = "xrLabel950";
            this.xrLabel950.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel950.SizeF = new System.Drawing.SizeF(81F, 24.99997F);
            this.xrLabel950.StylePriority.UseBorders = false;
            this.xrLabel950.StylePriority.UseFont = false;
            this.xrLabel950.StylePriority.UseForeColor = false;
            this.xrLabel950.Text = "Prijevoznik (S07)";
            this.xrLabel950.TextFormatString = "{0:dd.MM.yyyy.}";
            // 
            // xrLabel951
            // 
            this.xrLabel951.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel951.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel951.LocationFloat = new DevExpress.Utils.PointFloat(229.58F, 3.499969F);
            this.xrLabel951.Multiline = true;
            this.xrLabel951.Name = "xrLabel951";
            this.xrLabel951.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel951.SizeF = new System.Drawing.SizeF(33F, 25F);
            this.xrLabel951.StylePriority.UseBorders = false;
            this.xrLabel951.StylePriority.UseFont = false;
            this.xrLabel951.StylePriority.UseTextAlignment = false;
            this.xrLabel951.Text = "dana\r\nle";
            this.xrLabel951.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel952
            // 
            this.xrLabel952.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel952.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel952.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel952.Multiline = true;
            this.xrLabel952.Name = "xrLabel952";
            this.xrLabel952.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel952.SizeF = new System.Drawing.SizeF(62.57998F, 25F);
            this.xrLabel952.StylePriority.UseBorders = false;
            this.xrLabel952.StylePriority.UseFont = false;
            this.xrLabel952.StylePriority.UseTextAlignment = false;
            this.xrLabel952.Text = "Ispostavljeno u\r\nEtablie a";
            this.xrLabel952.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel953
            // 
            this.xrLabel953.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel953.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel953.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel953.Multiline = true;
            this.xrLabel953.Name = "xrLabel953";
            this.xrLabel953.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel953.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel953.StylePriority.UseBorders = false;
            this.xrLabel953.StylePriority.UseFont = false;
            this.xrLabel953.StylePriority.UseTextAlignment = false;
            this.xrLabel953.Text = "21";
            this.xrLabel953.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel357
            // 
            this.xrPanel357.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel357.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel952,
            this.xrLabel953});
            this.xrPanel357.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel357.Name = "xrPanel357";
            this.xrPanel357.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel357.StylePriority.UseBorders = false;
            // 
            // xrLabel954
            // 
            this.xrLabel954.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel954.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssuePlace]")});
            this.xrLabel954.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel954.ForeColor = System.Drawing.Color.Black;
            this.xrLabel954.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 3.500015F);
            this.xrLabel954.Multiline = true;
            this.xrLabel954.Name = "xrLabel954";
            this.xrLabel954.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel954.SizeF = new System.Drawing.SizeF(139.5F, 36.5F);
            this.xrLabel954.StylePriority.UseBorders = false;
            this.xrLabel954.StylePriority.UseFont = false;
            this.xrLabel954.StylePriority.UseForeColor = false;
            this.xrLabel954.StylePriority.UseTextAlignment = false;
            this.xrLabel954.Text = "Prijevoznik (S07)";
            this.xrLabel954.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel358
            // 
            this.xrPanel358.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel358.CanGrow = false;
            this.xrPanel358.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel950,
            this.xrLabel951,
            this.xrPanel357,
            this.xrLabel954});
            this.xrPanel358.KeepTogether = false;
            this.xrPanel358.LocationFloat = new DevExpress.Utils.PointFloat(25F, 256F);
            this.xrPanel358.Name = "xrPanel358";
            this.xrPanel358.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel358.SizeF = new System.Drawing.SizeF(350F, 40F);
            this.xrPanel358.StylePriority.UseBorders = false;
            this.xrPanel358.StylePriority.UsePadding = false;
            this.xrPanel358.StylePriority.UseTextAlignment = false;
            // 
            // xrCheckBox13
            // 
            this.xrCheckBox13.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox13.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[NonFranco]")});
            this.xrCheckBox13.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox13.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox13.LocationFloat = new DevExpress.Utils.PointFloat(25F, 38.49991F);
            this.xrCheckBox13.Name = "xrCheckBox13";
            this.xrCheckBox13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox13.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox13.StylePriority.UseBorders = false;
            this.xrCheckBox13.StylePriority.UseFont = false;
            this.xrCheckBox13.StylePriority.UseTextAlignment = false;
            this.xrCheckBox13.Text = "Plaća primatelj / Non Franco";
            // 
            // xrCheckBox14
            // 
            this.xrCheckBox14.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrCheckBox14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[Franco]")});
            this.xrCheckBox14.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrCheckBox14.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            this.xrCheckBox14.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.50006F);
            this.xrCheckBox14.Name = "xrCheckBox14";
            this.xrCheckBox14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrCheckBox14.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            this.xrCheckBox14.StylePriority.UseTextAlignment = false;
            this.xrCheckBox14.Text = "Plaća pošiljatelj / Franco";
            // 
            // xrLabel955
            // 
            this.xrLabel955.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel955.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel955.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 1.525879E-05F);
            this.xrLabel955.Multiline = true;
            this.xrLabel955.Name = "xrLabel955";
            this.xrLabel955.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel955.SizeF = new System.Drawing.SizeF(131.8038F, 25F);
            this.xrLabel955.StylePriority.UseBorders = false;
            this.xrLabel955.StylePriority.UseFont = false;
            this.xrLabel955.StylePriority.UseTextAlignment = false;
            this.xrLabel955.Text = "Odredbe o plaćanju vozarine\r\nPresciptions d-affranchissement";
            this.xrLabel955.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel956
            // 
            this.xrLabel956.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel956.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel956.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel956.Multiline = true;
            this.xrLabel956.Name = "xrLabel956";
            this.xrLabel956.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel956.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel956.StylePriority.UseBorders = false;
            this.xrLabel956.StylePriority.UseFont = false;
            this.xrLabel956.StylePriority.UseTextAlignment = false;
            this.xrLabel956.Text = "14";
            this.xrLabel956.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel359
            // 
            this.xrPanel359.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel359.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel955,
            this.xrLabel956});
            this.xrPanel359.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel359.Name = "xrPanel359";
            this.xrPanel359.SizeF = new System.Drawing.SizeF(154.7238F, 25F);
            this.xrPanel359.StylePriority.UseBorders = false;
            // 
            // xrLabel957
            // 
            this.xrLabel957.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel957.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[DirectionsToFreightPayment]")});
            this.xrLabel957.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel957.ForeColor = System.Drawing.Color.Black;
            this.xrLabel957.LocationFloat = new DevExpress.Utils.PointFloat(162.5F, 8.999969F);
            this.xrLabel957.Multiline = true;
            this.xrLabel957.Name = "xrLabel957";
            this.xrLabel957.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel957.SizeF = new System.Drawing.SizeF(185.5F, 40.99998F);
            this.xrLabel957.StylePriority.UseBorders = false;
            this.xrLabel957.StylePriority.UseFont = false;
            this.xrLabel957.StylePriority.UseForeColor = false;
            this.xrLabel957.Text = "Prijevoznik (S07)";
            // 
            // xrPanel360
            // 
            this.xrPanel360.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel360.CanGrow = false;
        }
    }
}

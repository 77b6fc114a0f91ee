namespace lit.Module.Reports.CMR {
    partial class CMR_1976  {
        private void InitializeComponentPart17() {
            this.xrPanel163.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            this.xrPanel163.Name = "xrPanel163";
            this.xrPanel163.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel163.StylePriority.UseBorders = false;
            // 
            // xrLabel454
            // 
            this.xrLabel454.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel454.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel454.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel454.Multiline = true;
            this.xrLabel454.Name = "xrLabel454";
            this.xrLabel454.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel454.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            this.xrLabel454.StylePriority.UseBorders = false;
            this.xrLabel454.StylePriority.UseFont = false;
            this.xrLabel454.StylePriority.UseTextAlignment = false;
            this.xrLabel454.Text = "Statistički broj\r\nNo. statistique";
            this.xrLabel454.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel455
            // 
            this.xrLabel455.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel455.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel455.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel455.Multiline = true;
            this.xrLabel455.Name = "xrLabel455";
            this.xrLabel455.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel455.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel455.StylePriority.UseBorders = false;
            this.xrLabel455.StylePriority.UseFont = false;
            this.xrLabel455.StylePriority.UseTextAlignment = false;
            this.xrLabel455.Text = "10";
            this.xrLabel455.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel164
            // 
            this.xrPanel164.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel164.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel456,
            this.xrLabel457});
            this.xrPanel164.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel164.Name = "xrPanel164";
            this.xrPanel164.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel164.StylePriority.UseBorders = false;
            // 
            // xrLabel456
            // 
            this.xrLabel456.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel456.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel456.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel456.Multiline = true;
            this.xrLabel456.Name = "xrLabel456";
            this.xrLabel456.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel456.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel456.StylePriority.UseBorders = false;
            this.xrLabel456.StylePriority.UseFont = false;
            this.xrLabel456.StylePriority.UseTextAlignment = false;
            this.xrLabel456.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
            this.xrLabel456.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel457
            // 
            this.xrLabel457.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel457.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel457.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel457.Multiline = true;
            this.xrLabel457.Name = "xrLabel457";
            this.xrLabel457.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel457.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel457.StylePriority.UseBorders = false;
            this.xrLabel457.StylePriority.UseFont = false;
            this.xrLabel457.StylePriority.UseTextAlignment = false;
            this.xrLabel457.Text = "8";
            this.xrLabel457.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel165
            // 
            this.xrPanel165.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel165.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel458,
            this.xrLabel459});
            this.xrPanel165.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel165.Name = "xrPanel165";
            this.xrPanel165.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel165.StylePriority.UseBorders = false;
            // 
            // xrLabel458
            // 
            this.xrLabel458.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel458.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel458.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel458.Multiline = true;
            this.xrLabel458.Name = "xrLabel458";
            this.xrLabel458.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel458.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel458.StylePriority.UseBorders = false;
            this.xrLabel458.StylePriority.UseFont = false;
            this.xrLabel458.StylePriority.UseTextAlignment = false;
            this.xrLabel458.Text = "Vrsta robe\r\nDesignation des merchandi" + "ses";
            this.xrLabel458.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel459
            // 
            this.xrLabel459.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel459.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel459.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel459.Multiline = true;
            this.xrLabel459.Name = "xrLabel459";
            this.xrLabel459.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel459.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel459.StylePriority.UseBorders = false;
            this.xrLabel459.StylePriority.UseFont = false;
            this.xrLabel459.StylePriority.UseTextAlignment = false;
            this.xrLabel459.Text = "9";
            this.xrLabel459.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel166
            // 
            this.xrPanel166.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel166.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel460,
            this.xrLabel461});
            this.xrPanel166.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel166.Name = "xrPanel166";
            this.xrPanel166.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel166.StylePriority.UseBorders = false;
            // 
            // xrLabel460
            // 
            this.xrLabel460.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel460.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel460.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel460.Multiline = true;
            this.xrLabel460.Name = "xrLabel460";
            this.xrLabel460.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel460.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel460.StylePriority.UseBorders = false;
            this.xrLabel460.StylePriority.UseFont = false;
            this.xrLabel460.StylePriority.UseTextAlignment = false;
            this.xrLabel460.Text = "Oznaka i broj\r\nMargues et numeros";
            this.xrLabel460.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel461
            // 
            this.xrLabel461.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel461.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel461.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel461.Multiline = true;
            this.xrLabel461.Name = "xrLabel461";
            this.xrLabel461.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel461.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel461.StylePriority.UseBorders = false;
            this.xrLabel461.StylePriority.UseFont = false;
            this.xrLabel461.StylePriority.UseTextAlignment = false;
            this.xrLabel461.Text = "6";
            this.xrLabel461.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel167
            // 
            this.xrPanel167.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel167.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel462,
            this.xrLabel463});
            this.xrPanel167.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel167.Name = "xrPanel167";
            this.xrPanel167.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel167.StylePriority.UseBorders = false;
            // 
            // xrLabel462
            // 
            this.xrLabel462.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel462.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel462.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel462.Multiline = true;
            this.xrLabel462.Name = "xrLabel462";
            this.xrLabel462.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel462.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel462.StylePriority.UseBorders = false;
            this.xrLabel462.StylePriority.UseFont = false;
            this.xrLabel462.StylePriority.UseTextAlignment = false;
            this.xrLabel462.Text = "Broj koleta\r\nNombre des colis";
            this.xrLabel462.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel463
            // 
            this.xrLabel463.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel463.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel463.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel463.Multiline = true;
            this.xrLabel463.Name = "xrLabel463";
            this.xrLabel463.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel463.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel463.StylePriority.UseBorders = false;
            this.xrLabel463.StylePriority.UseFont = false;
            this.xrLabel463.StylePriority.UseTextAlignment = false;
            this.xrLabel463.Text = "7";
            this.xrLabel463.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel465
            // 
            this.xrLabel465.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel465.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel465.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel465.Multiline = true;
            this.xrLabel465.Name = "xrLabel465";
            this.xrLabel465.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel465.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel465.StylePriority.UseBorders = false;
            this.xrLabel465.StylePriority.UseFont = false;
            this.xrLabel465.StylePriority.UsePadding = false;
            this.xrLabel465.StylePriority.UseTextAlignment = false;
            this.xrLabel465.Text = "A";
            this.xrLabel465.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel467
            // 
            this.xrLabel467.Angle = 90F;
            this.xrLabel467.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel467.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas" +
                    " echeant, le lettre ADR.\'")});
            this.xrLabel467.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel467.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel467.Multiline = true;
            this.xrLabel467.Name = "xrLabel467";
            this.xrLabel467.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel467.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel467.StylePriority.UseBorders = false;
            this.xrLabel467.StylePriority.UseFont = false;
            this.xrLabel467.StylePriority.UsePadding = false;
            this.xrLabel467.StylePriority.UseTextAlignment = false;
            this.xrLabel467.Text = "Sa debelim crtama mora popuniti prijev" +
                "oznik les parties encadrees de lignes grasses doivent etre remplies par le tra" +
                "nsporteur";
            this.xrLabel467.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel468
            // 
            this.xrLabel468.Angle = 90F;
            this.xrLabel468.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel468.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses" +
                    " doivent etre remplies par le transporteur\'")});
            this.xrLabel468.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel468.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel468.Multiline = true;
            this.xrLabel468.Name = "xrLabel468";
            this.xrLabel468.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel468.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel468.StylePriority.UseBorders = false;
            this.xrLabel468.StylePriority.UseFont = false;
            this.xrLabel468.StylePriority.UseTextAlignment = false;
            this.xrLabel468.Text = "Sa debelim crtama mora popuniti prijev" +
                "oznik les parties encadrees de lignes grasses doivent etre remplies par le tra" +
                "nsporteur";
            this.xrLabel468.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrPanel170
            // 
            this.xrPanel170.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel170.CanGrow = false;
            this.xrPanel170.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel169,
            this.xrLabel471});
            this.xrPanel170.KeepTogether = false;
            this.xrPanel170.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
            this.xrPanel170.Name = "xrPanel170";
            this.xrPanel170.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel170.SizeF = new System.Drawing.SizeF(350F, 133F);
            this.xrPanel170.StylePriority.UseBorders = false;
            this.xrPanel170.StylePriority.UsePadding = false;
            this.xrPanel170.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel169
            // 
            this.xrPanel169.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel169.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel469,
            this.xrLabel470});
            this.xrPanel169.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel169.Name = "xrPanel169";
            this.xrPanel169.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel169.StylePriority.UseBorders = false;
            // 
            // xrLabel469
            // 
            this.xrLabel469.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel469.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel469.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel469.Multiline = true;
            this.xrLabel469.Name = "xrLabel469";
            this.xrLabel469.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel469.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel469.StylePriority.UseBorders = false;
            this.xrLabel469.StylePriority.UseFont = false;
            this.xrLabel469.StylePriority.UseTextAlignment = false;
            this.xrLabel469.Text = "Primjedbe i ograničenja prijevoznika\r\nReserves et observations du tran" +
                "sporter";
            this.xrLabel469.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel470
            // 
            this.xrLabel470.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel470.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel470.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel470.Multiline = true;
            this.xrLabel470.Name = "xrLabel470";
            this.xrLabel470.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel470.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel470.StylePriority.UseBorders = false;
            this.xrLabel470.StylePriority.UseFont = false;
            this.xrLabel470.StylePriority.UseTextAlignment = false;
            this.xrLabel470.Text = "18";
            this.xrLabel470.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel471
            // 
            this.xrLabel471.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel471.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
            this.xrLabel471.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel471.ForeColor = System.Drawing.Color.Black;
            this.xrLabel471.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
            this.xrLabel471.Multiline = true;
            this.xrLabel471.Name = "xrLabel471";
            this.xrLabel471.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel471.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
            this.xrLabel471.StylePriority.UseBorders = false;
            this.xrLabel471.StylePriority.UseFont = false;
            this.xrLabel471.StylePriority.UseForeColor = false;
            this.xrLabel471.Text = "Prijevoznik (S07)";
            // 
            // xrPanel172
            // 
            this.xrPanel172.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel172.CanGrow = false;
            this.xrPanel172.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel171,
            this.xrLabel474});
            this.xrPanel172.KeepTogether = false;
            this.xrPanel172.LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
            this.xrPanel172.Name = "xrPanel172";
            this.xrPanel172.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel172.SizeF = new System.Drawing.SizeF(350F, 73F);
            this.xrPanel172.StylePriority.UseBorders = false;
            this.xrPanel172.StylePriority.UsePadding = false;
            this.xrPanel172.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel171
            // 
            this.xrPanel171.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel171.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel472,
            this.xrLabel473});
            this.xrPanel171.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel171.Name = "xrPanel171";
            this.xrPanel171.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel171.StylePriority.UseBorders = false;
            // 
            // xrLabel472
            // 
            this.xrLabel472.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel472.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel472.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel472.Multiline = true;
            this.xrLabel472.Name = "xrLabel472";
            this.xrLabel472.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel472.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel472.StylePriority.UseBorders = false;
            this.xrLabel472.StylePriority.UseFont = false;
            this.xrLabel472.StylePriority.UseTextAlignment = false;
            this.xrLabel472.Text = "Popratne liste\r\nDocuments annexes";
            this.xrLabel472.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel473
            // 
            this.xrLabel473.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel473.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel473.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel473.Multiline = true;
            this.xrLabel473.Name = "xrLabel473";
            this.xrLabel473.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel473.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel473.StylePriority.UseBorders = false;
            this.xrLabel473.StylePriority.UseFont = false;
            this.xrLabel473.StylePriority.UseTextAlignment = false;
            this.xrLabel473.Text = "5";
            this.xrLabel473.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel474
            // 
            this.xrLabel474.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel474.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
            this.xrLabel474.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel474.ForeColor = System.Drawing.Color.Black;
            this.xrLabel474.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel474.Multiline = true;
            this.xrLabel474.Name = "xrLabel474";
            this.xrLabel474.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel474.SizeF = new System.Drawing.SizeF(325F, 45.5F);
            this.xrLabel474.StylePriority.UseBorders = false;
            this.xrLabel474.StylePriority.UseFont = false;
            this.xrLabel474.StylePriority.UseForeColor = false;
            this.xrLabel474.Text = "Prijevoznik (S07)";
            // 
            // xrPanel174
            // 
            this.xrPanel174.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel174.CanGrow = false;
            this.xrPanel174.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel173,
            this.xrLabel477});
            this.xrPanel174.KeepTogether = false;
            this.xrPanel174.LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            this.xrPanel174.Name = "xrPanel174";
            this.xrPanel174.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel174.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel174.StylePriority.UseBorders = false;
            this.xrPanel174.StylePriority.UsePadding = false;
            this.xrPanel174.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel173
            // 
            this.xrPanel173.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel173.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel475,
            this.xrLabel476});
            this.xrPanel173.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel173.Name = "xrPanel173";
            this.xrPanel173.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel173.StylePriority.UseBorders = false;
            // 
            // xrLabel475
            // 
            this.xrLabel475.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel475.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel475.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel475.Multiline = true;
            this.xrLabel475.Name = "xrLabel475";
            this.xrLabel475.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel475.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel475.StylePriority.UseBorders = false;
            this.xrLabel475.StylePriority.UseFont = false;
            this.xrLabel475.StylePriority.UseTextAlignment = false;
            this.xrLabel475.Text = "Mjesto i datum preuzimanja (mjesto, zemlja)\r\nLieu et date de la prise en charge" +
                " de la merchandise (lieu, pays)";
            this.xrLabel475.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel476
            // 
            this.xrLabel476.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel476.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel476.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel476.Multiline = true;
            this.xrLabel476.Name = "xrLabel476";
            this.xrLabel476.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel476.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel476.StylePriority.UseBorders = false;
            this.xrLabel476.StylePriority.UseFont = false;
            this.xrLabel476.StylePriority.UseTextAlignment = false;
            this.xrLabel476.Text = "4";
            this.xrLabel476.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel477
            // 
            this.xrLabel477.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel477.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
            this.xrLabel477.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel477.ForeColor = System.Drawing.Color.Black;
            this.xrLabel477.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
            this.xrLabel477.Multiline = true;
            this.xrLabel477.Name = "xrLabel477";
            this.xrLabel477.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel477.SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
            this.xrLabel477.StylePriority.UseBorders = false;
            this.xrLabel477.StylePriority.UseFont = false;
            this.xrLabel477.StylePriority.UseForeColor = false;
            this.xrLabel477.Text = "Prijevoznik (S07)";
            // 
            // xrPanel177
            // 
            this.xrPanel177.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel177.CanGrow = false;
            this.xrPanel177.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel175,
            this.xrPanel176,
            this.xrLabel482,
            this.xrLabel483});
            this.xrPanel177.KeepTogether = false;
            this.xrPanel177.LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            this.xrPanel177.Name = "xrPanel177";
            this.xrPanel177.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel177.SizeF = new System.Drawing.SizeF(350F, 160F);
            this.xrPanel177.StylePriority.UseBorders = false;
            this.xrPanel177.StylePriority.UsePadding = false;
            this.xrPanel177.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel175
            // 
            this.xrPanel175.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel175.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel478,
            this.xrLabel479});
            this.xrPanel175.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            this.xrPanel175.Name = "xrPanel175";
            this.xrPanel175.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel175.StylePriority.UseBorders = false;
            // 
            // xrLabel478
            // 
            this.xrLabel478.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel478.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adresse, p" +
                    "ays)\'")});
            this.xrLabel478.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel478.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel478.Multiline = true;
            this.xrLabel478.Name = "xrLabel478";
            this.xrLabel478.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel478.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel478.StylePriority.UseBorders = false;
            this.xrLabel478.StylePriority.UseFont = false;
            this.xrLabel478.StylePriority.UseTextAlignment = false;
            this.xrLabel478.Text = "Mjesto isporuke (";
            this.xrLabel478.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel479
            // 
            this.xrLabel479.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel479.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel479.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel479.Multiline = true;
            this.xrLabel479.Name = "xrLabel479";
            this.xrLabel479.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel479.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel479.StylePriority.UseBorders = false;
            this.xrLabel479.StylePriority.UseFont = false;
            this.xrLabel479.StylePriority.UseTextAlignment = false;
            this.xrLabel479.Text = "17";
            this.xrLabel479.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel176
            // 
            this.xrPanel176.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel176.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel480,
            this.xrLabel481});
            this.xrPanel176.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel176.Name = "xrPanel176";
            this.xrPanel176.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel176.StylePriority.UseBorders = false;
            // 
            // xrLabel480
            // 
            this.xrLabel480.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel480.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel480.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel480.Multiline = true;
            this.xrLabel480.Name = "xrLabel480";
            this.xrLabel480.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel480.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel480.StylePriority.UseBorders = false;
            this.xrLabel480.StylePriority.UseFont = false;
            this.xrLabel480.StylePriority.UseTextAlignment = false;
            this.xrLabel480.Text = "Prijevoznik (ime, adresa, zemlja)\r\nTransporteur (nom, adresse, pays)";
            this.xrLabel480.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel481
            // 
            this.xrLabel481.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel481.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel481.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel481.Multiline = true;
            this.xrLabel481.Name = "xrLabel481";
            this.xrLabel481.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel481.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel481.StylePriority.UseBorders = false;
            this.xrLabel481.StylePriority.UseFont = false;
            this.xrLabel481.StylePriority.UseTextAlignment = false;
            this.xrLabel481.Text = "16";
            this.xrLabel481.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel482
            // 
            this.xrLabel482.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel482.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            this.xrLabel482.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel482.ForeColor = System.Drawing.Color.Black;
            this.xrLabel482.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel482.Multiline = true;
            this.xrLabel482.Name = "xrLabel482";
            this.xrLabel482.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel482.SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            this.xrLabel482.StylePriority.UseBorders = false;
            this.xrLabel482.StylePriority.UseFont = false;
            this.xrLabel482.StylePriority.UseForeColor = false;
            this.xrLabel482.Text = "Prijevoznik (S07)";
            // 
            // xrLabel483
            // 
            this.xrLabel483.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel483.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            this.xrLabel483.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel483.ForeColor = System.Drawing.Color.Black;
            this.xrLabel483.LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel483.Multiline = true;
            this.xrLabel483.Name = "xrLabel483";
            this.xrLabel483.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel483.SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            this.xrLabel483.StylePriority.UseBorders = false;
            this.xrLabel483.StylePriority.UseFont = false;
            this.xrLabel483.StylePriority.UseForeColor = false;
            this.xrLabel483.Text = "Prijevoznik (S07)";
            // 
            // xrPanel179
            // 
            this.xrPanel179.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel179.CanGrow = false;
            this.xrPanel179.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel178,
            this.xrLabel486});
            this.xrPanel179.KeepTogether = false;
            this.xrPanel179.LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            this.xrPanel179.Name = "xrPanel179";
            this.xrPanel179.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel179.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel179.StylePriority.UseBorders = false;
            this.xrPanel179.StylePriority.UsePadding = false;
            this.xrPanel179.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel178
            // 
            this.xrPanel178.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel178.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel484,
            this.xrLabel485});
            this.xrPanel178.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            this.xrPanel178.Name = "xrPanel178";
            this.xrPanel178.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel178.StylePriority.UseBorders = false;
            // 
            // xrLabel484
            // 
            this.xrLabel484.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel484.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel484.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel484.Multiline = true;
            this.xrLabel484.Name = "xrLabel484";
            this.xrLabel484.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel484.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel484.StylePriority.UseBorders = false;
            this.xrLabel484.StylePriority.UseFont = false;
            this.xrLabel484.StylePriority.UseTextAlignment = false;
            this.xrLabel484.Text = "Mjesto isporuke (mjesto, zemlja, datum)\r\nLieu prevu pour la livrasion de la " +
                "merchandise (lieu, pays, date)";
            this.xrLabel484.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel485
            // 
            this.xrLabel485.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel485.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel485.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel485.Multiline = true;
            this.xrLabel485.Name = "xrLabel485";
            this.xrLabel485.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel485.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel485.StylePriority.UseBorders = false;
            this.xrLabel485.StylePriority.UseFont = false;
            this.xrLabel485.StylePriority.UseTextAlignment = false;
            this.xrLabel485.Text = "3";
            this.xrLabel485.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel486
            // 
            this.xrLabel486.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel486.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            this.xrLabel486.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel486.ForeColor = System.Drawing.Color.Black;
            this.xrLabel486.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel486.Multiline = true;
            this.xrLabel486.Name = "xrLabel486";
            this.xrLabel486.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel486.SizeF = new System.Drawing.SizeF(323F, 32.5F);
            this.xrLabel486.StylePriority.UseBorders = false;
            this.xrLabel486.StylePriority.UseFont = false;
            this.xrLabel486.StylePriority.UseForeColor = false;
        }
    }
}

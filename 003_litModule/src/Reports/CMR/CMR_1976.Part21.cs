namespace lit.Module.Reports.CMR {
    partial class CMR_1976 {
        private void InitializeComponentPart21() {
            // 
            // xrLabel586
            // 
            this.xrLabel586.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel586.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
            this.xrLabel586.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel586.ForeColor = System.Drawing.Color.Black;
            this.xrLabel586.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
            this.xrLabel586.Multiline = true;
            this.xrLabel586.Name = "xrLabel586";
            this.xrLabel586.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel586.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel586.StylePriority.UseBorders = false;
            this.xrLabel586.StylePriority.UseFont = false;
            this.xrLabel586.StylePriority.UseForeColor = false;
            this.xrLabel586.StylePriority.UseTextAlignment = false;
            this.xrLabel586.Text = "12356,123";
            this.xrLabel586.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel586.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrPanel210
            // 
            this.xrPanel210.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel210.CanGrow = false;
            this.xrPanel210.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel585,
            this.xrLabel586});
            this.xrPanel210.KeepTogether = false;
            this.xrPanel210.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
            this.xrPanel210.Name = "xrPanel210";
            this.xrPanel210.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel210.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel210.StylePriority.UseBorders = false;
            this.xrPanel210.StylePriority.UsePadding = false;
            this.xrPanel210.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel587
            // 
            this.xrLabel587.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel587.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
            this.xrLabel587.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel587.ForeColor = System.Drawing.Color.Black;
            this.xrLabel587.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
            this.xrLabel587.Multiline = true;
            this.xrLabel587.Name = "xrLabel587";
            this.xrLabel587.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel587.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
            this.xrLabel587.StylePriority.UseBorders = false;
            this.xrLabel587.StylePriority.UseFont = false;
            this.xrLabel587.StylePriority.UseForeColor = false;
            this.xrLabel587.Text = "Prijevoznik (S07)";
            // 
            // xrPanel211
            // 
            this.xrPanel211.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel211.CanGrow = false;
            this.xrPanel211.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel587});
            this.xrPanel211.KeepTogether = false;
            this.xrPanel211.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel211.Name = "xrPanel211";
            this.xrPanel211.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel211.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel211.StylePriority.UseBorders = false;
            this.xrPanel211.StylePriority.UsePadding = false;
            this.xrPanel211.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel588
            // 
            this.xrLabel588.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel588.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
            this.xrLabel588.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel588.ForeColor = System.Drawing.Color.Black;
            this.xrLabel588.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
            this.xrLabel588.Multiline = true;
            this.xrLabel588.Name = "xrLabel588";
            this.xrLabel588.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel588.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
            this.xrLabel588.StylePriority.UseBorders = false;
            this.xrLabel588.StylePriority.UseFont = false;
            this.xrLabel588.StylePriority.UseForeColor = false;
            this.xrLabel588.Text = "Prijevoznik (S07)";
            // 
            // xrLabel589
            // 
            this.xrLabel589.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel589.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
            this.xrLabel589.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel589.ForeColor = System.Drawing.Color.Black;
            this.xrLabel589.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
            this.xrLabel589.Multiline = true;
            this.xrLabel589.Name = "xrLabel589";
            this.xrLabel589.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel589.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
            this.xrLabel589.StylePriority.UseBorders = false;
            this.xrLabel589.StylePriority.UseFont = false;
            this.xrLabel589.StylePriority.UseForeColor = false;
            this.xrLabel589.Text = "Prijevoznik (S07)";
            // 
            // xrLabel590
            // 
            this.xrLabel590.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel590.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
            this.xrLabel590.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel590.ForeColor = System.Drawing.Color.Black;
            this.xrLabel590.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
            this.xrLabel590.Multiline = true;
            this.xrLabel590.Name = "xrLabel590";
            this.xrLabel590.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel590.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
            this.xrLabel590.StylePriority.UseBorders = false;
            this.xrLabel590.StylePriority.UseFont = false;
            this.xrLabel590.StylePriority.UseForeColor = false;
            this.xrLabel590.Text = "Prijevoznik (S07)";
            // 
            // xrLabel591
            // 
            this.xrLabel591.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel591.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
            this.xrLabel591.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel591.ForeColor = System.Drawing.Color.Black;
            this.xrLabel591.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
            this.xrLabel591.Multiline = true;
            this.xrLabel591.Name = "xrLabel591";
            this.xrLabel591.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel591.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
            this.xrLabel591.StylePriority.UseBorders = false;
            this.xrLabel591.StylePriority.UseFont = false;
            this.xrLabel591.StylePriority.UseForeColor = false;
            this.xrLabel591.Text = "Prijevoznik (S07)";
            this.xrLabel591.TextFormatString = "{0:#}";
            // 
            // xrLabel592
            // 
            this.xrLabel592.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel592.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
            this.xrLabel592.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel592.ForeColor = System.Drawing.Color.Black;
            this.xrLabel592.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
            this.xrLabel592.Multiline = true;
            this.xrLabel592.Name = "xrLabel592";
            this.xrLabel592.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel592.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
            this.xrLabel592.StylePriority.UseBorders = false;
            this.xrLabel592.StylePriority.UseFont = false;
            this.xrLabel592.StylePriority.UseForeColor = false;
            this.xrLabel592.Text = "Prijevoznik (S07)";
            // 
            // xrPanel212
            // 
            this.xrPanel212.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel212.CanGrow = false;
            this.xrPanel212.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel588,
            this.xrLabel589,
            this.xrLabel590,
            this.xrLabel591,
            this.xrLabel592});
            this.xrPanel212.KeepTogether = false;
            this.xrPanel212.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
            this.xrPanel212.Name = "xrPanel212";
            this.xrPanel212.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel212.SizeF = new System.Drawing.SizeF(430F, 228F);
            this.xrPanel212.StylePriority.UseBorders = false;
            this.xrPanel212.StylePriority.UsePadding = false;
            this.xrPanel212.StylePriority.UseTextAlignment = false;
            // 
            // detailBand4
            // 
            this.detailBand4.BorderColor = System.Drawing.Color.Black;
            this.detailBand4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel464,
            this.xrLabel466,
            this.xrLabel581,
            this.xrLabel582,
            this.xrPanel209,
            this.xrPanel210,
            this.xrPanel211,
            this.xrPanel212});
            this.detailBand4.ForeColor = System.Drawing.Color.Black;
            this.detailBand4.HeightF = 228F;
            this.detailBand4.Name = "detailBand4";
            this.detailBand4.StylePriority.UseBorderColor = false;
            this.detailBand4.StylePriority.UseForeColor = false;
            // 
            // xrLabel593
            // 
            this.xrLabel593.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel593.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel593.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
            this.xrLabel593.Multiline = true;
            this.xrLabel593.Name = "xrLabel593";
            this.xrLabel593.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel593.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
            this.xrLabel593.StylePriority.UseBorders = false;
            this.xrLabel593.StylePriority.UseFont = false;
            this.xrLabel593.StylePriority.UseTextAlignment = false;
            this.xrLabel593.Text = "Zapremina m3\r\nVolume m3";
            this.xrLabel593.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel594
            // 
            this.xrLabel594.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel594.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel594.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
            this.xrLabel594.Multiline = true;
            this.xrLabel594.Name = "xrLabel594";
            this.xrLabel594.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel594.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel594.StylePriority.UseBorders = false;
            this.xrLabel594.StylePriority.UseFont = false;
            this.xrLabel594.StylePriority.UseTextAlignment = false;
            this.xrLabel594.Text = "12";
            this.xrLabel594.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel213
            // 
            this.xrPanel213.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel213.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel593,
            this.xrLabel594});
            this.xrPanel213.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
            this.xrPanel213.Name = "xrPanel213";
            this.xrPanel213.SizeF = new System.Drawing.SizeF(88F, 30F);
            this.xrPanel213.StylePriority.UseBorders = false;
            // 
            // xrLabel595
            // 
            this.xrLabel595.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel595.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel595.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
            this.xrLabel595.Multiline = true;
            this.xrLabel595.Name = "xrLabel595";
            this.xrLabel595.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel595.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
            this.xrLabel595.StylePriority.UseBorders = false;
            this.xrLabel595.StylePriority.UseFont = false;
            this.xrLabel595.StylePriority.UseTextAlignment = false;
            this.xrLabel595.Text = "Bruto težina, kg\r\nPoids brut, kg";
            this.xrLabel595.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel596
            // 
            this.xrLabel596.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel596.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel596.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
            this.xrLabel596.Multiline = true;
            this.xrLabel596.Name = "xrLabel596";
            this.xrLabel596.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel596.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
            this.xrLabel596.StylePriority.UseBorders = false;
            this.xrLabel596.StylePriority.UseFont = false;
            this.xrLabel596.StylePriority.UseTextAlignment = false;
            this.xrLabel596.Text = "11";
            this.xrLabel596.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel214
            // 
            this.xrPanel214.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel214.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel595,
            this.xrLabel596});
            this.xrPanel214.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
            this.xrPanel214.Name = "xrPanel214";
            this.xrPanel214.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel214.StylePriority.UseBorders = false;
            // 
            // xrLabel597
            // 
            this.xrLabel597.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel597.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel597.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel597.Multiline = true;
            this.xrLabel597.Name = "xrLabel597";
            this.xrLabel597.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel597.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            this.xrLabel597.StylePriority.UseBorders = false;
            this.xrLabel597.StylePriority.UseFont = false;
            this.xrLabel597.StylePriority.UseTextAlignment = false;
            this.xrLabel597.Text = "Statistički broj\r\nNo. statistique";
            this.xrLabel597.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel598
            // 
            this.xrLabel598.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel598.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel598.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel598.Multiline = true;
            this.xrLabel598.Name = "xrLabel598";
            this.xrLabel598.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel598.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel598.StylePriority.UseBorders = false;
            this.xrLabel598.StylePriority.UseFont = false;
            this.xrLabel598.StylePriority.UseTextAlignment = false;
            this.xrLabel598.Text = "10";
            this.xrLabel598.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel215
            // 
            this.xrPanel215.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel215.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel597,
            this.xrLabel598});
            this.xrPanel215.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            this.xrPanel215.Name = "xrPanel215";
            this.xrPanel215.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel215.StylePriority.UseBorders = false;
            // 
            // xrLabel599
            // 
            this.xrLabel599.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel599.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel599.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel599.Multiline = true;
            this.xrLabel599.Name = "xrLabel599";
            this.xrLabel599.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel599.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel599.StylePriority.UseBorders = false;
            this.xrLabel599.StylePriority.UseFont = false;
            this.xrLabel599.StylePriority.UseTextAlignment = false;
            this.xrLabel599.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
            this.xrLabel599.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel600
            // 
            this.xrLabel600.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel600.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel600.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel600.Multiline = true;
            this.xrLabel600.Name = "xrLabel600";
            this.xrLabel600.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel600.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel600.StylePriority.UseBorders = false;
            this.xrLabel600.StylePriority.UseFont = false;
            this.xrLabel600.StylePriority.UseTextAlignment = false;
            this.xrLabel600.Text = "8";
            this.xrLabel600.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel216
            // 
            this.xrPanel216.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel216.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel599,
            this.xrLabel600});
            this.xrPanel216.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel216.Name = "xrPanel216";
            this.xrPanel216.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel216.StylePriority.UseBorders = false;
            // 
            // xrLabel601
            // 
            this.xrLabel601.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel601.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel601.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel601.Multiline = true;
            this.xrLabel601.Name = "xrLabel601";
            this.xrLabel601.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel601.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel601.StylePriority.UseBorders = false;
            this.xrLabel601.StylePriority.UseFont = false;
            this.xrLabel601.StylePriority.UseTextAlignment = false;
            this.xrLabel601.Text = "Vrsta robe\r\nDesignation des merchandises";
            this.xrLabel601.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel602
            // 
            this.xrLabel602.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel602.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel602.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel602.Multiline = true;
            this.xrLabel602.Name = "xrLabel602";
            this.xrLabel602.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel602.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel602.StylePriority.UseBorders = false;
            this.xrLabel602.StylePriority.UseFont = false;
            this.xrLabel602.StylePriority.UseTextAlignment = false;
            this.xrLabel602.Text = "9";
            this.xrLabel602.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel217
            // 
            this.xrPanel217.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel217.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel601,
            this.xrLabel602});
            this.xrPanel217.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel217.Name = "xrPanel217";
            this.xrPanel217.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel217.StylePriority.UseBorders = false;
            // 
            // xrLabel603
            // 
            this.xrLabel603.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel603.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel603.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel603.Multiline = true;
            this.xrLabel603.Name = "xrLabel603";
            this.xrLabel603.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel603.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel603.StylePriority.UseBorders = false;
            this.xrLabel603.StylePriority.UseFont = false;
            this.xrLabel603.StylePriority.UseTextAlignment = false;
            this.xrLabel603.Text = "Oznaka i broj\r\nMargues et numeros";
            this.xrLabel603.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel604
            // 
            this.xrLabel604.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel604.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel604.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel604.Multiline = true;
            this.xrLabel604.Name = "xrLabel604";
            this.xrLabel604.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel604.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel604.StylePriority.UseBorders = false;
            this.xrLabel604.StylePriority.UseFont = false;
            this.xrLabel604.StylePriority.UseTextAlignment = false;
            this.xrLabel604.Text = "6";
            this.xrLabel604.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel218
            // 
            this.xrPanel218.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel218.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel603,
            this.xrLabel604});
            this.xrPanel218.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel218.Name = "xrPanel218";
            this.xrPanel218.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel218.StylePriority.UseBorders = false;
            // 
            // xrLabel605
            // 
            this.xrLabel605.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel605.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel605.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel605.Multiline = true;
            this.xrLabel605.Name = "xrLabel605";
            this.xrLabel605.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel605.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel605.StylePriority.UseBorders = false;
            this.xrLabel605.StylePriority.UseFont = false;
            this.xrLabel605.StylePriority.UseTextAlignment = false;
            this.xrLabel605.Text = "Broj koleta\r\nNombre des colis";
            this.xrLabel605.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel606
            // 
            this.xrLabel606.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel606.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel606.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel606.Multiline = true;
            this.xrLabel606.Name = "xrLabel606";
            this.xrLabel606.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel606.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel606.StylePriority.UseBorders = false;
            this.xrLabel606.StylePriority.UseFont = false;
            this.xrLabel606.StylePriority.UseTextAlignment = false;
            this.xrLabel606.Text = "7";
            this.xrLabel606.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel219
            // 
            this.xrPanel219.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel219.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel605,
            this.xrLabel606});
            this.xrPanel219.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel219.Name = "xrPanel219";
            this.xrPanel219.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel219.StylePriority.UseBorders = false;
            // 
            // xrPanel220
            // 
            this.xrPanel220.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel220.CanGrow = false;
            this.xrPanel220.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel213,
            this.xrPanel214,
            this.xrPanel215,
            this.xrPanel216,
            this.xrPanel217,
            this.xrPanel218,
            this.xrPanel219});
            this.xrPanel220.KeepTogether = false;
            this.xrPanel220.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
            this.xrPanel220.Name = "xrPanel220";
            this.xrPanel220.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel220.SizeF = new System.Drawing.SizeF(700F, 32F);
            this.xrPanel220.StylePriority.UseBorders = false;
            this.xrPanel220.StylePriority.UsePadding = false;
            this.xrPanel220.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel607
            // 
            this.xrLabel607.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel607.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel607.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel607.Multiline = true;
            this.xrLabel607.Name = "xrLabel607";
            this.xrLabel607.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel607.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel607.StylePriority.UseBorders = false;
            this.xrLabel607.StylePriority.UseFont = false;
            this.xrLabel607.StylePriority.UsePadding = false;
            this.xrLabel607.StylePriority.UseTextAlignment = false;
            this.xrLabel607.Text = "B";
            this.xrLabel607.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel608
            // 
            this.xrLabel608.Angle = 90F;
            this.xrLabel608.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel608.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
            this.xrLabel608.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel608.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel608.Multiline = true;
            this.xrLabel608.Name = "xrLabel608";
            this.xrLabel608.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel608.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel608.StylePriority.UseBorders = false;
            this.xrLabel608.StylePriority.UseFont = false;
            this.xrLabel608.StylePriority.UsePadding = false;
            this.xrLabel608.StylePriority.UseTextAlignment = false;
            this.xrLabel608.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel608.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel609
            // 
            this.xrLabel609.Angle = 90F;
            this.xrLabel609.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel609.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le transport" +
            "eur\'")});
            this.xrLabel609.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel609.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel609.Multiline = true;
            this.xrLabel609.Name = "xrLabel609";
            this.xrLabel609.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel609.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel609.StylePriority.UseBorders = false;
            this.xrLabel609.StylePriority.UseFont = false;
            this.xrLabel609.StylePriority.UseTextAlignment = false;
            this.xrLabel609.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel609.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel610
            // 
            this.xrLabel610.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel610.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel610.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel610.Multiline = true;
            this.xrLabel610.Name = "xrLabel610";
            this.xrLabel610.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel610.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel610.StylePriority.UseBorders = false;
            this.xrLabel610.StylePriority.UseFont = false;
            this.xrLabel610.StylePriority.UseTextAlignment = false;
            this.xrLabel610.Text = "Primjedbe i ograničenja prijevoznika\r\nReserves et observations du transporter";
            this.xrLabel610.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel611
            // 
            this.xrLabel611.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel611.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel611.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel611.Multiline = true;
            this.xrLabel611.Name = "xrLabel611";
            this.xrLabel611.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel611.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel611.StylePriority.UseBorders = false;
            this.xrLabel611.StylePriority.UseFont = false;
            this.xrLabel611.StylePriority.UseTextAlignment = false;
            this.xrLabel611.Text = "18";
            this.xrLabel611.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel221
            // 
            this.xrPanel221.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel221.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel610,
            this.xrLabel611});
            this.xrPanel221.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel221.Name = "xrPanel221";
            this.xrPanel221.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel221.StylePriority.UseBorders = false;
            // 
            // xrLabel612
            // 
            this.xrLabel612.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel612.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
            this.xrLabel612.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel612.ForeColor = System.Drawing.Color.Black;
            this.xrLabel612.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
            this.xrLabel612.Multiline = true;
            this.xrLabel612.Name = "xrLabel612";
            this.xrLabel612.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel612.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
            this.xrLabel612.StylePriority.UseBorders = false;
            this.xrLabel612.StylePriority.UseFont = false;
            this.xrLabel612.StylePriority.UseForeColor = false;
            this.xrLabel612.Text = "Prijevoznik (S07)";
            // 
            // xrPanel222
            // 
            this.xrPanel222.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel222.CanGrow = false;
            this.xrPanel222.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel221,
            this.xrLabel612});
            this.xrPanel222.KeepTogether = false;
            this.xrPanel222.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
            this.xrPanel222.Name = "xrPanel222";
            this.xrPanel222.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel222.SizeF = new System.Drawing.SizeF(350F, 133F);
            this.xrPanel222.StylePriority.UseBorders = false;
            this.xrPanel222.StylePriority.UsePadding = false;
            this.xrPanel222.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel613
            // 
            this.xrLabel613.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel613.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel613.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel613.Multiline = true;
            this.xrLabel613.Name = "xrLabel613";
            this.xrLabel613.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel613.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel613.StylePriority.UseBorders = false;
            this.xrLabel613.StylePriority.UseFont = false;
            this.xrLabel613.StylePriority.UseTextAlignment = false;
            this.xrLabel613.Text = "Popratne liste\r\nDocuments annexes";
            this.xrLabel613.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel614
            // 
            this.xrLabel614.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel614.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel614.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel614.Multiline = true;
            this.xrLabel614.Name = "xrLabel614";
            this.xrLabel614.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel614.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel614.StylePriority.UseBorders = false;
            this.xrLabel614.StylePriority.UseFont = false;
            this.xrLabel614.StylePriority.UseTextAlignment = false;
            this.xrLabel614.Text = "5";
            this.xrLabel614.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel223
            // 
            this.xrPanel223.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel223.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel613,
            this.xrLabel614});
            this.xrPanel223.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel223.Name = "xrPanel223";
            this.xrPanel223.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel223.StylePriority.UseBorders = false;
            // 
            // xrLabel615
            // 
            this.xrLabel615.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel615.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
            this.xrLabel615.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel615.ForeColor = System.Drawing.Color.Black;
            this.xrLabel615.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel615.Multiline = true;
            this.xrLabel615.Name = "xrLabel615";
            this.xrLabel615.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel615.SizeF = new System.Drawing.SizeF(325F, 45.5F);
            this.xrLabel615.StylePriority.UseBorders = false;
            this.xrLabel615.StylePriority.UseFont = false;
            this.xrLabel615.StylePriority.UseForeColor = false;
            this.xrLabel615.Text = "Prijevoznik (S07)";
            // 
            // xrPanel224
            // 
            this.xrPanel224.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel224.CanGrow = false;
            this.xrPanel224.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel223,
            this.xrLabel615});
            this.xrPanel224.KeepTogether = false;
        }
    }
}

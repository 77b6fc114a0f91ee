namespace lit.Module.Reports.CMR {
    public partial class CMR_1976 {
        #region Designer generated code

        void InitializeComponentPart4()
        {
            // 
            // xrPanel22
            // 
            this.xrPanel22.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel286,
            this.xrLabel36});
            this.xrPanel22.KeepTogether = false;
            this.xrPanel22.LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
            this.xrPanel22.Name = "xrPanel22";
            this.xrPanel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel22.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel22.StylePriority.UseBorders = false;
            this.xrPanel22.StylePriority.UsePadding = false;
            this.xrPanel22.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel286
            // 
            this.xrLabel286.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel286.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
            this.xrLabel286.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel286.ForeColor = System.Drawing.Color.Black;
            this.xrLabel286.LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
            this.xrLabel286.Multiline = true;
            this.xrLabel286.Name = "xrLabel286";
            this.xrLabel286.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel286.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel286.StylePriority.UseBorders = false;
            this.xrLabel286.StylePriority.UseFont = false;
            this.xrLabel286.StylePriority.UseForeColor = false;
            this.xrLabel286.Text = "Prijevoznik (S07)";
            // 
            // xrLabel36
            // 
            this.xrLabel36.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
            this.xrLabel36.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel36.ForeColor = System.Drawing.Color.Black;
            this.xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
            this.xrLabel36.Multiline = true;
            this.xrLabel36.Name = "xrLabel36";
            this.xrLabel36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel36.SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            this.xrLabel36.StylePriority.UseBorders = false;
            this.xrLabel36.StylePriority.UseFont = false;
            this.xrLabel36.StylePriority.UseForeColor = false;
            this.xrLabel36.StylePriority.UseTextAlignment = false;
            this.xrLabel36.Text = "12356,123";
            this.xrLabel36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrLabel36.TextFormatString = "{0:0.###;-0.###;#}";
            // 
            // xrPanel20
            // 
            this.xrPanel20.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel20.CanGrow = false;
            this.xrPanel20.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel35});
            this.xrPanel20.KeepTogether = false;
            this.xrPanel20.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel20.Name = "xrPanel20";
            this.xrPanel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel20.SizeF = new System.Drawing.SizeF(90F, 228F);
            this.xrPanel20.StylePriority.UseBorders = false;
            this.xrPanel20.StylePriority.UsePadding = false;
            this.xrPanel20.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel35
            // 
            this.xrLabel35.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel35.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
            this.xrLabel35.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel35.ForeColor = System.Drawing.Color.Black;
            this.xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
            this.xrLabel35.Multiline = true;
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel35.SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
            this.xrLabel35.StylePriority.UseBorders = false;
            this.xrLabel35.StylePriority.UseFont = false;
            this.xrLabel35.StylePriority.UseForeColor = false;
            this.xrLabel35.Text = "Prijevoznik (S07)";
            // 
            // xrPanel17
            // 
            this.xrPanel17.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel17.CanGrow = false;
            this.xrPanel17.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel142,
            this.xrLabel141,
            this.xrLabel140,
            this.xrLabel139,
            this.xrLabel31});
            this.xrPanel17.KeepTogether = false;
            this.xrPanel17.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
            this.xrPanel17.Name = "xrPanel17";
            this.xrPanel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel17.SizeF = new System.Drawing.SizeF(430F, 228F);
            this.xrPanel17.StylePriority.UseBorders = false;
            this.xrPanel17.StylePriority.UsePadding = false;
            this.xrPanel17.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel142
            // 
            this.xrLabel142.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel142.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
            this.xrLabel142.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel142.ForeColor = System.Drawing.Color.Black;
            this.xrLabel142.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
            this.xrLabel142.Multiline = true;
            this.xrLabel142.Name = "xrLabel142";
            this.xrLabel142.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel142.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
            this.xrLabel142.StylePriority.UseBorders = false;
            this.xrLabel142.StylePriority.UseFont = false;
            this.xrLabel142.StylePriority.UseForeColor = false;
            this.xrLabel142.Text = "Prijevoznik (S07)";
            // 
            // xrLabel141
            // 
            this.xrLabel141.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel141.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
            this.xrLabel141.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel141.ForeColor = System.Drawing.Color.Black;
            this.xrLabel141.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
            this.xrLabel141.Multiline = true;
            this.xrLabel141.Name = "xrLabel141";
            this.xrLabel141.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel141.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
            this.xrLabel141.StylePriority.UseBorders = false;
            this.xrLabel141.StylePriority.UseFont = false;
            this.xrLabel141.StylePriority.UseForeColor = false;
            this.xrLabel141.Text = "Prijevoznik (S07)";
            // 
            // xrLabel140
            // 
            this.xrLabel140.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel140.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
            this.xrLabel140.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel140.ForeColor = System.Drawing.Color.Black;
            this.xrLabel140.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
            this.xrLabel140.Multiline = true;
            this.xrLabel140.Name = "xrLabel140";
            this.xrLabel140.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel140.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
            this.xrLabel140.StylePriority.UseBorders = false;
            this.xrLabel140.StylePriority.UseFont = false;
            this.xrLabel140.StylePriority.UseForeColor = false;
            this.xrLabel140.Text = "Prijevoznik (S07)";
            // 
            // xrLabel139
            // 
            this.xrLabel139.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel139.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
            this.xrLabel139.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel139.ForeColor = System.Drawing.Color.Black;
            this.xrLabel139.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
            this.xrLabel139.Multiline = true;
            this.xrLabel139.Name = "xrLabel139";
            this.xrLabel139.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel139.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
            this.xrLabel139.StylePriority.UseBorders = false;
            this.xrLabel139.StylePriority.UseFont = false;
            this.xrLabel139.StylePriority.UseForeColor = false;
            this.xrLabel139.Text = "Prijevoznik (S07)";
            this.xrLabel139.TextFormatString = "{0:#}";
            // 
            // xrLabel31
            // 
            this.xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel31.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
            this.xrLabel31.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel31.ForeColor = System.Drawing.Color.Black;
            this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
            this.xrLabel31.Multiline = true;
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel31.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
            this.xrLabel31.StylePriority.UseBorders = false;
            this.xrLabel31.StylePriority.UseFont = false;
            this.xrLabel31.StylePriority.UseForeColor = false;
            this.xrLabel31.Text = "Prijevoznik (S07)";
            // 
            // ReportHeader
            // 
            this.ReportHeader.BorderColor = System.Drawing.Color.Red;
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel97,
            this.xrLabel138,
            this.xrLabel137,
            this.xrLabel136,
            this.xrLabel135,
            this.xrLabel129,
            this.xrPanel16,
            this.xrPanel14,
            this.xrPanel12,
            this.xrPanel5,
            this.xrPanel4,
            this.xrPanel3,
            this.xrPanel2,
            this.xrPanel1});
            this.ReportHeader.ForeColor = System.Drawing.Color.Red;
            this.ReportHeader.HeightF = 469.5F;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.StylePriority.UseBorderColor = false;
            this.ReportHeader.StylePriority.UseForeColor = false;
            // 
            // xrPanel97
            // 
            this.xrPanel97.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel97.CanGrow = false;
            this.xrPanel97.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel25,
            this.xrPanel23,
            this.xrPanel21,
            this.xrPanel27,
            this.xrPanel28,
            this.xrPanel19,
            this.xrPanel26});
            this.xrPanel97.KeepTogether = false;
            this.xrPanel97.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
            this.xrPanel97.Name = "xrPanel97";
            this.xrPanel97.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel97.SizeF = new System.Drawing.SizeF(700F, 32F);
            this.xrPanel97.StylePriority.UseBorders = false;
            this.xrPanel97.StylePriority.UsePadding = false;
            this.xrPanel97.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel25
            // 
            this.xrPanel25.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel25.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel40,
            this.xrLabel41});
            this.xrPanel25.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
            this.xrPanel25.Name = "xrPanel25";
            this.xrPanel25.SizeF = new System.Drawing.SizeF(88F, 30F);
            this.xrPanel25.StylePriority.UseBorders = false;
            // 
            // xrLabel40
            // 
            this.xrLabel40.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel40.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
            this.xrLabel40.Multiline = true;
            this.xrLabel40.Name = "xrLabel40";
            this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel40.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
            this.xrLabel40.StylePriority.UseBorders = false;
            this.xrLabel40.StylePriority.UseFont = false;
            this.xrLabel40.StylePriority.UseTextAlignment = false;
            this.xrLabel40.Text = "Zapremina m3\r\nVolume m3";
            this.xrLabel40.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel41
            // 
            this.xrLabel41.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel41.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel41.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
            this.xrLabel41.Multiline = true;
            this.xrLabel41.Name = "xrLabel41";
            this.xrLabel41.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel41.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel41.StylePriority.UseBorders = false;
            this.xrLabel41.StylePriority.UseFont = false;
            this.xrLabel41.StylePriority.UseTextAlignment = false;
            this.xrLabel41.Text = "12";
            this.xrLabel41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel23
            // 
            this.xrPanel23.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel23.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel37,
            this.xrLabel38});
            this.xrPanel23.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
            this.xrPanel23.Name = "xrPanel23";
            this.xrPanel23.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel23.StylePriority.UseBorders = false;
            // 
            // xrLabel37
            // 
            this.xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel37.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
            this.xrLabel37.Multiline = true;
            this.xrLabel37.Name = "xrLabel37";
            this.xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel37.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
            this.xrLabel37.StylePriority.UseBorders = false;
            this.xrLabel37.StylePriority.UseFont = false;
            this.xrLabel37.StylePriority.UseTextAlignment = false;
            this.xrLabel37.Text = "Bruto težina, kg\r\nPoids brut, kg";
            this.xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel38
            // 
            this.xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel38.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
            this.xrLabel38.Multiline = true;
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
            this.xrLabel38.StylePriority.UseBorders = false;
            this.xrLabel38.StylePriority.UseFont = false;
            this.xrLabel38.StylePriority.UseTextAlignment = false;
            this.xrLabel38.Text = "11";
            this.xrLabel38.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel21
            // 
            this.xrPanel21.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel21.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel33,
            this.xrLabel34});
            this.xrPanel21.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            this.xrPanel21.Name = "xrPanel21";
            this.xrPanel21.SizeF = new System.Drawing.SizeF(90F, 30F);
            this.xrPanel21.StylePriority.UseBorders = false;
            // 
            // xrLabel33
            // 
            this.xrLabel33.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel33.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel33.Multiline = true;
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel33.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            this.xrLabel33.StylePriority.UseBorders = false;
            this.xrLabel33.StylePriority.UseFont = false;
            this.xrLabel33.StylePriority.UseTextAlignment = false;
            this.xrLabel33.Text = "Statistički broj\r\nNo. statistique";
            this.xrLabel33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel34
            // 
            this.xrLabel34.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel34.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel34.Multiline = true;
            this.xrLabel34.Name = "xrLabel34";
            this.xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel34.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel34.StylePriority.UseBorders = false;
            this.xrLabel34.StylePriority.UseFont = false;
            this.xrLabel34.StylePriority.UseTextAlignment = false;
            this.xrLabel34.Text = "10";
            this.xrLabel34.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel27
            // 
            this.xrPanel27.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel27.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel44,
            this.xrLabel45});
            this.xrPanel27.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel27.Name = "xrPanel27";
            this.xrPanel27.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel27.StylePriority.UseBorders = false;
            // 
            // xrLabel44
            // 
            this.xrLabel44.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel44.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel44.Multiline = true;
            this.xrLabel44.Name = "xrLabel44";
            this.xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel44.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel44.StylePriority.UseBorders = false;
            this.xrLabel44.StylePriority.UseFont = false;
            this.xrLabel44.StylePriority.UseTextAlignment = false;
            this.xrLabel44.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
            this.xrLabel44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel45
            // 
            this.xrLabel45.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel45.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel45.Multiline = true;
            this.xrLabel45.Name = "xrLabel45";
            this.xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel45.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel45.StylePriority.UseBorders = false;
            this.xrLabel45.StylePriority.UseFont = false;
            this.xrLabel45.StylePriority.UseTextAlignment = false;
            this.xrLabel45.Text = "8";
            this.xrLabel45.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel28
            // 
            this.xrPanel28.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel28.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel46,
            this.xrLabel47});
            this.xrPanel28.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel28.Name = "xrPanel28";
            this.xrPanel28.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel28.StylePriority.UseBorders = false;
            // 
            // xrLabel46
            // 
            this.xrLabel46.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel46.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel46.Multiline = true;
            this.xrLabel46.Name = "xrLabel46";
            this.xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel46.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel46.StylePriority.UseBorders = false;
            this.xrLabel46.StylePriority.UseFont = false;
            this.xrLabel46.StylePriority.UseTextAlignment = false;
            this.xrLabel46.Text = "Vrsta robe\r\nDesignation des merchandises";
            this.xrLabel46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel47
            // 
            this.xrLabel47.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel47.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel47.Multiline = true;
            this.xrLabel47.Name = "xrLabel47";
            this.xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel47.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel47.StylePriority.UseBorders = false;
            this.xrLabel47.StylePriority.UseFont = false;
            this.xrLabel47.StylePriority.UseTextAlignment = false;
            this.xrLabel47.Text = "9";
            this.xrLabel47.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel19
            // 
            this.xrPanel19.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel19.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel27,
            this.xrLabel28});
            this.xrPanel19.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel19.Name = "xrPanel19";
            this.xrPanel19.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel19.StylePriority.UseBorders = false;
            // 
            // xrLabel27
            // 
            this.xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel27.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel27.Multiline = true;
            this.xrLabel27.Name = "xrLabel27";
            this.xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel27.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel27.StylePriority.UseBorders = false;
            this.xrLabel27.StylePriority.UseFont = false;
            this.xrLabel27.StylePriority.UseTextAlignment = false;
            this.xrLabel27.Text = "Oznaka i broj\r\nMargues et numeros";
            this.xrLabel27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel28
            // 
            this.xrLabel28.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel28.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel28.Multiline = true;
            this.xrLabel28.Name = "xrLabel28";
            this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel28.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel28.StylePriority.UseBorders = false;
            this.xrLabel28.StylePriority.UseFont = false;
            this.xrLabel28.StylePriority.UseTextAlignment = false;
            this.xrLabel28.Text = "6";
            this.xrLabel28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel26
            // 
            this.xrPanel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel26.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel42,
            this.xrLabel43});
            this.xrPanel26.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel26.Name = "xrPanel26";
            this.xrPanel26.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel26.StylePriority.UseBorders = false;
            // 
            // xrLabel42
            // 
            this.xrLabel42.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel42.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel42.Multiline = true;
            this.xrLabel42.Name = "xrLabel42";
            this.xrLabel42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel42.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel42.StylePriority.UseBorders = false;
            this.xrLabel42.StylePriority.UseFont = false;
            this.xrLabel42.StylePriority.UseTextAlignment = false;
            this.xrLabel42.Text = "Broj koleta\r\nNombre des colis";
            this.xrLabel42.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel43
            // 
            this.xrLabel43.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel43.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel43.Multiline = true;
            this.xrLabel43.Name = "xrLabel43";
            this.xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel43.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel43.StylePriority.UseBorders = false;
            this.xrLabel43.StylePriority.UseFont = false;
            this.xrLabel43.StylePriority.UseTextAlignment = false;
            this.xrLabel43.Text = "7";
            this.xrLabel43.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel138
            // 
            this.xrLabel138.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel138.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'za pošiljatelja\ndu l\'\'expediteur \'")});
            this.xrLabel138.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel138.LocationFloat = new DevExpress.Utils.PointFloat(149.92F, 0F);
            this.xrLabel138.Multiline = true;
            this.xrLabel138.Name = "xrLabel138";
            this.xrLabel138.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel138.SizeF = new System.Drawing.SizeF(124.9962F, 34F);
            this.xrLabel138.StylePriority.UseBorders = false;
            this.xrLabel138.StylePriority.UseFont = false;
            this.xrLabel138.StylePriority.UsePadding = false;
            this.xrLabel138.StylePriority.UseTextAlignment = false;
            this.xrLabel138.Text = "PrimjerakExemplaire ";
            this.xrLabel138.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel137
            // 
            this.xrLabel137.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel137.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel137.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel137.Multiline = true;
            this.xrLabel137.Name = "xrLabel137";
            this.xrLabel137.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel137.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel137.StylePriority.UseBorders = false;
            this.xrLabel137.StylePriority.UseFont = false;
            this.xrLabel137.StylePriority.UsePadding = false;
            this.xrLabel137.StylePriority.UseTextAlignment = false;
            this.xrLabel137.Text = "1";
            this.xrLabel137.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // xrLabel136
            // 
            this.xrLabel136.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel136.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Primjerak\nExemplaire \'")});
            this.xrLabel136.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.xrLabel136.LocationFloat = new DevExpress.Utils.PointFloat(71.38375F, 0F);
            this.xrLabel136.Multiline = true;
            this.xrLabel136.Name = "xrLabel136";
            this.xrLabel136.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel136.SizeF = new System.Drawing.SizeF(78.53622F, 34F);
            this.xrLabel136.StylePriority.UseBorders = false;
            this.xrLabel136.StylePriority.UseFont = false;
            this.xrLabel136.StylePriority.UsePadding = false;
            this.xrLabel136.StylePriority.UseTextAlignment = false;
            this.xrLabel136.Text = "PrimjerakExemplaire ";
            this.xrLabel136.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            // 
            // xrLabel135
            // 
            this.xrLabel135.Angle = 90F;
            this.xrLabel135.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel135.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
            this.xrLabel135.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel135.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel135.Multiline = true;
            this.xrLabel135.Name = "xrLabel135";
            this.xrLabel135.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel135.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel135.StylePriority.UseBorders = false;
            this.xrLabel135.StylePriority.UseFont = false;
            this.xrLabel135.StylePriority.UsePadding = false;
            this.xrLabel135.StylePriority.UseTextAlignment = false;
            this.xrLabel135.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
                "s doivent etre remplies par le transporteur";
            this.xrLabel135.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrLabel129
            // 
            this.xrLabel129.Angle = 90F;
            this.xrLabel129.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel129.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le tran" +
                    "sporteur\'")});
            this.xrLabel129.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel129.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel129.Multiline = true;
            this.xrLabel129.Name = "xrLabel129";
            this.xrLabel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel129.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel129.StylePriority.UseBorders = false;
            this.xrLabel129.StylePriority.UseFont = false;
            this.xrLabel129.StylePriority.UseTextAlignment = false;
            this.xrLabel129.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
                "s doivent etre remplies par le transporteur";
            this.xrLabel129.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            // 
            // ReportFooter
            // 
            this.ReportFooter.BorderColor = System.Drawing.Color.Red;
            this.ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel133,
            this.xrPanel100,
            this.xrPanel99,
            this.xrPanel98,
            this.xrPanel29,
            this.xrLabel128,
            this.xrLabel130,
            this.xrPanel47,
            this.xrPanel45,
            this.xrPanel43,
            this.xrPanel41,
            this.xrPanel39,
            this.xrPanel37,
            this.xrLabel65,
            this.xrLabel107,
            this.xrLabel106,
            this.xrLabel112,
            this.xrLabel104,
            this.xrLabel105,
            this.xrLabel102,
            this.xrLabel103,
            this.xrLabel100,
            this.xrLabel101,
            this.xrLabel98,
            this.xrLabel99,
            this.xrLabel96,
            this.xrLabel97,
            this.xrLabel95,
            this.xrLabel94,
            this.xrLabel93,
            this.xrLabel92,
            this.xrLabel91,
            this.xrLabel90,
            this.xrLabel80,
            this.xrLabel81,
            this.xrLabel82,
            this.xrLabel83,
            this.xrLabel84,
            this.xrLabel85,
            this.xrLabel86,
            this.xrLabel87,
            this.xrLabel88,
            this.xrLabel89,
            this.xrLabel79,
            this.xrLabel78,
            this.xrLabel74,
            this.xrLabel75,
            this.xrLabel76,
            this.xrLabel77,
            this.xrLabel72,
            this.xrLabel73,
            this.xrLabel71,
            this.xrLabel70,
            this.xrLabel69,
            this.xrLabel68,
            this.xrLabel67,
            this.xrLabel66,
            this.xrPanel35,
            this.xrPanel6});
            this.ReportFooter.ForeColor = System.Drawing.Color.Red;
            this.ReportFooter.HeightF = 421F;
            this.ReportFooter.Name = "ReportFooter";
            this.ReportFooter.StylePriority.UseBorderColor = false;
            this.ReportFooter.StylePriority.UseForeColor = false;
            // 
            // xrLabel133
            // 
            this.xrLabel133.Angle = 90F;
            this.xrLabel133.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel133.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            this.xrLabel133.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel133.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel133.Multiline = true;
            this.xrLabel133.Name = "xrLabel133";
            this.xrLabel133.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel133.SizeF = new System.Drawing.SizeF(25F, 52.5F);
            this.xrLabel133.StylePriority.UseBorders = false;
            this.xrLabel133.StylePriority.UseFont = false;
            this.xrLabel133.StylePriority.UseTextAlignment = false;
            this.xrLabel133.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
                "s doivent etre remplies par le transporteur";
            this.xrLabel133.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel100
            // 
            this.xrPanel100.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel100.CanGrow = false;
            this.xrPanel100.KeepTogether = false;
            this.xrPanel100.LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            this.xrPanel100.Name = "xrPanel100";
            this.xrPanel100.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel100.SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            this.xrPanel100.StylePriority.UseBorders = false;
            this.xrPanel100.StylePriority.UsePadding = false;
            this.xrPanel100.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel99
            // 
            this.xrPanel99.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel99.CanGrow = false;
            this.xrPanel99.KeepTogether = false;
            this.xrPanel99.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel99.Name = "xrPanel99";
            this.xrPanel99.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel99.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.xrPanel99.StylePriority.UseBorders = false;
            this.xrPanel99.StylePriority.UsePadding = false;
            this.xrPanel99.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel98
            // 
            this.xrPanel98.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel98.CanGrow = false;
            this.xrPanel98.KeepTogether = false;
            this.xrPanel98.LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            this.xrPanel98.Name = "xrPanel98";
            this.xrPanel98.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel98.SizeF = new System.Drawing.SizeF(88F, 22F);
            this.xrPanel98.StylePriority.UseBorders = false;
            this.xrPanel98.StylePriority.UsePadding = false;
            this.xrPanel98.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel29
            // 
            this.xrPanel29.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel29.CanGrow = false;
            this.xrPanel29.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel30,
            this.xrPanel31,
            this.xrPanel32,
            this.xrPanel33});
            this.xrPanel29.KeepTogether = false;
        }

        #endregion
    }
}

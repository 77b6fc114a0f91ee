/*
 * Sets layout, nesting and Header-field text bindings for report controls.
 */
namespace lit.Module.Reports.CMR
{

    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {
        /// <summary>
        /// Assumes every referenced control field is already constructed.
        /// </summary>
        private void InitializeComponentPart18()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));

            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel486).Text = "Prijevoznik (S07)";
            // 
            // xrPanel181
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel180,
            this.xrLabel489});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).Name = "xrPanel181";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).SizeF = new System.Drawing.SizeF(350F, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel181).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel180
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel487,
            this.xrLabel488});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).Name = "xrPanel180";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel180).StylePriority.UseBorders = false;
            // 
            // xrLabel487
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel487.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).Name = "xrLabel487";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).Text = "Primatelj (ime, adresa, zemlja)\r\nDestinaire (nom, adresse, pays)";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel487).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel488
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel488.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).Name = "xrLabel488";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).Text = "2";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel488).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel489
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel489.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel489.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).Name = "xrLabel489";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).SizeF = new System.Drawing.SizeF(323F, 72.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel489).Text = "Prijevoznik (S07)";

            // 
            // xrPanel182
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox4,
            this.xrLabel490,
            this.xrLabel491,
            this.xrLabel492,
            this.xrLabel493});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).Name = "xrPanel182";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).SizeF = new System.Drawing.SizeF(350F, 110F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel182).StylePriority.UseTextAlignment = false;
            // 
            // xrPictureBox4
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPictureBox4).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox4.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", resources.GetString("xrPictureBox4.ImageSource"));
            ((DevExpress.XtraReports.UI.XRControl)this.xrPictureBox4).LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPictureBox4).Name = "xrPictureBox4";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPictureBox4).SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox4.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPictureBox4).StylePriority.UseBorders = false;
            // 
            // xrLabel490
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel490.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel490.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).Name = "xrLabel490";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel490).Text = "Prijevoznik (S07)";
            // 
            // xrLabel491
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel491.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven-\ntion relative au contrat de transport\ninternational de marchandises per route\n(CMR).\'")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).Font = new System.Drawing.Font("Arial", 7F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel491.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).Name = "xrLabel491";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel491).Text = "Prijevoznik (S07)";
            // 
            // xrLabel492
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel492.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni prijevoz " +
                    "robe cestom bez obzira na bilo koje suprotne propise.\'")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).Font = new System.Drawing.Font("Arial", 7F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel492.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).Name = "xrLabel492";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel492).Text = "Prijevoznik (S07)";
            // 
            // xrLabel493
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).Font = new System.Drawing.Font("Arial", 8F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel493.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).Name = "xrLabel493";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel493).Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERNATIONALE";

            // 
            // xrPanel184
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel183,
            this.xrLabel496});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).Name = "xrPanel184";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).SizeF = new System.Drawing.SizeF(350F, 110F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel184).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel183
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel494,
            this.xrLabel495});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).Name = "xrPanel183";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).SizeF = new System.Drawing.SizeF(322.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel183).StylePriority.UseBorders = false;
            // 
            // xrLabel494
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel494.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).Name = "xrLabel494";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).SizeF = new System.Drawing.SizeF(22.92F, 21F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).Text = "1";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel494).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel495
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel495.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).Name = "xrLabel495";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).SizeF = new System.Drawing.SizeF(287.42F, 23F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).Text = "Pošiljatelj (ime, adresa, zemlja)\r\nExpediteur (nom, adresse, pays)";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel495).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel496
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel496.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel496.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).Name = "xrLabel496";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).SizeF = new System.Drawing.SizeF(323F, 81F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel496).Text = "Prijevoznik (S07)";

            // 
            // reportFooterBand3
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).BorderColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel497,
            this.xrPanel185,
            this.xrPanel186,
            this.xrPanel187,
            this.xrPanel192,
			this.xrLabel510,
            this.xrLabel511,
            this.xrPanel194,
			this.xrPanel196,
			this.xrPanel198,
			this.xrPanel200,
			this.xrPanel202,
			this.xrPanel204,
			this.xrLabel531,
            this.xrLabel532,
            this.xrLabel533,
            this.xrLabel534,
            this.xrLabel535,
            this.xrLabel536,
            this.xrLabel537,
            this.xrLabel538,
            this.xrLabel539,
            this.xrLabel540,
            this.xrLabel541,
            this.xrLabel542,
            this.xrLabel543,
            this.xrLabel544,
            this.xrLabel545,
            this.xrLabel546,
            this.xrLabel547,
            this.xrLabel548,
            this.xrLabel549,
            this.xrLabel550,
            this.xrLabel551,
            this.xrLabel552,
            this.xrLabel553,
            this.xrLabel554,
            this.xrLabel555,
            this.xrLabel556,
            this.xrLabel557,
            this.xrLabel558,
            this.xrLabel559,
            this.xrLabel560,
            this.xrLabel561,
            this.xrLabel562,
            this.xrLabel563,
            this.xrLabel564,
            this.xrLabel565,
            this.xrLabel566,
            this.xrLabel567,
            this.xrLabel568,
            this.xrLabel569,
            this.xrLabel570,
            this.xrLabel571,
            this.xrLabel572,
            this.xrLabel573,
            this.xrLabel574,
            this.xrPanel206,
            this.xrPanel208});
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).HeightF = 421F;
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).Name = "reportFooterBand3";
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).StylePriority.UseBorderColor = false;
            ((DevExpress.XtraReports.UI.XRControl)this.reportFooterBand3).StylePriority.UseForeColor = false;
            // 
            // xrLabel497
            // 
            this.xrLabel497.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel497.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel497.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).Name = "xrLabel497";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).SizeF = new System.Drawing.SizeF(25F, 52.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel497).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel185
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).Name = "xrPanel185";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel185).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel186
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).Name = "xrPanel186";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).SizeF = new System.Drawing.SizeF(90F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel186).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel187
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).Name = "xrPanel187";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).SizeF = new System.Drawing.SizeF(88F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel187).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel192
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel188,
            this.xrPanel189,
            this.xrPanel190,
            this.xrPanel191});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).LocationFloat = new DevExpress.Utils.PointFloat(24.99996F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).Name = "xrPanel192";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).SizeF = new System.Drawing.SizeF(430F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel192).StylePriority.UseTextAlignment = false;
            // 
            // xrPanel188
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel498,
            this.xrLabel499,
            this.xrLabel500});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).Name = "xrPanel188";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel188).StylePriority.UseBorders = false;
            // 
            // xrLabel498
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel498.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel498.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).Name = "xrLabel498";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel498).StylePriority.UseForeColor = false;
            // 
            // xrLabel499
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel499.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).Name = "xrLabel499";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).Text = "ADR";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel499).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel500
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel500.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).Name = "xrLabel500";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel500).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel189
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel501,
            this.xrLabel502,
            this.xrLabel503});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).LocationFloat = new DevExpress.Utils.PointFloat(202F, 2.50005F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).Name = "xrPanel189";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel189).StylePriority.UseBorders = false;
            // 
            // xrLabel501
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel501.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel501.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).Name = "xrLabel501";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel501).StylePriority.UseForeColor = false;
            // 
            // xrLabel502
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel502.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).Name = "xrLabel502";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).Text = "Slovo\r\nLettre";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel502).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel503
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel503.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).Name = "xrLabel503";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel503).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel190
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel504,
            this.xrLabel505,
            this.xrLabel506});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).LocationFloat = new DevExpress.Utils.PointFloat(102F, 2.50005F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).Name = "xrPanel190";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel190).StylePriority.UseBorders = false;
            // 
            // xrLabel504
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel504.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel504.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).Name = "xrLabel504";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel504).StylePriority.UseForeColor = false;
            // 
            // xrLabel505
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel505.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).Name = "xrLabel505";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).Text = "Broj\r\nChiffre";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel505).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel506
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel506.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).Name = "xrLabel506";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel506).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel191
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel507,
            this.xrLabel508,
            this.xrLabel509});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).Name = "xrPanel191";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).SizeF = new System.Drawing.SizeF(100F, 19.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel191).StylePriority.UseBorders = false;
            // 
            // xrLabel507
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel507.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel507.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).Name = "xrLabel507";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel507).StylePriority.UseForeColor = false;
            // 
            // xrLabel508
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel508.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).Name = "xrLabel508";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).Text = "Razred\r\nClasse";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel508).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel509
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel509.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).Name = "xrLabel509";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel509).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel510
            // 
            this.xrLabel510.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel510.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* E" +
                    "n cas de merchandises dangereuses indiquer, outre la certification eve" +
                    "\'")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0F);
            this.xrLabel510.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).Name = "xrLabel510";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).SizeF = new System.Drawing.SizeF(25F, 297.0001F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel510).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel511
            // 
            this.xrLabel511.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel511.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite " +
                    "de l\'\'expediteur\'")});
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.99605F);
            this.xrLabel511.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).Name = "xrLabel511";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).SizeF = new System.Drawing.SizeF(25F, 237.5001F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel511).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel194
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).Borders = DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel512,
            this.xrLabel513,
            this.xrLabel514,
            this.xrPanel193});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).Name = "xrPanel194";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).SizeF = new System.Drawing.SizeF(233F, 125F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel194).StylePriority.UseTextAlignment = false;
            // 
            // xrLabel512
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel512.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).Name = "xrLabel512";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).Text = "dana\r\nle";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel512).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel513
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).LocationFloat = new DevExpress.Utils.PointFloat(8F, 38.5F);
            this.xrLabel513.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).Name = "xrLabel513";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).Text = "Mjesto\r\nLieu";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel513).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel514
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel514.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).Name = "xrLabel514";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).SizeF = new System.Drawing.SizeF(162.5F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel514).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel193
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel515,
            this.xrLabel516});
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499969F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).Name = "xrPanel193";
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            ((DevExpress.XtraReports.UI.XRControl)this.xrPanel193).StylePriority.UseBorders = false;
            // 
            // xrLabel515
            // 
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel515).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel515).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel515).LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel515.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)this.xrLabel515).Name = "xrLabel515";
    }
}
}

namespace lit.Module.Reports.CMR {
    partial class CMR_1976 {
        #region Designer generated code

        private void InitializeComponentPart31() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));
            this.xrLabel904.StylePriority.UseFont = false;
            this.xrLabel904.StylePriority.UseForeColor = false;
            this.xrLabel904.Text = "Prijevoznik (S07)";

            // 
            // xrPanel330
            // 
            this.xrPanel330.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel330.CanGrow = false;
            this.xrPanel330.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel329,
            this.xrLabel904});
            this.xrPanel330.KeepTogether = false;
            this.xrPanel330.LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            this.xrPanel330.Name = "xrPanel330";
            this.xrPanel330.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel330.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel330.StylePriority.UseBorders = false;
            this.xrPanel330.StylePriority.UsePadding = false;
            this.xrPanel330.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel905
            // 
            this.xrLabel905.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel905.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adres" +
                    "se, pays)\'")});
            this.xrLabel905.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel905.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel905.Multiline = true;
            this.xrLabel905.Name = "xrLabel905";
            this.xrLabel905.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel905.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel905.StylePriority.UseBorders = false;
            this.xrLabel905.StylePriority.UseFont = false;
            this.xrLabel905.StylePriority.UseTextAlignment = false;
            this.xrLabel905.Text = "Mjesto isporuke (";
            this.xrLabel905.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel906
            // 
            this.xrLabel906.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel906.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel906.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel906.Multiline = true;
            this.xrLabel906.Name = "xrLabel906";
            this.xrLabel906.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel906.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel906.StylePriority.UseBorders = false;
            this.xrLabel906.StylePriority.UseFont = false;
            this.xrLabel906.StylePriority.UseTextAlignment = false;
            this.xrLabel906.Text = "17";
            this.xrLabel906.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel331
            // 
            this.xrPanel331.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel331.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel905,
            this.xrLabel906});
            this.xrPanel331.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            this.xrPanel331.Name = "xrPanel331";
            this.xrPanel331.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel331.StylePriority.UseBorders = false;
            // 
            // xrLabel907
            // 
            this.xrLabel907.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel907.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel907.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel907.Multiline = true;
            this.xrLabel907.Name = "xrLabel907";
            this.xrLabel907.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel907.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel907.StylePriority.UseBorders = false;
            this.xrLabel907.StylePriority.UseFont = false;
            this.xrLabel907.StylePriority.UseTextAlignment = false;
            this.xrLabel907.Text = "Prijevoznik (ime, adresa, zemlja)" +
                "\r\nTransporteur (nom, adresse, pays)";
            this.xrLabel907.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel908
            // 
            this.xrLabel908.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel908.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel908.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel908.Multiline = true;
            this.xrLabel908.Name = "xrLabel908";
            this.xrLabel908.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel908.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel908.StylePriority.UseBorders = false;
            this.xrLabel908.StylePriority.UseFont = false;
            this.xrLabel908.StylePriority.UseTextAlignment = false;
            this.xrLabel908.Text = "16";
            this.xrLabel908.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel332
            // 
            this.xrPanel332.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel332.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel907,
            this.xrLabel908});
            this.xrPanel332.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel332.Name = "xrPanel332";
            this.xrPanel332.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel332.StylePriority.UseBorders = false;
            // 
            // xrLabel909
            // 
            this.xrLabel909.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel909.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            this.xrLabel909.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel909.ForeColor = System.Drawing.Color.Black;
            this.xrLabel909.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel909.Multiline = true;
            this.xrLabel909.Name = "xrLabel909";
            this.xrLabel909.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel909.SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            this.xrLabel909.StylePriority.UseBorders = false;
            this.xrLabel909.StylePriority.UseFont = false;
            this.xrLabel909.StylePriority.UseForeColor = false;
            this.xrLabel909.Text = "Prijevoznik (S07)";
            // 
            // xrLabel910
            // 
            this.xrLabel910.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel910.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            this.xrLabel910.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel910.ForeColor = System.Drawing.Color.Black;
            this.xrLabel910.LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel910.Multiline = true;
            this.xrLabel910.Name = "xrLabel910";
            this.xrLabel910.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel910.SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            this.xrLabel910.StylePriority.UseBorders = false;
            this.xrLabel910.StylePriority.UseFont = false;
            this.xrLabel910.StylePriority.UseForeColor = false;
            this.xrLabel910.Text = "Prijevoznik (S07)";
            // 
            // xrPanel333
            // 
            this.xrPanel333.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel333.CanGrow = false;
            this.xrPanel333.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel331,
            this.xrPanel332,
            this.xrLabel909,
            this.xrLabel910});
            this.xrPanel333.KeepTogether = false;
            this.xrPanel333.LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            this.xrPanel333.Name = "xrPanel333";
            this.xrPanel333.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel333.SizeF = new System.Drawing.SizeF(350F, 160F);
            this.xrPanel333.StylePriority.UseBorders = false;
            this.xrPanel333.StylePriority.UsePadding = false;
            this.xrPanel333.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel911
            // 
            this.xrLabel911.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel911.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel911.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel911.Multiline = true;
            this.xrLabel911.Name = "xrLabel911";
            this.xrLabel911.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel911.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel911.StylePriority.UseBorders = false;
            this.xrLabel911.StylePriority.UseFont = false;
            this.xrLabel911.StylePriority.UseTextAlignment = false;
            this.xrLabel911.Text = "Mjesto isporuke (mjesto, zemlja, d" +
                "atum)\r\nLieu prevu pour la livrasion de la merchandise (lieu, pays, date)";
            this.xrLabel911.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel912
            // 
            this.xrLabel912.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel912.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel912.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel912.Multiline = true;
            this.xrLabel912.Name = "xrLabel912";
            this.xrLabel912.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel912.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel912.StylePriority.UseBorders = false;
            this.xrLabel912.StylePriority.UseFont = false;
            this.xrLabel912.StylePriority.UseTextAlignment = false;
            this.xrLabel912.Text = "3";
            this.xrLabel912.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel334
            // 
            this.xrPanel334.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel334.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel911,
            this.xrLabel912});
            this.xrPanel334.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            this.xrPanel334.Name = "xrPanel334";
            this.xrPanel334.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel334.StylePriority.UseBorders = false;
            // 
            // xrLabel913
            // 
            this.xrLabel913.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel913.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            this.xrLabel913.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel913.ForeColor = System.Drawing.Color.Black;
            this.xrLabel913.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel913.Multiline = true;
            this.xrLabel913.Name = "xrLabel913";
            this.xrLabel913.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel913.SizeF = new System.Drawing.SizeF(323F, 32.5F);
            this.xrLabel913.StylePriority.UseBorders = false;
            this.xrLabel913.StylePriority.UseFont = false;
            this.xrLabel913.StylePriority.UseForeColor = false;
            this.xrLabel913.Text = "Prijevoznik (S07)";
            // 
            // xrPanel335
            // 
            this.xrPanel335.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel335.CanGrow = false;
            this.xrPanel335.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel334,
            this.xrLabel913});
            this.xrPanel335.KeepTogether = false;
            this.xrPanel335.LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            this.xrPanel335.Name = "xrPanel335";
            this.xrPanel335.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel335.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel335.StylePriority.UseBorders = false;
            this.xrPanel335.StylePriority.UsePadding = false;
            this.xrPanel335.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel914
            // 
            this.xrLabel914.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel914.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel914.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel914.Multiline = true;
            this.xrLabel914.Name = "xrLabel914";
            this.xrLabel914.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel914.SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            this.xrLabel914.StylePriority.UseBorders = false;
            this.xrLabel914.StylePriority.UseFont = false;
            this.xrLabel914.StylePriority.UseTextAlignment = false;
            this.xrLabel914.Text = "Primatelj (ime, adresa, zemlja)" +
                "\r\nDestinaire (nom, adresse, pays)";
            this.xrLabel914.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel915
            // 
            this.xrLabel915.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel915.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel915.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel915.Multiline = true;
            this.xrLabel915.Name = "xrLabel915";
            this.xrLabel915.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel915.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel915.StylePriority.UseBorders = false;
            this.xrLabel915.StylePriority.UseFont = false;
            this.xrLabel915.StylePriority.UseTextAlignment = false;
            this.xrLabel915.Text = "2";
            this.xrLabel915.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel336
            // 
            this.xrPanel336.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel336.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel914,
            this.xrLabel915});
            this.xrPanel336.LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            this.xrPanel336.Name = "xrPanel336";
            this.xrPanel336.SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            this.xrPanel336.StylePriority.UseBorders = false;
            // 
            // xrLabel916
            // 
            this.xrLabel916.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel916.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            this.xrLabel916.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel916.ForeColor = System.Drawing.Color.Black;
            this.xrLabel916.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel916.Multiline = true;
            this.xrLabel916.Name = "xrLabel916";
            this.xrLabel916.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel916.SizeF = new System.Drawing.SizeF(323F, 72.5F);
            this.xrLabel916.StylePriority.UseBorders = false;
            this.xrLabel916.StylePriority.UseFont = false;
            this.xrLabel916.StylePriority.UseForeColor = false;
            this.xrLabel916.Text = "Prijevoznik (S07)";
            // 
            // xrPanel337
            // 
            this.xrPanel337.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel337.CanGrow = false;
            this.xrPanel337.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel336,
            this.xrLabel916});
            this.xrPanel337.KeepTogether = false;
            this.xrPanel337.LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            this.xrPanel337.Name = "xrPanel337";
            this.xrPanel337.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel337.SizeF = new System.Drawing.SizeF(350F, 100F);
            this.xrPanel337.StylePriority.UseBorders = false;
            this.xrPanel337.StylePriority.UsePadding = false;
            this.xrPanel337.StylePriority.UseTextAlignment = false;
            // 
            // xrPictureBox7
            // 
            this.xrPictureBox7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox7.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", resources.GetString("xrPictureBox7.ImageSource"));
            this.xrPictureBox7.LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            this.xrPictureBox7.Name = "xrPictureBox7";
            this.xrPictureBox7.SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox7.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox7.StylePriority.UseBorders = false;
            // 
            // xrLabel917
            // 
            this.xrLabel917.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel917.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            this.xrLabel917.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel917.ForeColor = System.Drawing.Color.Black;
            this.xrLabel917.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel917.Multiline = true;
            this.xrLabel917.Name = "xrLabel917";
            this.xrLabel917.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel917.SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            this.xrLabel917.StylePriority.UseBorders = false;
            this.xrLabel917.StylePriority.UseFont = false;
            this.xrLabel917.StylePriority.UseForeColor = false;
            this.xrLabel917.Text = "Prijevoznik (S07)";
            // 
            // xrLabel918
            // 
            this.xrLabel918.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel918.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven-" +
                    "\ntion relative au contrat de transport\ninternational de marchandises per route" +
                    "\n(CMR).\'")});
            this.xrLabel918.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel918.LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel918.Multiline = true;
            this.xrLabel918.Name = "xrLabel918";
            this.xrLabel918.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel918.SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            this.xrLabel918.StylePriority.UseBorders = false;
            this.xrLabel918.StylePriority.UseFont = false;
            this.xrLabel918.Text = "Prijevoznik (S07)";
            // 
            // xrLabel919
            // 
            this.xrLabel919.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel919.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni prijevo" +
                    "z robe cestom bez obzira na bilo koje suprotne propise.\'")});
            this.xrLabel919.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel919.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel919.Multiline = true;
            this.xrLabel919.Name = "xrLabel919";
            this.xrLabel919.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel919.SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            this.xrLabel919.StylePriority.UseBorders = false;
            this.xrLabel919.StylePriority.UseFont = false;
            this.xrLabel919.Text = "Prijevoznik (S07)";
            // 
            // xrLabel920
            // 
            this.xrLabel920.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel920.Font = new System.Drawing.Font("Arial", 8F);
            this.xrLabel920.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel920.Multiline = true;
            this.xrLabel920.Name = "xrLabel920";
            this.xrLabel920.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel920.SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            this.xrLabel920.StylePriority.UseBorders = false;
            this.xrLabel920.StylePriority.UseFont = false;
            this.xrLabel920.Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERN" +
                "ATIONALE";
            // 
            // xrPanel338
            // 
            this.xrPanel338.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel338.CanGrow = false;
            this.xrPanel338.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox7,
            this.xrLabel917,
            this.xrLabel918,
            this.xrLabel919,
            this.xrLabel920});
            this.xrPanel338.KeepTogether = false;
            this.xrPanel338.LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            this.xrPanel338.Name = "xrPanel338";
            this.xrPanel338.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel338.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel338.StylePriority.UseBorders = false;
            this.xrPanel338.StylePriority.UsePadding = false;
            this.xrPanel338.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel921
            // 
            this.xrLabel921.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel921.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel921.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel921.Multiline = true;
            this.xrLabel921.Name = "xrLabel921";
            this.xrLabel921.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel921.SizeF = new System.Drawing.SizeF(22.92F, 21F);
            this.xrLabel921.StylePriority.UseBorders = false;
            this.xrLabel921.StylePriority.UseFont = false;
            this.xrLabel921.StylePriority.UseTextAlignment = false;
            this.xrLabel921.Text = "1";
            this.xrLabel921.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel922
            // 
            this.xrLabel922.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel922.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel922.LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel922.Multiline = true;
            this.xrLabel922.Name = "xrLabel922";
            this.xrLabel922.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel922.SizeF = new System.Drawing.SizeF(287.42F, 23F);
            this.xrLabel922.StylePriority.UseBorders = false;
            this.xrLabel922.StylePriority.UseFont = false;
            this.xrLabel922.StylePriority.UseTextAlignment = false;
            this.xrLabel922.Text = "Pošiljatelj (ime, adresa, zemlja)" +
                "\r\nExpediteur (nom, adresse, pays)";
            this.xrLabel922.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel339
            // 
            this.xrPanel339.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel339.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel921,
            this.xrLabel922});
            this.xrPanel339.LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            this.xrPanel339.Name = "xrPanel339";
            this.xrPanel339.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel339.StylePriority.UseBorders = false;
            // 
            // xrLabel923
            // 
            this.xrLabel923.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel923.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            this.xrLabel923.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel923.ForeColor = System.Drawing.Color.Black;
            this.xrLabel923.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel923.Multiline = true;
            this.xrLabel923.Name = "xrLabel923";
            this.xrLabel923.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel923.SizeF = new System.Drawing.SizeF(323F, 81F);
            this.xrLabel923.StylePriority.UseBorders = false;
            this.xrLabel923.StylePriority.UseFont = false;
            this.xrLabel923.StylePriority.UseForeColor = false;
            this.xrLabel923.Text = "Prijevoznik (S07)";
            // 
            // xrPanel340
            // 
            this.xrPanel340.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel340.CanGrow = false;
            this.xrPanel340.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel339,
            this.xrLabel923});
            this.xrPanel340.KeepTogether = false;
            this.xrPanel340.LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            this.xrPanel340.Name = "xrPanel340";
            this.xrPanel340.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel340.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel340.StylePriority.UseBorders = false;
            this.xrPanel340.StylePriority.UsePadding = false;
            this.xrPanel340.StylePriority.UseTextAlignment = false;
            // 
            // reportHeaderBand6
            // 
            this.reportHeaderBand6.BorderColor = System.Drawing.Color.Black;
            this.reportHeaderBand6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel324,
            this.xrLabel893,
            this.xrLabel894,
            this.xrLabel895,
            this.xrPanel326,
            this.xrPanel328,
            this.xrPanel330,
            this.xrPanel333,
            this.xrPanel335,
            this.xrPanel337,
            this.xrPanel338,
            this.xrPanel340});
            this.reportHeaderBand6.ForeColor = System.Drawing.Color.Black;
            this.reportHeaderBand6.HeightF = 469.5F;
            this.reportHeaderBand6.Name = "reportHeaderBand6";
            this.reportHeaderBand6.StylePriority.UseBorderColor = false;
            this.reportHeaderBand6.StylePriority.UseForeColor = false;
            // 
            // xrLabel924
            // 
            this.xrLabel924.Angle = 90F;
            this.xrLabel924.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel924.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            this.xrLabel924.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel924.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel924.Multiline = true;
            this.xrLabel924.Name = "xrLabel924";
            this.xrLabel924.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel924.SizeF = new System.Drawing.SizeF(25F, 52.5F);
            this.xrLabel924.StylePriority.UseBorders = false;
            this.xrLabel924.StylePriority.UseFont = false;
            this.xrLabel924.StylePriority.UseTextAlignment = false;
            this.xrLabel924.Text = "Sa debelim crtama mora popuniti prijevoznik" +
    " les parties encadrees de lignes grasses doivent etre remplies par le transporte" +
    "ur";
            this.xrLabel924.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel341
            // 
            this.xrPanel341.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel341.CanGrow = false;
            this.xrPanel341.KeepTogether = false;
            this.xrPanel341.LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            this.xrPanel341.Name = "xrPanel341";
            this.xrPanel341.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel341.SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            this.xrPanel341.StylePriority.UseBorders = false;
            this.xrPanel341.StylePriority.UsePadding = false;
            this.xrPanel341.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel342
            // 
            this.xrPanel342.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel342.CanGrow = false;
            this.xrPanel342.KeepTogether = false;
            this.xrPanel342.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel342.Name = "xrPanel342";
            this.xrPanel342.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel342.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.xrPanel342.StylePriority.UseBorders = false;
            this.xrPanel342.StylePriority.UsePadding = false;
            this.xrPanel342.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel343
            // 
            this.xrPanel343.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel343.CanGrow = false;
            this.xrPanel343.KeepTogether = false;
            this.xrPanel343.LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            this.xrPanel343.Name = "xrPanel343";
            this.xrPanel343.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel343.SizeF = new System.Drawing.SizeF(88F, 22F);
            this.xrPanel343.StylePriority.UseBorders = false;
            this.xrPanel343.StylePriority.UsePadding = false;
            this.xrPanel343.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel925
            // 
            this.xrLabel925.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel925.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            this.xrLabel925.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel925.ForeColor = System.Drawing.Color.Black;
            this.xrLabel925.LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel925.Multiline = true;
            this.xrLabel925.Name = "xrLabel925";
            this.xrLabel925.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel925.SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            this.xrLabel925.StylePriority.UseBorders = false;
            this.xrLabel925.StylePriority.UseFont = false;
            this.xrLabel925.StylePriority.UseForeColor = false;
            // 
            // xrLabel926
            // 
            this.xrLabel926.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel926.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel926.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel926.Multiline = true;
            this.xrLabel926.Name = "xrLabel926";
            this.xrLabel926.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel926.SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            this.xrLabel926.StylePriority.UseBorders = false;
            this.xrLabel926.StylePriority.UseFont = false;
            this.xrLabel926.StylePriority.UseTextAlignment = false;
            this.xrLabel926.Text = "ADR";
            this.xrLabel926.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel927
            // 
            this.xrLabel927.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel927.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel927.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel927.Multiline = true;
            this.xrLabel927.Name = "xrLabel927";
            this.xrLabel927.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel927.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel927.StylePriority.UseBorders = false;
            this.xrLabel927.StylePriority.UseFont = false;
            this.xrLabel927.StylePriority.UseTextAlignment = false;
            this.xrLabel927.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel344
            // 
            this.xrPanel344.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel344.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel925,
            this.xrLabel926,
            this.xrLabel927});
            this.xrPanel344.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            this.xrPanel344.Name = "xrPanel344";
            this.xrPanel344.SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            this.xrPanel344.StylePriority.UseBorders = false;
            // 
            // xrLabel928
            // 
            this.xrLabel928.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel928.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            this.xrLabel928.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel928.ForeColor = System.Drawing.Color.Black;
            this.xrLabel928.LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel928.Multiline = true;
            this.xrLabel928.Name = "xrLabel928";
            this.xrLabel928.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel928.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel928.StylePriority.UseBorders = false;
            this.xrLabel928.StylePriority.UseFont = false;
            this.xrLabel928.StylePriority.UseForeColor = false;
            // 
            // xrLabel929
            // 
            this.xrLabel929.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel929.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel929.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel929.Multiline = true;
            this.xrLabel929.Name = "xrLabel929";
            this.xrLabel929.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel929.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel929.StylePriority.UseBorders = false;
            this.xrLabel929.StylePriority.UseFont = false;
            this.xrLabel929.StylePriority.UseTextAlignment = false;
            this.xrLabel929.Text = "Slovo\r\nLettre";
            this.xrLabel929.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel930
            // 
            this.xrLabel930.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel930.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel930.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel930.Multiline = true;
            this.xrLabel930.Name = "xrLabel930";
            this.xrLabel930.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel930.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel930.StylePriority.UseBorders = false;
            this.xrLabel930.StylePriority.UseFont = false;
            this.xrLabel930.StylePriority.UseTextAlignment = false;
            this.xrLabel930.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel345
            // 
            this.xrPanel345.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel345.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel928,
            this.xrLabel929,
            this.xrLabel930});
            this.xrPanel345.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2.50005F);
            this.xrPanel345.Name = "xrPanel345";
            this.xrPanel345.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel345.StylePriority.UseBorders = false;
            // 
            // xrLabel931
            // 
            this.xrLabel931.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel931.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            this.xrLabel931.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel931.ForeColor = System.Drawing.Color.Black;
            this.xrLabel931.LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel931.Multiline = true;
            this.xrLabel931.Name = "xrLabel931";
            this.xrLabel931.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel931.SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            this.xrLabel931.StylePriority.UseBorders = false;
            this.xrLabel931.StylePriority.UseFont = false;
            this.xrLabel931.StylePriority.UseForeColor = false;
            // 
            // xrLabel932
            // 
            this.xrLabel932.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel932.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel932.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel932.Multiline = true;
            this.xrLabel932.Name = "xrLabel932";
            this.xrLabel932.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel932.SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            this.xrLabel932.StylePriority.UseBorders = false;
            this.xrLabel932.StylePriority.UseFont = false;
            this.xrLabel932.StylePriority.UseTextAlignment = false;
            this.xrLabel932.Text = "Broj\r\nChiffre";
        }

        #endregion
    }
}

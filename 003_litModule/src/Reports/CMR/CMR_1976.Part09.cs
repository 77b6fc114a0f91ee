#pragma warning disable 1591

namespace lit.Module.Reports.CMR {
    partial class CMR_1976 {
        private void InitializeComponentPart9(){
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));
            this.xrLabel192.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel193.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel193.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            this.xrLabel193.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel193.ForeColor = System.Drawing.Color.Black;
            this.xrLabel193.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel193.Multiline = true;
            this.xrLabel193.Name = "xrLabel193";
            this.xrLabel193.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel193.SizeF = new System.Drawing.SizeF(323F, 32.5F);
            this.xrLabel193.StylePriority.UseBorders = false;
            this.xrLabel193.StylePriority.UseFont = false;
            this.xrLabel193.StylePriority.UseForeColor = false;
            this.xrLabel193.Text = "Prijevoznik (S07)";
            this.xrPanel73.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel73.CanGrow = false;
            this.xrPanel73.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel72,
            this.xrLabel196});
            this.xrPanel73.KeepTogether = false;
            this.xrPanel73.LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            this.xrPanel73.Name = "xrPanel73";
            this.xrPanel73.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel73.SizeF = new System.Drawing.SizeF(350F, 100F);
            this.xrPanel73.StylePriority.UseBorders = false;
            this.xrPanel73.StylePriority.UsePadding = false;
            this.xrPanel73.StylePriority.UseTextAlignment = false;
            this.xrPanel72.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel72.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel194,
            this.xrLabel195});
            this.xrPanel72.LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            this.xrPanel72.Name = "xrPanel72";
            this.xrPanel72.SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            this.xrPanel72.StylePriority.UseBorders = false;
            this.xrLabel194.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel194.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel194.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel194.Multiline = true;
            this.xrLabel194.Name = "xrLabel194";
            this.xrLabel194.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel194.SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            this.xrLabel194.StylePriority.UseBorders = false;
            this.xrLabel194.StylePriority.UseFont = false;
            this.xrLabel194.StylePriority.UseTextAlignment = false;
            this.xrLabel194.Text = "Primatelj (ime, adresa, zemlja)\r\nDestinaire (nom, adresse, pays)";
            this.xrLabel194.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel195.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel195.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel195.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel195.Multiline = true;
            this.xrLabel195.Name = "xrLabel195";
            this.xrLabel195.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel195.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel195.StylePriority.UseBorders = false;
            this.xrLabel195.StylePriority.UseFont = false;
            this.xrLabel195.StylePriority.UseTextAlignment = false;
            this.xrLabel195.Text = "2";
            this.xrLabel195.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel196.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel196.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            this.xrLabel196.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel196.ForeColor = System.Drawing.Color.Black;
            this.xrLabel196.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel196.Multiline = true;
            this.xrLabel196.Name = "xrLabel196";
            this.xrLabel196.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel196.SizeF = new System.Drawing.SizeF(323F, 72.5F);
            this.xrLabel196.StylePriority.UseBorders = false;
            this.xrLabel196.StylePriority.UseFont = false;
            this.xrLabel196.StylePriority.UseForeColor = false;
            this.xrLabel196.Text = "Prijevoznik (S07)";
            this.xrPanel74.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel74.CanGrow = false;
            this.xrPanel74.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox2,
            this.xrLabel197,
            this.xrLabel198,
            this.xrLabel199,
            this.xrLabel200});
            this.xrPanel74.KeepTogether = false;
            this.xrPanel74.LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            this.xrPanel74.Name = "xrPanel74";
            this.xrPanel74.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel74.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel74.StylePriority.UseBorders = false;
            this.xrPanel74.StylePriority.UsePadding = false;
            this.xrPanel74.StylePriority.UseTextAlignment = false;
            this.xrPictureBox2.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox2.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", resources.GetString("xrPictureBox2.ImageSource"));
            this.xrPictureBox2.LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            this.xrPictureBox2.Name = "xrPictureBox2";
            this.xrPictureBox2.SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox2.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox2.StylePriority.UseBorders = false;
            this.xrLabel197.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel197.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            this.xrLabel197.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel197.ForeColor = System.Drawing.Color.Black;
            this.xrLabel197.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel197.Multiline = true;
            this.xrLabel197.Name = "xrLabel197";
            this.xrLabel197.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel197.SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            this.xrLabel197.StylePriority.UseBorders = false;
            this.xrLabel197.StylePriority.UseFont = false;
            this.xrLabel197.StylePriority.UseForeColor = false;
            this.xrLabel197.Text = "Prijevoznik (S07)";
            this.xrLabel198.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel198.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven-\ntion " +
                    "relative au contrat de transport\ninternational de marchandises per route\n(CM" +
                    "R).\'")});
            this.xrLabel198.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel198.LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel198.Multiline = true;
            this.xrLabel198.Name = "xrLabel198";
            this.xrLabel198.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel198.SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            this.xrLabel198.StylePriority.UseBorders = false;
            this.xrLabel198.StylePriority.UseFont = false;
            this.xrLabel198.Text = "Prijevoznik (S07)";
            this.xrLabel199.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel199.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni prijevoz " +
                    "robe cestom bez obzira na bilo koje suprotne propise.\'")});
            this.xrLabel199.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel199.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel199.Multiline = true;
            this.xrLabel199.Name = "xrLabel199";
            this.xrLabel199.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel199.SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            this.xrLabel199.StylePriority.UseBorders = false;
            this.xrLabel199.StylePriority.UseFont = false;
            this.xrLabel199.Text = "Prijevoznik (S07)";
            this.xrLabel200.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel200.Font = new System.Drawing.Font("Arial", 8F);
            this.xrLabel200.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel200.Multiline = true;
            this.xrLabel200.Name = "xrLabel200";
            this.xrLabel200.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel200.SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            this.xrLabel200.StylePriority.UseBorders = false;
            this.xrLabel200.StylePriority.UseFont = false;
            this.xrLabel200.Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERNATIONALE";
            this.xrPanel76.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel76.CanGrow = false;
            this.xrPanel76.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel75,
            this.xrLabel203});
            this.xrPanel76.KeepTogether = false;
            this.xrPanel76.LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            this.xrPanel76.Name = "xrPanel76";
            this.xrPanel76.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel76.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel76.StylePriority.UseBorders = false;
            this.xrPanel76.StylePriority.UsePadding = false;
            this.xrPanel76.StylePriority.UseTextAlignment = false;
            this.xrPanel75.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel75.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel201,
            this.xrLabel202});
            this.xrPanel75.LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            this.xrPanel75.Name = "xrPanel75";
            this.xrPanel75.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel75.StylePriority.UseBorders = false;
            this.xrLabel201.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel201.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel201.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel201.Multiline = true;
            this.xrLabel201.Name = "xrLabel201";
            this.xrLabel201.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel201.SizeF = new System.Drawing.SizeF(22.92F, 21F);
            this.xrLabel201.StylePriority.UseBorders = false;
            this.xrLabel201.StylePriority.UseFont = false;
            this.xrLabel201.StylePriority.UseTextAlignment = false;
            this.xrLabel201.Text = "1";
            this.xrLabel201.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel202.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel202.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel202.LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel202.Multiline = true;
            this.xrLabel202.Name = "xrLabel202";
            this.xrLabel202.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel202.SizeF = new System.Drawing.SizeF(287.42F, 23F);
            this.xrLabel202.StylePriority.UseBorders = false;
            this.xrLabel202.StylePriority.UseFont = false;
            this.xrLabel202.StylePriority.UseTextAlignment = false;
            this.xrLabel202.Text = "Pošiljatelj (ime, adresa, zemlja)\r\nExpediteur (nom, adresse, pays)";
            this.xrLabel202.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel203.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel203.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            this.xrLabel203.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel203.ForeColor = System.Drawing.Color.Black;
            this.xrLabel203.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel203.Multiline = true;
            this.xrLabel203.Name = "xrLabel203";
            this.xrLabel203.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel203.SizeF = new System.Drawing.SizeF(323F, 81F);
            this.xrLabel203.StylePriority.UseBorders = false;
            this.xrLabel203.StylePriority.UseFont = false;
            this.xrLabel203.StylePriority.UseForeColor = false;
            this.xrLabel203.Text = "Prijevoznik (S07)";
            this.reportFooterBand1.BorderColor = System.Drawing.Color.Blue;
            this.reportFooterBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel204,
            this.xrPanel77,
            this.xrPanel78,
            this.xrPanel79,
            this.xrPanel84,
            this.xrLabel217,
            this.xrLabel218,
            this.xrPanel86,
            this.xrPanel88,
            this.xrPanel90,
            this.xrPanel92,
            this.xrPanel94,
            this.xrPanel96,
            this.xrLabel238,
            this.xrLabel239,
            this.xrLabel240,
            this.xrLabel241,
            this.xrLabel242,
            this.xrLabel243,
            this.xrLabel244,
            this.xrLabel245,
            this.xrLabel246,
            this.xrLabel247,
            this.xrLabel248,
            this.xrLabel249,
            this.xrLabel250,
            this.xrLabel251,
            this.xrLabel252,
            this.xrLabel253,
            this.xrLabel254,
            this.xrLabel255,
            this.xrLabel256,
            this.xrLabel257,
            this.xrLabel258,
            this.xrLabel259,
            this.xrLabel260,
            this.xrLabel261,
            this.xrLabel262,
            this.xrLabel263,
            this.xrLabel264,
            this.xrLabel265,
            this.xrLabel266,
            this.xrLabel267,
            this.xrLabel268,
            this.xrLabel269,
            this.xrLabel270,
            this.xrLabel271,
            this.xrLabel272,
            this.xrLabel273,
            this.xrLabel274,
            this.xrLabel275,
            this.xrLabel276,
            this.xrLabel277,
            this.xrLabel278,
            this.xrLabel279,
            this.xrLabel280,
            this.xrLabel281,
            this.xrPanel102,
            this.xrPanel104});
            this.reportFooterBand1.ForeColor = System.Drawing.Color.Blue;
            this.reportFooterBand1.HeightF = 421F;
            this.reportFooterBand1.Name = "reportFooterBand1";
            this.reportFooterBand1.StylePriority.UseBorderColor = false;
            this.reportFooterBand1.StylePriority.UseForeColor = false;
            this.xrLabel204.Angle = 90F;
            this.xrLabel204.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel204.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            this.xrLabel204.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel204.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel204.Multiline = true;
            this.xrLabel204.Name = "xrLabel204";
            this.xrLabel204.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel204.SizeF = new System.Drawing.SizeF(25F, 52.5F);
            this.xrLabel204.StylePriority.UseBorders = false;
            this.xrLabel204.StylePriority.UseFont = false;
            this.xrLabel204.StylePriority.UseTextAlignment = false;
            this.xrLabel204.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel204.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel77.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel77.CanGrow = false;
            this.xrPanel77.KeepTogether = false;
            this.xrPanel77.LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            this.xrPanel77.Name = "xrPanel77";
            this.xrPanel77.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel77.SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            this.xrPanel77.StylePriority.UseBorders = false;
            this.xrPanel77.StylePriority.UsePadding = false;
            this.xrPanel77.StylePriority.UseTextAlignment = false;
            this.xrPanel78.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel78.CanGrow = false;
            this.xrPanel78.KeepTogether = false;
            this.xrPanel78.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel78.Name = "xrPanel78";
            this.xrPanel78.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel78.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.xrPanel78.StylePriority.UseBorders = false;
            this.xrPanel78.StylePriority.UsePadding = false;
            this.xrPanel78.StylePriority.UseTextAlignment = false;
            this.xrPanel79.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel79.CanGrow = false;
            this.xrPanel79.KeepTogether = false;
            this.xrPanel79.LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            this.xrPanel79.Name = "xrPanel79";
            this.xrPanel79.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel79.SizeF = new System.Drawing.SizeF(88F, 22F);
            this.xrPanel79.StylePriority.UseBorders = false;
            this.xrPanel79.StylePriority.UsePadding = false;
            this.xrPanel79.StylePriority.UseTextAlignment = false;
            this.xrPanel84.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel84.CanGrow = false;
            this.xrPanel84.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel80,
            this.xrPanel81,
            this.xrPanel82,
            this.xrPanel83});
            this.xrPanel84.KeepTogether = false;
            this.xrPanel84.LocationFloat = new DevExpress.Utils.PointFloat(24.99996F, 0F);
            this.xrPanel84.Name = "xrPanel84";
            this.xrPanel84.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel84.SizeF = new System.Drawing.SizeF(430F, 22F);
            this.xrPanel84.StylePriority.UseBorders = false;
            this.xrPanel84.StylePriority.UsePadding = false;
            this.xrPanel84.StylePriority.UseTextAlignment = false;
            this.xrPanel80.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel80.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel205,
            this.xrLabel206,
            this.xrLabel207});
            this.xrPanel80.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            this.xrPanel80.Name = "xrPanel80";
            this.xrPanel80.SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            this.xrPanel80.StylePriority.UseBorders = false;
            this.xrLabel205.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel205.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            this.xrLabel205.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel205.ForeColor = System.Drawing.Color.Black;
            this.xrLabel205.LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel205.Multiline = true;
            this.xrLabel205.Name = "xrLabel205";
            this.xrLabel205.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel205.SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            this.xrLabel205.StylePriority.UseBorders = false;
            this.xrLabel205.StylePriority.UseFont = false;
            this.xrLabel205.StylePriority.UseForeColor = false;
            this.xrLabel206.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel206.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel206.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel206.Multiline = true;
            this.xrLabel206.Name = "xrLabel206";
            this.xrLabel206.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel206.SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            this.xrLabel206.StylePriority.UseBorders = false;
            this.xrLabel206.StylePriority.UseFont = false;
            this.xrLabel206.StylePriority.UseTextAlignment = false;
            this.xrLabel206.Text = "ADR";
            this.xrLabel206.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel207.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel207.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel207.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel207.Multiline = true;
            this.xrLabel207.Name = "xrLabel207";
            this.xrLabel207.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel207.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel207.StylePriority.UseBorders = false;
            this.xrLabel207.StylePriority.UseFont = false;
            this.xrLabel207.StylePriority.UseTextAlignment = false;
            this.xrLabel207.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel81.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel81.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel208,
            this.xrLabel209,
            this.xrLabel210});
            this.xrPanel81.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2.50005F);
            this.xrPanel81.Name = "xrPanel81";
            this.xrPanel81.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel81.StylePriority.UseBorders = false;
            this.xrLabel208.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel208.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            this.xrLabel208.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel208.ForeColor = System.Drawing.Color.Black;
            this.xrLabel208.LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel208.Multiline = true;
            this.xrLabel208.Name = "xrLabel208";
            this.xrLabel208.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel208.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel208.StylePriority.UseBorders = false;
            this.xrLabel208.StylePriority.UseFont = false;
            this.xrLabel208.StylePriority.UseForeColor = false;
            this.xrLabel209.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel209.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel209.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel209.Multiline = true;
            this.xrLabel209.Name = "xrLabel209";
            this.xrLabel209.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel209.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel209.StylePriority.UseBorders = false;
            this.xrLabel209.StylePriority.UseFont = false;
            this.xrLabel209.StylePriority.UseTextAlignment = false;
            this.xrLabel209.Text = "Slovo\r\nLettre";
            this.xrLabel209.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel210.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel210.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel210.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel210.Multiline = true;
            this.xrLabel210.Name = "xrLabel210";
            this.xrLabel210.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel210.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel210.StylePriority.UseBorders = false;
            this.xrLabel210.StylePriority.UseFont = false;
            this.xrLabel210.StylePriority.UseTextAlignment = false;
            this.xrLabel210.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel82.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel82.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel211,
            this.xrLabel212,
            this.xrLabel213});
            this.xrPanel82.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2.50005F);
            this.xrPanel82.Name = "xrPanel82";
            this.xrPanel82.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel82.StylePriority.UseBorders = false;
            this.xrLabel211.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel211.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            this.xrLabel211.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel211.ForeColor = System.Drawing.Color.Black;
            this.xrLabel211.LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel211.Multiline = true;
            this.xrLabel211.Name = "xrLabel211";
            this.xrLabel211.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel211.SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            this.xrLabel211.StylePriority.UseBorders = false;
            this.xrLabel211.StylePriority.UseFont = false;
            this.xrLabel211.StylePriority.UseForeColor = false;
            this.xrLabel212.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel212.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel212.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel212.Multiline = true;
            this.xrLabel212.Name = "xrLabel212";
            this.xrLabel212.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel212.SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            this.xrLabel212.StylePriority.UseBorders = false;
            this.xrLabel212.StylePriority.UseFont = false;
            this.xrLabel212.StylePriority.UseTextAlignment = false;
            this.xrLabel212.Text = "Broj\r\nChiffre";
            this.xrLabel212.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel213.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel213.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel213.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel213.Multiline = true;
            this.xrLabel213.Name = "xrLabel213";
            this.xrLabel213.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel213.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel213.StylePriority.UseBorders = false;
            this.xrLabel213.StylePriority.UseFont = false;
            this.xrLabel213.StylePriority.UseTextAlignment = false;
            this.xrLabel213.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel83.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel83.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel214,
            this.xrLabel215,
            this.xrLabel216});
            this.xrPanel83.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel83.Name = "xrPanel83";
            this.xrPanel83.SizeF = new System.Drawing.SizeF(100F, 19.5F);
            this.xrPanel83.StylePriority.UseBorders = false;
            this.xrLabel214.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel214.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            this.xrLabel214.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel214.ForeColor = System.Drawing.Color.Black;
            this.xrLabel214.LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel214.Multiline = true;
            this.xrLabel214.Name = "xrLabel214";
            this.xrLabel214.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel214.SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            this.xrLabel214.StylePriority.UseBorders = false;
            this.xrLabel214.StylePriority.UseFont = false;
            this.xrLabel214.StylePriority.UseForeColor = false;
            this.xrLabel215.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel215.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel215.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel215.Multiline = true;
            this.xrLabel215.Name = "xrLabel215";
            this.xrLabel215.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel215.SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            this.xrLabel215.StylePriority.UseBorders = false;
            this.xrLabel215.StylePriority.UseFont = false;
            this.xrLabel215.StylePriority.UseTextAlignment = false;
            this.xrLabel215.Text = "Razred\r\nClasse";
            this.xrLabel215.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel216.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel216.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel216.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel216.Multiline = true;
            this.xrLabel216.Name = "xrLabel216";
            this.xrLabel216.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel216.SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            this.xrLabel216.StylePriority.UseBorders = false;
            this.xrLabel216.StylePriority.UseFont = false;
            this.xrLabel216.StylePriority.UseTextAlignment = false;
            this.xrLabel216.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel217.Angle = 90F;
            this.xrLabel217.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel217.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* En" +
                    " cas de merchandises dangereuses indiquer, outre la certification eve\'")});
            this.xrLabel217.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel217.LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0F);
            this.xrLabel217.Multiline = true;
            this.xrLabel217.Name = "xrLabel217";
            this.xrLabel217.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel217.SizeF = new System.Drawing.SizeF(25F, 297.0001F);
            this.xrLabel217.StylePriority.UseBorders = false;
            this.xrLabel217.StylePriority.UseFont = false;
            this.xrLabel217.StylePriority.UsePadding = false;
            this.xrLabel217.StylePriority.UseTextAlignment = false;
            this.xrLabel217.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel217.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.xrLabel218.Angle = 90F;
            this.xrLabel218.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel218.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite d" +
                    "e l\'\'expediteur\'")});
            this.xrLabel218.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel218.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.99605F);
            this.xrLabel218.Multiline = true;
            this.xrLabel218.Name = "xrLabel218";
            this.xrLabel218.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel218.SizeF = new System.Drawing.SizeF(25F, 237.5001F);
            this.xrLabel218.StylePriority.UseBorders = false;
            this.xrLabel218.StylePriority.UseFont = false;
            this.xrLabel218.StylePriority.UseTextAlignment = false;
            this.xrLabel218.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel218.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            this.xrPanel86.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel86.CanGrow = false;
            this.xrPanel86.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel219,
            this.xrLabel220,
            this.xrLabel221,
            this.xrPanel85});
            this.xrPanel86.KeepTogether = false;
            this.xrPanel86.LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            this.xrPanel86.Name = "xrPanel86";
            this.xrPanel86.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel86.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel86.StylePriority.UseBorders = false;
            this.xrPanel86.StylePriority.UsePadding = false;
            this.xrPanel86.StylePriority.UseTextAlignment = false;
            this.xrLabel219.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel219.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel219.LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel219.Multiline = true;
            this.xrLabel219.Name = "xrLabel219";
            this.xrLabel219.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel219.SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            this.xrLabel219.StylePriority.UseBorders = false;
            this.xrLabel219.StylePriority.UseFont = false;
            this.xrLabel219.StylePriority.UseTextAlignment = false;
            this.xrLabel219.Text = "dana\r\nle";
            this.xrLabel219.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel220.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel220.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel220.LocationFloat = new DevExpress.Utils.PointFloat(8F, 38.5F);
            this.xrLabel220.Multiline = true;
            this.xrLabel220.Name = "xrLabel220";
            this.xrLabel220.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel220.SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            this.xrLabel220.StylePriority.UseBorders = false;
            this.xrLabel220.StylePriority.UseFont = false;
            this.xrLabel220.StylePriority.UseTextAlignment = false;
            this.xrLabel220.Text = "Mjesto\r\nLieu";
            this.xrLabel220.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel221.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel221.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel221.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel221.Multiline = true;
            this.xrLabel221.Name = "xrLabel221";
            this.xrLabel221.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel221.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel221.StylePriority.UseBorders = false;
            this.xrLabel221.StylePriority.UseFont = false;
            this.xrLabel221.StylePriority.UseTextAlignment = false;
        }
    }
}

#pragma warning restore 1591

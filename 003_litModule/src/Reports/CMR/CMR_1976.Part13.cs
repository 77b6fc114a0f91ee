#pragma warning disable 1591

namespace lit.Module.Reports.CMR {
    partial class CMR_1976 {
        private void InitializeComponentPart13() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));
            this.xrLabel326.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
            this.xrLabel326.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel326.ForeColor = System.Drawing.Color.Black;
            this.xrLabel326.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
            this.xrLabel326.Multiline = true;
            this.xrLabel326.Name = "xrLabel326";
            this.xrLabel326.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel326.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
            this.xrLabel326.StylePriority.UseBorders = false;
            this.xrLabel326.StylePriority.UseFont = false;
            this.xrLabel326.StylePriority.UseForeColor = false;
            this.xrLabel326.Text = "Prijevoznik (S07)";
            this.xrPanel120.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel120.CanGrow = false;
            this.xrPanel120.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel119,
            this.xrLabel329});
            this.xrPanel120.KeepTogether = false;
            this.xrPanel120.LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
            this.xrPanel120.Name = "xrPanel120";
            this.xrPanel120.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel120.SizeF = new System.Drawing.SizeF(350F, 73F);
            this.xrPanel120.StylePriority.UseBorders = false;
            this.xrPanel120.StylePriority.UsePadding = false;
            this.xrPanel120.StylePriority.UseTextAlignment = false;
            this.xrPanel119.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel119.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel327,
            this.xrLabel328});
            this.xrPanel119.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel119.Name = "xrPanel119";
            this.xrPanel119.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel119.StylePriority.UseBorders = false;
            this.xrLabel327.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel327.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel327.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel327.Multiline = true;
            this.xrLabel327.Name = "xrLabel327";
            this.xrLabel327.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel327.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel327.StylePriority.UseBorders = false;
            this.xrLabel327.StylePriority.UseFont = false;
            this.xrLabel327.StylePriority.UseTextAlignment = false;
            this.xrLabel327.Text = "Popratne liste\r\nDocuments annexes";
            this.xrLabel327.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel328.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel328.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel328.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel328.Multiline = true;
            this.xrLabel328.Name = "xrLabel328";
            this.xrLabel328.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel328.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel328.StylePriority.UseBorders = false;
            this.xrLabel328.StylePriority.UseFont = false;
            this.xrLabel328.StylePriority.UseTextAlignment = false;
            this.xrLabel328.Text = "5";
            this.xrLabel328.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel329.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel329.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
            this.xrLabel329.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel329.ForeColor = System.Drawing.Color.Black;
            this.xrLabel329.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel329.Multiline = true;
            this.xrLabel329.Name = "xrLabel329";
            this.xrLabel329.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel329.SizeF = new System.Drawing.SizeF(325F, 45.5F);
            this.xrLabel329.StylePriority.UseBorders = false;
            this.xrLabel329.StylePriority.UseFont = false;
            this.xrLabel329.StylePriority.UseForeColor = false;
            this.xrLabel329.Text = "Prijevoznik (S07)";
            this.xrPanel122.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel122.CanGrow = false;
            this.xrPanel122.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel121,
            this.xrLabel332});
            this.xrPanel122.KeepTogether = false;
            this.xrPanel122.LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            this.xrPanel122.Name = "xrPanel122";
            this.xrPanel122.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel122.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel122.StylePriority.UseBorders = false;
            this.xrPanel122.StylePriority.UsePadding = false;
            this.xrPanel122.StylePriority.UseTextAlignment = false;
            this.xrPanel121.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel121.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel330,
            this.xrLabel331});
            this.xrPanel121.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel121.Name = "xrPanel121";
            this.xrPanel121.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel121.StylePriority.UseBorders = false;
            this.xrLabel330.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel330.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel330.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel330.Multiline = true;
            this.xrLabel330.Name = "xrLabel330";
            this.xrLabel330.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel330.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel330.StylePriority.UseBorders = false;
            this.xrLabel330.StylePriority.UseFont = false;
            this.xrLabel330.StylePriority.UseTextAlignment = false;
            this.xrLabel330.Text = "Mjesto i datum preuzimanja (mjesto, zemlja)\r\nLieu et date de la prise en charge d" +
    "e la merchandise (lieu, pays)";
            this.xrLabel330.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel331.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel331.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel331.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel331.Multiline = true;
            this.xrLabel331.Name = "xrLabel331";
            this.xrLabel331.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel331.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel331.StylePriority.UseBorders = false;
            this.xrLabel331.StylePriority.UseFont = false;
            this.xrLabel331.StylePriority.UseTextAlignment = false;
            this.xrLabel331.Text = "4";
            this.xrLabel331.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel332.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel332.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
            this.xrLabel332.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel332.ForeColor = System.Drawing.Color.Black;
            this.xrLabel332.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
            this.xrLabel332.Multiline = true;
            this.xrLabel332.Name = "xrLabel332";
            this.xrLabel332.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel332.SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
            this.xrLabel332.StylePriority.UseBorders = false;
            this.xrLabel332.StylePriority.UseFont = false;
            this.xrLabel332.StylePriority.UseForeColor = false;
            this.xrLabel332.Text = "Prijevoznik (S07)";
            this.xrPanel125.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel125.CanGrow = false;
            this.xrPanel125.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel123,
            this.xrPanel124,
            this.xrLabel337,
            this.xrLabel338});
            this.xrPanel125.KeepTogether = false;
            this.xrPanel125.LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            this.xrPanel125.Name = "xrPanel125";
            this.xrPanel125.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel125.SizeF = new System.Drawing.SizeF(350F, 160F);
            this.xrPanel125.StylePriority.UseBorders = false;
            this.xrPanel125.StylePriority.UsePadding = false;
            this.xrPanel125.StylePriority.UseTextAlignment = false;
            this.xrPanel123.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel123.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel333,
            this.xrLabel334});
            this.xrPanel123.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            this.xrPanel123.Name = "xrPanel123";
            this.xrPanel123.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel123.StylePriority.UseBorders = false;
            this.xrLabel333.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel333.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adresse, pays)\'")});
            this.xrLabel333.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel333.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel333.Multiline = true;
            this.xrLabel333.Name = "xrLabel333";
            this.xrLabel333.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel333.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel333.StylePriority.UseBorders = false;
            this.xrLabel333.StylePriority.UseFont = false;
            this.xrLabel333.StylePriority.UseTextAlignment = false;
            this.xrLabel333.Text = "Mjesto isporuke (";
            this.xrLabel333.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel334.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel334.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel334.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel334.Multiline = true;
            this.xrLabel334.Name = "xrLabel334";
            this.xrLabel334.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel334.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel334.StylePriority.UseBorders = false;
            this.xrLabel334.StylePriority.UseFont = false;
            this.xrLabel334.StylePriority.UseTextAlignment = false;
            this.xrLabel334.Text = "17";
            this.xrLabel334.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel124.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel124.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel335,
            this.xrLabel336});
            this.xrPanel124.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel124.Name = "xrPanel124";
            this.xrPanel124.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel124.StylePriority.UseBorders = false;
            this.xrLabel335.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel335.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel335.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel335.Multiline = true;
            this.xrLabel335.Name = "xrLabel335";
            this.xrLabel335.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel335.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel335.StylePriority.UseBorders = false;
            this.xrLabel335.StylePriority.UseFont = false;
            this.xrLabel335.StylePriority.UseTextAlignment = false;
            this.xrLabel335.Text = "Prijevoznik (ime, adresa, zemlja)\r\nTransporteur (nom, adresse, pays)";
            this.xrLabel335.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel336.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel336.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel336.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel336.Multiline = true;
            this.xrLabel336.Name = "xrLabel336";
            this.xrLabel336.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel336.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel336.StylePriority.UseBorders = false;
            this.xrLabel336.StylePriority.UseFont = false;
            this.xrLabel336.StylePriority.UseTextAlignment = false;
            this.xrLabel336.Text = "16";
            this.xrLabel336.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel337.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel337.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            this.xrLabel337.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel337.ForeColor = System.Drawing.Color.Black;
            this.xrLabel337.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel337.Multiline = true;
            this.xrLabel337.Name = "xrLabel337";
            this.xrLabel337.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel337.SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            this.xrLabel337.StylePriority.UseBorders = false;
            this.xrLabel337.StylePriority.UseFont = false;
            this.xrLabel337.StylePriority.UseForeColor = false;
            this.xrLabel337.Text = "Prijevoznik (S07)";
            this.xrLabel338.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel338.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            this.xrLabel338.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel338.ForeColor = System.Drawing.Color.Black;
            this.xrLabel338.LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel338.Multiline = true;
            this.xrLabel338.Name = "xrLabel338";
            this.xrLabel338.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel338.SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            this.xrLabel338.StylePriority.UseBorders = false;
            this.xrLabel338.StylePriority.UseFont = false;
            this.xrLabel338.StylePriority.UseForeColor = false;
            this.xrLabel338.Text = "Prijevoznik (S07)";
            this.xrPanel127.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel127.CanGrow = false;
            this.xrPanel127.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel126,
            this.xrLabel341});
            this.xrPanel127.KeepTogether = false;
            this.xrPanel127.LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            this.xrPanel127.Name = "xrPanel127";
            this.xrPanel127.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel127.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel127.StylePriority.UseBorders = false;
            this.xrPanel127.StylePriority.UsePadding = false;
            this.xrPanel127.StylePriority.UseTextAlignment = false;
            this.xrPanel126.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel126.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel339,
            this.xrLabel340});
            this.xrPanel126.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            this.xrPanel126.Name = "xrPanel126";
            this.xrPanel126.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel126.StylePriority.UseBorders = false;
            this.xrLabel339.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel339.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel339.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel339.Multiline = true;
            this.xrLabel339.Name = "xrLabel339";
            this.xrLabel339.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel339.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel339.StylePriority.UseBorders = false;
            this.xrLabel339.StylePriority.UseFont = false;
            this.xrLabel339.StylePriority.UseTextAlignment = false;
            this.xrLabel339.Text = "Mjesto isporuke (mjesto, zemlja, datum)\r\nLieu prevu pour la livrasion de la merc" +
    "handise (lieu, pays, date)";
            this.xrLabel339.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel340.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel340.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel340.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel340.Multiline = true;
            this.xrLabel340.Name = "xrLabel340";
            this.xrLabel340.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel340.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel340.StylePriority.UseBorders = false;
            this.xrLabel340.StylePriority.UseFont = false;
            this.xrLabel340.StylePriority.UseTextAlignment = false;
            this.xrLabel340.Text = "3";
            this.xrLabel340.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel341.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel341.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            this.xrLabel341.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel341.ForeColor = System.Drawing.Color.Black;
            this.xrLabel341.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel341.Multiline = true;
            this.xrLabel341.Name = "xrLabel341";
            this.xrLabel341.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel341.SizeF = new System.Drawing.SizeF(323F, 32.5F);
            this.xrLabel341.StylePriority.UseBorders = false;
            this.xrLabel341.StylePriority.UseFont = false;
            this.xrLabel341.StylePriority.UseForeColor = false;
            this.xrLabel341.Text = "Prijevoznik (S07)";
            this.xrPanel129.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel129.CanGrow = false;
            this.xrPanel129.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel128,
            this.xrLabel344});
            this.xrPanel129.KeepTogether = false;
            this.xrPanel129.LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            this.xrPanel129.Name = "xrPanel129";
            this.xrPanel129.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel129.SizeF = new System.Drawing.SizeF(350F, 100F);
            this.xrPanel129.StylePriority.UseBorders = false;
            this.xrPanel129.StylePriority.UsePadding = false;
            this.xrPanel129.StylePriority.UseTextAlignment = false;
            this.xrPanel128.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel128.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel342,
            this.xrLabel343});
            this.xrPanel128.LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            this.xrPanel128.Name = "xrPanel128";
            this.xrPanel128.SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            this.xrPanel128.StylePriority.UseBorders = false;
            this.xrLabel342.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel342.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel342.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel342.Multiline = true;
            this.xrLabel342.Name = "xrLabel342";
            this.xrLabel342.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel342.SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            this.xrLabel342.StylePriority.UseBorders = false;
            this.xrLabel342.StylePriority.UseFont = false;
            this.xrLabel342.StylePriority.UseTextAlignment = false;
            this.xrLabel342.Text = "Primatelj (ime, adresa, zemlja)\r\nDestinaire (nom, adresse, pays)";
            this.xrLabel342.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel343.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel343.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel343.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel343.Multiline = true;
            this.xrLabel343.Name = "xrLabel343";
            this.xrLabel343.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel343.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel343.StylePriority.UseBorders = false;
            this.xrLabel343.StylePriority.UseFont = false;
            this.xrLabel343.StylePriority.UseTextAlignment = false;
            this.xrLabel343.Text = "2";
            this.xrLabel343.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel344.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel344.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            this.xrLabel344.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel344.ForeColor = System.Drawing.Color.Black;
            this.xrLabel344.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel344.Multiline = true;
            this.xrLabel344.Name = "xrLabel344";
            this.xrLabel344.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel344.SizeF = new System.Drawing.SizeF(323F, 72.5F);
            this.xrLabel344.StylePriority.UseBorders = false;
            this.xrLabel344.StylePriority.UseFont = false;
            this.xrLabel344.StylePriority.UseForeColor = false;
            this.xrLabel344.Text = "Prijevoznik (S07)";
            this.xrPanel130.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel130.CanGrow = false;
            this.xrPanel130.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox3,
            this.xrLabel345,
            this.xrLabel346,
            this.xrLabel347,
            this.xrLabel348});
            this.xrPanel130.KeepTogether = false;
            this.xrPanel130.LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            this.xrPanel130.Name = "xrPanel130";
            this.xrPanel130.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel130.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel130.StylePriority.UseBorders = false;
            this.xrPanel130.StylePriority.UsePadding = false;
            this.xrPanel130.StylePriority.UseTextAlignment = false;
            this.xrPictureBox3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox3.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox3.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox3.StylePriority.UseBorders = false;
            this.xrLabel345.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel345.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            this.xrLabel345.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel345.ForeColor = System.Drawing.Color.Black;
            this.xrLabel345.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel345.Multiline = true;
            this.xrLabel345.Name = "xrLabel345";
            this.xrLabel345.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel345.SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            this.xrLabel345.StylePriority.UseBorders = false;
            this.xrLabel345.StylePriority.UseFont = false;
            this.xrLabel345.StylePriority.UseForeColor = false;
            this.xrLabel345.Text = "Prijevoznik (S07)";
            this.xrLabel346.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel346.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven-\ntion relative au" +
                    " contrat de transport\ninternational de marchandises per route\n(CMR).\'")});
            this.xrLabel346.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel346.LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel346.Multiline = true;
            this.xrLabel346.Name = "xrLabel346";
            this.xrLabel346.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel346.SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            this.xrLabel346.StylePriority.UseBorders = false;
            this.xrLabel346.StylePriority.UseFont = false;
            this.xrLabel346.Text = "Prijevoznik (S07)";
            this.xrLabel347.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel347.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni prijevoz robe ce" +
                    "stom bez obzira na bilo koje suprotne propise.\'")});
            this.xrLabel347.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel347.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel347.Multiline = true;
            this.xrLabel347.Name = "xrLabel347";
            this.xrLabel347.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel347.SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            this.xrLabel347.StylePriority.UseBorders = false;
            this.xrLabel347.StylePriority.UseFont = false;
            this.xrLabel347.Text = "Prijevoznik (S07)";
            this.xrLabel348.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel348.Font = new System.Drawing.Font("Arial", 8F);
            this.xrLabel348.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel348.Multiline = true;
            this.xrLabel348.Name = "xrLabel348";
            this.xrLabel348.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel348.SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            this.xrLabel348.StylePriority.UseBorders = false;
            this.xrLabel348.StylePriority.UseFont = false;
            this.xrLabel348.Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERNATIONALE";
            this.xrPanel132.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel132.CanGrow = false;
            this.xrPanel132.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel131,
            this.xrLabel351});
            this.xrPanel132.KeepTogether = false;
            this.xrPanel132.LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            this.xrPanel132.Name = "xrPanel132";
            this.xrPanel132.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel132.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel132.StylePriority.UseBorders = false;
            this.xrPanel132.StylePriority.UsePadding = false;
            this.xrPanel132.StylePriority.UseTextAlignment = false;
            this.xrPanel131.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel131.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel349,
            this.xrLabel350});
            this.xrPanel131.LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            this.xrPanel131.Name = "xrPanel131";
            this.xrPanel131.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel131.StylePriority.UseBorders = false;
            this.xrLabel349.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel349.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel349.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel349.Multiline = true;
            this.xrLabel349.Name = "xrLabel349";
            this.xrLabel349.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel349.SizeF = new System.Drawing.SizeF(22.92F, 21F);
            this.xrLabel349.StylePriority.UseBorders = false;
            this.xrLabel349.StylePriority.UseFont = false;
            this.xrLabel349.StylePriority.UseTextAlignment = false;
            this.xrLabel349.Text = "1";
            this.xrLabel349.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrLabel350.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel350.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel350.LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel350.Multiline = true;
            this.xrLabel350.Name = "xrLabel350";
            this.xrLabel350.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel350.SizeF = new System.Drawing.SizeF(287.42F, 23F);
            this.xrLabel350.StylePriority.UseBorders = false;
            this.xrLabel350.StylePriority.UseFont = false;
            this.xrLabel350.StylePriority.UseTextAlignment = false;
            this.xrLabel350.Text = "Pošiljatelj (ime, adresa, zemlja)\r\nExpediteur (nom, adresse, pays)";
            this.xrLabel350.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel351.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel351.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            this.xrLabel351.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel351.ForeColor = System.Drawing.Color.Black;
            this.xrLabel351.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel351.Multiline = true;
            this.xrLabel351.Name = "xrLabel351";
            this.xrLabel351.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel351.SizeF = new System.Drawing.SizeF(323F, 81F);
            this.xrLabel351.StylePriority.UseBorders = false;
            this.xrLabel351.StylePriority.UseFont = false;
            this.xrLabel351.StylePriority.UseForeColor = false;
            this.xrLabel351.Text = "Prijevoznik (S07)";
            this.reportFooterBand2.BorderColor = System.Drawing.Color.Green;
            this.reportFooterBand2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel352,
            this.xrPanel133,
            this.xrPanel134,
            this.xrPanel135,
            this.xrPanel140,
            this.xrLabel365,
            this.xrLabel366,
            this.xrPanel142,
            this.xrPanel144,
            this.xrPanel146,
            this.xrPanel148,
            this.xrPanel150,
            this.xrPanel152,
            this.xrLabel386,
            this.xrLabel387,
            this.xrLabel388,
            this.xrLabel389,
            this.xrLabel390,
            this.xrLabel391,
            this.xrLabel392,
            this.xrLabel393,
            this.xrLabel394,
            this.xrLabel395,
            this.xrLabel396,
            this.xrLabel397,
            this.xrLabel398,
            this.xrLabel399,
            this.xrLabel400,
            this.xrLabel401,
            this.xrLabel402,
            this.xrLabel403,
            this.xrLabel404,
            this.xrLabel405,
            this.xrLabel406,
            this.xrLabel407,
            this.xrLabel408,
            this.xrLabel409,
            this.xrLabel410,
            this.xrLabel411,
            this.xrLabel412,
            this.xrLabel413,
            this.xrLabel414,
            this.xrLabel415,
            this.xrLabel416,
            this.xrLabel417,
            this.xrLabel418,
            this.xrLabel419,
            this.xrLabel420,
            this.xrLabel421,
            this.xrLabel422,
            this.xrLabel423,
            this.xrLabel424,
            this.xrLabel425,
            this.xrLabel426,
            this.xrLabel427,
            this.xrLabel428,
            this.xrLabel429,
            this.xrPanel154,
            this.xrPanel156});
            this.reportFooterBand2.ForeColor = System.Drawing.Color.Green;
            this.reportFooterBand2.HeightF = 421F;
            this.reportFooterBand2.Name = "reportFooterBand2";
            this.reportFooterBand2.StylePriority.UseBorderColor = false;
            this.reportFooterBand2.StylePriority.UseForeColor = false;
            this.xrLabel352.Angle = 90F;
            this.xrLabel352.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel352.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            this.xrLabel352.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel352.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel352.Multiline = true;
            this.xrLabel352.Name = "xrLabel352";
            this.xrLabel352.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel352.SizeF = new System.Drawing.SizeF(25F, 52.5F);
            this.xrLabel352.StylePriority.UseBorders = false;
            this.xrLabel352.StylePriority.UseFont = false;
            this.xrLabel352.StylePriority.UseTextAlignment = false;
            this.xrLabel352.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
    "es doivent etre remplies par le transporteur";
            this.xrLabel352.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrPanel133.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel133.CanGrow = false;
            this.xrPanel133.KeepTogether = false;
            this.xrPanel133.LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            this.xrPanel133.Name = "xrPanel133";
            this.xrPanel133.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel133.SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            this.xrPanel133.StylePriority.UseBorders = false;
            this.xrPanel133.StylePriority.UsePadding = false;
            this.xrPanel133.StylePriority.UseTextAlignment = false;
            this.xrPanel134.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel134.CanGrow = false;
            this.xrPanel134.KeepTogether = false;
            this.xrPanel134.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel134.Name = "xrPanel134";
            this.xrPanel134.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel134.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.xrPanel134.StylePriority.UseBorders = false;
            this.xrPanel134.StylePriority.UsePadding = false;
            this.xrPanel134.StylePriority.UseTextAlignment = false;
            this.xrPanel135.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel135.CanGrow = false;
            this.xrPanel135.KeepTogether = false;
            this.xrPanel135.LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            this.xrPanel135.Name = "xrPanel135";
        }
    }
}

#pragma warning restore 1591

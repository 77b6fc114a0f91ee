using System.Drawing;
using System.Resources;
using System.Reflection;
using DevExpress.XtraPrinting;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using System.Xml.Serialization;
using DevExpress.XtraReports.Parameters;
using DevExpress.Xpo;

namespace lit.Module.Reports.CMR {
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport {
        private void InitializeComponentPart26() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));
            this.xrLabel745.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel745.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel745.StylePriority.UseBorders = false;
            this.xrLabel745.StylePriority.UseFont = false;
            this.xrLabel745.StylePriority.UseTextAlignment = false;
            this.xrLabel745.Text = "9";
            this.xrLabel745.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel269.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel269.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel744,
            xrLabel745}
            );
            this.xrPanel269.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel269.Name = "xrPanel269";
            this.xrPanel269.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel269.StylePriority.UseBorders = false;
            this.xrLabel746.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel746.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel746.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel746.Multiline = true;
            this.xrLabel746.Name = "xrLabel746";
            this.xrLabel746.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel746.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel746.StylePriority.UseBorders = false;
            this.xrLabel746.StylePriority.UseFont = false;
            this.xrLabel746.StylePriority.UseTextAlignment = false;
            this.xrLabel746.Text = "Oznaka i broj\r\nMargues et numeros";
            this.xrLabel746.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel747.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel747.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel747.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel747.Multiline = true;
            this.xrLabel747.Name = "xrLabel747";
            this.xrLabel747.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel747.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel747.StylePriority.UseBorders = false;
            this.xrLabel747.StylePriority.UseFont = false;
            this.xrLabel747.StylePriority.UseTextAlignment = false;
            this.xrLabel747.Text = "6";
            this.xrLabel747.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel270.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel270.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel746,
            xrLabel747}
            );
            this.xrPanel270.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel270.Name = "xrPanel270";
            this.xrPanel270.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel270.StylePriority.UseBorders = false;
            this.xrLabel748.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel748.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel748.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel748.Multiline = true;
            this.xrLabel748.Name = "xrLabel748";
            this.xrLabel748.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel748.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel748.StylePriority.UseBorders = false;
            this.xrLabel748.StylePriority.UseFont = false;
            this.xrLabel748.StylePriority.UseTextAlignment = false;
            this.xrLabel748.Text = "Broj koleta\r\nNombre des colis";
            this.xrLabel748.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel749.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel749.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel749.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel749.Multiline = true;
            this.xrLabel749.Name = "xrLabel749";
            this.xrLabel749.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel749.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel749.StylePriority.UseBorders = false;
            this.xrLabel749.StylePriority.UseFont = false;
            this.xrLabel749.StylePriority.UseTextAlignment = false;
            this.xrLabel749.Text = "7";
            this.xrLabel749.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel271.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel271.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel748,
            xrLabel749}
            );
            this.xrPanel271.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel271.Name = "xrPanel271";
            this.xrPanel271.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel271.StylePriority.UseBorders = false;
            this.xrPanel272.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel272.CanGrow = false;
            this.xrPanel272.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel265,
            xrPanel266,
            xrPanel267,
            xrPanel268,
            xrPanel269,
            xrPanel270,
            xrPanel271}
            );
            this.xrPanel272.KeepTogether = false;
            this.xrPanel272.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
            this.xrPanel272.Name = "xrPanel272";
            this.xrPanel272.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel272.SizeF = new System.Drawing.SizeF(700F, 32F);
            this.xrPanel272.StylePriority.UseBorders = false;
            this.xrPanel272.StylePriority.UsePadding = false;
            this.xrPanel272.StylePriority.UseTextAlignment = false;
            this.xrLabel750.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel750.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel750.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel750.Multiline = true;
            this.xrLabel750.Name = "xrLabel750";
            this.xrLabel750.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel750.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel750.StylePriority.UseBorders = false;
            this.xrLabel750.StylePriority.UseFont = false;
            this.xrLabel750.StylePriority.UsePadding = false;
            this.xrLabel750.StylePriority.UseTextAlignment = false;
            this.xrLabel750.Text = "C";
            this.xrLabel750.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrLabel751.Angle = 90F;
            this.xrLabel751.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel751.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
            this.xrLabel751.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel751.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel751.Multiline = true;
            this.xrLabel751.Name = "xrLabel751";
            this.xrLabel751.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel751.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel751.StylePriority.UseBorders = false;
            this.xrLabel751.StylePriority.UseFont = false;
            this.xrLabel751.StylePriority.UsePadding = false;
            this.xrLabel751.StylePriority.UseTextAlignment = false;
            this.xrLabel751.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes gras" +
                "ses doivent etre remplies par le transporteur";
            this.xrLabel751.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            this.xrLabel752.Angle = 90F;
            this.xrLabel752.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel752.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le transp" +
                    "orteur\'")});
            this.xrLabel752.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel752.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel752.Multiline = true;
            this.xrLabel752.Name = "xrLabel752";
            this.xrLabel752.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel752.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel752.StylePriority.UseBorders = false;
            this.xrLabel752.StylePriority.UseFont = false;
            this.xrLabel752.StylePriority.UseTextAlignment = false;
            this.xrLabel752.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes gras" +
                "ses doivent etre remplies par le transporteur";
            this.xrLabel752.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            this.xrLabel753.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel753.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel753.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel753.Multiline = true;
            this.xrLabel753.Name = "xrLabel753";
            this.xrLabel753.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel753.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel753.StylePriority.UseBorders = false;
            this.xrLabel753.StylePriority.UseFont = false;
            this.xrLabel753.StylePriority.UseTextAlignment = false;
            this.xrLabel753.Text = "Primjedbe i ograničenja prijevoznika\r\nReserves et observations du transporter";
            this.xrLabel753.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel754.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel754.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel754.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel754.Multiline = true;
            this.xrLabel754.Name = "xrLabel754";
            this.xrLabel754.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel754.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel754.StylePriority.UseBorders = false;
            this.xrLabel754.StylePriority.UseFont = false;
            this.xrLabel754.StylePriority.UseTextAlignment = false;
            this.xrLabel754.Text = "18";
            this.xrLabel754.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel273.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel273.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel753,
            xrLabel754}
            );
            this.xrPanel273.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel273.Name = "xrPanel273";
            this.xrPanel273.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel273.StylePriority.UseBorders = false;
            this.xrLabel755.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel755.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
            this.xrLabel755.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel755.ForeColor = System.Drawing.Color.Black;
            this.xrLabel755.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
            this.xrLabel755.Multiline = true;
            this.xrLabel755.Name = "xrLabel755";
            this.xrLabel755.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel755.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
            this.xrLabel755.StylePriority.UseBorders = false;
            this.xrLabel755.StylePriority.UseFont = false;
            this.xrLabel755.StylePriority.UseForeColor = false;
            this.xrLabel755.Text = "Prijevoznik (S07)";
            this.xrPanel274.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel274.CanGrow = false;
            this.xrPanel274.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel273,
            xrLabel755}
            );
            this.xrPanel274.KeepTogether = false;
            this.xrPanel274.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
            this.xrPanel274.Name = "xrPanel274";
            this.xrPanel274.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel274.SizeF = new System.Drawing.SizeF(350F, 133F);
            this.xrPanel274.StylePriority.UseBorders = false;
            this.xrPanel274.StylePriority.UsePadding = false;
            this.xrPanel274.StylePriority.UseTextAlignment = false;
            this.xrLabel756.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel756.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel756.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel756.Multiline = true;
            this.xrLabel756.Name = "xrLabel756";
            this.xrLabel756.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel756.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel756.StylePriority.UseBorders = false;
            this.xrLabel756.StylePriority.UseFont = false;
            this.xrLabel756.StylePriority.UseTextAlignment = false;
            this.xrLabel756.Text = "Popratne liste\r\nDocuments annexes";
            this.xrLabel756.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel757.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel757.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel757.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel757.Multiline = true;
            this.xrLabel757.Name = "xrLabel757";
            this.xrLabel757.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel757.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel757.StylePriority.UseBorders = false;
            this.xrLabel757.StylePriority.UseFont = false;
            this.xrLabel757.StylePriority.UseTextAlignment = false;
            this.xrLabel757.Text = "5";
            this.xrLabel757.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel275.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel275.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel756,
            xrLabel757}
            );
            this.xrPanel275.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel275.Name = "xrPanel275";
            this.xrPanel275.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel275.StylePriority.UseBorders = false;
            this.xrLabel758.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel758.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
            this.xrLabel758.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel758.ForeColor = System.Drawing.Color.Black;
            this.xrLabel758.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel758.Multiline = true;
            this.xrLabel758.Name = "xrLabel758";
            this.xrLabel758.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel758.SizeF = new System.Drawing.SizeF(325F, 45.5F);
            this.xrLabel758.StylePriority.UseBorders = false;
            this.xrLabel758.StylePriority.UseFont = false;
            this.xrLabel758.StylePriority.UseForeColor = false;
            this.xrLabel758.Text = "Prijevoznik (S07)";
            this.xrPanel276.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel276.CanGrow = false;
            this.xrPanel276.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel275,
            xrLabel758}
            );
            this.xrPanel276.KeepTogether = false;
            this.xrPanel276.LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
            this.xrPanel276.Name = "xrPanel276";
            this.xrPanel276.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel276.SizeF = new System.Drawing.SizeF(350F, 73F);
            this.xrPanel276.StylePriority.UseBorders = false;
            this.xrPanel276.StylePriority.UsePadding = false;
            this.xrPanel276.StylePriority.UseTextAlignment = false;
            this.xrLabel759.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel759.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel759.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel759.Multiline = true;
            this.xrLabel759.Name = "xrLabel759";
            this.xrLabel759.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel759.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel759.StylePriority.UseBorders = false;
            this.xrLabel759.StylePriority.UseFont = false;
            this.xrLabel759.StylePriority.UseTextAlignment = false;
            this.xrLabel759.Text = "Mjesto i datum preuzimanja (mjesto, zemlja)\r\nLieu et date de la prise en charge " +
                "de la merchandise (lieu, pays)";
            this.xrLabel759.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel760.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel760.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel760.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel760.Multiline = true;
            this.xrLabel760.Name = "xrLabel760";
            this.xrLabel760.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel760.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel760.StylePriority.UseBorders = false;
            this.xrLabel760.StylePriority.UseFont = false;
            this.xrLabel760.StylePriority.UseTextAlignment = false;
            this.xrLabel760.Text = "4";
            this.xrLabel760.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel277.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel277.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel759,
            xrLabel760}
            );
            this.xrPanel277.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel277.Name = "xrPanel277";
            this.xrPanel277.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel277.StylePriority.UseBorders = false;
            this.xrLabel761.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel761.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
            this.xrLabel761.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel761.ForeColor = System.Drawing.Color.Black;
            this.xrLabel761.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
            this.xrLabel761.Multiline = true;
            this.xrLabel761.Name = "xrLabel761";
            this.xrLabel761.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel761.SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
            this.xrLabel761.StylePriority.UseBorders = false;
            this.xrLabel761.StylePriority.UseFont = false;
            this.xrLabel761.StylePriority.UseForeColor = false;
            this.xrLabel761.Text = "Prijevoznik (S07)";
            this.xrPanel278.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel278.CanGrow = false;
            this.xrPanel278.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel277,
            xrLabel761}
            );
            this.xrPanel278.KeepTogether = false;
            this.xrPanel278.LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            this.xrPanel278.Name = "xrPanel278";
            this.xrPanel278.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel278.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel278.StylePriority.UseBorders = false;
            this.xrPanel278.StylePriority.UsePadding = false;
            this.xrPanel278.StylePriority.UseTextAlignment = false;
            this.xrLabel762.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel762.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adresse" +
                    ", pays)\'")});
            this.xrLabel762.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel762.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel762.Multiline = true;
            this.xrLabel762.Name = "xrLabel762";
            this.xrLabel762.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel762.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel762.StylePriority.UseBorders = false;
            this.xrLabel762.StylePriority.UseFont = false;
            this.xrLabel762.StylePriority.UseTextAlignment = false;
            this.xrLabel762.Text = "Mjesto isporuke (";
            this.xrLabel762.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel763.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel763.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel763.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel763.Multiline = true;
            this.xrLabel763.Name = "xrLabel763";
            this.xrLabel763.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel763.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel763.StylePriority.UseBorders = false;
            this.xrLabel763.StylePriority.UseFont = false;
            this.xrLabel763.StylePriority.UseTextAlignment = false;
            this.xrLabel763.Text = "17";
            this.xrLabel763.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel279.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel279.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel762,
            xrLabel763}
            );
            this.xrPanel279.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            this.xrPanel279.Name = "xrPanel279";
            this.xrPanel279.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel279.StylePriority.UseBorders = false;
            this.xrLabel764.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel764.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel764.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel764.Multiline = true;
            this.xrLabel764.Name = "xrLabel764";
            this.xrLabel764.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel764.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel764.StylePriority.UseBorders = false;
            this.xrLabel764.StylePriority.UseFont = false;
            this.xrLabel764.StylePriority.UseTextAlignment = false;
            this.xrLabel764.Text = "Prijevoznik (ime, adresa, zemlja)\r\nTransporteur (nom, adresse, pays)";
            this.xrLabel764.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel765.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel765.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel765.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel765.Multiline = true;
            this.xrLabel765.Name = "xrLabel765";
            this.xrLabel765.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel765.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel765.StylePriority.UseBorders = false;
            this.xrLabel765.StylePriority.UseFont = false;
            this.xrLabel765.StylePriority.UseTextAlignment = false;
            this.xrLabel765.Text = "16";
            this.xrLabel765.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel280.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel280.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel764,
            xrLabel765}
            );
            this.xrPanel280.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel280.Name = "xrPanel280";
            this.xrPanel280.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel280.StylePriority.UseBorders = false;
            this.xrLabel766.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel766.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            this.xrLabel766.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel766.ForeColor = System.Drawing.Color.Black;
            this.xrLabel766.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel766.Multiline = true;
            this.xrLabel766.Name = "xrLabel766";
            this.xrLabel766.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel766.SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            this.xrLabel766.StylePriority.UseBorders = false;
            this.xrLabel766.StylePriority.UseFont = false;
            this.xrLabel766.StylePriority.UseForeColor = false;
            this.xrLabel766.Text = "Prijevoznik (S07)";
            this.xrLabel767.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel767.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            this.xrLabel767.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel767.ForeColor = System.Drawing.Color.Black;
            this.xrLabel767.LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel767.Multiline = true;
            this.xrLabel767.Name = "xrLabel767";
            this.xrLabel767.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel767.SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            this.xrLabel767.StylePriority.UseBorders = false;
            this.xrLabel767.StylePriority.UseFont = false;
            this.xrLabel767.StylePriority.UseForeColor = false;
            this.xrLabel767.Text = "Prijevoznik (S07)";
            this.xrPanel281.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            this.xrPanel281.CanGrow = false;
            this.xrPanel281.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel279,
            xrPanel280,
            xrLabel766,
            xrLabel767}
            );
            this.xrPanel281.KeepTogether = false;
            this.xrPanel281.LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            this.xrPanel281.Name = "xrPanel281";
            this.xrPanel281.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel281.SizeF = new System.Drawing.SizeF(350F, 160F);
            this.xrPanel281.StylePriority.UseBorders = false;
            this.xrPanel281.StylePriority.UsePadding = false;
            this.xrPanel281.StylePriority.UseTextAlignment = false;
            this.xrLabel768.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel768.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel768.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel768.Multiline = true;
            this.xrLabel768.Name = "xrLabel768";
            this.xrLabel768.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel768.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel768.StylePriority.UseBorders = false;
            this.xrLabel768.StylePriority.UseFont = false;
            this.xrLabel768.StylePriority.UseTextAlignment = false;
            this.xrLabel768.Text = "Mjesto isporuke (mjesto, zemlja, datum)\r\nLieu prevu pour la livrasion de la merc" +
                "handise (lieu, pays, date)";
            this.xrLabel768.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel769.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel769.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel769.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel769.Multiline = true;
            this.xrLabel769.Name = "xrLabel769";
            this.xrLabel769.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel769.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel769.StylePriority.UseBorders = false;
            this.xrLabel769.StylePriority.UseFont = false;
            this.xrLabel769.StylePriority.UseTextAlignment = false;
            this.xrLabel769.Text = "3";
            this.xrLabel769.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel282.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel282.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel768,
            xrLabel769}
            );
            this.xrPanel282.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            this.xrPanel282.Name = "xrPanel282";
            this.xrPanel282.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel282.StylePriority.UseBorders = false;
            this.xrLabel770.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel770.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            this.xrLabel770.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel770.ForeColor = System.Drawing.Color.Black;
            this.xrLabel770.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel770.Multiline = true;
            this.xrLabel770.Name = "xrLabel770";
            this.xrLabel770.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel770.SizeF = new System.Drawing.SizeF(323F, 32.5F);
            this.xrLabel770.StylePriority.UseBorders = false;
            this.xrLabel770.StylePriority.UseFont = false;
            this.xrLabel770.StylePriority.UseForeColor = false;
            this.xrLabel770.Text = "Prijevoznik (S07)";
            this.xrPanel283.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel283.CanGrow = false;
            this.xrPanel283.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel282,
            xrLabel770}
            );
            this.xrPanel283.KeepTogether = false;
            this.xrPanel283.LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            this.xrPanel283.Name = "xrPanel283";
            this.xrPanel283.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel283.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel283.StylePriority.UseBorders = false;
            this.xrPanel283.StylePriority.UsePadding = false;
            this.xrPanel283.StylePriority.UseTextAlignment = false;
            this.xrLabel771.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel771.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel771.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel771.Multiline = true;
            this.xrLabel771.Name = "xrLabel771";
            this.xrLabel771.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel771.SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            this.xrLabel771.StylePriority.UseBorders = false;
            this.xrLabel771.StylePriority.UseFont = false;
            this.xrLabel771.StylePriority.UseTextAlignment = false;
            this.xrLabel771.Text = "Primatelj (ime, adresa, zemlja)\r\nDestinaire (nom, adresse, pays)";
            this.xrLabel771.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            this.xrLabel772.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel772.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel772.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel772.Multiline = true;
            this.xrLabel772.Name = "xrLabel772";
            this.xrLabel772.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel772.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel772.StylePriority.UseBorders = false;
            this.xrLabel772.StylePriority.UseFont = false;
            this.xrLabel772.StylePriority.UseTextAlignment = false;
            this.xrLabel772.Text = "2";
            this.xrLabel772.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            this.xrPanel284.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel284.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrLabel771,
            xrLabel772}
            );
            this.xrPanel284.LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            this.xrPanel284.Name = "xrPanel284";
            this.xrPanel284.SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            this.xrPanel284.StylePriority.UseBorders = false;
            this.xrLabel773.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel773.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            this.xrLabel773.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel773.ForeColor = System.Drawing.Color.Black;
            this.xrLabel773.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel773.Multiline = true;
            this.xrLabel773.Name = "xrLabel773";
            this.xrLabel773.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel773.SizeF = new System.Drawing.SizeF(323F, 72.5F);
            this.xrLabel773.StylePriority.UseBorders = false;
            this.xrLabel773.StylePriority.UseFont = false;
            this.xrLabel773.StylePriority.UseForeColor = false;
            this.xrLabel773.Text = "Prijevoznik (S07)";
            this.xrPanel285.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            this.xrPanel285.CanGrow = false;
            this.xrPanel285.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            xrPanel284,
            xrLabel773}
            );
            this.xrPanel285.KeepTogether = false;
            this.xrPanel285.LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            this.xrPanel285.Name = "xrPanel285";
            this.xrPanel285.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel285.SizeF = new System.Drawing.SizeF(350F, 100F);
            this.xrPanel285.StylePriority.UseBorders = false;
            this.xrPanel285.StylePriority.UsePadding = false;
            this.xrPanel285.StylePriority.UseTextAlignment = false;
            this.xrPictureBox6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox6.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", resources.GetString("xrPictureBox6.ImageSource"));
            this.xrPictureBox6.LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            this.xrPictureBox6.Name = "xrPictureBox6";
            this.xrPictureBox6.SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox6.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox6.StylePriority.UseBorders = false;
        }
    }
}

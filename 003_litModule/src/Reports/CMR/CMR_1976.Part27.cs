/*
 * Lays out part of the bilingual CMR consignment-note header band, binding some labels to Header
 * fields whose printed values replace their design-time Text.
 */
#pragma warning disable 1591

namespace lit.Module.Reports.CMR {
    using System.Drawing;
    using System.Drawing.Printing;
    using DevExpress.XtraPrinting;
    using DevExpress.XtraEditors;
    using DevExpress.XtraReports;
    using DevExpress.XtraReports.UI;
    using DevExpress.Xpo;
    using System.Collections.Generic;
    using DevExpress.Xpo.Providers;
    
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport {

        /// <summary>
        /// Positions are relative to each parent panel or band, so moving a panel also moves its
        /// nested labels.
        /// </summary>
        private void InitializeComponentPart27() {
            this.xrLabel774.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel774.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            this.xrLabel774.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.xrLabel774.ForeColor = System.Drawing.Color.Black;
            this.xrLabel774.LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel774.Multiline = true;
            this.xrLabel774.Name = "xrLabel774";
            this.xrLabel774.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel774.SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            this.xrLabel774.StylePriority.UseBorders = false;
            this.xrLabel774.StylePriority.UseFont = false;
            this.xrLabel774.StylePriority.UseForeColor = false;
            this.xrLabel774.Text = "Prijevoznik (S07)";
            // 
            // xrLabel775
            // 
            this.xrLabel775.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel775.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven" +
                    "-\ntion relative au contrat de transport\ninternational de marchandises per rou" +
                    "te\n(CMR).\'")});
            this.xrLabel775.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel775.LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel775.Multiline = true;
            this.xrLabel775.Name = "xrLabel775";
            this.xrLabel775.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel775.SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            this.xrLabel775.StylePriority.UseBorders = false;
            this.xrLabel775.StylePriority.UseFont = false;
            this.xrLabel775.Text = "Prijevoznik (S07)";
            // 
            // xrLabel776
            // 
            this.xrLabel776.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel776.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni pri" +
                    "jevoz robe cestom bez obzira na bilo koje suprotne propise.\'")});
            this.xrLabel776.Font = new System.Drawing.Font("Arial", 7F);
            this.xrLabel776.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel776.Multiline = true;
            this.xrLabel776.Name = "xrLabel776";
            this.xrLabel776.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel776.SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            this.xrLabel776.StylePriority.UseBorders = false;
            this.xrLabel776.StylePriority.UseFont = false;
            this.xrLabel776.Text = "Prijevoznik (S07)";
            // 
            // xrLabel777
            // 
            this.xrLabel777.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel777.Font = new System.Drawing.Font("Arial", 8F);
            this.xrLabel777.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel777.Multiline = true;
            this.xrLabel777.Name = "xrLabel777";
            this.xrLabel777.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel777.SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            this.xrLabel777.StylePriority.UseBorders = false;
            this.xrLabel777.StylePriority.UseFont = false;
            this.xrLabel777.Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERNATIONALE";
            // 
            // xrPanel286
            // 
            this.xrPanel286.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel286.CanGrow = false;
            this.xrPanel286.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox6,
            this.xrLabel774,
            this.xrLabel775,
            this.xrLabel776,
            this.xrLabel777});
            this.xrPanel286.KeepTogether = false;
            this.xrPanel286.LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            this.xrPanel286.Name = "xrPanel286";
            this.xrPanel286.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel286.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel286.StylePriority.UseBorders = false;
            this.xrPanel286.StylePriority.UsePadding = false;
            this.xrPanel286.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel778
            // 
            this.xrLabel778.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel778.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel778.LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel778.Multiline = true;
            this.xrLabel778.Name = "xrLabel778";
            this.xrLabel778.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel778.SizeF = new System.Drawing.SizeF(22.92F, 21F);
            this.xrLabel778.StylePriority.UseBorders = false;
            this.xrLabel778.StylePriority.UseFont = false;
            this.xrLabel778.StylePriority.UseTextAlignment = false;
            this.xrLabel778.Text = "1";
            this.xrLabel778.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel779
            // 
            this.xrLabel779.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel779.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel779.LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel779.Multiline = true;
            this.xrLabel779.Name = "xrLabel779";
            this.xrLabel779.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel779.SizeF = new System.Drawing.SizeF(287.42F, 23F);
            this.xrLabel779.StylePriority.UseBorders = false;
            this.xrLabel779.StylePriority.UseFont = false;
            this.xrLabel779.StylePriority.UseTextAlignment = false;
            this.xrLabel779.Text = "Pošiljatelj (ime, adresa, zemlja)\r\nExpediteur (nom, adresse, pays)";
            this.xrLabel779.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrPanel287
            // 
            this.xrPanel287.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel287.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel778,
            this.xrLabel779});
            this.xrPanel287.LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            this.xrPanel287.Name = "xrPanel287";
            this.xrPanel287.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel287.StylePriority.UseBorders = false;
            // 
            // xrLabel780
            // 
            this.xrLabel780.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel780.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            this.xrLabel780.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel780.ForeColor = System.Drawing.Color.Black;
            this.xrLabel780.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel780.Multiline = true;
            this.xrLabel780.Name = "xrLabel780";
            this.xrLabel780.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel780.SizeF = new System.Drawing.SizeF(323F, 81F);
            this.xrLabel780.StylePriority.UseBorders = false;
            this.xrLabel780.StylePriority.UseFont = false;
            this.xrLabel780.StylePriority.UseForeColor = false;
            this.xrLabel780.Text = "Prijevoznik (S07)";
            // 
            // xrPanel288
            // 
            this.xrPanel288.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel288.CanGrow = false;
            this.xrPanel288.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel287,
            this.xrLabel780});
            this.xrPanel288.KeepTogether = false;
            this.xrPanel288.LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            this.xrPanel288.Name = "xrPanel288";
            this.xrPanel288.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel288.SizeF = new System.Drawing.SizeF(350F, 110F);
            this.xrPanel288.StylePriority.UseBorders = false;
            this.xrPanel288.StylePriority.UsePadding = false;
            this.xrPanel288.StylePriority.UseTextAlignment = false;
            // 
            // reportHeaderBand5
            // 
            this.reportHeaderBand5.BorderColor = System.Drawing.Color.Black;
            this.reportHeaderBand5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel272,
            this.xrLabel750,
            this.xrLabel751,
            this.xrLabel752,
            this.xrPanel274,
            this.xrPanel276,
            this.xrPanel278,
            this.xrPanel281,
            this.xrPanel283,
            this.xrPanel285,
            this.xrPanel286,
            this.xrPanel288});
            this.reportHeaderBand5.ForeColor = System.Drawing.Color.Black;
            this.reportHeaderBand5.HeightF = 469.5F;
            this.reportHeaderBand5.Name = "reportHeaderBand5";
            this.reportHeaderBand5.StylePriority.UseBorderColor = false;
            this.reportHeaderBand5.StylePriority.UseForeColor = false;
            // 
            // xrLabel781
            // 
            this.xrLabel781.Angle = 90F;
            this.xrLabel781.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel781.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            this.xrLabel781.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel781.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel781.Multiline = true;
            this.xrLabel781.Name = "xrLabel781";
            this.xrLabel781.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel781.SizeF = new System.Drawing.SizeF(25F, 52.5F);
            this.xrLabel781.StylePriority.UseBorders = false;
            this.xrLabel781.StylePriority.UseFont = false;
            this.xrLabel781.StylePriority.UseTextAlignment = false;
            this.xrLabel781.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel781.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // xrPanel289
            // 
            this.xrPanel289.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel289.CanGrow = false;
            this.xrPanel289.KeepTogether = false;
            this.xrPanel289.LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            this.xrPanel289.Name = "xrPanel289";
            this.xrPanel289.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel289.SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            this.xrPanel289.StylePriority.UseBorders = false;
            this.xrPanel289.StylePriority.UsePadding = false;
            this.xrPanel289.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel290
            // 
            this.xrPanel290.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel290.CanGrow = false;
            this.xrPanel290.KeepTogether = false;
            this.xrPanel290.LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            this.xrPanel290.Name = "xrPanel290";
            this.xrPanel290.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel290.SizeF = new System.Drawing.SizeF(90F, 22F);
            this.xrPanel290.StylePriority.UseBorders = false;
            this.xrPanel290.StylePriority.UsePadding = false;
            this.xrPanel290.StylePriority.UseTextAlignment = false;
            // 
            // xrPanel291
            // 
            this.xrPanel291.Borders = DevExpress.XtraPrinting.BorderSide.Left;
            this.xrPanel291.CanGrow = false;
            this.xrPanel291.KeepTogether = false;
            this.xrPanel291.LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            this.xrPanel291.Name = "xrPanel291";
            this.xrPanel291.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel291.SizeF = new System.Drawing.SizeF(88F, 22F);
            this.xrPanel291.StylePriority.UseBorders = false;
            this.xrPanel291.StylePriority.UsePadding = false;
            this.xrPanel291.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel782
            // 
            this.xrLabel782.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel782.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            this.xrLabel782.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel782.ForeColor = System.Drawing.Color.Black;
            this.xrLabel782.LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel782.Multiline = true;
            this.xrLabel782.Name = "xrLabel782";
            this.xrLabel782.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel782.SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            this.xrLabel782.StylePriority.UseBorders = false;
            this.xrLabel782.StylePriority.UseFont = false;
            this.xrLabel782.StylePriority.UseForeColor = false;
            // 
            // xrLabel783
            // 
            this.xrLabel783.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel783.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel783.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel783.Multiline = true;
            this.xrLabel783.Name = "xrLabel783";
            this.xrLabel783.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel783.SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            this.xrLabel783.StylePriority.UseBorders = false;
            this.xrLabel783.StylePriority.UseFont = false;
            this.xrLabel783.StylePriority.UseTextAlignment = false;
            this.xrLabel783.Text = "ADR";
            this.xrLabel783.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel784
            // 
            this.xrLabel784.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel784.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel784.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel784.Multiline = true;
            this.xrLabel784.Name = "xrLabel784";
            this.xrLabel784.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel784.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel784.StylePriority.UseBorders = false;
            this.xrLabel784.StylePriority.UseFont = false;
            this.xrLabel784.StylePriority.UseTextAlignment = false;
            this.xrLabel784.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel292
            // 
            this.xrPanel292.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel292.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel782,
            this.xrLabel783,
            this.xrLabel784});
            this.xrPanel292.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            this.xrPanel292.Name = "xrPanel292";
            this.xrPanel292.SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            this.xrPanel292.StylePriority.UseBorders = false;
            // 
            // xrLabel785
            // 
            this.xrLabel785.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel785.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            this.xrLabel785.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel785.ForeColor = System.Drawing.Color.Black;
            this.xrLabel785.LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel785.Multiline = true;
            this.xrLabel785.Name = "xrLabel785";
            this.xrLabel785.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel785.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel785.StylePriority.UseBorders = false;
            this.xrLabel785.StylePriority.UseFont = false;
            this.xrLabel785.StylePriority.UseForeColor = false;
            // 
            // xrLabel786
            // 
            this.xrLabel786.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel786.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel786.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel786.Multiline = true;
            this.xrLabel786.Name = "xrLabel786";
            this.xrLabel786.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel786.SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            this.xrLabel786.StylePriority.UseBorders = false;
            this.xrLabel786.StylePriority.UseFont = false;
            this.xrLabel786.StylePriority.UseTextAlignment = false;
            this.xrLabel786.Text = "Slovo\r\nLettre";
            this.xrLabel786.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel787
            // 
            this.xrLabel787.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel787.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel787.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel787.Multiline = true;
            this.xrLabel787.Name = "xrLabel787";
            this.xrLabel787.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel787.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel787.StylePriority.UseBorders = false;
            this.xrLabel787.StylePriority.UseFont = false;
            this.xrLabel787.StylePriority.UseTextAlignment = false;
            this.xrLabel787.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel293
            // 
            this.xrPanel293.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel293.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel785,
            this.xrLabel786,
            this.xrLabel787});
            this.xrPanel293.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2.50005F);
            this.xrPanel293.Name = "xrPanel293";
            this.xrPanel293.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel293.StylePriority.UseBorders = false;
            // 
            // xrLabel788
            // 
            this.xrLabel788.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel788.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRNumber]")});
            this.xrLabel788.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel788.ForeColor = System.Drawing.Color.Black;
            this.xrLabel788.LocationFloat = new DevExpress.Utils.PointFloat(54.72377F, 0F);
            this.xrLabel788.Multiline = true;
            this.xrLabel788.Name = "xrLabel788";
            this.xrLabel788.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel788.SizeF = new System.Drawing.SizeF(43.27621F, 19.49994F);
            this.xrLabel788.StylePriority.UseBorders = false;
            this.xrLabel788.StylePriority.UseFont = false;
            this.xrLabel788.StylePriority.UseForeColor = false;
            // 
            // xrLabel789
            // 
            this.xrLabel789.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel789.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel789.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel789.Multiline = true;
            this.xrLabel789.Name = "xrLabel789";
            this.xrLabel789.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel789.SizeF = new System.Drawing.SizeF(31.80376F, 19.49994F);
            this.xrLabel789.StylePriority.UseBorders = false;
            this.xrLabel789.StylePriority.UseFont = false;
            this.xrLabel789.StylePriority.UseTextAlignment = false;
            this.xrLabel789.Text = "Broj\r\nChiffre";
            this.xrLabel789.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel790
            // 
            this.xrLabel790.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel790.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel790.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel790.Multiline = true;
            this.xrLabel790.Name = "xrLabel790";
            this.xrLabel790.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel790.SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            this.xrLabel790.StylePriority.UseBorders = false;
            this.xrLabel790.StylePriority.UseFont = false;
            this.xrLabel790.StylePriority.UseTextAlignment = false;
            this.xrLabel790.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel294
            // 
            this.xrPanel294.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel294.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel788,
            this.xrLabel789,
            this.xrLabel790});
            this.xrPanel294.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2.50005F);
            this.xrPanel294.Name = "xrPanel294";
            this.xrPanel294.SizeF = new System.Drawing.SizeF(100F, 19.49994F);
            this.xrPanel294.StylePriority.UseBorders = false;
            // 
            // xrLabel791
            // 
            this.xrLabel791.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel791.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRClass]")});
            this.xrLabel791.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel791.ForeColor = System.Drawing.Color.Black;
            this.xrLabel791.LocationFloat = new DevExpress.Utils.PointFloat(60.50001F, 0F);
            this.xrLabel791.Multiline = true;
            this.xrLabel791.Name = "xrLabel791";
            this.xrLabel791.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel791.SizeF = new System.Drawing.SizeF(39.50001F, 19.5F);
            this.xrLabel791.StylePriority.UseBorders = false;
            this.xrLabel791.StylePriority.UseFont = false;
            this.xrLabel791.StylePriority.UseForeColor = false;
            // 
            // xrLabel792
            // 
            this.xrLabel792.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel792.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel792.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel792.Multiline = true;
            this.xrLabel792.Name = "xrLabel792";
            this.xrLabel792.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel792.SizeF = new System.Drawing.SizeF(37.57998F, 19.5F);
            this.xrLabel792.StylePriority.UseBorders = false;
            this.xrLabel792.StylePriority.UseFont = false;
            this.xrLabel792.StylePriority.UseTextAlignment = false;
            this.xrLabel792.Text = "Razred\r\nClasse";
            this.xrLabel792.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel793
            // 
            this.xrLabel793.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel793.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            this.xrLabel793.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel793.Multiline = true;
            this.xrLabel793.Name = "xrLabel793";
            this.xrLabel793.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel793.SizeF = new System.Drawing.SizeF(22.92F, 19.5F);
            this.xrLabel793.StylePriority.UseBorders = false;
            this.xrLabel793.StylePriority.UseFont = false;
            this.xrLabel793.StylePriority.UseTextAlignment = false;
            this.xrLabel793.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel295
            // 
            this.xrPanel295.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel295.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel791,
            this.xrLabel792,
            this.xrLabel793});
            this.xrPanel295.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel295.Name = "xrPanel295";
            this.xrPanel295.SizeF = new System.Drawing.SizeF(100F, 19.5F);
            this.xrPanel295.StylePriority.UseBorders = false;
            // 
            // xrPanel296
            // 
            this.xrPanel296.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel296.CanGrow = false;
            this.xrPanel296.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel292,
            this.xrPanel293,
            this.xrPanel294,
            this.xrPanel295});
            this.xrPanel296.KeepTogether = false;
            this.xrPanel296.LocationFloat = new DevExpress.Utils.PointFloat(24.99996F, 0F);
            this.xrPanel296.Name = "xrPanel296";
            this.xrPanel296.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel296.SizeF = new System.Drawing.SizeF(430F, 22F);
            this.xrPanel296.StylePriority.UseBorders = false;
            this.xrPanel296.StylePriority.UsePadding = false;
            this.xrPanel296.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel794
            // 
            this.xrLabel794.Angle = 90F;
            this.xrLabel794.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel794.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'* U slučaju opasne robe, upišite pored eventualne potvrde u zadnjem redu\n* En" +
                    " cas de merchandises dangereuses indiquer, outre la certification eve\'")});
            this.xrLabel794.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel794.LocationFloat = new DevExpress.Utils.PointFloat(725.0001F, 0F);
            this.xrLabel794.Multiline = true;
            this.xrLabel794.Name = "xrLabel794";
            this.xrLabel794.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel794.SizeF = new System.Drawing.SizeF(25F, 297.0001F);
            this.xrLabel794.StylePriority.UseBorders = false;
            this.xrLabel794.StylePriority.UseFont = false;
            this.xrLabel794.StylePriority.UsePadding = false;
            this.xrLabel794.StylePriority.UseTextAlignment = false;
            this.xrLabel794.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel794.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrLabel795
            // 
            this.xrLabel795.Angle = 90F;
            this.xrLabel795.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel795.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Popunjeno na odgovornost pošiljalaca od\nA remplir sous la responsabilite " +
                    "de l\'\'expediteur\'")});
            this.xrLabel795.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel795.LocationFloat = new DevExpress.Utils.PointFloat(0F, 52.99605F);
            this.xrLabel795.Multiline = true;
            this.xrLabel795.Name = "xrLabel795";
            this.xrLabel795.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel795.SizeF = new System.Drawing.SizeF(25F, 237.5001F);
            this.xrLabel795.StylePriority.UseBorders = false;
            this.xrLabel795.StylePriority.UseFont = false;
            this.xrLabel795.StylePriority.UseTextAlignment = false;
            this.xrLabel795.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            this.xrLabel795.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel796
            // 
            this.xrLabel796.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel796.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel796.LocationFloat = new DevExpress.Utils.PointFloat(142.9999F, 38.49994F);
            this.xrLabel796.Multiline = true;
            this.xrLabel796.Name = "xrLabel796";
            this.xrLabel796.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel796.SizeF = new System.Drawing.SizeF(24.91992F, 24.99997F);
            this.xrLabel796.StylePriority.UseBorders = false;
            this.xrLabel796.StylePriority.UseFont = false;
            this.xrLabel796.StylePriority.UseTextAlignment = false;
            this.xrLabel796.Text = "dana\r\nle";
            this.xrLabel796.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel797
            // 
            this.xrLabel797.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel797.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel797.LocationFloat = new DevExpress.Utils.PointFloat(8F, 38.5F);
            this.xrLabel797.Multiline = true;
            this.xrLabel797.Name = "xrLabel797";
            this.xrLabel797.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel797.SizeF = new System.Drawing.SizeF(37.49994F, 25F);
            this.xrLabel797.StylePriority.UseBorders = false;
            this.xrLabel797.StylePriority.UseFont = false;
            this.xrLabel797.StylePriority.UseTextAlignment = false;
            this.xrLabel797.Text = "Mjesto\r\nLieu";
            this.xrLabel797.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel798
            // 
            this.xrLabel798.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel798.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel798.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel798.Multiline = true;
            this.xrLabel798.Name = "xrLabel798";
            this.xrLabel798.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel798.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel798.StylePriority.UseBorders = false;
            this.xrLabel798.StylePriority.UseFont = false;
            this.xrLabel798.StylePriority.UseTextAlignment = false;
            this.xrLabel798.Text = "Potpis i pečat primaoca\r\nSignature et timbre de destinataire";
            this.xrLabel798.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel799
            // 
            this.xrLabel799.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel799.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel799.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel799.Multiline = true;
            this.xrLabel799.Name = "xrLabel799";
            this.xrLabel799.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel799.SizeF = new System.Drawing.SizeF(120.4998F, 24.99997F);
            this.xrLabel799.StylePriority.UseBorders = false;
            this.xrLabel799.StylePriority.UseFont = false;
            this.xrLabel799.StylePriority.UseTextAlignment = false;
            this.xrLabel799.Text = "Pošiljku preuzeo\r\nMerchandises recues";
            this.xrLabel799.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel800
            // 
            this.xrLabel800.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel800.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel800.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel800.Multiline = true;
            this.xrLabel800.Name = "xrLabel800";
            this.xrLabel800.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel800.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel800.StylePriority.UseBorders = false;
            this.xrLabel800.StylePriority.UseFont = false;
            this.xrLabel800.StylePriority.UseTextAlignment = false;
            this.xrLabel800.Text = "24";
            this.xrLabel800.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel297
            // 
            this.xrPanel297.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel297.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel799,
            this.xrLabel800});
            this.xrPanel297.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499969F);
            this.xrPanel297.Name = "xrPanel297";
            this.xrPanel297.SizeF = new System.Drawing.SizeF(143.4998F, 24.99997F);
            this.xrPanel297.StylePriority.UseBorders = false;
            // 
            // xrPanel298
            // 
            this.xrPanel298.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel298.CanGrow = false;
            this.xrPanel298.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel796,
            this.xrLabel797,
            this.xrLabel798,
            this.xrPanel297});
            this.xrPanel298.KeepTogether = false;
            this.xrPanel298.LocationFloat = new DevExpress.Utils.PointFloat(492F, 296F);
            this.xrPanel298.Name = "xrPanel298";
            this.xrPanel298.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel298.SizeF = new System.Drawing.SizeF(233F, 125F);
            this.xrPanel298.StylePriority.UseBorders = false;
            this.xrPanel298.StylePriority.UsePadding = false;
            this.xrPanel298.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel801
            // 
            this.xrLabel801.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel801.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel801.LocationFloat = new DevExpress.Utils.PointFloat(25.00001F, 98F);
            this.xrLabel801.Multiline = true;
            this.xrLabel801.Name = "xrLabel801";
            this.xrLabel801.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel801.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel801.StylePriority.UseBorders = false;
            this.xrLabel801.StylePriority.UseFont = false;
            this.xrLabel801.StylePriority.UseTextAlignment = false;
            this.xrLabel801.Text = "Potpis i pečat prijevoznika\r\nSignature et timbre de transporteur";
            this.xrLabel801.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel802
            // 
            this.xrLabel802.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel802.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel802.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel802.Multiline = true;
            this.xrLabel802.Name = "xrLabel802";
            this.xrLabel802.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel802.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel802.StylePriority.UseBorders = false;
            this.xrLabel802.StylePriority.UseFont = false;
            this.xrLabel802.StylePriority.UseTextAlignment = false;
            this.xrLabel802.Text = "23";
            this.xrLabel802.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrPanel299
            // 
            this.xrPanel299.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrPanel299.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel802});
            this.xrPanel299.LocationFloat = new DevExpress.Utils.PointFloat(2.000011F, 2.499969F);
            this.xrPanel299.Name = "xrPanel299";
            this.xrPanel299.SizeF = new System.Drawing.SizeF(85.49998F, 25F);
            this.xrPanel299.StylePriority.UseBorders = false;
            // 
            // xrPanel300
            // 
            this.xrPanel300.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)
                        | DevExpress.XtraPrinting.BorderSide.Bottom)));
            this.xrPanel300.CanGrow = false;
            this.xrPanel300.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel801,
            this.xrPanel299});
            this.xrPanel300.KeepTogether = false;
            this.xrPanel300.LocationFloat = new DevExpress.Utils.PointFloat(258F, 296F);
            this.xrPanel300.Name = "xrPanel300";
            this.xrPanel300.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel300.SizeF = new System.Drawing.SizeF(234F, 125F);
            this.xrPanel300.StylePriority.UseBorders = false;
            this.xrPanel300.StylePriority.UsePadding = false;
            this.xrPanel300.StylePriority.UseTextAlignment = false;
            // 
            // xrLabel803
            // 
            this.xrLabel803.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.None)));
            this.xrLabel803.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel803.LocationFloat = new DevExpress.Utils.PointFloat(25F, 98F);
            this.xrLabel803.Multiline = true;
            this.xrLabel803.Name = "xrLabel803";
            this.xrLabel803.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel803.SizeF = new System.Drawing.SizeF(162.5F, 25F);
            this.xrLabel803.StylePriority.UseBorders = false;
        }
    }
}

/*
 * Positions and styles numbered bilingual label boxes, binding Header fields into text, then nests
 * them into panels on reportHeaderBand4.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;
namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport {
        private void InitializeComponentPart22() {
            System.ComponentModel.ComponentResourceManager d = new System.ComponentModel.ComponentResourceManager(typeof(CMR_1976));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).Name = "xrPanel224";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).SizeF = new System.Drawing.SizeF(350F, 73F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel224)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel616.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).Name = "xrLabel616";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).SizeF = new System.Drawing.SizeF(300F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).Text = "Mjesto i datum preuzimanja (mjesto, zemlja)\r\nLieu et date de la prise en charge " +
                "de la merchandise (lieu, pays)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel616)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel617.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).Name = "xrLabel617";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).Text = "4";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel617)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel616,
            this.xrLabel617});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).Name = "xrPanel225";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).SizeF = new System.Drawing.SizeF(322.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel225)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel618.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
            this.xrLabel618.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).Name = "xrLabel618";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel618)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel225,
            this.xrLabel618});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).Name = "xrPanel226";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).SizeF = new System.Drawing.SizeF(350F, 60F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel226)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel619.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adr" +
                    "esse, pays)\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel619.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).Name = "xrLabel619";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).SizeF = new System.Drawing.SizeF(198.96F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).Text = "Mjesto isporuke (";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel619)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel620.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).Name = "xrLabel620";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).Text = "17";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel620)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel619,
            this.xrLabel620});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).Name = "xrPanel227";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).SizeF = new System.Drawing.SizeF(225F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel227)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel621.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).Name = "xrLabel621";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).SizeF = new System.Drawing.SizeF(198.96F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).Text = "Prijevoznik (ime, adresa, zemlja)\r\nTransporteur (nom, adresse, pays)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel621)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel622.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).Name = "xrLabel622";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).Text = "16";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel622)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel621,
            this.xrLabel622});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).Name = "xrPanel228";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).SizeF = new System.Drawing.SizeF(225F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel228)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel623.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel623.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).Name = "xrLabel623";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel623)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel624.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel624.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).Name = "xrLabel624";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel624)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Right)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel227,
            this.xrPanel228,
            this.xrLabel623,
            this.xrLabel624});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).Name = "xrPanel229";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).SizeF = new System.Drawing.SizeF(350F, 160F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel229)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel625.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).Name = "xrLabel625";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).SizeF = new System.Drawing.SizeF(300F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).Text = "Mjesto isporuke (mjesto, zemlja, datum)\r\nLieu prevu pour la livrasion de la merch" +
                "andise (lieu, pays, date)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel625)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel626.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).Name = "xrLabel626";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).Text = "3";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel626)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel625,
            this.xrLabel626});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).Name = "xrPanel230";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).SizeF = new System.Drawing.SizeF(322.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel230)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel627.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfDelivery]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel627.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).Name = "xrLabel627";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).SizeF = new System.Drawing.SizeF(323F, 32.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel627)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel230,
            this.xrLabel627});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).Name = "xrPanel231";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).SizeF = new System.Drawing.SizeF(350F, 60F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel231)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel628.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).Name = "xrLabel628";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).SizeF = new System.Drawing.SizeF(300F, 24.99999F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).Text = "Primatelj (ime, adresa, zemlja)\r\nDestinaire (nom, adresse, pays)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel628)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel629.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).Name = "xrLabel629";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).Text = "2";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel629)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel628,
            this.xrLabel629});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).LocationFloat = new DevExpress.Utils.PointFloat(2.000038F, 2.000008F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).Name = "xrPanel232";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).SizeF = new System.Drawing.SizeF(322.92F, 25.00001F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel232)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel630.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsigneeTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel630.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).Name = "xrLabel630";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).SizeF = new System.Drawing.SizeF(323F, 72.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel630)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel232,
            this.xrLabel630});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 144F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).Name = "xrPanel233";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).SizeF = new System.Drawing.SizeF(350F, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel233)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPictureBox5)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPictureBox5.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("svg", d.GetString("xrPictureBox5.ImageSource"));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPictureBox5)).LocationFloat = new DevExpress.Utils.PointFloat(170F, 7.500027F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPictureBox5)).Name = "xrPictureBox5";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPictureBox5)).SizeF = new System.Drawing.SizeF(57.00006F, 41.00002F);
            this.xrPictureBox5.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPictureBox5)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel631.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CMRReferenceNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).LocationFloat = new DevExpress.Utils.PointFloat(237.5F, 7.500027F);
            this.xrLabel631.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).Name = "xrLabel631";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).SizeF = new System.Drawing.SizeF(107.9999F, 20.99997F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel631)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel632.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ce transport est soums, nonobstant\ntoute clause contraire a la Conven-\ntion " +
                    "relative au contrat de transport\ninternational de marchandises per route" +
                    "\n(CMR).\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).Font = new System.Drawing.Font("Arial", 7F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).LocationFloat = new DevExpress.Utils.PointFloat(170F, 49.99999F);
            this.xrLabel632.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).Name = "xrLabel632";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).SizeF = new System.Drawing.SizeF(177.9999F, 59.99999F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel632)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel633.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Na ovaj prijevoz će se primjeniti Konvencija o ugovoru za međunarodni prijevo" +
                    "z robe cestom bez obzira na bilo koje suprotne propise.\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).Font = new System.Drawing.Font("Arial", 7F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 50.00002F);
            this.xrLabel633.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).Name = "xrLabel633";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).SizeF = new System.Drawing.SizeF(167.9999F, 59.99998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel633)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).Font = new System.Drawing.Font("Arial", 8F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 1.999996F);
            this.xrLabel634.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).Name = "xrLabel634";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).SizeF = new System.Drawing.SizeF(167.9999F, 35.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel634)).Text = "MEĐUNARODNI TOVARNI LIST\r\nLETTRE DE VOITURE \r\nINTERNATIONALE";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) | DevExpress.XtraPrinting.BorderSide.Right)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox5,
            this.xrLabel631,
            this.xrLabel632,
            this.xrLabel633,
            this.xrLabel634});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).LocationFloat = new DevExpress.Utils.PointFloat(375F, 34F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).Name = "xrPanel234";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).SizeF = new System.Drawing.SizeF(350F, 110F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel234)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).LocationFloat = new DevExpress.Utils.PointFloat(0F, 1.999998F);
            this.xrLabel635.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).Name = "xrLabel635";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).SizeF = new System.Drawing.SizeF(22.92F, 21F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).Text = "1";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel635)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).LocationFloat = new DevExpress.Utils.PointFloat(22.99995F, 1.999998F);
            this.xrLabel636.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).Name = "xrLabel636";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).SizeF = new System.Drawing.SizeF(287.42F, 23F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).Text = "Pošiljatelj (ime, adresa, zemlja)\r\nExpediteur (nom, adresse, pays)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel636)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel635,
            this.xrLabel636});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).LocationFloat = new DevExpress.Utils.PointFloat(2.000044F, 1.999998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).Name = "xrPanel235";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).SizeF = new System.Drawing.SizeF(322.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel235)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel637.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 29F);
            this.xrLabel637.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).Name = "xrLabel637";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).SizeF = new System.Drawing.SizeF(323F, 81F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel637)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel235,
            this.xrLabel637});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 34F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).Name = "xrPanel236";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).SizeF = new System.Drawing.SizeF(350F, 110F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel236)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).BorderColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel220,
            this.xrLabel607,
            this.xrLabel608,
            this.xrLabel609,
            this.xrPanel222,
            this.xrPanel224,
            this.xrPanel226,
            this.xrPanel229,
            this.xrPanel231,
            this.xrPanel233,
            this.xrPanel234,
            this.xrPanel236});
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).HeightF = 469.5F;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).Name = "reportHeaderBand4";
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).StylePriority.UseBorderColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand4)).StylePriority.UseForeColor = false;
            this.xrLabel638.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel638.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'1-15\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel638.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).Name = "xrLabel638";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).SizeF = new System.Drawing.SizeF(25F, 52.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes gras" +
                "ses doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel638)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).LocationFloat = new DevExpress.Utils.PointFloat(634.9999F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).Name = "xrPanel237";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).SizeF = new System.Drawing.SizeF(90.00012F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel237)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).Name = "xrPanel238";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).SizeF = new System.Drawing.SizeF(90F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel238)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).LocationFloat = new DevExpress.Utils.PointFloat(545F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).Name = "xrPanel239";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).SizeF = new System.Drawing.SizeF(88F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel239)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel639.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRReferenceNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).LocationFloat = new DevExpress.Utils.PointFloat(48F, 0F);
            this.xrLabel639.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).Name = "xrLabel639";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).SizeF = new System.Drawing.SizeF(80.00003F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel639)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel640.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).Name = "xrLabel640";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).SizeF = new System.Drawing.SizeF(25.07999F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).Text = "ADR";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel640)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel641.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).Name = "xrLabel641";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).SizeF = new System.Drawing.SizeF(22.92F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel641)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel639,
            this.xrLabel640,
            this.xrLabel641});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).LocationFloat = new DevExpress.Utils.PointFloat(302F, 2.50005F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).Name = "xrPanel240";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).SizeF = new System.Drawing.SizeF(128F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel240)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel642.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ADRLetter]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).LocationFloat = new DevExpress.Utils.PointFloat(60.49998F, 0F);
            this.xrLabel642.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).Name = "xrLabel642";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).SizeF = new System.Drawing.SizeF(37.57998F, 19.49994F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel642)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel643)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel643)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel643)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel643.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel643)).Name = "xrLabel643";
        }
    }
}

/*
 * Lays out form captions and bound fields; Consignee_2 repeats its detail band for each Items
 * record.
 */
namespace lit.Module.Reports.CMR
{
    public partial class CMR_1976 : DevExpress.XtraReports.UI.XtraReport
    {
        private void InitializeComponentPart7()
        {
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel68)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel68)).Text = "Primatelj\r\nLe destinaire";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel68)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).LocationFloat = new DevExpress.Utils.PointFloat(550F, 112F);
            this.xrLabel67.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).Name = "xrLabel67";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).SizeF = new System.Drawing.SizeF(87.5F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).Text = "Valuta\r\nMonnaie";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel67)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 112F);
            this.xrLabel66.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).Name = "xrLabel66";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).Padding = new DevExpress.XtraPrinting.PaddingInfo(20, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).SizeF = new System.Drawing.SizeF(87.5F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).Text = "Pošiljatelj\r\nExpediteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel66)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel36,
            this.xrLabel64});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).LocationFloat = new DevExpress.Utils.PointFloat(375F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).Name = "xrPanel35";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).SizeF = new System.Drawing.SizeF(350F, 90F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel35)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel62,
            this.xrLabel63});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).Name = "xrPanel36";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).SizeF = new System.Drawing.SizeF(225F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel36)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel62.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).Name = "xrLabel62";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).SizeF = new System.Drawing.SizeF(198.96F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).Text = "Posebni dogovori\r\nConventions particulieres";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel62)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel63.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).Name = "xrLabel63";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).Text = "19";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel63)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SpecialAgreements]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.5F);
            this.xrLabel64.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).Name = "xrLabel64";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).SizeF = new System.Drawing.SizeF(322.5799F, 62.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel64)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel34,
            this.xrLabel61});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 22F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).Name = "xrPanel6";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).SizeF = new System.Drawing.SizeF(350F, 175F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel6)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel2,
            this.xrLabel60});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).Name = "xrPanel34";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).SizeF = new System.Drawing.SizeF(225F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel34)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel2.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).Name = "xrLabel2";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).SizeF = new System.Drawing.SizeF(198.96F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).Text = "Uputstva pošiljatelja (za carinske i druge radnje)\r\nInstructions de l\'expediteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel2)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel60.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).Name = "xrLabel60";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).Text = "13";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel60)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[ConsignorsInstructions]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 27.5F);
            this.xrLabel61.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).Name = "xrLabel61";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).SizeF = new System.Drawing.SizeF(323F, 147.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel61)).Text = "Prijevoznik (S07)";
            ((DevExpress.Persistent.Base.ReportsV2.DataSourceBase)(this.collectionDataSource1)).Name = "collectionDataSource1";
            ((DevExpress.Persistent.Base.ReportsV2.DataSourceBase)(this.collectionDataSource1)).ObjectTypeName = "lit.Module.BusinessObjects.CMR.CMRHeader";
            ((DevExpress.Persistent.Base.ReportsV2.DataSourceBase)(this.collectionDataSource1)).TopReturnedRecords = 0;
            ((DevExpress.XtraReports.UI.XtraReportBase)(this.Consignee_2)).Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.detailBand1,
            this.reportHeaderBand1,
            this.reportFooterBand1});
            ((DevExpress.XtraReports.UI.XtraReportBase)(this.Consignee_2)).DataMember = "Items";
            ((DevExpress.XtraReports.UI.XtraReportBase)(this.Consignee_2)).DataSource = this.collectionDataSource1;
            ((DevExpress.XtraReports.UI.Band)(this.Consignee_2)).Expanded = false;
            this.Consignee_2.Level = 1;
            ((DevExpress.XtraReports.UI.XRControl)(this.Consignee_2)).Name = "Consignee_2";
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).BorderColor = System.Drawing.Color.Blue;
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.xrLabel143,
            this.xrLabel144,
            this.xrLabel145,
            this.xrPanel49,
            this.xrPanel50,
            this.xrPanel51,
            this.xrPanel52});
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).ForeColor = System.Drawing.Color.Blue;
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).HeightF = 228F;
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).Name = "detailBand1";
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).StylePriority.UseBorderColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.detailBand1)).StylePriority.UseForeColor = false;
            this.xrLabel6.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Sa debelim crtama \nLes parties encadrees\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel6.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).Name = "xrLabel6";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).SizeF = new System.Drawing.SizeF(25F, 83.50004F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel6)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            this.xrLabel143.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' prostora za opis pošiljke i razred, tekući broj, a ako se traži i\nntuelle, a l" +
                "a derniere linge du carde, la classe, le chiffre et le \'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).LocationFloat = new DevExpress.Utils.PointFloat(725F, 0F);
            this.xrLabel143.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).Name = "xrLabel143";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).SizeF = new System.Drawing.SizeF(25F, 228F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel143)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            this.xrLabel144.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'19+21+22\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.50004F);
            this.xrLabel144.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).Name = "xrLabel144";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).SizeF = new System.Drawing.SizeF(25F, 84.99998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel144)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLabel145.Angle = 90F;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'uključeno i\nv compris les\'")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).Font = new System.Drawing.Font("Arial", 6F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).LocationFloat = new DevExpress.Utils.PointFloat(0F, 168.5F);
            this.xrLabel145.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).Name = "xrLabel145";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).SizeF = new System.Drawing.SizeF(25F, 59.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grass" +
                "es doivent etre remplies par le transporteur";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel145)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel146,
            this.xrLabel147});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).LocationFloat = new DevExpress.Utils.PointFloat(635F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).Name = "xrPanel49";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).SizeF = new System.Drawing.SizeF(90F, 228F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel49)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[VolumeTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).LocationFloat = new DevExpress.Utils.PointFloat(2.5F, 24.99996F);
            this.xrLabel146.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).Name = "xrLabel146";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel146)).TextFormatString = "{0:0.###;-0.###;#}";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Volume]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499979F);
            this.xrLabel147.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).Name = "xrLabel147";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).SizeF = new System.Drawing.SizeF(85.49995F, 22.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel147)).TextFormatString = "{0:0.###;-0.###;#}";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel149,
            this.xrLabel150});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).LocationFloat = new DevExpress.Utils.PointFloat(545F, 2.288818E-05F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).Name = "xrPanel50";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).SizeF = new System.Drawing.SizeF(90F, 228F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel50)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMassTxt]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).LocationFloat = new DevExpress.Utils.PointFloat(2.500053F, 24.99998F);
            this.xrLabel149.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).Name = "xrLabel149";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel149)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).LocationFloat = new DevExpress.Utils.PointFloat(2F, 2.499977F);
            this.xrLabel150.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).Name = "xrLabel150";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).SizeF = new System.Drawing.SizeF(85.49995F, 22.49996F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).Text = "12356,123";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel150)).TextFormatString = "{0:0.###;-0.###;#}";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel151});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).LocationFloat = new DevExpress.Utils.PointFloat(455F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).Name = "xrPanel51";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).SizeF = new System.Drawing.SizeF(90F, 228F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel51)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[StatisticalNumber]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).LocationFloat = new DevExpress.Utils.PointFloat(2.000031F, 2.5F);
            this.xrLabel151.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).Name = "xrLabel151";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).SizeF = new System.Drawing.SizeF(87.99991F, 22.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel151)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel152,
            this.xrLabel153,
            this.xrLabel154,
            this.xrLabel155,
            this.xrLabel156});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).Name = "xrPanel52";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).SizeF = new System.Drawing.SizeF(430F, 228F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel52)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
            this.xrLabel152.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Name = "xrLabel152";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel152)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
            this.xrLabel153.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Name = "xrLabel153";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).SizeF = new System.Drawing.SizeF(105F, 22.49995F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel153)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
            this.xrLabel154.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Name = "xrLabel154";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel154)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
            this.xrLabel155.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).Name = "xrLabel155";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel155)).TextFormatString = "{0:#}";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.Expressions.ExpressionBindingCollectionBase<DevExpress.XtraReports.UI.ExpressionBinding>)(((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).ExpressionBindings)).AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).ForeColor = System.Drawing.Color.Black;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
            this.xrLabel156.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).Name = "xrLabel156";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel156)).Text = "Prijevoznik (S07)";
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).BorderColor = System.Drawing.Color.Blue;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel60,
            this.xrLabel171,
            this.xrLabel172,
            this.xrLabel173,
            this.xrLabel174,
            this.xrLabel175,
            this.xrPanel62,
            this.xrPanel64,
            this.xrPanel66,
            this.xrPanel69,
            this.xrPanel71,
            this.xrPanel73,
            this.xrPanel74,
            this.xrPanel76});
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).ForeColor = System.Drawing.Color.Blue;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).HeightF = 469.5F;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).Name = "reportHeaderBand1";
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).StylePriority.UseBorderColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.reportHeaderBand1)).StylePriority.UseForeColor = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Right;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).CanGrow = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel53,
            this.xrPanel54,
            this.xrPanel55,
            this.xrPanel56,
            this.xrPanel57,
            this.xrPanel58,
            this.xrPanel59});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).KeepTogether = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).Name = "xrPanel60";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).SizeF = new System.Drawing.SizeF(700F, 32F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).StylePriority.UsePadding = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel60)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel157,
            this.xrLabel158});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).Name = "xrPanel53";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).SizeF = new System.Drawing.SizeF(88F, 30F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel53)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
            this.xrLabel157.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).Name = "xrLabel157";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).SizeF = new System.Drawing.SizeF(62.50024F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).Text = "Zapremina m3\r\nVolume m3";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel157)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
            this.xrLabel158.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Name = "xrLabel158";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).SizeF = new System.Drawing.SizeF(22.92F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).Text = "12";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel158)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel159,
            this.xrLabel160});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).Name = "xrPanel54";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).SizeF = new System.Drawing.SizeF(90F, 30F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel54)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
            this.xrLabel159.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).Name = "xrLabel159";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).SizeF = new System.Drawing.SizeF(62.57983F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).Text = "Bruto težina, kg\r\nPoids brut, kg";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel159)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
            this.xrLabel160.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).Name = "xrLabel160";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).SizeF = new System.Drawing.SizeF(22.91998F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).Text = "11";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel160)).TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).Borders = DevExpress.XtraPrinting.BorderSide.Left;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel161,
            this.xrLabel162});
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).Name = "xrPanel55";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).SizeF = new System.Drawing.SizeF(90F, 30F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrPanel55)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Borders = DevExpress.XtraPrinting.BorderSide.None;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
            this.xrLabel161.Multiline = true;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Name = "xrLabel161";
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).SizeF = new System.Drawing.SizeF(62.57993F, 25F);
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseBorders = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseFont = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).StylePriority.UseTextAlignment = false;
            ((DevExpress.XtraReports.UI.XRControl)(this.xrLabel161)).Text = "Statistički broj\r\nNo. statistique";
        }
    }
}

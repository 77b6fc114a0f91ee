using lit.Module.BusinessObjects.G2B.NCTS;
namespace CC043AVisualiser
{
partial class CC043AAVisualisation
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CC043AAVisualisation));
        DevExpress.XtraPrinting.BarCode.Code93Generator code93Generator1 = new DevExpress.XtraPrinting.BarCode.Code93Generator();
        TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
        BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
        Detail = new DevExpress.XtraReports.UI.DetailBand();
        DepartureTransportMeans = new DevExpress.XtraReports.UI.XRSubreport();
        xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
        xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
        xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
        xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel65 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel43 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel49 = new DevExpress.XtraReports.UI.XRLabel();
        AdditionalInformation = new DevExpress.XtraReports.UI.XRSubreport();
        PreviousDocument = new DevExpress.XtraReports.UI.XRSubreport();
        SupportingDocument = new DevExpress.XtraReports.UI.XRSubreport();
        AdditionalReference = new DevExpress.XtraReports.UI.XRSubreport();
        TransportDocument = new DevExpress.XtraReports.UI.XRSubreport();
        HouseConsignment = new DevExpress.XtraReports.UI.XRSubreport();
        TransportEquipment = new DevExpress.XtraReports.UI.XRSubreport();
        xrPanel4 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel53 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
        xrPanel3 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel71 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
        xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
        xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel42 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel36 = new DevExpress.XtraReports.UI.XRLabel();
        imageCollection1 = new DevExpress.Utils.ImageCollection(components);
        gdtotal = new DevExpress.XtraReports.UI.CalculatedField();
        gditotal = new DevExpress.XtraReports.UI.CalculatedField();
        xrBarCode1 = new DevExpress.XtraReports.UI.XRBarCode();
        xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
        ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
        xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
        xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
        objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
        ((System.ComponentModel.ISupportInitialize)imageCollection1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)objectDataSource1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        // 
        // TopMargin
        // 
        TopMargin.Name = "TopMargin";
        // 
        // BottomMargin
        // 
        BottomMargin.HeightF = 0F;
        BottomMargin.Name = "BottomMargin";
        // 
        // Detail
        // 
        Detail.BeforePrint += Detail_BeforePrint;
        Detail.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right | DevExpress.XtraPrinting.BorderSide.Bottom | DevExpress.XtraPrinting.BorderSide.Top;
        Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { DepartureTransportMeans, xrLabel50, xrPanel2, xrPanel5, xrPanel6, AdditionalInformation, PreviousDocument, SupportingDocument, AdditionalReference, TransportDocument, HouseConsignment, TransportEquipment, xrPanel4, xrPanel3, xrPanel1 });
        Detail.HeightF = 461.375F;
        Detail.Name = "Detail";
        Detail.StylePriority.UseBorders = false;
        // 
        // DepartureTransportMeans
        // 
        DepartureTransportMeans.BeforePrint += DepartureTransportMeans_BeforePrint;
        DepartureTransportMeans.CanShrink = true;
        DepartureTransportMeans.LocationFloat = new DevExpress.Utils.PointFloat(0.00108051300f, 399.82850f);
        DepartureTransportMeans.Name = "DepartureTransportMeans";
        DepartureTransportMeans.ReportSource = new CC043DepartureTransportMeansType02();
        DepartureTransportMeans.SizeF = new System.Drawing.SizeF(308.8494F, 14.88452F);
        // 
        // xrLabel50
        // 
        xrLabel50.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel50.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(7.73391819F, 340.290497F);
        xrLabel50.Multiline = true;
        xrLabel50.Name = "xrLabel50";
        xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel50.SizeF = new System.Drawing.SizeF(614.446F, 14.88445F);
        xrLabel50.StylePriority.UseBorders = false;
        xrLabel50.StylePriority.UseFont = false;
        xrLabel50.Text = "Ostali učesnici, dokumneti, dodatne oznake, informacije";
        // 
        // xrPanel2
        // 
        xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel2.CanShrink = true;
        xrPanel2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel17, xrLabel20, xrLabel25, xrLabel26 });
        xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 195.796295F);
        xrPanel2.Name = "xrPanel2";
        xrPanel2.SizeF = new System.Drawing.SizeF(625.0002F, 65.62505F);
        xrPanel2.StylePriority.UseBorders = false;
        // 
        // xrLabel17
        // 
        xrLabel17.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", resources.GetString("xrLabel17.ExpressionBindings")) });
        xrLabel17.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(108.124748F, 39.7688713F);
        xrLabel17.Multiline = true;
        xrLabel17.Name = "xrLabel17";
        xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel17.SizeF = new System.Drawing.SizeF(505.208374F, 14.8844442F);
        xrLabel17.StylePriority.UseBorders = false;
        xrLabel17.StylePriority.UseFont = false;
        xrLabel17.Text = "xrLabel2";
        // 
        // xrLabel20
        // 
        xrLabel20.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(10.0000095F, 39.7688713F);
        xrLabel20.Multiline = true;
        xrLabel20.Name = "xrLabel20";
        xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel20.SizeF = new System.Drawing.SizeF(91.4392548F, 14.8844442F);
        xrLabel20.StylePriority.UseBorders = false;
        xrLabel20.StylePriority.UseFont = false;
        xrLabel20.Text = "13 03 Primatelj";
        // 
        // xrLabel25
        // 
        xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel25.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", resources.GetString("xrLabel25.ExpressionBindings")) });
        xrLabel25.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(108.124748F, 24.8844223F);
        xrLabel25.Multiline = true;
        xrLabel25.Name = "xrLabel25";
        xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel25.SizeF = new System.Drawing.SizeF(505.208374F, 14.8844442F);
        xrLabel25.StylePriority.UseBorders = false;
        xrLabel25.StylePriority.UseFont = false;
        xrLabel25.Text = "xrLabel2";
        // 
        // xrLabel26
        // 
        xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(10.0001612F, 24.8844338F);
        xrLabel26.Multiline = true;
        xrLabel26.Name = "xrLabel26";
        xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel26.SizeF = new System.Drawing.SizeF(91.43909F, 14.8844442F);
        xrLabel26.StylePriority.UseBorders = false;
        xrLabel26.StylePriority.UseFont = false;
        xrLabel26.StylePriority.UseTextAlignment = false;
        xrLabel26.Text = "13 12 Pošiljatelj";
        // 
        // xrPanel5
        // 
        xrPanel5.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel31 });
        xrPanel5.KeepTogether = false;
        xrPanel5.LocationFloat = new DevExpress.Utils.PointFloat(0.000158948642F, 169.7563F);
        xrPanel5.Name = "xrPanel5";
        xrPanel5.SizeF = new System.Drawing.SizeF(625F, 26.04F);
        xrPanel5.StylePriority.UseBorders = false;
        // 
        // xrLabel31
        // 
        xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel31.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(10.0000095F, 10.0000124F);
        xrLabel31.Multiline = true;
        xrLabel31.Name = "xrLabel31";
        xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel31.SizeF = new System.Drawing.SizeF(47.953785F, 14.8844442F);
        xrLabel31.StylePriority.UseBorders = false;
        xrLabel31.StylePriority.UseFont = false;
        xrLabel31.Text = "Pošiljka";
        // 
        // xrPanel6
        // 
        xrPanel6.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel4, xrLabel5, xrLabel65, xrLabel66, xrLabel37, xrLabel43, xrLabel48, xrLabel49 });
        xrPanel6.KeepTogether = false;
        xrPanel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 261.421387F);
        xrPanel6.Name = "xrPanel6";
        xrPanel6.SizeF = new System.Drawing.SizeF(625.0002F, 78.86908F);
        xrPanel6.StylePriority.UseBorders = false;
        // 
        // xrLabel4
        // 
        xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(7.733902F, 55.80249F);
        xrLabel4.Multiline = true;
        xrLabel4.Name = "xrLabel4";
        xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel4.SizeF = new System.Drawing.SizeF(109.075F, 14.88443F);
        xrLabel4.StylePriority.UseBorders = false;
        xrLabel4.StylePriority.UseFont = false;
        xrLabel4.Text = "Indikator kontejnera";
        // 
        // xrLabel5
        // 
        xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([Consignment].[containerIndicator]='YES','Da' ,'Ne')") });
        xrLabel5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(126.194542F, 55.8025513F);
        xrLabel5.Multiline = true;
        xrLabel5.Name = "xrLabel5";
        xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel5.SizeF = new System.Drawing.SizeF(22.9166718F, 14.88443F);
        xrLabel5.StylePriority.UseBorders = false;
        xrLabel5.StylePriority.UseFont = false;
        xrLabel5.Text = "xrLabel2";
        // 
        // xrLabel65
        // 
        xrLabel65.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel65.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([Consignment].[inlandModeOfTransport])") });
        xrLabel65.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel65.LocationFloat = new DevExpress.Utils.PointFloat(7.733918F, 39.7688942F);
        xrLabel65.Multiline = true;
        xrLabel65.Name = "xrLabel65";
        xrLabel65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel65.SizeF = new System.Drawing.SizeF(224.471588F, 14.8844614F);
        xrLabel65.StylePriority.UseBorders = false;
        xrLabel65.StylePriority.UseFont = false;
        xrLabel65.Text = "19 04 Vrsta prijevoza u unutrašnjosti";
        // 
        // xrLabel66
        // 
        xrLabel66.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel66.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consignment].[inlandModeOfTransport]") });
        xrLabel66.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(232.205475F, 40.1450729F);
        xrLabel66.Multiline = true;
        xrLabel66.Name = "xrLabel66";
        xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel66.SizeF = new System.Drawing.SizeF(381.127563F, 15.6574116F);
        xrLabel66.StylePriority.UseBorders = false;
        xrLabel66.StylePriority.UseFont = false;
        xrLabel66.Text = "xrLabel2";
        // 
        // xrLabel37
        // 
        xrLabel37.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel37.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(7.733917F, 10F);
        xrLabel37.Multiline = true;
        xrLabel37.Name = "xrLabel37";
        xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel37.SizeF = new System.Drawing.SizeF(136.5628F, 14.8844442F);
        xrLabel37.StylePriority.UseBorders = false;
        xrLabel37.StylePriority.UseFont = false;
        xrLabel37.Text = "16 03 Zemlja odredišta";
        // 
        // xrLabel43
        // 
        xrLabel43.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel43.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consignment].[countryOfDestination]") });
        xrLabel43.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel43.LocationFloat = new DevExpress.Utils.PointFloat(144.296707F, 10F);
        xrLabel43.Multiline = true;
        xrLabel43.Name = "xrLabel43";
        xrLabel43.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel43.SizeF = new System.Drawing.SizeF(27.129272F, 14.88443F);
        xrLabel43.StylePriority.UseBorders = false;
        xrLabel43.StylePriority.UseFont = false;
        xrLabel43.Text = "xrLabel2";
        // 
        // xrLabel48
        // 
        xrLabel48.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel48.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(432.963684F, 10.772892F);
        xrLabel48.Multiline = true;
        xrLabel48.Name = "xrLabel48";
        xrLabel48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel48.SizeF = new System.Drawing.SizeF(62.63199F, 14.8844862F);
        xrLabel48.StylePriority.UseBorders = false;
        xrLabel48.StylePriority.UseFont = false;
        xrLabel48.Text = "Bruto masa";
        // 
        // xrLabel49
        // 
        xrLabel49.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel49.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consignment].[GrossMass]") });
        xrLabel49.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel49.LocationFloat = new DevExpress.Utils.PointFloat(513.333069F, 10F);
        xrLabel49.Multiline = true;
        xrLabel49.Name = "xrLabel49";
        xrLabel49.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel49.SizeF = new System.Drawing.SizeF(100.0F, 15.6574116F);
        xrLabel49.StylePriority.UseBorders = false;
        xrLabel49.StylePriority.UseFont = false;
        xrLabel49.Text = "xrLabel2";
        xrLabel49.TextFormatString = "{0:#,#.######}kg";
        // 
        // AdditionalInformation
        // 
        AdditionalInformation.BeforePrint += AdditionalInformation_BeforePrint;
        AdditionalInformation.CanShrink = true;
        AdditionalInformation.LocationFloat = new DevExpress.Utils.PointFloat(315.990112F, 384.944F);
        AdditionalInformation.Name = "AdditionalInformation";
        AdditionalInformation.ReportSource = new CC043AdditionalInformationType02();
        AdditionalInformation.SizeF = new System.Drawing.SizeF(308.8495F, 14.88452F);
        // 
        // PreviousDocument
        // 
        PreviousDocument.BeforePrint += PreviousDocument_BeforePrint;
        PreviousDocument.CanShrink = true;
        PreviousDocument.LocationFloat = new DevExpress.Utils.PointFloat(0F, 370.0594F);
        PreviousDocument.Name = "PreviousDocument";
        PreviousDocument.ReportSource = new CC043PreviousDocumentType06();
        PreviousDocument.SizeF = new System.Drawing.SizeF(308.8494F, 14.88449F);
        // 
        // SupportingDocument
        // 
        SupportingDocument.BeforePrint += SupportingDocument_BeforePrint;
        SupportingDocument.CanShrink = true;
        SupportingDocument.LocationFloat = new DevExpress.Utils.PointFloat(315.9902F, 355.1749F);
        SupportingDocument.Name = "SupportingDocument";
        SupportingDocument.ReportSource = new CC043SupportingDocumentsType02();
        SupportingDocument.SizeF = new System.Drawing.SizeF(308.8494F, 14.88449F);
        // 
        // AdditionalReference
        // 
        AdditionalReference.BeforePrint += AdditionalReference_BeforePrint;
        AdditionalReference.CanShrink = true;
        AdditionalReference.LocationFloat = new DevExpress.Utils.PointFloat(315.9902F, 370.0594F);
        AdditionalReference.Name = "AdditionalReference";
        AdditionalReference.ReportSource = new CC043AdditionalReferenceType03();
        AdditionalReference.SizeF = new System.Drawing.SizeF(308.8494F, 14.88452F);
        // 
        // TransportDocument
        // 
        TransportDocument.BeforePrint += TransportDocument_BeforePrint;
        TransportDocument.CanShrink = true;
        TransportDocument.LocationFloat = new DevExpress.Utils.PointFloat(0F, 355.1749F);
        TransportDocument.Name = "TransportDocument";
        TransportDocument.ReportSource = new CC043TransportDocumentType02();
        TransportDocument.SizeF = new System.Drawing.SizeF(308.8494F, 14.88452F);
        // 
        // HouseConsignment
        // 
        HouseConsignment.BeforePrint += HouseConsignment_BeforePrint;
        HouseConsignment.CanShrink = true;
        HouseConsignment.LocationFloat = new DevExpress.Utils.PointFloat(0F, 433.462875F);
        HouseConsignment.Name = "HouseConsignment";
        HouseConsignment.ReportSource = new CC043HouseConsignmentType04();
        HouseConsignment.SizeF = new System.Drawing.SizeF(624.8385F, 14.88452F);
        // 
        // TransportEquipment
        // 
        TransportEquipment.BeforePrint += TransportEquipment_BeforePrint;
        TransportEquipment.CanShrink = true;
        TransportEquipment.LocationFloat = new DevExpress.Utils.PointFloat(0.00108051300F, 384.944F);
        TransportEquipment.Name = "TransportEquipment";
        TransportEquipment.ReportSource = new CC043TransportEquipmentType05();
        TransportEquipment.SizeF = new System.Drawing.SizeF(308.8494F, 14.88452F);
        // 
        // xrPanel4
        // 
        xrPanel4.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel14, xrLabel12, xrLabel11, xrLabel13, xrLabel52, xrLabel53, xrLabel1, xrLabel2, xrLabel18, xrLabel19, xrLabel38, xrLabel39, xrLabel35 });
        xrPanel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
        xrPanel4.LockedInUserDesigner = true;
        xrPanel4.Name = "xrPanel4";
        xrPanel4.SizeF = new System.Drawing.SizeF(627F, 83.33002F);
        xrPanel4.StylePriority.UseBorders = false;
        // 
        // xrLabel14
        // 
        xrLabel14.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel14.BeforePrint += xrLabel14_BeforePrint;
        xrLabel14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[gditotal]") });
        xrLabel14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(585.408569F, 59.7378159F);
        xrLabel14.Multiline = true;
        xrLabel14.Name = "xrLabel14";
        xrLabel14.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel14.SizeF = new System.Drawing.SizeF(30.63342F, 14.88445F);
        xrLabel14.StylePriority.UseBorders = false;
        xrLabel14.StylePriority.UseFont = false;
        xrLabel14.Text = "xrLabel2";
        // 
        // xrLabel12
        // 
        xrLabel12.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "1") });
        xrLabel12.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(413.651337F, 59.73781F);
        xrLabel12.Multiline = true;
        xrLabel12.Name = "xrLabel12";
        xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel12.SizeF = new System.Drawing.SizeF(28.2147522F, 14.88445F);
        xrLabel12.StylePriority.UseBorders = false;
        xrLabel12.StylePriority.UseFont = false;
        xrLabel12.Text = "xrLabel2";
        // 
        // xrLabel11
        // 
        xrLabel11.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel11.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(459.561035F, 59.7379951F);
        xrLabel11.Multiline = true;
        xrLabel11.Name = "xrLabel11";
        xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel11.SizeF = new System.Drawing.SizeF(125.847595F, 14.88445F);
        xrLabel11.StylePriority.UseBorders = false;
        xrLabel11.StylePriority.UseFont = false;
        xrLabel11.Text = "Ukupan broj stavaka";
        // 
        // xrLabel13
        // 
        xrLabel13.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel13.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(284.740234F, 59.73781F);
        xrLabel13.Multiline = true;
        xrLabel13.Name = "xrLabel13";
        xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel13.SizeF = new System.Drawing.SizeF(125.875763F, 14.88445F);
        xrLabel13.StylePriority.UseBorders = false;
        xrLabel13.StylePriority.UseFont = false;
        xrLabel13.Text = "Ukupan broj pošiljaka ";
        // 
        // xrLabel52
        // 
        xrLabel52.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel52.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[security]") });
        xrLabel52.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(200.869995F, 59.73781F);
        xrLabel52.Multiline = true;
        xrLabel52.Name = "xrLabel52";
        xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel52.SizeF = new System.Drawing.SizeF(43.42673F, 14.88443F);
        xrLabel52.StylePriority.UseBorders = false;
        xrLabel52.StylePriority.UseFont = false;
        xrLabel52.Text = "xrLabel2";
        // 
        // xrLabel53
        // 
        xrLabel53.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel53.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel53.LocationFloat = new DevExpress.Utils.PointFloat(12.37299F, 59.73781F);
        xrLabel53.Multiline = true;
        xrLabel53.Name = "xrLabel53";
        xrLabel53.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel53.SizeF = new System.Drawing.SizeF(159.053F, 14.88443F);
        xrLabel53.StylePriority.UseBorders = false;
        xrLabel53.StylePriority.UseFont = false;
        xrLabel53.Text = "11 07 Sigurnost";
        // 
        // xrLabel1
        // 
        xrLabel1.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(330.9435F, 14.7299013F);
        xrLabel1.Multiline = true;
        xrLabel1.Name = "xrLabel1";
        xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel1.SizeF = new System.Drawing.SizeF(154.2631F, 14.88443F);
        xrLabel1.StylePriority.UseBorders = false;
        xrLabel1.StylePriority.UseFont = false;
        xrLabel1.Text = "17 05 Odredišni carinski ured ";
        // 
        // xrLabel2
        // 
        xrLabel2.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomsOfficeOfDestinationActual].[referenceNumber]") });
        xrLabel2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(506.3499F, 14.7299013F);
        xrLabel2.Multiline = true;
        xrLabel2.Name = "xrLabel2";
        xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel2.SizeF = new System.Drawing.SizeF(99.82004F, 14.88443F);
        xrLabel2.StylePriority.UseBorders = false;
        xrLabel2.StylePriority.UseFont = false;
        xrLabel2.Text = "xrLabel2";
        // 
        // xrLabel18
        // 
        xrLabel18.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel18.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[declarationAcceptanceDate]") });
        xrLabel18.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(516.2219F, 29.6143379F);
        xrLabel18.Multiline = true;
        xrLabel18.Name = "xrLabel18";
        xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel18.SizeF = new System.Drawing.SizeF(100.778076F, 14.8844576F);
        xrLabel18.StylePriority.UseBorders = false;
        xrLabel18.StylePriority.UseFont = false;
        xrLabel18.Text = "xrLabel2";
        xrLabel18.TextFormatString = "{0:dd.MM.yyyy.}";
        // 
        // xrLabel19
        // 
        xrLabel19.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel19.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(330.9435F, 29.6144753F);
        xrLabel19.LockedInUserDesigner = true;
        xrLabel19.Multiline = true;
        xrLabel19.Name = "xrLabel19";
        xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel19.SizeF = new System.Drawing.SizeF(185.278313F, 14.8843384F);
        xrLabel19.StylePriority.UseBorders = false;
        xrLabel19.StylePriority.UseFont = false;
        xrLabel19.Text = "15 09 Datum prihvata deklaracije";
        // 
        // xrLabel38
        // 
        xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel38.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[declarationType]") });
        xrLabel38.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(200.869995F, 44.6759911F);
        xrLabel38.Multiline = true;
        xrLabel38.Name = "xrLabel38";
        xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel38.SizeF = new System.Drawing.SizeF(43.4267273F, 14.88443F);
        xrLabel38.StylePriority.UseBorders = false;
        xrLabel38.StylePriority.UseFont = false;
        xrLabel38.Text = "xrLabel2";
        // 
        // xrLabel39
        // 
        xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel39.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(12.37299F, 44.85337F);
        xrLabel39.Multiline = true;
        xrLabel39.Name = "xrLabel39";
        xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel39.SizeF = new System.Drawing.SizeF(159.053F, 14.88443F);
        xrLabel39.StylePriority.UseBorders = false;
        xrLabel39.StylePriority.UseFont = false;
        xrLabel39.Text = "11 01 Vrsta deklaracije";
        // 
        // xrLabel35
        // 
        xrLabel35.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel35.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(10.2228622F, 14.72991F);
        xrLabel35.Multiline = true;
        xrLabel35.Name = "xrLabel35";
        xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel35.SizeF = new System.Drawing.SizeF(106.586F, 14.88443F);
        xrLabel35.StylePriority.UseBorders = false;
        xrLabel35.StylePriority.UseFont = false;
        xrLabel35.Text = "Podaci deklaracije";
        // 
        // xrPanel3
        // 
        xrPanel3.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel71, xrLabel27 });
        xrPanel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 83.33002F);
        xrPanel3.LockedInUserDesigner = true;
        xrPanel3.Name = "xrPanel3";
        xrPanel3.SizeF = new System.Drawing.SizeF(627F, 32.3224F);
        xrPanel3.StylePriority.UseBorders = false;
        // 
        // xrLabel71
        // 
        xrLabel71.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel71.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CTLControl].[continueUnloading]") });
        xrLabel71.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel71.LocationFloat = new DevExpress.Utils.PointFloat(126.1945F, 9.999908F);
        xrLabel71.Multiline = true;
        xrLabel71.Name = "xrLabel71";
        xrLabel71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel71.SizeF = new System.Drawing.SizeF(18.1022F, 14.88446F);
        xrLabel71.StylePriority.UseBorders = false;
        xrLabel71.StylePriority.UseFont = false;
        xrLabel71.Text = "xrLabel2";
        xrLabel71.TextFormatString = "{0:dd.MM.yyyy.}";
        // 
        // xrLabel27
        // 
        xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel27.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(12.37299F, 10F);
        xrLabel27.LockedInUserDesigner = true;
        xrLabel27.Multiline = true;
        xrLabel27.Name = "xrLabel27";
        xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel27.SizeF = new System.Drawing.SizeF(110.1535F, 14.8844F);
        xrLabel27.StylePriority.UseBorders = false;
        xrLabel27.StylePriority.UseFont = false;
        xrLabel27.Text = "Nastaviti istovar";
        // 
        // xrPanel1
        // 
        xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
        xrPanel1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel3, xrLabel7, xrLabel8, xrLabel6 });
        xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 115.6524F);
        xrPanel1.LockedInUserDesigner = true;
        xrPanel1.Name = "xrPanel1";
        xrPanel1.SizeF = new System.Drawing.SizeF(627F, 41.61403F);
        xrPanel1.StylePriority.UseBorders = false;
        // 
        // xrLabel3
        // 
        xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(10.0000086F, 9.999985F);
        xrLabel3.Multiline = true;
        xrLabel3.Name = "xrLabel3";
        xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel3.SizeF = new System.Drawing.SizeF(183.993378F, 14.88445F);
        xrLabel3.StylePriority.UseBorders = false;
        xrLabel3.StylePriority.UseFont = false;
        xrLabel3.Text = "13 07 Nositelj provoznog postupka";
        // 
        // xrLabel7
        // 
        xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel7.CanShrink = true;
        xrLabel7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([TraderAtDestination])") });
        xrLabel7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(10.0000086F, 24.8844452F);
        xrLabel7.Multiline = true;
        xrLabel7.Name = "xrLabel7";
        xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel7.SizeF = new System.Drawing.SizeF(183.993378F, 14.88443F);
        xrLabel7.StylePriority.UseBorders = false;
        xrLabel7.StylePriority.UseFont = false;
        xrLabel7.Text = "Gospodarstvenik na odredištu";
        // 
        // xrLabel8
        // 
        xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel8.CanShrink = true;
        xrLabel8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TraderAtDestination].[identificationNumber]") });
        xrLabel8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(200.87F, 24.88443F);
        xrLabel8.Multiline = true;
        xrLabel8.Name = "xrLabel8";
        xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel8.SizeF = new System.Drawing.SizeF(419.1299F, 14.88443F);
        xrLabel8.StylePriority.UseBorders = false;
        xrLabel8.StylePriority.UseFont = false;
        xrLabel8.Text = "xrLabel2";
        // 
        // xrLabel6
        // 
        xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", resources.GetString("xrLabel6.ExpressionBindings")) });
        xrLabel6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(200.87F, 9.999985F);
        xrLabel6.Multiline = true;
        xrLabel6.Name = "xrLabel6";
        xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel6.SizeF = new System.Drawing.SizeF(419.13F, 14.88445F);
        xrLabel6.StylePriority.UseBorders = false;
        xrLabel6.StylePriority.UseFont = false;
        xrLabel6.Text = "xrLabel2";
        // 
        // xrLabel42
        // 
        xrLabel42.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel42.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel42.LocationFloat = new DevExpress.Utils.PointFloat(17.6944714F, 63.00001F);
        xrLabel42.Multiline = true;
        xrLabel42.Name = "xrLabel42";
        xrLabel42.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel42.SizeF = new System.Drawing.SizeF(36.4954681F, 14.88444F);
        xrLabel42.StylePriority.UseBorders = false;
        xrLabel42.StylePriority.UseFont = false;
        xrLabel42.Text = "MRN";
        // 
        // xrLabel36
        // 
        xrLabel36.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[MRN]") });
        xrLabel36.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel36.LocationFloat = new DevExpress.Utils.PointFloat(54.18994F, 63.00001F);
        xrLabel36.Multiline = true;
        xrLabel36.Name = "xrLabel36";
        xrLabel36.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel36.SizeF = new System.Drawing.SizeF(162.618881F, 14.88443F);
        xrLabel36.StylePriority.UseBorders = false;
        xrLabel36.StylePriority.UseFont = false;
        xrLabel36.Text = "xrLabel2";
        // 
        // imageCollection1
        // 
        imageCollection1.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream"));
        // 
        // gdtotal
        // 
        gdtotal.Expression = "[GoodsShipment].Count()";
        gdtotal.Name = "gdtotal";
        // 
        // gditotal
        // 
        gditotal.Expression = "[GoodsShipment].[GoodsShipmentItem].Count()";
        gditotal.Name = "gditotal";
        // 
        // xrBarCode1
        // 
        xrBarCode1.AutoModule = true;
        xrBarCode1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[MRN]") });
        xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(10.2229395F, 4.16666746F);
        xrBarCode1.Module = 0.49F;
        xrBarCode1.Name = "xrBarCode1";
        xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
        xrBarCode1.SizeF = new System.Drawing.SizeF(250.78109F, 45.29165F);
        xrBarCode1.Symbology = code93Generator1;
        // 
        // xrLabel9
        // 
        xrLabel9.AutoWidth = true;
        xrLabel9.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(540.801575F, 4.16666746F);
        xrLabel9.Multiline = true;
        xrLabel9.Name = "xrLabel9";
        xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel9.SizeF = new System.Drawing.SizeF(84.19836F, 23F);
        xrLabel9.StylePriority.UseFont = false;
        xrLabel9.StylePriority.UseTextAlignment = false;
        xrLabel9.Text = "IE043";
        xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
        // 
        // xrLabel10
        // 
        xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(432.963684F, 27.1666946F);
        xrLabel10.Multiline = true;
        xrLabel10.Name = "xrLabel10";
        xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel10.SizeF = new System.Drawing.SizeF(190.994003F, 35.83333F);
        xrLabel10.StylePriority.UseTextAlignment = false;
        xrLabel10.Text = "Dopuštenje za istovar";
        xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
        // 
        // ReportHeader
        // 
        ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel29, xrLabel32, xrLabel42, xrLabel36, xrLabel10, xrLabel9, xrBarCode1 });
        ReportHeader.HeightF = 83.41667F;
        ReportHeader.Name = "ReportHeader";
        // 
        // xrLabel29
        // 
        xrLabel29.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel29.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransitOperation].[LRN]") });
        xrLabel29.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(459.561035F, 63.00001F);
        xrLabel29.Multiline = true;
        xrLabel29.Name = "xrLabel29";
        xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel29.SizeF = new System.Drawing.SizeF(162.618881F, 14.88443F);
        xrLabel29.StylePriority.UseBorders = false;
        xrLabel29.StylePriority.UseFont = false;
        xrLabel29.Text = "xrLabel2";
        // 
        // xrLabel32
        // 
        xrLabel32.Borders = DevExpress.XtraPrinting.BorderSide.None;
        xrLabel32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
        xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(405.370605F, 63.00001F);
        xrLabel32.Multiline = true;
        xrLabel32.Name = "xrLabel32";
        xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
        xrLabel32.SizeF = new System.Drawing.SizeF(36.4954681F, 14.88444F);
        xrLabel32.StylePriority.UseBorders = false;
        xrLabel32.StylePriority.UseFont = false;
        xrLabel32.Text = "LRN";
        // 
        // objectDataSource1
        // 
        objectDataSource1.DataSource = typeof(CC043CType);
        objectDataSource1.Name = "objectDataSource1";
        // 
        // CC043AAVisualisation
        this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.TopMargin, this.BottomMargin, this.Detail, this.ReportHeader });
        this.CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] { this.gdtotal, this.gditotal });
        this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1 });
        this.DataSource = objectDataSource1;
        this.Font = new System.Drawing.Font("Arial", 9.75F);
        this.Margins = new System.Drawing.Printing.Margins(100, 100, 100, 0);
        this.PageHeight = 1169;
        this.PageWidth = 827;
        this.PaperKind = System.Drawing.Printing.PaperKind.A4;
        this.ReportPrintOptions.DetailCountOnEmptyDataSource = 0;
        this.ReportPrintOptions.PrintOnEmptyDataSource = false;
        this.Version = "22.1";
        ((System.ComponentModel.ISupportInitialize)imageCollection1).EndInit();
        ((System.ComponentModel.ISupportInitialize)objectDataSource1).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }

    #endregion

    private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
    private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
    private DevExpress.XtraReports.UI.DetailBand Detail;
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
    private DevExpress.Utils.ImageCollection imageCollection1;
    private DevExpress.XtraReports.UI.CalculatedField gdtotal;
    private DevExpress.XtraReports.UI.CalculatedField gditotal;
    private DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel9;
    private DevExpress.XtraReports.UI.XRLabel xrLabel10;
    private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
    private DevExpress.XtraReports.UI.XRPanel xrPanel4;
    private DevExpress.XtraReports.UI.XRLabel xrLabel42;
    private DevExpress.XtraReports.UI.XRLabel xrLabel38;
    private DevExpress.XtraReports.UI.XRLabel xrLabel39;
    private DevExpress.XtraReports.UI.XRLabel xrLabel35;
    private DevExpress.XtraReports.UI.XRLabel xrLabel36;
    private DevExpress.XtraReports.UI.XRPanel xrPanel3;
    private DevExpress.XtraReports.UI.XRLabel xrLabel14;
    private DevExpress.XtraReports.UI.XRLabel xrLabel13;
    private DevExpress.XtraReports.UI.XRLabel xrLabel11;
    private DevExpress.XtraReports.UI.XRLabel xrLabel12;
    private DevExpress.XtraReports.UI.XRPanel xrPanel1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel3;
    private DevExpress.XtraReports.UI.XRLabel xrLabel7;
    private DevExpress.XtraReports.UI.XRLabel xrLabel8;
    private DevExpress.XtraReports.UI.XRLabel xrLabel6;
    private DevExpress.XtraReports.UI.XRLabel xrLabel18;
    private DevExpress.XtraReports.UI.XRLabel xrLabel19;
    private DevExpress.XtraReports.UI.XRLabel xrLabel52;
    private DevExpress.XtraReports.UI.XRLabel xrLabel53;
    private DevExpress.XtraReports.UI.XRLabel xrLabel1;
    private DevExpress.XtraReports.UI.XRLabel xrLabel2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel29;
    private DevExpress.XtraReports.UI.XRLabel xrLabel32;
    private DevExpress.XtraReports.UI.XRLabel xrLabel27;
    private DevExpress.XtraReports.UI.XRLabel xrLabel71;
    private DevExpress.XtraReports.UI.XRPanel xrPanel2;
    private DevExpress.XtraReports.UI.XRLabel xrLabel17;
    private DevExpress.XtraReports.UI.XRLabel xrLabel20;
    private DevExpress.XtraReports.UI.XRLabel xrLabel25;
    private DevExpress.XtraReports.UI.XRLabel xrLabel26;
    private DevExpress.XtraReports.UI.XRPanel xrPanel5;
    private DevExpress.XtraReports.UI.XRLabel xrLabel31;
    private DevExpress.XtraReports.UI.XRPanel xrPanel6;
    private DevExpress.XtraReports.UI.XRLabel xrLabel65;
    private DevExpress.XtraReports.UI.XRLabel xrLabel66;
    private DevExpress.XtraReports.UI.XRLabel xrLabel37;
    private DevExpress.XtraReports.UI.XRLabel xrLabel43;
    private DevExpress.XtraReports.UI.XRLabel xrLabel48;
    private DevExpress.XtraReports.UI.XRLabel xrLabel49;
    private DevExpress.XtraReports.UI.XRSubreport AdditionalInformation;
    private DevExpress.XtraReports.UI.XRSubreport PreviousDocument;
    private DevExpress.XtraReports.UI.XRSubreport SupportingDocument;
    private DevExpress.XtraReports.UI.XRSubreport AdditionalReference;
    private DevExpress.XtraReports.UI.XRSubreport TransportDocument;
    private DevExpress.XtraReports.UI.XRSubreport HouseConsignment;
    private DevExpress.XtraReports.UI.XRSubreport TransportEquipment;
    private DevExpress.XtraReports.UI.XRLabel xrLabel50;
    private DevExpress.XtraReports.UI.XRLabel xrLabel4;
    private DevExpress.XtraReports.UI.XRLabel xrLabel5;
    private DevExpress.XtraReports.UI.XRSubreport DepartureTransportMeans;
}
}

using lit.Module.BusinessObjects.G2B.NCTS;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace CC029AVisualiser {
    partial class CC029Consignment {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CC029Consignment));
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrPanel1 = new DevExpress.XtraReports.UI.XRPanel();
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.TransportEquipment = new DevExpress.XtraReports.UI.XRSubreport();
            this.HouseConsignment = new DevExpress.XtraReports.UI.XRSubreport();
            this.AdditionalSupplyChainActor = new DevExpress.XtraReports.UI.XRSubreport();
            this.TransportDocument = new DevExpress.XtraReports.UI.XRSubreport();
            this.AdditionalReference = new DevExpress.XtraReports.UI.XRSubreport();
            this.SupportingDocument = new DevExpress.XtraReports.UI.XRSubreport();
            this.PreviousDocument = new DevExpress.XtraReports.UI.XRSubreport();
            this.AdditionalInformation = new DevExpress.XtraReports.UI.XRSubreport();
            this.xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel44 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
            this.xrLabel65 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel63 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel66 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel64 = new DevExpress.XtraReports.UI.XRLabel();
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 0F;
            this.TopMargin.Name = "TopMargin";
            // 
            // xrLabel10
            // 
            this.xrLabel10.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel10.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 10.00001F);
            this.xrLabel10.Multiline = true;
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.SizeF = new SizeF(47.95378F, 14.88444F);
            this.xrLabel10.StylePriority.UseBorders = false;
            this.xrLabel10.StylePriority.UseFont = false;
            this.xrLabel10.Text = "Pošiljka";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 79.16666F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // xrPanel1
            // 
            this.xrPanel1.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel1.Controls.AddRange(new XRControl[] {
            this.xrLabel10});
            this.xrPanel1.KeepTogether = false;
            this.xrPanel1.LocationFloat = new DevExpress.Utils.PointFloat(0.0001589457F, 10.00001F);
            this.xrPanel1.Name = "xrPanel1";
            this.xrPanel1.SizeF = new SizeF(625F, 26.04F);
            this.xrPanel1.StylePriority.UseBorders = false;
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new XRControl[] {
            this.TransportEquipment,
            this.HouseConsignment,
            this.AdditionalSupplyChainActor,
            this.TransportDocument,
            this.AdditionalReference,
            this.SupportingDocument,
            this.PreviousDocument,
            this.AdditionalInformation,
            this.xrPanel5,
            this.xrPanel6,
            this.xrPanel1,
            this.xrPanel2});
            this.Detail.HeightF = 361.9074F;
            this.Detail.Name = "Detail";
            // 
            // TransportEquipment
            // 
            this.TransportEquipment.CanShrink = true;
            this.TransportEquipment.LocationFloat = new DevExpress.Utils.PointFloat(0.001080513F, 316.481F);
            this.TransportEquipment.Name = "TransportEquipment";
            this.TransportEquipment.ReportSource = new CC029TransportEquipmentType05();
            this.TransportEquipment.SizeF = new SizeF(308.8494F, 14.88452F);
            // 
            // HouseConsignment
            // 
            this.HouseConsignment.CanShrink = true;
            this.HouseConsignment.LocationFloat = new DevExpress.Utils.PointFloat(0F, 331.3655F);
            this.HouseConsignment.Name = "HouseConsignment";
            this.HouseConsignment.ReportSource = new CC029HouseConsignmentType03();
            this.HouseConsignment.SizeF = new SizeF(624.8385F, 14.88452F);
            this.HouseConsignment.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.HouseConsignment_BeforePrint);
            // 
            // AdditionalSupplyChainActor
            // 
            this.AdditionalSupplyChainActor.CanShrink = true;
            this.AdditionalSupplyChainActor.LocationFloat = new DevExpress.Utils.PointFloat(0F, 301.5965F);
            this.AdditionalSupplyChainActor.Name = "AdditionalSupplyChainActor";
            this.AdditionalSupplyChainActor.ReportSource = new CC029AdditionalSupplyChainActorType();
            this.AdditionalSupplyChainActor.SizeF = new SizeF(308.8494F, 14.88452F);
            this.AdditionalSupplyChainActor.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.AdditionalSupplyChainActor_BeforePrint);
            // 
            // TransportDocument
            // 
            this.TransportDocument.CanShrink = true;
            this.TransportDocument.LocationFloat = new DevExpress.Utils.PointFloat(0F, 271.8275F);
            this.TransportDocument.Name = "TransportDocument";
            this.TransportDocument.ReportSource = new CC029TransportDocumentType02();
            this.TransportDocument.SizeF = new SizeF(308.8494F, 14.88452F);
            this.TransportDocument.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.TransportDocument_BeforePrint);
            // 
            // AdditionalReference
            // 
            this.AdditionalReference.CanShrink = true;
            this.AdditionalReference.LocationFloat = new DevExpress.Utils.PointFloat(315.9902F, 286.712F);
            this.AdditionalReference.Name = "AdditionalReference";
            this.AdditionalReference.ReportSource = new CC029AdditionalReferenceType03();
            this.AdditionalReference.SizeF = new SizeF(308.8494F, 14.88452F);
            this.AdditionalReference.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.AdditionalReference_BeforePrint);
            // 
            // SupportingDocument
            // 
            this.SupportingDocument.CanShrink = true;
            this.SupportingDocument.LocationFloat = new DevExpress.Utils.PointFloat(315.9902F, 271.8275F);
            this.SupportingDocument.Name = "SupportingDocument";
            this.SupportingDocument.ReportSource = new CC029SupportingDocumentsType06();
            this.SupportingDocument.SizeF = new SizeF(308.8494F, 14.88449F);
            this.SupportingDocument.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.SupportingDocument_BeforePrint);
            // 
            // PreviousDocument
            // 
            this.PreviousDocument.CanShrink = true;
            this.PreviousDocument.LocationFloat = new DevExpress.Utils.PointFloat(0F, 286.712F);
            this.PreviousDocument.Name = "PreviousDocument";
            this.PreviousDocument.ReportSource = new CC029PreviousDocumentType06();
            this.PreviousDocument.SizeF = new SizeF(308.8494F, 14.88449F);
            this.PreviousDocument.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.PreviousDocument_BeforePrint);
            // 
            // AdditionalInformation
            // 
            this.AdditionalInformation.CanShrink = true;
            this.AdditionalInformation.LocationFloat = new DevExpress.Utils.PointFloat(315.9901F, 301.5965F);
            this.AdditionalInformation.Name = "AdditionalInformation";
            this.AdditionalInformation.ReportSource = new CC029AdditionalInformationType02();
            this.AdditionalInformation.SizeF = new SizeF(308.8495F, 14.88452F);
            // 
            // xrPanel5
            // 
            this.xrPanel5.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel5.Controls.AddRange(new XRControl[] {
            this.xrLabel38});
            this.xrPanel5.KeepTogether = false;
            this.xrPanel5.LocationFloat = new DevExpress.Utils.PointFloat(0.001080831F, 242.6608F);
            this.xrPanel5.Name = "xrPanel5";
            this.xrPanel5.SizeF = new SizeF(624.9991F, 29.16667F);
            this.xrPanel5.StylePriority.UseBorders = false;
            // 
            // xrLabel38
            // 
            this.xrLabel38.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel38.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 10.00003F);
            this.xrLabel38.Multiline = true;
            this.xrLabel38.Name = "xrLabel38";
            this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel38.SizeF = new SizeF(467.4319F, 14.88445F);
            this.xrLabel38.StylePriority.UseBorders = false;
            this.xrLabel38.StylePriority.UseFont = false;
            this.xrLabel38.Text = "Ostali učesnici, dokumneti, dodatne oznake, informacije";
            // 
            // xrPanel6
            // 
            this.xrPanel6.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel6.Controls.AddRange(new XRControl[] {
            this.xrLabel65,
            this.xrLabel25,
            this.xrLabel63,
            this.xrLabel66,
            this.xrLabel26,
            this.xrLabel64,
            this.xrLabel1,
            this.xrLabel2,
            this.xrLabel11,
            this.xrLabel12,
            this.xrLabel44,
            this.xrLabel39});
            this.xrPanel6.KeepTogether = false;
            this.xrPanel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 121.0834F);
            this.xrPanel6.Name = "xrPanel6";
            this.xrPanel6.SizeF = new SizeF(625.0002F, 97.61908F);
            this.xrPanel6.StylePriority.UseBorders = false;
            // 
            // xrLabel1
            // 
            this.xrLabel1.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(7.733917F, 24.88445F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new SizeF(95.20377F, 14.88444F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "16 03 Zemlja odredišta";
            // 
            // xrLabel2
            // 
            this.xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[countryOfDestination]")});
            this.xrLabel2.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(102.9377F, 24.88444F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new SizeF(100F, 14.88444F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.Text = "xrLabel2";
            // 
            // xrLabel11
            // 
            this.xrLabel11.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(7.733918F, 10F);
            this.xrLabel11.Multiline = true;
            this.xrLabel11.Name = "xrLabel11";
            this.xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel11.SizeF = new SizeF(95.20377F, 14.88444F);
            this.xrLabel11.StylePriority.UseFont = false;
            this.xrLabel11.Text = "16 06 Zemlja otpreme";
            // 
            // xrLabel12
            // 
            this.xrLabel12.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[countryOfDispatch]")});
            this.xrLabel12.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(102.9377F, 10F);
            this.xrLabel12.Multiline = true;
            this.xrLabel12.Name = "xrLabel12";
            this.xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel12.SizeF = new SizeF(100F, 14.88444F);
            this.xrLabel12.StylePriority.UseFont = false;
            this.xrLabel12.Text = "xrLabel2";
            // 
            // xrLabel44
            // 
            this.xrLabel44.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel44.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel44.LocationFloat = new DevExpress.Utils.PointFloat(379.2341F, 10.77296F);
            this.xrLabel44.Multiline = true;
            this.xrLabel44.Name = "xrLabel44";
            this.xrLabel44.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel44.SizeF = new SizeF(104.4359F, 14.88445F);
            this.xrLabel44.StylePriority.UseBorders = false;
            this.xrLabel44.StylePriority.UseFont = false;
            this.xrLabel44.Text = "Bruto masa";
            // 
            // xrLabel39
            // 
            this.xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel39.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consignment].[GrossMass]")});
            this.xrLabel39.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(513.3331F, 10F);
            this.xrLabel39.Multiline = true;
            this.xrLabel39.Name = "xrLabel39";
            this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel39.SizeF = new SizeF(100F, 15.65741F);
            this.xrLabel39.StylePriority.UseBorders = false;
            this.xrLabel39.StylePriority.UseFont = false;
            this.xrLabel39.Text = "xrLabel2";
            // 
            // xrPanel2
            // 
            this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
            this.xrPanel2.CanShrink = true;
            this.xrPanel2.Controls.AddRange(new XRControl[] {
            this.xrLabel7,
            this.xrLabel8,
            this.xrLabel5,
            this.xrLabel6,
            this.xrLabel3,
            this.xrLabel4});
            this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 55.45831F);
            this.xrPanel2.Name = "xrPanel2";
            this.xrPanel2.SizeF = new SizeF(625.0002F, 65.62505F);
            this.xrPanel2.StylePriority.UseBorders = false;
            // 
            // xrLabel7
            // 
            this.xrLabel7.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel7.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", resources.GetString("xrLabel7.ExpressionBindings"))});
            this.xrLabel7.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(90.34942F, 39.76887F);
            this.xrLabel7.Multiline = true;
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.SizeF = new SizeF(505.2084F, 14.88444F);
            this.xrLabel7.StylePriority.UseBorders = false;
            this.xrLabel7.StylePriority.UseFont = false;
            this.xrLabel7.Text = "xrLabel2";
            // 
            // xrLabel8
            // 
            this.xrLabel8.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel8.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 39.76887F);
            this.xrLabel8.Multiline = true;
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel8.SizeF = new SizeF(80.34941F, 14.88444F);
            this.xrLabel8.StylePriority.UseBorders = false;
            this.xrLabel8.StylePriority.UseFont = false;
            this.xrLabel8.Text = "13 03 Primatelj";
            // 
            // xrLabel5
            // 
            this.xrLabel5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel5.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", resources.GetString("xrLabel5.ExpressionBindings"))});
            this.xrLabel5.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(90.34942F, 24.88442F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new SizeF(505.2084F, 14.88444F);
            this.xrLabel5.StylePriority.UseBorders = false;
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "xrLabel2";
            // 
            // xrLabel6
            // 
            this.xrLabel6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel6.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(10.00016F, 24.88443F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new SizeF(80.34925F, 14.88444F);
            this.xrLabel6.StylePriority.UseBorders = false;
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.StylePriority.UseTextAlignment = false;
            this.xrLabel6.Text = "13 12 Pošiljatelj";
            // 
            // xrLabel3
            // 
            this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel3.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Carrier].[IdentificationNumber]")});
            this.xrLabel3.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(90.34942F, 10.00001F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new SizeF(505.2084F, 14.88444F);
            this.xrLabel3.StylePriority.UseBorders = false;
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "xrLabel2";
            // 
            // xrLabel4
            // 
            this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel4.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(10.00001F, 10.00002F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new SizeF(80.34941F, 14.88445F);
            this.xrLabel4.StylePriority.UseBorders = false;
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "13 12 Prijevoznik";
            // 
            // objectDataSource1
            // 
            this.objectDataSource1.DataSource = typeof(ConsignmentType04);
            this.objectDataSource1.Name = "objectDataSource1";
            // 
            // xrLabel65
            // 
            this.xrLabel65.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel65.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([GoodsShipment].[Consignment].[inlandModeOfTransport])")});
            this.xrLabel65.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel65.LocationFloat = new DevExpress.Utils.PointFloat(7.733918F, 39.76889F);
            this.xrLabel65.Multiline = true;
            this.xrLabel65.Name = "xrLabel65";
            this.xrLabel65.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel65.SizeF = new SizeF(224.4716F, 14.88446F);
            this.xrLabel65.StylePriority.UseBorders = false;
            this.xrLabel65.StylePriority.UseFont = false;
            this.xrLabel65.Text = "19 04 Vrsta prijevoza u unutrašnjosti";
            // 
            // xrLabel25
            // 
            this.xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel25.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "not IsNull([GoodsShipment].[Consignment].[modeOfTransportAtTheBorder]\n)")});
            this.xrLabel25.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(7.733918F, 55.4263F);
            this.xrLabel25.Multiline = true;
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel25.SizeF = new SizeF(224.4716F, 14.88446F);
            this.xrLabel25.StylePriority.UseBorders = false;
            this.xrLabel25.StylePriority.UseFont = false;
            this.xrLabel25.Text = "19 03 Vrsta prijevoza na granici";
            // 
            // xrLabel63
            // 
            this.xrLabel63.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel63.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel63.LocationFloat = new DevExpress.Utils.PointFloat(7.733918F, 71.08377F);
            this.xrLabel63.Multiline = true;
            this.xrLabel63.Name = "xrLabel63";
            this.xrLabel63.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel63.SizeF = new SizeF(224.4716F, 14.88446F);
            this.xrLabel63.StylePriority.UseBorders = false;
            this.xrLabel63.StylePriority.UseFont = false;
            this.xrLabel63.Text = "19 08 Prijevozno sredstvo koje prelazi granicu";
            // 
            // xrLabel66
            // 
            this.xrLabel66.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel66.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[inlandModeOfTransport]")});
            this.xrLabel66.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel66.LocationFloat = new DevExpress.Utils.PointFloat(245.6835F, 40.14511F);
            this.xrLabel66.Multiline = true;
            this.xrLabel66.Name = "xrLabel66";
            this.xrLabel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel66.SizeF = new SizeF(370.2748F, 15.65741F);
            this.xrLabel66.StylePriority.UseBorders = false;
            this.xrLabel66.StylePriority.UseFont = false;
            this.xrLabel66.Text = "xrLabel2";
            // 
            // xrLabel26
            // 
            this.xrLabel26.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel26.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[modeOfTransportAtTheBorder]")});
            this.xrLabel26.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(245.6835F, 55.80252F);
            this.xrLabel26.Multiline = true;
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel26.SizeF = new SizeF(370.2748F, 15.65741F);
            this.xrLabel26.StylePriority.UseBorders = false;
            this.xrLabel26.StylePriority.UseFont = false;
            this.xrLabel26.Text = "xrLabel2";
            // 
            // xrLabel64
            // 
            this.xrLabel64.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel64.ExpressionBindings.AddRange(new ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ActiveBorderTransportMeans].[typeOfIdentification] + \' / \' + [ActiveBorderTran" +
                    "sportMeans].[nationality] + \' / \' + [ActiveBorderTransportMeans].[identification" +
                    "Number]")});
            this.xrLabel64.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel64.LocationFloat = new DevExpress.Utils.PointFloat(245.6835F, 71.45996F);
            this.xrLabel64.Multiline = true;
            this.xrLabel64.Name = "xrLabel64";
            this.xrLabel64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel64.SizeF = new SizeF(370.2748F, 15.65741F);
            this.xrLabel64.StylePriority.UseBorders = false;
            this.xrLabel64.StylePriority.UseFont = false;
            this.xrLabel64.Text = "xrLabel2";
            // 
            // CC029Consignment
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail});
            this.ComponentStorage.AddRange(new IComponent[] {
            this.objectDataSource1});
            this.DataSource = this.objectDataSource1;
            this.Font = new Font("Arial", 9.75F);
            this.Margins = new System.Drawing.Printing.Margins(100, 69, 0, 79);
            this.Version = "22.1";
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(CC029Consignment_BeforePrint);
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRPanel xrPanel1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private DevExpress.XtraReports.UI.XRPanel xrPanel6;
        private DevExpress.XtraReports.UI.XRPanel xrPanel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRSubreport AdditionalSupplyChainActor;
        private DevExpress.XtraReports.UI.XRSubreport TransportDocument;
        private DevExpress.XtraReports.UI.XRSubreport AdditionalReference;
        private DevExpress.XtraReports.UI.XRSubreport SupportingDocument;
        private DevExpress.XtraReports.UI.XRSubreport PreviousDocument;
        private DevExpress.XtraReports.UI.XRSubreport AdditionalInformation;
        private DevExpress.XtraReports.UI.XRSubreport HouseConsignment;
        private DevExpress.XtraReports.UI.XRSubreport TransportEquipment;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabel65;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel63;
        private DevExpress.XtraReports.UI.XRLabel xrLabel66;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel64;
    }
}

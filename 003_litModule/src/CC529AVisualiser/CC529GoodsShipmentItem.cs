/*
 * Lays out a single goods item, bound to GoodsItemType13, as a DevExpress report. The Detail band
 * holds bordered panels of caption labels beside value labels whose text comes from expression
 * bindings on the current row. Eight subreports show the nested parts of the item. Each
 * subreport's BeforePrint handler reads the current row and passes the matching child object to
 * its subreport as DataSource, or cancels printing when that child is null. InitializeComponent
 * must run first, because it creates every control and subscribes the handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
namespace CC529AVisualiser
{
  public class CC529GoodsShipmentItem : DevExpress.XtraReports.UI.XtraReport
  {
    private IContainer components = (IContainer) null;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    /// <summary>
    /// Only the row type is set here (typeof GoodsItemType13); actual rows are supplied later,
    /// through this source or by a parent report.
    /// </summary>
    private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
    private XRPanel xrPanel2;
    private XRLabel xrLabel3;
    private XRLabel xrLabel4;
    private XRLabel xrLabel32;
    private XRLabel xrLabel33;
    private XRLabel xrLabel30;
    private XRLabel xrLabel31;
    private XRLabel xrLabel29;
    private XRLabel xrLabel28;
    private XRPanel xrPanel3;
    private XRLabel xrLabel25;
    private XRLabel xrLabel26;
    private XRLabel xrLabel23;
    private XRLabel xrLabel24;
    private XRLabel xrLabel21;
    private XRLabel xrLabel22;
    private XRLabel xrLabel19;
    private XRLabel xrLabel20;
    private XRLabel xrLabel7;
    private XRLabel xrLabel8;
    private XRLabel xrLabel5;
    private XRLabel xrLabel6;
    private XRSubreport NationalAdditionalCode;
    private XRSubreport TARICAdditionalCode;
    private XRLabel xrLabel39;
    private XRLabel xrLabel40;
    private XRLabel xrLabel38;
    private XRLabel xrLabel37;
    private XRPanel xrPanel8;
    private XRLabel xrLabel34;
    private XRPanel xrPanel5;
    private XRLabel xrLabel47;
    private XRSubreport Packaging;
    private XRLabel xrLabel46;
    private XRSubreport PreviousDocument;
    private XRSubreport SupportingDocument;
    private XRSubreport AdditionalReference;
    private XRSubreport AdditionalInformation;
    private XRSubreport TransportDocument;
    private XRLabel xrLabel45;
    private XRPanel xrPanel6;
    private XRLabel xrLabel48;
    private XRLabel xrLabel9;
    private XRLabel xrLabel10;
    private XRLabel xrLabel1;
    private XRLabel xrLabel2;
    
    /// <summary>
    /// The handlers use the subreport fields and their ReportSource objects, which exist only after
    /// InitializeComponent has run.
    /// </summary>
    public CC529GoodsShipmentItem()
    {
      this.InitializeComponent();
    }


    private void TARICAdditionalCode_BeforePrint(object sender, PrintEventArgs e)
    {
      // If the current row is not a GoodsItemType13, the as cast yields null and the subreport is
      // cancelled.
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      // Commodity and CommodityCode may each be absent; the null-conditional chain then hides the
      // subreport instead of throwing.
      if(currentRow?.Commodity?.CommodityCode?.TARICAdditionalCode != null)
        this.TARICAdditionalCode.ReportSource.DataSource = (object) currentRow.Commodity.CommodityCode.TARICAdditionalCode;
      else
        e.Cancel = true;
    }

    private void NationalAdditionalCode_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.Commodity?.CommodityCode?.NationalAdditionalCode != null)
        this.NationalAdditionalCode.ReportSource.DataSource = (object) currentRow.Commodity.CommodityCode.NationalAdditionalCode;
      else
        e.Cancel = true;
    }

    private void CalculationOfTaxes_BeforePrint(object sender, PrintEventArgs e)
    {
    }

    private void DutiesAndTaxes_BeforePrint(object sender, PrintEventArgs e)
    {
    }

    private void AdditionsAndDeductions_BeforePrint(object sender, PrintEventArgs e)
    {
    }


    /// <summary>
    /// Same pattern as the two code handlers. Only null cancels printing: a non-null but empty
    /// child is still handed to the subreport as its data source.
    /// </summary>
    private void PreviousDocument_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.PreviousDocument != null)
        this.PreviousDocument.ReportSource.DataSource = (object) currentRow.PreviousDocument;
      else
        e.Cancel = true;
    }

    private void SupportingDocument_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.SupportingDocument != null)
        this.SupportingDocument.ReportSource.DataSource = (object) currentRow.SupportingDocument;
      else
        e.Cancel = true;
    }

    private void AdditionalReference_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.AdditionalReference != null)
        this.AdditionalReference.ReportSource.DataSource = (object) currentRow.AdditionalReference;
      else
        e.Cancel = true;
    }

    private void TransportDocument_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.TransportDocument != null)
        this.TransportDocument.ReportSource.DataSource = (object) currentRow.TransportDocument;
      else
        e.Cancel = true;
    }

    private void AdditionalInformation_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.AdditionalInformation != null)
        this.AdditionalInformation.ReportSource.DataSource = (object) currentRow.AdditionalInformation;
      else
        e.Cancel = true;
    }

    private void Packaging_BeforePrint(object sender, PrintEventArgs e)
    {
      GoodsItemType13 currentRow = this.GetCurrentRow() as GoodsItemType13;
      if(currentRow?.Packaging != null)
        this.Packaging.ReportSource.DataSource = (object) currentRow.Packaging;
      else
        e.Cancel = true;
    }

    /// <summary>
    /// The container is disposed only on an explicit Dispose (disposing true), while the base call
    /// runs in every case.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if(disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The BeginInit and EndInit pairs bracket all settings, so the report and its data source
    /// finish initialisation together. Each subreport gets its own new report instance as
    /// ReportSource, and its BeforePrint handler is wired at the same time. Several bindings join
    /// two fields with +: the goods-code label shows the harmonized subheading followed by the
    /// combined nomenclature code. The procedure label does the same with the requested and
    /// previous procedure. Subreports set CanShrink, and both margin bands have zero height.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = (IContainer) new System.ComponentModel.Container();
      this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
      this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
      this.Detail = new DevExpress.XtraReports.UI.DetailBand();
      this.xrLabel46 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrPanel8 = new DevExpress.XtraReports.UI.XRPanel();
      this.xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrPanel6 = new DevExpress.XtraReports.UI.XRPanel();
      this.xrLabel48 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrPanel5 = new DevExpress.XtraReports.UI.XRPanel();
      this.xrLabel47 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel40 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel30 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel28 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrPanel3 = new DevExpress.XtraReports.UI.XRPanel();
      this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel38 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel24 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel21 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel22 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrPanel2 = new DevExpress.XtraReports.UI.XRPanel();
      this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
      this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
      this.Packaging = new DevExpress.XtraReports.UI.XRSubreport();
      this.PreviousDocument = new DevExpress.XtraReports.UI.XRSubreport();
      this.SupportingDocument = new DevExpress.XtraReports.UI.XRSubreport();
      this.AdditionalReference = new DevExpress.XtraReports.UI.XRSubreport();
      this.AdditionalInformation = new DevExpress.XtraReports.UI.XRSubreport();
      this.TransportDocument = new DevExpress.XtraReports.UI.XRSubreport();
      this.NationalAdditionalCode = new DevExpress.XtraReports.UI.XRSubreport();
      this.TARICAdditionalCode = new DevExpress.XtraReports.UI.XRSubreport();
      this.objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(this.components);
      ((System.ComponentModel.ISupportInitialize) this.objectDataSource1).BeginInit();
      ((System.ComponentModel.ISupportInitialize) this).BeginInit();
      this.TopMargin.HeightF = 0.0f;
      this.TopMargin.Name = "TopMargin";
      this.BottomMargin.HeightF = 0.0f;
      this.BottomMargin.Name = "BottomMargin";
      this.Detail.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.Detail.Controls.AddRange(new XRControl[19]
      {
        (XRControl) this.Packaging,
        (XRControl) this.PreviousDocument,
        (XRControl) this.SupportingDocument,
        (XRControl) this.AdditionalReference,
        (XRControl) this.AdditionalInformation,
        (XRControl) this.TransportDocument,
        (XRControl) this.xrPanel8,
        (XRControl) this.xrPanel6,
        (XRControl) this.xrPanel5,
        (XRControl) this.NationalAdditionalCode,
        (XRControl) this.TARICAdditionalCode,
        (XRControl) this.xrLabel32,
        (XRControl) this.xrLabel33,
        (XRControl) this.xrLabel30,
        (XRControl) this.xrLabel31,
        (XRControl) this.xrLabel29,
        (XRControl) this.xrLabel28,
        (XRControl) this.xrPanel3,
        (XRControl) this.xrPanel2
      });
      this.Detail.HeightF = 274.6178f;
      this.Detail.Name = "Detail";
      this.Detail.StylePriority.UseBorders = false;
      this.xrLabel46.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel46.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[ReferenceNumberUCR]")
      });
      this.xrLabel46.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel46.LocationFloat = new DevExpress.Utils.PointFloat(459.5476f, 9.999992f);
      this.xrLabel46.Multiline = true;
      this.xrLabel46.Name = "xrLabel46";
      this.xrLabel46.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel46.SizeF = new SizeF(155.8284f, 14.88446f);
      this.xrLabel46.StylePriority.UseBorders = false;
      this.xrLabel46.StylePriority.UseFont = false;
      this.xrLabel46.Text = "xrLabel2";
      this.xrLabel45.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel45.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Visible", "Not IsNull([referenceNumberUCR])")
      });
      this.xrLabel45.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(337.7048f, 9.999992f);
      this.xrLabel45.Multiline = true;
      this.xrLabel45.Name = "xrLabel45";
      this.xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel45.SizeF = new SizeF(121.8428f, 14.88446f);
      this.xrLabel45.StylePriority.UseBorders = false;
      this.xrLabel45.StylePriority.UseFont = false;
      this.xrLabel45.Text = "Referentni broj / UCR";
      this.xrPanel8.Borders = DevExpress.XtraPrinting.BorderSide.All;
      this.xrPanel8.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrLabel34
      });
      this.xrPanel8.LocationFloat = new DevExpress.Utils.PointFloat(0.1603127f, 197.6445f);
      this.xrPanel8.Name = "xrPanel8";
      this.xrPanel8.SizeF = new SizeF(624.8396f, 29.70862f);
      this.xrPanel8.StylePriority.UseBorders = false;
      this.xrLabel34.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel34.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(12.18236f, 4.824188f);
      this.xrLabel34.Multiline = true;
      this.xrLabel34.Name = "xrLabel34";
      this.xrLabel34.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel34.SizeF = new SizeF(204.7405f, 14.88443f);
      this.xrLabel34.StylePriority.UseBorders = false;
      this.xrLabel34.StylePriority.UseFont = false;
      this.xrLabel34.Text = "Pakiranja, isprave i dodatni podaci";
      this.xrPanel6.Borders = DevExpress.XtraPrinting.BorderSide.All;
      this.xrPanel6.Controls.AddRange(new XRControl[1]
      {
        (XRControl) this.xrLabel48
      });
      this.xrPanel6.KeepTogether = false;
      this.xrPanel6.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 137.1252f);
      this.xrPanel6.Name = "xrPanel6";
      this.xrPanel6.SizeF = new SizeF(625f, 30.75029f);
      this.xrPanel6.StylePriority.UseBorders = false;
      this.xrLabel48.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel48.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel48.LocationFloat = new DevExpress.Utils.PointFloat(12.18246f, 9.999989f);
      this.xrLabel48.Multiline = true;
      this.xrLabel48.Name = "xrLabel48";
      this.xrLabel48.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel48.SizeF = new SizeF(95.20378f, 14.88445f);
      this.xrLabel48.StylePriority.UseBorders = false;
      this.xrLabel48.StylePriority.UseFont = false;
      this.xrLabel48.Text = "Podaci o robi";
      this.xrPanel5.Borders = DevExpress.XtraPrinting.BorderSide.All;
      this.xrPanel5.Controls.AddRange(new XRControl[3]
      {
        (XRControl) this.xrLabel46,
        (XRControl) this.xrLabel45,
        (XRControl) this.xrLabel47
      });
      this.xrPanel5.KeepTogether = false;
      this.xrPanel5.LocationFloat = new DevExpress.Utils.PointFloat(0.1603127f, 28.5f);
      this.xrPanel5.Name = "xrPanel5";
      this.xrPanel5.SizeF = new SizeF(624.8397f, 30.75029f);
      this.xrPanel5.StylePriority.UseBorders = false;
      this.xrLabel47.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel47.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel47.LocationFloat = new DevExpress.Utils.PointFloat(12.18246f, 9.999989f);
      this.xrLabel47.Multiline = true;
      this.xrLabel47.Name = "xrLabel47";
      this.xrLabel47.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel47.SizeF = new SizeF(95.20378f, 14.88445f);
      this.xrLabel47.StylePriority.UseBorders = false;
      this.xrLabel47.StylePriority.UseFont = false;
      this.xrLabel47.Text = "Osnovni podaci";
      this.xrLabel39.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[StatisticalValue]")
      });
      this.xrLabel39.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(512.6348f, 54.65333f);
      this.xrLabel39.Multiline = true;
      this.xrLabel39.Name = "xrLabel39";
      this.xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel39.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel39.StylePriority.UseFont = false;
      this.xrLabel39.Text = "xrLabel2";
      this.xrLabel40.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel40.LocationFloat = new DevExpress.Utils.PointFloat(379.3015f, 54.65333f);
      this.xrLabel40.Multiline = true;
      this.xrLabel40.Name = "xrLabel40";
      this.xrLabel40.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel40.SizeF = new SizeF(130.2455f, 14.88446f);
      this.xrLabel40.StylePriority.UseFont = false;
      this.xrLabel40.Text = "Statistička vrijednost";
      this.xrLabel32.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[DescriptionOfGoods]")
      });
      this.xrLabel32.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(83.64595f, 182.76f);
      this.xrLabel32.Multiline = true;
      this.xrLabel32.Name = "xrLabel32";
      this.xrLabel32.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel32.SizeF = new SizeF(364.75f, 14.88445f);
      this.xrLabel32.StylePriority.UseFont = false;
      this.xrLabel32.Text = "xrLabel2";
      this.xrLabel33.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(6.692187f, 182.76f);
      this.xrLabel33.Multiline = true;
      this.xrLabel33.Name = "xrLabel33";
      this.xrLabel33.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel33.SizeF = new SizeF(74.6876f, 14.88446f);
      this.xrLabel33.StylePriority.UseFont = false;
      this.xrLabel33.Text = "Opis";
      this.xrLabel30.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel30.LocationFloat = new DevExpress.Utils.PointFloat(199.5255f, 167.8755f);
      this.xrLabel30.Multiline = true;
      this.xrLabel30.Name = "xrLabel30";
      this.xrLabel30.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel30.SizeF = new SizeF(74.6876f, 14.88446f);
      this.xrLabel30.StylePriority.UseFont = false;
      this.xrLabel30.Text = "Oznaka CUS";
      this.xrLabel31.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[CUSCode]")
      });
      this.xrLabel31.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(274.2131f, 167.8755f);
      this.xrLabel31.Multiline = true;
      this.xrLabel31.Name = "xrLabel31";
      this.xrLabel31.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel31.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel31.StylePriority.UseFont = false;
      this.xrLabel31.Text = "xrLabel2";
      this.xrLabel29.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(6.692187f, 167.8755f);
      this.xrLabel29.Multiline = true;
      this.xrLabel29.Name = "xrLabel29";
      this.xrLabel29.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel29.SizeF = new SizeF(74.6876f, 14.88446f);
      this.xrLabel29.StylePriority.UseFont = false;
      this.xrLabel29.Text = "Oznaka robe";
      this.xrLabel28.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[CommodityCode].[harmonizedSystemSubHeadingCode]+[Commodity].[CommodityCode].[combinedNomenclatureCode]")
      });
      this.xrLabel28.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel28.LocationFloat = new DevExpress.Utils.PointFloat(83.64595f, 167.8755f);
      this.xrLabel28.Multiline = true;
      this.xrLabel28.Name = "xrLabel28";
      this.xrLabel28.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel28.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel28.StylePriority.UseFont = false;
      this.xrLabel28.Text = "xrLabel2";
      this.xrPanel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrPanel3.Controls.AddRange(new XRControl[20]
      {
        (XRControl) this.xrLabel40,
        (XRControl) this.xrLabel39,
        (XRControl) this.xrLabel9,
        (XRControl) this.xrLabel10,
        (XRControl) this.xrLabel1,
        (XRControl) this.xrLabel2,
        (XRControl) this.xrLabel38,
        (XRControl) this.xrLabel37,
        (XRControl) this.xrLabel25,
        (XRControl) this.xrLabel26,
        (XRControl) this.xrLabel23,
        (XRControl) this.xrLabel24,
        (XRControl) this.xrLabel21,
        (XRControl) this.xrLabel22,
        (XRControl) this.xrLabel19,
        (XRControl) this.xrLabel20,
        (XRControl) this.xrLabel7,
        (XRControl) this.xrLabel8,
        (XRControl) this.xrLabel5,
        (XRControl) this.xrLabel6
      });
      this.xrPanel3.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 59.25029f);
      this.xrPanel3.Name = "xrPanel3";
      this.xrPanel3.SizeF = new SizeF(625f, 77.87494f);
      this.xrPanel3.StylePriority.UseBorders = false;
      this.xrLabel9.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(7.733925f, 54.65332f);
      this.xrLabel9.Multiline = true;
      this.xrLabel9.Name = "xrLabel9";
      this.xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel9.SizeF = new SizeF(95.20377f, 14.88444f);
      this.xrLabel9.StylePriority.UseFont = false;
      this.xrLabel9.Text = "Regija otpreme";
      this.xrLabel10.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Origin].[regionOfDispatch]")
      });
      this.xrLabel10.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(102.9377f, 54.65332f);
      this.xrLabel10.Multiline = true;
      this.xrLabel10.Name = "xrLabel10";
      this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel10.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel10.StylePriority.UseFont = false;
      this.xrLabel10.Text = "xrLabel2";
      this.xrLabel1.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(7.733925f, 39.76888f);
      this.xrLabel1.Multiline = true;
      this.xrLabel1.Name = "xrLabel1";
      this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel1.SizeF = new SizeF(95.20377f, 14.88444f);
      this.xrLabel1.StylePriority.UseFont = false;
      this.xrLabel1.Text = "Zemlja podrijetla";
      this.xrLabel2.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Origin].[countryOfOrigin]")
      });
      this.xrLabel2.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(102.9377f, 39.76888f);
      this.xrLabel2.Multiline = true;
      this.xrLabel2.Name = "xrLabel2";
      this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel2.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel2.StylePriority.UseFont = false;
      this.xrLabel2.Text = "xrLabel2";
      this.xrLabel38.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Procedure].[requestedProcedure]+[Procedure].[previousProcedure]")
      });
      this.xrLabel38.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel38.LocationFloat = new DevExpress.Utils.PointFloat(313.4164f, 24.88445f);
      this.xrLabel38.Multiline = true;
      this.xrLabel38.Name = "xrLabel38";
      this.xrLabel38.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel38.SizeF = new SizeF(49.89607f, 14.88443f);
      this.xrLabel38.StylePriority.UseFont = false;
      this.xrLabel38.Text = "xrLabel2";
      this.xrLabel37.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(218.2126f, 24.88445f);
      this.xrLabel37.Multiline = true;
      this.xrLabel37.Name = "xrLabel37";
      this.xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel37.SizeF = new SizeF(84.92146f, 14.88443f);
      this.xrLabel37.StylePriority.UseFont = false;
      this.xrLabel37.Text = "Postupak";
      this.xrLabel25.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(444.7434f, 39.76891f);
      this.xrLabel25.Multiline = true;
      this.xrLabel25.Name = "xrLabel25";
      this.xrLabel25.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel25.SizeF = new SizeF(108.5164f, 14.88445f);
      this.xrLabel25.StylePriority.UseFont = false;
      this.xrLabel25.Text = "Kol. u dop. jed. mj.";
      this.xrLabel26.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[GoodsMeasure].[SupplementaryUnits]")
      });
      this.xrLabel26.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(553.2598f, 39.76891f);
      this.xrLabel26.Multiline = true;
      this.xrLabel26.Name = "xrLabel26";
      this.xrLabel26.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel26.SizeF = new SizeF(59.375f, 14.88445f);
      this.xrLabel26.StylePriority.UseFont = false;
      this.xrLabel26.Text = "xrLabel2";
      this.xrLabel23.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(444.7433f, 24.88448f);
      this.xrLabel23.Multiline = true;
      this.xrLabel23.Name = "xrLabel23";
      this.xrLabel23.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel23.SizeF = new SizeF(74.68762f, 14.88445f);
      this.xrLabel23.StylePriority.UseFont = false;
      this.xrLabel23.Text = "Neto masa";
      this.xrLabel24.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[GoodsMeasure].[NetMass]")
      });
      this.xrLabel24.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel24.LocationFloat = new DevExpress.Utils.PointFloat(519.431f, 24.88448f);
      this.xrLabel24.Multiline = true;
      this.xrLabel24.Name = "xrLabel24";
      this.xrLabel24.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel24.SizeF = new SizeF(93.20374f, 14.88445f);
      this.xrLabel24.StylePriority.UseFont = false;
      this.xrLabel24.Text = "xrLabel2";
      this.xrLabel21.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel21.LocationFloat = new DevExpress.Utils.PointFloat(444.7434f, 10f);
      this.xrLabel21.Multiline = true;
      this.xrLabel21.Name = "xrLabel21";
      this.xrLabel21.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel21.SizeF = new SizeF(74.68762f, 14.88445f);
      this.xrLabel21.StylePriority.UseFont = false;
      this.xrLabel21.Text = "Bruto masa";
      this.xrLabel22.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[Commodity].[GoodsMeasure].[GrossMass]")
      });
      this.xrLabel22.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel22.LocationFloat = new DevExpress.Utils.PointFloat(519.431f, 10f);
      this.xrLabel22.Multiline = true;
      this.xrLabel22.Name = "xrLabel22";
      this.xrLabel22.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel22.SizeF = new SizeF(93.20374f, 14.88445f);
      this.xrLabel22.StylePriority.UseFont = false;
      this.xrLabel22.Text = "xrLabel2";
      this.xrLabel19.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(218.2126f, 10f);
      this.xrLabel19.Multiline = true;
      this.xrLabel19.Name = "xrLabel19";
      this.xrLabel19.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel19.SizeF = new SizeF(95.20377f, 14.88444f);
      this.xrLabel19.StylePriority.UseFont = false;
      this.xrLabel19.Text = "Vrsta transakcije";
      this.xrLabel20.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[natureOfTransaction]")
      });
      this.xrLabel20.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(313.4165f, 10f);
      this.xrLabel20.Multiline = true;
      this.xrLabel20.Name = "xrLabel20";
      this.xrLabel20.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel20.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel20.StylePriority.UseFont = false;
      this.xrLabel20.Text = "xrLabel2";
      this.xrLabel7.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(7.733918f, 24.88444f);
      this.xrLabel7.Multiline = true;
      this.xrLabel7.Name = "xrLabel7";
      this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel7.SizeF = new SizeF(95.20377f, 14.88444f);
      this.xrLabel7.StylePriority.UseFont = false;
      this.xrLabel7.Text = "Zemlja odredišta";
      this.xrLabel8.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[countryOfDestination]")
      });
      this.xrLabel8.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(102.9377f, 24.88444f);
      this.xrLabel8.Multiline = true;
      this.xrLabel8.Name = "xrLabel8";
      this.xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel8.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel8.StylePriority.UseFont = false;
      this.xrLabel8.Text = "xrLabel2";
      this.xrLabel5.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(7.733918f, 10f);
      this.xrLabel5.Multiline = true;
      this.xrLabel5.Name = "xrLabel5";
      this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel5.SizeF = new SizeF(95.20377f, 14.88444f);
      this.xrLabel5.StylePriority.UseFont = false;
      this.xrLabel5.Text = "Zemlja izvoza";
      this.xrLabel6.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[countryOfExport]")
      });
      this.xrLabel6.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(102.9377f, 10f);
      this.xrLabel6.Multiline = true;
      this.xrLabel6.Name = "xrLabel6";
      this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel6.SizeF = new SizeF(100f, 14.88444f);
      this.xrLabel6.StylePriority.UseFont = false;
      this.xrLabel6.Text = "xrLabel2";
      this.xrPanel2.Borders = DevExpress.XtraPrinting.BorderSide.All;
      this.xrPanel2.Controls.AddRange(new XRControl[2]
      {
        (XRControl) this.xrLabel3,
        (XRControl) this.xrLabel4
      });
      this.xrPanel2.KeepTogether = false;
      this.xrPanel2.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 0.0f);
      this.xrPanel2.Name = "xrPanel2";
      this.xrPanel2.SizeF = new SizeF(625f, 28.5f);
      this.xrPanel2.StylePriority.UseBorders = false;
      this.xrLabel3.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel3.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 238);
      this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(519.431f, 10.00001f);
      this.xrLabel3.Multiline = true;
      this.xrLabel3.Name = "xrLabel3";
      this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel3.SizeF = new SizeF(47.95378f, 14.88444f);
      this.xrLabel3.StylePriority.UseBorders = false;
      this.xrLabel3.StylePriority.UseFont = false;
      this.xrLabel3.Text = "Stavka";
      this.xrLabel4.Borders = DevExpress.XtraPrinting.BorderSide.None;
      this.xrLabel4.ExpressionBindings.AddRange(new ExpressionBinding[1]
      {
        new ExpressionBinding("BeforePrint", "Text", "[DeclarationGoodsItemNumber]")
      });
      this.xrLabel4.Font = new Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 238);
      this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(583.8848f, 10.00001f);
      this.xrLabel4.Multiline = true;
      this.xrLabel4.Name = "xrLabel4";
      this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100f);
      this.xrLabel4.SizeF = new SizeF(28.74994f, 14.88445f);
      this.xrLabel4.StylePriority.UseBorders = false;
      this.xrLabel4.StylePriority.UseFont = false;
      this.xrLabel4.Text = "xrLabel2";
      this.Packaging.CanShrink = true;
      this.Packaging.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 227.3531f);
      this.Packaging.Name = "Packaging";
      this.Packaging.ReportSource = (XtraReport) new CC529Packaging();
      this.Packaging.SizeF = new SizeF(309.0098f, 14.88449f);
      this.Packaging.BeforePrint += new PrintEventHandler(this.Packaging_BeforePrint);
      this.PreviousDocument.CanShrink = true;
      this.PreviousDocument.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 242.2376f);
      this.PreviousDocument.Name = "PreviousDocument";
      this.PreviousDocument.ReportSource = (XtraReport) new CC529GoodsShipmentItemPreviousDocument();
      this.PreviousDocument.SizeF = new SizeF(308.8494f, 14.88449f);
      this.PreviousDocument.BeforePrint += new PrintEventHandler(this.PreviousDocument_BeforePrint);
      this.SupportingDocument.CanShrink = true;
      this.SupportingDocument.LocationFloat = new DevExpress.Utils.PointFloat(315.9902f, 227.3531f);
      this.SupportingDocument.Name = "SupportingDocument";
      this.SupportingDocument.ReportSource = (XtraReport) new CC529GoodsShipmentItemSupportingDocument();
      this.SupportingDocument.SizeF = new SizeF(308.8494f, 14.88449f);
      this.SupportingDocument.BeforePrint += new PrintEventHandler(this.SupportingDocument_BeforePrint);
      this.AdditionalReference.CanShrink = true;
      this.AdditionalReference.LocationFloat = new DevExpress.Utils.PointFloat(315.9902f, 242.2377f);
      this.AdditionalReference.Name = "AdditionalReference";
      this.AdditionalReference.ReportSource = (XtraReport) new CC529AdditionalReference();
      this.AdditionalReference.SizeF = new SizeF(308.8494f, 14.88452f);
      this.AdditionalReference.BeforePrint += new PrintEventHandler(this.AdditionalReference_BeforePrint);
      this.AdditionalInformation.CanShrink = true;
      this.AdditionalInformation.LocationFloat = new DevExpress.Utils.PointFloat(315.9901f, 257.1223f);
      this.AdditionalInformation.Name = "AdditionalInformation";
      this.AdditionalInformation.ReportSource = (XtraReport) new CC529AdditionalInformation();
      this.AdditionalInformation.SizeF = new SizeF(308.8495f, 14.88452f);
      this.AdditionalInformation.BeforePrint += new PrintEventHandler(this.AdditionalInformation_BeforePrint);
      this.TransportDocument.CanShrink = true;
      this.TransportDocument.LocationFloat = new DevExpress.Utils.PointFloat(0.0f, 257.1221f);
      this.TransportDocument.Name = "TransportDocument";
      this.TransportDocument.ReportSource = (XtraReport) new CC529TransportDocument();
      this.TransportDocument.SizeF = new SizeF(308.8494f, 14.88452f);
      this.TransportDocument.BeforePrint += new PrintEventHandler(this.TransportDocument_BeforePrint);
      this.NationalAdditionalCode.CanShrink = true;
      this.NationalAdditionalCode.LocationFloat = new DevExpress.Utils.PointFloat(460.202f, 182.76f);
      this.NationalAdditionalCode.Name = "NationalAdditionalCode";
      this.NationalAdditionalCode.ReportSource = (XtraReport) new CC529NationalAdditionalCode();
      this.NationalAdditionalCode.SizeF = new SizeF(152.4328f, 14.88448f);
      this.NationalAdditionalCode.BeforePrint += new PrintEventHandler(this.NationalAdditionalCode_BeforePrint);
      this.TARICAdditionalCode.CanShrink = true;
      this.TARICAdditionalCode.LocationFloat = new DevExpress.Utils.PointFloat(460.202f, 167.8755f);
      this.TARICAdditionalCode.Name = "TARICAdditionalCode";
      this.TARICAdditionalCode.ReportSource = (XtraReport) new CC529TARICAdditionalCode();
      this.TARICAdditionalCode.SizeF = new SizeF(152.4328f, 14.88445f);
      this.TARICAdditionalCode.BeforePrint += new PrintEventHandler(this.TARICAdditionalCode_BeforePrint);
      this.objectDataSource1.DataSource = (object) typeof (GoodsItemType13);
      this.objectDataSource1.Name = "objectDataSource1";
      this.Bands.AddRange(new Band[3]
      {
        (Band) this.TopMargin,
        (Band) this.BottomMargin,
        (Band) this.Detail
      });
      this.ComponentStorage.AddRange(new IComponent[1]
      {
        (IComponent) this.objectDataSource1
      });
      this.DataSource = (object) this.objectDataSource1;
      this.Font = new Font("Arial", 9.75f);
      this.Margins = new Margins(100, 122, 0, 0);
      this.Version = "22.1";
      ((System.ComponentModel.ISupportInitialize) this.objectDataSource1).EndInit();
      ((System.ComponentModel.ISupportInitialize) this).EndInit();
    }
  }
}

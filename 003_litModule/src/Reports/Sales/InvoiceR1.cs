/*
 * Lays out and prints an invoice as a DevExpress report bound to Invoice objects. The Detail band
 * holds the seller, customer, invoice number and payment header. DetailReport1 lists the
 * InvoiceLine rows sorted by Nr. GroupFooter1 carries the totals, fiscal codes, barcodes and
 * signature lines. Expression bindings evaluated at BeforePrint fill the text and hide rows whose
 * source values are empty, while the report-level BeforePrint handler can put the invoice type's
 * image behind the page as a watermark.
 */
using DevExpress.XtraReports.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace lit.Module.Reports.Sales
{
    public class InvoiceR1 : XtraReport
    {
        private IContainer components;
        /// <summary>
        /// KeepTogether keeps the whole header on one page, and its bottom-anchored controls move
        /// with the band's bottom edge.
        /// </summary>
        private DetailBand Detail;
        private TopMarginBand TopMargin;
        private BottomMarginBand BottomMargin;
        /// <summary>
        /// GroupUnion WithLastDetail keeps this footer on the same page as the last invoice line,
        /// and KeepTogether stops the footer from splitting.
        /// </summary>
        private GroupFooterBand GroupFooter1;
        private XRLine xrLine3;
        /// <summary>
        /// Rows in order are charges, the tax-exclusive total, 25% VAT and the tax-inclusive total.
        /// </summary>
        private XRTable summariesTable;
        private XRTableRow totalRow;
        private XRTableCell totalCaption;
        /// <summary>
        /// The format "{0:#0.00;-#0.00;#}" prints 1234.5 as "1234.50" and -3 as "-3.00", while its
        /// third section prints zero as an empty string.
        /// </summary>
        private XRTableCell total;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private XRControlStyle baseControlStyle;
        /// <summary>
        /// The main data source for the report and for DetailReport1; TopReturnedRecords = 1 limits
        /// it to one Invoice, which is what GetCurrentRow returns in BeforePrint.
        /// </summary>
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource1;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource2;
        private XRTable vendorTable;
        private XRTableRow vendorNameRow;
        private XRTableCell vendorName;
        private XRTableRow vendorAddressRow;
        private XRTableCell vendorAddress;
        private XRTableRow vendorCityRow;
        private XRTableCell vendorCity;
        private XRTable customerTable;
        private XRTableRow customerNameRow;
        private XRTableCell billToLabel;
        private XRTableCell customerName;
        private XRTableRow customerAddressRow;
        private XRTableCell customerTableCell2;
        private XRTableCell customerAddress;
        private XRTableRow customerCityRow;
        private XRTableCell customerTableCell3;
        private XRTableCell customerCity;
        private XRTableRow customerCountryRow;
        private XRTableCell customerTableCell4;
        private XRTableCell customerCountry;
        private XRTable invoiceNumberTable;
        private XRTableRow invoiceNumberRow;
        /// <summary>
        /// Shows 'Odobrenje' when DocumentType is 2 and 'Račun' for every other value.
        /// </summary>
        private XRTableCell invoiceLabel;
        private XRTableCell invoiceNumber;
        private XRLine xrLine1;
        private DetailReportBand DetailReport1;
        private DetailBand Detail2;
        private XRTable detailTable;
        private XRTableRow detailTableRow1;
        /// <summary>
        /// Bound to the line's [Nr]; the price is in xrTableCell2 and the invoiced quantity in
        /// xrTableCell14.
        /// </summary>
        private XRTableCell quantity;
        private XRTableCell productName;
        private XRTableCell xrTableCell2;
        /// <summary>
        /// Shows LineExtensionAmount, and lineTotal shows the tax tariff's ExemptionMark.
        /// </summary>
        private XRTableCell unitPrice;
        private XRTableCell lineTotal;
        private GroupHeaderBand GroupHeader1;
        private XRLine xrLine2;
        private XRTable headerTable;
        private XRTableRow headerTableRow;
        private XRTableCell productNameCaption;
        private XRTableCell unitPriceCaption;
        private XRTableCell xrTableCell1;
        private XRTableCell lineTotalCaption;
        private XRTable xrTable1;
        private XRTableRow xrTableRow1;
        private XRTableCell xrTableCell3;
        private XRTableCell xrTableCell4;
        private XRTableRow xrTableRow2;
        private XRTableCell xrTableCell5;
        private XRTableCell xrTableCell6;
        private XRLabel xrLabel2;
        private XRLabel xrLabel1;
        private XRLabel xrLabel3;
        /// <summary>
        /// Visibility works the same way as xrTableRow27, using TaxBase25.
        /// </summary>
        private XRTableRow xrTableRow3;
        private XRTableCell xrTableCell7;
        private XRTableCell xrTableCell8;
        private XRTableRow xrTableRow4;
        private XRTableCell xrTableCell9;
        private XRTableCell xrTableCell10;
        private XRLabel xrLabel4;
        /// <summary>
        /// Sums LineExtensionAmount over the lines whose TaxPercent equals exactly 25.00. For
        /// example, lines of 100 at 25% and 40 at 13% give 100.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField TaxBase25;
        /// <summary>
        /// Sums TaxAmount over the same 25% lines. The 'Ukupno s porezom' row shows whenever
        /// TaxInclusiveAmount is non-zero.
        /// </summary>
        private DevExpress.XtraReports.UI.CalculatedField TaxAmount25;
        private XRTable xrTable2;
        private XRTableRow xrTableRow7;
        private XRTableCell xrTableCell16;
        private XRTableCell xrTableCell17;
        /// <summary>
        /// Shown only when the payment due date differs from IssueDate.
        /// </summary>
        private XRTableRow xrTableRow5;
        private XRTableCell xrTableCell12;
        private XRTableCell xrTableCell13;
        private XRTableRow xrTableRow8;
        private XRTableCell xrTableCell18;
        /// <summary>
        /// The QR text is a verification URL built from the trimmed ZKI, IssueDate as
        /// yyyyMMdd_HHmm, and the amount. The amount format drops the sign and the commas are then
        /// removed, so 1234,50 becomes "123450". The code is hidden while JIR is empty.
        /// </summary>
        private XRBarCode xrBarCode1;
        private XRLabel xrLabel5;
        private XRLine xrLine5;
        private XRLine xrLine4;
        private XRTableRow xrTableRow11;
        private XRTableCell xrTableCell23;
        private XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.CalculatedField TaxBase25_V1;
        /// <summary>
        /// A PDF417 code of 9 columns by 18 rows, using binary compaction and error level 4, built
        /// from Payment.PDF417BarcodeTxt and hidden when that text is empty.
        /// </summary>
        private XRBarCode xrBarCode2;
        private XRTableRow xrTableRow12;
        private XRTableCell xrTableCell25;
        private XRTableCell xrTableCell26;
        private XRTableRow xrTableRow13;
        private XRTableCell xrTableCell27;
        private XRTableCell xrTableCell28;
        private XRTableRow xrTableRow14;
        private XRTableCell xrTableCell29;
        private XRTableCell xrTableCell30;
        private XRTableRow xrTableRow15;
        private XRTableCell xrTableCell31;
        private XRTableCell xrTableCell32;
        private XRTable xrTable3;
        private XRTableRow xrTableRow17;
        private XRTableCell xrTableCell35;
        private XRTableCell xrTableCell36;
        private XRTableRow xrTableRow18;
        private XRTableCell xrTableCell37;
        private XRTableCell xrTableCell38;
        private XRTableRow xrTableRow6;
        private XRTableCell xrTableCell15;
        /// <summary>
        /// The caption follows which IDs exist: 'PDV broj:' when NATID is empty, 'OIB' when VATID
        /// is empty, otherwise 'OIB/PDV broj:'. xrTableCell24 joins the values in the same order.
        /// </summary>
        private XRTableCell xrTableCell41;
        private XRTableRow xrTableRow10;
        private XRTableCell xrTableCell21;
        private XRTableCell xrTableCell22;
        private XRTableRow xrTableRow9;
        private XRTableCell xrTableCell19;
        private XRTableCell xrTableCell20;
        private XRTableRow xrTableRow19;
        private XRTableCell xrTableCell44;
        private XRTableCell xrTableCell45;
        private XRTableRow xrTableRow20;
        private XRTableCell xrTableCell46;
        private XRTableCell xrTableCell47;
        private XRTableRow xrTableRow21;
        private XRTableCell xrTableCell43;
        private XRTableCell xrTableCell48;
        private XRTableRow xrTableRow16;
        private XRTableCell xrTableCell42;
        private XRTableCell xrTableCell51;
        private XRLabel xrLabel6;
        private XRTableCell xrTableCell39;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private XRLabel xrLabel7;
        private XRTableCell xrTableCell14;
        private XRLabel xrLabel8;
        private XRTable xrTable4;
        private XRTableRow xrTableRow22;
        /// <summary>
        /// The phone number comes from OrganisationalUnit when set, else from SellerSupplierParty.
        /// Its row hides when both are empty or the type sets DoNotPrintContactData.
        /// </summary>
        private XRTableCell xrTableCell33;
        private XRTableCell xrTableCell34;
        private XRTableRow xrTableRow24;
        private XRTableCell xrTableCell50;
        private XRTableCell xrTableCell52;
        private XRTableRow xrTableRow25;
        private XRTableCell xrTableCell53;
        private XRTableCell xrTableCell54;
        private XRTableRow xrTableRow26;
        private XRTableCell xrTableCell55;
        private XRTableCell xrTableCell56;
        private XRTableRow xrTableRow23;
        private XRTableCell xrTableCell11;
        private XRTableCell xrTableCell40;
        /// <summary>
        /// Shown only when ChargeAmount formats to something. With '#.##', 0 or null yields "----"
        /// and hides the row, while 12.5 yields "--12.5--".
        /// </summary>
        private XRTableRow xrTableRow27;
        private XRTableCell xrTableCell49;
        private XRTableCell xrTableCell57;
        public InvoiceR1()
        {
            // Builds every band and binding and subscribes BeforePrint, so it must run before the
            // report is used.
            InitializeComponent();
        }
        private void InvoiceR1_BeforePrint(object sender, PrintEventArgs e)
        {
            try
            {
                // Using 'as' yields null for a row of another type, and the switch below then
                // matches no case.
                BusinessObjects.Sales.Invoice invoice = GetCurrentRow() as BusinessObjects.Sales.Invoice;
                byte[] backgroundImageBytes;

                // A null invoice or Type makes the switch value null, so the watermark is left
                // unchanged.
                switch (invoice?.Type?.BackgroundImageMode)
                {
                    case BusinessObjects.Sales.BackgroundImageMode.WatermarkImage:
                        // Null bytes skip the watermark setup entirely.
                        backgroundImageBytes = invoice?.Type?.ImageData?.Content;

                        if (backgroundImageBytes != null)
                        {
                            // Bytes that are not a valid image throw here, and the catch below
                            // logs the error.
                            Watermark.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(ByteArrayToImage(backgroundImageBytes));

                            Watermark.ImageAlign = (ContentAlignment)invoice.Type.BackgroundImageAlignment;
                            Watermark.ImageTiling = false;
                            Watermark.ImageViewMode = invoice.Type.BackgroundImageViewMode;
                            // Transparency 0 draws the image opaque; ShowBehind puts it beneath
                            // the report content.
                            Watermark.ImageTransparency = 0;

                            DevExpress.XtraPrinting.Drawing.PageWatermark w = ((DevExpress.XtraPrinting.Drawing.PageWatermark)Watermark);
                            w.ShowBehind = true;
                        }
                        break;
                    case BusinessObjects.Sales.BackgroundImageMode.WatermarkText:
                        break;
                    case BusinessObjects.Sales.BackgroundImageMode.None:
                        break;
                    case BusinessObjects.Sales.BackgroundImageMode.CustomImage:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the report still prints without a
                // watermark.
                DevExpress.Persistent.Base.Tracing.Tracer.LogError($"InvoiceR1_BeforePrint {ex}");
            }
        }
        public Image ByteArrayToImage(byte[] bytesArr)
        {
            // The MemoryStream stays open because Image.FromStream needs its stream for the
            // image's lifetime.
            return Image.FromStream(new System.IO.MemoryStream(bytesArr));
        }
        protected override void Dispose(bool disposing)
        {
            // The components container owns objectDataSource1, which was created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// BeginInit and EndInit bracket the setup of tables and data sources. The page is A4, 827
        /// by 1169 hundredths of an inch (8.27 by 11.69 in), with margins 50, 50, 33 and 33.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraPrinting.BarCode.PDF417Generator pDF417Generator3 = new DevExpress.XtraPrinting.BarCode.PDF417Generator();
            Detail = new DetailBand();
            xrTable4 = new XRTable();
            xrTableRow22 = new XRTableRow();
            xrTableCell33 = new XRTableCell();
            xrTableCell34 = new XRTableCell();
            xrTableRow24 = new XRTableRow();
            xrTableCell50 = new XRTableCell();
            xrTableCell52 = new XRTableCell();
            xrTableRow25 = new XRTableRow();
            xrTableCell53 = new XRTableCell();
            xrTableCell54 = new XRTableCell();
            xrTableRow23 = new XRTableRow();
            xrTableCell11 = new XRTableCell();
            xrTableCell40 = new XRTableCell();
            xrTableRow26 = new XRTableRow();
            xrTableCell55 = new XRTableCell();
            xrTableCell56 = new XRTableCell();
            xrLabel6 = new XRLabel();
            xrTable2 = new XRTable();
            xrTableRow10 = new XRTableRow();
            xrTableCell21 = new XRTableCell();
            xrTableCell22 = new XRTableCell();
            xrTableRow7 = new XRTableRow();
            xrTableCell16 = new XRTableCell();
            xrTableCell17 = new XRTableCell();
            xrTableRow5 = new XRTableRow();
            xrTableCell12 = new XRTableCell();
            xrTableCell13 = new XRTableCell();
            xrTableRow9 = new XRTableRow();
            xrTableCell19 = new XRTableCell();
            xrTableCell20 = new XRTableCell();
            vendorTable = new XRTable();
            vendorNameRow = new XRTableRow();
            vendorName = new XRTableCell();
            vendorAddressRow = new XRTableRow();
            vendorAddress = new XRTableCell();
            vendorCityRow = new XRTableRow();
            vendorCity = new XRTableCell();
            xrTableRow8 = new XRTableRow();
            xrTableCell18 = new XRTableCell();
            customerTable = new XRTable();
            customerNameRow = new XRTableRow();
            billToLabel = new XRTableCell();
            customerName = new XRTableCell();
            customerAddressRow = new XRTableRow();
            customerTableCell2 = new XRTableCell();
            customerAddress = new XRTableCell();
            customerCityRow = new XRTableRow();
            customerTableCell3 = new XRTableCell();
            customerCity = new XRTableCell();
            customerCountryRow = new XRTableRow();
            customerTableCell4 = new XRTableCell();
            customerCountry = new XRTableCell();
            xrTableRow11 = new XRTableRow();
            xrTableCell23 = new XRTableCell();
            xrTableCell41 = new XRTableCell();
            xrTableCell24 = new XRTableCell();
            invoiceNumberTable = new XRTable();
            invoiceNumberRow = new XRTableRow();
            invoiceLabel = new XRTableCell();
            invoiceNumber = new XRTableCell();
            xrLine1 = new XRLine();
            xrBarCode1 = new XRBarCode();
            xrTable1 = new XRTable();
            xrTableRow12 = new XRTableRow();
            xrTableCell25 = new XRTableCell();
            xrTableCell26 = new XRTableCell();
            xrTableRow13 = new XRTableRow();
            xrTableCell27 = new XRTableCell();
            xrTableCell28 = new XRTableCell();
            xrTableRow14 = new XRTableRow();
            xrTableCell29 = new XRTableCell();
            xrTableCell30 = new XRTableCell();
            xrTableRow15 = new XRTableRow();
            xrTableCell31 = new XRTableCell();
            xrTableCell32 = new XRTableCell();
            xrTableRow1 = new XRTableRow();
            xrTableCell3 = new XRTableCell();
            xrTableCell4 = new XRTableCell();
            xrTableRow2 = new XRTableRow();
            xrTableCell5 = new XRTableCell();
            xrTableCell6 = new XRTableCell();
            xrTableRow6 = new XRTableRow();
            xrTableCell15 = new XRTableCell();
            xrTableCell39 = new XRTableCell();
            xrTableRow21 = new XRTableRow();
            xrTableCell43 = new XRTableCell();
            xrTableCell48 = new XRTableCell();
            xrTableRow16 = new XRTableRow();
            xrTableCell42 = new XRTableCell();
            xrTableCell51 = new XRTableCell();
            TopMargin = new TopMarginBand();
            BottomMargin = new BottomMarginBand();
            GroupFooter1 = new GroupFooterBand();
            xrLabel8 = new XRLabel();
            xrTable3 = new XRTable();
            xrTableRow17 = new XRTableRow();
            xrTableCell35 = new XRTableCell();
            xrTableCell36 = new XRTableCell();
            xrTableRow18 = new XRTableRow();
            xrTableCell37 = new XRTableCell();
            xrTableCell38 = new XRTableCell();
            xrTableRow19 = new XRTableRow();
            xrTableCell44 = new XRTableCell();
            xrTableCell45 = new XRTableCell();
            xrTableRow20 = new XRTableRow();
            xrTableCell46 = new XRTableCell();
            xrTableCell47 = new XRTableCell();
            xrBarCode2 = new XRBarCode();
            xrLabel5 = new XRLabel();
            xrLine5 = new XRLine();
            xrLine4 = new XRLine();
            xrLabel4 = new XRLabel();
            xrLabel3 = new XRLabel();
            xrLabel2 = new XRLabel();
            xrLabel1 = new XRLabel();
            xrLine3 = new XRLine();
            summariesTable = new XRTable();
            xrTableRow27 = new XRTableRow();
            xrTableCell49 = new XRTableCell();
            xrTableCell57 = new XRTableCell();
            totalRow = new XRTableRow();
            totalCaption = new XRTableCell();
            total = new XRTableCell();
            xrTableRow3 = new XRTableRow();
            xrTableCell7 = new XRTableCell();
            xrTableCell8 = new XRTableCell();
            xrTableRow4 = new XRTableRow();
            xrTableCell9 = new XRTableCell();
            xrTableCell10 = new XRTableCell();
            baseControlStyle = new XRControlStyle();
            collectionDataSource2 = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource();
            DetailReport1 = new DetailReportBand();
            Detail2 = new DetailBand();
            detailTable = new XRTable();
            detailTableRow1 = new XRTableRow();
            quantity = new XRTableCell();
            productName = new XRTableCell();
            xrTableCell2 = new XRTableCell();
            xrTableCell14 = new XRTableCell();
            unitPrice = new XRTableCell();
            lineTotal = new XRTableCell();
            GroupHeader1 = new GroupHeaderBand();
            xrLine2 = new XRLine();
            headerTable = new XRTable();
            headerTableRow = new XRTableRow();
            productNameCaption = new XRTableCell();
            unitPriceCaption = new XRTableCell();
            xrTableCell1 = new XRTableCell();
            lineTotalCaption = new XRTableCell();
            TaxBase25 = new DevExpress.XtraReports.UI.CalculatedField();
            TaxAmount25 = new DevExpress.XtraReports.UI.CalculatedField();
            TaxBase25_V1 = new DevExpress.XtraReports.UI.CalculatedField();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            xrLabel7 = new XRLabel();
            collectionDataSource1 = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource();
            objectDataSource1 = new DevExpress.DataAccess.ObjectBinding.ObjectDataSource(components);
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(vendorTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(customerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(invoiceNumberTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(summariesTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(collectionDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(detailTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(headerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(collectionDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new XRControl[] { xrTable4, xrLabel6, xrTable2, vendorTable, customerTable, invoiceNumberTable, xrLine1 });
            Detail.HeightF = 369.1249F;
            Detail.KeepTogether = true;
            Detail.Name = "Detail";
            Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Detail.StyleName = "baseControlStyle";
            Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrTable4
            // 
            xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(399.1874F, 0F);
            xrTable4.Name = "xrTable4";
            xrTable4.Rows.AddRange(new XRTableRow[] { xrTableRow22, xrTableRow24, xrTableRow25, xrTableRow23, xrTableRow26 });
            xrTable4.SizeF = new System.Drawing.SizeF(303.5405F, 115F);
            // 
            // xrTableRow22
            // 
            xrTableRow22.Cells.AddRange(new XRTableCell[] { xrTableCell33, xrTableCell34 });
            xrTableRow22.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "(Not IsNullOrEmpty([OrganisationalUnit].[PhoneNumber]) OR  Not IsNullOrEmpty([SellerSupplierParty].[PhoneNumber])) AND Not [Type].[DoNotPrintContactData]\n") });
            xrTableRow22.Name = "xrTableRow22";
            xrTableRow22.Weight = 0.92D;
            // 
            // xrTableCell33
            // 
            xrTableCell33.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell33.Multiline = true;
            xrTableCell33.Name = "xrTableCell33";
            xrTableCell33.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell33.StylePriority.UseFont = false;
            xrTableCell33.StylePriority.UsePadding = false;
            xrTableCell33.StylePriority.UseTextAlignment = false;
            xrTableCell33.Text = "Tel:";
            xrTableCell33.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell33.Weight = 0.38622688653339776D;
            // 
            // xrTableCell34
            // 
            xrTableCell34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif(Not IsNullOrEmpty([OrganisationalUnit].[PhoneNumber]),[OrganisationalUnit].[PhoneNumber],Not IsNullOrEmpty([SellerSupplierParty].[PhoneNumber]),[SellerSupplierParty].[PhoneNumber],'')") });
            xrTableCell34.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell34.Multiline = true;
            xrTableCell34.Name = "xrTableCell34";
            xrTableCell34.StylePriority.UseFont = false;
            xrTableCell34.Text = "xrTableCell22";
            xrTableCell34.Weight = 1.478363622666952D;
            // 
            // xrTableRow24
            // 
            xrTableRow24.Cells.AddRange(new XRTableCell[] { xrTableCell50, xrTableCell52 });
            xrTableRow24.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "(Not IsNullOrEmpty([OrganisationalUnit].[EmailAddress]) OR  Not IsNullOrEmpty([SellerSupplierParty].[EmailAddress])) AND Not [Type].[DoNotPrintContactData]\n\n\n") });
            xrTableRow24.Name = "xrTableRow24";
            xrTableRow24.Weight = 0.92D;
            // 
            // xrTableCell50
            // 
            xrTableCell50.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell50.Multiline = true;
            xrTableCell50.Name = "xrTableCell50";
            xrTableCell50.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell50.StylePriority.UseFont = false;
            xrTableCell50.StylePriority.UsePadding = false;
            xrTableCell50.StylePriority.UseTextAlignment = false;
            xrTableCell50.Text = "e-mail:";
            xrTableCell50.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell50.Weight = 0.38622688653339776D;
            // 
            // xrTableCell52
            // 
            xrTableCell52.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif(Not IsNullOrEmpty([OrganisationalUnit].[EmailAddress]),[OrganisationalUnit].[EmailAddress],Not IsNullOrEmpty([SellerSupplierParty].[EmailAddress]),[SellerSupplierParty].[EmailAddress],'')") });
            xrTableCell52.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell52.Name = "xrTableCell52";
            xrTableCell52.StylePriority.UseFont = false;
            xrTableCell52.TextFormatString = "{0:dd.MM.yyyy.}";
            xrTableCell52.Weight = 1.4783636226669525D;
            // 
            // xrTableRow25
            // 
            xrTableRow25.Cells.AddRange(new XRTableCell[] { xrTableCell53, xrTableCell54 });
            xrTableRow25.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([SellerSupplierParty].[NatId]) AND Not[Type].[DoNotPrintBankData]") });
            xrTableRow25.Name = "xrTableRow25";
            xrTableRow25.Weight = 0.92D;
            // 
            // xrTableCell53
            // 
            xrTableCell53.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell53.Multiline = true;
            xrTableCell53.Name = "xrTableCell53";
            xrTableCell53.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell53.StylePriority.UseFont = false;
            xrTableCell53.StylePriority.UsePadding = false;
            xrTableCell53.StylePriority.UseTextAlignment = false;
            xrTableCell53.Text = "OIB:";
            xrTableCell53.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell53.Weight = 0.38622688653339776D;
            // 
            // xrTableCell54
            // 
            xrTableCell54.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SellerSupplierParty].[NatId]") });
            xrTableCell54.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell54.Multiline = true;
            xrTableCell54.Name = "xrTableCell54";
            xrTableCell54.StylePriority.UseFont = false;
            xrTableCell54.Text = "xrTableCell20";
            xrTableCell54.TextFormatString = "{0:dd.MM.yyyy.}";
            xrTableCell54.Weight = 1.4783636226669525D;
            // 
            // xrTableRow23
            // 
            xrTableRow23.Cells.AddRange(new XRTableCell[] { xrTableCell11, xrTableCell40 });
            xrTableRow23.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([SellerSupplierParty].[VATID])  AND Not[Type].[DoNotPrintBankData]\n") });
            xrTableRow23.Name = "xrTableRow23";
            xrTableRow23.Weight = 0.92D;
            // 
            // xrTableCell11
            // 
            xrTableCell11.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell11.Multiline = true;
            xrTableCell11.Name = "xrTableCell11";
            xrTableCell11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell11.StylePriority.UseFont = false;
            xrTableCell11.StylePriority.UsePadding = false;
            xrTableCell11.StylePriority.UseTextAlignment = false;
            xrTableCell11.Text = "PDV br.:";
            xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell11.Weight = 0.38622688653339776D;
            // 
            // xrTableCell40
            // 
            xrTableCell40.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SellerSupplierParty].[VATID]") });
            xrTableCell40.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell40.Multiline = true;
            xrTableCell40.Name = "xrTableCell40";
            xrTableCell40.StylePriority.UseFont = false;
            xrTableCell40.Text = "xrTableCell40";
            xrTableCell40.Weight = 1.4783636226669525D;
            // 
            // xrTableRow26
            // 
            xrTableRow26.Cells.AddRange(new XRTableCell[] { xrTableCell55, xrTableCell56 });
            xrTableRow26.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([Company].[IBAN])  AND Not[Type].[DoNotPrintBankData]") });
            xrTableRow26.Name = "xrTableRow26";
            xrTableRow26.Weight = 0.92D;
            // 
            // xrTableCell55
            // 
            xrTableCell55.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell55.Multiline = true;
            xrTableCell55.Name = "xrTableCell55";
            xrTableCell55.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell55.StylePriority.UseFont = false;
            xrTableCell55.StylePriority.UsePadding = false;
            xrTableCell55.StylePriority.UseTextAlignment = false;
            xrTableCell55.Text = "IBAN:";
            xrTableCell55.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell55.Weight = 0.38622688653339776D;
            // 
            // xrTableCell56
            // 
            xrTableCell56.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Company].[IBAN]") });
            xrTableCell56.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell56.Multiline = true;
            xrTableCell56.Name = "xrTableCell56";
            xrTableCell56.StylePriority.UseFont = false;
            xrTableCell56.Text = "xrTableCell56";
            xrTableCell56.Weight = 1.4783636226669525D;
            // 
            // xrLabel6
            // 
            xrLabel6.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            xrLabel6.CanGrow = false;
            xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1:dd.MM.yyyy HH.mm}',[IssuePlace],[IssueDate])") });
            xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(399.1863F, 336.1249F);
            xrLabel6.Multiline = true;
            xrLabel6.Name = "xrLabel6";
            xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel6.SizeF = new System.Drawing.SizeF(299.196F, 23F);
            xrLabel6.StylePriority.UseTextAlignment = false;
            xrLabel6.Text = "xrLabel6";
            xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            // 
            // xrTable2
            // 
            xrTable2.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(399.1863F, 204.5832F);
            xrTable2.Name = "xrTable2";
            xrTable2.Rows.AddRange(new XRTableRow[] { xrTableRow10, xrTableRow7, xrTableRow5, xrTableRow9 });
            xrTable2.SizeF = new System.Drawing.SizeF(303.5405F, 92F);
            // 
            // xrTableRow10
            // 
            xrTableRow10.Cells.AddRange(new XRTableCell[] { xrTableCell21, xrTableCell22 });
            xrTableRow10.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([OurReferenceNumber])") });
            xrTableRow10.Name = "xrTableRow10";
            xrTableRow10.Weight = 0.92D;
            // 
            // xrTableCell21
            // 
            xrTableCell21.CanGrow = false;
            xrTableCell21.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell21.Multiline = true;
            xrTableCell21.Name = "xrTableCell21";
            xrTableCell21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell21.StylePriority.UseFont = false;
            xrTableCell21.StylePriority.UsePadding = false;
            xrTableCell21.StylePriority.UseTextAlignment = false;
            xrTableCell21.Text = "Naš znak:";
            xrTableCell21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell21.Weight = 0.66682423945665462D;
            // 
            // xrTableCell22
            // 
            xrTableCell22.CanGrow = false;
            xrTableCell22.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[OurReferenceNumber]") });
            xrTableCell22.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell22.Multiline = true;
            xrTableCell22.Name = "xrTableCell22";
            xrTableCell22.StylePriority.UseFont = false;
            xrTableCell22.Text = "xrTableCell22";
            xrTableCell22.Weight = 1.1977662697436953D;
            // 
            // xrTableRow7
            // 
            xrTableRow7.Cells.AddRange(new XRTableCell[] { xrTableCell16, xrTableCell17 });
            xrTableRow7.Name = "xrTableRow7";
            xrTableRow7.Weight = 0.92D;
            // 
            // xrTableCell16
            // 
            xrTableCell16.CanGrow = false;
            xrTableCell16.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell16.Multiline = true;
            xrTableCell16.Name = "xrTableCell16";
            xrTableCell16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell16.StylePriority.UseFont = false;
            xrTableCell16.StylePriority.UsePadding = false;
            xrTableCell16.StylePriority.UseTextAlignment = false;
            xrTableCell16.Text = "Način plaćanja:";
            xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell16.Weight = 0.66682423945665462D;
            // 
            // xrTableCell17
            // 
            xrTableCell17.CanGrow = false;
            xrTableCell17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[PaymentType].[DisplayName]") });
            xrTableCell17.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell17.Multiline = true;
            xrTableCell17.Name = "xrTableCell17";
            xrTableCell17.StylePriority.UseFont = false;
            xrTableCell17.Weight = 1.1977662697436953D;
            // 
            // xrTableRow5
            // 
            xrTableRow5.Cells.AddRange(new XRTableCell[] { xrTableCell12, xrTableCell13 });
            xrTableRow5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[Payment].[DueDate] != [IssueDate]") });
            xrTableRow5.Name = "xrTableRow5";
            xrTableRow5.Weight = 0.92D;
            // 
            // xrTableCell12
            // 
            xrTableCell12.CanGrow = false;
            xrTableCell12.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell12.Multiline = true;
            xrTableCell12.Name = "xrTableCell12";
            xrTableCell12.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell12.StylePriority.UseFont = false;
            xrTableCell12.StylePriority.UsePadding = false;
            xrTableCell12.StylePriority.UseTextAlignment = false;
            xrTableCell12.Text = "Datum dospijeća:";
            xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell12.Weight = 0.79574743875502515D;
            // 
            // xrTableCell13
            // 
            xrTableCell13.CanGrow = false;
            xrTableCell13.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Payment].[DueDate]") });
            xrTableCell13.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell13.Name = "xrTableCell13";
            xrTableCell13.StylePriority.UseFont = false;
            xrTableCell13.TextFormatString = "{0:dd.MM.yyyy.}";
            xrTableCell13.Weight = 1.0688430704453251D;
            // 
            // xrTableRow9
            // 
            xrTableRow9.Cells.AddRange(new XRTableCell[] { xrTableCell19, xrTableCell20 });
            xrTableRow9.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([DeliveryDate])") });
            xrTableRow9.Name = "xrTableRow9";
            xrTableRow9.Weight = 0.92D;
            // 
            // xrTableCell19
            // 
            xrTableCell19.CanGrow = false;
            xrTableCell19.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell19.Multiline = true;
            xrTableCell19.Name = "xrTableCell19";
            xrTableCell19.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell19.StylePriority.UseFont = false;
            xrTableCell19.StylePriority.UsePadding = false;
            xrTableCell19.StylePriority.UseTextAlignment = false;
            xrTableCell19.Text = "Datum izvršenja usluge:";
            xrTableCell19.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell19.Weight = 1.0452989491080023D;
            // 
            // xrTableCell20
            // 
            xrTableCell20.CanGrow = false;
            xrTableCell20.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DeliveryDate]") });
            xrTableCell20.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell20.Multiline = true;
            xrTableCell20.Name = "xrTableCell20";
            xrTableCell20.StylePriority.UseFont = false;
            xrTableCell20.Text = "xrTableCell20";
            xrTableCell20.TextFormatString = "{0:dd.MM.yyyy.}";
            xrTableCell20.Weight = 0.819291560092348D;
            // 
            // vendorTable
            // 
            vendorTable.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not [Type].[DoNotPrintIssuer]") });
            vendorTable.LocationFloat = new DevExpress.Utils.PointFloat(10.00086F, 0F);
            vendorTable.Name = "vendorTable";
            vendorTable.Rows.AddRange(new XRTableRow[] { vendorNameRow, vendorAddressRow, vendorCityRow, xrTableRow8 });
            vendorTable.SizeF = new System.Drawing.SizeF(385.239F, 93.87256F);
            // 
            // vendorNameRow
            // 
            vendorNameRow.Cells.AddRange(new XRTableCell[] { vendorName });
            vendorNameRow.Name = "vendorNameRow";
            vendorNameRow.Weight = 1D;
            // 
            // vendorName
            // 
            vendorName.CanShrink = true;
            vendorName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[SellerSupplierParty].[Name]") });
            vendorName.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            vendorName.Name = "vendorName";
            vendorName.StylePriority.UseFont = false;
            vendorName.StylePriority.UsePadding = false;
            vendorName.Weight = 1D;
            // 
            // vendorAddressRow
            // 
            vendorAddressRow.Cells.AddRange(new XRTableCell[] { vendorAddress });
            vendorAddressRow.Name = "vendorAddressRow";
            vendorAddressRow.Weight = 1D;
            // 
            // vendorAddress
            // 
            vendorAddress.CanShrink = true;
            vendorAddress.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}',[SellerSupplierParty].[StreetName],[SellerSupplierParty].[BuildingNumber])\n") });
            vendorAddress.Name = "vendorAddress";
            vendorAddress.StylePriority.UseFont = false;
            vendorAddress.Weight = 1D;
            // 
            // vendorCityRow
            // 
            vendorCityRow.Cells.AddRange(new XRTableCell[] { vendorCity });
            vendorCityRow.Name = "vendorCityRow";
            vendorCityRow.Weight = 1D;
            // 
            // vendorCity
            // 
            vendorCity.CanShrink = true;
            vendorCity.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}',[SellerSupplierParty].[PostalZone],[SellerSupplierParty].[CityName])\n") });
            vendorCity.Name = "vendorCity";
            vendorCity.StylePriority.UseFont = false;
            vendorCity.Weight = 1D;
            // 
            // xrTableRow8
            // 
            xrTableRow8.Cells.AddRange(new XRTableCell[] { xrTableCell18 });
            xrTableRow8.Name = "xrTableRow8";
            xrTableRow8.Weight = 1D;
            // 
            // xrTableCell18
            // 
            xrTableCell18.Multiline = true;
            xrTableCell18.Name = "xrTableCell18";
            xrTableCell18.StylePriority.UseFont = false;
            xrTableCell18.Weight = 1D;
            // 
            // customerTable
            // 
            customerTable.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            customerTable.LocationFloat = new DevExpress.Utils.PointFloat(10.00093F, 169.4999F);
            customerTable.Name = "customerTable";
            customerTable.Rows.AddRange(new XRTableRow[] { customerNameRow, customerAddressRow, customerCityRow, customerCountryRow, xrTableRow11 });
            customerTable.SizeF = new System.Drawing.SizeF(360.3852F, 127.0833F);
            // 
            // customerNameRow
            // 
            customerNameRow.Cells.AddRange(new XRTableCell[] { billToLabel, customerName });
            customerNameRow.Name = "customerNameRow";
            customerNameRow.Weight = 1D;
            // 
            // billToLabel
            // 
            billToLabel.CanGrow = false;
            billToLabel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            billToLabel.Name = "billToLabel";
            billToLabel.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            billToLabel.StylePriority.UseFont = false;
            billToLabel.StylePriority.UsePadding = false;
            billToLabel.StylePriority.UseTextAlignment = false;
            billToLabel.Text = "Kupac";
            billToLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            billToLabel.Weight = 0.36142103041068735D;
            // 
            // customerName
            // 
            customerName.CanGrow = false;
            customerName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerName]") });
            customerName.Name = "customerName";
            customerName.StylePriority.UseFont = false;
            customerName.StylePriority.UsePadding = false;
            customerName.Weight = 1.7744320342038618D;
            // 
            // customerAddressRow
            // 
            customerAddressRow.Cells.AddRange(new XRTableCell[] { customerTableCell2, customerAddress });
            customerAddressRow.Name = "customerAddressRow";
            customerAddressRow.Weight = 1D;
            // 
            // customerTableCell2
            // 
            customerTableCell2.CanGrow = false;
            customerTableCell2.Name = "customerTableCell2";
            customerTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            customerTableCell2.StylePriority.UsePadding = false;
            customerTableCell2.StylePriority.UseTextAlignment = false;
            customerTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            customerTableCell2.Weight = 0.36142080432945517D;
            // 
            // customerAddress
            // 
            customerAddress.CanGrow = false;
            customerAddress.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}',[CustomerStreetName],[CustomerBuildingNumber])") });
            customerAddress.Name = "customerAddress";
            customerAddress.Weight = 1.774432260285094D;
            // 
            // customerCityRow
            // 
            customerCityRow.Cells.AddRange(new XRTableCell[] { customerTableCell3, customerCity });
            customerCityRow.Name = "customerCityRow";
            customerCityRow.Weight = 1D;
            // 
            // customerTableCell3
            // 
            customerTableCell3.CanGrow = false;
            customerTableCell3.Name = "customerTableCell3";
            customerTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            customerTableCell3.StylePriority.UsePadding = false;
            customerTableCell3.StylePriority.UseTextAlignment = false;
            customerTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            customerTableCell3.Weight = 0.3614208043294552D;
            // 
            // customerCity
            // 
            customerCity.CanGrow = false;
            customerCity.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}',[CustomerPostalZone],[CustomerCityName])") });
            customerCity.Name = "customerCity";
            customerCity.Weight = 1.7744322602850937D;
            // 
            // customerCountryRow
            // 
            customerCountryRow.Cells.AddRange(new XRTableCell[] { customerTableCell4, customerCountry });
            customerCountryRow.Name = "customerCountryRow";
            customerCountryRow.Weight = 1D;
            // 
            // customerTableCell4
            // 
            customerTableCell4.CanGrow = false;
            customerTableCell4.Name = "customerTableCell4";
            customerTableCell4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            customerTableCell4.StylePriority.UsePadding = false;
            customerTableCell4.StylePriority.UseTextAlignment = false;
            customerTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            customerTableCell4.Weight = 0.36142080432945517D;
            // 
            // customerCountry
            // 
            customerCountry.CanGrow = false;
            customerCountry.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[CustomerCountry]") });
            customerCountry.Name = "customerCountry";
            customerCountry.Text = "CustomerCountry";
            customerCountry.Weight = 1.774432260285094D;
            // 
            // xrTableRow11
            // 
            xrTableRow11.Cells.AddRange(new XRTableCell[] { xrTableCell23, xrTableCell41, xrTableCell24 });
            xrTableRow11.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "not IsNullOrEmpty([CustomerVATID]) OR not IsNullOrEmpty([CustomerNATID])") });
            xrTableRow11.Name = "xrTableRow11";
            xrTableRow11.Weight = 1D;
            // 
            // xrTableCell23
            // 
            xrTableCell23.CanGrow = false;
            xrTableCell23.Multiline = true;
            xrTableCell23.Name = "xrTableCell23";
            xrTableCell23.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell23.StylePriority.UsePadding = false;
            xrTableCell23.StylePriority.UseTextAlignment = false;
            xrTableCell23.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell23.Weight = 0.3614207935397509D;
            // 
            // xrTableCell41
            // 
            xrTableCell41.CanGrow = false;
            xrTableCell41.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif(IsNullOrEmpty([CustomerNATID]),\n    'PDV broj:',\n    IsNullOrEmpty([CustomerVATID]),\n        'OIB',\n        Concat('OIB', '/', 'PDV broj:'))    \n") });
            xrTableCell41.Multiline = true;
            xrTableCell41.Name = "xrTableCell41";
            xrTableCell41.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell41.StylePriority.UsePadding = false;
            xrTableCell41.StylePriority.UseTextAlignment = false;
            xrTableCell41.Text = "OIB/PDV broj:";
            xrTableCell41.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell41.Weight = 0.5859440547047061D;
            // 
            // xrTableCell24
            // 
            xrTableCell24.CanGrow = false;
            xrTableCell24.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif(IsNullOrEmpty([CustomerNATID]),\n    [CustomerVATID],\n    IsNullOrEmpty([CustomerVATID]),\n        [CustomerNATID],\n        Concat([CustomerNATID], '/', [CustomerVATID])    \n)") });
            xrTableCell24.Multiline = true;
            xrTableCell24.Name = "xrTableCell24";
            xrTableCell24.Text = "xrTableCell24";
            xrTableCell24.Weight = 1.188488216370092D;
            // 
            // invoiceNumberTable
            // 
            invoiceNumberTable.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            invoiceNumberTable.LocationFloat = new DevExpress.Utils.PointFloat(399.1864F, 151.5833F);
            invoiceNumberTable.Name = "invoiceNumberTable";
            invoiceNumberTable.Rows.AddRange(new XRTableRow[] { invoiceNumberRow });
            invoiceNumberTable.SizeF = new System.Drawing.SizeF(303.5414F, 45.99997F);
            // 
            // invoiceNumberRow
            // 
            invoiceNumberRow.Cells.AddRange(new XRTableCell[] { invoiceLabel, invoiceNumber });
            invoiceNumberRow.Name = "invoiceNumberRow";
            invoiceNumberRow.Weight = 1D;
            // 
            // invoiceLabel
            // 
            invoiceLabel.CanGrow = false;
            invoiceLabel.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([DocumentType]=2,'Odobrenje','Račun')") });
            invoiceLabel.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            invoiceLabel.Name = "invoiceLabel";
            invoiceLabel.StylePriority.UseFont = false;
            invoiceLabel.StylePriority.UseTextAlignment = false;
            invoiceLabel.Text = "Račun";
            invoiceLabel.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            invoiceLabel.Weight = 0.8263185283561111D;
            // 
            // invoiceNumber
            // 
            invoiceNumber.CanGrow = false;
            invoiceNumber.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ReferenceNumber]") });
            invoiceNumber.Font = new System.Drawing.Font("Segoe UI", 14F);
            invoiceNumber.Name = "invoiceNumber";
            invoiceNumber.StylePriority.UseFont = false;
            invoiceNumber.StylePriority.UseTextAlignment = false;
            invoiceNumber.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            invoiceNumber.TextFormatString = "{0}";
            invoiceNumber.Weight = 1.1099126044052818D;
            // 
            // xrLine1
            // 
            xrLine1.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Bottom;
            xrLine1.ForeColor = System.Drawing.Color.Gray;
            xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(10.00004F, 359.1249F);
            xrLine1.Name = "xrLine1";
            xrLine1.SizeF = new System.Drawing.SizeF(692.7277F, 10F);
            xrLine1.StylePriority.UseForeColor = false;
            // 
            // xrBarCode1
            // 
            xrBarCode1.AutoModule = true;
            xrBarCode1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('https://porezna.gov.hr/rn?zki={0}&datv={1}&izn={2}', Trim([ZKI]), Formatstring('{0:yyyyMMdd_HHmm}',[IssueDate]), Replace(FormatString('{0:#0.00;#0.00;#}',[TaxInclusiveAmount]),',',''))"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([JIR])") });
            xrBarCode1.LocationFloat = new DevExpress.Utils.PointFloat(602.7279F, 240.0415F);
            xrBarCode1.Name = "xrBarCode1";
            xrBarCode1.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            xrBarCode1.ShowText = false;
            xrBarCode1.SizeF = new System.Drawing.SizeF(100F, 100F);
            xrBarCode1.StylePriority.UseTextAlignment = false;
            DevExpress.XtraPrinting.BarCode.QRCodeGenerator qrCodeGenerator1 = new DevExpress.XtraPrinting.BarCode.QRCodeGenerator();
            qrCodeGenerator1.CompactionMode = DevExpress.XtraPrinting.BarCode.QRCodeCompactionMode.Byte;
            xrBarCode1.Symbology = qrCodeGenerator1;
            xrBarCode1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            // 
            // xrTable1
            // 
            xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(9.999911F, 133.0415F);
            xrTable1.Name = "xrTable1";
            xrTable1.Rows.AddRange(new XRTableRow[] { xrTableRow12, xrTableRow13, xrTableRow14, xrTableRow15, xrTableRow1, xrTableRow2, xrTableRow6, xrTableRow21, xrTableRow16 });
            xrTable1.SizeF = new System.Drawing.SizeF(376.4283F, 207F);
            // 
            // xrTableRow12
            // 
            xrTableRow12.Cells.AddRange(new XRTableCell[] { xrTableCell25, xrTableCell26 });
            xrTableRow12.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([GoodsDeclaration].[Consignor])") });
            xrTableRow12.Name = "xrTableRow12";
            xrTableRow12.Weight = 0.92D;
            // 
            // xrTableCell25
            // 
            xrTableCell25.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell25.Multiline = true;
            xrTableCell25.Name = "xrTableCell25";
            xrTableCell25.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell25.StylePriority.UseFont = false;
            xrTableCell25.StylePriority.UsePadding = false;
            xrTableCell25.StylePriority.UseTextAlignment = false;
            xrTableCell25.Text = "Pošiljatelj:";
            xrTableCell25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell25.Weight = 0.46418947221923321D;
            // 
            // xrTableCell26
            // 
            xrTableCell26.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GoodsDeclaration].[Consignor].[DisplayName]") });
            xrTableCell26.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell26.Multiline = true;
            xrTableCell26.Name = "xrTableCell26";
            xrTableCell26.StylePriority.UseFont = false;
            xrTableCell26.Text = "xrTableCell26";
            xrTableCell26.Weight = 1.4004010369811168D;
            // 
            // xrTableRow13
            // 
            xrTableRow13.Cells.AddRange(new XRTableCell[] { xrTableCell27, xrTableCell28 });
            xrTableRow13.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNull([GoodsDeclaration].[Consignee])") });
            xrTableRow13.Name = "xrTableRow13";
            xrTableRow13.Weight = 0.92D;
            // 
            // xrTableCell27
            // 
            xrTableCell27.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell27.Multiline = true;
            xrTableCell27.Name = "xrTableCell27";
            xrTableCell27.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell27.StylePriority.UseFont = false;
            xrTableCell27.StylePriority.UsePadding = false;
            xrTableCell27.StylePriority.UseTextAlignment = false;
            xrTableCell27.Text = "Primatelj:";
            xrTableCell27.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell27.Weight = 0.46418947221923321D;
            // 
            // xrTableCell28
            // 
            xrTableCell28.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GoodsDeclaration].[Consignee].[DisplayName]") });
            xrTableCell28.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell28.Multiline = true;
            xrTableCell28.Name = "xrTableCell28";
            xrTableCell28.StylePriority.UseFont = false;
            xrTableCell28.Text = "xrTableCell28";
            xrTableCell28.Weight = 1.4004010369811168D;
            // 
            // xrTableRow14
            // 
            xrTableRow14.Cells.AddRange(new XRTableCell[] { xrTableCell29, xrTableCell30 });
            xrTableRow14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([GoodsDeclaration].[GoodsDescription]\n)") });
            xrTableRow14.Name = "xrTableRow14";
            xrTableRow14.Weight = 0.92D;
            // 
            // xrTableCell29
            // 
            xrTableCell29.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell29.Multiline = true;
            xrTableCell29.Name = "xrTableCell29";
            xrTableCell29.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell29.StylePriority.UseFont = false;
            xrTableCell29.StylePriority.UsePadding = false;
            xrTableCell29.StylePriority.UseTextAlignment = false;
            xrTableCell29.Text = "Opis robe:";
            xrTableCell29.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell29.Weight = 0.46418947221923321D;
            // 
            // xrTableCell30
            // 
            xrTableCell30.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GoodsDeclaration].[GoodsDescription]") });
            xrTableCell30.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell30.Multiline = true;
            xrTableCell30.Name = "xrTableCell30";
            xrTableCell30.StylePriority.UseFont = false;
            xrTableCell30.Text = "xrTableCell30";
            xrTableCell30.Weight = 1.4004010369811168D;
            // 
            // xrTableRow15
            // 
            xrTableRow15.Cells.AddRange(new XRTableCell[] { xrTableCell31, xrTableCell32 });
            xrTableRow15.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([DeliveryTermsCode])") });
            xrTableRow15.Name = "xrTableRow15";
            xrTableRow15.Weight = 0.92D;
            // 
            // xrTableCell31
            // 
            xrTableCell31.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell31.Multiline = true;
            xrTableCell31.Name = "xrTableCell31";
            xrTableCell31.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell31.StylePriority.UseFont = false;
            xrTableCell31.StylePriority.UsePadding = false;
            xrTableCell31.StylePriority.UseTextAlignment = false;
            xrTableCell31.Text = "Paritet:";
            xrTableCell31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell31.Weight = 0.46418947221923321D;
            // 
            // xrTableCell32
            // 
            xrTableCell32.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[DeliveryTermsCode].[Code]") });
            xrTableCell32.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell32.Multiline = true;
            xrTableCell32.Name = "xrTableCell32";
            xrTableCell32.StylePriority.UseFont = false;
            xrTableCell32.Text = "xrTableCell32";
            xrTableCell32.Weight = 1.4004010369811168D;
            // 
            // xrTableRow1
            // 
            xrTableRow1.Cells.AddRange(new XRTableCell[] { xrTableCell3, xrTableCell4 });
            xrTableRow1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([GoodsDeclaration].[MRN])\n") });
            xrTableRow1.Name = "xrTableRow1";
            xrTableRow1.Weight = 0.92D;
            // 
            // xrTableCell3
            // 
            xrTableCell3.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell3.Multiline = true;
            xrTableCell3.Name = "xrTableCell3";
            xrTableCell3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell3.StylePriority.UseFont = false;
            xrTableCell3.StylePriority.UsePadding = false;
            xrTableCell3.StylePriority.UseTextAlignment = false;
            xrTableCell3.Text = "UCD/ICD:";
            xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell3.Weight = 0.46418947221923321D;
            // 
            // xrTableCell4
            // 
            xrTableCell4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GoodsDeclaration].[MRN]") });
            xrTableCell4.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell4.Name = "xrTableCell4";
            xrTableCell4.StylePriority.UseFont = false;
            xrTableCell4.TextFormatString = "{0:d MMMM, yyyy}";
            xrTableCell4.Weight = 1.4004010369811168D;
            // 
            // xrTableRow2
            // 
            xrTableRow2.Cells.AddRange(new XRTableCell[] { xrTableCell5, xrTableCell6 });
            xrTableRow2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([TransportMeansIdentificationNumber])") });
            xrTableRow2.Name = "xrTableRow2";
            xrTableRow2.Weight = 0.9199999999999999D;
            // 
            // xrTableCell5
            // 
            xrTableCell5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell5.Name = "xrTableCell5";
            xrTableCell5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell5.StylePriority.UseFont = false;
            xrTableCell5.StylePriority.UsePadding = false;
            xrTableCell5.StylePriority.UseTextAlignment = false;
            xrTableCell5.Text = "Vozilo:";
            xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell5.Weight = 0.46418989401226642D;
            // 
            // xrTableCell6
            // 
            xrTableCell6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TransportMeansIdentificationNumber]") });
            xrTableCell6.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell6.Name = "xrTableCell6";
            xrTableCell6.StylePriority.UseFont = false;
            xrTableCell6.Text = "[IssuePlace]";
            xrTableCell6.TextFormatString = "{0:d MMMM, yyyy}";
            xrTableCell6.Weight = 1.400400615188084D;
            // 
            // xrTableRow6
            // 
            xrTableRow6.Cells.AddRange(new XRTableCell[] { xrTableCell15, xrTableCell39 });
            xrTableRow6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[GoodsDeclaration].[GrossMass] != 0.00m OR [GoodsDeclaration].[NetMass]  != 0.00m OR [GoodsDeclaration].[NumberOfPackages] != 0\n") });
            xrTableRow6.Name = "xrTableRow6";
            xrTableRow6.Weight = 0.9199999999999999D;
            // 
            // xrTableCell15
            // 
            xrTableCell15.CanShrink = true;
            xrTableCell15.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell15.Multiline = true;
            xrTableCell15.Name = "xrTableCell15";
            xrTableCell15.StylePriority.UseFont = false;
            xrTableCell15.Text = "Količina:";
            xrTableCell15.Weight = 0.46419000274444828D;
            // 
            // xrTableCell39
            // 
            xrTableCell39.CanShrink = true;
            xrTableCell39.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Concat(Iif([GoodsDeclaration].[NumberOfPackages] <> 0, 'Pakiranja: ' + [GoodsDeclaration].[NumberOfPackages], ''),\r\nIif([GoodsDeclaration].[NumberOfPackages] <> 0 AND ([GoodsDeclaration].[NetMass] <> 0 OR [GoodsDeclaration].[GrossMass] <> 0), '; ', ''),\r\nIif([GoodsDeclaration].[NetMass] <> 0.00m , 'Neto: ', ''), [GoodsDeclaration].[NetMass],\r\nIif([GoodsDeclaration].[NetMass] <> 0.00m AND [GoodsDeclaration].[GrossMass] <> 0.00m, '; ', ''),\r\nIif([GoodsDeclaration].[GrossMass] <> 0.00m, 'Bruto: ', ''), [GoodsDeclaration].[GrossMass])\r\n") });
            xrTableCell39.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell39.Multiline = true;
            xrTableCell39.Name = "xrTableCell39";
            xrTableCell39.StylePriority.UseFont = false;
            xrTableCell39.Text = "xrTableCell39";
            xrTableCell39.TextFormatString = "{0:N0}";
            xrTableCell39.Weight = 1.400400506455902D;
            // 
            // xrTableRow21
            // 
            xrTableRow21.Cells.AddRange(new XRTableCell[] { xrTableCell43, xrTableCell48 });
            xrTableRow21.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[GoodsDeclaration].[GoodsValue] != 0.00m") });
            xrTableRow21.Name = "xrTableRow21";
            xrTableRow21.Weight = 0.9199999999999999D;
            // 
            // xrTableCell43
            // 
            xrTableCell43.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell43.Multiline = true;
            xrTableCell43.Name = "xrTableCell43";
            xrTableCell43.StylePriority.UseFont = false;
            xrTableCell43.Text = "Vrijednost:";
            xrTableCell43.Weight = 0.46419015390944945D;
            // 
            // xrTableCell48
            // 
            xrTableCell48.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0:N2} {1}',[GoodsDeclaration].[GoodsValue],[GoodsDeclaration].[GoodsValueCurrency].[a3Code])") });
            xrTableCell48.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell48.Multiline = true;
            xrTableCell48.Name = "xrTableCell48";
            xrTableCell48.StylePriority.UseFont = false;
            xrTableCell48.Text = "xrTableCell48";
            xrTableCell48.Weight = 1.400400355290901D;
            // 
            // xrTableRow16
            // 
            xrTableRow16.Cells.AddRange(new XRTableCell[] { xrTableCell42, xrTableCell51 });
            xrTableRow16.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[GoodsDeclaration].[DutyAmount] <> 0.00m OR [GoodsDeclaration].[ExciseAmount] <> 0.00m OR [GoodsDeclaration].[VATAmount] <>0.00m\n") });
            xrTableRow16.Name = "xrTableRow16";
            xrTableRow16.Weight = 0.9199999999999999D;
            // 
            // xrTableCell42
            // 
            xrTableCell42.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell42.Multiline = true;
            xrTableCell42.Name = "xrTableCell42";
            xrTableCell42.StylePriority.UseFont = false;
            xrTableCell42.Text = "Davanja:";
            xrTableCell42.Weight = 0.46419000274444828D;
            // 
            // xrTableCell51
            // 
            xrTableCell51.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Iif([GoodsDeclaration].[DutyAmount] <> 0.00m ,'CU: ' + [GoodsDeclaration].[DutyAmount],'')+\r\nIif(([GoodsDeclaration].[DutyAmount] <> 0.00m AND [GoodsDeclaration].[ExciseAmount] <> 0.00m), '; ', '')+\r\nIif([GoodsDeclaration].[ExciseAmount] <> 0.00m, 'PO: ' + [GoodsDeclaration].[ExciseAmount],'') +\r\nIif(([GoodsDeclaration].[ExciseAmount] <> 0.00m AND [GoodsDeclaration].[VATAmount] <>0.00m), '; ', '')+\r\nIif([GoodsDeclaration].[VATAmount] <> 0.00m, 'PDV: ' + [GoodsDeclaration].[VATAmount],'') ") });
            xrTableCell51.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell51.Multiline = true;
            xrTableCell51.Name = "xrTableCell51";
            xrTableCell51.StylePriority.UseFont = false;
            xrTableCell51.Text = "xrTableCell51";
            xrTableCell51.Weight = 1.400400506455902D;
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 33F;
            TopMargin.Name = "TopMargin";
            TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TopMargin.StylePriority.UseBackColor = false;
            TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 33F;
            BottomMargin.Name = "BottomMargin";
            BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // GroupFooter1
            // 
            GroupFooter1.Controls.AddRange(new XRControl[] { xrLabel8, xrBarCode1, xrTable3, xrTable1, xrBarCode2, xrLabel5, xrLine5, xrLine4, xrLabel4, xrLabel3, xrLabel2, xrLabel1, xrLine3, summariesTable });
            GroupFooter1.GroupUnion = DevExpress.XtraReports.UI.GroupFooterUnion.WithLastDetail;
            GroupFooter1.HeightF = 475.1692F;
            GroupFooter1.KeepTogether = true;
            GroupFooter1.Name = "GroupFooter1";
            GroupFooter1.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBandExceptLastEntry;
            GroupFooter1.StyleName = "baseControlStyle";
            // 
            // xrLabel8
            // 
            xrLabel8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([Note])\n") });
            xrLabel8.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(10.00099F, 110.0415F);
            xrLabel8.Multiline = true;
            xrLabel8.Name = "xrLabel8";
            xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel8.SizeF = new System.Drawing.SizeF(93.71084F, 23F);
            xrLabel8.StylePriority.UseFont = false;
            xrLabel8.Text = "Napomena:";
            // 
            // xrTable3
            // 
            xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(10.00093F, 16.11093F);
            xrTable3.Name = "xrTable3";
            xrTable3.Rows.AddRange(new XRTableRow[] { xrTableRow17, xrTableRow18, xrTableRow19, xrTableRow20 });
            xrTable3.SizeF = new System.Drawing.SizeF(303.5405F, 92F);
            // 
            // xrTableRow17
            // 
            xrTableRow17.Cells.AddRange(new XRTableCell[] { xrTableCell35, xrTableCell36 });
            xrTableRow17.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([ZKI])") });
            xrTableRow17.Name = "xrTableRow17";
            xrTableRow17.Weight = 0.92D;
            // 
            // xrTableCell35
            // 
            xrTableCell35.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell35.Multiline = true;
            xrTableCell35.Name = "xrTableCell35";
            xrTableCell35.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell35.StylePriority.UseFont = false;
            xrTableCell35.StylePriority.UsePadding = false;
            xrTableCell35.StylePriority.UseTextAlignment = false;
            xrTableCell35.Text = "ZKI:";
            xrTableCell35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell35.Weight = 0.23383425532635504D;
            // 
            // xrTableCell36
            // 
            xrTableCell36.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ZKI]") });
            xrTableCell36.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell36.Name = "xrTableCell36";
            xrTableCell36.StylePriority.UseFont = false;
            xrTableCell36.Weight = 1.630756253873995D;
            // 
            // xrTableRow18
            // 
            xrTableRow18.Cells.AddRange(new XRTableCell[] { xrTableCell37, xrTableCell38 });
            xrTableRow18.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([JIR])\n") });
            xrTableRow18.Name = "xrTableRow18";
            xrTableRow18.Weight = 0.9199999999999999D;
            // 
            // xrTableCell37
            // 
            xrTableCell37.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell37.Name = "xrTableCell37";
            xrTableCell37.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell37.StylePriority.UseFont = false;
            xrTableCell37.StylePriority.UsePadding = false;
            xrTableCell37.StylePriority.UseTextAlignment = false;
            xrTableCell37.Text = "JIR:";
            xrTableCell37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell37.Weight = 0.23383399756393072D;
            // 
            // xrTableCell38
            // 
            xrTableCell38.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[JIR]") });
            xrTableCell38.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell38.Name = "xrTableCell38";
            xrTableCell38.StylePriority.UseFont = false;
            xrTableCell38.Weight = 1.6307565116364195D;
            // 
            // xrTableRow19
            // 
            xrTableRow19.Cells.AddRange(new XRTableCell[] { xrTableCell44, xrTableCell45 });
            xrTableRow19.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty( FormatString('{0}{1}',[Payment].[CreditorModel],[Payment].[CreditorReference]))") });
            xrTableRow19.Name = "xrTableRow19";
            xrTableRow19.Weight = 0.9199999999999999D;
            // 
            // xrTableCell44
            // 
            xrTableCell44.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell44.Multiline = true;
            xrTableCell44.Name = "xrTableCell44";
            xrTableCell44.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell44.StylePriority.UseFont = false;
            xrTableCell44.StylePriority.UsePadding = false;
            xrTableCell44.StylePriority.UseTextAlignment = false;
            xrTableCell44.Text = "Model i poziv na broj:";
            xrTableCell44.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell44.Weight = 0.98192791880336774D;
            // 
            // xrTableCell45
            // 
            xrTableCell45.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}',[Payment].[CreditorModel],[Payment].[CreditorReference])") });
            xrTableCell45.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell45.Multiline = true;
            xrTableCell45.Name = "xrTableCell45";
            xrTableCell45.StylePriority.UseFont = false;
            xrTableCell45.Text = "xrTableCell45";
            xrTableCell45.Weight = 0.88266259039698256D;
            // 
            // xrTableRow20
            // 
            xrTableRow20.Cells.AddRange(new XRTableCell[] { xrTableCell46, xrTableCell47 });
            xrTableRow20.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not IsNullOrEmpty([Payment].[IBAN])") });
            xrTableRow20.Name = "xrTableRow20";
            xrTableRow20.Weight = 0.9199999999999999D;
            // 
            // xrTableCell46
            // 
            xrTableCell46.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrTableCell46.Multiline = true;
            xrTableCell46.Name = "xrTableCell46";
            xrTableCell46.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 10, 0, 0, 100F);
            xrTableCell46.StylePriority.UseFont = false;
            xrTableCell46.StylePriority.UsePadding = false;
            xrTableCell46.StylePriority.UseTextAlignment = false;
            xrTableCell46.Text = "IBAN:";
            xrTableCell46.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            xrTableCell46.Weight = 0.30365977366518561D;
            // 
            // xrTableCell47
            // 
            xrTableCell47.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Payment].[IBAN]") });
            xrTableCell47.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrTableCell47.Multiline = true;
            xrTableCell47.Name = "xrTableCell47";
            xrTableCell47.StylePriority.UseFont = false;
            xrTableCell47.Text = "xrTableCell47";
            xrTableCell47.Weight = 1.5609307355351647D;
            // 
            // xrBarCode2
            // 
            xrBarCode2.AutoModule = true;
            xrBarCode2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Payment].[PDF417BarcodeTxt]"), new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", " Not IsNullOrEmpty([Payment].[PDF417BarcodeTxt])") });
            xrBarCode2.LocationFloat = new DevExpress.Utils.PointFloat(454.9019F, 156.0415F);
            xrBarCode2.Module = 1F;
            xrBarCode2.Name = "xrBarCode2";
            xrBarCode2.Padding = new DevExpress.XtraPrinting.PaddingInfo(10, 10, 0, 0, 100F);
            xrBarCode2.ShowText = false;
            xrBarCode2.SizeF = new System.Drawing.SizeF(243.4804F, 68.99998F);
            pDF417Generator3.Columns = 9;
            pDF417Generator3.CompactionMode = DevExpress.XtraPrinting.BarCode.PDF417CompactionMode.Binary;
            pDF417Generator3.ErrorCorrectionLevel = DevExpress.XtraPrinting.BarCode.ErrorCorrectionLevel.Level4;
            pDF417Generator3.Rows = 18;
            xrBarCode2.Symbology = pDF417Generator3;
            // 
            // xrLabel5
            // 
            xrLabel5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not [Type].[DoNotPrintTookOver]") });
            xrLabel5.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(35.26294F, 354.1915F);
            xrLabel5.Multiline = true;
            xrLabel5.Name = "xrLabel5";
            xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel5.SizeF = new System.Drawing.SizeF(264.7795F, 23.00002F);
            xrLabel5.StylePriority.UseFont = false;
            xrLabel5.StylePriority.UseTextAlignment = false;
            xrLabel5.Text = "Račun preuzeo";
            xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLine5
            // 
            xrLine5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "Not [Type].[DoNotPrintTookOver]\n") });
            xrLine5.LocationFloat = new DevExpress.Utils.PointFloat(35.26294F, 463.8214F);
            xrLine5.Name = "xrLine5";
            xrLine5.SizeF = new System.Drawing.SizeF(264.7795F, 2.451019F);
            // 
            // xrLine4
            // 
            xrLine4.LocationFloat = new DevExpress.Utils.PointFloat(438.0673F, 463.8214F);
            xrLine4.Name = "xrLine4";
            xrLine4.SizeF = new System.Drawing.SizeF(264.6595F, 2.451019F);
            // 
            // xrLabel4
            // 
            xrLabel4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "'('+[FiscalOperatorCode]+')'") });
            xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(438.0673F, 400.1915F);
            xrLabel4.Multiline = true;
            xrLabel4.Name = "xrLabel4";
            xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel4.SizeF = new System.Drawing.SizeF(264.6604F, 23.00002F);
            xrLabel4.StylePriority.UseTextAlignment = false;
            xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel3
            // 
            xrLabel3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Note]") });
            xrLabel3.Font = new System.Drawing.Font("Segoe UI", 9F);
            xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(103.7118F, 110.0415F);
            xrLabel3.Multiline = true;
            xrLabel3.Name = "xrLabel3";
            xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel3.SizeF = new System.Drawing.SizeF(599.0149F, 23F);
            xrLabel3.StylePriority.UseFont = false;
            xrLabel3.Text = "xrLabel3";
            // 
            // xrLabel2
            // 
            xrLabel2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Employee].[DisplayName]") });
            xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(438.0672F, 377.1915F);
            xrLabel2.Multiline = true;
            xrLabel2.Name = "xrLabel2";
            xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel2.SizeF = new System.Drawing.SizeF(264.6605F, 23F);
            xrLabel2.StylePriority.UseTextAlignment = false;
            xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLabel1
            // 
            xrLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(438.0673F, 354.1915F);
            xrLabel1.Multiline = true;
            xrLabel1.Name = "xrLabel1";
            xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel1.SizeF = new System.Drawing.SizeF(264.6605F, 23F);
            xrLabel1.StylePriority.UseFont = false;
            xrLabel1.StylePriority.UseTextAlignment = false;
            xrLabel1.Text = "Račun ispostavio";
            xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrLine3
            // 
            xrLine3.ForeColor = System.Drawing.Color.Gray;
            xrLine3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            xrLine3.LocationFloat = new DevExpress.Utils.PointFloat(10.00027F, 0F);
            xrLine3.Name = "xrLine3";
            xrLine3.SizeF = new System.Drawing.SizeF(692.7275F, 10F);
            xrLine3.StylePriority.UseForeColor = false;
            // 
            // summariesTable
            // 
            summariesTable.ForeColor = System.Drawing.Color.Black;
            summariesTable.LocationFloat = new DevExpress.Utils.PointFloat(363.5119F, 9.999974F);
            summariesTable.Name = "summariesTable";
            summariesTable.Rows.AddRange(new XRTableRow[] { xrTableRow27, totalRow, xrTableRow3, xrTableRow4 });
            summariesTable.SizeF = new System.Drawing.SizeF(339.216F, 92F);
            summariesTable.StylePriority.UseForeColor = false;
            // 
            // xrTableRow27
            // 
            xrTableRow27.Cells.AddRange(new XRTableCell[] { xrTableCell49, xrTableCell57 });
            xrTableRow27.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "FormatString('--{0:#.##}--',[ChargeAmount]) <>'----'\n") });
            xrTableRow27.Name = "xrTableRow27";
            xrTableRow27.Weight = 1.1652037660421195D;
            // 
            // xrTableCell49
            // 
            xrTableCell49.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell49.Multiline = true;
            xrTableCell49.Name = "xrTableCell49";
            xrTableCell49.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell49.StylePriority.UseFont = false;
            xrTableCell49.StylePriority.UsePadding = false;
            xrTableCell49.StylePriority.UseTextAlignment = false;
            xrTableCell49.Text = "Troškovi:";
            xrTableCell49.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell49.Weight = 1.4396820135932977D;
            // 
            // xrTableCell57
            // 
            xrTableCell57.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChargeAmount]") });
            xrTableCell57.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell57.Multiline = true;
            xrTableCell57.Name = "xrTableCell57";
            xrTableCell57.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell57.StylePriority.UseFont = false;
            xrTableCell57.StylePriority.UsePadding = false;
            xrTableCell57.StylePriority.UseTextAlignment = false;
            xrTableCell57.Text = "0,00 EUR";
            xrTableCell57.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell57.TextFormatString = "{0:#0.00;-#0.00;#}";
            xrTableCell57.Weight = 0.8742891107250443D;
            // 
            // totalRow
            // 
            totalRow.Cells.AddRange(new XRTableCell[] { totalCaption, total });
            totalRow.Name = "totalRow";
            totalRow.Weight = 1.1652037660421195D;
            // 
            // totalCaption
            // 
            totalCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            totalCaption.Name = "totalCaption";
            totalCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            totalCaption.StylePriority.UseFont = false;
            totalCaption.StylePriority.UsePadding = false;
            totalCaption.StylePriority.UseTextAlignment = false;
            totalCaption.Text = "Ukupno:";
            totalCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            totalCaption.Weight = 1.4396820135932977D;
            // 
            // total
            // 
            total.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaxExclusiveAmount]") });
            total.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            total.Name = "total";
            total.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            total.StylePriority.UseFont = false;
            total.StylePriority.UsePadding = false;
            total.StylePriority.UseTextAlignment = false;
            total.Text = "0,00 EUR";
            total.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            total.TextFormatString = "{0:#0.00;-#0.00;#}";
            total.Weight = 0.8742891107250443D;
            // 
            // xrTableRow3
            // 
            xrTableRow3.Cells.AddRange(new XRTableCell[] { xrTableCell7, xrTableCell8 });
            xrTableRow3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "FormatString('--{0:#.##}--',[TaxBase25]) <>'----'") });
            xrTableRow3.Name = "xrTableRow3";
            xrTableRow3.Weight = 1.1652037660421193D;
            // 
            // xrTableCell7
            // 
            xrTableCell7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "Trim(FormatString('PDV 25% (osnovica {0:N2}): ',[TaxBase25]))\n") });
            xrTableCell7.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell7.Multiline = true;
            xrTableCell7.Name = "xrTableCell7";
            xrTableCell7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell7.StylePriority.UseFont = false;
            xrTableCell7.StylePriority.UsePadding = false;
            xrTableCell7.StylePriority.UseTextAlignment = false;
            xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell7.Weight = 1.4396815112598005D;
            // 
            // xrTableCell8
            // 
            xrTableCell8.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaxAmount25]") });
            xrTableCell8.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell8.Multiline = true;
            xrTableCell8.Name = "xrTableCell8";
            xrTableCell8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell8.StylePriority.UseFont = false;
            xrTableCell8.StylePriority.UsePadding = false;
            xrTableCell8.StylePriority.UseTextAlignment = false;
            xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell8.TextFormatString = "{0:#0.00;-#0.00;#}";
            xrTableCell8.Weight = 0.8742896130585415D;
            // 
            // xrTableRow4
            // 
            xrTableRow4.Cells.AddRange(new XRTableCell[] { xrTableCell9, xrTableCell10 });
            xrTableRow4.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Visible", "[TaxInclusiveAmount] != 0m") });
            xrTableRow4.Name = "xrTableRow4";
            xrTableRow4.Weight = 1.1652036694138694D;
            // 
            // xrTableCell9
            // 
            xrTableCell9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell9.Multiline = true;
            xrTableCell9.Name = "xrTableCell9";
            xrTableCell9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell9.StylePriority.UseFont = false;
            xrTableCell9.StylePriority.UsePadding = false;
            xrTableCell9.StylePriority.UseTextAlignment = false;
            xrTableCell9.Text = "Ukupno s porezom:";
            xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell9.Weight = 1.439682906630626D;
            // 
            // xrTableCell10
            // 
            xrTableCell10.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaxInclusiveAmount]") });
            xrTableCell10.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrTableCell10.Multiline = true;
            xrTableCell10.Name = "xrTableCell10";
            xrTableCell10.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 5, 100F);
            xrTableCell10.StylePriority.UseFont = false;
            xrTableCell10.StylePriority.UsePadding = false;
            xrTableCell10.StylePriority.UseTextAlignment = false;
            xrTableCell10.Text = "xrTableCell10";
            xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell10.TextFormatString = "{0:#0.00;-#0.00;#}";
            xrTableCell10.Weight = 0.8742882176877159D;
            // 
            // baseControlStyle
            // 
            baseControlStyle.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            baseControlStyle.Name = "baseControlStyle";
            baseControlStyle.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            // 
            // collectionDataSource2
            // 
            collectionDataSource2.Name = "collectionDataSource2";
            collectionDataSource2.ObjectTypeName = null;
            collectionDataSource2.TopReturnedRecords = 0;
            // 
            // DetailReport1
            // 
            DetailReport1.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail2, GroupHeader1 });
            DetailReport1.DataMember = "InvoiceLine";
            DetailReport1.DataSource = collectionDataSource1;
            DetailReport1.Level = 0;
            DetailReport1.Name = "DetailReport1";
            // 
            // Detail2
            // 
            Detail2.Controls.AddRange(new XRControl[] { detailTable });
            Detail2.HeightF = 23.63729F;
            Detail2.Name = "Detail2";
            Detail2.SortFields.AddRange(new DevExpress.XtraReports.UI.GroupField[] { new DevExpress.XtraReports.UI.GroupField("Nr", DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending) });
            // 
            // detailTable
            // 
            detailTable.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            detailTable.LocationFloat = new DevExpress.Utils.PointFloat(10.00094F, 0F);
            detailTable.Name = "detailTable";
            detailTable.Rows.AddRange(new XRTableRow[] { detailTableRow1 });
            detailTable.SizeF = new System.Drawing.SizeF(716.9991F, 23F);
            detailTable.StylePriority.UseFont = false;
            // 
            // detailTableRow1
            // 
            detailTableRow1.Cells.AddRange(new XRTableCell[] { quantity, productName, xrTableCell2, xrTableCell14, unitPrice, lineTotal });
            detailTableRow1.Name = "detailTableRow1";
            detailTableRow1.Weight = 10.58D;
            // 
            // quantity
            // 
            quantity.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Nr]") });
            quantity.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            quantity.Name = "quantity";
            quantity.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
            quantity.RowSpan = 2;
            quantity.StylePriority.UseFont = false;
            quantity.StylePriority.UsePadding = false;
            quantity.StylePriority.UseTextAlignment = false;
            quantity.Text = "1";
            quantity.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            quantity.Weight = 0.13657131572585741D;
            // 
            // productName
            // 
            productName.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Name]") });
            productName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            productName.Name = "productName";
            productName.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 5, 0, 100F);
            productName.StylePriority.UseFont = false;
            productName.StylePriority.UsePadding = false;
            productName.Text = "ProductName";
            productName.Weight = 2.0992379126279475D;
            // 
            // xrTableCell2
            // 
            xrTableCell2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Price]") });
            xrTableCell2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            xrTableCell2.Multiline = true;
            xrTableCell2.Name = "xrTableCell2";
            xrTableCell2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 5, 0, 100F);
            xrTableCell2.StylePriority.UseFont = false;
            xrTableCell2.StylePriority.UsePadding = false;
            xrTableCell2.StylePriority.UseTextAlignment = false;
            xrTableCell2.Text = "0,00 EUR";
            xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell2.TextFormatString = "{0:#0.00;-#0.00;#}";
            xrTableCell2.Weight = 0.56031192928756129D;
            // 
            // xrTableCell14
            // 
            xrTableCell14.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoicedQuantity]") });
            xrTableCell14.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            xrTableCell14.Multiline = true;
            xrTableCell14.Name = "xrTableCell14";
            xrTableCell14.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 5, 0, 100F);
            xrTableCell14.StylePriority.UseFont = false;
            xrTableCell14.StylePriority.UsePadding = false;
            xrTableCell14.StylePriority.UseTextAlignment = false;
            xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell14.TextFormatString = "{0:#.##}";
            xrTableCell14.Weight = 0.60854247991659573D;
            // 
            // unitPrice
            // 
            unitPrice.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LineExtensionAmount]") });
            unitPrice.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            unitPrice.Name = "unitPrice";
            unitPrice.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
            unitPrice.RowSpan = 2;
            unitPrice.StylePriority.UseFont = false;
            unitPrice.StylePriority.UsePadding = false;
            unitPrice.StylePriority.UseTextAlignment = false;
            unitPrice.Text = "1";
            unitPrice.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            unitPrice.TextFormatString = "{0:#0.00;-#0.00;#}";
            unitPrice.Weight = 0.7098147468805618D;
            // 
            // lineTotal
            // 
            lineTotal.CanGrow = false;
            lineTotal.CanShrink = true;
            lineTotal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TaxTariff].[ExemptionMark]") });
            lineTotal.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lineTotal.Name = "lineTotal";
            lineTotal.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
            lineTotal.RowSpan = 2;
            lineTotal.StylePriority.UseFont = false;
            lineTotal.StylePriority.UseForeColor = false;
            lineTotal.StylePriority.UsePadding = false;
            lineTotal.StylePriority.UseTextAlignment = false;
            lineTotal.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            lineTotal.Weight = 0.14417207482707975D;
            lineTotal.WordWrap = false;
            // 
            // GroupHeader1
            // 
            GroupHeader1.Controls.AddRange(new XRControl[] { xrLine2, headerTable });
            GroupHeader1.HeightF = 40.50007F;
            GroupHeader1.Name = "GroupHeader1";
            // 
            // xrLine2
            // 
            xrLine2.ForeColor = System.Drawing.Color.Gray;
            xrLine2.LineStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            xrLine2.LocationFloat = new DevExpress.Utils.PointFloat(10.00004F, 25F);
            xrLine2.Name = "xrLine2";
            xrLine2.SizeF = new System.Drawing.SizeF(692.7267F, 10F);
            xrLine2.StylePriority.UseForeColor = false;
            // 
            // headerTable
            // 
            headerTable.LocationFloat = new DevExpress.Utils.PointFloat(30.08682F, 0F);
            headerTable.Name = "headerTable";
            headerTable.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 5, 0, 100F);
            headerTable.Rows.AddRange(new XRTableRow[] { headerTableRow });
            headerTable.SizeF = new System.Drawing.SizeF(672.641F, 25F);
            headerTable.StylePriority.UsePadding = false;
            // 
            // headerTableRow
            // 
            headerTableRow.Cells.AddRange(new XRTableCell[] { productNameCaption, unitPriceCaption, xrTableCell1, lineTotalCaption });
            headerTableRow.Name = "headerTableRow";
            headerTableRow.Weight = 11.5D;
            // 
            // productNameCaption
            // 
            productNameCaption.Name = "productNameCaption";
            productNameCaption.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 0, 5, 0, 100F);
            productNameCaption.StylePriority.UsePadding = false;
            productNameCaption.Text = "Opis";
            productNameCaption.Weight = 1.443692042925632D;
            // 
            // unitPriceCaption
            // 
            unitPriceCaption.Name = "unitPriceCaption";
            unitPriceCaption.StylePriority.UseTextAlignment = false;
            unitPriceCaption.Text = "Cijena";
            unitPriceCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            unitPriceCaption.Weight = 0.38219493797125925D;
            // 
            // xrTableCell1
            // 
            xrTableCell1.Multiline = true;
            xrTableCell1.Name = "xrTableCell1";
            xrTableCell1.StylePriority.UseTextAlignment = false;
            xrTableCell1.Text = "Količina";
            xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            xrTableCell1.Weight = 0.41509327035609533D;
            // 
            // lineTotalCaption
            // 
            lineTotalCaption.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "FormatString('{0} {1}', 'Iznos',[Invoice].[DocumentCurrency].[a3Code])") });
            lineTotalCaption.Name = "lineTotalCaption";
            lineTotalCaption.StylePriority.UseTextAlignment = false;
            lineTotalCaption.Text = "Iznos";
            lineTotalCaption.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            lineTotalCaption.Weight = 0.48417581582074676D;
            // 
            // TaxBase25
            // 
            TaxBase25.Expression = "[InvoiceLine][[TaxPercent]=25.00m].Sum([LineExtensionAmount])";
            TaxBase25.FieldType = DevExpress.XtraReports.UI.FieldType.Decimal;
            TaxBase25.Name = "TaxBase25";
            //
            // TaxAmount25
            //
            TaxAmount25.Expression = "[InvoiceLine][[TaxPercent]=25.00m].Sum([TaxAmount])\n";
            TaxAmount25.FieldType = DevExpress.XtraReports.UI.FieldType.Decimal;
            TaxAmount25.Name = "TaxAmount25";
            // 
            // TaxBase25_V1
            //
            TaxBase25_V1.Expression = "[][[InvoiceLine].[TaxPercent]=25.00m].Sum([InvoiceLine].[LineExtensionAmount])\n";
            TaxBase25_V1.FieldType = DevExpress.XtraReports.UI.FieldType.Decimal;
            TaxBase25_V1.Name = "TaxBase25_V1";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new XRControl[] { xrLabel7 });
            PageFooter.HeightF = 29.00213F;
            PageFooter.Name = "PageFooter";
            // 
            // xrLabel7
            // 
            xrLabel7.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[FooterTxt]") });
            xrLabel7.Font = new System.Drawing.Font("Segoe UI", 8F);
            xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(10.00099F, 6.002127F);
            xrLabel7.Multiline = true;
            xrLabel7.Name = "xrLabel7";
            xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel7.SizeF = new System.Drawing.SizeF(692.7269F, 23F);
            xrLabel7.StylePriority.UseFont = false;
            xrLabel7.Text = "xrLabel7";
            // 
            // collectionDataSource1
            // 
            collectionDataSource1.Name = "collectionDataSource1";
            collectionDataSource1.ObjectTypeName = "lit.Module.BusinessObjects.Sales.Invoice";
            collectionDataSource1.TopReturnedRecords = 1;
            // 
            // objectDataSource1
            // 
            objectDataSource1.DataSource = typeof(BusinessObjects.Sales.Invoice);
            objectDataSource1.Name = "objectDataSource1";
            // 
            // InvoiceR1
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, GroupFooter1, DetailReport1, PageFooter });
            CalculatedFields.AddRange(new DevExpress.XtraReports.UI.CalculatedField[] { TaxBase25, TaxAmount25, TaxBase25_V1 });
            ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { objectDataSource1, collectionDataSource1, collectionDataSource2 });
            DataSource = collectionDataSource1;
            Font = new System.Drawing.Font("Arial", 9.75F);
            Margins = new Margins(50, 50, 33, 33);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            StyleSheet.AddRange(new XRControlStyle[] { baseControlStyle });
            Version = "22.1";
            BeforePrint += InvoiceR1_BeforePrint;
            ((System.ComponentModel.ISupportInitialize)(xrTable4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(vendorTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(customerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(invoiceNumberTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(summariesTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(collectionDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(detailTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(headerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(collectionDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(objectDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}

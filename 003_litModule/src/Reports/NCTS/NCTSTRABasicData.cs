/*
 * Lays out a printable A4 summary of a transit declaration, one NCTSTRAHeader row at a time, as
 * caption/value pairs. InitializeComponent builds the bands and labels; most values come from
 * expression bindings on the row. Fields that gather several child records are filled by
 * BeforePrint handlers. Each handler reads the current row and walks its Consignment, then the
 * HouseConsignment list and their ConsignmentItem lists. It formats each record as a parenthesised
 * tuple and joins them with single spaces into its label's Text. The handlers share no state apart
 * from the labels they write.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;


namespace lit.Module.Reports.NCTS
{
    public partial class NCTSTRABasicData : DevExpress.XtraReports.UI.XtraReport
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.DataAccess.ObjectBinding.ObjectDataSource objectDataSource1;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource1;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource2;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource3;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource4;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource5;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource6;
        private DevExpress.Persistent.Base.ReportsV2.ViewDataSource viewDataSource1;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource7;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource8;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource9;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource10;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource11;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource12;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource13;
        private DevExpress.Persistent.Base.ReportsV2.CollectionDataSource collectionDataSource14;
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.XRPageInfo pageInfo1;

        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel label1;

        /// <summary>
        /// The VerticalHeader band holds the bold captions and the VerticalDetail band holds the
        /// matching values; a caption and its value sit at the same Y offset, so moving one row
        /// means moving both.
        /// </summary>
        private DevExpress.XtraReports.UI.VerticalHeaderBand VerticalHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel13;
        private DevExpress.XtraReports.UI.XRLabel xrLabel16;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel19;
        private DevExpress.XtraReports.UI.VerticalDetailBand VerticalDetail;
        private DevExpress.XtraReports.UI.XRControlStyle Title;
        private DevExpress.XtraReports.UI.XRControlStyle PageInfo;
        private DevExpress.XtraReports.UI.XRControlStyle DetailData1Vertical;
        private DevExpress.XtraReports.UI.XRControlStyle DetailData1VerticalFirstRow;
        private DevExpress.XtraReports.UI.XRControlStyle DetailData1VerticalRow_Even;
        private DevExpress.XtraReports.UI.XRControlStyle DetailData1VerticalLastRow_Even;
        private DevExpress.XtraReports.UI.XRControlStyle HeaderData1Vertical;
        private DevExpress.XtraReports.UI.XRControlStyle HeaderData1VerticalFirstRow;
        private DevExpress.XtraReports.UI.XRControlStyle HeaderData1VerticalRow_Even;
        private DevExpress.XtraReports.UI.XRControlStyle HeaderData1VerticalLastRow_Even;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.XRLabel xrLabelCountryOfRoutingOfConsignmentVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel26;
        private DevExpress.XtraReports.UI.XRLabel xrLabel32;
        private DevExpress.XtraReports.UI.XRLabel xrLabel34;
        private DevExpress.XtraReports.UI.XRLabel xrLabel35;
        private DevExpress.XtraReports.UI.XRLabel xrLabel36;
        private DevExpress.XtraReports.UI.XRLabel xrLabel37;
        private DevExpress.XtraReports.UI.XRLabel xrLabel38;
        private DevExpress.XtraReports.UI.XRBarCode xrBarCode1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel9;
        private DevExpress.XtraReports.UI.XRLabel xrLabel40;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.XRLabel xrLabel24;
        private DevExpress.XtraReports.UI.XRLabel xrLabel41;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPackagesVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel44;
        private DevExpress.XtraReports.UI.XRLabel xrLabelPreviousDocumentVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel8;
        private DevExpress.XtraReports.UI.XRLabel xrLabel14;
        private DevExpress.XtraReports.UI.XRLabel xrLabel20;
        private DevExpress.XtraReports.UI.XRLabel xrLabel23;
        private DevExpress.XtraReports.UI.XRLabel xrLabel25;
        private DevExpress.XtraReports.UI.XRLabel xrLabel31;
        private DevExpress.XtraReports.UI.XRLabel xrLabel33;
        private DevExpress.XtraReports.UI.XRLabel xrLabel29;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private DevExpress.XtraReports.UI.XRLabel xrLabel21;
        private DevExpress.XtraReports.UI.XRLabel xrLabel11;
        private DevExpress.XtraReports.UI.XRLabel xrNumOfItemsVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel12;
        private DevExpress.XtraReports.UI.XRLabel xrLabelDepartureTransportMeansVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabelActiveBorderTransportMeansVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel28;
        private DevExpress.XtraReports.UI.XRLabel xrInlanfModeOfTranportVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel27;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel30;
        private DevExpress.XtraReports.UI.XRLabel xrLabel22;
        private DevExpress.XtraReports.UI.XRLabel xrLabel39;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTransportDocumentVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel42;
        private DevExpress.XtraReports.UI.XRCheckBox xrCheckBox1;
        private DevExpress.XtraReports.UI.XRLabel xrLabelTransportEquipmentVal;
        private DevExpress.XtraReports.UI.XRLabel xrLabel43;
        private DevExpress.XtraReports.UI.XRLabel xrTotGdsValVal;

        /// <summary>
        /// Every BeforePrint handler below only runs because InitializeComponent attaches it to its
        /// label, so the constructor must keep that call.
        /// </summary>
        public NCTSTRABasicData()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Fills xrLabel9, the label this handler is attached to, with supporting documents as
        /// "(type code / reference)". A missing type or reference prints as empty, so a document
        /// with no type and reference " 12 " becomes "( / 12)".
        /// </summary>
        private void xrLabelSupportingDocumentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            // The `as` cast yields null for a row of any other type, and the `?.` check then
            // returns without setting the text.
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Documents are gathered from three levels in a fixed order: the consignment itself,
            // each house consignment, then each consignment item inside those house consignments.
            foreach (var item in currentRow.Consignment.SupportingDocument)
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(t => t.SupportingDocument))
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).SelectMany(t => t.SupportingDocument))
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            // Distinct removes repeated tuples while keeping first-seen order, so a document
            // listed on both the consignment and an item appears once.
            xrLabel9.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary>
        /// Lists every packaging line of every consignment item as "(package type / count /
        /// shipping marks)". Only item-level packaging is read. Unlike the document lists, the
        /// result is not deduplicated, so two identical packaging lines both print.
        /// </summary>
        private void xrLabelPackagesVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1} / {2})";
            var packaging = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).SelectMany(t => t.Packaging))
                packaging.Add(string.Format(
                    formatString,
                    item.TypeOfPackages?.Code != null ? item.TypeOfPackages?.Code : "",
                    item.NumberOfPackages,
                    item.ShippingMarks?.Trim() != null ? item.ShippingMarks?.Trim() : ""));

            xrLabelPackagesVal.Text = string.Join(" ", packaging);
        }

        /// <summary>
        /// Same three-level walk and duplicate removal as the supporting documents, applied to
        /// previous documents and written to xrLabelPreviousDocumentVal.
        /// </summary>
        private void xrLabelPreviousDocumentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            foreach (var item in currentRow.Consignment.PreviousDocument)
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(t => t.PreviousDocument))
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).SelectMany(t => t.PreviousDocument))
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            xrLabelPreviousDocumentVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary>
        /// Prints the routing countries as two-letter codes in parentheses, one per entry.
        /// </summary>
        private void xrLabelCountryOfRoutingOfConsignmentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Entries are sorted by Seq rather than taken in stored order, and repeats are kept.
            // Seq values 2 and 1 for codes B and A print as "(A) (B)".
            foreach (var item in currentRow.Consignment.CountryOfRoutingOfConsignment.OrderBy(x => x.Seq))
                docs.Add(string.Format(
                    formatString,
                    item.Country?.a2Code != null ? item.Country?.a2Code : ""));

            xrLabelCountryOfRoutingOfConsignmentVal.Text = string.Join(" ", docs);
        }

        /// <summary>
        /// Reads only the consignment-level active border transport means, formatted as "(code /
        /// identification number)" with duplicates removed.
        /// </summary>
        private void xrLabelActiveBorderTransportMeansVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            foreach (var item in currentRow.Consignment.ActiveBorderTransportMeans)
                docs.Add(string.Format(
                    formatString,
                    item.Code?.Code != null ? item.Code?.Code : "",
                    item.IdentificationNumber?.Trim() != null ? item.IdentificationNumber?.Trim() : ""));

            xrLabelActiveBorderTransportMeansVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary>
        /// Shows how many consignment items the declaration has in total.
        /// </summary>
        private void xrNumOfItemsVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "{0}";
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Items are counted across all house consignments. Two house consignments holding 3
            // and 1 items give "4". Items of an empty HouseConsignment list count as zero.
            var val = currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).Count();

            xrNumOfItemsVal.Text = string.Format(
                    formatString,
                    val);
        }

        /// <summary>
        /// Mirrors the active border handler for the departure transport means, again
        /// consignment-level only and deduplicated.
        /// </summary>
        private void xrLabelDepartureTransportMeansVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            foreach (var item in currentRow.Consignment.DepartureTransportMeans)
                docs.Add(string.Format(
                    formatString,
                    item.Code?.Code != null ? item.Code?.Code : "",
                    item.IdentificationNumber?.Trim() != null ? item.IdentificationNumber?.Trim() : ""));

            xrLabelDepartureTransportMeansVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary>
        /// Collects transport documents from the consignment, its house consignments and their
        /// items in that order. It writes distinct "(type code / reference)" tuples to
        /// xrLabelTransportDocumentVal.
        /// </summary>
        private void xrLabelTransportDocumentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            foreach (var item in currentRow.Consignment.TransportDocument)
                docs.Add(string.Format(
                    formatString, 
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));
            
            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(t => t.TransportDocument))
                docs.Add(string.Format(
                    formatString, 
                    item.Type?.Code != null ? item.Type?.Code : "", 
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));
            
            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).SelectMany(t => t.TransportDocument))
                docs.Add(string.Format(
                    formatString,
                    item.Type?.Code != null ? item.Type?.Code : "",
                    item.ReferenceNumber?.Trim() != null ? item.ReferenceNumber?.Trim() : ""));

            xrLabelTransportDocumentVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary>
        /// Describes each transport equipment entry and its seals. The layout depends on whether
        /// the consignment is marked as containerised.
        /// </summary>
        private void xrLabelTransportEquipmentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            // This guard also checks TransportEquipment, so a consignment without that list leaves
            // the label untouched.
            if (currentRow?.Consignment?.TransportEquipment == null)
                return;

            // For containers each tuple is "(container id / seal ids / seal count kom.)". The seal
            // identifiers are comma-joined with no separator space, so seals S1 and S2 with count
            // 2 give "(ABC / S1,S2 / 2 kom.)".
            if (currentRow.Consignment.ContainerIndicator)
            {
                foreach (var item in currentRow.Consignment.TransportEquipment)
                {
                    docs.Add(string.Format(
                    "({0} / {1} / {2} kom.)",
                        item.ContainerIdentificationNumber != null ? item.ContainerIdentificationNumber : "",
                        string.Join(",", item.Seal.Select(x => x.Identifier).ToArray()),
                        item.NumberOfSeals));
                }
            }
            else
            {
                // Without a container the first slot is a literal "-". Only this branch drops seal
                // identifiers equal to ".", so seals "S1" and "." with count 2 give "(- / S1 /
                // 2)".
                foreach (var item in currentRow.Consignment.TransportEquipment)
                {
                    docs.Add(string.Format(
                    "(- / {0} / {1})",
                    string.Join(",", item.Seal.Select(x => x.Identifier).Where(x => x != ".").ToArray()),
                        item.NumberOfSeals));
                }
            }

            xrLabelTransportEquipmentVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only when one was created. The base report is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds 18 caption/value rows at 25-unit steps from Y 0 to 425, which matches the 450
        /// height of both vertical bands. Captions are 220 wide and values 520 wide, giving 740.
        /// That fits within the 827-wide page minus 40 + 40 margins. MRN, LRN, IssueDate
        /// (dd.MM.yyyy.), OurReferenceNumber, GrossMass (#,0.###), InvoicedAmount and
        /// AmountToBeCovered (N2), the border transport mode code and the container checkbox use
        /// expression bindings. The other value labels are wired to the handlers above. The
        /// report's data source is collectionDataSource1, typed to NCTSTRAHeader, and it supplies
        /// the rows those handlers read.
        /// </summary>
        private void InitializeComponent()
        {
            this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.pageInfo1 = new DevExpress.XtraReports.UI.XRPageInfo();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.label1 = new DevExpress.XtraReports.UI.XRLabel();
            this.VerticalHeader = new DevExpress.XtraReports.UI.VerticalHeaderBand();
            this.VerticalDetail = new DevExpress.XtraReports.UI.VerticalDetailBand();
            this.collectionDataSource1 = new DevExpress.Persistent.Base.ReportsV2.CollectionDataSource();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel16 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel26 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel32 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel34 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel19 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrTotGdsValVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrNumOfItemsVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel14 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPackagesVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel20 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel23 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelPreviousDocumentVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel25 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTransportDocumentVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel31 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelCountryOfRoutingOfConsignmentVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel33 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelDepartureTransportMeansVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel29 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelActiveBorderTransportMeansVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrInlanfModeOfTranportVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabelTransportEquipmentVal = new DevExpress.XtraReports.UI.XRLabel();
            this.xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            this.xrCheckBox1 = new DevExpress.XtraReports.UI.XRCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.TopMargin.HeightF = 40F;
            this.TopMargin.Name = "TopMargin";
            this.BottomMargin.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.pageInfo1 });
            this.BottomMargin.HeightF = 40F;
            this.BottomMargin.Name = "BottomMargin";
            this.pageInfo1.LocationFloat = new DevExpress.Utils.PointFloat(650F, 5F);
            this.pageInfo1.Name = "pageInfo1";
            this.pageInfo1.SizeF = new System.Drawing.SizeF(90F, 20F);
            this.pageInfo1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.label1 });
            this.ReportHeader.HeightF = 45F;
            this.ReportHeader.Name = "ReportHeader";
            this.label1.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Bold);
            this.label1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 5F);
            this.label1.Name = "label1";
            this.label1.SizeF = new System.Drawing.SizeF(740F, 30F);
            this.label1.Text = "Tranzitna deklaracija - osnovni podaci";
            this.VerticalHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.xrLabel1, this.xrLabel13, this.xrLabel16, this.xrLabel17, this.xrLabel18, this.xrLabel19, this.xrLabel4, this.xrLabel8, this.xrLabel14, this.xrLabel20, this.xrLabel23, this.xrLabel25, this.xrLabel31, this.xrLabel33, this.xrLabel29, this.xrLabel10, this.xrLabel7, this.xrLabel15 });
            this.VerticalHeader.HeightF = 450F;
            this.VerticalHeader.Name = "VerticalHeader";
            this.VerticalHeader.WidthF = 220F;
            this.VerticalDetail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { this.xrLabel3, this.xrLabel6, this.xrLabel26, this.xrLabel32, this.xrLabel34, this.xrTotGdsValVal, this.xrLabel35, this.xrNumOfItemsVal, this.xrLabelPackagesVal, this.xrLabel9, this.xrLabelPreviousDocumentVal, this.xrLabelTransportDocumentVal, this.xrLabelCountryOfRoutingOfConsignmentVal, this.xrLabelDepartureTransportMeansVal, this.xrLabelActiveBorderTransportMeansVal, this.xrInlanfModeOfTranportVal, this.xrLabelTransportEquipmentVal, this.xrCheckBox1 });
            this.VerticalDetail.HeightF = 450F;
            this.VerticalDetail.Name = "VerticalDetail";
            this.VerticalDetail.WidthF = 520F;
            this.xrLabel1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel1.Text = "MRN";
            this.xrLabel3.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MRN]") });
            this.xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabel13.Name = "xrLabel13";
            this.xrLabel13.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel13.Text = "LRN";
            this.xrLabel6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[LRN]") });
            this.xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(0F, 25F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel16.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel16.Name = "xrLabel16";
            this.xrLabel16.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel16.Text = "Datum izdavanja";
            this.xrLabel26.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[IssueDate]") });
            this.xrLabel26.LocationFloat = new DevExpress.Utils.PointFloat(0F, 50F);
            this.xrLabel26.Multiline = true;
            this.xrLabel26.Name = "xrLabel26";
            this.xrLabel26.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel26.TextFormatString = "{0:dd.MM.yyyy.}";
            this.xrLabel17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75F);
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel17.Text = "Naš broj";
            this.xrLabel32.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[OurReferenceNumber]") });
            this.xrLabel32.LocationFloat = new DevExpress.Utils.PointFloat(0F, 75F);
            this.xrLabel32.Multiline = true;
            this.xrLabel32.Name = "xrLabel32";
            this.xrLabel32.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel18.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel18.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel18.Text = "Bruto masa (kg)";
            this.xrLabel34.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[GrossMass]") });
            this.xrLabel34.LocationFloat = new DevExpress.Utils.PointFloat(0F, 100F);
            this.xrLabel34.Multiline = true;
            this.xrLabel34.Name = "xrLabel34";
            this.xrLabel34.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel34.TextFormatString = "{0:#,0.###}";
            this.xrLabel19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel19.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            this.xrLabel19.Name = "xrLabel19";
            this.xrLabel19.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel19.Text = "Fakturirani iznos";
            this.xrTotGdsValVal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[InvoicedAmount]") });
            this.xrTotGdsValVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 125F);
            this.xrTotGdsValVal.Multiline = true;
            this.xrTotGdsValVal.Name = "xrTotGdsValVal";
            this.xrTotGdsValVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrTotGdsValVal.TextFormatString = "{0:N2}";
            this.xrLabel4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel4.Text = "Iznos za pokriće";
            this.xrLabel35.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[AmountToBeCovered]") });
            this.xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(0F, 150F);
            this.xrLabel35.Multiline = true;
            this.xrLabel35.Name = "xrLabel35";
            this.xrLabel35.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel35.TextFormatString = "{0:N2}";
            this.xrLabel8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            this.xrLabel8.Name = "xrLabel8";
            this.xrLabel8.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel8.Text = "Broj stavki";
            this.xrNumOfItemsVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 175F);
            this.xrNumOfItemsVal.Multiline = true;
            this.xrNumOfItemsVal.Name = "xrNumOfItemsVal";
            this.xrNumOfItemsVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrNumOfItemsVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrNumOfItemsVal_BeforePrint);
            this.xrLabel14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel14.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200F);
            this.xrLabel14.Name = "xrLabel14";
            this.xrLabel14.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel14.Text = "Paketi";
            this.xrLabelPackagesVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 200F);
            this.xrLabelPackagesVal.Multiline = true;
            this.xrLabelPackagesVal.Name = "xrLabelPackagesVal";
            this.xrLabelPackagesVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelPackagesVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelPackagesVal_BeforePrint);
            this.xrLabel20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel20.LocationFloat = new DevExpress.Utils.PointFloat(0F, 225F);
            this.xrLabel20.Name = "xrLabel20";
            this.xrLabel20.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel20.Text = "Prateće isprave";
            this.xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(0F, 225F);
            this.xrLabel9.Multiline = true;
            this.xrLabel9.Name = "xrLabel9";
            this.xrLabel9.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel9.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelSupportingDocumentVal_BeforePrint);
            this.xrLabel23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel23.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250F);
            this.xrLabel23.Name = "xrLabel23";
            this.xrLabel23.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel23.Text = "Prethodne isprave";
            this.xrLabelPreviousDocumentVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 250F);
            this.xrLabelPreviousDocumentVal.Multiline = true;
            this.xrLabelPreviousDocumentVal.Name = "xrLabelPreviousDocumentVal";
            this.xrLabelPreviousDocumentVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelPreviousDocumentVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelPreviousDocumentVal_BeforePrint);
            this.xrLabel25.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel25.LocationFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            this.xrLabel25.Name = "xrLabel25";
            this.xrLabel25.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel25.Text = "Prijevozne isprave";
            this.xrLabelTransportDocumentVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            this.xrLabelTransportDocumentVal.Multiline = true;
            this.xrLabelTransportDocumentVal.Name = "xrLabelTransportDocumentVal";
            this.xrLabelTransportDocumentVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelTransportDocumentVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelTransportDocumentVal_BeforePrint);
            this.xrLabel31.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel31.LocationFloat = new DevExpress.Utils.PointFloat(0F, 300F);
            this.xrLabel31.Name = "xrLabel31";
            this.xrLabel31.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel31.Text = "Zemlje rute";
            this.xrLabelCountryOfRoutingOfConsignmentVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 300F);
            this.xrLabelCountryOfRoutingOfConsignmentVal.Multiline = true;
            this.xrLabelCountryOfRoutingOfConsignmentVal.Name = "xrLabelCountryOfRoutingOfConsignmentVal";
            this.xrLabelCountryOfRoutingOfConsignmentVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelCountryOfRoutingOfConsignmentVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelCountryOfRoutingOfConsignmentVal_BeforePrint);
            this.xrLabel33.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel33.LocationFloat = new DevExpress.Utils.PointFloat(0F, 325F);
            this.xrLabel33.Name = "xrLabel33";
            this.xrLabel33.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel33.Text = "Prijevozno sredstvo pri polasku";
            this.xrLabelDepartureTransportMeansVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 325F);
            this.xrLabelDepartureTransportMeansVal.Multiline = true;
            this.xrLabelDepartureTransportMeansVal.Name = "xrLabelDepartureTransportMeansVal";
            this.xrLabelDepartureTransportMeansVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelDepartureTransportMeansVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelDepartureTransportMeansVal_BeforePrint);
            this.xrLabel29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel29.LocationFloat = new DevExpress.Utils.PointFloat(0F, 350F);
            this.xrLabel29.Name = "xrLabel29";
            this.xrLabel29.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel29.Text = "Aktivno prijevozno sredstvo na granici";
            this.xrLabelActiveBorderTransportMeansVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 350F);
            this.xrLabelActiveBorderTransportMeansVal.Multiline = true;
            this.xrLabelActiveBorderTransportMeansVal.Name = "xrLabelActiveBorderTransportMeansVal";
            this.xrLabelActiveBorderTransportMeansVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelActiveBorderTransportMeansVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelActiveBorderTransportMeansVal_BeforePrint);
            this.xrLabel10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0F, 375F);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel10.Text = "Vrsta prijevoza na granici";
            this.xrInlanfModeOfTranportVal.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Consignment].[ModeOfTransportAtTheBorder].[Code]") });
            this.xrInlanfModeOfTranportVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 375F);
            this.xrInlanfModeOfTranportVal.Multiline = true;
            this.xrInlanfModeOfTranportVal.Name = "xrInlanfModeOfTranportVal";
            this.xrInlanfModeOfTranportVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabel7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 400F);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel7.Text = "Oprema i plombe";
            this.xrLabelTransportEquipmentVal.LocationFloat = new DevExpress.Utils.PointFloat(0F, 400F);
            this.xrLabelTransportEquipmentVal.Multiline = true;
            this.xrLabelTransportEquipmentVal.Name = "xrLabelTransportEquipmentVal";
            this.xrLabelTransportEquipmentVal.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.xrLabelTransportEquipmentVal.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.xrLabelTransportEquipmentVal_BeforePrint);
            this.xrLabel15.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.xrLabel15.LocationFloat = new DevExpress.Utils.PointFloat(0F, 425F);
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.SizeF = new System.Drawing.SizeF(220F, 25F);
            this.xrLabel15.Text = "Kontejner";
            this.xrCheckBox1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Consignment].[ContainerIndicator]") });
            this.xrCheckBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 425F);
            this.xrCheckBox1.Name = "xrCheckBox1";
            this.xrCheckBox1.SizeF = new System.Drawing.SizeF(520F, 25F);
            this.collectionDataSource1.Name = "collectionDataSource1";
            this.collectionDataSource1.ObjectTypeName = "lit.Module.BusinessObjects.NCTS.TRA.NCTSTRAHeader";
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { this.TopMargin, this.BottomMargin, this.ReportHeader, this.VerticalHeader, this.VerticalDetail });
            this.ComponentStorage.AddRange(new System.ComponentModel.IComponent[] { this.collectionDataSource1 });
            this.DataSource = this.collectionDataSource1;
            this.Font = new System.Drawing.Font("Arial", 9F);
            this.Margins = new System.Drawing.Printing.Margins(40, 40, 40, 40);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.Version = "22.1";
            ((System.ComponentModel.ISupportInitialize)(this.collectionDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

    }
}

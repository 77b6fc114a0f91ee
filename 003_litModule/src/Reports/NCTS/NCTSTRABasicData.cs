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

        public NCTSTRABasicData()
        {
            // Creates the bands, labels and data sources and attaches the print handlers. No
            // handler can run before this call.
            InitializeComponent();

        }

        /// <summary>
        /// Builds one space-separated list of supporting documents from all three levels of the
        /// current declaration. If the row is not a declaration or has no consignment, it returns
        /// before changing any text, so the label keeps whatever text it already had.
        /// </summary>
        private void xrLabelSupportingDocumentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Null codes and references become empty text, so each entry keeps both slots. For
            // example, type "N380" with reference " 123 " prints "(N380 / 123)", and a document
            // with neither prints "( / )".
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

            // Entries are collected from the consignment, then its house consignments, then their
            // items. Distinct keeps the first occurrence in that order, so a document repeated at
            // several levels prints once, at its highest level.
            xrLabel9.Text = string.Join(" ", docs.Distinct());
        }

        private void xrLabelPackagesVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1} / {2})";
            var packaging = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Packaging is read only from consignment items, not from house consignments or the
            // consignment itself.
            foreach (var item in currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).SelectMany(t => t.Packaging))
                packaging.Add(string.Format(
                    formatString,
                    item.TypeOfPackages?.Code != null ? item.TypeOfPackages?.Code : "",
                    item.NumberOfPackages,
                    item.ShippingMarks?.Trim() != null ? item.ShippingMarks?.Trim() : ""));

            // There is no Distinct here, so two identical packaging entries on different items
            // both print. This keeps each package line visible even when entries repeat.
            xrLabelPackagesVal.Text = string.Join(" ", packaging);
        }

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

            // House-level previous documents follow the consignment-level ones. The Distinct below
            // removes entries whose type and trimmed reference match across levels.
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

        private void xrLabelCountryOfRoutingOfConsignmentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Countries print in ascending Seq order, whatever order the collection holds.
            // Duplicates are kept, so a country routed through twice appears twice.
            foreach (var item in currentRow.Consignment.CountryOfRoutingOfConsignment.OrderBy(x => x.Seq))
                docs.Add(string.Format(
                    formatString,
                    item.Country?.a2Code != null ? item.Country?.a2Code : ""));

            xrLabelCountryOfRoutingOfConsignmentVal.Text = string.Join(" ", docs);
        }

        private void xrLabelActiveBorderTransportMeansVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Border transport means come only from the consignment level. Entries with the same
            // code and trimmed identification number print once.
            foreach (var item in currentRow.Consignment.ActiveBorderTransportMeans)
                docs.Add(string.Format(
                    formatString,
                    item.Code?.Code != null ? item.Code?.Code : "",
                    item.IdentificationNumber?.Trim() != null ? item.IdentificationNumber?.Trim() : ""));

            xrLabelActiveBorderTransportMeansVal.Text = string.Join(" ", docs.Distinct());
        }

        private void xrNumOfItemsVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "{0}";
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Counts items across all house consignments of the current declaration. A consignment
            // with no house consignments or no items prints "0", not an empty label.
            var val = currentRow.Consignment.HouseConsignment.SelectMany(x => x.ConsignmentItem).Count();

            xrNumOfItemsVal.Text = string.Format(
                    formatString,
                    val);
        }

        private void xrLabelDepartureTransportMeansVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Departure transport means are taken only from the consignment level. Duplicates are
            // collapsed the same way as for border transport means.
            foreach (var item in currentRow.Consignment.DepartureTransportMeans)
                docs.Add(string.Format(
                    formatString,
                    item.Code?.Code != null ? item.Code?.Code : "",
                    item.IdentificationNumber?.Trim() != null ? item.IdentificationNumber?.Trim() : ""));

            xrLabelDepartureTransportMeansVal.Text = string.Join(" ", docs.Distinct());
        }

        private void xrLabelTransportDocumentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var formatString = "({0} / {1})";
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            if (currentRow?.Consignment == null)
                return;

            // Transport documents are gathered from the consignment, then house consignments, then
            // items, in the same order as supporting and previous documents.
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

        private void xrLabelTransportEquipmentVal_BeforePrint(object sender, PrintEventArgs e)
        {
            var docs = new List<string>();
            var currentRow = GetCurrentRow() as BusinessObjects.NCTS.TRA.NCTSTRAHeader;
            // This guard also checks TransportEquipment, so a consignment without an equipment
            // collection leaves the label text unchanged instead of failing in the loops below.
            if (currentRow?.Consignment?.TransportEquipment == null)
                return;

            // With the container indicator set, each equipment entry prints its container number,
            // all seal identifiers joined by commas, and the seal count followed by "kom.".
            // Otherwise the container slot shows "-" and identifiers equal to "." are dropped. The
            // seal count comes from NumberOfSeals, not from the number of seals listed, so the two
            // can differ.
            if (currentRow.Consignment.ContainerIndicator)
            {
                foreach (var item in currentRow.Consignment.TransportEquipment)
                {
                    // Null seal identifiers become empty entries in the comma list, so two seals
                    // with one null identifier print as "A1,".
                    docs.Add(string.Format(
                    "({0} / {1} / {2} kom.)",
                        item.ContainerIdentificationNumber != null ? item.ContainerIdentificationNumber : "",
                        string.Join(",", item.Seal.Select(x => x.Identifier).ToArray()),
                        item.NumberOfSeals));
                }
            }
            else
            {
                foreach (var item in currentRow.Consignment.TransportEquipment)
                {
                    // A seal identifier of exactly "." is left out here but kept in the container
                    // branch. If no seals remain, the middle slot is empty, giving "(- /  / 0)"
                    // for zero seals.
                    docs.Add(string.Format(
                    "(- / {0} / {1})",
                    string.Join(",", item.Seal.Select(x => x.Identifier).Where(x => x != ".").ToArray()),
                        item.NumberOfSeals));
                }
            }

            // Equipment entries whose formatted text is identical collapse into one. This applies
            // even when the entries are separate objects with the same container number, seals and
            // count.
            xrLabelTransportEquipmentVal.Text = string.Join(" ", docs.Distinct());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer-created components are disposed here. The base report then releases
            // its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

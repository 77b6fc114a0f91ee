/*
 * Builds the print layout for one CC043CType record and feeds its nested collections into the
 * subreports. The constructor runs the designer setup, which creates the subreports and attaches
 * the BeforePrint handlers below. Each time a subreport is about to print, its handler reads the
 * current row as CC043CType. If the matching collection under Consignment is present, the handler
 * sets it as that subreport's data source; if not, it cancels printing for that row. A separate
 * handler counts consignment items across all house consignments and writes that total into the
 * items label.
 */
#region Using

using System.Drawing.Printing;
using lit.Module.BusinessObjects.G2B.NCTS;

#endregion

namespace CC043AVisualiser
{
public partial class CC043AAVisualisation : DevExpress.XtraReports.UI.XtraReport
    {
        public CC043AAVisualisation()
        {
            // This must run first: it creates the subreport fields and attaches the handlers, and
            // every handler below reads those fields.
            InitializeComponent();
        }

        private void CalculationOfTaxes_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void DutiesAndTaxes_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void Detail_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void DefferedPayment_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void GuaranteeReference_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void GoodShipment_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void CalculationOfTaxes_BeforePrint_1(object sender, PrintEventArgs e)
        {
        }

        private void DutiesAndTAxes_BeforePrint_1(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
        }

        /// <summary>
        /// Sets the previous-document collection of the current row as this subreport's data; when
        /// that collection is null, the subreport is skipped for the row.
        /// </summary>
        private void PreviousDocument_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd.Consignment.PreviousDocument != null)
                PreviousDocument.ReportSource.DataSource = dd.Consignment.PreviousDocument;
            else
                e.Cancel = true;
        }

        /// <summary>
        /// Binds the subreport to this row's collection. When the collection is null, the
        /// subreport is not printed for this row. The same pattern is used by the handlers below.
        /// </summary>
        private void SupportingDocument_BeforePrint(object sender, PrintEventArgs e)
        {
            // The as-cast yields null for a row of another type, and the ?. chain then hides the
            // subreport.
            CC043CType dd = GetCurrentRow() as CC043CType;
            // A non-null but empty array still prints the subreport; only null cancels it.
            if (dd?.Consignment?.SupportingDocument != null)
                SupportingDocument.ReportSource.DataSource = dd.Consignment.SupportingDocument;
            else
                e.Cancel = true;
        }

        private void Authorisation_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
        }

        private void GoodsItem_BeforePrint(object sender, PrintEventArgs e)
        { }

        private void AdditionalReference_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd?.Consignment?.AdditionalReference != null)
                AdditionalReference.ReportSource.DataSource = dd.Consignment.AdditionalReference;
            else
                e.Cancel = true;
        }

        private void TransportEquipment_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd?.Consignment?.TransportEquipment != null)
                TransportEquipment.ReportSource.DataSource = dd.Consignment.TransportEquipment;
            else
                e.Cancel = true;
        }

        private void TransportDocument_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd?.Consignment?.TransportDocument != null)
                TransportDocument.ReportSource.DataSource = dd.Consignment.TransportDocument;
            else
                e.Cancel = true;
        }

        private void AdditionalInformation_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd?.Consignment?.AdditionalInformation != null)
                AdditionalInformation.ReportSource.DataSource = dd.Consignment.AdditionalInformation;
            else
                e.Cancel = true;
        }

        private void HouseConsignment_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            // The house-consignment subreport spans the full band width, while the other
            // subreports sit in two columns of about 309 units each.
            if (dd?.Consignment?.HouseConsignment != null)
                HouseConsignment.ReportSource.DataSource = dd.Consignment.HouseConsignment;
            else
                e.Cancel = true;
        }

	/// <summary>
	/// Replaces the label text with a count computed in code. It adds up the ConsignmentItem
	/// lengths of every house consignment; for example, house consignments with 3 and 4 items give
	/// 7.
	/// </summary>
	private void xrLabel14_BeforePrint(object sender, PrintEventArgs e)
	{
	    int cij = 0;
	    CC043CType dd = GetCurrentRow() as CC043CType;
	    // With an empty HouseConsignment array the loop does not run, so the label shows 0.
	    foreach (var hc in dd.Consignment.HouseConsignment)
	    {
		cij += hc.ConsignmentItem.Length;
	    }

	    this.xrLabel14.Text = string.Format("{0}", cij);
	}

        /// <summary>
        /// Same pattern as the other subreports: the departure transport means collection is bound
        /// when present, and the subreport is cancelled for the row when it is null.
        /// </summary>
        private void DepartureTransportMeans_BeforePrint(object sender, PrintEventArgs e)
        {
            CC043CType dd = GetCurrentRow() as CC043CType;
            if (dd?.Consignment?.DepartureTransportMeans != null)
                DepartureTransportMeans.ReportSource.DataSource = dd.Consignment.DepartureTransportMeans;
            else
                e.Cancel = true;
        }
    }
}

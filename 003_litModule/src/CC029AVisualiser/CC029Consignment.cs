/*
 * Renders one consignment as a report bound to ConsignmentType04 rows, with labels filled by the
 * designer's expression bindings and nested subreports for the child lists. Each subreport's
 * BeforePrint handler reads the row being printed, hands the matching child collection to that
 * subreport as its data source, or cancels the subreport when the collection is null.
 */
using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects.G2B.NCTS;

namespace CC029AVisualiser
{
  public partial class CC029Consignment : XtraReport
  {
    public CC029Consignment()
    {
      // Builds the bands, labels and bindings, and creates one instance of each nested report; the
      // handlers below reuse that single instance for every row.
      InitializeComponent();
    }

    private void AdditionalSupplyChainActor_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      // The nested report is shared across rows, so its DataSource must be set again for each
      // consignment or it would show the previous row's list.
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      // On a null list the subreport is not printed for this row.
      if (consignmentType04.AdditionalSupplyChainActor != null)
        ((XtraReportBase) AdditionalSupplyChainActor.ReportSource).DataSource = (object) consignmentType04.AdditionalSupplyChainActor;
      else
        e.Cancel = true;
    }

    private void PreviousDocument_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      // Same pattern as the supply chain actor handler: assign the collection when present,
      // otherwise cancel so the space shrinks away.
      if (consignmentType04.PreviousDocument != null)
        ((XtraReportBase) PreviousDocument.ReportSource).DataSource = (object) consignmentType04.PreviousDocument;
      else
        e.Cancel = true;
    }

    private void SupportingDocument_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      if (consignmentType04.SupportingDocument != null)
        ((XtraReportBase) SupportingDocument.ReportSource).DataSource = (object) consignmentType04.SupportingDocument;
      else
        e.Cancel = true;
    }

    private void TransportDocument_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      if (consignmentType04.TransportDocument != null)
        ((XtraReportBase) TransportDocument.ReportSource).DataSource = (object) consignmentType04.TransportDocument;
      else
        e.Cancel = true;
    }

    private void AdditionalReference_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      if (consignmentType04.AdditionalReference != null)
        ((XtraReportBase) AdditionalReference.ReportSource).DataSource = (object) consignmentType04.AdditionalReference;
      else
        e.Cancel = true;
    }

    private void TransportEquipment_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
    }

    private void CC029Consignment_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
    }

    private void HouseConsignment_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
    {
      // HouseConsignment is the full-width subreport placed below the paired document blocks.
      ConsignmentType04 consignmentType04 = GetCurrentRow() as ConsignmentType04;
      if (consignmentType04.HouseConsignment != null)
        ((XtraReportBase) HouseConsignment.ReportSource).DataSource = (object) consignmentType04.HouseConsignment;
      else
        e.Cancel = true;
    }
  }
}

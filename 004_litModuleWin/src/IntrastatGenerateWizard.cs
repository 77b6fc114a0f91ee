/*
 * Drives a four-page wizard (welcome, reporting period, reporting party, completion) and writes
 * the choices into the shared `data` object, which must be assigned before the pages run. The
 * period page fills the flow-of-goods lookup and the month and year lists, then blocks Next until
 * both month and year have text. The party page turns that period into a date range and lists
 * invoice parties grouped from IntrastatInvoice records. Focusing a grid row stores that party's
 * oid, and Finish copies the period and flow into `data`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using lit.Module.BusinessObjects.INST;
using lit.Module.Win.Controllers;

namespace lit.Module.Win;

public partial class IntrastatGenerateWizard : XtraForm
{
    /// <summary>
    /// Output record shared with the caller; the row-focus and Finish handlers write to it, so it
    /// must be set before the wizard is shown.
    /// </summary>
    public WizardData data;
    /// <summary>
    /// Data layer for the UnitOfWork built each time the reporting party page initialises.
    /// </summary>
    public IDataLayer Dal;

    public IntrastatGenerateWizard()
    {
        InitializeComponent();
    }

    private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void gridControl1_Click(object sender, EventArgs e)
    {
    }

    private void reportingPeriodPage_PageInit(object sender, EventArgs e)
    {
        // Fills the lookup only when it has no data source yet, so returning to this page keeps
        // the user's flow choice; the default is "1".
        if (flowofgoods?.Properties?.DataSource == null)
        {
            var flowofgoodsDataSource = new List<Data>
            {
                new() { Value = "1", Display = "1 - Prijem" },
                new() { Value = "2", Display = "2 - Otprema" }
            };

            flowofgoods.Properties.DataSource = flowofgoodsDataSource;
            flowofgoods.Properties.Columns.Add(new LookUpColumnInfo("Value") { Visible = false });
            flowofgoods.Properties.Columns.Add(new LookUpColumnInfo("Display"));
            flowofgoods.Properties.DisplayMember = "Display";
            flowofgoods.Properties.ValueMember = "Value";
            flowofgoods.Properties.ShowHeader = false;

            flowofgoods.EditValue = "1";
        }

        // Rebuilt on every visit; "{0:##}" yields "1" to "12" with no leading zero, so FinishClick
        // pads the month, e.g. "3" becomes "03".
        reportingMonth.Properties.Items.Clear();
        for (var i = 1; i <= 12; i++)
            reportingMonth.Properties.Items.Add(string.Format("{0:##}", i));

        reportingYear.Properties.Items.Clear();
        // Offers three years: the previous, current and next calendar year.
        for (var i = DateTime.Now.Year - 1; i <= DateTime.Now.Year + 1; i++)
            reportingYear.Properties.Items.Add(string.Format("{0:####}", i));
    }

    private void reportingPeriodPage_Click(object sender, EventArgs e)
    {
    }

    private void completionWizardPage1_Click(object sender, EventArgs e)
    {
    }

    private void reportingPartyPage_PageInit(object sender, EventArgs e)
    {
        // These parses depend on the period page's validation having required non-empty month and
        // year text.
        var Year = int.Parse(reportingYear.Text);
        var Month = int.Parse(reportingMonth.Text);
        var firstday = new DateTime(Year, Month, 1);
        // The range spans the whole month, e.g. month 2 of a leap year ends on day 29.
        var lastDay = new DateTime(Year, Month, DateTime.DaysInMonth(Year, Month));
        var unitOfWork = new UnitOfWork(Dal);
        var que = new Session();

        var Iinvoice = new XPView(unitOfWork, typeof(IntrastatInvoice));

        // Flow "2" groups by seller party; any other value groups by buyer. Each property has
        // grouping on, so the grid gets one row per distinct party.
        if ((string)flowofgoods.EditValue == "2")
        {
            Iinvoice.Properties.Add(new ViewProperty("Company_Name", SortDirection.Ascending,
                    "[SellerSupplierParty.DisplayName]", true, true));
            Iinvoice.Properties.Add(new ViewProperty("VATID", SortDirection.None, "[SellerSupplierParty.VATID]", true,
                true));
            Iinvoice.Properties.Add(new ViewProperty("oid", SortDirection.None, "[SellerSupplierParty.oid]", true,
                true));
            // Keeps invoices issued within the month whose party country code is "HR".
            Iinvoice.Criteria = new GroupOperator(GroupOperatorType.And,
                new BetweenOperator("Issuedate", firstday, lastDay),
                new BinaryOperator("SellerSupplierPartyCountry.a2Code", "HR"));
        }
        else
        {
            Iinvoice.Properties.Add(new ViewProperty("Company_Name", SortDirection.Ascending,
                "[BuyerCustomerParty.DisplayName]", true, true));
            Iinvoice.Properties.Add(new ViewProperty("VATID", SortDirection.None, "[BuyerCustomerParty.VATID]", true,
                true));
            Iinvoice.Properties.Add(new ViewProperty("oid", SortDirection.None, "[BuyerCustomerParty.oid]", true,
                true));
            Iinvoice.Criteria = new GroupOperator(GroupOperatorType.And,
                new BetweenOperator("Issuedate", firstday, lastDay),
                new BinaryOperator("BuyerCustomerPartyCountry.a2Code", "HR"));
        }

        gridControl1.DataSource = Iinvoice;

        // Creates grid columns from the view properties: Company_Name, VATID and oid.
        gridControl1.MainView.PopulateColumns();
    }

    private void gridControl1_Click_1(object sender, EventArgs e)
    {
    }

    private void reportingPeriodPage1_PageValidating(object sender, WizardPageValidatingEventArgs e)
    {
        // These checks only ever clear Valid, so one empty field is enough to block Next.
        if (string.IsNullOrEmpty(reportingYear.Text)) e.Valid = false;

        if (string.IsNullOrEmpty(reportingMonth.Text)) e.Valid = false;

        if (e.Valid == false) e.ErrorText = "Entered values are incorrect";
    }

    private void welcomeWizardPage1_Click(object sender, EventArgs e)
    {
    }

    private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        try
        {
            // The row is read as a ViewRecord from the party view; if any step throws, data.oid is
            // cleared.
            var r = gridView1.GetRow(e.FocusedRowHandle);

            var o = ((ViewRecord)r)["oid"];
            if (o != null)
                data.oid = ((ViewRecord)r)["oid"].ToString();
            else
                data.oid = null;
        }
        catch (Exception)
        {
            data.oid = null;
        }
    }

    private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
    {
        // Sets the flag showing the wizard ended through Finish.
        data.finishexitmode = true;

        data.reportingMonth = reportingMonth.Text.PadLeft(2, '0');
        data.reportingYear = reportingYear.Text;
        data.flowofgoods = (string)flowofgoods.EditValue;
    }
}

/// <summary>
/// Value/display pair that backs the flow-of-goods lookup.
/// </summary>
public class Data
{
    public string Display { get; set; }

    public string Value { get; set; }
}

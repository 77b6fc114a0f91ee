/*
 * Runs a four-page wizard that turns a CSV or Excel file into invoice line records. The
 * data-source page collects the format and path; entering the records page clears data.DataSource
 * and refills it by parsing the file, then shows it in a grid. Finish copies the path back and
 * sets data.finishexitmode. The caller must set data before showing the form, since every page
 * handler reads or writes it. Both parsers hand each row to Record, which maps fixed column
 * positions and marks a row invalid instead of failing the import.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using ExcelDataReader;
using lit.Module.BusinessObjects.INST;
using lit.Module.Win.Controllers;

namespace lit.Module.Win
{
    /// <summary>
    /// Wizard that reads Intrastat invoice lines from a file (the CSV or XLS layout of the export
    /// invoice import) into data.DataSource; the caller replaces the invoice's lines on Finish.
    /// </summary>
    public class IntrastatInvoiceImportWizard : XtraForm
    {
        public IDataLayer Dal;
        /// <summary>
        /// Shared with the caller: the path is read when the file page opens, and DataSource and
        /// finishexitmode are read back after the wizard closes.
        /// </summary>
        public IntrastatInvoiceImportData data;
        private WizardControl wizardControl1;
        private WelcomeWizardPage welcomeWizardPage1;
        private WizardPage dataSourcePage;
        private WizardPage recordsPage;
        private CompletionWizardPage completionWizardPage1;
        public LookUpEdit dataFormat;
        public ButtonEdit dataPath;
        private DevExpress.XtraGrid.GridControl gridControl1;

        public IntrastatInvoiceImportWizard()
        {
            InitializeComponent();
        }

        private void dataSourcePage_PageInit(object sender, EventArgs e)
        {
            // PageInit fires each time the page is entered. This guard keeps the columns from
            // being added twice and the user's choice from being reset.
            if (dataFormat.Properties.DataSource != null)
                return;
            dataFormat.Properties.DataSource = new List<Data>
            {
                new Data { Value = "CYRILIO-CSV", Display = "CSV" },
                new Data { Value = "CYRILIO-XLS", Display = "Excel" }
            };
            dataFormat.Properties.Columns.Add(new LookUpColumnInfo("Value") { Visible = false });
            dataFormat.Properties.Columns.Add(new LookUpColumnInfo("Display"));
            dataFormat.Properties.DisplayMember = "Display";
            dataFormat.Properties.ValueMember = "Value";
            dataFormat.Properties.ShowHeader = false;
            dataFormat.EditValue = "CYRILIO-CSV";
            // Prefills the path from the previous import held in data.
            dataPath.Text = data.dataPath;
        }

        private void dataSourcePage_PageValidating(object sender, WizardPageValidatingEventArgs e)
        {
            // Marking the page invalid keeps the wizard from moving on until a path and a format
            // are given.
            if (string.IsNullOrEmpty(dataPath.Text) || dataFormat.EditValue == null)
            {
                e.Valid = false;
                e.ErrorText = "Entered values are incorrect";
            }
        }

        private void recordsPage_PageInit(object sender, EventArgs e)
        {
            // The list is cleared first, so going back and forth never appends the same file
            // twice. A missing file or an unknown format leaves the grid empty without an error.
            data.dataFormat = (string)dataFormat.EditValue;
            data.DataSource.Clear();
            if (File.Exists(dataPath.Text))
            {
                switch (data.dataFormat)
                {
                    case "CYRILIO-CSV": ParseCSV(dataPath.Text, data.DataSource); break;
                    case "CYRILIO-XLS": ParseXLS(dataPath.Text, data.DataSource); break;
                    default: break;
                }
            }
            gridControl1.DataSource = data.DataSource;
            // Columns are generated from the record type each time the page opens.
            gridControl1.MainView.PopulateColumns();
        }

        /// <summary>
        /// One record a line (commodity code, quantity, unit, net weight, price, amount, name,
        /// goods code, origin, VAT rate, preferential origin, its document, preference flag 1/0);
        /// a line that does not parse is kept with RecordIsValid false.
        /// </summary>
        public static void ParseCSV(string filePath, BindingList<IntrastatInvoiceImportBufferRecord> listDataSource)
        {
            // The CSV is read with the invariant culture, so decimals use a point. Records are
            // numbered from Count + 1, starting at 1 after the clear.
            using (var reader = new StreamReader(filePath))
            using (var csvReader = new CsvHelper.CsvReader(reader, CultureInfo.InvariantCulture))
                while (csvReader.Read())
                    listDataSource.Add(Record(listDataSource.Count + 1, i => csvReader.GetField(i), CultureInfo.InvariantCulture));
        }

        /// <summary>The same layout from the first worksheet, numbers in the current culture.</summary>
        public static void ParseXLS(string filePath, BindingList<IntrastatInvoiceImportBufferRecord> listDataSource)
        {
            // The whole workbook is read into a DataSet before any row is mapped, and only the
            // first table is used.
            DataSet sheets;
            using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                sheets = reader.AsDataSet();
            if (sheets == null || sheets.Tables.Count == 0)
                return;
            foreach (DataRow r in sheets.Tables[0].Rows)
                listDataSource.Add(Record(listDataSource.Count + 1, i => r[i].ToString(), CultureInfo.CurrentCulture));
        }

        static IntrastatInvoiceImportBufferRecord Record(int number, Func<int, string> field, CultureInfo ci)
        {
            var cl = new IntrastatInvoiceImportBufferRecord { RecordNumber = number };
            // Fields are assigned in column order, so when one fails, the ones before it keep
            // their values. For example, code "8471" with quantity "x" keeps CommodityCode, hits a
            // FormatException and sets RecordIsValid false. A row with fewer than 13 columns fails
            // the same way when the missing index is read.
            try
            {
                cl.CommodityCode = field(0);
                cl.InvoicedQuantity = string.IsNullOrEmpty(field(1)) ? 0 : double.Parse(field(1), ci);
                cl.MeasureUnit = field(2);
                cl.NettoWeight = string.IsNullOrEmpty(field(3)) ? 0 : double.Parse(field(3), ci);
                cl.InvoicedPrice = string.IsNullOrEmpty(field(4)) ? 0 : decimal.Parse(field(4), ci);
                cl.InvoicedAmount = string.IsNullOrEmpty(field(5)) ? 0 : decimal.Parse(field(5), ci);
                cl.Name = field(6);
                cl.GoodsCode = field(7);
                cl.CountryOfOriginCode = field(8);
                cl.VATRate = string.IsNullOrEmpty(field(9)) ? 0 : double.Parse(field(9), ci);
                cl.PreferentialOriginCode = field(10);
                cl.PreferentialOriginDocumentCode = field(11);
                // Only "1" sets the flag, while "0" or an empty cell clears it. Text that is not
                // an integer throws, which makes the record invalid.
                cl.HasPreferentialOrigin = !string.IsNullOrEmpty(field(12)) && int.Parse(field(12), ci) == 1;
                cl.RecordIsValid = true;
            }
            catch (Exception)
            {
                cl.RecordIsValid = false;
            }
            return cl;
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // Only Finish sets this, so closing the wizard any other way leaves the flag as the
            // caller set it.
            data.finishexitmode = true;
            data.dataPath = dataPath.Text;
        }

        private void dataPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Title = "Select a file..." })
                if (dlg.ShowDialog() != DialogResult.Cancel)
                    dataPath.Text = dlg.FileName;
        }

        /// <summary>
        /// Builds the pages in order: welcome, file and format, loaded records, completion. The
        /// back button is hidden, and the page events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            wizardControl1 = new WizardControl { Dock = DockStyle.Fill, ShowBackButton = false, WizardStyle = WizardStyle.WizardAero };
            welcomeWizardPage1 = new WelcomeWizardPage { Text = "Uvoz stavaka računa" };
            dataSourcePage = new WizardPage { Text = "Datoteka i format" };
            recordsPage = new WizardPage { Text = "Učitane stavke" };
            completionWizardPage1 = new CompletionWizardPage { Text = "Završetak" };
            dataFormat = new LookUpEdit { Left = 120, Top = 10, Width = 300 };
            dataPath = new ButtonEdit { Left = 120, Top = 40, Width = 300 };
            gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill };
            gridControl1.MainView = new DevExpress.XtraGrid.Views.Grid.GridView();
            dataSourcePage.Controls.Add(new LabelControl { Text = "Format", Left = 10, Top = 12 });
            dataSourcePage.Controls.Add(new LabelControl { Text = "Datoteka", Left = 10, Top = 42 });
            dataSourcePage.Controls.Add(dataFormat);
            dataSourcePage.Controls.Add(dataPath);
            recordsPage.Controls.Add(gridControl1);
            wizardControl1.Pages.AddRange(new BaseWizardPage[] { welcomeWizardPage1, dataSourcePage, recordsPage, completionWizardPage1 });
            dataSourcePage.PageInit += dataSourcePage_PageInit;
            dataSourcePage.PageValidating += dataSourcePage_PageValidating;
            recordsPage.PageInit += recordsPage_PageInit;
            dataPath.ButtonClick += dataPath_ButtonClick;
            wizardControl1.FinishClick += wizardControl1_FinishClick;
            Controls.Add(wizardControl1);
            ClientSize = new System.Drawing.Size(640, 420);
            Text = "Import";
        }
    }
}

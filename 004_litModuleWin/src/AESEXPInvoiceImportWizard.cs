/*
 * Runs a DevExpress wizard in which the user picks an invoice file and a source format, previews
 * the parsed item rows in a grid, and finishes. The shared `data` object is read when pages
 * initialise and written on Finish, so the caller has to assign it before the wizard reaches its
 * pages. When the preview page initialises, it takes the selected format's Value and hands the
 * file to one of four static parsers. Each parser appends numbered
 * `AESEXPInvoiceItemImportBufferRecord` rows and catches per-row parse errors, flagging the row
 * through `RecordIsValid` instead of stopping. The pages run in the order welcome, file selection,
 * preview and completion, and the Back button is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;
using CsvHelper;
using ExcelDataReader;
using DevExpress.Xpo;
using lit.Module.Win.Controllers.AES;
using DevExpress.Xpo.DB;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace lit.Module.Win
{
    public class AESEXPInvoiceImportWizard : XtraForm
    {
        public IDataLayer Dal;
        /// <summary>
        /// Shared import state: it supplies the format list and the target buffer, and it receives
        /// the chosen format, path, catalogue flag and finish flag.
        /// </summary>
        public AESEXPInvoiceImportData data;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage reportingPeriodPage1;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraLayout.LayoutControl IntrastatGenerateWizardlayoutControl1ConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl lblDataFormat;
        private DevExpress.XtraEditors.LabelControl lblDataPath;
        private DevExpress.XtraWizard.WizardPage reportingPartyPage;
        private DevExpress.XtraGrid.GridControl gridControl1;
        public DevExpress.XtraEditors.LookUpEdit dataFormat;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn CommodityCode;
        private DevExpress.XtraEditors.ButtonEdit dataPath;
        private System.Windows.Forms.BindingSource InvoiceImportWizardDataBindingSource;
        private System.Windows.Forms.BindingSource InvoiceImportBufferRecordBindingSource;
        private DevExpress.XtraEditors.CheckEdit AddNewToCatalogue;

        private class AESEXPInvoice_cyrilio_csv_record
        {
            public string CommodityCode = "";
            public float InvoicedQuantity = 0.0f;
            public string MeasureUnit = "";
            public float NettoWeight = 0.0f;
            public float InvoicedPrice = 0.0f;
            public float InvoicedAmount = 0.0f;
            public string Name = "";
            public string GoodsCode = "";
            public string CountryOfOriginCode = "";
            public float VATRate = 0.0f;
            public string PreferentialOriginCode = "";
            public string PreferentialOriginDocumentCode = "";
            public bool HasPreferentialOrigin = false;
        }

        public AESEXPInvoiceImportWizard()
        {
            InitializeComponent();
        }

        private void comboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void gridControl1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Binds the format lookup to `data.SourceDataFormats`, with a hidden Value column and a
        /// visible Display column. Setting EditValue to "1" preselects the entry whose Value is
        /// "1", if the list has one.
        /// </summary>
        private void reportingPeriodPage_PageInit(object sender, EventArgs e)
        {
            this.dataFormat.Properties.DataSource = data.SourceDataFormats;
            this.dataFormat.Properties.Columns.Add(new LookUpColumnInfo("Value") { Visible = false });
            this.dataFormat.Properties.Columns.Add(new LookUpColumnInfo("Display"));
            this.dataFormat.Properties.DisplayMember = "Display";
            this.dataFormat.Properties.ValueMember = "Value";
            this.dataFormat.Properties.ShowHeader = false;
            dataFormat.EditValue = "1";
        }

        private void completionWizardPage1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs when the preview page opens. It stores the selected format and the checkbox state
        /// in `data`, then parses the file only if it exists. An unknown format or a missing file
        /// leaves the item list as it was, but the grid is still bound to it. The CSV and XLS
        /// parsers receive only the item list, while the other two receive the whole buffer object,
        /// because `ParseP_C` also fills invoice header fields.
        /// </summary>
        private void reportingPartyPage_PageInit(object sender, EventArgs e)
        {
            BindingList<AESEXPInvoiceItemImportBufferRecord> bmd = data.DataSource.Items;
            data.dataFormat = ((lit.Module.Win.Controllers.AES.AESEXPInvoiceImportSourceDataFormat)this.dataFormat.GetSelectedDataRow()).Value;
            data.AddNewToCatalogue = this.AddNewToCatalogue.Checked;
            if (System.IO.File.Exists(dataPath.Text))
            {
                switch (data.dataFormat)
                {
                    case "CYRILIO-CSV": ParseCSV(dataPath.Text, bmd); break;
                    case "CYRILIO-XLS": ParseXLS(dataPath.Text, bmd); break;
                    case "PC001_CSV_1": ParseP_C(dataPath.Text, data.DataSource); break;
                    case "KZBH_XSLX_1": ParseKZ_XLS(dataPath.Text, data.DataSource); break;

                    default: break;
                }
            }

            // Binding the BindingList directly replaces the designer's binding source, and
            // PopulateColumns rebuilds the columns from the record's public properties, which
            // replaces the single designer column.
            gridControl1.DataSource = bmd;
            gridControl1.MainView.PopulateColumns();
        }

        /// <summary>
        /// Reads the first worksheet through ExcelDataReader's AsDataSet with no header option, so
        /// every sheet row, including any heading row, is treated as data. Columns used: 0 goods
        /// code, 1 commodity code, 3 name, 5 quantity, 6 amount, 8 country, 9 gross weight, 10 net
        /// weight, 14 preferential flag. Numbers are parsed in the current culture.
        /// </summary>
        public static void ParseKZ_XLS(String filePath, AESEXPInvoiceImportBufferRecord listDataSource)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            Int32 rc = 0;

            using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                DataSet excelSheetRows = null;
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {

                    // The result of each spreadsheet is in result.Tables
                    excelSheetRows = reader.AsDataSet();
                }
                DataTable column = null;
                if (excelSheetRows != null && excelSheetRows.Tables.Count > 0)
                {
                    column = excelSheetRows.Tables[0];
                }
                if (column != null)
                {
                    foreach (DataRow r in column.Rows)
                    {
                        AESEXPInvoiceItemImportBufferRecord cl = new AESEXPInvoiceItemImportBufferRecord();

                        try
                        {
                            cl.GoodsCode = r[0].ToString();
                            cl.CommodityCode = r[1].ToString();

                            // A direct cast, so a numeric or empty (DBNull) cell throws and the
                            // row is marked invalid in the catch.
                            cl.Name = (string)r[3];
                            // An empty cell gives an empty string and so a quantity of 0. The
                            // cell's ToString and float.Parse both use the current culture, so the
                            // decimal separator matches.
                            cl.InvoicedQuantity =  String.IsNullOrEmpty(r[5].ToString()) ? 0 : float.Parse(r[5].ToString(), ci);
                            // A whole-number quantity gets the unit "NAR"; for example 12 gets
                            // "NAR", while 2.5 keeps the record's default unit.
                            if (cl.InvoicedQuantity % 1 == 0)
                            {
                                cl.MeasureUnit = "NAR";
                            }

                            cl.GrossWeight = String.IsNullOrEmpty(r[9].ToString()) ? 0 : float.Parse(r[9].ToString(), ci);
                            cl.NettoWeight = String.IsNullOrEmpty(r[10].ToString()) ? 0 : float.Parse(r[10].ToString(), ci);
                            cl.InvoicedAmount = String.IsNullOrEmpty(r[6].ToString()) ? decimal.Zero : decimal.Parse(r[6].ToString(), ci);

                            cl.CountryOfOriginCode = r[8].ToString();
                            // The flag is true only when the lowercased cell text equals one of
                            // these tokens; for example "YES" becomes "yes" and gives true, while
                            // "no" gives false.
                            string[] y = { "1", "yes", "ja", "da", "true", "imamo" };
                            if (String.IsNullOrEmpty(r[14].ToString()))
                                cl.HasPreferentialOrigin = false;
                            else
                                cl.HasPreferentialOrigin = y.Contains(r[14].ToString().ToLower());
                            cl.RecordIsValid = true;
                        }
                        catch (Exception)
                        {
                            cl.RecordIsValid = false;
                        }
                        // A row whose goods code, commodity code and name are all empty is dropped
                        // and takes no record number. A row that failed later in parsing, but
                        // already had one of these set, is kept and flagged invalid.
                        if (!(String.IsNullOrEmpty(cl.GoodsCode) && String.IsNullOrEmpty(cl.CommodityCode) && String.IsNullOrEmpty(cl.Name)))
                        {
                            rc++;
                            cl.RecordNumber = rc;
                            listDataSource.Items.Add(cl);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reads the CSV with CsvHelper in the invariant culture, so numbers use '.' as the decimal
        /// point. No header is read first, so a header line, if present, is parsed as a data row.
        /// Columns 0–12 map, in order, to commodity code, quantity, unit, net weight, price,
        /// amount, name, goods code, country, VAT rate, preferential code, preferential document
        /// and flag.
        /// </summary>
        public static void ParseCSV(String filePath, BindingList<AESEXPInvoiceItemImportBufferRecord> listDataSource)
        {
            CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
            Int32 rc = 0;
            using (var reader = new StreamReader(filePath))
            using (var csvReader = new CsvHelper.CsvReader(reader, ci))
            {
                while (csvReader.Read())
                {
                    AESEXPInvoiceItemImportBufferRecord cl = new AESEXPInvoiceItemImportBufferRecord();
                    // Unlike the KZ parser, every row is numbered and added, including rows that
                    // failed to parse.
                    rc++;
                    cl.RecordNumber = rc;
                    try
                    {
                        cl.CommodityCode = csvReader.GetField(0);
                        cl.InvoicedQuantity = String.IsNullOrEmpty(csvReader.GetField(1)) ? 0 : float.Parse(csvReader.GetField(1), ci);
                        cl.MeasureUnit = csvReader.GetField(2);
                        cl.NettoWeight = String.IsNullOrEmpty(csvReader.GetField(3)) ? 0 : float.Parse(csvReader.GetField(3), ci);
                        cl.InvoicedPrice = String.IsNullOrEmpty(csvReader.GetField(4)) ? 0 : float.Parse(csvReader.GetField(4), ci);
                        cl.InvoicedAmount = String.IsNullOrEmpty(csvReader.GetField(5)) ? decimal.Zero : decimal.Parse(csvReader.GetField(5), ci);
                        cl.Name = csvReader.GetField(6);
                        cl.GoodsCode = csvReader.GetField(7);
                        cl.CountryOfOriginCode = csvReader.GetField(8);
                        cl.VATRate = String.IsNullOrEmpty(csvReader.GetField(9)) ? 0 : float.Parse(csvReader.GetField(9), ci);
                        cl.PreferentialOriginCode = csvReader.GetField(10);
                        cl.PreferentialOriginDocumentCode = csvReader.GetField(11);
                        // An empty field gives false. Otherwise the field must be an integer and
                        // only 1 gives true, so "2" gives false and "x" throws, marking the row
                        // invalid.
                        if (String.IsNullOrEmpty(csvReader.GetField(12)))
                            cl.HasPreferentialOrigin = false;
                        else
                            cl.HasPreferentialOrigin = int.Parse(csvReader.GetField(12), ci) == 1;
                        cl.RecordIsValid = true;
                    }
                    catch (Exception)
                    {
                        cl.RecordIsValid = false;
                    }
                    listDataSource.Add(cl);
                }
            }
        }
        /// <summary>
        /// Uses the same column layout as `ParseCSV`, but reads the first worksheet in the current
        /// culture. Text columns use direct `(string)` casts, so a cell that ExcelDataReader
        /// returns as a number, such as a purely numeric commodity code, throws and the row is
        /// marked invalid.
        /// </summary>
        public static void ParseXLS(String filePath, BindingList<AESEXPInvoiceItemImportBufferRecord> listDataSource)
        {
            CultureInfo ci = CultureInfo.CurrentCulture;
            Int32 rc = 0;

            using (FileStream stream = File.Open(filePath, FileMode.Open, FileAccess.Read))
            {
                DataSet excelSheetRows = null;
                using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
                {
                    excelSheetRows = reader.AsDataSet();
                }
                DataTable column = null;
                if (excelSheetRows != null && excelSheetRows.Tables.Count > 0)
                {
                    column = excelSheetRows.Tables[0];
                }
                if (column != null)
                {
                    foreach (DataRow r in column.Rows)
                    {
                        AESEXPInvoiceItemImportBufferRecord cl = new AESEXPInvoiceItemImportBufferRecord();
                        rc++;
                        cl.RecordNumber = rc;
                        try
                        {
                            cl.CommodityCode = (string)r[0];
                            var qty = r[1].ToString();

                            // A numeric cell is a double whose ToString uses the current culture,
                            // so parsing it back with the same culture round-trips the value.
                            cl.InvoicedQuantity = String.IsNullOrEmpty(r[1].ToString()) ? 0 : float.Parse(r[1].ToString(), ci);
                            cl.MeasureUnit = (string)r[2];
                            cl.NettoWeight = String.IsNullOrEmpty(r[3].ToString()) ? 0 : float.Parse(r[3].ToString(), ci);
                            cl.InvoicedPrice = String.IsNullOrEmpty(r[4].ToString()) ? 0 : float.Parse(r[4].ToString(), ci);
                            cl.InvoicedAmount = String.IsNullOrEmpty(r[5].ToString()) ? decimal.Zero : decimal.Parse(r[5].ToString(), ci);
                            cl.Name = (string)r[6];
                            cl.GoodsCode = (string)r[7];
                            cl.CountryOfOriginCode = (string)r[8];
                            cl.VATRate = String.IsNullOrEmpty(r[9].ToString()) ? 0 : float.Parse(r[9].ToString(), ci);
                            cl.PreferentialOriginCode = (string)r[10];
                            cl.PreferentialOriginDocumentCode = (string)r[11];
                            if (String.IsNullOrEmpty(r[12].ToString()))
                                cl.HasPreferentialOrigin = false;
                            else
                                cl.HasPreferentialOrigin = int.Parse(r[12].ToString(), ci) == 1;

                            cl.RecordIsValid = true;
                        }
                        catch (Exception)
                        {
                            cl.RecordIsValid = false;
                        }

                        listDataSource.Add(cl);
                    }
                }
            }
        }
        public static void ParseP_C(String filePath, AESEXPInvoiceImportBufferRecord listDataSource)
        {
            CultureInfo ci = CultureInfo.InvariantCulture;
            Int32 rc = 0;
               
            System.IO.StreamReader file = System.IO.File.OpenText(filePath);
            string line;
            int y = 0;
            int y1 = 0;
            string stringSplit = "";
            while ((line = file.ReadLine()) != null)
            {
                y++;
                y1++;

                switch (stringSplit)
                {
                    case "":
                        if (y == 1)
                        {
                            stringSplit = "ISSUER";
                            continue;
                        }
                        break;
                    case "ISSUER":
                        if (y1 == 2)
                            //<consigner> location
                            continue;
                        else
                        {
                            stringSplit = "";
                            y1 = 0;
                            continue;
                        }
                    case "CONSIGNEE":
                        stringSplit = "";
                        y1 = 0;
                        continue;
                    case "DELIVERY":
                        stringSplit = "";
                        y1 = 0;
                        continue;
                    case "ITEM":
                        // Fields are split on every comma, with no handling of quotes.
                        string[] loaded = line.Split(',');
                        AESEXPInvoiceItemImportBufferRecord cl = new AESEXPInvoiceItemImportBufferRecord();
                        // The counter advances before the digit check, so skipped non-item lines
                        // leave gaps in the record numbers.
                        rc++;
                        cl.RecordNumber = rc;
                        if (loaded.Length > 0 && loaded[0].Length > 0)//vsak prvi char v nizu je digit
                            if (loaded[0].All(char.IsDigit))
                            {
                                try
                                {
                                    cl.CommodityCode = loaded[0];
                                    // The goods code joins the commodity code and the name; for
                                    // example "8471" and "Widget" give "8471-Widget".
                                    cl.GoodsCode = loaded[0] + "-" + loaded[2];
                                    cl.Name = loaded[2];
                                    
                                    cl.CountryOfOriginCode = loaded[3];
                                    // Uses fields 4 (quantity), 6 (net weight), 8 (gross weight),
                                    // 10 (amount) and 11 (flag). A short line throws on the
                                    // missing index, and the row is still added, marked invalid.
                                    cl.InvoicedQuantity = String.IsNullOrEmpty(loaded[4]) ? 0 : float.Parse(loaded[4], ci);
                                    cl.MeasureUnit = "NAR";
                                    cl.NettoWeight = String.IsNullOrEmpty(loaded[6]) ? 0 : float.Parse(loaded[6], ci);
                                    cl.GrossWeight = String.IsNullOrEmpty(loaded[8]) ? 0 : float.Parse(loaded[8], ci);
                                    cl.InvoicedAmount = String.IsNullOrEmpty(loaded[10]) ? decimal.Zero : decimal.Parse(loaded[10], ci); ;
                                    if (String.IsNullOrEmpty(loaded[11]))
                                        cl.HasPreferentialOrigin = false;
                                    else
                                        cl.HasPreferentialOrigin = loaded[11] == "yes";
                                    cl.RecordIsValid = true;
                                }
                                catch (Exception)
                                {
                                    cl.RecordIsValid = false;
                                }
                                listDataSource.Items.Add(cl);
                            }
                        continue;
                    default:
                        continue;
                }
                // Only reached in the "" state, because every other state ends its case with
                // continue. A line starting "HS Code" begins the item rows and resets the section
                // counter.
                if (line.StartsWith("HS Code"))
                {
                    stringSplit = "ITEM";
                    y1 = 0;
                    continue;
                }
                if (line.StartsWith("Firma"))
                {
                    stringSplit = "CONSIGNEE";
                    continue;
                }
                if (line.StartsWith("Delivery"))
                {
                    stringSplit = "DELIVERY";
                    continue;
                }
                // Key/value header lines: the key is the text before the first comma. These parses
                // are not wrapped in try, so a malformed header line throws out of the method and
                // into the page initialiser.
                switch (line.Split(',')[0])
                {
                    case "Invoice Number":
                        listDataSource.ID = line.Split(',')[1];
                        break;
                    case "Date":
                        listDataSource.Date = DateTime.Parse(line.Split(',')[1].Trim(), CultureInfo.InvariantCulture);
                        break;
                    case "net weight":
                        // Keeps only the number before the first space in the value; for example
                        // "net weight,12.5 kg" gives 12.5.
                        listDataSource.NettoWeight = float.Parse(line.Split(',')[1].Split(' ')[0], CultureInfo.InvariantCulture);
                        break;
                    case "gross weight":
                        listDataSource.GrossWeight = float.Parse(line.Split(',')[1].Split(' ')[0], CultureInfo.InvariantCulture);
                        break;
                    case "value of goods":
                        // Takes the first quoted part and returns its second space-separated
                        // token; for example `value of goods,"1234.00 EUR"` gives "1234.00 EUR"
                        // and then "EUR".
                        listDataSource.Currency = line.Split('"')[1].Split(' ')[1].Trim();
                        break;
                    default: break;


                }

            }
        }

        private void gridControl1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Blocks Next until both a path and a format are entered. Whether the file exists is not
        /// checked here; a missing file just leaves the preview empty.
        /// </summary>
        private void reportingPeriodPage1_PageValidating(object sender, DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            if (string.IsNullOrEmpty(dataPath.Text))
            {
                e.Valid = false;
            }

            if (string.IsNullOrEmpty(dataFormat.Text))
            {
                e.Valid = false;
            }


            if (!e.Valid)
            {
                e.ErrorText = "Entered values are incorrect";
            }
        }

        private void welcomeWizardPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads an "oid" field from the focused row as an XPO ViewRecord. Any row that cannot be
        /// cast, or any failed lookup, lands in the catch and clears `data.oid`. A null oid value
        /// leaves the previous `data.oid` unchanged.
        /// </summary>
        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                var odes = ((DevExpress.Xpo.ViewRecord)this.gridView1.GetRow(e.FocusedRowHandle))["oid"];
                if (odes != null)
                    data.oid = odes.ToString();
            }
            catch (Exception)
            {
                data.oid = null;
            }
        }

        /// <summary>
        /// Marks that the user pressed Finish. It then overwrites the format stored at preview time
        /// with the lookup's display text, left-padded with '0' to two characters ("5" becomes
        /// "05"; longer text is unchanged), and records the path.
        /// </summary>
        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            data.finishexitmode = true;
            data.dataFormat = dataFormat.Text.PadLeft(2, '0');
            data.dataPath = dataPath.Text;
        }

        private void dataFormat_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void wizardControl1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows an open-file dialog with no filter. Cancelling keeps the current path text.
        /// </summary>
        private void dataPath_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "Select a file...";
                if (dlg.ShowDialog() != DialogResult.Cancel)
                {
                    dataPath.Text = dlg.FileName;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Pages.AddRange order, not the Controls order, decides the page
        /// sequence, and captions and positions come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AESEXPInvoiceImportWizard));
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.reportingPeriodPage1 = new DevExpress.XtraWizard.WizardPage();
            this.dataPath = new DevExpress.XtraEditors.ButtonEdit();
            this.dataFormat = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDataPath = new DevExpress.XtraEditors.LabelControl();
            this.lblDataFormat = new DevExpress.XtraEditors.LabelControl();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.reportingPartyPage = new DevExpress.XtraWizard.WizardPage();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.InvoiceImportBufferRecordBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.CommodityCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.InvoiceImportWizardDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AddNewToCatalogue = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.reportingPeriodPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFormat.Properties)).BeginInit();
            this.reportingPartyPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceImportBufferRecordBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntrastatGenerateWizardlayoutControl1ConvertedLayout)).BeginInit();
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceImportWizardDataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNewToCatalogue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.welcomeWizardPage1);
            this.wizardControl1.Controls.Add(this.reportingPeriodPage1);
            this.wizardControl1.Controls.Add(this.completionWizardPage1);
            this.wizardControl1.Controls.Add(this.reportingPartyPage);
            resources.ApplyResources(this.wizardControl1, "wizardControl1");
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.reportingPeriodPage1,
            this.reportingPartyPage,
            this.completionWizardPage1});
            this.wizardControl1.ShowBackButton = false;
            this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.Click += new System.EventHandler(this.wizardControl1_Click);
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            resources.ApplyResources(this.welcomeWizardPage1, "welcomeWizardPage1");
            this.welcomeWizardPage1.Click += new System.EventHandler(this.welcomeWizardPage1_Click);
            // 
            // reportingPeriodPage1
            // 
            this.reportingPeriodPage1.Controls.Add(this.AddNewToCatalogue);
            this.reportingPeriodPage1.Controls.Add(this.dataPath);
            this.reportingPeriodPage1.Controls.Add(this.dataFormat);
            this.reportingPeriodPage1.Controls.Add(this.lblDataPath);
            this.reportingPeriodPage1.Controls.Add(this.lblDataFormat);
            this.reportingPeriodPage1.Name = "reportingPeriodPage1";
            resources.ApplyResources(this.reportingPeriodPage1, "reportingPeriodPage1");
            this.reportingPeriodPage1.PageValidating += new DevExpress.XtraWizard.WizardPageValidatingEventHandler(this.reportingPeriodPage1_PageValidating);
            this.reportingPeriodPage1.PageInit += new System.EventHandler(this.reportingPeriodPage_PageInit);
            // 
            // dataPath
            // 
            resources.ApplyResources(this.dataPath, "dataPath");
            this.dataPath.Name = "dataPath";
            this.dataPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dataPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.dataPath_ButtonClick);
            // 
            // dataFormat
            // 
            resources.ApplyResources(this.dataFormat, "dataFormat");
            this.dataFormat.Name = "dataFormat";
            this.dataFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dataFormat.Properties.Buttons"))))});
            this.dataFormat.EditValueChanged += new System.EventHandler(this.dataFormat_EditValueChanged);
            // 
            // lblDataPath
            // 
            resources.ApplyResources(this.lblDataPath, "lblDataPath");
            this.lblDataPath.Name = "lblDataPath";
            // 
            // lblDataFormat
            // 
            resources.ApplyResources(this.lblDataFormat, "lblDataFormat");
            this.lblDataFormat.Name = "lblDataFormat";
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Name = "completionWizardPage1";
            resources.ApplyResources(this.completionWizardPage1, "completionWizardPage1");
            // 
            // reportingPartyPage
            // 
            this.reportingPartyPage.Controls.Add(this.gridControl1);
            resources.ApplyResources(this.reportingPartyPage, "reportingPartyPage");
            this.reportingPartyPage.Name = "reportingPartyPage";
            this.reportingPartyPage.PageInit += new System.EventHandler(this.reportingPartyPage_PageInit);
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.InvoiceImportBufferRecordBindingSource;
            resources.ApplyResources(this.gridControl1, "gridControl1");
            this.gridControl1.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("gridControl1.EmbeddedNavigator.Margin")));
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // InvoiceImportBufferRecordBindingSource
            // 
            this.InvoiceImportBufferRecordBindingSource.DataSource = typeof(AESEXPInvoiceItemImportBufferRecord);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.CommodityCode});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView1_FocusedRowChanged);
            // 
            // CommodityCode
            // 
            resources.ApplyResources(this.CommodityCode, "CommodityCode");
            this.CommodityCode.FieldName = "CommodityCode";
            this.CommodityCode.Name = "CommodityCode";
            // 
            // IntrastatGenerateWizardlayoutControl1ConvertedLayout
            // 
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.Controls.Add(this.wizardControl1);
            resources.ApplyResources(this.IntrastatGenerateWizardlayoutControl1ConvertedLayout, "IntrastatGenerateWizardlayoutControl1ConvertedLayout");
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.Name = "IntrastatGenerateWizardlayoutControl1ConvertedLayout";
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(732, 184, 939, 435);
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 6;
            this.layoutControlGroup1.Size = new System.Drawing.Size(677, 432);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.wizardControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(208, 200);
            this.layoutControlItem1.Name = "wizardControl1item";
            this.layoutControlItem1.Size = new System.Drawing.Size(657, 412);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // AddNewToCatalogue
            // 
            resources.ApplyResources(this.AddNewToCatalogue, "AddNewToCatalogue");
            this.AddNewToCatalogue.Name = "AddNewToCatalogue";
            this.AddNewToCatalogue.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            // 
            // AESEXPInvoiceImportWizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.IntrastatGenerateWizardlayoutControl1ConvertedLayout);
            this.MinimizeBox = false;
            this.Name = "AESEXPInvoiceImportWizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.reportingPeriodPage1.ResumeLayout(false);
            this.reportingPeriodPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataFormat.Properties)).EndInit();
            this.reportingPartyPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceImportBufferRecordBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntrastatGenerateWizardlayoutControl1ConvertedLayout)).EndInit();
            this.IntrastatGenerateWizardlayoutControl1ConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvoiceImportWizardDataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AddNewToCatalogue.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

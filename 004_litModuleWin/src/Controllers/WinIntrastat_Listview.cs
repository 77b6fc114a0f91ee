/*
 * Adds a wizard-driven action to the Windows Intrastat list view that builds a new Intrastat
 * report. The action's handler opens a wizard prefilled with the previous month. The handler and
 * the wizard share one WizardData object, which the wizard fills while its dialog is open. If the
 * wizard finishes, the handler copies that data into a new Intrastat in its own object space,
 * calls Recreate and opens the record in an editable detail view.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml.Xsl;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using lit.Module.BusinessObjects.INST;
using DevExpress.ExpressApp.Reports;
using DevExpress.ExpressApp.ReportsV2.Win;
using DevExpress.XtraReports.UserDesigner;

using DevExpress.ExpressApp.Editors;

using DevExpress.XtraReports.UI;
using lit.Module.BusinessObjects;
using CsvHelper;
using CsvHelper.Configuration;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraPivotGrid;
using ExcelDataReader;
using DevExpress.ExpressApp.CloneObject;
using DevExpress.Dashboard.Win;

using DevExpress.ExpressApp.DC;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.Base.General;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace lit.Module.Win.Controllers
{
    public partial class WinIntrastat_ListView : lit.Module.Controllers.Intrastat_ListView { 
    
        public WinIntrastat_ListView()
        {
            InitializeComponent();

        }

        protected override void OnActivated() {
            base.OnActivated();

        }


        protected override void OnViewControlsCreated() {
            base.OnViewControlsCreated();

        }


        protected override void OnDeactivated() {
            base.OnDeactivated();

        }


        private void IntrastatGenerateForm1_Execute(object sender, SimpleActionExecuteEventArgs e) {
            
                IntrastatGenerateWizard wizard = new IntrastatGenerateWizard();
                // The as-cast gives null for an object space that is not XPO-based, and then
                // os.Session throws; the wizard needs the XPO data layer.
                XPObjectSpace os = this.View.ObjectSpace as XPObjectSpace;

                wizard.Dal = os.Session.DataLayer;
                // Month and year come from the same shifted date, so a run in January gives month
                // 12 and the previous year.
                WizardData args = new WizardData() {
                    reportingMonth = DateTime.Now.AddMonths(-1).Month.ToString(),
                    reportingYear = DateTime.Now.AddMonths(-1).Year.ToString(),
                    flowofgoods = "1",
                    PSI = null,

                };

                // The wizard writes its results into args, and finishexitmode and oid are read
                // from it after ShowDialog returns.
                wizard.data = args;
                wizard.reportingMonth.Text = args.reportingMonth;
                wizard.reportingYear.Text = args.reportingYear;
                wizard.flowofgoods.EditValue = args.flowofgoods;
                wizard.ShowDialog();

                if (args.finishexitmode)
                {
            
                // Using a separate object space keeps the new report apart from the list view's
                // unsaved changes until it is saved from the detail view.
                var os2 = Application.CreateObjectSpace();
                Intrastat intra = os2.CreateObject<Intrastat>();

                // int.Parse throws if the wizard text is not numeric.
                intra.ReferencePeriodYear = int.Parse(args.reportingYear);
                intra.ReferencePeriodMonth = int.Parse(args.reportingMonth);
                intra.LookupFlowOfGoods = os2.FindObject<IntrastatFlowOfGoods>(CriteriaOperator.Parse("Code=?", args.flowofgoods));
                // Guid.Parse throws if oid is null or not a valid GUID.
                intra.PSI = os2.FindObject<Party>(CriteriaOperator.Parse("oid=?", Guid.Parse(args.oid)));
                intra.Reportdate = DateTime.Now;
                intra.ReportType = os2.FindObject<IntrastatReportType>(CriteriaOperator.Parse("Code=?", "I"));

                // Recreate is called only after the period, flow, PSI and report type are set.
                intra.Recreate();


                ShowViewParameters svp = new ShowViewParameters();
                DetailView dv = Application.CreateDetailView(os2, intra);
                dv.ViewEditMode = DevExpress.ExpressApp.Editors.ViewEditMode.Edit;
                svp.CreatedView = dv;
                // The new view is shown without a source frame or action.
                Application.ShowViewStrategy.ShowView(svp, new ShowViewSource(null, null));


            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Binds the action to its Execute handler and limits this controller to the root Intrastat
        /// list view.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.IntrastatGenerateFormWin = new DevExpress.ExpressApp.Actions.SimpleAction(this.components);
            // 
            // IntrastatGenerateFormWin
            // 
            this.IntrastatGenerateFormWin.Caption = "Generate Intrastat report";
            this.IntrastatGenerateFormWin.ConfirmationMessage = null;
            this.IntrastatGenerateFormWin.Id = "IntrastatGenerateFormWin_toremove";
            this.IntrastatGenerateFormWin.ImageName = "tools-wizard-2";
            this.IntrastatGenerateFormWin.PaintStyle = DevExpress.ExpressApp.Templates.ActionItemPaintStyle.Image;
            this.IntrastatGenerateFormWin.ToolTip = null;
            this.IntrastatGenerateFormWin.Execute += new DevExpress.ExpressApp.Actions.SimpleActionExecuteEventHandler(this.IntrastatGenerateForm1_Execute);
            // 
            // WinIntrastatListview
            // 
            this.TargetViewId = lit.Module.Controllers_Import.DXPV.INST.Intrastat.ListView_INST.Intrastat_ListView;
            this.TargetViewNesting = DevExpress.ExpressApp.Nesting.Root;
            this.Actions.Add(this.IntrastatGenerateFormWin);

        }

        #endregion

    }

}

namespace lit.Module.Win;

partial class IntrastatGenerateWizard
{
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(IntrastatGenerateWizard));
        wizardControl1 = new DevExpress.XtraWizard.WizardControl();
        welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
        reportingPeriodPage1 = new DevExpress.XtraWizard.WizardPage();
        flowofgoods = new DevExpress.XtraEditors.LookUpEdit();
        lblFlowOfGoods = new DevExpress.XtraEditors.LabelControl();
        reportingMonth = new DevExpress.XtraEditors.ComboBoxEdit();
        reportingYear = new DevExpress.XtraEditors.ComboBoxEdit();
        lblReportingPeriod = new DevExpress.XtraEditors.LabelControl();
        completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
        reportingPartyPage = new DevExpress.XtraWizard.WizardPage();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        Company_Name = new DevExpress.XtraGrid.Columns.GridColumn();
        IntrastatGenerateWizardlayoutControl1ConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
        layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
        layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
        ((System.ComponentModel.ISupportInitialize)wizardControl1).BeginInit();
        wizardControl1.SuspendLayout();
        reportingPeriodPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)flowofgoods.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reportingMonth.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)reportingYear.Properties).BeginInit();
        reportingPartyPage.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)IntrastatGenerateWizardlayoutControl1ConvertedLayout).BeginInit();
        IntrastatGenerateWizardlayoutControl1ConvertedLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
        SuspendLayout();
        // 
        // wizardControl1
        // 
        resources.ApplyResources(wizardControl1, "wizardControl1");
        wizardControl1.Controls.Add(welcomeWizardPage1);
        wizardControl1.Controls.Add(reportingPeriodPage1);
        wizardControl1.Controls.Add(completionWizardPage1);
        wizardControl1.Controls.Add(reportingPartyPage);
        wizardControl1.Name = "wizardControl1";
        wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[]
        {
            welcomeWizardPage1,
            reportingPeriodPage1,
            reportingPartyPage,
            completionWizardPage1
        });
        wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
        wizardControl1.FinishClick += wizardControl1_FinishClick;
        // 
        // welcomeWizardPage1
        // 
        resources.ApplyResources(welcomeWizardPage1, "welcomeWizardPage1");
        welcomeWizardPage1.AllowBack = false;
        welcomeWizardPage1.AllowFinish = false;
        welcomeWizardPage1.Name = "welcomeWizardPage1";
        welcomeWizardPage1.Click += welcomeWizardPage1_Click;
        // 
        // reportingPeriodPage1
        // 
        resources.ApplyResources(reportingPeriodPage1, "reportingPeriodPage1");
        reportingPeriodPage1.AllowFinish = false;
        reportingPeriodPage1.Controls.Add(flowofgoods);
        reportingPeriodPage1.Controls.Add(lblFlowOfGoods);
        reportingPeriodPage1.Controls.Add(reportingMonth);
        reportingPeriodPage1.Controls.Add(reportingYear);
        reportingPeriodPage1.Controls.Add(lblReportingPeriod);
        reportingPeriodPage1.Name = "reportingPeriodPage1";
        reportingPeriodPage1.PageValidating += reportingPeriodPage1_PageValidating;
        reportingPeriodPage1.PageInit += reportingPeriodPage_PageInit;
        reportingPeriodPage1.Click += reportingPeriodPage_Click;
        // 
        // flowofgoods
        // 
        resources.ApplyResources(flowofgoods, "flowofgoods");
        flowofgoods.Name = "flowofgoods";
        flowofgoods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(
                (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("flowofgoods.Properties.Buttons"))
        });
        // 
        // lblFlowOfGoods
        // 
        resources.ApplyResources(lblFlowOfGoods, "lblFlowOfGoods");
        lblFlowOfGoods.Name = "lblFlowOfGoods";
        // 
        // reportingMonth
        // 
        resources.ApplyResources(reportingMonth, "reportingMonth");
        reportingMonth.Name = "reportingMonth";
        reportingMonth.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(
                (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("reportingMonth.Properties.Buttons"))
        });
        reportingMonth.Properties.DropDownRows = 12;
        reportingMonth.SelectedIndexChanged += comboBoxEdit1_SelectedIndexChanged;
        // 
        // reportingYear
        // 
        resources.ApplyResources(reportingYear, "reportingYear");
        reportingYear.Name = "reportingYear";
        reportingYear.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[]
        {
            new DevExpress.XtraEditors.Controls.EditorButton(
                (DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("reportingYear.Properties.Buttons"))
        });
        // 
        // lblReportingPeriod
        // 
        resources.ApplyResources(lblReportingPeriod, "lblReportingPeriod");
        lblReportingPeriod.Name = "lblReportingPeriod";
        // 
        // completionWizardPage1
        // 
        resources.ApplyResources(completionWizardPage1, "completionWizardPage1");
        completionWizardPage1.AllowNext = false;
        completionWizardPage1.Name = "completionWizardPage1";
        // 
        // reportingPartyPage
        // 
        resources.ApplyResources(reportingPartyPage, "reportingPartyPage");
        reportingPartyPage.AllowFinish = false;
        reportingPartyPage.Controls.Add(gridControl1);
        reportingPartyPage.Name = "reportingPartyPage";
        reportingPartyPage.PageInit += reportingPartyPage_PageInit;
        // 
        // gridControl1
        // 
        resources.ApplyResources(gridControl1, "gridControl1");
        gridControl1.EmbeddedNavigator.AccessibleDescription =
            resources.GetString("gridControl1.EmbeddedNavigator.AccessibleDescription");
        gridControl1.EmbeddedNavigator.AccessibleName =
            resources.GetString("gridControl1.EmbeddedNavigator.AccessibleName");
        gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip =
            (DevExpress.Utils.DefaultBoolean)resources.GetObject("gridControl1.EmbeddedNavigator.AllowHtmlTextInToolTip");
        gridControl1.EmbeddedNavigator.Anchor =
            (System.Windows.Forms.AnchorStyles)resources.GetObject("gridControl1.EmbeddedNavigator.Anchor");
        gridControl1.EmbeddedNavigator.BackgroundImage =
            (System.Drawing.Image)resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImage");
        gridControl1.EmbeddedNavigator.BackgroundImageLayout =
            (System.Windows.Forms.ImageLayout)resources.GetObject("gridControl1.EmbeddedNavigator.BackgroundImageLayout");
        gridControl1.EmbeddedNavigator.ImeMode =
            (System.Windows.Forms.ImeMode)resources.GetObject("gridControl1.EmbeddedNavigator.ImeMode");
        gridControl1.EmbeddedNavigator.Margin =
            (System.Windows.Forms.Padding)resources.GetObject("gridControl1.EmbeddedNavigator.Margin");
        gridControl1.EmbeddedNavigator.MaximumSize =
            (System.Drawing.Size)resources.GetObject("gridControl1.EmbeddedNavigator.MaximumSize");
        gridControl1.EmbeddedNavigator.TextLocation =
            (DevExpress.XtraEditors.NavigatorButtonsTextLocation)resources.GetObject("gridControl1.EmbeddedNavigator.TextLocation");
        gridControl1.EmbeddedNavigator.ToolTip = resources.GetString("gridControl1.EmbeddedNavigator.ToolTip");
        gridControl1.EmbeddedNavigator.ToolTipIconType =
            (DevExpress.Utils.ToolTipIconType)resources.GetObject("gridControl1.EmbeddedNavigator.ToolTipIconType");
        gridControl1.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl1.EmbeddedNavigator.ToolTipTitle");
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // gridView1
        // 
        resources.ApplyResources(gridView1, "gridView1");
        gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { Company_Name });
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
        gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
        // 
        // Company_Name
        // 
        resources.ApplyResources(Company_Name, "Company_Name");
        Company_Name.Name = "Company_Name";
        Company_Name.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
        {
            new DevExpress.XtraGrid.GridColumnSummaryItem()
        });
        // 
        // IntrastatGenerateWizardlayoutControl1ConvertedLayout
        // 
        resources.ApplyResources(IntrastatGenerateWizardlayoutControl1ConvertedLayout,
            "IntrastatGenerateWizardlayoutControl1ConvertedLayout");
        IntrastatGenerateWizardlayoutControl1ConvertedLayout.Controls.Add(wizardControl1);
        IntrastatGenerateWizardlayoutControl1ConvertedLayout.Name = "IntrastatGenerateWizardlayoutControl1ConvertedLayout";
        IntrastatGenerateWizardlayoutControl1ConvertedLayout.Root = layoutControlGroup1;
        // 
        // layoutControlGroup1
        // 
        resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
        layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
        layoutControlGroup1.ExpandButtonVisible = true;
        layoutControlGroup1.GroupBordersVisible = false;
        layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1 });
        layoutControlGroup1.Name = "layoutControlGroup1";
        layoutControlGroup1.OptionsItemText.TextToControlDistance = 6;
        layoutControlGroup1.Size = new System.Drawing.Size(677, 432);
        layoutControlGroup1.TextVisible = false;
        // 
        // layoutControlItem1
        // 
        resources.ApplyResources(layoutControlItem1, "layoutControlItem1");
        layoutControlItem1.Control = wizardControl1;
        layoutControlItem1.Location = new System.Drawing.Point(0, 0);
        layoutControlItem1.MinSize = new System.Drawing.Size(208, 200);
        layoutControlItem1.Name = "wizardControl1item";
        layoutControlItem1.Size = new System.Drawing.Size(657, 412);
        layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
        layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
        layoutControlItem1.TextVisible = false;
        // 
        // IntrastatGenerateWizard
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Controls.Add(IntrastatGenerateWizardlayoutControl1ConvertedLayout);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "IntrastatGenerateWizard";
        ((System.ComponentModel.ISupportInitialize)wizardControl1).EndInit();
        wizardControl1.ResumeLayout(false);
        reportingPeriodPage1.ResumeLayout(false);
        reportingPeriodPage1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)flowofgoods.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)reportingMonth.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)reportingYear.Properties).EndInit();
        reportingPartyPage.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)IntrastatGenerateWizardlayoutControl1ConvertedLayout).EndInit();
        IntrastatGenerateWizardlayoutControl1ConvertedLayout.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
        ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
        ResumeLayout(false);
    }

    private DevExpress.XtraWizard.WizardControl wizardControl1;
    private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
    private DevExpress.XtraWizard.WizardPage reportingPeriodPage1;
    private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
    private DevExpress.XtraLayout.LayoutControl IntrastatGenerateWizardlayoutControl1ConvertedLayout;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    private DevExpress.XtraEditors.LabelControl lblReportingPeriod;
    private DevExpress.XtraEditors.LabelControl lblFlowOfGoods;
    private DevExpress.XtraWizard.WizardPage reportingPartyPage;
    private DevExpress.XtraGrid.GridControl gridControl1;
    public DevExpress.XtraEditors.ComboBoxEdit reportingMonth;
    public DevExpress.XtraEditors.ComboBoxEdit reportingYear;
    public DevExpress.XtraEditors.LookUpEdit flowofgoods;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn Company_Name;
}

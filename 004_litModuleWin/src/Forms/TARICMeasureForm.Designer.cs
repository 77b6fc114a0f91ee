namespace lit.Module.Win.Forms
{
    partial class TARICMeasureForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TARICMeasureForm));
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.btnSelect = new DevExpress.XtraEditors.SimpleButton();
            this.textEditTarAddCod = new DevExpress.XtraEditors.TextEdit();
            this.textEditNatAddCod = new DevExpress.XtraEditors.TextEdit();
            this.textEditCert = new DevExpress.XtraEditors.TextEdit();
            this.textEditQuotaNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblTarAddCod = new System.Windows.Forms.Label();
            this.lblNatAddCod = new System.Windows.Forms.Label();
            this.lblCert = new System.Windows.Forms.Label();
            this.lblQuotaNumber = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTarAddCod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNatAddCod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCert.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQuotaNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            resources.ApplyResources(this.treeList1, "treeList1");
            this.treeList1.Name = "treeList1";
            this.treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.treeList1_FocusedNodeChanged);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // textEditTarAddCod
            // 
            resources.ApplyResources(this.textEditTarAddCod, "textEditTarAddCod");
            this.textEditTarAddCod.Name = "textEditTarAddCod";
            this.textEditTarAddCod.Properties.ReadOnly = true;
            this.textEditTarAddCod.Properties.UseReadOnlyAppearance = false;
            // 
            // textEditNatAddCod
            // 
            resources.ApplyResources(this.textEditNatAddCod, "textEditNatAddCod");
            this.textEditNatAddCod.Name = "textEditNatAddCod";
            this.textEditNatAddCod.Properties.ReadOnly = true;
            this.textEditNatAddCod.Properties.UseReadOnlyAppearance = false;
            // 
            // textEditCert
            // 
            resources.ApplyResources(this.textEditCert, "textEditCert");
            this.textEditCert.Name = "textEditCert";
            this.textEditCert.Properties.ReadOnly = true;
            this.textEditCert.Properties.UseReadOnlyAppearance = false;
            // 
            // textEditQuotaNumber
            // 
            resources.ApplyResources(this.textEditQuotaNumber, "textEditQuotaNumber");
            this.textEditQuotaNumber.Name = "textEditQuotaNumber";
            this.textEditQuotaNumber.Properties.ReadOnly = true;
            this.textEditQuotaNumber.Properties.UseReadOnlyAppearance = false;
            // 
            // lblTarAddCod
            // 
            resources.ApplyResources(this.lblTarAddCod, "lblTarAddCod");
            this.lblTarAddCod.Name = "lblTarAddCod";
            // 
            // lblNatAddCod
            // 
            resources.ApplyResources(this.lblNatAddCod, "lblNatAddCod");
            this.lblNatAddCod.Name = "lblNatAddCod";
            this.lblNatAddCod.Click += new System.EventHandler(this.label1_Click);
            // 
            // lblCert
            // 
            resources.ApplyResources(this.lblCert, "lblCert");
            this.lblCert.Name = "lblCert";
            // 
            // lblQuotaNumber
            // 
            resources.ApplyResources(this.lblQuotaNumber, "lblQuotaNumber");
            this.lblQuotaNumber.Name = "lblQuotaNumber";
            // 
            // TARICMeasureForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.lblQuotaNumber);
            this.Controls.Add(this.lblCert);
            this.Controls.Add(this.lblNatAddCod);
            this.Controls.Add(this.lblTarAddCod);
            this.Controls.Add(this.textEditQuotaNumber);
            this.Controls.Add(this.textEditCert);
            this.Controls.Add(this.textEditNatAddCod);
            this.Controls.Add(this.textEditTarAddCod);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.treeList1);
            this.KeyPreview = true;
            this.Name = "TARICMeasureForm";
            this.Load += new System.EventHandler(this.TARICMeasureForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TARICMeasureForm_KeyDown);
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.TARICMeasureForm_PreviewKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditTarAddCod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditNatAddCod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditCert.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditQuotaNumber.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.TextEdit textEditTarAddCod;
        private DevExpress.XtraEditors.TextEdit textEditNatAddCod;
        private DevExpress.XtraEditors.TextEdit textEditCert;
        private DevExpress.XtraEditors.TextEdit textEditQuotaNumber;
        private System.Windows.Forms.Label lblTarAddCod;
        private System.Windows.Forms.Label lblNatAddCod;
        private System.Windows.Forms.Label lblCert;
        private System.Windows.Forms.Label lblQuotaNumber;
    }
}

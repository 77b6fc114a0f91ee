using System.IO.Compression;
using System.ComponentModel;
using DevExpress.Dashboard;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Xpo;
using DevExpress.XtraEditors;
using lit.Module.BusinessObjects.INST;


namespace lit.Module.Win.Controllers {
    public partial class WinIntrastat_ListView
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.ExpressApp.Actions.SimpleAction IntrastatGenerateFormWin;



    }
}

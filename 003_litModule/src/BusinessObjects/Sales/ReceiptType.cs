/*
 * Defines a receipt type: its code and name, the format strings used to build a sequence
 * identifier and a reference number, and print settings such as a report, a background image and
 * flags for parts of the printout. SeqIdExp is derived rather than typed. Each interactive change
 * to Code, SeparatedByYear or SeparatedByOU rebuilds it through GenerateSeqIdExp, so a hand edit
 * lasts only until one of those three is set again. AfterConstruction fills defaults for a new
 * record from the current user's business environment, and the setters it calls rebuild the
 * sequence expression along the way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.ReportsV2;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module.Controllers;
using System.Drawing.Design;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// DefaultProperty points lookups and captions at DisplayName, so a receipt type appears as its
    /// code and name together.
    /// </summary>
    [NavigationItem("Commercial")]
    [DefaultProperty("DisplayName")]
    [XafDisplayName("Receipt Type")]
    public class ReceiptType : BaseObject
    {
        private string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code of receipt.")]
        public string Code
        {
            get { return _Code; }
            set
            {
                bool changed = SetPropertyValue<string>("Code", ref _Code, value);
                // This runs on every interactive assignment, whether or not the value changed. The
                // guard skips loading and saving, so stored SeqIdExp values are read back exactly
                // as they were saved.
                if (!IsSaving && !IsLoading) GenerateSeqIdExp();
            }
        }

        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Name of service.")]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue<string>("Name", ref _Name, value); }
        }
        /// <summary>
        /// Because this is a PersistentAlias, the concatenation can also be used in criteria and
        /// sorting. Code "RCP01" with Name "Cash" gives "RCP01 - Cash", and the getter asks XPO to
        /// evaluate the same expression in memory.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Name)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }

        private bool _SeparatedByYear;
        [XafDisplayName("SeparatedByYear")]
        [ToolTip("")]
        public bool SeparatedByYear
        {
            get { return _SeparatedByYear; }
            set
            {
                bool changed = SetPropertyValue<bool>("SeparatedByYear", ref _SeparatedByYear, value);
                // Toggling the year split adds or removes the "_Y{0:yy}" segment of SeqIdExp.
                if (!IsSaving && !IsLoading) GenerateSeqIdExp();
            }
        }

        private bool _SeparatedByOU;
        [XafDisplayName("SeparatedByOU")]
        [ToolTip("")]
        public bool SeparatedByOU
        {
            get { return _SeparatedByOU; }
            set
            {
                bool changed = SetPropertyValue<bool>("SeparatedByOU", ref _SeparatedByOU, value);
                // Toggling the unit split adds or removes the trailing "_OU{1}" segment.
                if (!IsSaving && !IsLoading) GenerateSeqIdExp();
            }
        }

        /// <summary>
        /// SeqIdExp is a composite format string with {0} and {1} left open for the caller. The
        /// year segment formats {0} with "yy", and the unit segment inserts {1} as given.
        /// </summary>
        private string _SeqIdExp;
        [XafDisplayName("SeqIdExp")]
        [ToolTip("Izraz za kreiranje oznake sekvence.\n Specijalni zankovi su {0} - godina, {1} - organizaciona jedinica.")]
        public string SeqIdExp
        {
            get { return _SeqIdExp; }
            set { SetPropertyValue<string>("SeqIdExp", ref _SeqIdExp, value); }
        }

        /// <summary>
        /// RefNumExp is also a composite format string, but the setters here never rebuild it; it
        /// only gets a default in AfterConstruction.
        /// </summary>
        private string _RefNumExp;
        [XafDisplayName("RefNumExp")]
        [ToolTip("Izraz za kreiranje broja potvrde.\n Specijalni zankovi su {0} - godina, {1} - organizaciona jedinica.")]
        public string RefNumExp
        {
            get { return _RefNumExp; }
            set { SetPropertyValue<string>("RefNumExp", ref _RefNumExp, value); }
        }

        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description")]
        [ModelDefault("RowCount", "2")]
        [Size(512)]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue<string>("Description", ref _Description, value); }
        }
        /// <summary>
        /// Report links the receipt type to a stored XAF report definition, edited in the Print
        /// layout group.
        /// </summary>
        private ReportDataV2 _Report;
        [XafDisplayName("Report")]
        [ToolTip("")]
        [DetailViewLayout("Print")]
        public ReportDataV2 Report
        {
            get { return _Report; }
            set { SetPropertyValue("Report", ref _Report, value); }
        }

        /// <summary>
        /// BackgroundImageMode, ImageData, BackgroundImageAlignment and BackgroundImageViewMode
        /// together describe the watermark or background image. They share the Print layout group
        /// and appear only in the detail view.
        /// </summary>
        private BackgroundImageMode _BackgroundImageMode;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("Mode")]
        [ToolTip("Watermark/Background image mode.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Print")]
        public BackgroundImageMode BackgroundImageMode
        {
            get { return _BackgroundImageMode; }
            set { SetPropertyValue<BackgroundImageMode>("BackgroundImageMode", ref _BackgroundImageMode, value); }
        }
        /// <summary>
        /// The first file filter offers common image types in the picker and the second lets any
        /// file through; the numbers set their order in the dialog.
        /// </summary>
        private FileData _ImageData;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("Image")]
        [ToolTip("Watermark/Background image data.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Print")]
        [FileTypeFilter("Image", 1, "*.png", "*.gif", "*.jpeg", "*.jpg")]
        [FileTypeFilter("AllFiles", 2, "*.*")]
        public FileData ImageData
        {
            get { return _ImageData; }
            set { SetPropertyValue<FileData>("ImageData", ref _ImageData, value); }
        }
        private BackgroundImageAlignment _BackgroundImageAlignment;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("Alignment")]
        [ToolTip("Watermark/Background image alignment.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Print")]
        public BackgroundImageAlignment BackgroundImageAlignment
        {
            get { return _BackgroundImageAlignment; }
            set { SetPropertyValue<BackgroundImageAlignment>("BackgroundImageAlignment", ref _BackgroundImageAlignment, value); }
        }
        private BackgroundImageViewMode _BackgroundImageViewMode;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("Viewmode")]
        [ToolTip("Watermark/Background image view mode.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DevExpress.ExpressApp.Model.DetailViewLayout("Print")]
        public BackgroundImageViewMode BackgroundImageViewMode
        {
            get { return _BackgroundImageViewMode; }
            set { SetPropertyValue<BackgroundImageViewMode>("BackgroundImageViewMode", ref _BackgroundImageViewMode, value); }
        }
        #region Print
        /// <summary>
        /// All four DoNotPrint flags start false on a new record, since AfterConstruction sets none
        /// of them.
        /// </summary>
        private bool _DoNotPrintIssuer;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("DoNotPrintIssuer")]
        [ToolTip("Do not print issuer data.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Print")]
        public bool DoNotPrintIssuer
        {
            get { return _DoNotPrintIssuer; }
            set { SetPropertyValue<bool>("DoNotPrintIssuer", ref _DoNotPrintIssuer, value); }
        }
        private bool _DoNotPrintContactData;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("DoNotPrintContactData")]
        [ToolTip("Do not print contact data.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Print")]
        public bool DoNotPrintContactData
        {
            get { return _DoNotPrintContactData; }
            set { SetPropertyValue<bool>("DoNotPrintContactData", ref _DoNotPrintContactData, value); }
        }
        private bool _DoNotPrintTookOver;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("DoNotPrintTookOver")]
        [ToolTip("Do not print took over clause.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Print")]
        public bool DoNotPrintTookOver
        {
            get { return _DoNotPrintTookOver; }
            set { SetPropertyValue<bool>("DoNotPrintTookOver", ref _DoNotPrintTookOver, value); }
        }
        private bool _DoNotPrintBankData;
        [Aggregated, ExpandObjectMembers(ExpandObjectMembers.Never)]
        [XafDisplayName("DoNotPrintBankData")]
        [ToolTip("Do not print bank data.")]
        [VisibleInListView(false), VisibleInDetailView(true), VisibleInLookupListView(false)]
        [DetailViewLayout("Print")]
        public bool DoNotPrintBankData
        {
            get { return _DoNotPrintBankData; }
            set { SetPropertyValue<bool>("DoNotPrintBankData", ref _DoNotPrintBankData, value); }
        }
        #endregion Print
        private UBLProfileID _Profile;
        [XafDisplayName("Profile")]
        [ToolTip("Default bussiness profile")]
        public UBLProfileID Profile
        {
            get { return _Profile; }
            set { SetPropertyValue<UBLProfileID>("Profile", ref _Profile, value); }
        }

        public ReceiptType(Session session) : base(session) {}
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // The environment and its OrganisationalUnit are dereferenced without checks, so both
            // must exist when a receipt type is created.
            CurrentUserBusinessEnvironment env = litModule.CurrentUserBusinessEnvironmentObject;
            // The step order shapes SeqIdExp. Setting Code first yields "RECEIPT_RCP01" while both
            // flags are still false, and the unit flag may then append "_OU{1}". Setting the year
            // flag last rebuilds it to "RECEIPT_RCP01_Y{0:yy}", or to
            // "RECEIPT_RCP01_Y{0:yy}_OU{1}" when an AccntCode exists.
            this.Code = "RCP01";
            // The unit split follows whether the current unit has an accounting code; a null or
            // empty AccntCode turns it off.
            if (String.IsNullOrEmpty(env.OrganisationalUnit.AccntCode)) 
            {
                this.SeparatedByOU = false;
            } 
            else {
                this.SeparatedByOU = true;
            }
            this.SeparatedByYear = true;
            // Default reference number layout uses the placeholders {0} = id, {1} = IssueDate and
            // {2} = the unit's AccntCode that Receipt.GenerateReferenceNumber passes; {0,5:#####}
            // right-aligns the first argument in five characters, so 42 becomes "   42".
            this.RefNumExp = "{0,5:#####}/{1:yyyy}/{2}";
        }

        /// <summary>
        /// Rebuilds SeqIdExp from scratch, so the segments always come in the order code, year,
        /// unit. For example, Code " R2 " with only the year flag set gives "RECEIPT_R2_Y{0:yy}".
        /// </summary>
        private void GenerateSeqIdExp()
        {
            // A null Code is treated as empty before Trim is called; setting Code to null through
            // the UI reaches this line.
            this.SeqIdExp = "RECEIPT_" + (this.Code ?? String.Empty).Trim();
            // "{0:yy}" and "{1}" stay as literal placeholders here; they are filled only when
            // SeqIdExp is later used as a format string.
            this.SeqIdExp = this.SeqIdExp + (this.SeparatedByYear ? "_Y{0:yy}" : "");
            this.SeqIdExp = this.SeqIdExp + (this.SeparatedByOU ? "_OU{1}" : "");
        }
    }
}

/*
 * Defines a persisted invoice type that holds the numbering, payment, note, footer and print
 * settings used for invoices of that type. A new record gets defaults in AfterConstruction: code
 * INV01, separation by year, separation by organisational unit when the current user's unit has an
 * accounting code, a reference-number pattern, and "/" as the separator. GenerateSeqIdExp rebuilds
 * the sequence pattern SeqIdExp whenever Code or one of the three SeparatedBy flags is set outside
 * loading and saving. OnSaving then fills in a blank separator and a missing image object before
 * the base save runs.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Actions;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.Validation;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
using System.Drawing;
using Raverus;
using Raverus.FiskalizacijaDEV;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// Records show and are looked up by DisplayName, which is the code and the name joined
    /// together, and they are listed under the Commercial navigation group.
    /// </summary>
    [DefaultProperty("DisplayName")]
    [NavigationItem("Commercial")]
    [XafDisplayName("Invoice Type")]
    public class InvoiceType : BaseObject, IeInvoiceProfile
    {

        string _Code;
        string _Name;
        int _DueDay;

        bool _SeparatedByYear;
        bool _SeparatedByOU;
        bool _SeparatedByDev;
        /// <summary>
        /// This is a derived pattern. A hand-edited value lasts only until Code or a SeparatedBy
        /// flag is next set outside loading and saving, because GenerateSeqIdExp then overwrites
        /// it.
        /// </summary>
        string _SeqIdExp;
        string _RefNumExp;
        string _RefNumExpSep;
        TraceabilityLevel _TraceabilityLevel;


        FiscalPaymentType _PaymentType;
        CashRegister _DebitCashRegister;
        string _Description;
        string _NoteGenEXP;
        string _FooterGenEXP;
        string _DescOfPayGenEXP;
        string _CreditorModel;
        string _CreditorReferenceGenExp;

        /// <summary>
        /// Print settings start here. They are shown only in the Print group of the detail view.
        /// </summary>
        private ReportDataV2 _Report;
        private BackgroundImageMode _BackgroundImageMode;
        private FileData _ImageData;
        private BackgroundImageAlignment _BackgroundImageAlignment;
        private BackgroundImageViewMode _BackgroundImageViewMode;
        bool _DoNotPrintIssuer;
        bool _DoNotPrintContactData;
        bool _DoNotPrintTookOver;
        bool _DoNotPrintBankData;

        UBLProfileID _Profile;
        public InvoiceType(DevExpress.Xpo.Session session) : base(session) { }



        public override void AfterConstruction()
        {
            base.AfterConstruction();

            // This is read once, and any link in the chain may be null. The null-conditional
            // accesses below treat a missing environment, unit or accounting code the same as an
            // empty code, which turns organisational-unit separation off.
            CurrentUserBusinessEnvironment CUBEnv = litModule.CurrentUserBusinessEnvironmentObject;

            // Setting Code already runs GenerateSeqIdExp, and each flag setter below runs it
            // again, so the final SeqIdExp reflects every default whatever order they are set in.
            // With a unit code present, the result is INVOICE_INV01_Y{0:yy}_OU{1}.
            Code = "INV01";

            if (string.IsNullOrEmpty(CUBEnv?.OrganisationalUnit?.AccntCode))
            {
                SeparatedByOU = false;
            }
            else
                SeparatedByOU = true;
            
            SeparatedByYear = true;
            // This is a standard composite format. {0,5:#####} right-aligns argument 0 in five
            // characters with no leading zeros, and {3} appears twice as the separator. Formatting
            // 42, "A", "B", "/" gives "   42/A/B". A six-digit number such as 123456 is not cut;
            // it simply takes six characters.
            RefNumExp = "{0,5:#####}{3}{1}{3}{2}";
            // This matches the fallback in OnSaving and fits the one-character size set on
            // RefNumExpSep.
            RefNumExpSep = "/";

            // A lone {0} passes the first format argument through unchanged, so by default the
            // note and the creditor reference are exactly that argument.
            NoteGenEXP = "{0}";
            CreditorReferenceGenExp = "{0}";

        }
        protected override void OnSaving()
        {
            // A null or empty separator is replaced before each save, so a saved record has a
            // separator for the {3} slot of RefNumExp.
            if(string.IsNullOrEmpty(RefNumExpSep))
                RefNumExpSep = "/";
            
            // Each save leaves ImageData non-null, even when no image was chosen, so readers after
            // a save find a FileData object rather than null.
            if (ImageData == null)
                ImageData = new FileData(Session);
            // The fills above are made before the base save runs.
            base.OnSaving();
        }

        /// <summary>
        /// The pattern is the trimmed Code followed by one suffix per enabled flag, always in the
        /// order year, unit, device. The placeholders {0}, {1} and {2} are left in place to be
        /// formatted later. For example, Code " INV02 " with only the device flag on gives
        /// INVOICE_INV02_DEV{2}.
        /// </summary>
        void GenerateSeqIdExp()
        {
            // A null Code counts as empty; the Code setter calls this only for non-null values, while
            // the flag setters call it whatever Code holds.
            SeqIdExp = "INVOICE_" + Code?.Trim() ;
            // When argument 0 is a DateTime, the yy format gives the last two digits of its year.
            SeqIdExp += (SeparatedByYear ? "_Y{0:yy}" : "");
            SeqIdExp += (SeparatedByOU ? "_OU{1}" : "");
            SeqIdExp += (SeparatedByDev ? "_DEV{2}" : "");
        }

        /// <summary>
        /// The value is computed through the persistent alias rather than stored. With Code INV01
        /// and Name Retail it reads "INV01 - Retail".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Name)")]
        public string DisplayName
        {
            get { return ((string)(EvaluateAlias("DisplayName"))); }
        }
        [ToolTip("Code of invoice.")]
        [NonCloneable]
        [XafDisplayName("Code")]
        public string Code
        {
            get { return _Code; }
            set {
                SetPropertyValue("Code", ref _Code, value);
                // This is skipped while loading, so the stored SeqIdExp is not overwritten as XPO
                // fills in properties, and it is skipped while saving. A null Code leaves SeqIdExp
                // as it was.
                if(!IsSaving && !IsLoading && value != null)
                    GenerateSeqIdExp(); 
            }
        }
        [ToolTip("Name of service.")]
        [XafDisplayName("Name")]
        public string Name
        {
            get { return _Name; }
            set
            {
                SetPropertyValue("Name", ref _Name, value);
            }
        }
        [ToolTip("Due (number of days).")]
        [XafDisplayName("DueDay")]
        public int DueDay
        {
            get { return _DueDay; }
            set
            {
                SetPropertyValue("_DueDay", ref _DueDay, value);
            }
        }

        [ToolTip("Separated by year of issue")]
        [XafDisplayName("SeparatedByYear")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public bool SeparatedByYear
        {
            get { return _SeparatedByYear; }
            set
            {
                SetPropertyValue("SeparatedByYear", ref _SeparatedByYear, value);
                // The regeneration does not depend on whether the value changed, so assigning the
                // same value still rebuilds SeqIdExp.
                if (!IsSaving && !IsLoading)
                    GenerateSeqIdExp();
            }
        }
        [ToolTip("Separated by organisational unit")]
        [XafDisplayName("SeparatedByOU")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public bool SeparatedByOU
        {
            get { return _SeparatedByOU; }
            set
            {
                SetPropertyValue("SeparatedByOU", ref _SeparatedByOU, value);
                // The same guard as in SeparatedByYear applies. Turning this on adds _OU{1} after
                // the year part, if there is one.
                if (!IsSaving && !IsLoading)
                    GenerateSeqIdExp();
            }
        }
        [ToolTip("Separated by device")]
        [XafDisplayName("SeparatedByDev")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public bool SeparatedByDev
        {
            get { return _SeparatedByDev; }
            set
            {
                SetPropertyValue("SeparatedByDev", ref _SeparatedByDev, value);
                // Turning this on adds _DEV{2} as the last suffix of SeqIdExp.
                if (!IsSaving && !IsLoading)
                    GenerateSeqIdExp();
            }
        }
        [ToolTip("Izraz za kreiranje oznake sekvence.\n Specijalni zankovi su {0} - godina, {1} - organizaciona jedinica., {2} - uređaj")]
        [XafDisplayName("SeqIdExp")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public string SeqIdExp
        {
            get { return _SeqIdExp; }
            set
            {
                // This setter is plain, so SeqIdExp can be assigned directly; the field comment
                // notes when such a value gets replaced.
                SetPropertyValue("SeqIdExp", ref _SeqIdExp, value);
            }
        }

        [ToolTip("Izraz za kreiranje broja računa.\n Specijalni zankovi su {0} - redni broj, {1} - organizaciona jedinica., {2} - uređaj,{3}-separator")]
        [XafDisplayName("RefNumExp")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public string RefNumExp
        {
            get { return _RefNumExp; }
            set
            {
                // Per the tooltip, {3} here is the separator stored in RefNumExpSep.
                SetPropertyValue("RefNumExp", ref _RefNumExp, value);
            }
        }

        /// <summary>
        /// Size(1) limits the persisted column to a single character.
        /// </summary>
        [ToolTip("Znak za odvajanje dijelova broja računa.")]
        [XafDisplayName("RefNumExpSep")]
        [Size(1)]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public string RefNumExpSep
        {
            get { return _RefNumExpSep; }
            set
            {
                SetPropertyValue("RefNumExpSep", ref _RefNumExpSep, value);
            }
        }

        [ToolTip("Nivo sljedivosti \n Poslovni prostor (organizaciona jedinica) \n Naplatni uređaj (računalo, kasa).")]
        [XafDisplayName("TraceabilityLevel")]
        [DetailViewLayout(LayoutColumnPosition.Left, "ReferenceNumber", 1)]
        public TraceabilityLevel TraceabilityLevel
        {
            get { return _TraceabilityLevel; }
            set
            {
                SetPropertyValue("TraceabilityLevel", ref _TraceabilityLevel, value);
            }
        }
        

        [ToolTip("Default payment type.")]
        [XafDisplayName("PaymentType")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Payment", 1)]
        public FiscalPaymentType PaymentType
        {
            get { return _PaymentType; }
            set
            {
                // The default is the enum's zero value, since AfterConstruction does not set it.
                SetPropertyValue("PaymentType", ref _PaymentType, value);
            }
        }
        
        [ToolTip("Debit Cash Register.")]
        [XafDisplayName("DebitCashRegister")]
        public CashRegister DebitCashRegister
        {
            get { return _DebitCashRegister; }
            set
            {
                SetPropertyValue("DebitCashRegister", ref _DebitCashRegister, value);
            }
        }
        [ToolTip("Description")]
        [XafDisplayName("Description")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set
            {
                SetPropertyValue("Description", ref _Description, value);
            }
        }

        /// <summary>
        /// This is a composite format pattern. The tooltip lists eleven slots, {0} to {10}, and the
        /// default "{0}" outputs only the first.
        /// </summary>
        [ToolTip("Izraz za kreiranje napomene.\n " +
            "Unutar teksta umetnite {x} za prijenos vrijednosti. Gdje {x} može biti: \n" +
            "{0}-VATEX-tekst izuzeća od poreza\n" +
            "{1}-Consignee-primatelj\n" +
            "{2}-Consignor-pošiljatelj\n" +
            "{3}-Description-opis robe\n" +
            "{4}-DeliveryTerms-paritet\n" +
            "{5}-TransportMean-prijevozno sredstvo\n" +
            "{6}-Declaration-UCD/ICD\n" +
            "{7}-Value-vrijednost\n" +
            "{8}-GrossMass/NetMass/Packaging-bruto masa/neto masa/pakiranja\n" +
            "{9}-DutiesAndtaxes-davanja i porezi\n" +
            "{10}-popratni tekst ")]
        [XafDisplayName("NoteGenEXP")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string NoteGenEXP
        {
            get { return _NoteGenEXP; }
            set
            {
                SetPropertyValue("NoteGenEXP", ref _NoteGenEXP, value);
            }
        }


        [ToolTip("Izraz za kreiranje teksta podnožja.\n " +
            "Unutar teksta umetnite {x} za prijenos vrijednosti. Gdje {x} može biti: \n" +
            "{0}-naziv poduzeća/obrta\n" +
            "{1}-dodatne informacije\n" +
            "{2}-registracija\n" +
            "{3}-članovi uprave\n" +
            "{4}-temeljni kapital")]
        [XafDisplayName("FooterGenEXP")]
        [DetailViewLayout(LayoutColumnPosition.Left)]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string FooterGenEXP
        {
            get { return _FooterGenEXP; }
            set
            {
                SetPropertyValue("FooterGenEXP", ref _FooterGenEXP, value);
            }
        }
        /// <summary>
        /// Size(140) limits the stored pattern, not the text it formats to.
        /// </summary>
        [ToolTip("Izraz za kreiranje teksta opisa plaćanja.\n " +
            "Unutar teksta umetnite {x} za prijenos vrijednosti. Gdje {x} može biti: \n" +
            "{0}-broj računa\n")]
        [XafDisplayName("DescriptionGenEXP")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Payment", 1)]
        [Size(140)]
        public string DescOfPayGenEXP
        {
            get { return _DescOfPayGenEXP; }
            set
            {
                SetPropertyValue("DescOfPayGenEXP", ref _DescOfPayGenEXP, value);
            }
        }

        /// <summary>
        /// Size(4) limits the stored model to four characters.
        /// </summary>
        [ToolTip("Creditor payment model")]
        [XafDisplayName("CreditorModel")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Payment", 1)]
        [Size(4)]
        public string CreditorModel
        {
            get { return _CreditorModel; }
            set
            {
                SetPropertyValue("CreditorModel", ref _CreditorModel, value);
            }
        }
        /// <summary>
        /// The default "{0}" set in AfterConstruction passes the first argument straight through.
        /// </summary>
        [ToolTip("Creditor payment reference")]
        [XafDisplayName("CreditorReference")]
        [DetailViewLayout(LayoutColumnPosition.Left, "Payment", 1)]
        public string CreditorReferenceGenExp
        {
            get { return _CreditorReferenceGenExp; }
            set
            {
                SetPropertyValue("CreditorReferenceGenExp", ref _CreditorReferenceGenExp, value);
            }
        }

        /// <summary>
        /// This is a reference to a report definition. It stays null until one is chosen.
        /// </summary>
        [ToolTip("")]
        [XafDisplayName("Report")]
        [DetailViewLayout("Print")]
        public ReportDataV2 Report
        {
            get { return _Report; }
            set { SetPropertyValue("Report", ref _Report, value); }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("Mode")]
        [ToolTip("Watermark/Background image mode.")]
        public BackgroundImageMode BackgroundImageMode
        {
            get { return _BackgroundImageMode; }
            set { SetPropertyValue("BackgroundImageMode", ref _BackgroundImageMode, value); }
        }

        /// <summary>
        /// The filters offer image extensions first and all files second. Because of [Aggregated],
        /// XPO treats the FileData as owned by this record.
        /// </summary>
        [FileTypeFilter("Image", 1, "*.png", "*.gif", "*.jpeg", "*.jpg")]
        [FileTypeFilter("AllFiles", 2, "*.*")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("Image")]
        [ToolTip("Watermark/Background image data.")]
        public FileData ImageData
        {
            get { return _ImageData; }
            set
            {
                SetPropertyValue("ImageData", ref _ImageData, value);
            }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("Alignment")]
        [ToolTip("Watermark/Background image alignment.")]
        public BackgroundImageAlignment BackgroundImageAlignment
        {
            get { return _BackgroundImageAlignment; }
            set { SetPropertyValue("BackgroundImageAlignment", ref _BackgroundImageAlignment, value); }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("Viewmode")]
        [ToolTip("Watermark/Background image view mode.")]
        public BackgroundImageViewMode BackgroundImageViewMode
        {
            get { return _BackgroundImageViewMode; }
            set { SetPropertyValue("BackgroundImageViewMode", ref _BackgroundImageViewMode, value); }
        }

        /// <summary>
        /// The DoNotPrint flags are never set in AfterConstruction, so they start as false and
        /// every section prints until a flag is switched on.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("DoNotPrintIssuer")]
        [ToolTip("Do not print issuer data.")]
        public bool DoNotPrintIssuer
        {
            get { return _DoNotPrintIssuer; }
            set
            {
                SetPropertyValue("DoNotPrintIssuer", ref _DoNotPrintIssuer, value);
            }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("DoNotPrintContactData")]
        [ToolTip("Do not print contact data.")]
        public bool DoNotPrintContactData
        {
            get { return _DoNotPrintContactData; }
            set
            {
                SetPropertyValue("DoNotPrintContactData", ref _DoNotPrintContactData, value);
            }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("DoNotPrintTookOver")]
        [ToolTip("Do not print took over clause.")]
        public bool DoNotPrintTookOver
        {
            get { return _DoNotPrintTookOver; }
            set
            {
                SetPropertyValue("DoNotPrintTookOver", ref _DoNotPrintTookOver, value);
            }
        }

        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [ExpandObjectMembers(ExpandObjectMembers.Never)]
        [Aggregated]
        [DetailViewLayout("Print")]
        [XafDisplayName("DoNotPrintBankData")]
        [ToolTip("Do not print bank data.")]
        public bool DoNotPrintBankData
        {
            get { return _DoNotPrintBankData; }
            set
            {
                SetPropertyValue("DoNotPrintBankData", ref _DoNotPrintBankData, value);
            }
        }

        /// <summary>
        /// The default is the enum's zero value, since AfterConstruction does not set it.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout("Print")]
        [XafDisplayName("Profile")]
        [ToolTip("Default bussiness profile.")]
        public UBLProfileID Profile
        {
            get { return _Profile; }
            set
            {
                SetPropertyValue("Profile", ref _Profile, value);
            }
        }
    }
}

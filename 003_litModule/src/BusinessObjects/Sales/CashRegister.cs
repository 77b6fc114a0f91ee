/*
 * Defines the persisted cash register record, its defaults for new records, and the static balance
 * lookup used against cash register transactions. AfterConstruction fills in company, currency and
 * the two separation flags for a new record. Each change of Code or either flag rebuilds the
 * payment and withdrawal sequence patterns through GenerateSeqIdExp, except while the object is
 * being loaded or saved. The Guid overload of getBalance resolves its keys in the given object
 * space and then calls the object overload. That overload builds an AND filter over transactions,
 * sums their signed amounts, and adds the opening amount stored for the same unit.
 */
using System;
using System.ComponentModel;
using System.Linq;
using OF = global::DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects.Sales
{
    #region [DefaultClassOptions] CashRegister
    // Specify more UI options using a declarative approach (https://documentation.devexpress.com/#eXpressAppFramework/CustomDocument112701).
    [NavigationItem("Commercial")]
    [DefaultProperty("DisplayName")]

    #endregion [DefaultClassOptions] CashRegister
    public class CashRegister : BaseObject
    {
        #region default constructors

        /// <summary>
        /// XPO uses this session constructor both to load existing rows and to create new ones, so
        /// defaults belong in AfterConstruction rather than here.
        /// </summary>
        public CashRegister(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// XPO calls this only for newly created objects, not for rows loaded from the database, so
        /// stored values are never reset to these defaults.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Set company according to the currently logged in user organisational Unit -> Bisnes entity -> company
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;
       
            // With no business environment, or no company in it, Company stays null; the property
            // is hidden in every view, so it cannot be filled in by hand either.
            if(ube != null && ube.Company != null) 
            {
                // The company is fetched again by its key in this register's own session, so the
                // reference belongs to the same session as the register.
                Company = Session.GetObjectByKey<OurCompany>(ube.Company.Oid);
            }

            // Default currency
            Currency = Session.FindObject<Currency>(new OF.BinaryOperator("a3Code", "EUR"));

            // Code starts empty before the flag setters below run; each of them calls
            // GenerateSeqIdExp.
            Code = "";
            // Unit separation is switched on only when the current user's organisational unit has
            // a non-empty account code; a missing environment or unit gives false. Each flag
            // assignment triggers a rebuild of both patterns.
            if (String.IsNullOrEmpty(ube?.OrganisationalUnit?.AccntCode))
            {
                SeparatedByOU = false;
            }
            else
            {
                SeparatedByOU = true;            
            }
            // With Code still "" and both flags true, the payment pattern at this point is
            // "CASHREG_P__Y{0:yy}_OU{1}", with a doubled underscore, until a code is entered.
            SeparatedByYear = true;
            // Only the payment reference pattern is set to an empty string here; RefNumExpW keeps
            // its default of null.
            RefNumExpP = "";
        }
        /// <summary>
        /// Rebuilds both sequence patterns from Code and the two flags, overwriting any manual
        /// edit. Placeholders follow string.Format: {0} is the year and {1} the unit. For Code " K1
        /// " with both flags set, the payment pattern is "CASHREG_P_K1_Y{0:yy}_OU{1}". A null Code
        /// counts as empty.
        /// </summary>
        private void GenerateSeqIdExp()
        {
            // When the pattern is formatted with a DateTime as {0}, the "yy" format gives the last
            // two digits of the year.
            SeqIdExpP = "CASHREG_P_" + Code?.Trim()
                + (SeparatedByYear ? "_Y{0:yy}" : "")
                + (SeparatedByOU ? "_OU{1}" : "");

            // The withdrawal pattern differs from the payment pattern only in its "W" prefix, so
            // both always share the same code and separation flags.
            SeqIdExpW = "CASHREG_W_" + Code?.Trim()
                + (SeparatedByYear ? "_Y{0:yy}" : "")
                + (SeparatedByOU ? "_OU{1}" : "");
        }

        /// <summary>
        /// An empty Guid maps to null. A null register makes the result 0, and an empty unit key
        /// selects only transactions that have no unit. The currency is taken from the register and
        /// fetched through GetObject, so all three objects used in the filter belong to the object
        /// space that is queried.
        /// </summary>
        public static decimal getBalance(IObjectSpace os, DateTime day, Guid csh, Guid ou)
        {          
            // GetObjectByKey is only called for non-empty keys; an empty key goes straight to
            // null.
            CashRegister csh_object = (csh != Guid.Empty) ? os.GetObjectByKey<CashRegister>(csh) : null;
            OurOrganisationalUnit ou_object = (ou != Guid.Empty) ? os.GetObjectByKey<OurOrganisationalUnit>(ou) : null;
            // A register without a currency passes null on, which the other overload turns into a
            // balance of 0.
            Currency curr = (csh_object != null && csh_object.Currency != null) ? os.GetObject<Currency>(csh_object.Currency) : null;
            return getBalance(os, day, csh_object, curr, ou_object);
        }

        /// <summary>
        /// Returns the balance up to and including the given day. Example: an opening amount of 100
        /// for the unit, two payments of 50 and 20 and one withdrawal of 30 give 100 + 50 + 20 - 30
        /// = 140.
        /// </summary>
        public static decimal getBalance(IObjectSpace os, DateTime day, CashRegister csh, Currency curr, OurOrganisationalUnit ou)
        {
            try
            {
                // Pocetni saldo   
                if (csh == null)
                {
                    return 0.00M;
                }
                if (curr == null)
                {
                    return 0.00M;
                }

                // Everything before the start of the next day counts, so transactions at any time
                // of that same day are included.
                OF.CriteriaOperator filter_d = new OF.BinaryOperator("IssueDate", day.Date.AddDays(1), OF.BinaryOperatorType.Less);

                // The criteria compare reference properties with objects, so csh, curr and ou
                // should come from the same object space os.
                OF.CriteriaOperator filter_cr = new OF.BinaryOperator("CashRegister", csh, OF.BinaryOperatorType.Equal);
                OF.CriteriaOperator filter_cu = new OF.BinaryOperator("Currency", curr, OF.BinaryOperatorType.Equal);

                OF.CriteriaOperator filter_ou;
                // A null unit does not widen the filter to all units; the else branch keeps only
                // transactions whose OrganisationalUnit is null.
                if (ou != null)
                {
                    filter_ou = new OF.BinaryOperator("OrganisationalUnit", ou, OF.BinaryOperatorType.Equal);
                }
                else
                {
                    filter_ou = new OF.NullOperator("OrganisationalUnit");
                }
                OF.GroupOperatorType filter_type = OF.GroupOperatorType.And;
                OF.CriteriaOperatorCollection filter_list = new OF.CriteriaOperatorCollection();
                filter_list.Add(filter_cr);
                filter_list.Add(filter_cu);
                filter_list.Add(filter_d);
                filter_list.Add(filter_ou);

                // All four conditions must hold at the same time: register, currency, date and
                // unit.
                OF.CriteriaOperator filter = OF.GroupOperator.Combine(filter_type, filter_list);

                // Payments add their amount and every other transaction type subtracts it. The
                // transactions are loaded as objects and summed in memory, and an empty result
                // sums to 0.
                decimal total_amnt = os.GetObjects<CashRegisterTransaction>(filter).Select(x => x.Amount * ((x.Transaction == TransactionType.Payment) ? 1 : -1)).Sum();

                // The opening amount is the first InitialAmount entry whose unit equals ou, where
                // null matches null; its currency is not compared. Without a matching entry, 0 is
                // added.
                return total_amnt + (csh?.InitialAmount.Where(x => x.OrganisationalUnit == ou).FirstOrDefault()?.Amount ?? 0.00M);

            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion default constructors

        #region [CashRegister Filled Proporties] Company
        /// <summary>
        /// The company is set automatically in AfterConstruction, is hidden in list, detail and
        /// lookup views, and is not copied when the record is cloned.
        /// </summary>
        private OurCompany _Company;
        [NonCloneable]
        [XafDisplayName("Company")]
        [ToolTip("Company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public OurCompany Company
        {
            get { return _Company; }
            set { SetPropertyValue("Company", ref _Company, value); }
        }
        #endregion [CashRegister Filled Proporties] Company

        #region [CashRegister Calculated Proporties] DisplayName
        /// <summary>
        /// The value is computed from the "concat(Code,' - ',Name)" expression in the alias, and
        /// DefaultProperty uses it as the record's caption.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Name)")]
        public string DisplayName
        {
            get { return ((string)(EvaluateAlias("DisplayName"))); }
        }
        #endregion [CashRegister Calculated Proporties] DisplayName

        #region [CashRegister Filled Proporties] Code
        private string _Code;
        [NonCloneable]
        [RuleRequiredField]
        [XafDisplayName("Code")]
        [ToolTip("Code of cash register.")]
        public string Code
        {
            get { return _Code; }
            // Because of the IsSaving/IsLoading guard, loading a record from the database leaves
            // its stored patterns as they are; only edits made afterwards rebuild them.
            set { SetPropertyValue("Code", ref _Code, value); if (!IsSaving && !IsLoading) { this.GenerateSeqIdExp(); } }
        }
        #endregion [CashRegister Filled Proporties] Code

        #region [CashRegister Filled Proporties] Name
        private string _Name;
        [XafDisplayName("Name")]
        [ToolTip("Name of service.")]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }
        #endregion [CashRegister Filled Proporties] Name

        #region [CashRegister Filled Proporties] SeparatedByYear
        private bool _SeparatedByYear;
        [XafDisplayName("SeparatedByYear")]
        [ToolTip("")]
        public bool SeparatedByYear
        {
            get { return _SeparatedByYear; }
            // Toggling this flag adds or removes the "_Y{0:yy}" part in both sequence patterns.
            set { SetPropertyValue("SeparatedByYear", ref _SeparatedByYear, value); if (!IsSaving && !IsLoading) { this.GenerateSeqIdExp(); } }
        }
        #endregion [CashRegister Filled Proporties] SeparatedByYear

        #region [CashRegister Filled Proporties] SeparatedByOU
        private bool _SeparatedByOU;
        [XafDisplayName("SeparatedByOU")]
        [ToolTip("")]
        public bool SeparatedByOU
        {
            get { return _SeparatedByOU; }
            // Toggling this flag adds or removes the "_OU{1}" part in both sequence patterns.
            set { SetPropertyValue("SeparatedByOU", ref _SeparatedByOU, value); if (!IsSaving && !IsLoading) { this.GenerateSeqIdExp(); } }
        }
        #endregion [CashRegister Filled Proporties] SeparatedByOU

        #region [CashRegister Filled Proporties] SeqIdExpP
        /// <summary>
        /// This pattern can be edited by hand, but the next change of Code or of either flag
        /// replaces the edit with the generated pattern.
        /// </summary>
        private string _SeqIdExpP;
        [XafDisplayName("SequenceIdExpressionPayment")]
        [ToolTip("Izraz za kreiranje oznake sekvence.\n Specijalni zankovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string SeqIdExpP
        {
            get { return _SeqIdExpP; }
            set { SetPropertyValue("SeqIdExpP", ref _SeqIdExpP, value); }
        }
        #endregion [CashRegister Filled Proporties] SeqIdExpP

        #region [CashRegister Filled Proporties] SeqIdExpW
        /// <summary>
        /// This pattern is rebuilt together with SeqIdExpP, so both are always replaced at the same
        /// moment.
        /// </summary>
        private string _SeqIdExpW;
        [XafDisplayName("SequenceIdExpressionWithdrawal")]
        [ToolTip("Izraz za kreiranje oznake sekvence.\n Specijalni zankovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string SeqIdExpW
        {
            get { return _SeqIdExpW; }
            set { SetPropertyValue("SeqIdExpW", ref _SeqIdExpW, value); }
        }
        #endregion [CashRegister Filled Proporties] SeqIdExpW

        #region [CashRegister Filled Proporties] RefNumExpP
        /// <summary>
        /// Unlike the sequence patterns, RefNumExpP and RefNumExpW are never regenerated in this
        /// class; they keep whatever value was entered.
        /// </summary>
        private string _RefNumExpP;
        [XafDisplayName("RefNumExpP")]
        [ToolTip("Izraz za kreiranje broja potvrde uplate.\n Specijalni znakovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string RefNumExpP
        {
            get { return _RefNumExpP; }
            set { SetPropertyValue("RefNumExpP", ref _RefNumExpP, value); }
        }
        #endregion [CashRegister Filled Proporties] RefNumExpP

        #region [CashRegister Filled Proporties] RefNumExpW
        private string _RefNumExpW;
        [XafDisplayName("RefNumExpW")]
        [ToolTip("Izraz za kreiranje broja potvrde isplate.\n Specijalni znakovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public string RefNumExpW
        {
            get { return _RefNumExpW; }
            set { SetPropertyValue("RefNumExpW", ref _RefNumExpW, value); }
        }
        #endregion [CashRegister Filled Proporties] RefNumExpW

        #region [CashRegister Filled Proporties] ReportP
        private DevExpress.Persistent.BaseImpl.ReportDataV2 _ReportP;
        [XafDisplayName("ReportP")]
        [ToolTip("Izraz za kreiranje broja potvrde uplate.\n Specijalni znakovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public DevExpress.Persistent.BaseImpl.ReportDataV2 ReportP
        {
            get { return _ReportP; }
            set { SetPropertyValue("ReportP", ref _ReportP, value); }
        }
        #endregion [CashRegister Filled Proporties] ReportP

        #region [CashRegister Filled Proporties] ReportW
        private DevExpress.Persistent.BaseImpl.ReportDataV2 _ReportW;
        [XafDisplayName("ReportW")]
        [ToolTip("Izraz za kreiranje broja potvrde isplate.\n Specijalni znakovi su {0} - godina, {1} - organizaciona jedinica.")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        public DevExpress.Persistent.BaseImpl.ReportDataV2 ReportW
        {
            get { return _ReportW; }
            set { SetPropertyValue("ReportW", ref _ReportW, value); }
        }
        #endregion [CashRegister Filled Proporties] ReportW

        #region [CashRegister Filled Proporties] Note
        private string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Place to write additional notes.")]
		[VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
        #endregion [CashRegister Filled Proporties] Note

        #region [CashRegister Filled Proporties] Currency
        /// <summary>
        /// Saving requires a currency. New records get the currency with a3Code "EUR", if one
        /// exists, and getBalance counts only transactions in this currency.
        /// </summary>
        private Currency _Currency;
        [XafDisplayName("Currency")]
        [ToolTip("Currency.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        [RuleRequiredField(DefaultContexts.Save)]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(true)]
        public Currency Currency
        {
            get { return _Currency; }
            set
            {
                SetPropertyValue("Currency", ref _Currency, value);
            }
        }
        #endregion [CashRegister Filled Proporties] Currency

        #region [CashRegister Collections] InitialAmount
        /// <summary>
        /// Aggregated makes these entries part of the register, so they are edited inside its
        /// detail view and deleted with it. getBalance reads only the first entry that matches a
        /// unit.
        /// </summary>
        [XafDisplayName("InitialAmount")]
        [ToolTip("Initial amount")]
        [Association(@"CashRegister - CashRegisterInitialAmount")]
        [Aggregated]
        [VisibleInListView(false)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Left, "FinancialData", 0)]
		[Index(3)]
        public XPCollection<CashRegisterInitialAmount> InitialAmount
        {
            get { return GetCollection<CashRegisterInitialAmount>("InitialAmount"); }
        }
        #endregion [CashRegister Collections] InitialAmount
    }
}

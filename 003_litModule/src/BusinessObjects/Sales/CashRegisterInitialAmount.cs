/*
 * Stores one opening amount for a cash register, for an organisational unit or for no unit, in a
 * given currency. The association links each entry to the register's InitialAmount collection,
 * where getBalance picks the matching entry and adds its Amount to the transaction total. New
 * entries default to the EUR currency.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;

namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// The entries are edited directly inside the list, with the row for new items shown at the
    /// bottom, and no separate detail view opens.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [XafDisplayName("Initial amount")]
    [DefaultProperty("DisplayName")]

    // Specify more UI options using a declarative approach (https://documentation.devexpress.com/#eXpressAppFramework/CustomDocument112701).

    public class CashRegisterInitialAmount : BaseObject
    {
        #region default constructors

        public CashRegisterInitialAmount(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// The a3Code "EUR" lookup gives null when no such currency exists, and the save rule on
        /// Currency then blocks the record until one is chosen.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            CurrentUserBusinessEnvironment ube = litModule.CurrentUserBusinessEnvironmentObject;
            Currency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
        }

        #endregion default constructors

        #region [CashRegisterInitialAmount Calculated Proporties] DisplayName
        [VisibleInListView(false)]
        [PersistentAlias("concat(OrganisationalUnit,' - ',ToStr(Amount),' ',Currency)")]
        public string DisplayName
        {
            // The value is built from the alias expression, which joins the unit, the amount
            // converted to text and the currency into the caption.
            get { return ((string)(EvaluateAlias("DisplayName"))); }
        }
        #endregion [CashRegisterInitialAmount Calculated Proporties] DisplayName

        #region [CashRegisterInitialAmount Filled Proporties] OrganisationalUnit
        /// <summary>
        /// An entry with a null unit is the one getBalance uses when asked for the balance without
        /// a unit.
        /// </summary>
        private OurOrganisationalUnit _OrganisationalUnit;
        [NonCloneable]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [XafDisplayName("Organisational Unit")]
        [ToolTip("Organisational Unit of company which owns this document.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Footer")]
        public OurOrganisationalUnit OrganisationalUnit
        {
            get { return _OrganisationalUnit; }
            set { SetPropertyValue("OrganisationalUnit", ref _OrganisationalUnit, value); }
        }
        #endregion [CashRegisterInitialAmount Filled Proporties] OrganisationalUnit

        #region [CashRegisterInitialAmount Filled Proporties] Currency
        private Currency _Currency;
        [XafDisplayName("Currency")]
        [ToolTip("Currency.")]
        [DetailViewLayout(LayoutColumnPosition.Right, "Basic data", 0)]
        [RuleRequiredField(DefaultContexts.Save)]
        public Currency Currency
        {
            get { return _Currency; }
            set
            {
                SetPropertyValue("Currency", ref _Currency, value);
            }
        }
        #endregion [CashRegisterInitialAmount Filled Proporties] Currency

        #region [CashRegisterInitialAmount Filled Proporties] Amount
        /// <summary>
        /// This amount is the starting value to which getBalance adds the signed transaction sum,
        /// whatever this entry's currency is.
        /// </summary>
        private decimal _Amount;
        [XafDisplayName("Amount")]
        [ToolTip("Initial amount")]
        [VisibleInListView(true)]
        [VisibleInDetailView(true)]
        [VisibleInLookupListView(false)]
        [DetailViewLayout(LayoutColumnPosition.Right, "Totals")]
        [ModelDefault("DisplayFormat", "n"), ModelDefault("EditMask", "n")]
        public decimal Amount
        {
            get { return _Amount; }
            set { SetPropertyValue("Amount", ref _Amount, value); }
        }
        #endregion [CashRegisterInitialAmount Filled Proporties] Amount

        #region [CashRegisterInitialAmount Filled Proporties] CashRegister
        /// <summary>
        /// This is the other end of the association with CashRegister.InitialAmount, so setting
        /// this reference also adds the entry to that register's collection.
        /// </summary>
        private CashRegister _CashRegister;
        [Association(@"CashRegister - CashRegisterInitialAmount")]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        public CashRegister CashRegister
        {
            get { return _CashRegister; }
            set { SetPropertyValue("CashRegister", ref _CashRegister, value); }
        }
        #endregion [CashRegisterInitialAmount Filled Proporties] CashRegister
    }

}

/*
 * Links a stored guarantee to a transit header and holds the amount to be covered and its
 * currency. Choosing a guarantee outside load and save resets the currency to the record whose
 * a3Code is "EUR". Save rules check the chosen guarantee's access code and its usage flag.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.ValueConverters;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using lit.Module.BusinessObjects;
using DevExpress.Xpo.DB;
using DevExpress.ExpressApp.Security;
using DevExpress.Xpo.Metadata;
using DevExpress.Data.Filtering;

namespace lit.Module.BusinessObjects.NCTS.TRA
{
    /// <summary>
    /// AccessCode rule: for any guarantee whose type is not 'A', the guarantee's AccessCode must be
    /// non-empty on save. The NotInUse rule rejects a guarantee that is flagged NotInUse.
    /// </summary>
    [DefaultListViewOptions(MasterDetailMode.ListViewOnly, true, NewItemRowPosition.Bottom)]
    [DefaultProperty("Guarantee")]
    [XafDisplayName("Guarantee")]
    [RuleCriteria("NCTSTRA-Guarantee-AccessCode", DefaultContexts.Save, "not IsNullOrEmpty(Guarantee.AccessCode)", Name = "AccessCode", CustomMessageTemplate = "Za svako osiguranje obvezno je deklarirati PE 9903070 Pristupnu oznaku", TargetCriteria = "Guarantee.GuaranteeType != 'A'", UsedProperties = "Guarantee", ResultType = ValidationResultType.Error)]
    [RuleCriteria("NCTSTRA-GUA-NotInUse", DefaultContexts.Save, "!Guarantee.NotInUse", Name = "NotInUse", CustomMessageTemplate = "Jamstvo se ne koristi.", UsedProperties = "Guarantee", ResultType = ValidationResultType.Error)]
    public class NCTSTRAGuarantee : DevExpress.Persistent.BaseImpl.BaseObject
    {
        public NCTSTRAGuarantee(Session session)
            : base(session)
        {

        }

        /// <summary>
        /// Shows the linked guarantee's own DisplayName, read through the alias each time.
        /// </summary>
        [VisibleInDetailView(false)]
        [VisibleInListView(false)]
        [PersistentAlias("Guarantee.DisplayName")]

        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }


        Guarantee _Guarantee;

        [XafDisplayName("Guarantee")]
        [RuleRequiredField(DefaultContexts.Save, ResultType = ValidationResultType.Error)]
        [ToolTip("Guarantee")]

        public Guarantee Guarantee
        {
            get
            {
                return _Guarantee;
            }
            set
            {
                SetPropertyValue("Guarantee", ref _Guarantee, value);
                // Every change of guarantee overwrites Currency, including a currency the user
                // chose earlier. If no "EUR" record exists, FindObject returns null and Currency
                // is cleared.
                if (!IsLoading && !IsSaving)
                {
                    Currency = Session.FindObject<Currency>(new BinaryOperator("a3Code", "EUR"));
                }
            }
        }
        decimal _AmountToBeCovered;

        [XafDisplayName("AmountToBeCovered")]
        [ToolTip("Amount to be covered")]
        [ModelDefault("DisplayFormat", "n2")]
        [ModelDefault("EditMask", "n2")]
        public decimal AmountToBeCovered
        {
            get
            {
                return _AmountToBeCovered;
            }
            set
            {
                SetPropertyValue("AmountToBeCovered", ref _AmountToBeCovered, value);
            }
        }
        Currency _Currency;

        /// <summary>
        /// Required only when AmountToBeCovered is above zero, so a zero amount can be saved
        /// without a currency.
        /// </summary>
        [XafDisplayName("Currency")]
        [ToolTip("Currency")]
        [RuleRequiredField(DefaultContexts.Save, TargetCriteria = "AmountToBeCovered > 0", ResultType = ValidationResultType.Error)]

        public Currency Currency
        {
            get
            {
                return _Currency;
            }
            set
            {
                SetPropertyValue("Currency", ref _Currency, value);
            }
        }
        NCTSTRAHeader _Header;

        /// <summary>
        /// Association end for the header's guarantee list; unlike the parent references in the
        /// other files, it is not hidden with Browsable(false).
        /// </summary>
        [Association("NCTSTRAHeader - NCTSTRAGuarantee")]
        public NCTSTRAHeader Header
        {
            get
            {
                return _Header;
            }
            set
            {
                SetPropertyValue("Header", ref _Header, value);
            }
        }
    }
}

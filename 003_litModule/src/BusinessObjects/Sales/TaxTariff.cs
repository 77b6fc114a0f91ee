/*
 * Tax tariff record that combines a category, a rate, a scheme and the exemption details printed
 * on an invoice. Choosing a VATEX exemption copies its invoice text and coded reason into the
 * tariff's own fields while the user is editing. A save-time warning flags any tariff whose
 * category code is S but which still carries any of the exemption fields.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;


namespace lit.Module.BusinessObjects.Sales
{
    /// <summary>
    /// The rule targets only tariffs whose trimmed Category.Code equals 'S'. For those, all four
    /// exemption fields must be null or empty, or the save raises a warning that the user may
    /// override. SkipNullOrEmptyValues is false, so the rule is evaluated even when those fields
    /// are empty.
    /// </summary>
    [NavigationItem("Commercial")]
    [XafDisplayName("Tax Tariff")]
    [ImageName("BO_List")]
    [RuleCriteria("einvoice-tax-BR-S-10", DefaultContexts.Save, "IsnullOrEmpty(ExemptionCode) &&  IsnullOrEmpty(ExemptionText) &&  IsnullOrEmpty(ExemptionTextCoded) &&  IsnullOrEmpty(ExemptionMark)", CustomMessageTemplate = "Stavka s kodom kategorije PDV-a (BT-118) \"standardna stopa\" ne smije imati kod razloga za izuzeće od PDV-a (BT-121) niti tekst razloga za izuzeće od PDV-a (BT-120)", Name = "BR-S-10", TargetCriteria = "Trim(Category.Code) = 'S'", UsedProperties = "ExemptionCode, ExemptionText, ExemptionTextCoded, ExemptionMark", SkipNullOrEmptyValues = false, ResultType = ValidationResultType.Warning)]
    public class TaxTariff : BaseObject
    {
        public TaxTariff(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The caption is Code, then " - ", then Description; it is visible only in lookup lists.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Unlike TaxCategory and VATEX, Code is not the key here; the record is keyed by the
        /// BaseObject identifier, and Code is a plain column of up to 20 characters.
        /// </summary>
        private string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Size(20)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

		private TaxCategory _Category;
		[XafDisplayName("Category")]
		[ToolTip("Tax category")]

		public TaxCategory Category
        {
			get { return _Category; }
			set { SetPropertyValue("Category", ref _Category, value); }
		}

		private string _CategoryName;
		[XafDisplayName("Code")]
		[ToolTip("Tax category name (coded)")]
		public string CategoryName
		{
			get { return _CategoryName; }
			set { SetPropertyValue("CategoryName", ref _CategoryName, value); }
		}

		private TaxCategory _HRCategory;
		/// <summary>
		/// HRCategory is a second link to the same TaxCategory table, kept separately from
		/// Category.
		/// </summary>
		[XafDisplayName("HRCategory")]
		[ToolTip("Croatian Tax category")]

		public TaxCategory HRCategory
        {
			get { return _HRCategory; }
			set { SetPropertyValue("HRCategory", ref _HRCategory, value); }
		}

		private string _HRCategoryName;
		[XafDisplayName("HRCategoryName")]
		[ToolTip("Croatian Tax category name (coded)")]
		public string HRCategoryName
		{
			get { return _HRCategoryName; }
			set { SetPropertyValue("HRCategoryName", ref _HRCategoryName, value); }
		}

		private decimal _Rate;
        /// <summary>
        /// The rate is a percentage, not a fraction. With the display format, 25.0000 is shown as
        /// "25 %" and 13.5 as "13.5 %"; the N4 mask allows input to four decimal places.
        /// </summary>
        [XafDisplayName("Rate %")]
		[ToolTip("Tax rate in %")]
		[ModelDefault("DisplayFormat", "{0:0.####} %")]
		[ModelDefault("EditMask", "N4")]
		public decimal Rate
        {
            get => _Rate;
            set => SetPropertyValue("Rate", ref _Rate, value);
        }

		private TaxScheme _Scheme;
		[XafDisplayName("Scheme")]
		[ToolTip("Tax Scheme")]

		public TaxScheme Scheme
        {
			get { return _Scheme; }
			set { SetPropertyValue("Scheme", ref _Scheme, value); }
		}

		private VATEX _ExemptionCode;
		[XafDisplayName("ExemptionCode")]
		[ToolTip("Tax exemption reason code")]

		public VATEX ExemptionCode
        {
			get { return _ExemptionCode; }
            // The setter writes the exemption fields itself so that the tariff keeps its own copy
            // of the VATEX texts.
            set
            {
                SetPropertyValue("ExemptionCode", ref _ExemptionCode, value);
                // The copy runs only during user or code edits. Skipping it while loading stops
                // stored texts from being overwritten by the current VATEX values each time the
                // record is read, and skipping it during a save avoids changing fields mid-save.
                if (!IsLoading && !IsSaving)
                {
                    // Picking a VATEX copies its TextOnInvoice into ExemptionText and its
                    // TaxExemptionReasonCode into ExemptionTextCoded. Clearing the code sets both
                    // fields to empty strings, which the category-S rule accepts. ExemptionMark is
                    // not touched here, so it must be emptied by hand for that rule to pass.
                    ExemptionText = value?.TextOnInvoice ?? "";
                    ExemptionTextCoded = value?.TaxExemptionReasonCode ?? "";
                }
            }
        }

		private string _ExemptionText;
        /// <summary>
        /// ExemptionText stays editable after the copy, so a manual change lasts until
        /// ExemptionCode is set again.
        /// </summary>
        [XafDisplayName("ExemptionText")]
		[ToolTip("Tax exemption reason text.")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string ExemptionText
        {
            get => _ExemptionText;
            set => SetPropertyValue("ExemptionText", ref _ExemptionText, value);
        }

        private string _ExemptionTextCoded;
        [XafDisplayName("ExemptionTextCoded")]
		[ToolTip("Coded Tax exemption reason text.")]
        public string ExemptionTextCoded
        {
            get => _ExemptionTextCoded;
            set => SetPropertyValue("ExemptionTextCoded", ref _ExemptionTextCoded, value);
        }

		private string _ExemptionMark;
        /// <summary>
        /// ExemptionMark holds at most two characters and is one of the four fields checked by the
        /// category-S warning.
        /// </summary>
        [XafDisplayName("ExemptionMark")]
		[ToolTip("Mark for Tax exemption.")]
        [Size(2)]
        public string ExemptionMark
        {
            get { return _ExemptionMark; }
            set { SetPropertyValue("ExemptionMark", ref _ExemptionMark, value); }
        }

		private string _Description;
        [XafDisplayName("Description")]
		[ToolTip("Description of Tax tariff.")]
        [Size(200)]
        public string Description
        {
            get => _Description;
            set => SetPropertyValue("Description", ref _Description, value);
        }

		private string _Note;
        /// <summary>
        /// Size(-1) gives Note an unlimited column.
        /// </summary>
        [XafDisplayName("Note")]
		[ToolTip("Additional notes.")]
        [Size(-1)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
	    
    }
}

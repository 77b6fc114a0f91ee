/*
 * Lookup table of exemption reasons, keyed by a user-entered code of up to 20 characters. Each
 * entry stores a description, the text printed on invoices, notes, and the reason text and coded
 * reason used in the TaxExemption element of a UBL 2.1 invoice. When a tax tariff picks an entry
 * as its ExemptionCode, the tariff copies TextOnInvoice and TaxExemptionReasonCode into its own
 * fields.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;


namespace lit.Module.BusinessObjects.Sales
{
    [NavigationItem("Commercial")]
    [XafDisplayName("VATEX")]
    [ImageName("BO_List")]
    [DeferredDeletion(false)]
    public class VATEX : BaseExternalMonitoredPersistentObject
    {
        public VATEX(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// The caption is Code, then " - ", then Description, and is shown only in lookup lists,
        /// such as the tariff's ExemptionCode picker.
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

		private string _Code;
        /// <summary>
        /// Code is the primary key and is not generated, so every entry needs a distinct
        /// user-supplied code. NonCloneable keeps clones from copying it.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false), Browsable(true)]
        [Size(20)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Description;
        [XafDisplayName("Description")]
		[ToolTip("Description of VAT exemption .")]
        [Size(240)]
        public string Description
        {
            get => _Description;
            set => SetPropertyValue("Description", ref _Description, value);
        }

        private string _TextOnInvoice;
        /// <summary>
        /// A tariff copies this text into its ExemptionText when it selects this entry, so later
        /// edits here do not change tariffs that were already set.
        /// </summary>
        [XafDisplayName("TextOnInvoice")]
		[ToolTip("Description VAT exemption printed on invoice.")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string TextOnInvoice
        {
            get => _TextOnInvoice;
            set => SetPropertyValue("TextOnInvoice", ref _TextOnInvoice, value);
        }

		private string _Note;
        [XafDisplayName("Note")]
		[ToolTip("Additional notes.")]
        [Size(-1)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
	    

        private string _TaxExemptionReason;
        /// <summary>
        /// The tariff setter does not copy this field, unlike TextOnInvoice and
        /// TaxExemptionReasonCode.
        /// </summary>
        [XafDisplayName("TaxExemptionReason")]
		[ToolTip("Description VAT exemption written in TaxExemption tag of UBL2.1 invoice.")]
        [Size(240)]
        [ModelDefault("RowCount", "1")]
        public string TaxExemptionReason
        {
            get => _TaxExemptionReason;
            set => SetPropertyValue("TaxExemptionReason", ref _TaxExemptionReason, value);
        }

        private string _TaxExemptionReasonCode;
        /// <summary>
        /// A tariff copies this value into its ExemptionTextCoded when the entry is selected, or an
        /// empty string when the selection is cleared.
        /// </summary>
        [XafDisplayName("TaxExemptionReasonCode")]
		[ToolTip("Coded reason VAT exemption written in TaxExemption tag of UBL2.1 invoice.")]
        [Size(20)]
        public string TaxExemptionReasonCode
        {
            get => _TaxExemptionReasonCode;
            set => SetPropertyValue("TaxExemptionReasonCode", ref _TaxExemptionReasonCode, value);
        }
    }
}

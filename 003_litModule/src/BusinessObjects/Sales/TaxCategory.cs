/*
 * Lookup table of tax categories, keyed by a user-entered code of up to two characters. Each
 * record carries a description and free notes, and is captioned as code, then " - ", then
 * description. Tax tariffs refer to it through their Category and HRCategory links.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;


namespace lit.Module.BusinessObjects.Sales
{
    [NavigationItem("Commercial")]
    [XafDisplayName("TaxCategory")]
    [ImageName("BO_List")]
    [DeferredDeletion(false)]
    public class TaxCategory : BaseExternalMonitoredPersistentObject
    {
        public TaxCategory(Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// This caption is hidden in list and detail views but shown in lookup lists, where a
        /// category is chosen for a tariff.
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
        /// Code is the primary key and is not generated, so the user must supply a unique value of
        /// at most two characters. NonCloneable keeps a cloned record from reusing the same key.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false), Browsable(true)]
        [Size(2)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        private string _Description;
        [XafDisplayName("Description")]
		[ToolTip("Description of additional declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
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

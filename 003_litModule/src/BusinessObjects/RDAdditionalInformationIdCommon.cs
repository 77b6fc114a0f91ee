/*
 * Adds a code-list entry type on top of TAXUDCodeList whose primary key is the code itself, with a
 * description and a free-length note. A computed label joins code and description and is the
 * default property, while the description alone is the column offered in lookup lists.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("AdditionalInformationIdCommon")]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    public class RDAdditionalInformationIdCommon : TAXUDCodeList
    {
        public RDAdditionalInformationIdCommon(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction(); // place your initialization code here
        }


        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)(EvaluateAlias(nameof(DisplayName))); } }

        private string _Code;

        /// <summary>
        /// The key is not generated, so each row must get a unique code of at most five characters
        /// before saving. NonCloneable keeps a cloned object from copying the key into a duplicate.
        /// </summary>
        [Key(AutoGenerate = false), NonCloneable, System.ComponentModel.Browsable(true), Size(5)]
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        public string Code { get { return _Code; } set { SetPropertyValue<string>(nameof(Code), ref _Code, value); } }

        private string _Description;
        /// <summary>
        /// Shows the description editor two lines high.
        /// </summary>
        [ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
        [XafDisplayName("Description")]
        [Size(512), ToolTip("Description of additional declaration type .")]
        public string Description { get { return _Description; } set { SetPropertyValue<string>(nameof(Description), ref _Description, value); } }

        private string _Note;
        [XafDisplayName("Note")]
        [Size(SizeAttribute.Unlimited)]
        [ToolTip("Additional notes.")]
        public string Note { get { return _Note; } set { SetPropertyValue<string>(nameof(Note), ref _Note, value); } }
    }
}

/*
 * Describes a language code list entry held by XPO: a two-character key code, a single-row
 * description and an unlimited note. Setters go through SetPropertyValue for change tracking, and
 * DisplayName joins code and description for lookups.
 */
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.Persistent.Validation;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("LanguageCodes")]
    public class RDLanguageCodes : TAXUDCodeList
    {
        private string _Code;
        private string _Description;
        private string _Note;
        public RDLanguageCodes(Session session)
            : base(session)
        {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// Read-only alias value; Code XX with Description Sample reads XX - Sample, and it is
        /// visible only in lookup lists.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                return EvaluateAlias("DisplayName") as string;
            }
        }
        /// <summary>
        /// The two-character code is the record's key, so it is entered by the user, must be unique
        /// and must exist before saving; cloning does not carry it over.
        /// </summary>
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable]
        [Key(AutoGenerate = false)]
        [Browsable(true)] //Show on detail view
        [Size(2)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        /// <summary>
        /// RowCount 1 keeps the description editor on a single line, unlike the two-row editors
        /// used elsewhere in these code lists.
        /// </summary>
        [XafDisplayName("Description")]
        [ToolTip("Description of language.")]
        [Size(512)]
        [ModelDefault("RowCount", "1")]
        public string Description
        {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }
    }
}

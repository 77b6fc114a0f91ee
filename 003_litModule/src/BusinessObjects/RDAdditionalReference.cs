/*
 * Defines a stored code-list entry keyed by a four-character code, with a description and a note
 * of unlimited size. XPO change tracking comes from SetPropertyValue, and a computed DisplayName
 * appears only in lookups.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;

namespace lit.Module.BusinessObjects
{
    [NavigationItem("CodeList")]
    [XafDisplayName("AdditionalReference")]
    public class RDAdditionalReference : TAXUDCodeList
    {
        /// <summary>
        /// XPO creates and loads each instance through this constructor using the given session.
        /// </summary>
        public RDAdditionalReference(Session session) : base(session) { }

        private string _Code;
        private string _Description;
        private string _Note;


        /// <summary>
        /// Called once when a new record is created; nothing beyond the base runs.
        /// </summary>
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Joins the two fields with " - ", so "ABCD" and "Text" give "ABCD - Text"; it is not
        /// stored.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)EvaluateAlias("DisplayName"); } }

        /// <summary>
        /// Manually set primary key of up to four characters, unique per record and left out when
        /// cloning.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [Browsable(true)]
        [NonCloneable]
        [Size(4)]
        [Key(AutoGenerate = false)]
        public string Code { get => _Code; set => SetPropertyValue(nameof(Code), ref _Code, value); }

        [XafDisplayName("Description"), ToolTip("Description of additional reference type .")]
        [Size(512), ModelDefault("RowCount", "2")]
        public string Description { get => _Description; set => SetPropertyValue(nameof(Description), ref _Description, value); }

        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get => _Note; set => SetPropertyValue(nameof(Note), ref _Note, value); }
    }
}

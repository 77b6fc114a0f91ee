/*
 * A persistent amendment-type code list derived from TAXUDCodeList and listed under the CodeList
 * navigation group. Each entry holds a two-character code, a description and free-form notes, and
 * lookups show it by a computed code-and-description text.
 */
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp.Model;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.PNTS
{
    [NavigationItem("CodeList")]
    [XafDisplayName("AmendmentType")]
    public class PNTSRDAmendmentType : TAXUDCodeList
    {
        public PNTSRDAmendmentType(Session session) : base(session) { }
        /// <summary>
        /// Evaluated from the alias expression, so Code "A" with Description "Change" gives "A -
        /// Change"; the text is shown only in lookup lists.
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName { get { return (string)(EvaluateAlias("DisplayName")); } }

        private string _Code;
        /// <summary>
        /// Key(false) marks Code as a key that XPO does not generate automatically, so it must be
        /// set by hand; Size 2 caps it at two characters.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Code")]
        [NonCloneable]
        [Key(false)]
        [Browsable(true)]
        [Size(2)]
        public string Code { get { return _Code; } set { SetPropertyValue<string>("Code", ref _Code, value); } }
        
        private string _Description;
        /// <summary>
        /// Size 512 with RowCount 2 shows the description in a two-row multi-line editor, while
        /// Note below has unlimited size.
        /// </summary>
        [XafDisplayName("Description"), ToolTip("Description.")]
        [Size(512),ModelDefault("RowCount", "2")]
        public string Description { get { return _Description; } set { SetPropertyValue("Description", ref _Description, value); } }

        private string _Note;
        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note { get { return _Note; } set { SetPropertyValue("Note", ref _Note, value); } }
    }
}

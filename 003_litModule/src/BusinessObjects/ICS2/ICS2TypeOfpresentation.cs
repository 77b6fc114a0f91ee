/*
 * Persistent code-list entry for types of presentation, laid out like the other code list here: a
 * three-character hand-entered key, a description, an unlimited note and a combined DisplayName.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.ICS2 {
    [XafDisplayName("TypeOfpresentation")]
    [DefaultProperty("DisplayName")]
    public class ICS2TypeOfpresentation : TAXUDCodeList {

        public ICS2TypeOfpresentation(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }
        /// <summary>
        /// EvaluateAlias runs the concat expression, so Code "X" and Description "Y" yield "X - Y".
        /// Lookups show this value because of DefaultProperty, even though it is hidden from list,
        /// detail and lookup columns.
        /// </summary>
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        [VisibleInLookupListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName => (string)(EvaluateAlias("DisplayName"));

        /// <summary>
        /// Primary key entered by hand (AutoGenerate false), at most three characters; it is
        /// excluded from cloning so a copy does not collide with the original's key.
        /// </summary>
        private string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [NonCloneable()]
        [Key(AutoGenerate = false)]
        [Size(3)]
        [Browsable(true)]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Type of presentation.")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        [VisibleInLookupListView(true)]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue("Description", ref _Description, value); }
        }
        private string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note {
            get { return _Note; }
            set { SetPropertyValue("Note", ref _Note, value); }
        }
    }
}

/*
 * A tax scheme identified by its own code, with a description and unlimited notes, listed under
 * the commercial navigation group.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Base.General;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using lit.Module;
using lit.Module.BusinessObjects;
using lit.Module.Controllers;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.Sales
{
     /// <summary>
     /// DeferredDeletion(false) makes a delete remove the row at once, instead of marking it
     /// deleted and keeping it until it is purged.
     /// </summary>
     [NavigationItem("Commercial")]
     [XafDisplayName("TaxScheme")]
     [ImageName("BO_List")]
     [DeferredDeletion(false)]
    public class TaxScheme: BaseExternalMonitoredPersistentObject
    {
        #region Public Properties
        /// <summary>
        /// Shown only in lookup lists, as "Code - Description".
        /// </summary>
        [VisibleInListView(false), VisibleInDetailView(false), VisibleInLookupListView(true)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get { return (string)(EvaluateAlias("DisplayName")); }
        }
        /// <summary>
        /// Code is the primary key and is not generated, so each scheme needs a unique code of at
        /// most 20 characters before it is saved. NonCloneable leaves the code out of copies, so a
        /// cloned scheme needs a new one.
        /// </summary>
        private string _Code;
        [XafDisplayName("Code")]
        [ToolTip("Code")]
        [Key(AutoGenerate=false)] 
        [NonCloneable] 
        [Browsable(true)]
        [Size(20)]
        public string Code
        {
            get { return _Code; }
            set
            {
                SetPropertyValue<string>("Code", ref _Code, value);
            }
        }

        private string _Description;
        [XafDisplayName("Description")]
        [ToolTip("Description of additional declaration type .")]
        [Size(512)]
        [ModelDefault("RowCount", "2")]
        public string Description
        {
            get { return _Description; }
            set
            {
                SetPropertyValue<string>("Description", ref _Description, value);
            }
        }

        /// <summary>
        /// Unlimited size maps the note to a large text column with no length cap.
        /// </summary>
        private string _Note;
        [XafDisplayName("Note")]
        [ToolTip("Additional notes.")]
        [Size(SizeAttribute.Unlimited)]
        public string Note
        {
            get { return _Note; }
            set
            {
                SetPropertyValue<string>("Note", ref _Note, value);
            }
        }
        #endregion Public Properties
        #region Constructor / Destructor
        public TaxScheme(Session session) : base(session) { }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }
        #endregion Constructor / Destructor
    }
}

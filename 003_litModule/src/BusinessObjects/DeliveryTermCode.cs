/*
 * Defines a delivery-term code-list record with a short code, a description and free notes,
 * persisted through XPO. Lookup lists show it through DisplayName, a computed value that queries
 * and the getter both build from Code and Description, so it has no stored column of its own. Code
 * is checked as required whenever the object is saved.
 */
namespace lit.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.DomainComponent]
    [DevExpress.Persistent.Base.ImageName("Delivery terms")]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    public class DeliveryTermCode : DevExpress.Persistent.BaseImpl.BaseObject // ' Inherits BaseObject to include Logging capabilities
    {
        // Fields...
        private string _Code;
        private string _Description;
        private string _Note;
        // Constructors...   
        public DeliveryTermCode(DevExpress.Xpo.Session session) : base(session)
        {
        }
        public override void AfterConstruction()
        {
            base.AfterConstruction();
            // Place here your initialization code.
        }
        // Properties...
        [DevExpress.Persistent.Base.VisibleInDetailView(false)]
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [DevExpress.Persistent.Base.VisibleInLookupListView(true)]
        [DevExpress.Xpo.PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // EvaluateAlias runs the PersistentAlias expression above against this object; for
                // Code "FOB" and Description "Free On Board" it returns "FOB - Free On Board".
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        /// <summary>
        /// Size(3) below caps the database column at three characters, and the required-field rule
        /// stops a save while Code is empty.
        /// </summary>
        [DevExpress.ExpressApp.DC.XafDisplayName("Code")]
        [DevExpress.Persistent.Base.ToolTip("INCOTERMS 2020 code")]
        [DevExpress.Persistent.Validation.RuleRequiredField(DevExpress.Persistent.Validation.DefaultContexts.Save)]
        [DevExpress.Xpo.Size(3)]
        public string Code
        {
            get => _Code;
            set => SetPropertyValue(nameof(Code), ref _Code, value);
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Description")]
        [DevExpress.ExpressApp.Model.ModelDefault("RowCount", "2")]
        [DevExpress.Persistent.Base.ToolTip("Description of delivery term.")]
        [DevExpress.Xpo.Size(512)]
        public string Description
        {
            get => _Description;
            set => SetPropertyValue(nameof(Description), ref _Description, value);
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Note")]
        [DevExpress.Persistent.Base.ToolTip("Additional notes.")]
        public string Note
        {
            get => _Note;
            set => SetPropertyValue(nameof(Note), ref _Note, value);
        }
    }
}

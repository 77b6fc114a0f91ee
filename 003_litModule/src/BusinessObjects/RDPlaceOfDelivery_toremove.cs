/*
 * Defines a delivery-place code-list record with a code, a description and notes, persisted
 * through XPO and listed under the CodeList navigation group. DisplayName is a computed value
 * built from Code and Description; it serves as the default display text of the object but is
 * hidden from list views. Code is required on save and limited to three characters, while
 * Description and Note have no explicit size.
 */
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    [DevExpress.ExpressApp.DC.DomainComponent]
    [DevExpress.Persistent.Base.NavigationItem("CodeList")]
    [System.ComponentModel.DefaultProperty("DisplayName")]
    [DevExpress.Persistent.Base.ImageName("international-delivery")]
    public class RDPlaceOfDelivery_toremove : DevExpress.Persistent.BaseImpl.BaseObject // ' Inherits BaseObject to include Logging capabilities
    {
        private string _Code;
        private string _Description;
        private string _Note;

        // Constructors...   
        public RDPlaceOfDelivery_toremove(DevExpress.Xpo.Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            // XPO calls this only for newly created objects, not loaded ones.
            base.AfterConstruction();
            // Place here your initialization code.
        }

        // Properties...
        [DevExpress.Persistent.Base.VisibleInListView(false)]
        [DevExpress.Xpo.PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName
        {
            get
            {
                // Evaluates the concat expression on this object: Code "EXW" with Description "Ex
                // Works" yields "EXW - Ex Works"; the value is never stored and the property has
                // no setter.
                return (string)EvaluateAlias(nameof(DisplayName));
            }
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Code")]
        [DevExpress.Persistent.Base.ToolTip("INCOTERMS 2010 delivery place code")]
        [DevExpress.Persistent.Validation.RuleRequiredField(DevExpress.Persistent.Validation.DefaultContexts.Save)]
        [DevExpress.Xpo.Size(3)]
        public string Code
        {
            get => _Code;
            set => SetPropertyValue(nameof(Code), ref _Code, value);
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("Description")]
        [DevExpress.Persistent.Base.ToolTip("Description of delivery place .")]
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

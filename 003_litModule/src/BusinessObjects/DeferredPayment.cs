/*
 * Defines a persistent code-list entry holding a deferred payment code and its qualifier, stored
 * through XPO and listed under the CodeList navigation group; the Code value is the text that
 * labels each entry in lookups and captions.
 */
namespace lit.Module.BusinessObjects
{
    [DevExpress.Persistent.Base.DefaultClassOptions]
    [System.ComponentModel.DefaultProperty("Code")]
    [DevExpress.Persistent.Base.NavigationItem("CodeList")]
    public class DeferredPayment : DevExpress.Persistent.BaseImpl.BaseObject // ' Inherits BaseObject to include Logging capabilities
    {
        // Fields...

        private string _Code;
        private string _CCQualifier;

        // Constructors...   

        public DeferredPayment(DevExpress.Xpo.Session session) : base(session)
        {
        }

        public override void AfterConstruction()
        {
            // XPO runs this only for newly created objects, not for ones loaded from the database,
            // so defaults placed after this base call apply to new records alone.
            base.AfterConstruction();
            // Place here your initialization code.
        }

        // Properties...

        [DevExpress.ExpressApp.DC.XafDisplayName("Code")]
        [DevExpress.Persistent.Base.ToolTip("Deferred Payment Code")]
        [DevExpress.Xpo.Size(35)]
        public string Code
        {
            get => _Code;
            set => SetPropertyValue(nameof(Code), ref _Code, value);
        }

        [DevExpress.ExpressApp.DC.XafDisplayName("CCQualifier")]
        [DevExpress.Persistent.Base.ToolTip("CC Qualifier")]
        [DevExpress.Xpo.Size(2)]
        public string CCQualifier
        {
            get => _CCQualifier;
            set => SetPropertyValue(nameof(CCQualifier), ref _CCQualifier, value);
        }
    }
}

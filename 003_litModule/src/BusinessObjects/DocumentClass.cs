/*
 * Defines a category record that Document objects refer to, holding a Code and a description text;
 * the Desc value labels each entry in lookups and references, and a save is rejected while Code is
 * empty.
 */
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Class Document class
    /// </summary>
    [NavigationItem("Other")]
    [System.ComponentModel.DefaultProperty("Desc")]
    public class DocumentClass : BaseObject
    {
        // Fields...

        private string _Code;
        private string _Desc;

        /// <summary>
        /// Instantiate Document class
        /// </summary>
        /// <param name="session"></param>
        public DocumentClass(Session session) : base(session)
        {
        }

        // Properties...

        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get
            {
                return _Code;
            }
            set
            {
                SetPropertyValue(nameof(Code), ref _Code, value);
            }
        }

        /// <summary>
        /// Desc has no Size attribute, so XPO gives it the default string column length.
        /// </summary>
        public string Desc
        {
            get
            {
                return _Desc;
            }
            set
            {
                SetPropertyValue(nameof(Desc), ref _Desc, value);
            }
        }
    }
}

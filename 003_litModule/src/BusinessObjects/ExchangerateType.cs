/*
 * Defines a persistent code-list entry for exchange rate types, listed under the CodeList
 * navigation group. Each entry pairs a short code with a description, and the description is the
 * entry's display text in lookups and captions.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.ExpressApp;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    [DefaultClassOptions]
    [DefaultProperty("Desc")]
    [NavigationItem("CodeList")]
    [ImageName("Currency Exchange")]
    public class ExchangerateType : BaseObject
    {
        public ExchangerateType(Session session) : base(session) { }

        private string _Code;
        /// <summary>
        /// Validation blocks saving while Code is empty.
        /// </summary>
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }
        private string _Desc;
        public string Desc
        {
            get { return _Desc; }
            set { SetPropertyValue("Desc", ref _Desc, value); }
        }
    }
}

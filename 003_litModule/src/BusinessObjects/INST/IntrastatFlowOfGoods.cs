/*
 * Defines a lookup entity for the Intrastat flow of goods: a required one-character code and a
 * description, which lists and lookups show in place of the object. It appears under the Intrastat
 * navigation group.
 */
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System.ComponentModel;
using DevExpress.Persistent.Validation;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects.INST
{
    [DefaultClassOptions]
    [DefaultProperty("Desc")]
    [NavigationItem("Intrastat")]
    [ImageName("Flow of Goods")]
    public class IntrastatFlowOfGoods : BaseObject
    {
        public IntrastatFlowOfGoods(Session session) : base(session) { }

        private string _Code;
        /// <summary>
        /// Holds one character at most, and an empty value fails validation on save.
        /// </summary>
        [Size(1)]
        [RuleRequiredField(DefaultContexts.Save)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }
        private string _Desc;
        public string Desc
        {
            get { return _Desc; }
            set { SetPropertyValue(nameof(Desc), ref _Desc, value); }
        }
    }
}

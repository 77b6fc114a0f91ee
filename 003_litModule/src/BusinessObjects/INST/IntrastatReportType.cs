/*
 * Defines a lookup entity for Intrastat report types: a required one-character code and a
 * description, which serves as its display text under the Intrastat navigation group.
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
    [ImageName("Intrastat Report Types")]
    public class IntrastatReportType : BaseObject
    {
        public IntrastatReportType(Session session) : base(session) { }

        private string _Code;
        /// <summary>
        /// Limits the column to one character, and an empty code fails validation on save.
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

/*
 * Persists customs G2B subsystems as rows of Code, Name and description. CustomsG2BMessages picks
 * its Subsystem by comparing a document's AppId with Code, by prefix in ProcessMessage and by
 * exact equality in ParseIncommingMessage.
 */
namespace lit.Module.BusinessObjects
{
    using DevExpress.Xpo;

    using DevExpress.ExpressApp;
    using DevExpress.ExpressApp.Model;
    using DevExpress.Data.Filtering;
    using DevExpress.Persistent.Base;
    using DevExpress.Persistent.BaseImpl;
    using DevExpress.Persistent.Validation;

    public class CustomsG2BSubsystems : BaseObject
    {
        private string _Code;
        private string _Name;
        private string _Desc;

        public CustomsG2BSubsystems(Session session) : base(session) { }

        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// The column holds at most 10 characters, so an AppId longer than that can match neither
        /// by prefix nor exactly.
        /// </summary>
        [Size(10)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }

        [Size(SizeAttribute.Unlimited)]
        public string Desc
        {
            get { return _Desc; }
            set { SetPropertyValue("Desc", ref _Desc, value); }
        }
    }
}

/*
 * Persists the lookup list of customs G2B message types, each with a short Code, a DocType string,
 * a name, a free-text description and incoming and outgoing flags. CustomsG2BMessages sets its
 * Type from these rows by DocType. ProcessMessage matches by prefix and ParseIncommingMessage by
 * exact equality, so DocType values need to line up with the document types found in exchanged
 * messages.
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
    using System.ComponentModel;

    [DefaultClassOptions]
    [ImageName("G2B Message")]
    [ModelDefault("Caption", "Customs G2B message types")]
    [DefaultProperty("Code")]
    [NavigationItem("Other")]
    public class CustomsG2BMessageTypes : BaseObject
    {
        private string _Code;
        private string _DocType;
        private string _Name;
        private string _Desc;
        private bool _Outgoing;
        private bool _Incoming;

        public CustomsG2BMessageTypes(Session session) : base(session) { }

        public override void AfterConstruction() { base.AfterConstruction(); }

        /// <summary>
        /// Size sets the database column length: Code holds at most 6 characters, DocType 40 and
        /// Name only 5.
        /// </summary>
        [Size(6)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        [Size(40)]
        public string DocType
        {
            get { return _DocType; }
            set { SetPropertyValue("DocType", ref _DocType, value); }
        }

        [Size(5)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }

        /// <summary>
        /// Unlimited size maps Desc to a large text column rather than a fixed-length one.
        /// </summary>
        [Size(SizeAttribute.Unlimited)]
        public string Desc
        {
            get { return _Desc; }
            set { SetPropertyValue("Desc", ref _Desc, value); }
        }

        public bool Outgoing
        {
            get { return _Outgoing; }
            set { SetPropertyValue("Outgoing", ref _Outgoing, value); }
        }

        public bool Incoming
        {
            get { return _Incoming; }
            set { SetPropertyValue("Incoming", ref _Incoming, value); }
        }

        /// <summary>
        /// These are typed criteria shortcuts. Each getter builds a fresh OperandProperty, so an
        /// expression such as Fields.DocType == value yields a BinaryOperator that can go straight
        /// to Session.FindObject. The private constructor means the class is only used through its
        /// static members.
        /// </summary>
        public class Fields
        {
            Fields() { }
            public static DevExpress.Data.Filtering.OperandProperty Code
            {
                get { return new DevExpress.Data.Filtering.OperandProperty("Code"); }
            }
            public static DevExpress.Data.Filtering.OperandProperty DocType
            {
                get { return new DevExpress.Data.Filtering.OperandProperty("DocType"); }
            }
        }
    }
}

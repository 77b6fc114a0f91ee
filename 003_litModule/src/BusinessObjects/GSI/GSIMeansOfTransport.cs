using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.DC;
using System.ComponentModel;

namespace lit.Module.BusinessObjects.GSI
{
    /// <summary>
    /// Code list of the transport means a GSI request names (its code goes into the carrier's
    /// vehicle element).
    /// </summary>
    [NavigationItem("CodeList")]
    [XafDisplayName("GSI Means Of Transport")]
    [DefaultProperty("Name")]
    public class GSIMeansOfTransport : BaseObject
    {
        public GSIMeansOfTransport(Session session) : base(session) { }

        string _Code;
        [Size(10)]
        public string Code
        {
            get { return _Code; }
            set { SetPropertyValue("Code", ref _Code, value); }
        }

        string _Name;
        [Size(100)]
        public string Name
        {
            get { return _Name; }
            set { SetPropertyValue("Name", ref _Name, value); }
        }
    }
}

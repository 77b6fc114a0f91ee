using System;
using System.ComponentModel;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects.ICS
{
    /// <summary>
    /// Message data of an entry summary declaration (CC315A) or its amendment (CC313A).
    /// </summary>
    [DomainComponent]
    public class ICSIE313_315Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;

        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public string MessageSender { get; set; }

        public int AmendmentType { get; set; }

        [Browsable(false)]
        public ICSENSHeader declaration { get; set; }
    }
}

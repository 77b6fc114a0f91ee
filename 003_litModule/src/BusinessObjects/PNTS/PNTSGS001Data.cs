/*
 * Carries a non-persistent payload of a uri, a hash and a string-keyed xhdr map, tied to a
 * declaration header. The constructor fills all four values, and the declaration it sets is a
 * member inherited from PNTSData.
 */
using System.Collections.Generic;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class PNTSGS001Data : PNTSData
    {
        public PNTSGS001Data(string uri, string hash, Dictionary<string, string> xhdr, PNTSHeader declaration) : base()
        {
            this.uri = uri;
            this.hash = hash;
            this.xhdr = xhdr;
            this.declaration = declaration;
        }
        public string uri { get; set; }
        public string hash { get; set; }
        public Dictionary<string, string> xhdr { get; set; }
    }
}

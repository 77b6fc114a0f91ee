/*
 * Domain component carrying a uri, a hash and a header dictionary for one declaration. Its only
 * constructor requires all four values.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Xpo;
using System.ComponentModel;
using System.Collections.Generic;
using DevExpress.Persistent.Base;
using System;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    public class GS001Data
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        public string uri { get; set; }
        public string hash { get; set; }
        public Dictionary<string, string> xhdr { get; set; }

        [Browsable(false)]
        [VisibleInListView(false)]
        [VisibleInDetailView(false)]
        public HRAIS2H1H5Header declaration { get; set; }

        public GS001Data(string uri, string hash, Dictionary<string, string> xhdr, HRAIS2H1H5Header declaration)
        {
            this.uri = uri;
            this.hash = hash;
            // The dictionary reference is stored as given, so later changes the caller makes to
            // that dictionary show through here.
            this.xhdr = xhdr;
            this.declaration = declaration;
        }
    }
}

/*
 * Non-persistent data holding a declaration registration date and time plus an LRN (size 22) and
 * an MRN (size 18), alongside the inherited key, sender and ENS header.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using lit.Module.BusinessObjects.ICS2.PRE;

namespace lit.Module.BusinessObjects.ICS2 {
    [DomainComponent]
    public class ICSIE328Data : ICS2FXXData {
        public DateTime DeclarationRegistrationDateTime { get; set; }
        [Size(22)]
        public string LRN { get; set; }
        [Size(18)]
        public string MRN { get; set; }
    }

}

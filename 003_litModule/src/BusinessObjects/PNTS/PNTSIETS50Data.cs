/*
 * Holds non-persistent data: an MRN of up to 18 characters, a supervising customs office and a
 * list of discharge rows, each with its own 18-character MRN. The row list is built on first
 * access and has no setter, so code adds rows to the one instance the getter returns.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class PNTSIETS50Data : PNTSData
    {
        [Size(18)]
        public string MRN { get; set; }
        public CustomsOffice SupervisingCustomsOffice { get; set; }
        private BindingList<PNTSIETS50Dischargedbycustomsprocedure> _DischargedByCustomsProcedure;
        public BindingList<PNTSIETS50Dischargedbycustomsprocedure> DischargedByCustomsProcedure
        {
            get
            {
                // Because the list is created lazily, reading the property never yields null.
                if (_DischargedByCustomsProcedure == null)
                    _DischargedByCustomsProcedure = new BindingList<PNTSIETS50Dischargedbycustomsprocedure>();
                return _DischargedByCustomsProcedure;
            }
        }
    }
    [DomainComponent]
    public class PNTSIETS50Dischargedbycustomsprocedure
    {
        [Browsable(false)]
        [DevExpress.ExpressApp.Data.Key]
        public Guid Id;
        [Size(18)]
        public string MRN { get; set; }

    }
}

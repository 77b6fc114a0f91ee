/*
 * Holds the reporting month and year, flow of goods, a party with its Guid, an object id and a
 * finish flag as public fields.
 */
using System;
using DevExpress.ExpressApp.Wizard;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Xpo.DB;
using lit.Module.BusinessObjects;

namespace lit.Module.Win.Controllers
{
    public class WizardData 
    {
        public string reportingMonth;
        public string reportingYear;
        public string flowofgoods;
        public Party PSI;
        public string oid;
        public bool finishexitmode;
        public Guid PSIguid;
        
    }
}

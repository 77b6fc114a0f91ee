/*
 * A plain in-memory row of exchange-rate data that the rate lookup filters by currency code and
 * date.
 */
using System;
using DevExpress.ExpressApp.DC;

namespace lit.Module.BusinessObjects
{
    [DomainComponent]
    internal class ExchgrateRecord
    {
        public string a3code;
        public decimal rate;
        /// <summary>
        /// vsd and ved bound the inclusive day range in which rate applies.
        /// </summary>
        public DateTime vsd;
        public DateTime ved;

        public ExchgrateRecord(string a3code, decimal rate, DateTime vsd, DateTime ved)
        {
            this.a3code = a3code;
            this.rate = rate;
            this.vsd = vsd;
            this.ved = ved;
        }
    }
}

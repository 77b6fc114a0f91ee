/*
 * Returns a currency's exchange rate for a calendar day from a static rate list that is filled on
 * first use, or zero when no record covers that day.
 */
using System;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using System.Linq.Expressions;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using System.Linq;

namespace lit.Module.BusinessObjects
{
    public partial class CustomsValueExchangerate : BaseObject
    {
        public static decimal GetExchangeRate(DateTime day, Currency currency, Session session)
        {
            // The list is built once, when it is still null, and later calls reuse it.
            if (exrates == null)
            {
                BuildExRates();
            }
            // Matches on currency code over an inclusive range that ignores time, so a record
            // valid 1–31 Jan covers 31 Jan 23:59; the first match wins.
            var erec = exrates.Select(x => x).Where(x => (x.a3code == currency.a3Code && x.vsd.Date <= day.Date && x.ved.Date >= day.Date)).FirstOrDefault();
            if (erec != null)
            {
                return erec.rate;
            }
            return decimal.Zero;
        }

    }
}

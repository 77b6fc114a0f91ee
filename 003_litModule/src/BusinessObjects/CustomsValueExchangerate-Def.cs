using System.Collections.Generic;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Customs values are converted at the same monthly rates (units of currency per euro) as the
    /// built-in IntrastatExchangerate table.
    /// </summary>
    public partial class CustomsValueExchangerate
    {
        public CustomsValueExchangerate(Session session) : base(session) { }

        static List<ExchgrateRecord> exrates;

        private static void BuildExRates()
        {
            exrates = IntrastatExchangerate.ExchangeRates;
        }
    }
}

/*
 * Carries the ids a trader sends with each customs exchange call, plus an optional delegator id.
 */
namespace lit.Module.Controllers
{
    public class CustomsG2BAuthenticationdata
    {
        public CustomsG2BAuthenticationdata (string traderAppId, string customsAppId, string traderId)
        {
            TraderAppId = traderAppId;
            CustomsAppId = customsAppId;
            TraderId = traderId;
            // Without a delegator the id is an empty string, not null; the four-argument
            // constructor runs this one first and then overwrites it.
            DelegatorId = "";
        }

        public CustomsG2BAuthenticationdata(string traderAppId, string customsAppId, string traderId, string delegatorId) :this(traderAppId, customsAppId, traderId)
        {
            DelegatorId = delegatorId;
        }

        public string TraderAppId { set; get; }

        public string CustomsAppId { set; get; }

        public string TraderId { set; get; }

        public string DelegatorId { set; get; }

    }

}

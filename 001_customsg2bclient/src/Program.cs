/*
 * Holds four identifier strings for a trader in one value type, and lists eight lowercase action
 * names as an enum.
 */
namespace customsg2bclient
{
    public struct TraderData
    {
        public string TraderId;
        public string AppId;
        public string TraderAppId;
        public string DelegatorId;

        public TraderData(string traderId, string appId, string traderAppId, string delegatorId)
        {
            TraderId = traderId;
            AppId = appId;
            TraderAppId = traderAppId;
            DelegatorId = delegatorId;
        }
    }

    /// <summary>
    /// With no explicit values, members number from zero in declared order, so acknowledge is 0 and
    /// uploaddocument is 7.
    /// </summary>
    public enum RequestedAction
    {
        acknowledge, 
        echo,
        getdocument,
        getsentdocument,
        listmsgbox,
        listsentdocuments,
        senddocument,
        uploaddocument
    }
}

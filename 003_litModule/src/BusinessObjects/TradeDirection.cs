namespace lit.Module.BusinessObjects
{
    /// <summary>
    /// Direction of trade for TARIC measures. The values are the TARIC trade movement codes
    /// (0 import, 1 export, 2 both); the other names are the spellings the callers use.
    /// </summary>
    public enum TradeDirection
    {
        Import = 0, Export = 1, Both = 2,
        IMPORT = Import, EXPORT = Export, BOTH = Both, Outbound = Export, I1 = Import
    }
}

namespace lit.Module.BusinessObjects.PNTS
{
    /// <summary>
    /// Layout group ids of the PNTS detail views (the same ids the other views write as literals).
    /// </summary>
    public static class DetailViewGroup
    {
        public const string BasicInformation = "BasicInformation";
        public const string AdditionalInformation = "AdditionalInformation";
        public const string Other = "Other";
    }
}

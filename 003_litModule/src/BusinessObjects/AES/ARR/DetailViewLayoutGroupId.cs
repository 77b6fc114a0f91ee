namespace lit.Module.BusinessObjects.AES.ARR
{
    /// <summary>
    /// Layout group ids of the arrival detail view (the same ids the other views write as literals).
    /// </summary>
    public static class DetailViewLayoutGroupId
    {
        public const string Footer = "Footer";
    }
}

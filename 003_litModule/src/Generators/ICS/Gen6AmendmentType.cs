namespace lit.Module.Generators.ICS.Serializers
{
    /// <summary>
    /// Amendment type of an ICS2 amendment (IE3A50) as the amendment action sends it.
    /// </summary>
    public static class Gen6AmendmentType
    {
        public const int _ = 1;
    }
}

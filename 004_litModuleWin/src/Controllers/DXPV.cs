namespace lit.Module.Controllers_Import
{
    /// <summary>
    /// View ids of the application model by type, as the controllers name them (the default list
    /// view id is the type name with "_ListView").
    /// </summary>
    public static class DXPV
    {
        public static class INST
        {
            public static class Intrastat
            {
                public static class ListView_INST
                {
                    public const string Intrastat_ListView = "Intrastat_ListView";
                }
            }
        }
    }
}

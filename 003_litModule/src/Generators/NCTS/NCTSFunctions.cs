using System;

namespace lit.Module.Generators.NCTS
{
    /// <summary>
    /// Helpers the NCTS message structures and the generator share.
    /// </summary>
    public static class NCTSFunctions
    {
    }
}

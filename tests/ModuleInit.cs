using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace lit.Tests
{
    static class ModuleInit
    {
        /// <summary>
        /// The sequence generator's data layer is opened from the configuration before any test
        /// runs: under Mono the connection strings read empty once RestSharp has made a GET
        /// request (the ePoslovanje incoming list), so a later first use would fail.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void OpenSequenceDataLayer() => lit.Module.Validation.XpoHelper.GetNewSession();
    }
}

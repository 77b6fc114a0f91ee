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

        /// <summary>
        /// Mono's System.Web puts in its own configuration system the first time HttpUtility
        /// encodes a value (RestSharp does, for query parameters); in the test host's domain that
        /// system does not read lit.Tests.dll.config, so appSettings (the G2B signing certificate)
        /// would read empty afterwards. It is put in once here and the client's system put back.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void KeepTheTestConfiguration()
        {
            var system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var client = System.Configuration.ConfigurationManager.AppSettings != null ? system?.GetValue(null) : null;
            System.Web.HttpUtility.UrlEncode(" ", System.Text.Encoding.UTF8);
            if (client != null) system.SetValue(null, client);
        }
    }
}

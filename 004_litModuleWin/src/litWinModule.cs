using System;
using System.Reflection;
using DevExpress.ExpressApp;

namespace lit.Module.Win
{
    /// <summary>
    /// The Windows module: brings in this assembly's controllers, property editors and forms
    /// (the application finds them in the module assemblies) and requires the core module.
    /// </summary>
    public sealed class litWinModule : ModuleBase
    {
        public litWinModule()
        {
            RequiredModuleTypes.Add(typeof(DevExpress.ExpressApp.SystemModule.SystemModule));
            // The core module is required by name, so this module builds while litModule itself does
            // not compile yet; until then the core assembly's types are exported from here.
            var core = Type.GetType("lit.Module.litModule, lit.Module");
            if (core != null) RequiredModuleTypes.Add(core);
            else AdditionalExportedTypes.AddRange(Assembly.Load("lit.Module").GetExportedTypes());
        }
    }
}

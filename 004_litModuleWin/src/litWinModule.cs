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
            RequiredModuleTypes.Add(typeof(lit.Module.litModule));
        }
    }
}

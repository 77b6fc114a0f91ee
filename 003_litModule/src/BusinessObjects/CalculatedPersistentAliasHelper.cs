using System;
using System.Linq;
using System.Reflection;
using DevExpress.ExpressApp.DC;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.HRAIS2
{
    /// <summary>
    /// Makes the types info know, before the model is built, every business type of this module
    /// that declares [PersistentAlias] properties; their values are calculated on read by the data
    /// layer (EvaluateAlias).
    /// </summary>
    public static class CalculatedPersistentAliasHelper
    {
        public static void CustomizeTypesInfo(ITypesInfo typesInfo)
        {
            foreach (Type type in typeof(CalculatedPersistentAliasHelper).Assembly.GetTypes())
            {
                if (type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Any(p => p.IsDefined(typeof(PersistentAliasAttribute), false)))
                {
                    typesInfo.FindTypeInfo(type);
                }
            }
        }
    }
}

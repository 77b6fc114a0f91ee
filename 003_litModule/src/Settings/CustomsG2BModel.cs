/*
 * Declares the application-model nodes for the customs G2B settings. Two extension interfaces add
 * a Settings node and a Customsg2b node; the Customsg2b node holds the service configurations and
 * a PKCS#11 driver list, whose child nodes come from the named node generators.
 */
using DevExpress.ExpressApp.Model;
using lit.Module.Settings;

namespace lit.Module.Base
{
    /// <summary>Adds the Settings node to the application model.</summary>
    public interface IModelSettingsExtension
    {
        IModelSettingsNode Settings { get; }
    }

    /// <summary>Adds the customs G2B settings under Settings.</summary>
    public interface IModelCustomsG2BExtension
    {
        IModelCustomsG2BNode Customsg2b { get; }
    }
}

namespace lit.Module.Settings
{
    public interface IModelSettingsNode : IModelNode
    {
    }

    /// <summary>Customs G2B settings: the service configurations (one active) and the PKCS#11 drivers.</summary>
    [ModelNodesGenerator(typeof(CustomsG2BGenerator))]
    public interface IModelCustomsG2BNode : IModelNode
    {
        IModelCustomsG2BConfigurationNodes Configurations { get; }
        /// <summary>
        /// The driver list is typed only as IModelNode, so its children are whatever
        /// CustomsG2BPKCS_11DLLGenerator adds.
        /// </summary>
        [ModelNodesGenerator(typeof(CustomsG2BPKCS_11DLLGenerator))]
        IModelNode PKCS_11DLLs { get; }
    }

    public interface IModelCustomsG2BConfigurationNodes : IModelNode
    {
        /// <summary>
        /// Selects one of the configuration nodes rather than holding values of its own.
        /// </summary>
        IModelCustomsG2BConfigurationNode ActiveConfiguration { get; set; }
    }

    public interface IModelCustomsG2BConfigurationNode : IModelNode
    {
        string Caption { get; set; }
        string ServiceUrl { get; set; }
        string ServiceGS1Url { get; set; }
        bool TestIndicator { get; set; }
    }

    public interface IModelCustomsG2BPKCS_11DLLNode : IModelNode
    {
        string Caption { get; set; }
        string DllPath { get; set; }
    }
}

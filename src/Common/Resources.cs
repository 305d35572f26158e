/*
 * Looks up, by key, the assembly names of the OPC UA plug-in's provider, consumer, connection and
 * settings views. The names come from an embedded resource table. Every property reads its own key
 * through one shared ResourceManager, in the current UI culture.
 */
using System.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
    /// <summary>
    /// Names of the assemblies that hold the plug-in's views, from Resources.resx.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must match the embedded resource name, or every getter throws
        /// MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager m_ResourceManager =
            new ResourceManager("Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each key is the property's name exactly as spelled here; GetString returns null for a
        /// key the table lacks.
        /// </summary>
        internal static string OPCUA_ProviderConfiguratonViewAssemblyName
        {
            get { return m_ResourceManager.GetString("OPCUA_ProviderConfiguratonViewAssemblyName"); }
        }

        internal static string OPCUA_ConsumerConfigurationViewAssemblyName
        {
            get { return m_ResourceManager.GetString("OPCUA_ConsumerConfigurationViewAssemblyName"); }
        }

        internal static string OPCUA_ProviderConnectionViewAssemblyName
        {
            get { return m_ResourceManager.GetString("OPCUA_ProviderConnectionViewAssemblyName"); }
        }

        internal static string OPCUA_ConsumerConnectionViewAssemblyName
        {
            get { return m_ResourceManager.GetString("OPCUA_ConsumerConnectionViewAssemblyName"); }
        }

        internal static string OPCUA_SettingsViewAssemblyName
        {
            get { return m_ResourceManager.GetString("OPCUA_SettingsViewAssemblyName"); }
        }
    }
}

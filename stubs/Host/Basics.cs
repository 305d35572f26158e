// Stand-in for the engineering host: working context and multi-language texts.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Resources;

namespace Siemens.Automation.Basics
{
    /// <summary>The host's services for a plug-in.</summary>
    public interface IWorkingContext : IServiceProvider
    {
    }

    /// <summary>A text given by resource key, resolved from the named assembly's resources.</summary>
    public class MultiLanguageString
    {
        private static readonly Dictionary<string, ResourceManager> s_Managers = new Dictionary<string, ResourceManager>();

        public MultiLanguageString(string key, string assemblyName, string resourceBaseName)
        {
            Key = key;
            AssemblyName = assemblyName;
            ResourceBaseName = resourceBaseName;
        }

        public string Key { get; private set; }
        public string AssemblyName { get; private set; }
        public string ResourceBaseName { get; private set; }

        /// <summary>The text of Key in the resources ResourceBaseName of the assembly AssemblyName; the key itself when missing.</summary>
        public override string ToString()
        {
            try
            {
                ResourceManager manager = GetManager(AssemblyName, ResourceBaseName);
                string text = manager != null ? manager.GetString(Key) : null;
                return text ?? Key;
            }
            catch (MissingManifestResourceException)
            {
                return Key;
            }
        }

        private static ResourceManager GetManager(string assemblyName, string resourceBaseName)
        {
            string cacheKey = assemblyName + "|" + resourceBaseName;
            lock (s_Managers)
            {
                ResourceManager manager;
                if (!s_Managers.TryGetValue(cacheKey, out manager))
                {
                    Assembly assembly = FindAssembly(assemblyName);
                    if (assembly == null)
                    {
                        return null;
                    }
                    manager = new ResourceManager(resourceBaseName, assembly);
                    s_Managers[cacheKey] = manager;
                }
                return manager;
            }
        }

        private static Assembly FindAssembly(string assemblyName)
        {
            if (string.IsNullOrEmpty(assemblyName))
            {
                return null;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.GetName().Name == assemblyName)
                {
                    return assembly;
                }
            }
            try
            {
                return Assembly.Load(assemblyName);
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is BadImageFormatException || ex is ArgumentException)
            {
                return null;
            }
        }
    }
}

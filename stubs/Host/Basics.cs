// Stand-in for the engineering host: working context and multi-language texts.
using System;

namespace Siemens.Automation.Basics
{
    /// <summary>The host's services for a plug-in.</summary>
    public interface IWorkingContext : IServiceProvider
    {
    }

    /// <summary>A text given by resource key, resolved from the named assembly's resources.</summary>
    public class MultiLanguageString
    {
        public MultiLanguageString(string key, string assemblyName, string resourceBaseName)
        {
            Key = key;
            AssemblyName = assemblyName;
            ResourceBaseName = resourceBaseName;
        }

        public string Key { get; private set; }
        public string AssemblyName { get; private set; }
        public string ResourceBaseName { get; private set; }

        public override string ToString()
        {
            throw new NotImplementedException();
        }
    }
}

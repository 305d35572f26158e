using System;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// The error of the shared library and the plug-in: export, import and the helpers report
    /// their failures with it.
    /// </summary>
    [Serializable]
    public class IdbcsException : Exception
    {
        public IdbcsException()
        {
        }

        public IdbcsException(string message)
            : base(message)
        {
        }

        public IdbcsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Constants shared by the plug-ins.
    /// </summary>
    public static class CommonConstants
    {
        /// <summary>
        /// The culture stored values are formatted and parsed with, so that they read the same on
        /// every machine.
        /// </summary>
        public static readonly CultureInfo FormatProviderCultureInfo = CultureInfo.InvariantCulture;
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    /// <summary>
    /// Where the views find their texts: the assembly name and the resource base name of
    /// Resources.resx.
    /// </summary>
    public static class ControlGroupNames
    {
        public const string GroupName = "Siemens.Welrator.Hmi.WinCCIDB.Common";
        public const string GroupResourceFilePath = "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources";
    }
}

using System.Globalization;
using System.Resources;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    /// <summary>
    /// The texts of Resources.resx (resource base name Siemens.Welrator.Hmi.WinCCIDB.Common.Resources)
    /// that the code reads directly; the views read the others by key.
    /// </summary>
    public static class Resources
    {
        private static readonly ResourceManager s_ResourceManager =
            new ResourceManager(ControlGroupNames.GroupResourceFilePath, typeof(Resources).Assembly);

        public static string COM_AccessRightReadResX
        {
            get { return GetString("COM_AccessRightReadResX"); }
        }

        public static string COM_AccessRightWriteResX
        {
            get { return GetString("COM_AccessRightWriteResX"); }
        }

        public static string COM_Message_ErrorResX
        {
            get { return GetString("COM_Message_ErrorResX"); }
        }

        public static string COM_UpdateRateInvalidResX
        {
            get { return GetString("COM_UpdateRateInvalidResX"); }
        }

        public static string OPCUA_ConsumerConnectionResX
        {
            get { return GetString("OPCUA_ConsumerConnectionResX"); }
        }

        public static string OPCUA_ProviderConnectionResX
        {
            get { return GetString("OPCUA_ProviderConnectionResX"); }
        }

        public static string OPCUA_SettingsShortResX
        {
            get { return GetString("OPCUA_SettingsShortResX"); }
        }

        public static string OPC_NoServerNameResX
        {
            get { return GetString("OPC_NoServerNameResX"); }
        }

        /// <summary>
        /// The text of a key in the current UI culture; the key itself where the text is missing.
        /// </summary>
        private static string GetString(string key)
        {
            return s_ResourceManager.GetString(key, CultureInfo.CurrentUICulture) ?? key;
        }
    }
}

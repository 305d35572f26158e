using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// The data types a tag can have, by their variant type codes (an array adds 0x2000).
    /// </summary>
    public class ServerConnectionManager
    {
        private static readonly ServerConnectionManager s_Instance = new ServerConnectionManager();

        /// <summary>
        /// The names by code (Int16 2, Int32 3, Float 4, Double 5, DateTime 7, String 8, Boolean 11,
        /// SByte 16, Byte 17, UInt16 18, UInt32 19, Int64 20, UInt64 21); other codes are empty.
        /// </summary>
        private static readonly string[] s_DataTypes =
        {
            "", "", "Int16", "Int32", "Float", "Double", "", "DateTime", "String", "", "", "Boolean",
            "", "", "", "", "SByte", "Byte", "UInt16", "UInt32", "Int64", "UInt64"
        };

        private ServerConnectionManager()
        {
        }

        public static ServerConnectionManager SingletonInstance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The data type names indexed by their codes; index 0 and unused codes are empty.
        /// </summary>
        /// <returns>A copy of the list, which the caller may change.</returns>
        public string[] DataTypeList()
        {
            return (string[])s_DataTypes.Clone();
        }

        /// <summary>
        /// The code of a data type name, as DataTypeList gives it; 0 for an empty or unknown name.
        /// </summary>
        public int DataTypeInteger(string dataType)
        {
            if (string.IsNullOrEmpty(dataType))
            {
                return 0;
            }
            for (int code = 1; code < s_DataTypes.Length; code++)
            {
                if (string.Equals(s_DataTypes[code], dataType, StringComparison.OrdinalIgnoreCase))
                {
                    return code;
                }
            }
            return 0;
        }
    }
}

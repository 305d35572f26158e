using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// PropertyAdapter for OPCUAServerData
    /// </summary>
    internal class UserNameTextBoxPropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// Stays null when the constructor gets null, and PropertyValue then throws on first read.
        /// </summary>
        private ICoreObject m_CoreObject;

        public UserNameTextBoxPropertyAdapter(ICoreObject coreObject)
        {
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }
        }

        /// <summary>
        /// Enabled, so the user name can be typed.
        /// </summary>
        public override bool Enable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets the UA OPCUAServerData.PropertyName property.
        /// </summary>        
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.UserName";
            }
        }

        /// <summary>
        /// Gets / Sets the value of the property.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // The cast is not checked, so a core object without the IOPCUAServerData set
                // throws.
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                return OpcUaServerData.UserName;
            }
            // Writes store the user name in the object's server data.
            set
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                OpcUaServerData.UserName = System.Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return false;
            }
        }
    }
}

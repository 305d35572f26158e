using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// PropertyAdapter for OPCUAServerData
    /// </summary>
    internal class PasswordTextBoxPropertyAdapter : DefaultAdapter
    { 
        /// <summary>
        /// Stays null when the constructor gets null, and PropertyValue then throws on first read.
        /// </summary>
        private ICoreObject m_CoreObject;

        public PasswordTextBoxPropertyAdapter(ICoreObject coreObject)
        {
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            }
        }

        /// <summary>
        /// Enabled, so the password can be typed.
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
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Password";
            }
        }

        /// <summary>
        /// Gets / Sets the value of the property.
        /// </summary>
        public override object PropertyValue
        {
            // Reads the password straight from the IOPCUAServerData attribute set; the cast is not
            // checked, so a core object without that set throws here.
            get
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                return OpcUaServerData.Password;
            }
            // Writes store the password in the object's server data.
            set
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                OpcUaServerData.Password = Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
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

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
        /// Disabled in the UI, so the user name cannot be edited here.
        /// </summary>
        public override bool Enable
        {
            get
            {
                return false;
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
            // Writes are dropped, so the user name never changes through this adapter.
            set
            { }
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

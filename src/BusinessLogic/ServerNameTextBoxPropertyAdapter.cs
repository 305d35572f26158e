/*
 * Binds the OPCServer text of an OPC UA server object to an always-enabled, editable text box.
 * Both accessors fetch the IOPCUAServerData attribute set from the core object on each call, then
 * read or write its OPCServer member.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{    
    /// <summary>
    /// PropertyAdapter for OPCServer name
    /// </summary>    
    internal class ServerNameTextBoxPropertyAdapter : DefaultAdapter
    {
        private ICoreObject m_CoreObject;

        public ServerNameTextBoxPropertyAdapter(ICoreObject coreObject)
        {
            // A null core object is not stored, so later reads and writes throw
            // NullReferenceException.
            if(coreObject != null)
            {
                m_CoreObject = coreObject;
            }
        }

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
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCServer";
            }
        }

        /// <summary>
        /// Gets / Sets the value of the property.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // The core object must expose IOPCUAServerData; otherwise the cast gives null and
                // this throws NullReferenceException.
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                return OpcUaServerData.OPCServer;
            }
            // Writes store the server name; the browser dialog writes OPCSelectedServer itself.
            set
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                // A null value is stored as an empty string.
                OpcUaServerData.OPCServer = System.Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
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

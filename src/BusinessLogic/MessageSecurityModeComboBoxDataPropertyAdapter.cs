/*
 * Binds the MessageSecurityMode string of an OPC UA server object to a combo box. Reads and writes
 * go directly to the core object's IOPCUAServerData attribute set. The drop-down choices come from
 * a MessageSecurityModeComboBoxDataTypeConverter that is created once in the constructor and given
 * the same core object. The field is never reported as read-only.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// PropertyAdapter for MessageSecurityModeComboBox
    /// </summary>
    internal class MessageSecurityModeComboBoxDataPropertyAdapter : DefaultAdapter
    {
        private MessageSecurityModeComboBoxDataTypeConverter m_MessageSecurityModeConverter;
        private ICoreObject m_CoreObject;

        public MessageSecurityModeComboBoxDataPropertyAdapter(ICoreObject coreObject) 
        {
            if(coreObject != null)
            {
                m_CoreObject = coreObject;
            }

            // The converter is built even when the core object is null. In that case it receives
            // null, and its GetStandardValues returns no list.
            m_MessageSecurityModeConverter = new MessageSecurityModeComboBoxDataTypeConverter(m_CoreObject);
        }

        /// <summary>
        /// Gets the UA OPCUAServerData.PropertyName property.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.MessageSecurityMode";
            }
        }

        /// <summary>
        /// Gets / Sets the value of the property.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // The core object must be set and must expose IOPCUAServerData; otherwise this
                // access throws NullReferenceException.
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                return OpcUaServerData.MessageSecurityMode;
            }
            // Writes store the chosen mode in the object's server data.
            set
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                // Convert.ToString with a format provider turns a null value into an empty string.
                OpcUaServerData.MessageSecurityMode = System.Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
            }
        }

        /// <summary>
        /// Gets the converter for the property value.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // The same converter instance, created in the constructor, is returned every time.
                return m_MessageSecurityModeConverter;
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

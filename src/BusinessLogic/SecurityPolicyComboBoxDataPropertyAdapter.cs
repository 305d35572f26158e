/*
 * Binds the SecurityPolicy string of an OPC UA server object to an always-enabled, editable combo
 * box. Its choices come from a SecurityPolicyComboBoxDataTypeConverter created once here. Reads
 * and writes act directly on the core object's IOPCUAServerData attribute set. The message
 * security mode converter reads the stored policy text back under this same property name to
 * decide which modes to offer.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// PropertyAdapter for SecurityPolicyComboBox
    /// </summary>
    internal class SecurityPolicyComboBoxDataPropertyAdapter : DefaultAdapter
    {
        private SecurityPolicyComboBoxDataTypeConverter m_SecurityPolicyConverter;
        private ICoreObject m_CoreObject;

        public SecurityPolicyComboBoxDataPropertyAdapter(ICoreObject coreObject)
        {
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }

            // The converter is built even with a null core object, and that converter then returns
            // no standard values.
            m_SecurityPolicyConverter = new SecurityPolicyComboBoxDataTypeConverter(m_CoreObject);
        }

        /// <summary>
        /// Gets the UA OPCUAServerData.PropertyName property.
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy";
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
                // throws NullReferenceException.
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                return OpcUaServerData.SecurityPolicy;
            }
            // Writes store the chosen policy in the object's server data.
            set
            {
                IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                // A null value is stored as an empty string. Text other than None, Basic128Rsa15,
                // Basic256 or Basic256Sha256 makes the mode converter offer only an empty entry.
                OpcUaServerData.SecurityPolicy = System.Convert.ToString(value, CommonConstants.FormatProviderCultureInfo);
            }
        }

        /// <summary>
        /// Gets the converter for the property value.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                return m_SecurityPolicyConverter;
            }
        }

        /// <summary>
        /// Always enabled.
        /// </summary>
        public override bool Enable
        {
            get
            {
                return true;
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

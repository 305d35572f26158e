/*
 * Binds the authentication choice of an OPC UA server object to a string-valued field. Reads take
 * the Authentication value from the object's IOPCUAServerData attribute set and turn it into text.
 * Writes parse the chosen text back into an OpcUaAuthentication value and store it through the
 * object's property container. The offered choices come from a fresh AuthenticationTypeConverter
 * built from the Anonymous and Login constants.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// PropertyAdapter for OPCUAServerData
    /// </summary>
    internal class AuthenticationTypePropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// These two strings are the only choices offered, and the setter passes them to
        /// Enum.Parse, so each must match an OpcUaAuthentication member name exactly or the write
        /// throws ArgumentException.
        /// </summary>
        private const string Anonymous = "Anonymous";
        private const string Login = "Login";

        private ICoreObject m_CoreObject = null;

        public AuthenticationTypePropertyAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// Gets the UA OPCUAServerData.PropertyName property.
        /// </summary>        
        public override string PropertyName
        {
            get
            {
                // This name identifies the adapter to the binding, but the value itself is read
                // from and written to the Authentication property of IOPCUAServerData.
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.AuthSendingValue";
            }
        }

        /// <summary>
        /// Gets the UA OPCUAServerData.Property type.
        /// </summary>        
        public override Type PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Gets / Sets the value of the property.
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                if (m_CoreObject != null)
                {
                    IOPCUAServerData OpcUaServerData = m_CoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData;
                    // ToString on the enum value yields its member name, which is the same form
                    // the setter parses back.
                    return OpcUaServerData.Authentication.ToString();
                }

                // Without a core object the field shows no value.
                return null;
            }
            set
            {
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                if (propertyContainer != null)
                {
                    // The value is turned into text with en-US formatting before parsing, and
                    // Enum.Parse here is case-sensitive. When the object provides no property
                    // container, the write is skipped and nothing is reported.
                    propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Authentication"].PropertyValue = Enum.Parse(typeof(OpcUaAuthentication), Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }
        
        /// <summary>
        /// Gets the converter for the property value.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is built on each read, so the offered choices are always exactly
                // the two constants, in that order.
                return new AuthenticationTypeConverter(new string[] { Anonymous, Login });
            }
        }
    }
}

/*
 * Builds the list of security policies that the selected OPC UA server actually offers.
 * GetStandardValues reads the server URL from the core object's property container, strips
 * whitespace from it and fetches the endpoints. It maps each endpoint's policy URI to a short
 * display name and keeps each name once, in the order first seen. The list is exclusive and typed
 * text is not converted, so the combo box offers only these names. The failures listed in the
 * catch block yield no list instead of an error.
 */
using Opc.Ua;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Converter class for the security policy combobox.
    /// </summary>
    internal class SecurityPolicyComboBoxDataTypeConverter : TypeConverter
    {
        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropertyContainer;

        OpcUaDataAccessClientAPI m_OpcUaDataAccessClientAPI;

        public SecurityPolicyComboBoxDataTypeConverter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
            m_OpcUaDataAccessClientAPI = new OpcUaDataAccessClientAPI();
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value == null)
            {
                return null;
            }
            return value.ToString();
        }

        /// <summary>
        /// This method ensures that only possible values set by BL will shown to the user.
        /// Any other string from UI is dropped.
        /// </summary>
        /// <param name="context">Describes a component's design environment.</param>
        /// <returns>bool value true.</returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Gets the security policies offered by the endpoints of the selected server.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <returns>A TypeConverter.StandardValuesCollection that holds a standard set of valid values, or null if the data type does not support a standard set of values.</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;

            System.ComponentModel.TypeConverter.StandardValuesCollection standardValuesCollection = null;

            if (m_CoreObject != null)
            {
                // This lookup sits outside the try block, so an exception from the cast or from
                // GetService escapes. A null container instead throws NullReferenceException
                // inside the try, and the result is null.
                m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                try
                {
                    string endpointUrl = Convert.ToString(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"].PropertyValue, CommonConstants.FormatProviderCultureInfo);

                    if (!string.IsNullOrEmpty(endpointUrl) && m_OpcUaDataAccessClientAPI != null)
                    {
                        endpointUrl = System.Text.RegularExpressions.Regex.Replace(endpointUrl, @"\s+", "");

                        System.Collections.Generic.List<string> items = new System.Collections.Generic.List<string>();

                        // Contacts the server. A null result leaves the list null.
                        EndpointDescriptionCollection endPoints = m_OpcUaDataAccessClientAPI.GetEndpoints(endpointUrl);

                        if(endPoints != null)
                        {
                            foreach (EndpointDescription endPoint in endPoints)
                            {
                                // Get the display text for the IEndpoint.
                                string securityPolicyUi = GetSecurityPolicyUi(endPoint.SecurityPolicyUri);
                                // Endpoints that differ only in message security mode share a
                                // policy, so this keeps one entry per policy. For example,
                                // endpoints None, Basic256/Sign and Basic256/SignAndEncrypt give
                                // the list None, Basic256.
                                if (!items.Contains(securityPolicyUi))
                                {
                                    items.Add(securityPolicyUi);
                                }
                            }

                            // An empty endpoint collection still yields an empty, non-null list.
                            standardValuesCollection = new System.ComponentModel.TypeConverter.StandardValuesCollection(items);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // NullReferenceException is included here, so a missing property container
                    // yields null. Exception types not listed are rethrown unchanged.
                    if (ex is System.ArgumentException
                     || ex is System.ObjectDisposedException
                     || ex is System.IO.IOException
                     || ex is System.NullReferenceException
                     || ex is System.InvalidCastException
                     || ex is System.Security.SecurityException
                     || ex is System.ArrayTypeMismatchException
                     || ex is System.UnauthorizedAccessException
                     || ex is System.IndexOutOfRangeException
                        )
                    {
                        standardValuesCollection = null;
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            return standardValuesCollection;
        }

        /// <summary>
        /// Convert the Security policy uri to Ui string
        /// </summary>
        /// <param name="securityPolicyUri"></param>
        /// <returns></returns>
        private static string GetSecurityPolicyUi(string securityPolicyUri)
        {
            // Compares against the OPC UA stack's SecurityPolicies URI constants. Any other URI
            // shows as Invalid, and several such endpoints collapse into one Invalid entry.
            switch (securityPolicyUri)
            {
                case SecurityPolicies.None:
                    return "None";
                case SecurityPolicies.Basic128Rsa15:
                    return "Basic128Rsa15";
                case SecurityPolicies.Basic256:
                    return "Basic256";
                case SecurityPolicies.Basic256Sha256:
                    return "Basic256Sha256";
                default:
                    return "Invalid";
            }
        }
    }
}

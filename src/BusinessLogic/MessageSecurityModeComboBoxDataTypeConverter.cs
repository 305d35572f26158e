/*
 * Builds the list of message security modes the combo box may offer by asking the selected OPC UA
 * server which endpoints it has. GetStandardValues reads the chosen security policy and the
 * selected server URL from the core object's property container and fetches that server's
 * endpoints. For a signing policy, it then keeps Sign and SignAndEncrypt only where a matching
 * endpoint exists. The endpoints are stored in a field that AddMessageSecurityModes reads, so
 * GetStandardValues must fetch them first. The list is exclusive, so free text is not accepted.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using Opc.Ua;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Converter class for the message security mode combobox.
    /// </summary>
    internal class MessageSecurityModeComboBoxDataTypeConverter : TypeConverter
    {
        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropertyContainer;
        /// <summary>
        /// Set by GetStandardValues before AddMessageSecurityModes reads it, and kept between calls
        /// until the next fetch.
        /// </summary>
        private EndpointDescriptionCollection m_Endpoints;

        private OpcUaDataAccessClientAPI m_OpcUaClientHelper;

        public MessageSecurityModeComboBoxDataTypeConverter(ICoreObject coreObject) 
        {
            m_CoreObject = coreObject;
            // A single client helper per converter, reused for every endpoint request.
            m_OpcUaClientHelper = new OpcUaDataAccessClientAPI();
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // No conversion from other types, typed text included, is offered, so values come only
            // from the standard list.
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value != null)
            {
                return value.ToString();
            }
            else
            {
                return null;
            }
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
        /// Gets the message security modes offered by the selected server for the selected security policy.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <returns>A TypeConverter.StandardValuesCollection that holds a standard set of valid values, or null if the data type does not support a standard set of values.</returns>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {            
            List<string> items = new List<string>();

            string securityPolicyUri = string.Empty;
            
            string securityPolicy = string.Empty;
            string endpointUrl = string.Empty;

            // The cast runs before the null check. A null core object casts to null, and the
            // method then returns null.
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;

            System.ComponentModel.TypeConverter.StandardValuesCollection standardValuesCollection = null;

            if (m_CoreObject != null)
            {
                try
                {
                    m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                    if (m_PropertyContainer != null)
                    {
                        // Both values are read through the property container under the
                        // SecurityPolicy and OPCSelectedServer property names, not from the
                        // attribute set directly.
                        securityPolicy = Convert.ToString(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy"].PropertyValue, CommonConstants.FormatProviderCultureInfo);
                        endpointUrl = Convert.ToString(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"].PropertyValue, CommonConstants.FormatProviderCultureInfo);

                        // If no server is selected, no endpoint query is made and the result stays
                        // null.
                        if (!string.IsNullOrEmpty(endpointUrl) && m_OpcUaClientHelper != null)
                        {
                            // This contacts the server at endpointUrl. Any of the exception types
                            // listed in the catch below yields a null list instead of an error.
                            m_Endpoints = m_OpcUaClientHelper.GetEndpoints(endpointUrl);

                            if (!string.IsNullOrEmpty(securityPolicy) && m_OpcUaClientHelper != null && m_Endpoints != null)
                            {

                                // Example: with policy Basic256 and a server whose only Basic256
                                // endpoint uses SignAndEncrypt, the list becomes just
                                // SignAndEncrypt. Policy None gives the single entry None without
                                // checking the endpoints.
                                switch (securityPolicy)
                                {
                                    case "None":
                                        items.Add("None");
                                        break;
                                    
                                    case "Basic128Rsa15":
                                        securityPolicyUri = OpcUaDataAccessClientAPI.GetSecurityPolicy("Basic128Rsa15");

                                        AddMessageSecurityModes(items, securityPolicyUri);

                                        break;

                                    case "Basic256":
                                        securityPolicyUri = OpcUaDataAccessClientAPI.GetSecurityPolicy("Basic256");

                                        AddMessageSecurityModes(items, securityPolicyUri);

                                        break;

                                    case "Basic256Sha256":
                                        securityPolicyUri = OpcUaDataAccessClientAPI.GetSecurityPolicy("Basic256Sha256");

                                        AddMessageSecurityModes(items, securityPolicyUri);

                                        break;

                                    default:
                                        // A policy name outside the four cases yields a list
                                        // holding one empty string.
                                        items.Add("");
                                        break;
                                }

                                // Created only when a policy and an endpoint collection are both
                                // present; otherwise the result stays null.
                                standardValuesCollection = new System.ComponentModel.TypeConverter.StandardValuesCollection(items);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only these exception types turn into a null list. Any other exception is
                    // rethrown with throw, which keeps its stack trace.
                    if (ex is System.ArgumentException
                     || ex is System.ObjectDisposedException
                     || ex is System.IO.IOException
                     || ex is System.OutOfMemoryException
                     || ex is System.InvalidCastException
                     || ex is System.Security.SecurityException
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
            // Null here leaves the editor with no standard values to show.
            return standardValuesCollection;
        }

        /// <summary>
        /// Adds Sign before SignAndEncrypt, so the drop-down order is fixed. A mode is added only
        /// when GetMatchingEndpoint finds an endpoint with this policy URI and that mode. Relies on
        /// m_Endpoints having been set by GetStandardValues.
        /// </summary>
        private void AddMessageSecurityModes(List<string> items, string securityPolicyUri)
        {
            // Display the Sign ComboBox value
            if (m_OpcUaClientHelper.GetMatchingEndpoint(m_Endpoints, securityPolicyUri, MessageSecurityMode.Sign) != null)
            {
                items.Add("Sign");
            }

            // Display the Sign And Encrypt ComboBox value            
            if (m_OpcUaClientHelper.GetMatchingEndpoint(m_Endpoints, securityPolicyUri, MessageSecurityMode.SignAndEncrypt) != null)
            {
                items.Add("SignAndEncrypt");
            }
        }
    }
}

/*
 * Builds the XML fragments that describe an OPC UA provider, a consumer, their group settings and
 * their per-column data descriptions, each read from the attribute sets of an ICoreObject. Every
 * public method checks its argument for null, creates a fresh XmlDocument, fills one root element
 * with child elements in a fixed order and returns that root. The provider and consumer methods
 * build the same comma-separated endpoint string from server data and store only its encrypted
 * form. The two connection methods map a data-type name to an integer through the
 * ServerConnectionManager singleton and add a fixed offset for arrays. Any failure inside a method
 * is rethrown as IdbcsException.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
    /// <summary>
    /// Class to generate the xml ids to provide the Database Management System(DBMS).
    /// </summary> 

    public class OPCUAGetXmls : Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.BaseGetXmls
    {
        #region Private and Protected members

        /// <summary>
        /// the change value of datatype , if datatype value is Array type .
        /// </summary>
        private const int m_ArrayDataTypeValue = 0x2000;
        /// <summary>
        /// The authentication value, as text, of user name and password.
        /// </summary>
        private const string UsernamePasswordAuthentication = "1";
        /// <summary>
        /// "1000"
        /// </summary>
        private const string DefaultUpdateTime = "1000";
        #endregion  Private and Protected members

        #region Public Methods
        /// <summary>
        /// Provides information about the providers required when the object
        /// model is serialized to the .net framework client interface
        /// </summary>
        /// <param name="providerCoreObject">The core object providerCoreObject</param>
        /// <returns>The xml node of the provider</returns>
        public override IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject)
        {
            // The null check sits outside the try block, so a null argument reaches the caller as
            // ArgumentNullException rather than being wrapped in IdbcsException.
            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }

            try
            {
                // Both values start as Invalid and stay so when the stored name is empty; either
                // one left at Invalid leaves the endpoint string empty further down.
                SECURITY_POLICY securityPolicy = SECURITY_POLICY.Invalid;
                MESSAGE_SECURITY_MODE messageSecurityMode = MESSAGE_SECURITY_MODE.Invalid;
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement xmlElement = xmlDocument.CreateElement("Provider");
                xmlElement.SetAttribute("ProgID", "SITBPOPCUADA.IDBProvider");
                xmlElement.SetAttribute("Name", "ConfigOPCUADAP");

                XmlElement providerConnection = xmlDocument.CreateElement("ConfigProviderUADA");

                // Each field fetches the IOPCUAServerData attribute set again; if the set is
                // absent, the as cast yields null, the property access throws, and the catch below
                // wraps the error.
                string host = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).OPCSelectedServer , CultureInfo.CreateSpecificCulture("en-US"));
                string securityPolicyName = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).SecurityPolicy, CultureInfo.CreateSpecificCulture("en-US"));
                string messageMode = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).MessageSecurityMode, CultureInfo.CreateSpecificCulture("en-US"));

                if (!string.IsNullOrEmpty(securityPolicyName))
                {
                    // Enum.Parse is case-sensitive and also accepts a numeric string; a name that
                    // matches no member throws ArgumentException, which ends up wrapped in
                    // IdbcsException.
                    securityPolicy = (SECURITY_POLICY)Enum.Parse(typeof(SECURITY_POLICY), securityPolicyName);
                }

                if (!string.IsNullOrEmpty(messageMode))
                {
                    messageSecurityMode = (MESSAGE_SECURITY_MODE)Enum.Parse(typeof(MESSAGE_SECURITY_MODE), messageMode);
                }

                // The enum is cast to int before formatting so that the string comparison below
                // compares digits, not member names.
                string authentication = Convert.ToString((int)((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).Authentication), CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement hostProviderXmlElem = xmlDocument.CreateElement("OPCUADAServer");
                string hostProvider = string.Empty;
                // An Authentication of 1 takes this branch and adds credentials; any other value,
                // for example 0, takes the else branch and writes only the authentication digit.
                if (UsernamePasswordAuthentication == authentication)
                {
                    // User name and password are read only on this branch, so objects without
                    // credential authentication never touch these properties.
                    string userName = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).UserName, CultureInfo.CreateSpecificCulture("en-US"));
                    string password = Convert.ToString((providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).Password, CultureInfo.CreateSpecificCulture("en-US"));
                    // With credentials configured but either mode or policy still Invalid,
                    // hostProvider stays empty and no endpoint is written.
                    if (messageSecurityMode != MESSAGE_SECURITY_MODE.Invalid && securityPolicy != SECURITY_POLICY.Invalid)
                    {
                        // The endpoint string joins the fields with commas, then fixed values with
                        // "; ". The mode and policy are written as numbers, not names. Example:
                        // host,3,2,1,user,pw; <UA2>; 10000; 30000; 10000; 0. This form includes
                        // credentials because authentication is "1".
                        hostProvider = host + "," + (int)messageSecurityMode + "," + (int)securityPolicy + "," + authentication + "," + userName + "," + password + ";" + OPCUAXMLConstants.UA2 + OPCUAXMLConstants.OpcUaServerTimeOut;
                    }
                }
                else
                {
                    if (messageSecurityMode != MESSAGE_SECURITY_MODE.Invalid && securityPolicy != SECURITY_POLICY.Invalid)
                    {
                        // Same layout as the credential form but it stops after the authentication
                        // digit, for example host,M,P,0 followed directly by the semicolon and the
                        // two constants, where M and P are the integer values of the parsed mode
                        // and policy.
                        hostProvider = host + "," + (int)messageSecurityMode + "," + (int)securityPolicy + "," + authentication + ";" + OPCUAXMLConstants.UA2 + OPCUAXMLConstants.OpcUaServerTimeOut;
                    }
                }
                // The element receives the output of EncryptString and not the endpoint text; when
                // neither branch set the string, the empty string is encrypted.
                hostProviderXmlElem.InnerText = CommonHelper.SingletonInstance.EncryptString(hostProvider);
                providerConnection.AppendChild(hostProviderXmlElem);

                // CallTimeout, BrowseTimeout and ConnectTimeout all receive the same
                // DefaultUpdateTime text.
                XmlElement callTimeoutXmlElem = xmlDocument.CreateElement("CallTimeout");
                callTimeoutXmlElem.InnerText = DefaultUpdateTime;
                providerConnection.AppendChild(callTimeoutXmlElem);

                XmlElement browseTimeoutXmlElem = xmlDocument.CreateElement("BrowseTimeout");
                browseTimeoutXmlElem.InnerText = DefaultUpdateTime;
                providerConnection.AppendChild(browseTimeoutXmlElem);

                XmlElement connectTimeoutXmlElem = xmlDocument.CreateElement("ConnectTimeout");
                connectTimeoutXmlElem.InnerText = DefaultUpdateTime;
                providerConnection.AppendChild(connectTimeoutXmlElem);


                // The connection element is attached only after all four children are in place,
                // giving Provider > ConfigProviderUADA > OPCUADAServer, CallTimeout,
                // BrowseTimeout, ConnectTimeout.
                xmlElement.AppendChild(providerConnection);

                xmlDocument.AppendChild(xmlElement);
                // DocumentElement is the Provider element created above; each call returns a root
                // belonging to its own new document.
                return xmlDocument.DocumentElement;
            }
            catch (Exception objEx)
            {
                // The original exception, including its type and stack trace, is kept as the
                // message text of the IdbcsException.
                throw new IdbcsException(objEx.ToString());
            }
        }

        /// <summary>
        /// Provides information about the provider-setting parameter required when the object model is serialized to the .net framework client interface
        /// </summary>
        /// <param name="settingsCoreObject">settingsCoreObject</param>
        /// <returns>The xml node of the provider setting</returns>
        public override IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject)
        {
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement xmlElement = xmlDocument.CreateElement("GroupOPCUADASetting");
                // The singleton is used here only to convert the trigger type name to an integer.
                ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;
                IUpdateTime iUpdateValue = settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false) as IUpdateTime;
                string updateTime = DefaultUpdateTime;
                // UpdateTime falls back to "1000" when the IUpdateTime set is missing or its value
                // is null or empty; any other string, for example "500", is copied unchanged.
                if (null != iUpdateValue && !string.IsNullOrEmpty(iUpdateValue.UpdateTime))
                {
                    updateTime = iUpdateValue.UpdateTime;
                }
                XmlElement UpdateTimeXmlElem = xmlDocument.CreateElement("UpdateTime");
                UpdateTimeXmlElem.InnerText = updateTime;
                XmlElement DataChangeTypeXmlElem = xmlDocument.CreateElement("DataChangeType");
                // The DataTransferOptions enum is written as its integer value, formatted with the
                // en-US culture.
                DataChangeTypeXmlElem.InnerText = Convert.ToString((int)((settingsCoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData).DataTransferOptions), CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TriggerItemIDXmlElem = xmlDocument.CreateElement("TriggerItemID");
                TriggerItemIDXmlElem.InnerText = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation).TriggerItem, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TriggerNameXmlElem = xmlDocument.CreateElement("TriggerName");
                TriggerNameXmlElem.InnerText = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation).TriggerName, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TriggerTypeXmlElem = xmlDocument.CreateElement("TriggerType");
                // The trigger type name is mapped through DataTypeInteger with no array offset,
                // unlike the DataType elements of the connection nodes.
                string triggerType = (settingsCoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData).TriggerType;
                TriggerTypeXmlElem.InnerText = Convert.ToString(serverConnection.DataTypeInteger(triggerType), CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TriggerValueXmlElem = xmlDocument.CreateElement("TriggerValue");
                TriggerValueXmlElem.InnerText = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(ITriggerValue), false) as ITriggerValue).TriggerValue, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TriggerConfirmationXmlElem = xmlDocument.CreateElement("TriggerConfirmation");
                TriggerConfirmationXmlElem.InnerText = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false) as ITriggerItemAndConfirmation).TriggerConfirmation, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement TransactionItemXmlElem = xmlDocument.CreateElement("TransactionItem");
                TransactionItemXmlElem.InnerText = Convert.ToString((settingsCoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData).TriggerTransItem, CultureInfo.CreateSpecificCulture("en-US"));
                // Children appear in the output in the order they are appended here, not the order
                // they were created above.
                xmlElement.AppendChild(UpdateTimeXmlElem);
                xmlElement.AppendChild(DataChangeTypeXmlElem);
                xmlElement.AppendChild(TriggerItemIDXmlElem);
                xmlElement.AppendChild(TriggerNameXmlElem);
                xmlElement.AppendChild(TriggerTypeXmlElem);
                xmlElement.AppendChild(TriggerValueXmlElem);
                xmlElement.AppendChild(TriggerConfirmationXmlElem);
                xmlElement.AppendChild(TransactionItemXmlElem);
                xmlDocument.AppendChild(xmlElement);
                return xmlDocument.DocumentElement;
            }
            catch
            {
                // This catch discards the original exception, so a missing attribute set or a
                // failed conversion reaches the caller as an IdbcsException without a message.
                throw new IdbcsException();
            }
        }

        /// <summary>
        /// Provides information about the consumers required when the object model is serialized to the .net framework client interface
        /// </summary>
        /// <param name="consumerCoreObject">The core object consumerCoreObject</param>
        /// <returns>The xml node of the consumer</returns>
        public override IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject)
        {
            // Mirrors GetProviderXmlNode; it differs only in the root and connection element names
            // and in the ProgID and Name attributes.
            if (consumerCoreObject == null)
            {
                throw new ArgumentNullException("consumerCoreObject");
            }

            try
            {
                // As in the provider node, Invalid marks a mode or policy that was not configured
                // and blocks the endpoint string.
                SECURITY_POLICY securityPolicy = SECURITY_POLICY.Invalid;
                MESSAGE_SECURITY_MODE messageSecurityMode = MESSAGE_SECURITY_MODE.Invalid;
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement xmlElement = xmlDocument.CreateElement("Consumer");
                xmlElement.SetAttribute("ProgID", "SITBCOPCUADA.IDBConsumer");
                xmlElement.SetAttribute("Name", "ConfigOPCUADAC");

                XmlElement consumerConnection = xmlDocument.CreateElement("ConfigConsumerUADA");

                string host = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).OPCSelectedServer, CultureInfo.CreateSpecificCulture("en-US"));
                string securityPolicyName = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).SecurityPolicy, CultureInfo.CreateSpecificCulture("en-US"));
                string messageMode = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).MessageSecurityMode, CultureInfo.CreateSpecificCulture("en-US"));

                if (!string.IsNullOrEmpty(securityPolicyName))
                {
                    // An unknown policy name throws here and is wrapped by the catch at the end of
                    // the method.
                    securityPolicy = (SECURITY_POLICY)Enum.Parse(typeof(SECURITY_POLICY), securityPolicyName);
                }

                if (!string.IsNullOrEmpty(messageMode))
                {
                    messageSecurityMode = (MESSAGE_SECURITY_MODE)Enum.Parse(typeof(MESSAGE_SECURITY_MODE), messageMode);
                }

                // Cast to int and formatted so that it can be compared with the text "1".
                string authentication = Convert.ToString((int)((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).Authentication), CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement hostConsumerXmlElem = xmlDocument.CreateElement("OPCUADAServer");
                string hostConsumer = string.Empty;
                // Only an Authentication value of 1 adds the user name and password to the
                // endpoint.
                if (UsernamePasswordAuthentication == authentication)
                {
                    string userName = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).UserName, CultureInfo.CreateSpecificCulture("en-US"));
                    string password = Convert.ToString((consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false) as IOPCUAServerData).Password, CultureInfo.CreateSpecificCulture("en-US"));
                    // Both mode and policy must have been parsed to a member other than Invalid;
                    // otherwise hostConsumer stays empty despite the credentials.
                    if (messageSecurityMode != MESSAGE_SECURITY_MODE.Invalid && securityPolicy != SECURITY_POLICY.Invalid)
                    {
                        // Same layout as the credential endpoint of the provider node, so a reader
                        // of either node can parse the same field order.
                        hostConsumer = host + "," + (int)messageSecurityMode + "," + (int)securityPolicy + "," + authentication + "," + userName + "," + password + ";" + OPCUAXMLConstants.UA2 + OPCUAXMLConstants.OpcUaServerTimeOut;
                    }
                }
                else
                {
                    if (messageSecurityMode != MESSAGE_SECURITY_MODE.Invalid && securityPolicy != SECURITY_POLICY.Invalid)
                    {
                        // Without credentials the string ends after the authentication digit and
                        // before the semicolon.
                        hostConsumer = host + "," + (int)messageSecurityMode + "," + (int)securityPolicy + "," + authentication + ";" + OPCUAXMLConstants.UA2 + OPCUAXMLConstants.OpcUaServerTimeOut;
                    }
                }
                // Only the encrypted form of the endpoint string is stored in the element.
                hostConsumerXmlElem.InnerText = CommonHelper.SingletonInstance.EncryptString(hostConsumer);
                consumerConnection.AppendChild(hostConsumerXmlElem);

                // The three timeout elements share the DefaultUpdateTime text, as in the provider
                // node.
                XmlElement callTimeoutXmlElem = xmlDocument.CreateElement("CallTimeout");
                callTimeoutXmlElem.InnerText = DefaultUpdateTime;
                consumerConnection.AppendChild(callTimeoutXmlElem);

                XmlElement browseTimeoutXmlElem = xmlDocument.CreateElement("BrowseTimeout");
                browseTimeoutXmlElem.InnerText = DefaultUpdateTime;
                consumerConnection.AppendChild(browseTimeoutXmlElem);

                XmlElement connectTimeoutXmlElem = xmlDocument.CreateElement("ConnectTimeout");
                connectTimeoutXmlElem.InnerText = DefaultUpdateTime;
                consumerConnection.AppendChild(connectTimeoutXmlElem);

                // Produces Consumer > ConfigConsumerUADA > OPCUADAServer, CallTimeout,
                // BrowseTimeout, ConnectTimeout.
                xmlElement.AppendChild(consumerConnection);

                xmlDocument.AppendChild(xmlElement);
                return xmlDocument.DocumentElement;
            }
            catch (Exception objEx)
            {
                // Wraps the full text of the original exception, matching the provider node.
                throw new IdbcsException(objEx.ToString());
            }
        }

        /// <summary>
        /// Provides information about the provider-connection parameter , required 
        /// when the object model is serialized to the .net framework client interface       
        /// </summary>
        /// <param name="providerConnectionCoreObject">The core object providerConnectionCoreObject</param>
        /// <returns>The xml node of the providerConnection</returns>
        public override IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject)
        {
            // Thrown before the try block, so it is not turned into IdbcsException.
            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                XmlElement xmlElement = xmlDocument.CreateElement("DataDescProviderUADA");
                XmlElement columnNameXmlElem = xmlDocument.CreateElement("ColumnName");
                // Each attribute set is cast with as; a missing set gives null and the property
                // access throws inside the try.
                columnNameXmlElem.InnerText = Convert.ToString((providerConnectionCoreObject.GetAttributeSet(typeof(IColumnName), false) as IColumnName).ColumnName, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement itemIDXmlElem = xmlDocument.CreateElement("ItemID");
                itemIDXmlElem.InnerText = Convert.ToString((providerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement dataTypeXmlElem = xmlDocument.CreateElement("DataType");
                ServerConnectionManager serverconnection = ServerConnectionManager.SingletonInstance;
                // DataType holds a type name that DataTypeInteger converts to the integer written
                // to the DataType element.
                string dataType = (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType;
                // When the array flag is set the offset is added; for example, if DataTypeInteger
                // returns 8, the text becomes 8 + 8192 = "8200", and "8" without the flag.
                if ((providerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType).ArrayType)
                {
                    dataTypeXmlElem.InnerText = Convert.ToString(serverconnection.DataTypeInteger(dataType) + m_ArrayDataTypeValue, CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    dataTypeXmlElem.InnerText = Convert.ToString(serverconnection.DataTypeInteger(dataType), CultureInfo.CreateSpecificCulture("en-US"));
                }
                // The output order is ColumnName, ItemID, DataType, whatever the order of creation
                // above.
                xmlElement.AppendChild(columnNameXmlElem);
                xmlElement.AppendChild(itemIDXmlElem);
                xmlElement.AppendChild(dataTypeXmlElem);
                xmlDocument.AppendChild(xmlElement);
                // Returns the DataDescProviderUADA root element of a document built for this call
                // only.
                return xmlDocument.DocumentElement;
            }
            catch
            {
                // The original exception is dropped, so every failure here surfaces as a
                // parameterless IdbcsException.
                throw new IdbcsException();
            }
        }


        /// <summary>
        /// Provides information about the consumer-connection parameter , required 
        /// when the object model is serialized to the .net framework client interface       
        /// </summary>
        /// <param name="consumerConnectionCoreObject">The core object consumerConnectionCoreObject</param>
        /// <returns>The xml node of the ConsumerConnection</returns>
        public override IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject)
        {
            // Checked outside the try block so the caller sees ArgumentNullException directly.
            if (consumerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("consumerConnectionCoreObject");
            }

            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // Builds the same three children as the provider connection node, under a
                // DataDescConsumerUADA root.
                XmlElement xmlElement = xmlDocument.CreateElement("DataDescConsumerUADA");
                XmlElement columnNameXmlElem = xmlDocument.CreateElement("ColumnName");
                columnNameXmlElem.InnerText = Convert.ToString((consumerConnectionCoreObject.GetAttributeSet(typeof(IColumnName), false) as IColumnName).ColumnName, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement itemIDXmlElem = xmlDocument.CreateElement("ItemID");
                itemIDXmlElem.InnerText = Convert.ToString((consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false) as IItemID).ItemID, CultureInfo.CreateSpecificCulture("en-US"));
                XmlElement dataTypeXmlElem = xmlDocument.CreateElement("DataType");
                ServerConnectionManager serverconnection = ServerConnectionManager.SingletonInstance;
                // The stored type name is converted by the shared singleton, so provider and
                // consumer connections map the same name to the same integer.
                string dataType = (consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false) as IDataType).DataType;
                // The array offset works as in the provider connection node: a base value of 8
                // becomes "8200" when ArrayType is true.
                if ((consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false) as IArrayType).ArrayType)
                {
                    dataTypeXmlElem.InnerText = Convert.ToString(serverconnection.DataTypeInteger(dataType) + m_ArrayDataTypeValue, CultureInfo.CreateSpecificCulture("en-US"));
                }
                else
                {
                    dataTypeXmlElem.InnerText = Convert.ToString(serverconnection.DataTypeInteger(dataType), CultureInfo.CreateSpecificCulture("en-US"));
                }
                // Children are appended in the order ColumnName, ItemID, DataType.
                xmlElement.AppendChild(columnNameXmlElem);
                xmlElement.AppendChild(itemIDXmlElem);
                xmlElement.AppendChild(dataTypeXmlElem);
                xmlDocument.AppendChild(xmlElement);
                // Returns the root element of the document created for this call.
                return xmlDocument.DocumentElement;
            }
            catch
            {
                // As in the other connection node, the cause is not passed on to the
                // IdbcsException.
                throw new IdbcsException();
            }
        }
        #endregion Public Methods
    }
}

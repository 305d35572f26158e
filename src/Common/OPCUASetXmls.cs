/*
 * Copies property values from exported XML nodes onto OPC UA provider, consumer, settings and
 * connection core objects, with one override for each kind of object. Each method checks its two
 * arguments for null and imports the node into a fresh XmlDocument, so tag lookups see only that
 * node. It then reads elements by tag name and writes the values through attribute set interfaces
 * fetched from the core object. Server data arrives as one decrypted string whose fields are
 * separated by commas or semicolons. Data types arrive as numbers that index the shared
 * ServerConnectionManager type list. Inside each try block, any failure is rethrown as
 * IdbcsException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Globalization;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
    public class OPCUASetXmls : BaseSetXmls
    {
        /// <summary>
        /// This offset is subtracted from a DataType number above m_ArrayLimit before the type list
        /// lookup. For example, 8197 becomes index 5 with ArrayType set to true.
        /// </summary>
        private const int m_ArrayDataTypeValue = 8192;
        /// <summary>
        /// DataType numbers strictly greater than this are treated as arrays, while 8000 itself and
        /// anything below are used directly as type list indexes.
        /// </summary>
        private const int m_ArrayLimit = 8000;

        /// <summary>
        /// Sets the property data for the Provider core object
        /// </summary>
        /// <param name="providerCoreObject">core object whose property data needs to be set</param>
        /// <param name="providerXmlNode">XML node containing property data</param>
        /// <returns>True if properties are successfully set on the core object</returns>
        public override bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode)
        {
            // These checks run before the try block, so they reach the caller as
            // ArgumentNullException rather than IdbcsException.
            if (providerXmlNode == null)
            {
                throw new ArgumentNullException("providerXmlNode");
            }
            if (providerCoreObject == null)
            {
                throw new ArgumentNullException("providerCoreObject");
            }
            try
            {
                string serverDataString;
                XmlDocument doc = new XmlDocument();
                // A deep copy is imported into a new document so that GetElementsByTagName
                // searches only this node. A navigable that is not an XmlNode becomes null here,
                // and the import then fails inside the try.
                providerXmlNode = doc.ImportNode(providerXmlNode as XmlNode, true);
                doc.AppendChild(providerXmlNode as XmlNode);

                // If the core object yields no IOPCUAServerData, the whole block is skipped and
                // the method returns true without reading the XML.
                IOPCUAServerData OPCUAServerDataObject =
                (providerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false)) as IOPCUAServerData;

                if (OPCUAServerDataObject != null)
                {
                    // The first OPCUADAServer element is decrypted through the shared helper. If
                    // the element is missing, the null reference that results is turned into
                    // IdbcsException by the catch.
                    serverDataString = Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.CommonHelper.SingletonInstance.DecryptString(doc.GetElementsByTagName("OPCUADAServer")[0].InnerText);
                    // Splitting on either separator gives positional fields: 0 server, 1 message
                    // security mode, 2 security policy, 3 authentication, 4 user name, 5 password.
                    // For example, "A;1,2" yields three fields, so server, mode and policy are set
                    // while Authentication keeps its current value.
                    List<string> serverDataFields = (serverDataString.Split(',', ';')).ToList<string>();
                    // Split always returns at least one element, even for an empty string, so
                    // field 0 exists and is written to both the selected and the configured
                    // server.
                    OPCUAServerDataObject.OPCSelectedServer = serverDataFields[0];
                    OPCUAServerDataObject.OPCServer = serverDataFields[0];
                    if (serverDataFields.Count > 2)
                    {
                        // Enum.ToObject does not check that the number is a defined member, so an
                        // undefined number is stored as its digits by ToString. A non-numeric
                        // field throws and becomes IdbcsException.
                        SECURITY_POLICY opcSecurityPolicy = (SECURITY_POLICY)System.Enum.ToObject(typeof(SECURITY_POLICY), Convert.ToInt16(serverDataFields[2]));
                        OPCUAServerDataObject.SecurityPolicy = opcSecurityPolicy.ToString();
                    }
                    if (serverDataFields.Count > 1)
                    {
                        MESSAGE_SECURITY_MODE opcMessageSecurityMode = (MESSAGE_SECURITY_MODE)System.Enum.ToObject(typeof(MESSAGE_SECURITY_MODE), Convert.ToInt16(serverDataFields[1]));
                        OPCUAServerDataObject.MessageSecurityMode = opcMessageSecurityMode.ToString();
                    }
                    if (serverDataFields.Count > 3)
                    {
                        OPCUAServerDataObject.Authentication = (OpcUaAuthentication)System.Enum.ToObject(typeof(OpcUaAuthentication), Convert.ToInt16(serverDataFields[3]));
                    }
                    // This test reads the object's current Authentication, so when field 3 is
                    // absent, a value set earlier still decides whether the credentials are taken.
                    if (OPCUAServerDataObject.Authentication == OpcUaAuthentication.UsernamePassword)
                    {
                        // Each credential is copied only if its position exists, so a string with
                        // four fields leaves both user name and password untouched.
                        if (serverDataFields.Count > 4)
                        {
                            OPCUAServerDataObject.UserName = serverDataFields[4];
                        }
                        if (serverDataFields.Count > 5)
                        {
                            OPCUAServerDataObject.Password = serverDataFields[5];
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Every failure inside the try, including missing elements and bad numbers, is
                // replaced by a new IdbcsException that carries no inner exception.
                throw new CommonControls.Common.IdbcsException();
            }
        }

        /// <summary>
        /// Sets the property data for the Provider Settings core object
        /// </summary>
        /// <param name="settingsCoreObject">core object whose property data needs to be set</param>
        /// <param name="settingsXmlNode">XML node containing property data</param>
        /// <returns>True if properties are successfully set on the core object</returns>
        public override bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode)
        {
            // The manager is fetched before the argument checks, and its type list turns the
            // TriggerType number into the stored trigger type.
            ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;
            if (settingsCoreObject == null)
            {
                throw new ArgumentNullException("settingsCoreObject");
            }
            if (settingsXmlNode == null)
            {
                throw new ArgumentNullException("settingsXmlNode");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                settingsXmlNode = doc.ImportNode(settingsXmlNode as XmlNode, true);
                doc.AppendChild(settingsXmlNode as XmlNode);

                IOPCUASettingsData OPCUASettingsDataObject =
                   (settingsCoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false)) as IOPCUASettingsData;

                ITriggerItemAndConfirmation TriggerItemAndConfirmationObject =
                        (settingsCoreObject.GetAttributeSet(typeof(ITriggerItemAndConfirmation), false)) as ITriggerItemAndConfirmation;

                IUpdateTime UpdateTimeObject =
                       (settingsCoreObject.GetAttributeSet(typeof(IUpdateTime), false)) as IUpdateTime;

                // UpdateTime and TriggerValue are written whenever execution gets this far, with
                // no null test on their attribute sets. A missing set or element ends in
                // IdbcsException.
                UpdateTimeObject.UpdateTime = doc.GetElementsByTagName("UpdateTime")[0].InnerText;

                // TriggerType is parsed before the settings object is tested. A missing or
                // non-numeric TriggerType element therefore fails the whole call, even when no
                // IOPCUASettingsData exists.
                int triggerType = Convert.ToInt32(doc.GetElementsByTagName("TriggerType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                ITriggerValue TriggerValueObject =
                (settingsCoreObject.GetAttributeSet(typeof(ITriggerValue), false)) as ITriggerValue;
                TriggerValueObject.TriggerValue = Convert.ToString(doc.GetElementsByTagName("TriggerValue")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                if (OPCUASettingsDataObject != null)
                {
                    // DataChangeType is parsed as a 16-bit number with en-US formatting and cast
                    // to SendingOptions without a range check.
                    OPCUASettingsDataObject.DataTransferOptions =
                    (SendingOptions)System.Enum.ToObject(typeof(SendingOptions),
                        Convert.ToInt16(doc.GetElementsByTagName("DataChangeType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US")));

                    // The parsed number is used directly as an index into the type list; for
                    // example, TriggerType 3 stores DataTypeList()[3].
                    OPCUASettingsDataObject.TriggerType = serverConnection.DataTypeList()[triggerType];
                    OPCUASettingsDataObject.TriggerTransItem = Convert.ToString(doc.GetElementsByTagName("TransactionItem")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                }

                // Trigger item, name and confirmation are read only when the core object has this
                // attribute set. Without it, those three elements are never looked up.
                if (TriggerItemAndConfirmationObject != null)
                {
                    TriggerItemAndConfirmationObject.TriggerItem = Convert.ToString(doc.GetElementsByTagName("TriggerItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                    TriggerItemAndConfirmationObject.TriggerName = Convert.ToString(doc.GetElementsByTagName("TriggerName")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                    TriggerItemAndConfirmationObject.TriggerConfirmation = Convert.ToString(doc.GetElementsByTagName("TriggerConfirmation")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                }
                // There is no false path: the method either returns true here or throws.
                return true;
            }
            catch
            {
                throw new CommonControls.Common.IdbcsException();
            }
        }
        /// <summary>
        /// Sets the property data for the ProviderConncetion core object
        /// </summary>
        /// <param name="providerConnectionCoreObject">core object whose property data needs to be set</param>
        /// <param name="providerConnectionXmlNode">XML node containing property data</param>
        /// <returns>True if properties are successfully set on the core object</returns>
        public override bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode)
        {
            ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;
            if (providerConnectionXmlNode == null)
            {
                throw new ArgumentNullException("providerConnectionXmlNode");
            }
            if (providerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("providerConnectionCoreObject");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                providerConnectionXmlNode = doc.ImportNode(providerConnectionXmlNode as XmlNode, true);
                doc.AppendChild(providerConnectionXmlNode as XmlNode);

                // ColumnName and ItemID are copied as text from the first matching element, and a
                // missing element ends in IdbcsException.
                IColumnName columnNameObject = (providerConnectionCoreObject.GetAttributeSet(typeof(IColumnName), false)) as IColumnName;
                columnNameObject.ColumnName = Convert.ToString(doc.GetElementsByTagName("ColumnName")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                IItemID itemIDObject = (providerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false)) as IItemID;
                itemIDObject.ItemID = Convert.ToString(doc.GetElementsByTagName("ItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                IArrayType arrayTypeObject = (providerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false)) as IArrayType;

                // DataType carries both a type list index and an array marker, and the branch
                // below separates the two.
                int datatype = Convert.ToInt32(doc.GetElementsByTagName("DataType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                
                // For example, 8197 gives index 5 with ArrayType true, while 12 stays index 12
                // with ArrayType false.
                if (datatype > m_ArrayLimit)
                {
                    datatype = datatype - m_ArrayDataTypeValue;
                    arrayTypeObject.ArrayType = true;
                }
                else
                {
                    arrayTypeObject.ArrayType = false;
                }

                IDataType dataTypeObject = (providerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false)) as IDataType;
                // The decoded index selects the stored data type from the shared type list.
                dataTypeObject.DataType = serverConnection.DataTypeList()[datatype];
                return true;
            }
            catch
            {
                throw new CommonControls.Common.IdbcsException();
            }

        }

        /// <summary>
        /// Sets the property data for the Consumer core object
        /// </summary>
        /// <param name="consumerCoreObject">core object whose property data needs to be set</param>
        /// <param name="consumerXmlNode">XML node containing property data</param>
        /// <returns>True if properties are successfully set on the core object</returns>
        public override bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode)
        {
            // Applies the same positional server string decoding as the provider method, but to a
            // consumer core object. As there, the argument checks sit outside the try.
            if (consumerXmlNode == null)
            {
                throw new ArgumentNullException("consumerXmlNode");
            }
            if (consumerCoreObject == null)
            {
                throw new ArgumentNullException("consumerCoreObject");
            }
            try
            {
                string serverDataString;

                XmlDocument doc = new XmlDocument();
                consumerXmlNode = doc.ImportNode(consumerXmlNode as XmlNode, true);
                doc.AppendChild(consumerXmlNode as XmlNode);

                IOPCUAServerData OPCUAServerDataObject =
                (consumerCoreObject.GetAttributeSet(typeof(IOPCUAServerData), false)) as IOPCUAServerData;
                
                // A core object without IOPCUAServerData is left unchanged, and the method still
                // returns true.
                if(OPCUAServerDataObject != null)
                {
                    serverDataString = Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common.CommonHelper.SingletonInstance.DecryptString(doc.GetElementsByTagName("OPCUADAServer")[0].InnerText);
                    // As in the provider method, "A;1,2" sets the server, mode and policy and
                    // leaves Authentication, user name and password as they were.
                    List<string> serverDataFields = (serverDataString.Split(',', ';')).ToList<string>();
                    OPCUAServerDataObject.OPCSelectedServer = serverDataFields[0];
                    OPCUAServerDataObject.OPCServer = serverDataFields[0];
                    if (serverDataFields.Count > 2)
                    {
                        // The policy in field 2 is assigned before the mode in field 1, each only
                        // when its position exists.
                        SECURITY_POLICY opcSecurityPolicy = (SECURITY_POLICY)System.Enum.ToObject(typeof(SECURITY_POLICY), Convert.ToInt16(serverDataFields[2]));
                        OPCUAServerDataObject.SecurityPolicy = opcSecurityPolicy.ToString();
                    }
                    if (serverDataFields.Count > 1)
                    {
                        MESSAGE_SECURITY_MODE opcMessageSecurityMode = (MESSAGE_SECURITY_MODE)System.Enum.ToObject(typeof(MESSAGE_SECURITY_MODE), Convert.ToInt16(serverDataFields[1]));
                        OPCUAServerDataObject.MessageSecurityMode = opcMessageSecurityMode.ToString();
                    }
                    if (serverDataFields.Count > 3)
                    {
                        OPCUAServerDataObject.Authentication = (OpcUaAuthentication)System.Enum.ToObject(typeof(OpcUaAuthentication), Convert.ToInt16(serverDataFields[3]));
                    }
                    // The credentials depend on whatever Authentication now holds, which field 3
                    // may have just replaced.
                    if (OPCUAServerDataObject.Authentication == OpcUaAuthentication.UsernamePassword)
                    {
                        if (serverDataFields.Count > 4)
                        {
                            OPCUAServerDataObject.UserName = serverDataFields[4];
                        }
                        if (serverDataFields.Count > 5)
                        {
                            OPCUAServerDataObject.Password = serverDataFields[5];
                        }
                    }
                }
                return true;
            }
            catch
            {
                // Bad numbers, missing elements and decryption failures all surface to the caller
                // only as IdbcsException.
                throw new CommonControls.Common.IdbcsException();
            }
        }

        /// <summary>
        /// Decodes a consumer connection node the same way as a provider connection. ColumnName and
        /// ItemID are copied as text, then the DataType number is split into an array flag and a
        /// type list index.
        /// </summary>
        public override bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode)
        {
            if (consumerConnectionXmlNode == null)
            {
                throw new ArgumentNullException("consumerConnectionXmlNode");
            }
            if (consumerConnectionCoreObject == null)
            {
                throw new ArgumentNullException("consumerConnectionCoreObject");
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                consumerConnectionXmlNode = doc.ImportNode(consumerConnectionXmlNode as XmlNode, true);
                doc.AppendChild(consumerConnectionXmlNode as XmlNode);

                IColumnName columnNameObject = (consumerConnectionCoreObject.GetAttributeSet(typeof(IColumnName), false)) as IColumnName;
                columnNameObject.ColumnName = Convert.ToString(doc.GetElementsByTagName("ColumnName")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));


                IItemID itemIDObject = (consumerConnectionCoreObject.GetAttributeSet(typeof(IItemID), false)) as IItemID;
                itemIDObject.ItemID = Convert.ToString(doc.GetElementsByTagName("ItemID")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));


                IArrayType arrayTypeObject = (consumerConnectionCoreObject.GetAttributeSet(typeof(IArrayType), false)) as IArrayType;

                // Unlike the provider variant, the manager is fetched after the argument checks,
                // inside the try.
                ServerConnectionManager serverConnection = ServerConnectionManager.SingletonInstance;

                int datatype = Convert.ToInt32(doc.GetElementsByTagName("DataType")[0].InnerText, CultureInfo.CreateSpecificCulture("en-US"));

                // For example, DataType 8200 gives ArrayType true and index 8. DataType 8000 is
                // not above the limit, so ArrayType is false and 8000 is used as the index.
                if (datatype > m_ArrayLimit)
                {
                    datatype = datatype - m_ArrayDataTypeValue;
                    arrayTypeObject.ArrayType = true;


                }
                else
                {
                    arrayTypeObject.ArrayType = false;
                }

                IDataType dataTypeObject = (consumerConnectionCoreObject.GetAttributeSet(typeof(IDataType), false)) as IDataType;
                // The lookup uses the adjusted index, so array and non-array items of the same
                // element type get the same DataType value.
                dataTypeObject.DataType = serverConnection.DataTypeList()[datatype];
                return true;
            }
            catch
            {
                // As in the other methods, the original exception is discarded and only
                // IdbcsException reaches the caller.
                throw new CommonControls.Common.IdbcsException();
            }
        }

    }
}

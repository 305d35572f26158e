namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
  /// <summary>
  ///  Constats class for OPCUAAConstants.
  /// </summary>
  public sealed class OPCUAConstants
  {
    #region Constants

    /// <summary>
    /// constant OpcUa ProviderView
    /// </summary>
    internal const string ProviderView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ProviderConfigurationView";

    /// <summary>
    /// constant for OpcUAConsumerConfigView
    /// </summary>
    internal const string ConsumerView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ConsumerConfigurationView";

    /// <summary>
    /// constant for OpcUASettingsView
    /// </summary>
    internal const string SettingsView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.SettingsView";

    /// <summary>
    /// constant for OPCUA ProviderConnectionView
    /// </summary>
    internal const string ProviderConnectionMappingView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ProviderConnectionView";

    /// <summary>
    /// constant for OPCUA ConsumerConnectionView
    /// </summary>
    internal const string ConsumerConnectionMappingView = "Siemens.Welrator.Hmi.WinCCIDB.OPCUA.ConsumerConnectionView";

    /// <summary>
    /// constant for OpcUAConsumerDataWrapper
    /// </summary>
    internal const string OpcUaConsumerData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAConsumerData";

    /// <summary>
    /// constant for OpcUAProviderDataWrapper
    /// </summary>
    internal const string OpcUaProviderData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAProviderData";

    /// <summary>
    /// constant for OpcServerName
    /// </summary>
    internal const string OpcServerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCServer";

    /// <summary>
    /// constant for SecurityPolicy
    /// </summary>
    internal const string SecurityPolicy = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy";

    /// <summary>
    /// constant for MessageSecurityMode
    /// </summary>
    internal const string MessageSecurityMode = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.MessageSecurityMode";

    /// <summary>
    /// constant for UserName
    /// </summary>
    internal const string UserName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.UserName";

    /// <summary>
    /// constant for Password 
    /// </summary>
    internal const string Password = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Password";

    /// <summary>
    /// constant for OpcUaServerUrl/Address
    /// </summary>
    internal const string OpcUaServerUrl = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer";

    /// <summary>
    /// constant for AuthenticationExtData
    /// </summary>
    internal const string AuthExt = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.AuthSendingValue";

    /// <summary>
    /// constant for AnonymousEnum Value
    /// </summary>
    internal const string Anonymous = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.AuthSendingValue##Anonymous";

    /// <summary>
    /// constant for LoginEnum Value
    /// </summary>
    internal const string Login = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.AuthSendingValue##Login";

    /// <summary>
    /// constant for AuthenticationOption
    /// </summary>
    internal const string AuthenticationOption = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Authentication";

    /// <summary>
    /// constant for NumberofTransaction
    /// </summary>
    internal const string NumberofTransaction = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.INumberOfTransaction.NumberOfTransaction";

    /// <summary>
    /// constant for AsyncWrite
    /// </summary>
    internal const string AsyncWrite = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IAsyncWrite.AsyncWrite";

    /// <summary>
    /// constant for DataType
    /// </summary>
    internal const string DataType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";

    /// <summary>
    /// constant for TriggerType
    /// </summary>
    internal const string TriggerType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.TriggerType";

    /// <summary>
    /// constant for DataTransferOption
    /// </summary>
    internal const string DataTransferOption = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions";

    /// <summary>
    /// constant for TimeUnit
    /// </summary>
    internal const string TimeUnit = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";

    /// <summary>
    /// constant for TriggerItem
    /// </summary>
    internal const string TriggerItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem";

    /// <summary>
    /// constant for TriggerName
    /// </summary>
    internal const string TriggerName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerName";

    /// <summary>
    /// constant for ItemId
    /// </summary>
    internal const string ItemId = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID";

    /// <summary>
    /// constant for ColumnName
    /// </summary>
    internal const string ColumnName = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";

    /// <summary>
    /// constant for ArrayType
    /// </summary>
    internal const string ArrayType = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType";
    /// <summary>
    /// constant for OpcUa Provider Connection Link
    /// </summary>
    internal const string Provider = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider";

    /// <summary>
    /// constant for OpcUa Consumer Connection Link
    /// </summary>
    internal const string Consumer = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer";

    /// <summary>
    /// constant for OpcUAConnectionProvider
    /// </summary>
    internal const string OpcUAProviderConnectionData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAProviderConnectionData";

    /// <summary>
    /// constant for UpdateTime
    /// </summary>
    internal const string UpdateTime = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime";

    /// <summary>
    /// constant for TriggerTransItem
    /// </summary>
    internal const string TriggerTransItem = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.TriggerTransItem";
    /// <summary>
    /// constant for TriggerValue
    /// </summary>
    internal const string TriggerValue = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerValue.TriggerValue";

    /// <summary>
    /// constant for TriggerConfirmation
    /// </summary>
    internal const string TriggerConfirmation = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerConfirmation";
    
    /// <summary>
    /// constant for SendOnlyChangedValues properties
    /// </summary>
    internal const string SendOnlyChangedValues = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendChanged";

    /// <summary>
    /// constant for SendAlwaysAllValues properties  
    /// </summary>
    internal const string SendAlwaysAllValues = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendAlwaysAll";

    /// <summary>
    /// constant for SendValuesAfter properties
    /// </summary>
    internal const string SendValuesAfter = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendAfter";

    /// <summary>
    /// constant for SendingValueExt
    /// </summary>
    internal const string Ext = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue";

    /// <summary>
    /// constant for NameTextBox
    /// </summary>
    internal const string NameTextBox = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";

    /// <summary>
    /// constant for UpdateTimeExtensionValue
    /// </summary>
    internal const string UpdateTimeExt = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.UpdateTime";

    /// <summary>
    /// constant for SendOnlyChangedValues Attribute
    /// </summary>
    internal const string SendChanged = "SendChanged";

    /// <summary>
    /// constant for SendAlwaysAllValues Attribute  
    /// </summary>
    internal const string SendAlwaysAll = "SendAlwaysAll";

    /// <summary>
    /// constant for SendValuesAfter Attribute
    /// </summary>
    internal const string SendAfter = "SendAfter";


    /// <summary>
    /// constant 10
    /// </summary>
    internal const int Ten = 10;

    /// <summary>
    /// constant zero value
    /// </summary>
    internal const int Zero = 0;

    /// <summary>
    /// constant One value
    /// </summary>
    internal const int One = 1;

    /// <summary>
    /// constant two value
    /// </summary>
    internal const int Two = 2;

    /// <summary>
    /// constant three value
    /// </summary>
    internal const int Three = 3;

    /// <summary>
    /// constant four value
    /// </summary>
    internal const int Four = 4;

    /// <summary>
    /// constant five value
    /// </summary>
    internal const int Five = 5;

    /// <summary>
    /// constant forty value
    /// </summary>
    internal const int Forty = 40;

    /// <summary>
    /// constant sixty value
    /// </summary>
    internal const int Sixty = 60;

    /// <summary>
    /// constant hundred value
    /// </summary>
    internal const int Hundred = 100;

    /// <summary>
    /// constant 1000
    /// </summary>
    internal const int Thousand = 1000;

    /// <summary>
    /// The constant for enUS encoding.
    /// </summary>
    internal const string enUSEncoding = "en-US";

    /// <summary>
    /// Identyfier for OPCUA
    /// </summary>
    internal const string OPCUA = "OPC UA";

    /// <summary>
    /// The user defined AttributesSuperDataType.
    /// </summary>
    internal const uint AttributesSuperDataType = 1000;

    /// <summary>
    /// constant for OPCUASecurityPolicy None
    /// </summary>
    internal const string SecurityPolicyNone = "None";

    /// <summary>
    /// constant for OPCUASecurityPolicy Basic128Rsa15
    /// </summary>
    internal const string SecurityPolicyBasic128Rsa15 = "Basic128Rsa15";

    /// <summary>
    /// constant for OPCUASecurityPolicy Basic256
    /// </summary>
    internal const string SecurityPolicyBasic256 = "Basic256";

    /// <summary>
    /// constant for OPCUASecurityPolicy Basic256Sha256
    /// </summary>
    internal const string SecurityPolicyBasic256Sha256 = "Basic256Sha256";

    /// <summary>
    /// constant for OPCUASecurityPolicy Invalid
    /// </summary>
    internal const string SecurityPolicyInvalid = "Invalid";

    /// <summary>
    /// constant for MessageSecurityMode None
    /// </summary>
    internal const string MessageSecurityModeNone = "None";

    /// <summary>
    /// constant for MessageSecurityMode Sign
    /// </summary>
    internal const string MessageSecurityModeSign = "Sign";

    /// <summary>
    /// constant for MessageSecurityMode SignAndEncrypt
    /// </summary>
    internal const string MessageSecurityModeSignAndEncrypt = "SignAndEncrypt";
    #endregion Constants 

    /// <summary>
    /// Prevents instances of the constants class.
    /// </summary>
    private OPCUAConstants()
    {
    }
  }
}

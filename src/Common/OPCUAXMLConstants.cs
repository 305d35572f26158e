namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common
{
  /// <summary>
  /// Define constant class for OPCUA plug-in XML file
  /// </summary>
  public class OPCUAXMLConstants
  {
    #region constants for Columns

    /// <summary>
    /// Column Name
    /// </summary>
    internal const string ColumnName = "ColumnName";

    /// <summary>
    /// Column Data type
    /// </summary>
    internal const string ColumnDataType = "Data Type";
    #endregion
    #region constants

    /// <summary>
    /// The constant for OPCUA provider config setting
    /// </summary>
    public const string ConfigProviderOPCUA = "ConfigProviderUADA";

    /// <summary>
    /// The constant for OPCUA consumer config setting
    /// </summary>
    public const string ConfigConsumerOPCUA = "ConfigConsumerUADA";

    /// <summary>
    /// The constant for OPCUA group setting.
    /// </summary>
    public const string GroupOPCUASetting = "GroupOPCUADASetting";

    /// <summary>
    /// The constant for OPCUA group setting.
    /// </summary>
    public const string GroupOPCUAConsumerSetting = "GroupOPCUAConsumerSetting";

    /// <summary>
    /// Constant Data Description Provider
    /// </summary>
    public const string DataDescProviderOPCUA = "DataDescProviderUADA";

    /// <summary>
    /// Constant Data Description Consumer
    /// </summary>
    public const string DataDescConsumerOPCUA = "DataDescConsumerUADA";

    /// <summary>
    /// OPC UA DA Server
    /// </summary>
    internal const string OPCUADAServer = "OPCUADAServer";

    /// <summary>
    /// Security Policy
    /// </summary>
    internal const string SecurityPolicy = "SecurityPolicy";

    /// <summary>
    /// Security Mode
    /// </summary>
    internal const string SecurityMode = "SecurityMode";

    /// <summary>
    /// Authentication Type
    /// </summary>
    internal const string AuthenticationType = "AuthenticationType";

    /// <summary>
    /// User Name
    /// </summary>
    internal const string UserName = "UserName";

    /// <summary>
    /// Password
    /// </summary>
    internal const string Password = "Password";

    /// <summary>
    /// Entry name for the data column in the configuration file; it must match the stored text
    /// exactly, because renaming it would leave existing entries unread.
    /// </summary>
    internal const string DataColumn = "DataColumn";

    /// <summary>
    /// Entry name for the tag name; the same exact-match rule as the other entry names applies.
    /// </summary>
    internal const string TagName = "TagName";

    /// <summary>
    /// OPC UA Provider
    /// </summary>
    internal const string IdbProvider = "SITBPOPCUADA.IDBProvider";

    /// <summary>
    /// OPC UA Consumer
    /// </summary>
    internal const string IdbConsumer = "SITBCOPCUADA.IDBConsumer";

    /// <summary>
    /// The constant for Config OPCUA provider setting
    /// </summary>
    internal const string ConfigOPCUAP = "ConfigOPCUADAP";

    /// <summary>
    /// The constant for Config OPCUA consumer setting
    /// </summary>
    internal const string ConfigOPCUAC = "ConfigOPCUADAC";

    #endregion

    #region constants for node names

    /// <summary>
    /// ProgramIDString
    /// </summary>
    internal const string ProgId = "ProgID";

    /// <summary>
    /// For OPC UA Provider
    /// </summary>
    internal const string Provider = "Provider";

    /// <summary>
    /// For OPC UA Consumer
    /// </summary>
    internal const string Consumer = "Consumer";

    /// <summary>
    /// Name
    /// </summary>
    internal const string Name = "Name";

    /// <summary>
    /// The constant for NoAlarms.
    /// </summary>
    internal const string NoAlarms = "NoAlarms";

    /// <summary>
    /// The constant for Archive Name
    /// </summary>
    internal const string ArchiveName = "ArchiveName";

    /// <summary>
    /// The constant for archiveType.
    /// </summary>
    internal const string ArchiveTypeString = "ArchiveType";

    /// <summary>
    /// The constant for ConnectionString.
    /// </summary>
    internal const string ConnectionString = "ConnectionString";

    /// <summary>
    /// The constant for Server.
    /// </summary>
    internal const string Server = "Server";

    /// <summary>
    /// The constant for DataSource.
    /// </summary>
    internal const string DataSource = "DataSource";

    /// <summary>
    /// The constant for ConnectionTimeout.
    /// </summary>
    internal const string ConnectionTimeout = "ConnectionTimeout";

    /// <summary>
    /// The constant for CommandTimeout.
    /// </summary>
    internal const string CommandTimeout = "CommandTimeout";

    /// <summary>
    /// The constant for WinCCProcessString.
    /// </summary>
    internal const string WinccProcessString = "WinCCProcessString";

    /// <summary>
    /// The constant for OpcTimeZone.
    /// </summary>
    internal const string OpcTimeZone = "OpcTimeZone";

    /// <summary>
    /// The constant for TimeZoneName.
    /// </summary>
    internal const string TimeZoneName = "TimeZoneName";

    /// <summary>
    /// The constant for TimeZoneInfo.
    /// </summary>
    internal const string TimeZoneInfo = "TimeZoneInfo";

    /// <summary>
    /// The constant value for actual time zone.
    /// </summary>
    internal const string ActualActive = "ActualActive";

    /// <summary>
    /// The constant for timeSpan.
    /// </summary>
    internal const string OpcTimeSpan = "OPCTimeSpan";

    /// <summary>
    /// The constant for lastRequest.
    /// </summary>
    internal const string LastRequest = "LastRequest";

    /// <summary>
    /// The constant for Option.
    /// </summary>
    internal const string Option = "Option";

    /// <summary>
    /// The constant for OpcItemString.
    /// </summary>
    internal const string OpcItemString = "OPCItem";

    /// <summary>
    /// The constant for maxTimeString.
    /// </summary>
    internal const string MaxTimeString = "MaxTime";

    /// <summary>
    /// The constant for Difference.
    /// </summary>
    internal const string Difference = "Difference";

    /// <summary>
    /// The constant for Where.
    /// </summary>
    internal const string Where = "Where";

    /// <summary>
    /// The constant for provider.
    /// </summary>
    internal const string ProviderXml = "Provider";

    /// <summary>
    /// The constant for group.
    /// </summary>
    internal const string Group = "Group";

    /// <summary>
    /// The constant for name.
    /// </summary>
    internal const string NameXml = "Name";

    /// <summary>
    /// The constant for TriggerProvider.
    /// </summary>
    internal const string TriggerProvider123 = "!!123TriggerProvider123!!";

    /// <summary>
    /// The constant for TriggerGroup.
    /// </summary>
    internal const string TriggerGroup = "TriggerGroup";

    /// <summary>
    /// The constant for TriggeredTimeSpan.
    /// </summary>
    internal const string TriggeredTimeSpanXml = "TriggeredTimeSpan";

    /// <summary>
    /// The constant for SQLGroup.
    /// </summary>
    internal const string SqlGroup = "SQLGroup";

    /// <summary>
    /// The constant for DBFieldName.
    /// </summary>
    internal const string DbfieldName = "DBFieldName";

    /// <summary>
    /// DataType
    /// </summary>
    internal const string DataType = "DataType";

    /// <summary>
    /// The constant for ItemID.
    /// </summary>
    internal const string ItemId = "ItemID";

    /// <summary>
    /// The constant for UpdateAlways.
    /// </summary>
    internal const string UpdateAlways = "UpdateAlways";

    /// <summary>
    /// The constant for False.
    /// </summary>
    internal const string FalseString = "False";

    /// <summary>
    /// The constant for TimeStamp.
    /// </summary>
    internal const string ConsumerTimeStamp = "TimeStamp";

    /// <summary>
    /// The constant for UpdateTime.
    /// </summary>
    internal const string UpdateTime = "UpdateTime";

    /// <summary>
    /// The constant for DataChangeType.
    /// </summary>
    internal const string DataChangeType = "DataChangeType";

    /// <summary>
    /// The constant for TriggerItemID.
    /// </summary>
    internal const string TriggerItemId = "TriggerItemID";

    /// <summary>
    /// The constant for TriggerName.
    /// </summary>
    internal const string TriggerName = "TriggerName";

    /// <summary>
    /// The constant for TriggerType.
    /// </summary>
    internal const string TriggerType = "TriggerType";

    /// <summary>
    /// The constant for TriggerValue.
    /// </summary>
    internal const string TriggerValue = "TriggerValue";

    /// <summary>
    /// The constant for TriggerConfirmation.
    /// </summary>
    internal const string TriggerConfirmation = "TriggerConfirmation";

    /// <summary>
    /// The constant for TransactionItem.
    /// </summary>
    internal const string TransactionItem = "TransactionItem";

    /// <summary>
    /// The constant for ConsumerType.
    /// </summary>
    internal const string ConsumerType = "ConsumerType";

    /// <summary>
    /// The constant for ProviderType.
    /// </summary>
    internal const string ProviderType = "ProviderType"; 
    /// <summary>
    /// The constant for DataDescProviderUADA
    /// </summary>
    internal const string DataDescProviderUADA = "DataDescProviderUADA";

    /// <summary>
    /// The constant for DataDescConsumerUADA
    /// </summary>
    internal const string DataDescConsumerUADA = "DataDescConsumerUADA";

    /// <summary>
    /// The constant for CallTimeout.
    /// </summary>
    internal const string CallTimeout = "CallTimeout";

    /// <summary>
    /// The constant for BrowseTimeout.
    /// </summary>
    internal const string BrowseTimeout = "BrowseTimeout";

    /// <summary>
    /// The constant for ConnectTimeout.
    /// </summary>
    internal const string ConnectTimeout = "ConnectTimeout";

    #endregion

    #region constants for characters 

    /// <summary>
    /// The constant for Button.
    /// </summary>
    internal const string Button = "Button";

    /// <summary>
    /// The constant for single time span.
    /// </summary>
    internal const string SingleTimeSpan = "SingleTimeSpan";

    /// <summary>
    /// The constant for From.
    /// </summary>
    internal const string FromString = "From";

    /// <summary>
    /// The constant for To.
    /// </summary>
    internal const string ToString = "To";

    /// <summary>
    /// The constant 0.
    /// </summary>
    internal const int Zero = 0;

    /// <summary>
    /// The constant 1.
    /// </summary>
    internal const int One = 1;

    /// <summary>
    /// The constant 2.
    /// </summary>
    internal const int Two = 2;

    /// <summary>
    /// The constant 3.
    /// </summary>
    internal const int Three = 3;

    /// <summary>
    /// The constant 4.
    /// </summary>
    internal const int Four = 4;

    /// <summary>
    /// The constant 5.
    /// </summary>
    internal const int Five = 5;

    /// <summary>
    /// The item separator
    /// </summary>
    internal const string ItemSeparator = " - ";

    /// <summary>
    /// The constant for browse button padding dots.
    /// </summary>
    internal const string ButtonTextDots = "...";

    /// <summary>
    /// The constant for comma
    /// </summary>
    internal const string Comma = ",";

    /// <summary>
    /// The  constant for semi colon
    /// </summary>
    internal const string Semicolon = ";";

    /// <summary>
    /// The  char constant for comma
    /// </summary>
    internal const char ChComma = ',';

    /// <summary>
    /// Despite its name this is the empty string, not a space, so code that joins with it adds no
    /// separator.
    /// </summary>
    internal const string BlankSpace = "";

    /// <summary>
    /// The  char constant for semicolon
    /// </summary>
    internal const char ChSemicolon = ';';


    #endregion
    #region constant for server connection
    /// <summary>
    /// Leading "; " followed by three timeout values and a trailing 0, all separated by "; ". The
    /// text is meant to be appended to other text and split on the semicolon, so the order of the
    /// fields must stay fixed. Splitting on ';' and trimming gives "", "10000", "30000", "10000",
    /// "0".
    /// </summary>
    internal const string OpcUaServerTimeOut = "; 10000; 30000; 10000; 0";

    /// <summary>
    /// Host name used for a server on the same machine.
    /// </summary>
    internal const string LocalHost = "localhost";

    /// <summary>
    /// Suffix that starts with a space, so appending it to a name gives "name &lt;UA2&gt;" without
    /// further formatting.
    /// </summary>
    internal const string UA2 = " <UA2>";
    #endregion

    #region Endpoint Constants
    /// <summary>
    /// Environment variable token in Windows %name% form; it has to be expanded, for example with
    /// Environment.ExpandEnvironmentVariables, before it can be used as a path.
    /// </summary>
    internal const string ProgramFolder = "%ProgramW6432%";
    /// <summary>
    /// Entry name under which an endpoint address is stored.
    /// </summary>
    internal const string EndpointAddress = "EndpointAddress";

    #endregion

    /// <summary>
    /// Prevents instances of the constants class.
    /// </summary>
    private OPCUAXMLConstants()
    {
    }
  }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData
{
    /// <summary>
    /// How a group sends its values.
    /// </summary>
    public enum SendingOptions
    {
        SendChanged,
        SendAlwaysAll,
        SendAfter
    }

    /// <summary>
    /// How the client identifies itself to the server. UsernamePassword is another name of Login.
    /// </summary>
    public enum OpcUaAuthentication
    {
        Anonymous = 0,
        Login = 1,
        UsernamePassword = Login
    }

    /// <summary>
    /// Server connection of a provider or consumer.
    /// </summary>
    public interface IOPCUAServerData
    {
        string OPCServer { get; set; }
        string OPCSelectedServer { get; set; }
        string SecurityPolicy { get; set; }
        string MessageSecurityMode { get; set; }
        OpcUaAuthentication Authentication { get; set; }
        string UserName { get; set; }
        string Password { get; set; }
    }

    /// <summary>
    /// Sending option and trigger of a group.
    /// </summary>
    public interface IOPCUASettingsData
    {
        SendingOptions DataTransferOptions { get; set; }
        string TriggerType { get; set; }
        string TriggerTransItem { get; set; }
    }

    public interface ITriggerItemAndConfirmation
    {
        string TriggerItem { get; set; }
        string TriggerName { get; set; }
        string TriggerConfirmation { get; set; }
    }

    public interface ITriggerValue
    {
        string TriggerValue { get; set; }
    }

    /// <summary>
    /// Update time of a group, in milliseconds.
    /// </summary>
    public interface IUpdateTime
    {
        string UpdateTime { get; set; }
    }

    /// <summary>
    /// Unit the update time is shown in.
    /// </summary>
    public interface ITimeUnit
    {
        string TimeUnit { get; set; }
    }

    public interface IColumnName
    {
        string ColumnName { get; set; }
    }

    public interface IItemID
    {
        string ItemID { get; set; }
    }

    public interface IDataType
    {
        string DataType { get; set; }
    }

    public interface IArrayType
    {
        bool ArrayType { get; set; }
    }
}

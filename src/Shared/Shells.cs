// SKELETON: compiling shells, to be filled in (issue 4).
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.XPath;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    public class IdbcsException : Exception
    {
        public IdbcsException() { }
        public IdbcsException(string message) : base(message) { }
    }

    public static class CommonConstants
    {
        public static readonly CultureInfo FormatProviderCultureInfo = CultureInfo.InvariantCulture;
    }

    public class CommonHelper
    {
        public static CommonHelper SingletonInstance { get; } = new CommonHelper();
        public string[] UpdateRateUnits { get { throw new NotImplementedException(); } }
        public string EncryptString(string text) { throw new NotImplementedException(); }
        public string DecryptString(string text) { throw new NotImplementedException(); }
        public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject) { throw new NotImplementedException(); }
        public object GetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, IPropertyAdapter rateAdapter) { throw new NotImplementedException(); }
        public void SetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateTimeAdapter, object value) { throw new NotImplementedException(); }
        public void ValidateInput(object inputValue, IErrorInfo errorInfo, IPropertyAdapter timeUnitAdapter) { throw new NotImplementedException(); }
    }

    public abstract class ViewStarterBase : IViewStarter, IServiceProvider
    {
        public abstract Control Control { get; }
        protected Siemens.Automation.UI.Controls.UserControl ViewUserControl { get; set; }
        protected ICoreObject BaseCoreObject { get; private set; }
        protected IWorkingContext WorkingContext { get; private set; }
        public void Initialize(ICoreObject coreObject, IWorkingContext workingContext) { BaseCoreObject = coreObject; WorkingContext = workingContext; }
        public virtual object GetService(Type serviceType) { throw new NotImplementedException(); }
    }

    public abstract class CommandTargetBase : ICommandTarget
    {
        public abstract CommandResult Execute(ICommand command);
        protected void LoadConfigurationView(ICommand command, ref CommandResult result, string assemblyName, string viewName, bool showObjectName) { throw new NotImplementedException(); }
        protected void LoadConnectionView(ICommand command, ref CommandResult result, string assemblyName, string viewName) { throw new NotImplementedException(); }
        protected void LoadSettingsView(ICommand command, ref CommandResult result, string assemblyName, string viewName, string caption) { throw new NotImplementedException(); }
    }

    public abstract class BaseGetXmls
    {
        public abstract IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject);
        public abstract IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject);
        public abstract IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject);
        public abstract IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject);
        public abstract IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject);
    }

    public abstract class BaseSetXmls
    {
        public abstract bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode);
        public abstract bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode);
        public abstract bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode);
        public abstract bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode);
        public abstract bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode);
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    public class ComboTypeConverter : TypeConverter
    {
        public ComboTypeConverter(string[] items, bool exclusive) { }
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    public class ServerConnectionManager
    {
        public static ServerConnectionManager SingletonInstance { get; } = new ServerConnectionManager();
        public string[] DataTypeList() { throw new NotImplementedException(); }
        public int DataTypeInteger(string dataType) { throw new NotImplementedException(); }
    }

    public abstract class UITypeEditorBase : UITypeEditor
    {
        protected abstract Control HostedControl(object value);
        protected abstract void PerformCleanUp();
        protected abstract object Value { get; }
        protected virtual bool HasAcknowledgeArea { get { return true; } }
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public static class ControlGroupNames
    {
        public const string GroupName = "Siemens.Welrator.Hmi.WinCCIDB.Common";
        public const string GroupResourceFilePath = "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources";
    }

    public static class Resources
    {
        public static string COM_AccessRightReadResX { get { throw new NotImplementedException(); } }
        public static string COM_AccessRightWriteResX { get { throw new NotImplementedException(); } }
        public static string COM_Message_ErrorResX { get { throw new NotImplementedException(); } }
        public static string OPCUA_ConsumerConnectionResX { get { throw new NotImplementedException(); } }
        public static string OPCUA_ProviderConnectionResX { get { throw new NotImplementedException(); } }
        public static string OPCUA_SettingsShortResX { get { throw new NotImplementedException(); } }
        public static string OPC_NoServerNameResX { get { throw new NotImplementedException(); } }
    }
}

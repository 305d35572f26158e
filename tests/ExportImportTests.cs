/*
 * Tests the round trip of the provider, consumer, settings and mapping objects. OPCUAGetXmls turns
 * an object into an XmlNode, and OPCUASetXmls writes such a node back into an object of a second,
 * fresh ExampleProject and reports success as a bool. Each test builds its own projects, so only
 * the exporter and importer instances are shared within a test. The last tests drive the update
 * rate through its property adapter, which shows the value in the chosen time unit and stores it
 * in milliseconds, and through that adapter's validator.
 */
using System;
using System.Xml;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>Export and import of the five objects, and the update rate rules.</summary>
    public class ExportImportTests
    {
        private const string User = "plantoperator";
        private const string Password = "Pa55word!";
        /// <summary>
        /// The full name of the interface property serves as the key of the update rate adapter in
        /// the settings' property container.
        /// </summary>
        private const string UpdateRate = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.UpdateTime";

        private readonly OPCUAGetXmls m_Get = new OPCUAGetXmls();
        private readonly OPCUASetXmls m_Set = new OPCUASetXmls();

        private static ExampleProject NewProject()
        {
            return new ExampleProject(new HostApplication());
        }

        private static IPropertyAdapter RateAdapter(ExampleProject project)
        {
            // Fetches the settings' property container and indexes it by that key, so the test
            // talks to the adapter a view would bind to rather than to the stored attribute.
            return CommonHelper.SingletonInstance.RetrievePropertyContainer(project.Settings)[UpdateRate];
        }

        private static CoreObject Mapping(ExampleProject project, bool provider)
        {
            // The provider case uses the first provider connection and the consumer case the
            // second consumer connection; indexing throws if the example project has fewer
            // connections.
            return provider ? project.ProviderConnections[0] : project.ConsumerConnections[1];
        }

        /// <summary>Provider with login, consumer anonymous; the fresh object starts with the other one.</summary>
        [Theory]
        [InlineData(true, "opc.tcp://localhost:4840", "Basic256Sha256", "SignAndEncrypt", OpcUaAuthentication.Login)]
        [InlineData(false, "opc.tcp://localhost:4841", "None", "None", OpcUaAuthentication.Anonymous)]
        public void ServerConnection_RoundTrips_AndExportHoldsNoPlainCredentials(bool provider, string server, string policy, string mode, OpcUaAuthentication authentication)
        {
            ExampleProject project = NewProject();
            IOPCUAServerData source = Attributes<IOPCUAServerData>(provider ? project.Provider : project.Consumer);
            source.OPCSelectedServer = server;
            source.SecurityPolicy = policy;
            source.MessageSecurityMode = mode;
            source.Authentication = authentication;
            // Credentials are set even in the anonymous case, so the export is checked to leave
            // them out of the plain XML either way.
            source.UserName = User;
            source.Password = Password;

            XmlNode node = (XmlNode)(provider ? m_Get.GetProviderXmlNode(project.Provider) : m_Get.GetConsumerXmlNode(project.Consumer));
            // OuterXml covers every element and attribute of the node, so neither credential may
            // appear anywhere in plain text.
            Assert.DoesNotContain(User, node.OuterXml);
            Assert.DoesNotContain(Password, node.OuterXml);

            ExampleProject freshProject = NewProject();
            CoreObject fresh = provider ? freshProject.Provider : freshProject.Consumer;
            IOPCUAServerData target = Attributes<IOPCUAServerData>(fresh);
            // The fresh object starts with the opposite authentication, so the check at the end
            // proves the import wrote it rather than left a default.
            target.Authentication = authentication == OpcUaAuthentication.Login ? OpcUaAuthentication.Anonymous : OpcUaAuthentication.Login;
            Assert.True(provider ? m_Set.SetProviderCoreObject(fresh, node) : m_Set.SetConsumerCoreObject(fresh, node));
            Assert.Equal(server, target.OPCSelectedServer);
            // Only OPCSelectedServer was set on the source, yet the import fills OPCServer with
            // the same URL.
            Assert.Equal(server, target.OPCServer);
            Assert.Equal(policy, target.SecurityPolicy);
            Assert.Equal(mode, target.MessageSecurityMode);
            Assert.Equal(authentication, target.Authentication);
            // For an anonymous connection the test makes no claim about the user name or password
            // after import.
            if (authentication == OpcUaAuthentication.Login)
            {
                Assert.Equal(User, target.UserName);
                Assert.Equal(Password, target.Password);
            }
        }

        [Fact]
        public void Settings_RoundTrip()
        {
            ExampleProject project = NewProject();
            // The update time is kept as a string of milliseconds.
            Attributes<IUpdateTime>(project.Settings).UpdateTime = "2500";
            IOPCUASettingsData settings = Attributes<IOPCUASettingsData>(project.Settings);
            settings.DataTransferOptions = SendingOptions.SendAfter;
            settings.TriggerType = "Int32";
            settings.TriggerTransItem = "ns=2;s=Trans";
            ITriggerItemAndConfirmation trigger = Attributes<ITriggerItemAndConfirmation>(project.Settings);
            trigger.TriggerItem = "ns=2;s=Trig";
            trigger.TriggerName = "Trigger";
            trigger.TriggerConfirmation = "0";
            Attributes<ITriggerValue>(project.Settings).TriggerValue = "7";

            // The settings are exported from the first project and imported into the settings of a
            // second, fresh one; each field set above is then compared one by one.
            XmlNode node = (XmlNode)m_Get.GetProviderSettingsXmlNode(project.Settings);

            CoreObject fresh = NewProject().Settings;
            Assert.True(m_Set.SetProviderSettingsCoreObject(fresh, node));
            Assert.Equal("2500", Attributes<IUpdateTime>(fresh).UpdateTime);
            settings = Attributes<IOPCUASettingsData>(fresh);
            Assert.Equal(SendingOptions.SendAfter, settings.DataTransferOptions);
            Assert.Equal("Int32", settings.TriggerType);
            Assert.Equal("ns=2;s=Trans", settings.TriggerTransItem);
            trigger = Attributes<ITriggerItemAndConfirmation>(fresh);
            Assert.Equal("ns=2;s=Trig", trigger.TriggerItem);
            Assert.Equal("Trigger", trigger.TriggerName);
            Assert.Equal("0", trigger.TriggerConfirmation);
            Assert.Equal("7", Attributes<ITriggerValue>(fresh).TriggerValue);
        }

        /// <summary>The data type is written as its variant type code, plus 0x2000 for an array.</summary>
        [Theory]
        [InlineData(true, "Double", false, "5")]
        [InlineData(false, "Int16", true, "8194")]
        public void Mapping_RoundTrips_WithVariantTypeCode(bool provider, string dataType, bool array, string code)
        {
            // Worked codes: Double as a scalar gives 5, the COM variant code VT_R8, and an Int16
            // array gives 8194 = 0x2000 (8192) + 2, the code VT_I2.
            ExampleProject project = NewProject();
            CoreObject mapping = Mapping(project, provider);
            Attributes<IColumnName>(mapping).ColumnName = "Temperature";
            Attributes<IItemID>(mapping).ItemID = "ns=2;s=Temp";
            Attributes<IDataType>(mapping).DataType = dataType;
            Attributes<IArrayType>(mapping).ArrayType = array;

            XmlNode node = (XmlNode)(provider ? m_Get.GetProviderConnectionXmlNode(mapping) : m_Get.GetConsumerConnectionXmlNode(mapping));
            Assert.Equal(code, node.SelectSingleNode("DataType").InnerText);

            CoreObject fresh = Mapping(NewProject(), provider);
            // ArrayType starts opposite to the exported value, so the last check proves the array
            // flag comes back from the code and is not left as it was.
            Attributes<IArrayType>(fresh).ArrayType = !array;
            Assert.True(provider ? m_Set.SetProviderConnectionCoreObject(fresh, node) : m_Set.SetConsumerConnectionCoreObject(fresh, node));
            Assert.Equal("Temperature", Attributes<IColumnName>(fresh).ColumnName);
            Assert.Equal("ns=2;s=Temp", Attributes<IItemID>(fresh).ItemID);
            Assert.Equal(dataType, Attributes<IDataType>(fresh).DataType);
            Assert.Equal(array, Attributes<IArrayType>(fresh).ArrayType);
        }

        [Fact]
        public void UnknownPolicyOrBrokenNode_EndsInIdbcsException()
        {
            ExampleProject project = NewProject();
            // A policy name that is not known makes the export throw IdbcsException instead of
            // writing the name out.
            Attributes<IOPCUAServerData>(project.Provider).SecurityPolicy = "Basic512Sha999";
            Assert.Throws<IdbcsException>(() => m_Get.GetProviderXmlNode(project.Provider));

            XmlDocument document = new XmlDocument();
            // A settings element holding nothing but DataChangeType is refused on import with the
            // same exception type.
            document.LoadXml("<GroupOPCUADASetting><DataChangeType>2</DataChangeType></GroupOPCUADASetting>");
            Assert.Throws<IdbcsException>(() => m_Set.SetProviderSettingsCoreObject(project.Settings, document.DocumentElement));
        }

        [Fact]
        public void NullArgument_EndsInArgumentNullException()
        {
            ExampleProject project = NewProject();
            // Each null argument, either the object or the node, ends in ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => m_Get.GetProviderXmlNode(null));
            Assert.Throws<ArgumentNullException>(() => m_Get.GetProviderSettingsXmlNode(null));
            Assert.Throws<ArgumentNullException>(() => m_Set.SetConsumerCoreObject(project.Consumer, null));
            // Here the core object is null while the node, an empty document, is not.
            Assert.Throws<ArgumentNullException>(() => m_Set.SetConsumerConnectionCoreObject(null, new XmlDocument()));
        }

        [Fact]
        public void UpdateRate_IsShownInTheUnit_AndStoredInMilliseconds()
        {
            ExampleProject project = NewProject();
            IPropertyAdapter rate = RateAdapter(project);
            ITimeUnit unit = Attributes<ITimeUnit>(project.Settings);
            IUpdateTime time = Attributes<IUpdateTime>(project.Settings);

            // Worked numbers: in secs, 2000 ms is shown as "2", and typing "3" stores 3 × 1000 =
            // 3000.
            unit.TimeUnit = "secs";
            time.UpdateTime = "2000";
            Assert.Equal("2", rate.PropertyValue);
            rate.PropertyValue = "3";
            Assert.Equal("3000", time.UpdateTime);

            // In mins, typing "2" stores 2 × 60 × 1000 = 120000, which reads back as "2".
            unit.TimeUnit = "mins";
            rate.PropertyValue = "2";
            Assert.Equal("120000", time.UpdateTime);
            Assert.Equal("2", rate.PropertyValue);
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("0")]
        [InlineData("-5")]
        [InlineData("1.5")]
        public void UpdateRate_RefusesWhatIsNoWholePositiveNumber(string input)
        {
            IPropertyAdapter rate = RateAdapter(NewProject());
            IPropertyValidateValue validator = (IPropertyValidateValue)rate.GetService(typeof(IPropertyValidateValue));
            ErrorInfo error = new ErrorInfo();

            // A refused value returns false and fills the error with InvalidValue and a non-empty
            // description.
            Assert.False(validator.ValidateValue(input, null, CommonConstants.FormatProviderCultureInfo, error));
            Assert.Equal(ErrorState.InvalidValue, error.ErrorState);
            Assert.False(string.IsNullOrEmpty(error.ErrorDescription));
            // The same error object is reused here, and a valid whole number such as "15" still
            // passes after a refusal.
            Assert.True(validator.ValidateValue("15", null, CommonConstants.FormatProviderCultureInfo, error));
        }

        /// <summary>
        /// A bare IErrorInfo that only records what the validator writes into it.
        /// </summary>
        private class ErrorInfo : IErrorInfo
        {
            public ErrorState ErrorState { get; set; }
            public string ErrorDescription { get; set; }
        }
    }
}

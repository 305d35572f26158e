/*
 * Builds a small fixed project for the host and moves it to and from XML. The constructor first
 * registers, per model type name, the business logic factories, command targets and views. It then
 * creates a provider, a consumer and a link naming both, and under the link a settings object and
 * a folder holding two provider and two consumer connections. Only the three roots are handed to
 * the host. Export and Import walk the same objects in the same fixed order, and Import relies on
 * that order matching the document's child nodes.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example
{
    /// <summary>
    /// Does the host's part: builds the project's objects and registers the plug-in's business
    /// logic, command targets and views with the host.
    /// </summary>
    public class ExampleProject
    {
        /// <summary>
        /// Every type name below is this prefix plus a class name, so ProviderType is the prefix
        /// followed by OPCUAProviderData; the same prefix also builds the link role names in the
        /// constructor.
        /// </summary>
        private const string ModelData = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.";
        public const string ProviderType = ModelData + "OPCUAProviderData";
        public const string ConsumerType = ModelData + "OPCUAConsumerData";
        public const string LinkType = ModelData + "LinkData";
        public const string SettingsType = ModelData + "OPCUASettingsData";
        public const string FolderType = ModelData + "ConnectionFolder";
        public const string ProviderConnectionType = ModelData + "OPCUAProviderConnectionData";
        public const string ConsumerConnectionType = ModelData + "OPCUAConsumerConnectionData";

        /// <summary>
        /// Attribute-set interfaces each kind of object is created with: ServerData for provider
        /// and consumer, SettingsData for Settings, ConnectionData for every connection.
        /// </summary>
        private static readonly Type[] ServerData = { typeof(IOPCUAServerData) };
        private static readonly Type[] SettingsData = { typeof(IOPCUASettingsData), typeof(ITimeUnit), typeof(IUpdateTime), typeof(ITriggerItemAndConfirmation), typeof(ITriggerValue) };
        private static readonly Type[] ConnectionData = { typeof(IColumnName), typeof(IItemID), typeof(IDataType), typeof(IArrayType) };

        public ExampleProject(HostApplication host)
        {
            // Registration runs before any object is created or added to the host.
            Register(host);

            Provider = new CoreObject(ProviderType, null, ServerData) { Name = "OPC UA Provider" };
            Consumer = new CoreObject(ConsumerType, null, ServerData) { Name = "OPC UA Consumer" };
            Link = new CoreObject(LinkType, null) { Name = "Provider to consumer" };
            // The link records its two ends under role names built from the LinkData type name,
            // pointing at the provider and consumer just made.
            Link.SetLink(ModelData + "LinkData.Provider", Provider);
            Link.SetLink(ModelData + "LinkData.Consumer", Consumer);
            // Settings and the folder take Link as their parent argument, and the connections take
            // the folder; none of these is added to the host directly. The cast of the ITimeUnit
            // set below relies on ITimeUnit being listed in SettingsData.
            Settings = new CoreObject(SettingsType, Link, SettingsData) { Name = "Settings" };
            ((ITimeUnit)Settings.GetAttributeSet(typeof(ITimeUnit), false)).TimeUnit = "ms";
            CoreObject folder = new CoreObject(FolderType, Link) { Name = "Connections" };
            ProviderConnections = new[] { Connection(ProviderConnectionType, folder, "Provider tag 1"), Connection(ProviderConnectionType, folder, "Provider tag 2") };
            ConsumerConnections = new[] { Connection(ConsumerConnectionType, folder, "Consumer tag 1"), Connection(ConsumerConnectionType, folder, "Consumer tag 2") };

            // Only these three are passed to AddObject; Program also hands Roots to the host
            // window.
            Roots = new[] { Provider, Consumer, Link };
            foreach (CoreObject root in Roots)
            {
                host.AddObject(root);
            }
        }

        public CoreObject Provider { get; private set; }
        public CoreObject Consumer { get; private set; }
        public CoreObject Link { get; private set; }
        public CoreObject Settings { get; private set; }
        public CoreObject[] ProviderConnections { get; private set; }
        public CoreObject[] ConsumerConnections { get; private set; }
        public CoreObject[] Roots { get; private set; }

        /// <summary>
        /// One XML document holding the export of every object.
        /// </summary>
        public XmlDocument Export()
        {
            OPCUAGetXmls getXmls = new OPCUAGetXmls();
            List<XmlNode> nodes = new List<XmlNode>();
            // The order here is provider, consumer, settings, each provider connection, then each
            // consumer connection, which is the order Import reads back; with two connections of
            // each kind there are seven child nodes.
            nodes.Add((XmlNode)getXmls.GetProviderXmlNode(Provider));
            nodes.Add((XmlNode)getXmls.GetConsumerXmlNode(Consumer));
            nodes.Add((XmlNode)getXmls.GetProviderSettingsXmlNode(Settings));
            foreach (CoreObject connection in ProviderConnections)
            {
                nodes.Add((XmlNode)getXmls.GetProviderConnectionXmlNode(connection));
            }
            foreach (CoreObject connection in ConsumerConnections)
            {
                nodes.Add((XmlNode)getXmls.GetConsumerConnectionXmlNode(connection));
            }

            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("OPCUAConfiguration");
            document.AppendChild(root);
            foreach (XmlNode node in nodes)
            {
                // ImportNode makes a deep copy owned by this document; AppendChild throws for a
                // node owned by another document.
                root.AppendChild(document.ImportNode(node, true));
            }
            return document;
        }

        /// <summary>
        /// Sets every object from a document that Export wrote; its nodes stand in Export's order.
        /// </summary>
        public void Import(XmlDocument document)
        {
            OPCUASetXmls setXmls = new OPCUASetXmls();
            // Nodes are taken by position, not by name, so the file must keep Export's order: 0
            // provider, 1 consumer, 2 settings, 3 and 4 provider connections, 5 and 6 consumer
            // connections. Any extra child node, such as a comment, shifts every later position,
            // and an index past the end yields null from the XmlNodeList indexer.
            XmlNodeList nodes = document.DocumentElement.ChildNodes;
            int index = 0;
            // Objects are set one after another, so an exception partway leaves the earlier ones
            // already changed.
            setXmls.SetProviderCoreObject(Provider, nodes[index++]);
            setXmls.SetConsumerCoreObject(Consumer, nodes[index++]);
            setXmls.SetProviderSettingsCoreObject(Settings, nodes[index++]);
            foreach (CoreObject connection in ProviderConnections)
            {
                setXmls.SetProviderConnectionCoreObject(connection, nodes[index++]);
            }
            foreach (CoreObject connection in ConsumerConnections)
            {
                setXmls.SetConsumerConnectionCoreObject(connection, nodes[index++]);
            }
        }

        private static CoreObject Connection(string type, CoreObject folder, string name)
        {
            // Each connection gets the ConnectionData attribute sets and is created in the given
            // folder.
            return new CoreObject(type, folder, ConnectionData) { Name = name };
        }

        private static void Register(HostApplication host)
        {
            // Provider and consumer are registered with the same six business logic factories,
            // each type getting its own instances.
            foreach (string type in new[] { ProviderType, ConsumerType })
            {
                host.RegisterBusinessLogic(type, new ServerNameTextBoxDataLogicFactory());
                host.RegisterBusinessLogic(type, new SecurityPolicyComboBoxDataLogicFactory());
                host.RegisterBusinessLogic(type, new MessageSecurityModeComboBoxDataLogicFactory());
                host.RegisterBusinessLogic(type, new AuthenticationTypeLogicFactory());
                host.RegisterBusinessLogic(type, new UserNameTextBoxDataLogicFactory());
                host.RegisterBusinessLogic(type, new PasswordTextBoxDataLogicFactory());
            }
            host.RegisterBusinessLogic(SettingsType, new TimeUnitDataLogicFactory());
            host.RegisterBusinessLogic(SettingsType, new UpdateRateTextBoxDataLogicFactory());
            host.RegisterBusinessLogic(SettingsType, new SendingOptionsLogicFactory());
            host.RegisterBusinessLogic(SettingsType, new DataTypeSettingsComboBoxLogicFactory());
            // Each connection type gets its own DataTypeComboBoxLogicFactory instance.
            host.RegisterBusinessLogic(ProviderConnectionType, new DataTypeComboBoxLogicFactory());
            host.RegisterBusinessLogic(ConsumerConnectionType, new DataTypeComboBoxLogicFactory());

            host.RegisterCommandTarget(ProviderType, new ProviderConfigCommandTarget());
            host.RegisterCommandTarget(ConsumerType, new ConsumerConfigCommandTarget());
            host.RegisterCommandTarget(SettingsType, new SettingsCommandTarget());
            host.RegisterCommandTarget(ProviderConnectionType, new ProviderConnectionCommandTarget());
            host.RegisterCommandTarget(ConsumerConnectionType, new ConsumerConnectionCommandTarget());

            // Views are registered by display name and starter type; both mapping views use
            // ProviderConsumerConnectionStarter.
            host.RegisterView("OPC UA Provider Configuration View", typeof(ProviderConfigurationViewStarter));
            host.RegisterView("OPC UA Consumer Configuration View", typeof(ConsumerConfigurationViewStarter));
            host.RegisterView("OPC UA Settings View", typeof(SettingsStarter));
            host.RegisterView("OPC UA Provider Mapping View", typeof(ProviderConsumerConnectionStarter));
            host.RegisterView("OPC UA Consumer Connection Mapping View", typeof(ProviderConsumerConnectionStarter));
        }
    }
}

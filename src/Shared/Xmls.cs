/*
 * Declares what exporting and importing a plug-in's configuration must provide. BaseGetXmls turns
 * each of five kinds of core object (provider, provider settings, consumer, provider connection,
 * consumer connection) into an XML node. BaseSetXmls writes such a node back onto a core object of
 * the same kind. Both classes are abstract and hold no state, so subclasses supply all the
 * behaviour.
 */
using System.Xml.XPath;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Export: writes the configuration of a plug-in's objects as XML nodes.
    /// </summary>
    public abstract class BaseGetXmls
    {
        public abstract IXPathNavigable GetProviderXmlNode(ICoreObject providerCoreObject);
        public abstract IXPathNavigable GetProviderSettingsXmlNode(ICoreObject settingsCoreObject);
        public abstract IXPathNavigable GetConsumerXmlNode(ICoreObject consumerCoreObject);
        public abstract IXPathNavigable GetProviderConnectionXmlNode(ICoreObject providerConnectionCoreObject);
        public abstract IXPathNavigable GetConsumerConnectionXmlNode(ICoreObject consumerConnectionCoreObject);
    }

    /// <summary>
    /// Import: sets a plug-in's objects from the XML nodes that the export wrote.
    /// </summary>
    public abstract class BaseSetXmls
    {
        /// <summary>
        /// Each Set method matches the Get method for the same kind of object; it takes the target
        /// object first and the node second, and the subclass decides what the bool result reports.
        /// </summary>
        public abstract bool SetProviderCoreObject(ICoreObject providerCoreObject, IXPathNavigable providerXmlNode);
        public abstract bool SetProviderSettingsCoreObject(ICoreObject settingsCoreObject, IXPathNavigable settingsXmlNode);
        public abstract bool SetProviderConnectionCoreObject(ICoreObject providerConnectionCoreObject, IXPathNavigable providerConnectionXmlNode);
        public abstract bool SetConsumerCoreObject(ICoreObject consumerCoreObject, IXPathNavigable consumerXmlNode);
        public abstract bool SetConsumerConnectionCoreObject(ICoreObject consumerConnectionCoreObject, IXPathNavigable consumerConnectionXmlNode);
    }
}

/*
 * Exposes the server name adapter to the binding layer by name. The indexer returns that adapter
 * only when the requested name equals its PropertyName, and null for any other name. The core
 * object is stored with it and can be replaced through CoreObject.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Forwarder for the Textbox showing the OPC server name
    /// </summary>    
    internal class ServerNameTextBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        private ServerNameTextBoxPropertyAdapter m_ServerNameTextBoxPropertyAdap;
        private ICoreObject m_CoreObject = null;

        public ServerNameTextBoxForwarder(ServerNameTextBoxPropertyAdapter serverNameTextBoxPropertyAdap, ICoreObject coreObject)
        {
            // Both arguments are kept only if both are non-null. Otherwise neither is stored, and
            // the first lookup throws NullReferenceException when it reads PropertyName.
            if (serverNameTextBoxPropertyAdap != null && coreObject != null)
            {
                m_ServerNameTextBoxPropertyAdap = serverNameTextBoxPropertyAdap;
                m_CoreObject = coreObject;
            }
        }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="name">name</param>
        /// <returns> returns the property adapter </returns>
        public override IPropertyAdapter this[string name]
        {
            get
            {
                // The comparison is ordinal and case-sensitive, so a name differing only in letter
                // case gets null.
                if (name == m_ServerNameTextBoxPropertyAdap.PropertyName)
                {
                    return m_ServerNameTextBoxPropertyAdap;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets / Sets the CoreObject property
        /// </summary>
        public ICoreObject CoreObject { get => m_CoreObject; set => m_CoreObject = value; }
    }
}

/*
 * Exposes a single property adapter, the message security mode adapter, to the binding layer by
 * name. The indexer returns that adapter only when the requested name equals its PropertyName, and
 * null for every other name. The core object is kept alongside it and can be replaced through the
 * CoreObject property.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary> 
    /// Forwarder for the message security mode combobox
    /// </summary>
    internal class MessageSecurityModeComboBoxDataForwarder : ForwarderBase, IBusinessLogicObject
    {
        private MessageSecurityModeComboBoxDataPropertyAdapter m_MessageSecurityModeAdap;
        private ICoreObject m_CoreObject = null;

        public MessageSecurityModeComboBoxDataForwarder(MessageSecurityModeComboBoxDataPropertyAdapter messageSecurityModeAdap, ICoreObject coreObject)
        {
            m_MessageSecurityModeAdap = messageSecurityModeAdap;

            if (coreObject != null)
            {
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
                // The comparison is ordinal and case-sensitive. The adapter passed to the
                // constructor must not be null, or reading PropertyName throws
                // NullReferenceException on the first lookup.
                if (name == m_MessageSecurityModeAdap.PropertyName)
                {
                    return m_MessageSecurityModeAdap;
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

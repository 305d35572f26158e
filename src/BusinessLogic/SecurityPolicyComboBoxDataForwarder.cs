using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary> 
    /// Forwarder for the combobox to select the security policy
    /// </summary>
    internal class SecurityPolicyComboBoxDataForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// The only adapter this forwarder serves.
        /// </summary>
        private SecurityPolicyComboBoxDataPropertyAdapter m_ProviderArchiveDataAdap;
        private ICoreObject m_CoreObject = null;

        /// <summary>
        /// Both arguments are stored only when both are non-null; otherwise both stay null and the
        /// indexer throws.
        /// </summary>
        public SecurityPolicyComboBoxDataForwarder(SecurityPolicyComboBoxDataPropertyAdapter providerArchiveDataAdap, ICoreObject coreObject)
        {
            if (providerArchiveDataAdap != null && coreObject != null)
            {
                m_ProviderArchiveDataAdap = providerArchiveDataAdap;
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
            // Only the exact SecurityPolicy property name matches; every other name yields null.
            get
            {
                if (name == m_ProviderArchiveDataAdap.PropertyName)
                {
                    return m_ProviderArchiveDataAdap;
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

/*
 * Exposes the security policy adapter to the binding layer by name. The indexer returns that
 * adapter only for a name equal to its PropertyName, and null for any other name. The core object
 * is kept with it and can be replaced through CoreObject.
 */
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
        private SecurityPolicyComboBoxDataPropertyAdapter m_SecurityPolicyAdap;
        private ICoreObject m_CoreObject = null;

        public SecurityPolicyComboBoxDataForwarder(SecurityPolicyComboBoxDataPropertyAdapter securityPolicyAdap, ICoreObject coreObject)
        {
            // The two arguments are stored only if both are non-null. If either is null, neither
            // is kept, and any later lookup throws NullReferenceException when it reads
            // PropertyName.
            if (securityPolicyAdap != null && coreObject != null)
            {
                m_SecurityPolicyAdap = securityPolicyAdap;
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
                if (name == m_SecurityPolicyAdap.PropertyName)
                {
                    return m_SecurityPolicyAdap;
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

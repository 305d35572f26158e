using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary> 
    /// Forwarder for the password input field
    /// </summary>
    internal class PasswordTextBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        /// <summary>
        /// Holds the password adapter despite its field name; it is the only adapter this forwarder
        /// serves.
        /// </summary>
        private PasswordTextBoxPropertyAdapter m_ServerNameTextBoxPropertyAdap;
        private ICoreObject m_CoreObject = null;

        /// <summary>
        /// Nothing is checked for null; a null adapter makes the indexer throw.
        /// </summary>
        public PasswordTextBoxForwarder(PasswordTextBoxPropertyAdapter serverNameTextBoxPropertyAdap, ICoreObject coreObject)
        {
            m_ServerNameTextBoxPropertyAdap = serverNameTextBoxPropertyAdap;
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// Indexer
        /// </summary>
        /// <param name="name">name</param>
        /// <returns> returns the property adapter </returns>
        public override IPropertyAdapter this[string name]
        {
            // Only the adapter's exact property name matches, compared by ordinal string equality;
            // any other name yields null.
            get
            {                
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

/*
 * Routes lookups for the password field to its single property adapter. The indexer returns the
 * PasswordTextBoxPropertyAdapter when the name matches its PropertyName, and null otherwise. The
 * core object is stored as given, null included, and can be replaced through CoreObject.
 */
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
        private PasswordTextBoxPropertyAdapter m_PasswordTextBoxPropertyAdap;
        private ICoreObject m_CoreObject = null;

        public PasswordTextBoxForwarder(PasswordTextBoxPropertyAdapter passwordTextBoxPropertyAdap, ICoreObject coreObject)
        {
            m_PasswordTextBoxPropertyAdap = passwordTextBoxPropertyAdap;
            m_CoreObject = coreObject;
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
                // A null adapter passed to the constructor makes this throw NullReferenceException
                // on the first lookup. The comparison is ordinal and case-sensitive.
                if (name == m_PasswordTextBoxPropertyAdap.PropertyName)
                {
                    return m_PasswordTextBoxPropertyAdap;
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

/*
 * Routes lookups for the user name field to its single property adapter. The indexer returns the
 * UserNameTextBoxPropertyAdapter for a name equal to its PropertyName, and null otherwise. The
 * core object is stored as given, null included, and can be replaced through CoreObject.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary> 
    /// Forwarder for the user name input field
    /// </summary>
    internal class UserNameTextBoxForwarder : ForwarderBase, IBusinessLogicObject
    {
        private UserNameTextBoxPropertyAdapter m_UserNameTextBoxPropertyAdap;
        private ICoreObject m_CoreObject = null;

        public UserNameTextBoxForwarder(UserNameTextBoxPropertyAdapter userNameTextBoxPropertyAdap, ICoreObject coreObject)
        {
            m_UserNameTextBoxPropertyAdap = userNameTextBoxPropertyAdap;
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
                // A null adapter passed to the constructor makes this throw
                // NullReferenceException. The comparison is ordinal and case-sensitive.
                if (name == m_UserNameTextBoxPropertyAdap.PropertyName)
                {
                    return m_UserNameTextBoxPropertyAdap;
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

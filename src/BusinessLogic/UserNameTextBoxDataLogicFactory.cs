using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Creates the user name field logic for a core object and registers it with that object under
    /// the service cookie.
    /// </summary>
    public class UserNameTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Create Business logic object binding with core object. This is factory
        /// of business logic that for each core object of setting, provider mapping
        /// and consumer mapping the Controller's property UserName.
        /// </summary>
        /// <param name="coreObject">ICoreObject</param>
        /// <param name="serviceCookie">service cookie</param>
        /// <returns>IBusinessLogicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            UserNameTextBoxPropertyAdapter adapter = new UserNameTextBoxPropertyAdapter(coreObject);
            UserNameTextBoxForwarder forwarder = new UserNameTextBoxForwarder(adapter, coreObject);
            // The core object must implement IBusinessLogicConnector, otherwise this cast throws
            // InvalidCastException.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // After registration, the framework routes the user name property through this
            // forwarder.
            connector.SetBusinessLogic(serviceCookie, forwarder);
            return forwarder;
        }
    }
}

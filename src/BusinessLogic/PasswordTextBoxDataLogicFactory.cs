using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Creates the password field logic for a core object and registers it with that object under
    /// the given service cookie.
    /// </summary>
    public class PasswordTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Create Business logic object binding with core object. This is factory
        /// of business logic that for each core object of setting, provider mapping
        /// and consumer mapping the Controller's property Password.
        /// </summary>
        /// <param name="coreObject">ICoreObject</param>
        /// <param name="serviceCookie">service cookie</param>
        /// <returns>IBusinessLogicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            PasswordTextBoxPropertyAdapter adapter = new PasswordTextBoxPropertyAdapter(coreObject);
            PasswordTextBoxForwarder forwarder = new PasswordTextBoxForwarder(adapter, coreObject);
            // The core object must implement IBusinessLogicConnector, otherwise this cast throws
            // InvalidCastException.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // Registers the forwarder so the framework routes the password property through it for
            // this cookie.
            connector.SetBusinessLogic(serviceCookie, forwarder);
            return forwarder;
        }
    }
}

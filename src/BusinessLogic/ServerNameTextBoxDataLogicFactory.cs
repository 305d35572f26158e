using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Creates the server name field logic for a core object and registers it under the service
    /// cookie.
    /// </summary>
    public class ServerNameTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Create Business logic object binding with core object. This is factory
        /// of business logic that for each core object of setting, provider mapping
        /// and consumer mapping the Controller's property server name.
        /// </summary>
        /// <param name="coreObject">ICoreObject</param>
        /// <param name="serviceCookie">service cookie</param>
        /// <returns>IBusinessLogicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            ServerNameTextBoxPropertyAdapter adapter = new ServerNameTextBoxPropertyAdapter(coreObject);
            ServerNameTextBoxForwarder forwarder = new ServerNameTextBoxForwarder(adapter, coreObject);
            // The core object must implement IBusinessLogicConnector, otherwise this cast throws
            // InvalidCastException.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // Registers the forwarder so the server name property is handled by it.
            connector.SetBusinessLogic(serviceCookie, forwarder);
            return forwarder;
        }
    }
}

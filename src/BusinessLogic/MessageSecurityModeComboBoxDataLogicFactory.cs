/*
 * Creates the business logic for a core object's message security mode combo box. A property
 * adapter reads the core object and a forwarder wraps that adapter. The forwarder is registered on
 * the core object under the service cookie and then returned.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    public class MessageSecurityModeComboBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Create Business logic object binding with core object.
        /// </summary>
        /// <param name="coreObject">ICoreObject</param>
        /// <param name="serviceCookie">int, Contains service cookie</param>
        /// <returns>IBusinessLogicObject</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            MessageSecurityModeComboBoxDataPropertyAdapter adapter = new MessageSecurityModeComboBoxDataPropertyAdapter(coreObject);
            MessageSecurityModeComboBoxDataForwarder forwarder = new MessageSecurityModeComboBoxDataForwarder(adapter, coreObject);
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            // The instance registered here is the one returned, so the caller and the core object
            // share one forwarder.
            connector.SetBusinessLogic(serviceCookie, forwarder);
            return forwarder;
        }
    }
}

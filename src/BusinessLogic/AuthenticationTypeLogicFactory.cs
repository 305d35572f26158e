/*
 * Builds the business logic for a core object's authentication type property. A property adapter
 * reads the core object, an extender wraps the adapter, and a data logic object wraps the
 * extender. The data logic is then registered on the core object under the caller's service
 * cookie.
 */
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    public class AuthenticationTypeLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// Event for creating business logic object.
        /// </summary>
        /// <param name="coreObject">ICore Object</param>
        /// <param name="serviceCookie">Service Cookie</param>
        /// <returns>
        /// Returns business logic object.
        /// </returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            AuthenticationTypePropertyAdapter adapter = new AuthenticationTypePropertyAdapter(coreObject);
            ExtenderBase extender = new ExtenderBase(adapter);
            BaseDataLogic<IPropertyContainerExtender> dataLogic = new BaseDataLogic<IPropertyContainerExtender>(extender, coreObject);
            // If the core object does not implement IBusinessLogicConnector, the cast throws
            // InvalidCastException and the data logic is never registered.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            connector.SetBusinessLogic(serviceCookie, dataLogic);
            return dataLogic;
        }
    }
}

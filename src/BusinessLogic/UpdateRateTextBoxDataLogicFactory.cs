/*
 * Builds the update-rate text box business logic from two adapters of the core object's property
 * container, ITimeUnit.TimeUnit and IUpdateTime.UpdateTime, which an
 * UpdateRateTextBoxPropertyAdapter combines. That adapter is wrapped in an ExtenderBase and a
 * BaseDataLogic, registered on the core object under the service cookie, and returned. A null core
 * object returns null, and nothing is registered.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Update rate settings data logic factory implementation.
    /// </summary>
    public class UpdateRateTextBoxDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory 成员

        /// <summary>
        /// Create business logic object.
        /// </summary>
        /// <param name="coreObject">Core object.</param>
        /// <param name="serviceCookie">Service cookie.</param>
        /// <returns>Created business logic object.</returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            if (null != coreObject)
            {
                // The container comes from the shared CommonHelper instead of a direct service
                // lookup. If it is null, both adapters are passed on as null.
                IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);

                IPropertyAdapter timeUnitAdapter = null;
                IPropertyAdapter updateTimeAdapter = null;

                if (null != propertyContainer)
                {
                    timeUnitAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit"];
                    updateTimeAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"];
                }

                // The time-unit adapter goes first and the update-time adapter second, matching
                // the constructor's parameter order.
                UpdateRateTextBoxPropertyAdapter writeAdapter = new UpdateRateTextBoxPropertyAdapter(timeUnitAdapter, updateTimeAdapter);
                ExtenderBase extender = new ExtenderBase(writeAdapter);
                BaseDataLogic<IPropertyContainerExtender> dataLogic = new BaseDataLogic<IPropertyContainerExtender>(extender, coreObject);

                // The direct cast throws for a core object without the connector interface instead
                // of giving null.
                IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
                if (null != connector)
                {
                    connector.SetBusinessLogic(serviceCookie, dataLogic);
                }

                // Registration has already happened at this point, so the connector holds the
                // logic by the time the caller receives it.
                return dataLogic;
            }

            return null;
        }

        #endregion
    }
}

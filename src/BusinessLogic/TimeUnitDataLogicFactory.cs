/*
 * Creates the refresh-time-unit business logic for a core object. A TimeUnitPropertyAdapter, which
 * needs no core object of its own, is wrapped in a ForwarderBase and joined with the core object
 * in a BaseDataLogic. That logic is registered on the object's IBusinessLogicConnector under the
 * service cookie before it is returned.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 提供刷新时间单位业务逻辑对象的创建
    /// </summary>
    public class TimeUnitDataLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// 创建刷新时间单位业务逻辑对象
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="serviceCookie"></param>
        /// <returns></returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            TimeUnitPropertyAdapter timeUnitPropertyAdapter = new TimeUnitPropertyAdapter();
            ForwarderBase timeUnitForwarderBase = new ForwarderBase(timeUnitPropertyAdapter);
            BaseDataLogic<IPropertyContainerForwarder> dataLogic = new BaseDataLogic<IPropertyContainerForwarder>(timeUnitForwarderBase, coreObject);
            // The cast throws InvalidCastException for a core object that does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            connector.SetBusinessLogic(serviceCookie, dataLogic);
            return dataLogic;
        }
    }
}

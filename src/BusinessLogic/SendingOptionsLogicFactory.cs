/*
 * Creates the sending-option business logic for one core object. A SendingOptionsPropertyAdapter
 * is wrapped in an ExtenderBase instead of a forwarder and placed in a BaseDataLogic together with
 * the core object. The logic is then registered on that object's IBusinessLogicConnector under the
 * service cookie, and the same logic object is returned to the caller.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 提供发送选项业务逻辑对象的创建方法
    /// </summary>
    public class SendingOptionsLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// 创建发送选项业务逻辑对象
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="serviceCookie"></param>
        /// <returns></returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            SendingOptionsPropertyAdapter sendingOptionsPropertyAdapter = new SendingOptionsPropertyAdapter(coreObject);
            ExtenderBase sendingOptionsExtenderBase = new ExtenderBase(sendingOptionsPropertyAdapter);
            BaseDataLogic<IPropertyContainerExtender> dataLogic = new BaseDataLogic<IPropertyContainerExtender>(sendingOptionsExtenderBase, coreObject);
            // The cast throws if the core object does not implement the connector interface; by
            // then the adapter chain has already been built.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            connector.SetBusinessLogic(serviceCookie, dataLogic);
            return dataLogic;
        }
    }
}

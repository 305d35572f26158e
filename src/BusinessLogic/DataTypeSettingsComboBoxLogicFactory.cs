/*
 * Builds the trigger-type business logic for one core object. A DataTypeSettingsComboBoxAdapter is
 * wrapped in a ForwarderBase, placed in a BaseDataLogic, and registered on the core object under
 * the given service cookie before it is returned.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 提供触发类型业务逻辑对象的创建
    /// </summary>
    public class DataTypeSettingsComboBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        /// <summary>
        /// 创建触发类型业务逻辑对象
        /// </summary>
        /// <param name="coreObject"></param>
        /// <param name="serviceCookie"></param>
        /// <returns></returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            DataTypeSettingsComboBoxAdapter dataTypeSettingsAdapter = new DataTypeSettingsComboBoxAdapter(coreObject);
            ForwarderBase dataTypeSettingsForwarderBase = new ForwarderBase(dataTypeSettingsAdapter);
            // The cast throws InvalidCastException if the core object does not implement
            // IBusinessLogicConnector.
            IBusinessLogicConnector connector = (IBusinessLogicConnector)coreObject;
            BaseDataLogic<IPropertyContainerForwarder> dataLogic = new BaseDataLogic<IPropertyContainerForwarder>(dataTypeSettingsForwarderBase, coreObject);
            // Registration happens before the return, so the connector already holds this logic
            // when the caller receives it.
            connector.SetBusinessLogic(serviceCookie, dataLogic);
            return dataLogic;
        }
    }
}

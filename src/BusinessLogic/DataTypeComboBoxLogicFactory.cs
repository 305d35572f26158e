using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Data type combobox logic factory.
    /// </summary>
    public class DataTypeComboBoxLogicFactory : AbstractDlc, IBusinessLogicObjectFactory
    {
        #region IBusinessLogicObjectFactory interface members

        /// <summary>
        /// creates BusinessLogicObject
        /// </summary>
        /// <param name="coreObject">core object</param>
        /// <param name="serviceCookie">cookie value</param>
        /// <returns>object of type <see cref="IBusinessLogicObject"/></returns>
        public IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie)
        {
            //Create Adapter
            DataTypeComboBoxAdapter dataTypeComboBoxAdapter = new DataTypeComboBoxAdapter();
            //Create Forwarder and attach the PAs.
            ForwarderBase dataTypeComboBoxForwarder = new ForwarderBase(dataTypeComboBoxAdapter);
            //Attach IBLO to CO
            IBusinessLogicConnector businessLogicConnector = (IBusinessLogicConnector)coreObject;
            // The logic is registered with the core object under the service cookie before it is
            // returned, so the registration and the returned object are the same instance.
            BaseDataLogic<IPropertyContainerForwarder> dataTypeComboBoxblo = new BaseDataLogic<IPropertyContainerForwarder>(dataTypeComboBoxForwarder, coreObject);
            businessLogicConnector.SetBusinessLogic(serviceCookie, dataTypeComboBoxblo);
            //Return Blo
            return dataTypeComboBoxblo;
        }
        #endregion IBusinessLogicObjectFactory interface members
    }
}

/*
 * Wraps the trigger value text box's property adapter and enables the box only while the data
 * transfer option reads "SendAfter". The constructor resolves the core object's property container
 * and, from it, the DataTransferOptions adapter. While handlers are attached, that adapter's
 * PropertyChanged is raised again as this adapter's PropertyChanged with new arguments, so the
 * bound box reads Enable again whenever the option changes. A handler added twice is kept once.
 */
using System;
using System.Linq;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using System.Windows.Forms;
using System.Globalization;
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 触发值文本框的属性绑定器
    /// </summary>
    internal class TriggerValueTextBoxPropertyAdapter : WrapperAdapter
    {
        /// <summary>
        /// 核心对象
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// 属性容器
        /// </summary>
        private IPropertyContainer m_PropCont;
        /// <summary>
        /// 模块的“发送选项”属性
        /// </summary>
        private IPropertyAdapter m_OpcUaSendingOptionAdap;

        /// <summary>
        /// A null core object or a missing container leaves the source adapter null. Subscribing to
        /// PropertyChanged requires it to be set.
        /// </summary>
        public TriggerValueTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject)
            : base(propertyAdap)
        {
            m_CoreObject = coreObject;
            if (m_CoreObject != null)
            {
                //获取当前对象的属性容器
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                // Guards the GetService call. A core object that does not implement
                // IServiceProvider would already have thrown at the cast above.
                if (serviceProvider != null)
                {
                    m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                }

                //获取属性管理器
                if (m_PropCont != null)
                {
                    //模块的“数据传输选项”属性管理器
                    m_OpcUaSendingOptionAdap = m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"];
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether a BindingViewCellControl can be enabled or not.
        /// </summary>
        public override bool Enable
        {
            get
            {
                //判断属性容器中是否存在此属性
                if (m_PropCont != null)
                {

                    // Reads the option again through the container instead of the cached adapter;
                    // for example, a value of SendAfter gives true and SendChanged gives false.
                    if (m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"] != null)
                    {
                        if (Convert.ToString(m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"].PropertyValue,
                                                                                   CultureInfo.CreateSpecificCulture("en-US")) == "SendAfter")
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Delegate of the PropertyChanged.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Event is fired when the attribute of the Bindded Object has changed.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The sending option is listened to once, while this adapter has handlers.
                if (m_PropertyChanged == null)
                {
                    m_OpcUaSendingOptionAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                }
                // Contains compares delegates by target and method, so a handler that is already
                // present is not added again, and the first remove detaches it fully.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null ||
                    !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }
            remove
            {
                if (m_PropertyChanged != null)
                {
                    // Removing a handler that was never added leaves the list unchanged. The
                    // source subscription is dropped only when the list becomes empty.
                    m_PropertyChanged -= value;
                    if (m_PropertyChanged == null)
                    {
                        // A new delegate over the same method and instance equals the one that was
                        // added, which lets this call remove it.
                        m_OpcUaSendingOptionAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                    }
                }
            }
        }

        /// <summary>
        /// 模块数据传输选项发生更改时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SendingOptionChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {

            // The incoming arguments are replaced, so listeners always receive arguments built
            // with true and the source adapter as sender.
            PropertyAdapterUpdateEventArgs eArgs = new PropertyAdapterUpdateEventArgs(true);
            m_PropertyChanged(sender, eArgs);

        }
    }
}

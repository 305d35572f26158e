/*
 * Adapts the trigger-type combo box to IOPCUASettingsData.TriggerType on one core object. The
 * constructor looks up the object's property container, and from it the adapters for the data
 * transfer options and the trigger item. Enable is true only when the transfer option reads
 * "SendAfter". While at least one handler is attached, changes on either of those two adapters are
 * raised again as this adapter's PropertyChanged, so the bound control reads Enable and the value
 * again. PropertyValue reads and writes TriggerType directly on the IOPCUASettingsData attribute
 * set.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    class DataTypeSettingsComboBoxAdapter : DefaultAdapter
    {
        private DataTypeSettingsTypeConverter m_DataTypeSettingsTypeConverter;
        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropCont;
        /// <summary>
        /// 发送选项属性管理器
        /// </summary>
        private IPropertyAdapter m_OpcUaSendingOptionAdap;
        /// <summary>
        /// 触发器变量属性管理器
        /// </summary>
        private IPropertyAdapter m_OpcUaTriggerItemIDAdap;

        /// <summary>
        /// Precondition for subscribing to PropertyChanged: the core object must expose a property
        /// container, because the event accessors use both source adapters without a null check.
        /// </summary>
        public DataTypeSettingsComboBoxAdapter(ICoreObject coreObject)
        {
            m_DataTypeSettingsTypeConverter = new DataTypeSettingsTypeConverter();
            m_CoreObject = coreObject;
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            //本步骤获取核心对象对应的属性容器对象
            if (m_CoreObject != null)
            {
                //获取核心对象属性容器
                m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }

            //获取属性管理器
            if (m_PropCont != null)
            {
                //发送选项属性管理器
                m_OpcUaSendingOptionAdap = m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"];
                //触发器变量属性管理器
                m_OpcUaTriggerItemIDAdap = m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem"];

            }
        }

        public override bool Enable
        {
            get
            {
                // Reads the option through the container on every call instead of using the cached
                // adapter, so the result follows the current option. For example, an option of
                // SendAfter gives the en-US text "SendAfter" and enables the box, while
                // "SendChanged" disables it. A missing container or property also gives false.
                if (m_PropCont != null)
                {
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

        private EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Both sources are listened to once, while this adapter has handlers.
                if (m_PropertyChanged == null)
                {
                    m_OpcUaSendingOptionAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                    m_OpcUaTriggerItemIDAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(ItemIDChanged);
                }
                // A handler that is already in the invocation list is skipped, so adding the same
                // delegate twice leaves one entry, and one remove detaches it.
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
                    m_PropertyChanged -= value;
                    // The sources are let go with the last handler.
                    if (m_PropertyChanged == null)
                    {
                        // A new delegate over the same method and instance equals the one that was
                        // added, which lets this call detach the earlier subscription.
                        m_OpcUaSendingOptionAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(SendingOptionChanged);
                        m_OpcUaTriggerItemIDAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(ItemIDChanged);
                    }
                }
            }
        }

        /// <summary>
        /// 发送选项值发生更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SendingOptionChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The incoming arguments are dropped. Listeners receive the source adapter's sender
            // and new arguments built with true.
            PropertyAdapterUpdateEventArgs eArgs = new PropertyAdapterUpdateEventArgs(true);
            m_PropertyChanged(sender, eArgs);
        }
        /// <summary>
        /// 触发器变量值发生更改
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ItemIDChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Handled the same way as a sending-option change: any trigger item change makes
            // listeners refresh.
            PropertyAdapterUpdateEventArgs eArgs = new PropertyAdapterUpdateEventArgs(true);
            m_PropertyChanged(sender, eArgs);
        }

        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.TriggerType";
            }
        }

        public override object PropertyValue
        {
            get
            {
                // Looks up the attribute set on every read, so the result follows the stored
                // settings and not a cached copy.
                IOPCUASettingsData iopcuaSettingsData = m_CoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData;
                return iopcuaSettingsData.TriggerType;
                
            }
            // Stores the trigger type that the combo box or the trigger tag browser writes.
            set
            {
                IOPCUASettingsData iopcuaSettingsData = m_CoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData;
                // Stores the en-US text form of the incoming value, so a selection that is not a
                // string is converted before it reaches TriggerType.
                iopcuaSettingsData.TriggerType = Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US"));
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                return m_DataTypeSettingsTypeConverter;
            }
        }
    }
}

/*
 * Binds the trigger item text box to the trigger item property adapter it wraps, and supplies a
 * browse dialog as its type editor. The constructor keeps the wrapped adapter, builds a
 * TriggerItemidOpcItemBrowserModal from the core object and working context, and looks up the
 * object's property container. Values pass straight through to the wrapped adapter, and a write
 * also raises PropertyChanged with reason DataChanged. Enable is true only while
 * DataTransferOptions reads "SendAfter". While handlers are attached, core-object changes to that
 * option are raised again as PropertyChanged, so the box checks Enable again.
 */
using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 触发变量文本框的属性绑定器
    /// </summary>
    public class TriggerItemIdTextBoxPropertyAdapter : WrapperAdapter
    {
        /// <summary>
        /// 属性容器里 m_TriggerItem的属性管理器
        /// </summary>
        private IPropertyAdapter m_PropAdapter;
        /// <summary>
        /// 位号的浏览对话框
        /// </summary>
        private TriggerItemidOpcItemBrowserModal m_Modal;
        /// <summary>
        /// 服务
        /// </summary>
        IServiceProvider m_CorServices;
        /// <summary>
        /// 功能块对象的属性容器
        /// </summary>
        IPropertyContainer m_PropContainer;
        /// <summary>
        /// 核心对象
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// 工作上下文
        /// </summary>
        private IWorkingContext m_WorkingContext;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="propertyAdap"></param>
        /// <param name="coreObject"></param>
        /// <param name="workingContext"></param>
        public TriggerItemIdTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject, IWorkingContext workingContext)
            : base(propertyAdap)
        {
            m_PropAdapter = propertyAdap;
            m_CoreObject = coreObject;
            m_WorkingContext = workingContext;
            // With a null core object, no dialog or container is created, so TypeEditor returns
            // null and Enable stays false.
            if (m_CoreObject != null)
            {
                m_Modal = new TriggerItemidOpcItemBrowserModal(m_CoreObject, m_WorkingContext);

                m_CorServices = (IServiceProvider)coreObject;

                m_PropContainer = m_CorServices.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

            }
        }
        /// <summary>
        /// PropertyChanged event handler
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Event is fired when the attribute of the Bindded Object has changed.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                //添加核心对象属性值更改事件处理函数
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent += new ObjectChangedEventHandler(ObjectChangedEvent);
                }
                // Handlers are not checked for duplicates. The core object subscription is made
                // only when the first handler arrives.
                m_PropertyChanged += value;
            }
            remove
            {
                // Removing the last handler detaches from the core object's ObjectChangedEvent.
                // The new delegate built for that removal compares equal to the one that was
                // added.
                m_PropertyChanged -= value;
                //移除核心对象属性值更改事件处理函数
                if (m_PropertyChanged == null)
                {
                    ((ICoreObjectEvents)m_CoreObject).ObjectChangedEvent -= new ObjectChangedEventHandler(ObjectChangedEvent);
                }
            }
        }
        /// <summary>
        /// 属性值更改事件处理函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Only the transfer option matters here. A change to the trigger item itself is
            // ignored by this handler, while writes through this adapter are reported by the
            // PropertyValue setter.
            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions")
            {
                PropertyAdapterUpdateEventArgs myEventArgs = new PropertyAdapterUpdateEventArgs(true);
                m_PropertyChanged(sender, myEventArgs);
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
                if (m_PropContainer != null)
                {

                    // The option is read again through the container on each call and compared as
                    // en-US text, so only "SendAfter" enables the box. A missing container or
                    // property gives false.
                    if (m_PropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"] != null)
                    {
                        if (Convert.ToString(m_PropContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"].PropertyValue,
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
        /// Gets or sets a value associated with the specialized Property
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // Reads pass through to the wrapped adapter without conversion.
                return m_PropAdapter.PropertyValue;
            }
            set
            {
                // The cast to string throws for a value that is not a string, before anything is
                // stored; a null value passes through as null.
                m_PropAdapter.PropertyValue = (string)value;
                PropertyAdapterUpdateEventArgs eventArgs = new PropertyAdapterUpdateEventArgs(true);
                // Marks this notification as a data change; the notification raised from
                // ObjectChangedEvent sets no reason.
                eventArgs.PropertyChangedReason = PropertyChangedReason.DataChanged;
                // This guard lets a write succeed when no control is listening.
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, eventArgs);
                }
            }
        }
        /// <summary>
        /// Gets or sets custom information associated with the specialized Property
        /// </summary>
        public override object TypeEditor
        {
            get
            {
                // The same dialog instance built in the constructor is returned on each call.
                return m_Modal;
            }
        }
    }
}

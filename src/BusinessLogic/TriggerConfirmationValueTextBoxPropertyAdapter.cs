/*
 * Wraps an existing property adapter for the trigger confirmation value text box and adds enabling
 * logic on top of it. The box is enabled only while the core object's data transfer option reads
 * "SendAfter". The property container used for that check is looked up once, in the constructor.
 * While handlers are attached, the adapter listens to the core object's ObjectChangedEvent and
 * raises only changes to DataTransferOptions again as PropertyChanged, so the bound control checks
 * Enable again when the option switches.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    internal class TriggerConfirmationValueTextBoxPropertyAdapter : WrapperAdapter
    {

        private ICoreObject m_CoreObject;
        private IPropertyContainer m_PropCont;
        /// <summary>
        /// With a null core object, the container stays null and Enable is always false.
        /// </summary>
        public TriggerConfirmationValueTextBoxPropertyAdapter( IPropertyAdapter propertyAdap,ICoreObject coreObject):base(propertyAdap)
        {
            m_CoreObject = coreObject;
            if (m_CoreObject != null)
            {
                //获取当前对象的属性容器
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                m_PropCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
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
                    // Each call reads the option again through the container and compares its
                    // en-US text; for example, "SendChanged" or "SendAlwaysAll" give false.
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
                // Handlers are not checked for duplicates, so adding the same handler twice makes
                // it run twice per change.
                m_PropertyChanged += value;
            }
            remove
            {
                // The core object subscription is removed only when the last handler leaves. Both
                // accessors require m_CoreObject to be non-null and to implement
                // ICoreObjectEvents.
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
        protected void ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // Changes to any other attribute of the core object are ignored, so only a switch of
            // the transfer option refreshes this box.
            if (e.AttributeFullName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions")
            {
                // The event's own arguments are not passed on. Listeners get the core object's
                // sender and new arguments built with true.
                PropertyAdapterUpdateEventArgs myEventArgs = new PropertyAdapterUpdateEventArgs(true);
                m_PropertyChanged(sender, myEventArgs);
            }
        }

        void ProtocolTypeChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            e = new PropertyAdapterUpdateEventArgs(true);
            m_PropertyChanged(sender, e);
        }
    }
}

/*
 * Exposes the block's data transfer option as a string property named
 * IOPCUAAttributesExt.SendingValue. Reads take the option from the IOPCUASettingsData attribute
 * set and return its name as text. Writes parse the text back into a SendingOptions value and
 * store it through the property container's DataTransferOptions adapter. The converter offers
 * three fixed choices.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System;
using System.ComponentModel;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using System.Windows.Forms;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// 发送选项属性管理器
    /// </summary>
    class SendingOptionsPropertyAdapter : DefaultAdapter
    {
        /// <summary>
        /// 功能块核心对象
        /// </summary>
        private ICoreObject m_CoreObject;

        public SendingOptionsPropertyAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }

        /// <summary>
        /// 属性名称
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue";
            }
        }

        /// <summary>
        /// 属性值的类型
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// 属性值
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                if (null != m_CoreObject)
                {
                    IOPCUASettingsData opcuaSettingsData = m_CoreObject.GetAttributeSet(typeof(IOPCUASettingsData), false) as IOPCUASettingsData;      
                    // Returns the enum member's name; for example, SendAfter becomes "SendAfter",
                    // the string the trigger adapters compare against. With no core object, the
                    // value is null.
                    return opcuaSettingsData.DataTransferOptions.ToString();
                }
                return null;
            }
            set
            {
                //设置IOPCUASettingsData属性对象的DataTransferOptions值
                IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
                IPropertyContainer propCont = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                if (propCont != null)
                {

                    // Enum.Parse is case-sensitive here and throws for text that names no
                    // SendingOptions member; for example, "SendAfter" parses but "sendafter" does
                    // not. Nothing is written when the service provider yields no property
                    // container.
                    propCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.DataTransferOptions"].PropertyValue = (SendingOptions)Enum.Parse(typeof(SendingOptions), Convert.ToString(value,CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }

        /// <summary>
        /// 类型转换器
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is built on each read. Its three names must match SendingOptions
                // member names, or the setter's Enum.Parse rejects the selection.
                return new SendingOptionsTypeConverter(new string[] { "SendChanged", "SendAlwaysAll", "SendAfter" });
            }
        }
    }
}

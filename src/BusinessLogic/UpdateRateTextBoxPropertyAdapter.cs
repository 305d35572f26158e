/*
 * Presents an update time and its time unit, held by two adapters, as one property value. Reads
 * and writes go through CommonHelper's GetUpdatedRate and SetUpdatedRate, which combine the value
 * from both adapters or split it back across them. Validation also delegates to CommonHelper and
 * passes it the unit adapter. Changes from either underlying adapter are re-raised to this
 * adapter's own subscribers, and a set raises the event directly as well.
 */
using System;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    internal class UpdateRateTextBoxPropertyAdapter: WrapperAdapter
    {
        /// <summary>
        /// Time unit adapter; the wrapped base adapter, ThisAdapter, holds the time itself.
        /// </summary>
        IPropertyAdapter m_TimeUnitAdapter = null;

        public UpdateRateTextBoxPropertyAdapter(IPropertyAdapter timeUnitAdap, IPropertyAdapter updateTimeAdap)
            : base(updateTimeAdap)
        {
            m_TimeUnitAdapter = timeUnitAdap;
        }

        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.UpdateTime";
            }
        }

        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// The first subscription here also hooks both underlying adapters, so a change to either
        /// the time or the unit is reported as a change of this combined value.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Hooking depends on no handler being stored yet, so the underlying adapters are
                // subscribed once, on the first add.
                if (ThisAdapter != null && m_PropertyChanged == null)
                {
                    ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }

                if (m_TimeUnitAdapter != null && m_PropertyChanged == null)
                {
                    m_TimeUnitAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }

                // A delegate that is already subscribed is not added again, so subscribing the
                // same handler twice still yields one call per change.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null ||
                    ! m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }

            // Unhooks both underlying adapters when the last handler is removed.
            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                // After the removal, a null event field means the last handler is gone; only then
                // are both underlying adapters unhooked.
                if (m_TimeUnitAdapter != null && m_PropertyChanged == null)
                {
                    m_TimeUnitAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
                if (ThisAdapter != null && m_PropertyChanged == null)
                {
                    ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
            }
        }

        public override object PropertyValue
        {
            get
            {
                return CommonHelper.SingletonInstance.GetUpdatedRate(m_TimeUnitAdapter, ThisAdapter, this);
            }

            set
            {
                CommonHelper.SingletonInstance.SetUpdatedRate(m_TimeUnitAdapter, ThisAdapter, value);

                // A set raises the event directly, in addition to any notifications that the
                // underlying adapters forward.
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }
        }

        /// <summary>
        /// Returning itself for IPropertyValidateValue is how the data binding layer reaches
        /// ValidateValue.
        /// </summary>
        public override object GetService(Type serviceType)
        {
            // Get the necessary properties for validation
            if (serviceType == typeof(IPropertyValidateValue))
                return this;

            return base.GetService(serviceType);
        }

        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // The state is reset first so an earlier failure does not linger; ValidateInput may
            // set InvalidValue or throw.
            errorInfo.ErrorState = ErrorState.OK;

            try
            {
                CommonHelper.SingletonInstance.ValidateInput(inputValue, errorInfo, m_TimeUnitAdapter);
            }
            catch (IdbcsException)
            {
                // An IdbcsException from the helper becomes InvalidValue with a generic error
                // message.
                errorInfo.ErrorState = ErrorState.InvalidValue;
                errorInfo.ErrorDescription = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX;
                return false;
            }
            return (ErrorState.InvalidValue != errorInfo.ErrorState);
        }

        protected override void ThisAdapterPropertyChanged(Object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The sender stays the underlying adapter that changed, while the event arguments are
            // always this adapter's own (true, false) pair.
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
        }
    }
}

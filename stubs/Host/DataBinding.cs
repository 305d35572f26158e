// Stand-in for the engineering host: the data binding interfaces that the plug-in calls.
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Automation.Basics.DataBinding
{
    /// <summary>One bindable property.</summary>
    public interface IPropertyAdapter : IServiceProvider
    {
        string PropertyName { get; }
        Type PropertyType { get; }
        object PropertyValue { get; set; }
        TypeConverter TypeConverter { get; }
        /// <summary>A UITypeEditor that edits the value, or null.</summary>
        object TypeEditor { get; }
        bool Enable { get; }
        bool ReadOnly { get; }
        event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }

    /// <summary>The adapters of an object by property name.</summary>
    public interface IPropertyContainer
    {
        IPropertyAdapter this[string name] { get; }
    }

    /// <summary>Business logic that replaces the adapter of an attribute.</summary>
    public interface IPropertyContainerForwarder
    {
        IPropertyAdapter this[string name] { get; }
    }

    /// <summary>Business logic that adds a property the object's attributes lack.</summary>
    public interface IPropertyContainerExtender
    {
        IPropertyAdapter this[string name] { get; }
    }

    public enum PropertyChangedReason
    {
        Unknown,
        DataChanged,
        StateChanged
    }

    /// <summary>Tells the bound controls to refresh.</summary>
    public class PropertyAdapterUpdateEventArgs : EventArgs
    {
        public PropertyAdapterUpdateEventArgs(bool dataChanged)
            : this(dataChanged, false)
        {
        }

        public PropertyAdapterUpdateEventArgs(bool dataChanged, bool stateChanged)
        {
            PropertyChangedReason = dataChanged ? PropertyChangedReason.DataChanged
                : stateChanged ? PropertyChangedReason.StateChanged : PropertyChangedReason.Unknown;
        }

        public PropertyChangedReason PropertyChangedReason { get; set; }
    }

    public enum ErrorState
    {
        OK,
        InvalidValue
    }

    /// <summary>The outcome of a validation.</summary>
    public interface IErrorInfo
    {
        ErrorState ErrorState { get; set; }
        string ErrorDescription { get; set; }
    }

    /// <summary>Served by an adapter (GetService) that validates input before it is written.</summary>
    public interface IPropertyValidateValue
    {
        bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo);
    }
}

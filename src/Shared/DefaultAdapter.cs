/*
 * Maps a property name of the form "Namespace.Interface.Property" to an attribute set type, found
 * by full name among the loaded assemblies, then reads and writes that property by reflection on
 * the core object's attribute set. Type lookups are cached in a static dictionary shared by all
 * adapters. The adapter subscribes to the owner's ObjectChangedEvent only while PropertyChanged
 * has handlers, and re-subscribes whenever the owner or the handler list changes. It raises
 * PropertyChanged when the changed attribute's full name equals PropertyName. WrapperAdapter
 * overrides every member to delegate to an inner adapter and relays that adapter's change events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the plug-in's adapters. Where a subclass does not override the value, it reads and
    /// writes the attribute named by PropertyName ("interface full name.property") on its core
    /// object, and reports that attribute's changes.
    /// </summary>
    public class DefaultAdapter : IPropertyAdapter, IPropertyValidateValue
    {
        /// <summary>
        /// Keyed by the interface full name and shared by every adapter, hence the lock. A name
        /// found in no assembly is cached as null and is not searched again, even if an assembly
        /// that has it loads later.
        /// </summary>
        private static readonly Dictionary<string, Type> s_AttributeSetTypes = new Dictionary<string, Type>();

        private ICoreObject m_Owner;
        /// <summary>
        /// Non-null means someone listens; Listen uses this to decide whether to subscribe to the
        /// owner.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_Changed;

        /// <summary>
        /// The object whose attribute this adapter stands for; the forwarder, extender or data logic
        /// that returns the adapter sets it.
        /// </summary>
        public ICoreObject CoreObject
        {
            get { return m_Owner; }
            set
            {
                // Unhooks from the old owner first; otherwise the old owner keeps calling
                // OwnerChanged and keeps this adapter alive.
                Listen(false);
                m_Owner = value;
                Listen(m_Changed != null);
            }
        }

        public virtual string PropertyName
        {
            // Empty here, so AttributeSetType is null, PropertyValue is null and writes are
            // dropped until a subclass supplies a name.
            get { return string.Empty; }
        }

        public virtual Type PropertyType
        {
            get
            {
                PropertyInfo property = AttributeProperty;
                // Falls back to string when the attribute cannot be resolved, so TypeConverter
                // then gives the string converter.
                return property != null ? property.PropertyType : typeof(string);
            }
        }

        public virtual object PropertyValue
        {
            get
            {
                PropertyInfo property = AttributeProperty;
                // Null when there is no owner, the type is unknown or the property is missing; the
                // setter ignores writes in the same cases.
                return property != null ? property.GetValue(AttributeSet, null) : null;
            }
            set
            {
                PropertyInfo property = AttributeProperty;
                if (property != null)
                {
                    // No conversion happens here; a value of the wrong type makes SetValue throw
                    // ArgumentException.
                    property.SetValue(AttributeSet, value, null);
                }
            }
        }

        public virtual TypeConverter TypeConverter
        {
            // Follows PropertyType, so the converter can change once a core object is bound.
            get { return TypeDescriptor.GetConverter(PropertyType); }
        }

        public virtual object TypeEditor
        {
            get { return null; }
        }

        public virtual bool Enable
        {
            get { return true; }
        }

        public virtual bool ReadOnly
        {
            get { return false; }
        }

        public virtual event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                Listen(false);
                m_Changed += value;
                Listen(m_Changed != null);
            }
            remove
            {
                Listen(false);
                m_Changed -= value;
                Listen(m_Changed != null);
            }
        }

        public virtual object GetService(Type serviceType)
        {
            return null;
        }

        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // The base accepts every value and offers no service, so WrapperAdapter.ValidateValue,
            // which asks GetService for a validator, treats a wrapped DefaultAdapter as always
            // valid.
            return true;
        }

        /// <summary>
        /// Hands the core object to an adapter that has none yet, and returns the adapter.
        /// </summary>
        internal static IPropertyAdapter Bind(IPropertyAdapter adapter, ICoreObject coreObject)
        {
            DefaultAdapter defaultAdapter = adapter as DefaultAdapter;
            // Binds only once; a null coreObject never clears an existing owner.
            if (defaultAdapter != null && defaultAdapter.CoreObject == null && coreObject != null)
            {
                defaultAdapter.CoreObject = coreObject;
            }
            return adapter;
        }

        private object AttributeSet
        {
            get
            {
                Type type = AttributeSetType;
                return (m_Owner != null && type != null) ? m_Owner.GetAttributeSet(type, false) : null;
            }
        }

        private PropertyInfo AttributeProperty
        {
            get
            {
                Type type = AttributeSetType;
                // AttributeSet is fetched here and again by the caller, so every read asks the
                // owner for the set twice.
                if (type == null || AttributeSet == null)
                {
                    return null;
                }
                // Takes the text after the last dot: "A.B.IFoo.Bar" gives property "Bar" on type
                // "A.B.IFoo"; GetProperty returns null if there is no such property.
                return type.GetProperty(PropertyName.Substring(PropertyName.LastIndexOf('.') + 1));
            }
        }

        private Type AttributeSetType
        {
            get
            {
                string name = PropertyName;
                int dot = name == null ? -1 : name.LastIndexOf('.');
                // Rejects a name with no dot ("Bar", dot -1) or a leading one (".Bar", dot 0).
                if (dot <= 0)
                {
                    return null;
                }
                string typeName = name.Substring(0, dot);
                lock (s_AttributeSetTypes)
                {
                    Type type;
                    if (!s_AttributeSetTypes.TryGetValue(typeName, out type))
                    {
                        // The first assembly, in the order GetAssemblies returns, that defines the
                        // name wins.
                        foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                        {
                            type = assembly.GetType(typeName, false);
                            if (type != null)
                            {
                                break;
                            }
                        }
                        s_AttributeSetTypes[typeName] = type;
                    }
                    return type;
                }
            }
        }

        private void Listen(bool on)
        {
            ICoreObjectEvents events = m_Owner as ICoreObjectEvents;
            if (events != null)
            {
                // Always removes first, so repeated calls never subscribe twice; removing a
                // handler that is not attached does nothing.
                events.ObjectChangedEvent -= OwnerChanged;
                if (on)
                {
                    events.ObjectChangedEvent += OwnerChanged;
                }
            }
        }

        private void OwnerChanged(object sender, ObjectChangedEventArgs e)
        {
            EventHandler<PropertyAdapterUpdateEventArgs> changed = m_Changed;
            // Copied to a local so a handler removed meanwhile cannot null it between the check
            // and the call. Only an exact match of the attribute's full name raises the event.
            if (changed != null && e.AttributeFullName == PropertyName)
            {
                changed(this, new PropertyAdapterUpdateEventArgs(true));
            }
        }
    }

    /// <summary>
    /// An adapter that hands everything on to the adapter it wraps.
    /// </summary>
    public class WrapperAdapter : DefaultAdapter
    {
        /// <summary>
        /// A separate list from the base m_Changed, which therefore stays null, so setting
        /// CoreObject on a wrapper never subscribes to an owner.
        /// </summary>
        private EventHandler<PropertyAdapterUpdateEventArgs> m_WrapperChanged;

        public WrapperAdapter(IPropertyAdapter propertyAdap)
        {
            ThisAdapter = propertyAdap;
        }

        /// <summary>
        /// The wrapped adapter.
        /// </summary>
        protected IPropertyAdapter ThisAdapter { get; private set; }

        public override string PropertyName
        {
            get { return ThisAdapter != null ? ThisAdapter.PropertyName : string.Empty; }
        }

        public override Type PropertyType
        {
            get { return ThisAdapter != null ? ThisAdapter.PropertyType : typeof(string); }
        }

        public override object PropertyValue
        {
            get { return ThisAdapter != null ? ThisAdapter.PropertyValue : null; }
            set
            {
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyValue = value;
                }
            }
        }

        public override TypeConverter TypeConverter
        {
            get { return ThisAdapter != null ? ThisAdapter.TypeConverter : base.TypeConverter; }
        }

        public override object TypeEditor
        {
            get { return ThisAdapter != null ? ThisAdapter.TypeEditor : null; }
        }

        public override bool Enable
        {
            // With nothing wrapped, Enable is true and ReadOnly false, the same as the base
            // defaults.
            get { return ThisAdapter == null || ThisAdapter.Enable; }
        }

        public override bool ReadOnly
        {
            get { return ThisAdapter != null && ThisAdapter.ReadOnly; }
        }

        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // Subscribes to the inner adapter only for the first handler and leaves at the
                // last one, so the inner adapter holds at most one subscription from this wrapper.
                if (m_WrapperChanged == null && ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }
                m_WrapperChanged += value;
            }
            remove
            {
                m_WrapperChanged -= value;
                if (m_WrapperChanged == null && ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
            }
        }

        public override object GetService(Type serviceType)
        {
            return ThisAdapter != null ? ThisAdapter.GetService(serviceType) : null;
        }

        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            IPropertyValidateValue validator = ThisAdapter != null ? ThisAdapter.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue : null;
            // Valid when the inner adapter offers no IPropertyValidateValue service.
            return validator == null || validator.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
        }

        /// <summary>
        /// Raises this adapter's PropertyChanged when the wrapped adapter reports a change.
        /// </summary>
        protected virtual void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            EventHandler<PropertyAdapterUpdateEventArgs> changed = m_WrapperChanged;
            if (changed != null)
            {
                // Re-raised with this wrapper as sender and the inner event's arguments unchanged.
                changed(this, e);
            }
        }
    }
}

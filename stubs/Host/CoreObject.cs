// Stand-in for the engineering host: a core object with its attribute store, links, business logic and property container.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>
    /// An object of the host's project: a type name, attribute sets over one attribute store
    /// (one value per "interface full name.property"), a parent, children, named links and the
    /// business logic objects that factories attached to it.
    /// </summary>
    public class CoreObject : ICoreObject, IServiceProvider, IBusinessLogicConnector, ICoreObjectEvents, ICoreAttributes
    {
        /// <summary>The full name of the Name attribute that every core object has.</summary>
        public const string NameAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";

        private readonly ObjectType m_Type;
        private readonly CoreObject m_Parent;
        private readonly List<Type> m_AttributeSets = new List<Type>();
        private readonly Dictionary<string, Type> m_AttributeTypes = new Dictionary<string, Type>();
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        private readonly Dictionary<Type, object> m_Proxies = new Dictionary<Type, object>();
        private readonly Dictionary<string, AttributeAdapter> m_Adapters = new Dictionary<string, AttributeAdapter>();
        private readonly Dictionary<string, ICoreObject> m_Links = new Dictionary<string, ICoreObject>();
        private readonly SortedDictionary<int, IBusinessLogicObject> m_BusinessLogic = new SortedDictionary<int, IBusinessLogicObject>();
        private readonly PropertyContainer m_Container;

        /// <summary>Makes an object of the type, carrying the attribute sets, below the parent (null for a root).</summary>
        public CoreObject(string typeName, CoreObject parent, params Type[] attributeSets)
        {
            m_Type = new ObjectType(typeName);
            m_Parent = parent;
            m_Container = new PropertyContainer(this);
            Children = new List<CoreObject>();
            AddAttribute(NameAttribute, typeof(string));
            foreach (Type set in attributeSets ?? Type.EmptyTypes)
            {
                m_AttributeSets.Add(set);
                List<Type> declaring = new List<Type>(set.GetInterfaces());
                declaring.Add(set);
                foreach (Type type in declaring)
                {
                    foreach (PropertyInfo property in type.GetProperties())
                    {
                        AddAttribute(type.FullName + "." + property.Name, property.PropertyType);
                    }
                }
            }
            if (parent != null)
            {
                parent.Children.Add(this);
            }
        }

        /// <summary>Raised after every attribute write, naming the attribute.</summary>
        public event ObjectChangedEventHandler ObjectChangedEvent;

        /// <summary>The object's name (the attribute ICoreAttributes.Name).</summary>
        public string Name
        {
            get { return (string)GetValue(NameAttribute); }
            set { SetValue(NameAttribute, value); }
        }

        /// <summary>The objects below this one.</summary>
        public IList<CoreObject> Children { get; private set; }

        /// <summary>Links the target under the link name (null removes the link).</summary>
        public void SetLink(string linkName, ICoreObject target)
        {
            if (target == null)
            {
                m_Links.Remove(linkName);
            }
            else
            {
                m_Links[linkName] = target;
            }
        }

        public object GetAttributeSet(Type attributeSetType, bool throwIfMissing)
        {
            if (attributeSetType == typeof(ICoreAttributes))
            {
                return this;
            }
            object proxy;
            if (!m_Proxies.TryGetValue(attributeSetType, out proxy) && HasAttributeSet(attributeSetType))
            {
                proxy = new AttributeSetProxy(attributeSetType, this).GetTransparentProxy();
                m_Proxies[attributeSetType] = proxy;
            }
            if (proxy == null && throwIfMissing)
            {
                throw new InvalidOperationException("The object '" + Name + "' has no attribute set " + attributeSetType + ".");
            }
            return proxy;
        }

        public ICoreObject GetParent() => m_Parent;

        public ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags)
        {
            ICoreObject target;
            return linkName != null && m_Links.TryGetValue(linkName, out target) ? target : null;
        }

        public IObjectType GetObjectType() => m_Type;

        /// <summary>Stores the business logic under the cookie, replacing what was there, and hands it this object when it has none.</summary>
        public void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic)
        {
            if (businessLogic == null)
            {
                m_BusinessLogic.Remove(serviceCookie);
                return;
            }
            m_BusinessLogic[serviceCookie] = businessLogic;
            if (businessLogic.CoreObject == null)
            {
                businessLogic.CoreObject = this;
            }
        }

        /// <summary>Serves the object's property container.</summary>
        public object GetService(Type serviceType) => serviceType == typeof(IPropertyContainer) ? m_Container : null;

        public override string ToString() => Name;

        /// <summary>The value of an attribute by its full name.</summary>
        internal object GetValue(string attributeFullName)
        {
            CheckAttribute(attributeFullName);
            return m_Values[attributeFullName];
        }

        /// <summary>Writes an attribute, converted to its type, then raises ObjectChangedEvent and the attribute adapter's PropertyChanged.</summary>
        internal void SetValue(string attributeFullName, object value)
        {
            Type type = CheckAttribute(attributeFullName);
            m_Values[attributeFullName] = Convert(value, type);
            ObjectChangedEvent?.Invoke(this, new ObjectChangedEventArgs(attributeFullName));
            AttributeAdapter adapter;
            if (m_Adapters.TryGetValue(attributeFullName, out adapter))
            {
                adapter.RaisePropertyChanged();
            }
        }

        private void AddAttribute(string fullName, Type type)
        {
            if (!m_AttributeTypes.ContainsKey(fullName))
            {
                m_AttributeTypes[fullName] = type;
                m_Values[fullName] = DefaultValue(type);
            }
        }

        private bool HasAttributeSet(Type type)
        {
            foreach (Type set in m_AttributeSets)
            {
                if (type.IsAssignableFrom(set))
                {
                    return true;
                }
            }
            return false;
        }

        private Type CheckAttribute(string attributeFullName)
        {
            Type type;
            if (attributeFullName == null || !m_AttributeTypes.TryGetValue(attributeFullName, out type))
            {
                throw new ArgumentException("The object '" + Name + "' has no attribute " + attributeFullName + ".", "attributeFullName");
            }
            return type;
        }

        /// <summary>The adapter of one of the object's own attributes, or null if it has no such attribute.</summary>
        private AttributeAdapter GetAttributeAdapter(string attributeFullName)
        {
            Type type;
            if (attributeFullName == null || !m_AttributeTypes.TryGetValue(attributeFullName, out type))
            {
                return null;
            }
            AttributeAdapter adapter;
            if (!m_Adapters.TryGetValue(attributeFullName, out adapter))
            {
                adapter = new AttributeAdapter(this, attributeFullName, type);
                m_Adapters[attributeFullName] = adapter;
            }
            return adapter;
        }

        private static object DefaultValue(Type type)
        {
            if (type == typeof(string))
            {
                return string.Empty;
            }
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static object Convert(object value, Type type)
        {
            if (value == null)
            {
                return DefaultValue(type);
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(string))
            {
                return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            if (type.IsEnum && !(value is string))
            {
                return Enum.ToObject(type, value);
            }
            TypeConverter converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(value.GetType()))
            {
                return converter.ConvertFrom(null, CultureInfo.InvariantCulture, value);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        /// <summary>The type of a core object.</summary>
        private class ObjectType : IObjectType
        {
            public ObjectType(string name) { Name = name; }
            public string Name { get; private set; }
            public bool IsTypeOf(string typeName) => string.Equals(Name, typeName, StringComparison.Ordinal);
        }

        /// <summary>Implements an attribute-set interface over the object's attribute store.</summary>
        private class AttributeSetProxy : RealProxy
        {
            private readonly CoreObject m_Owner;

            public AttributeSetProxy(Type type, CoreObject owner) : base(type) { m_Owner = owner; }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                MethodBase method = call.MethodBase;
                string key = method.DeclaringType.FullName + "." + method.Name.Substring(Math.Min(4, method.Name.Length));
                try
                {
                    object result = null;
                    if (method.DeclaringType == typeof(object))
                    {
                        result = method.Name == "Equals" ? ReferenceEquals(GetTransparentProxy(), call.Args[0])
                            : method.Name == "GetHashCode" ? RuntimeHelpers.GetHashCode(this) : (object)m_Owner.Name;
                    }
                    else if (method.Name.StartsWith("get_", StringComparison.Ordinal) && call.ArgCount == 0)
                    {
                        result = m_Owner.GetValue(key);
                    }
                    else if (method.Name.StartsWith("set_", StringComparison.Ordinal) && call.ArgCount == 1)
                    {
                        m_Owner.SetValue(key, call.Args[0]);
                    }
                    else
                    {
                        throw new NotSupportedException("An attribute set has properties only: " + method.Name);
                    }
                    return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                }
                catch (Exception ex)
                {
                    return new ReturnMessage(ex, call);
                }
            }
        }

        /// <summary>The adapter of one of the object's own attributes; reports every write of it.</summary>
        private class AttributeAdapter : IPropertyAdapter
        {
            private readonly CoreObject m_Owner;

            public AttributeAdapter(CoreObject owner, string propertyName, Type propertyType)
            {
                m_Owner = owner;
                PropertyName = propertyName;
                PropertyType = propertyType;
                TypeConverter = TypeDescriptor.GetConverter(propertyType);
            }

            public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

            public string PropertyName { get; private set; }
            public Type PropertyType { get; private set; }
            public TypeConverter TypeConverter { get; private set; }
            public object TypeEditor => null;
            public bool Enable => true;
            public bool ReadOnly => false;

            public object PropertyValue
            {
                get => m_Owner.GetValue(PropertyName);
                set => m_Owner.SetValue(PropertyName, value);
            }

            public object GetService(Type serviceType) => null;

            public void RaisePropertyChanged() => PropertyChanged?.Invoke(this, new PropertyAdapterUpdateEventArgs(true));
        }

        /// <summary>
        /// The object's adapters by name: a forwarder's adapter, else an extender's, else the
        /// object's own attribute adapter, else null.
        /// </summary>
        private class PropertyContainer : IPropertyContainer
        {
            private readonly CoreObject m_Owner;

            public PropertyContainer(CoreObject owner)
            {
                m_Owner = owner;
            }

            public IPropertyAdapter this[string name]
            {
                get
                {
                    List<IBusinessLogicObject> logic = new List<IBusinessLogicObject>(m_Owner.m_BusinessLogic.Values);
                    foreach (IBusinessLogicObject businessLogic in logic)
                    {
                        IPropertyContainerForwarder forwarder = businessLogic as IPropertyContainerForwarder;
                        IPropertyAdapter adapter = forwarder != null ? forwarder[name] : null;
                        if (adapter != null)
                        {
                            return adapter;
                        }
                    }
                    foreach (IBusinessLogicObject businessLogic in logic)
                    {
                        IPropertyContainerExtender extender = businessLogic as IPropertyContainerExtender;
                        IPropertyAdapter adapter = extender != null ? extender[name] : null;
                        if (adapter != null)
                        {
                            return adapter;
                        }
                    }
                    return m_Owner.GetAttributeAdapter(name);
                }
            }
        }
    }
}

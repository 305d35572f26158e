// Stand-in for the engineering host: the object frame interfaces that the plug-in calls.
using System;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.ObjectFrame
{
    /// <summary>An object of the host's project.</summary>
    public interface ICoreObject
    {
        /// <summary>The attribute set of that interface type, or null (or an exception when throwIfMissing) if the object lacks it.</summary>
        object GetAttributeSet(Type attributeSetType, bool throwIfMissing);
        ICoreObject GetParent();
        ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags);
        IObjectType GetObjectType();
    }

    /// <summary>The type of a core object.</summary>
    public interface IObjectType
    {
        string Name { get; }
        bool IsTypeOf(string typeName);
    }

    /// <summary>How a link is resolved.</summary>
    [Flags]
    public enum GetLinkedObjectsFlags
    {
        None = 0,
        NarrowTypeResolve = 1,
        ComponentResolve = 2,
        UseCheckedInVersion = 8
    }

    /// <summary>Change notification of a core object.</summary>
    public interface ICoreObjectEvents
    {
        event ObjectChangedEventHandler ObjectChangedEvent;
    }

    /// <summary>The attributes every core object has.</summary>
    public interface ICoreAttributes
    {
        string Name { get; set; }
    }
}

namespace Siemens.Automation.ObjectFrame.Events
{
    public delegate void ObjectChangedEventHandler(object sender, ObjectChangedEventArgs e);

    /// <summary>Names the attribute that changed, as "interface full name.property".</summary>
    public class ObjectChangedEventArgs : EventArgs
    {
        public ObjectChangedEventArgs(string attributeFullName)
        {
            AttributeFullName = attributeFullName;
        }

        public string AttributeFullName { get; private set; }
    }
}

namespace Siemens.Automation.ObjectFrame.BusinessLogic
{
    /// <summary>Business logic that a factory attaches to a core object.</summary>
    public interface IBusinessLogicObject
    {
        ICoreObject CoreObject { get; set; }
    }

    /// <summary>Creates the business logic of a core object; the host calls it for the types it is registered for.</summary>
    public interface IBusinessLogicObjectFactory
    {
        IBusinessLogicObject CreateBusinessLogicObject(ICoreObject coreObject, int serviceCookie);
    }

    /// <summary>A core object that business logic can be attached to.</summary>
    public interface IBusinessLogicConnector
    {
        void SetBusinessLogic(int serviceCookie, IBusinessLogicObject businessLogic);
    }
}

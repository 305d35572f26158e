/*
 * Builds business logic objects that let a property container replace (forward) or add (extend)
 * one attribute's adapter on a core object. ForwarderBase and ExtenderBase each hold one adapter.
 * They return it only for the name that adapter reports. BaseDataLogic wraps either one together
 * with a core object and passes each returned adapter through DefaultAdapter.Bind, so that a
 * DefaultAdapter reads that object's attributes.
 */
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the business logic factories.
    /// </summary>
    public abstract class AbstractDlc
    {
    }

    /// <summary>
    /// Replaces the adapter of the attribute that its adapter names.
    /// </summary>
    public class ForwarderBase : IPropertyContainerForwarder
    {
        private readonly IPropertyAdapter m_Adapter;

        /// <summary>
        /// Leaves m_Adapter null, so the indexer gives null for every name unless a subclass
        /// overrides it.
        /// </summary>
        public ForwarderBase()
        {
        }

        public ForwarderBase(IPropertyAdapter adapter)
        {
            m_Adapter = adapter;
        }

        public virtual IPropertyAdapter this[string name]
        {
            // Exact, case-sensitive match; any other name, including null, gives null.
            get { return (m_Adapter != null && name == m_Adapter.PropertyName) ? m_Adapter : null; }
        }

        IPropertyAdapter IPropertyContainerForwarder.this[string name]
        {
            get
            {
                IBusinessLogicObject businessLogic = this as IBusinessLogicObject;
                // Binds only when this forwarder is itself an IBusinessLogicObject; otherwise Bind
                // gets null and returns the adapter unbound.
                return DefaultAdapter.Bind(this[name], businessLogic != null ? businessLogic.CoreObject : null);
            }
        }
    }

    /// <summary>
    /// Adds the property that its adapter names.
    /// </summary>
    public class ExtenderBase : IPropertyContainerExtender
    {
        private readonly IPropertyAdapter m_Adapter;

        public ExtenderBase(IPropertyAdapter adapter)
        {
            m_Adapter = adapter;
        }

        public virtual IPropertyAdapter this[string name]
        {
            get { return (m_Adapter != null && name == m_Adapter.PropertyName) ? m_Adapter : null; }
        }
    }

    /// <summary>
    /// The business logic object that carries a forwarder or an extender for one core object.
    /// </summary>
    public class BaseDataLogic<T> : IBusinessLogicObject, IPropertyContainerForwarder, IPropertyContainerExtender
        where T : class
    {
        /// <summary>
        /// May be a forwarder, an extender, both or neither; for an interface it lacks, that
        /// indexer gives null.
        /// </summary>
        private readonly T m_Logic;

        public BaseDataLogic(T logic, ICoreObject coreObject)
        {
            m_Logic = logic;
            CoreObject = coreObject;
        }

        /// <summary>
        /// Settable later, but Bind only fills adapters that have no core object yet, so an adapter
        /// already bound keeps its first object.
        /// </summary>
        public ICoreObject CoreObject { get; set; }

        IPropertyAdapter IPropertyContainerForwarder.this[string name]
        {
            get
            {
                IPropertyContainerForwarder forwarder = m_Logic as IPropertyContainerForwarder;
                return forwarder != null ? DefaultAdapter.Bind(forwarder[name], CoreObject) : null;
            }
        }

        IPropertyAdapter IPropertyContainerExtender.this[string name]
        {
            get
            {
                IPropertyContainerExtender extender = m_Logic as IPropertyContainerExtender;
                return extender != null ? DefaultAdapter.Bind(extender[name], CoreObject) : null;
            }
        }
    }
}

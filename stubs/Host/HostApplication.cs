// Stand-in for the engineering host: the host's registries of business logic, command targets and views.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;

namespace Siemens.Automation.CommonServices
{
    /// <summary>
    /// The host at run time: calls the business logic factories for the objects it is given,
    /// sends commands to the command target of an object's type and opens registered views.
    /// </summary>
    public class HostApplication : IWorkingContext, IViewManager
    {
        private readonly List<KeyValuePair<string, IBusinessLogicObjectFactory>> m_Factories = new List<KeyValuePair<string, IBusinessLogicObjectFactory>>();
        private readonly Dictionary<string, ICommandTarget> m_Targets = new Dictionary<string, ICommandTarget>();
        private readonly Dictionary<string, Type> m_Views = new Dictionary<string, Type>();
        private int m_NextCookie = 1;

        /// <summary>The view opened last, or null.</summary>
        public Control CurrentView { get; private set; }

        /// <summary>The window that shows opened views, or null.</summary>
        internal HostWindow Window { get; set; }

        /// <summary>Registers a factory for the objects of the type; AddObject calls it.</summary>
        public void RegisterBusinessLogic(string objectTypeName, IBusinessLogicObjectFactory factory)
        {
            m_Factories.Add(new KeyValuePair<string, IBusinessLogicObjectFactory>(objectTypeName, factory));
        }

        /// <summary>Registers the command target of the objects of the type (replacing an earlier one).</summary>
        public void RegisterCommandTarget(string objectTypeName, ICommandTarget target)
        {
            m_Targets[objectTypeName] = target;
        }

        /// <summary>Registers the view starter type (an IViewStarter) that opens the named view.</summary>
        public void RegisterView(string viewName, Type viewStarterType)
        {
            m_Views[viewName] = viewStarterType;
        }

        /// <summary>Calls the factories registered for the type of the root and of each object below it, in registration order, each with a new cookie.</summary>
        public void AddObject(CoreObject root)
        {
            string typeName = root.GetObjectType().Name;
            foreach (KeyValuePair<string, IBusinessLogicObjectFactory> entry in m_Factories)
            {
                if (entry.Key == typeName)
                {
                    entry.Value.CreateBusinessLogicObject(root, m_NextCookie++);
                }
            }
            foreach (CoreObject child in new List<CoreObject>(root.Children))
            {
                AddObject(child);
            }
        }

        /// <summary>Sends the command to the command target of the object's type; Failed if it has none.</summary>
        public CommandResult Execute(string commandId, ICoreObject coreObject)
        {
            ICommandTarget target;
            if (coreObject == null || !m_Targets.TryGetValue(coreObject.GetObjectType().Name, out target))
            {
                return new CommandResult(CommandReturnCodes.Failed);
            }
            return target.Execute(new Command(commandId, coreObject, this));
        }

        /// <summary>Opens the view registered under viewName for the object, and shows it in the window if one is attached.</summary>
        public Control OpenView(string assemblyName, string viewName, ICoreObject coreObject, string caption)
        {
            Type starterType;
            if (viewName == null || !m_Views.TryGetValue(viewName, out starterType)
                || starterType.Assembly.GetName().Name != assemblyName)
            {
                return null;
            }
            IViewStarter starter = (IViewStarter)Activator.CreateInstance(starterType);
            starter.Initialize(coreObject, this);
            Control view = starter.Control;
            if (view != null)
            {
                CurrentView = view;
                if (Window != null)
                {
                    Window.ShowView(view, caption, coreObject);
                }
            }
            return view;
        }

        /// <summary>Serves the view manager (this host).</summary>
        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IViewManager) || serviceType == typeof(IWorkingContext) ? this : null;
        }
    }

    /// <summary>A command for one core object.</summary>
    public class Command : ICommand
    {
        public Command(string commandId, ICoreObject coreObject, IWorkingContext workingContext)
        {
            CommandID = commandId;
            CoreObject = coreObject;
            WorkingContext = workingContext;
        }

        public string CommandID { get; private set; }
        public ICoreObject CoreObject { get; private set; }
        public IWorkingContext WorkingContext { get; private set; }
    }
}

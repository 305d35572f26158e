using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the view starters: keeps the object and the working context the host hands over,
    /// and serves them to the view.
    /// </summary>
    public abstract class ViewStarterBase : IViewStarter, IServiceProvider
    {
        /// <summary>
        /// The control of the view; the subclass builds it.
        /// </summary>
        public abstract Control Control { get; }

        /// <summary>
        /// The view's control once the subclass has built it.
        /// </summary>
        protected Siemens.Automation.UI.Controls.UserControl ViewUserControl { get; set; }

        /// <summary>
        /// The object the view edits.
        /// </summary>
        protected ICoreObject BaseCoreObject { get; private set; }

        /// <summary>
        /// The host's services.
        /// </summary>
        protected IWorkingContext WorkingContext { get; private set; }

        /// <summary>
        /// Called by the host before it asks for the control.
        /// </summary>
        public void Initialize(ICoreObject coreObject, IWorkingContext workingContext)
        {
            BaseCoreObject = coreObject;
            WorkingContext = workingContext;
        }

        /// <summary>
        /// The edited object for ICoreObject, the working context for IWorkingContext, else the
        /// working context's service, or null.
        /// </summary>
        public virtual object GetService(Type serviceType)
        {
            if (serviceType == typeof(ICoreObject))
            {
                return BaseCoreObject;
            }
            if (serviceType == typeof(IWorkingContext))
            {
                return WorkingContext;
            }
            return (WorkingContext != null && serviceType != null) ? WorkingContext.GetService(serviceType) : null;
        }
    }
}

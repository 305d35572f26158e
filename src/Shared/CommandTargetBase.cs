using System;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// Base of the command targets: opens the plug-in's views through the host's view manager.
    /// </summary>
    public abstract class CommandTargetBase : ICommandTarget
    {
        public abstract CommandResult Execute(ICommand command);

        /// <summary>
        /// Opens a configuration view for the command's object.
        /// </summary>
        /// <param name="command">The command; its object and working context are used.</param>
        /// <param name="result">Set to the opened control, or Failed.</param>
        /// <param name="assemblyName">The assembly that holds the view's starter.</param>
        /// <param name="viewName">The name the view is registered under.</param>
        /// <param name="captionIsObjectName">True: the caption is the object's name; false: the
        /// view name.</param>
        protected void LoadConfigurationView(ICommand command, ref CommandResult result, string assemblyName, string viewName, bool captionIsObjectName)
        {
            string caption = captionIsObjectName ? ObjectName(command, viewName) : viewName;
            LoadView(command, ref result, assemblyName, viewName, caption);
        }

        /// <summary>
        /// Opens a mapping view for the command's object, captioned with the object's name.
        /// </summary>
        protected void LoadConnectionView(ICommand command, ref CommandResult result, string assemblyName, string viewName)
        {
            LoadView(command, ref result, assemblyName, viewName, ObjectName(command, viewName));
        }

        /// <summary>
        /// Opens a settings view for the command's object with the given caption.
        /// </summary>
        protected void LoadSettingsView(ICommand command, ref CommandResult result, string assemblyName, string viewName, string caption)
        {
            LoadView(command, ref result, assemblyName, viewName, caption);
        }

        private static void LoadView(ICommand command, ref CommandResult result, string assemblyName, string viewName, string caption)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            IViewManager viewManager = command.WorkingContext != null ? command.WorkingContext.GetService(typeof(IViewManager)) as IViewManager : null;
            Control view = (viewManager != null && command.CoreObject != null)
                ? viewManager.OpenView(assemblyName, viewName, command.CoreObject, caption)
                : null;
            result = new CommandResult(view != null ? CommandReturnCodes.Ok : CommandReturnCodes.Failed) { ReturnValue = view };
        }

        /// <summary>
        /// The name of the command's object, or the fallback where it has none.
        /// </summary>
        private static string ObjectName(ICommand command, string fallback)
        {
            ICoreObject coreObject = command != null ? command.CoreObject : null;
            if (coreObject == null)
            {
                return fallback;
            }
            ICoreAttributes attributes = coreObject as ICoreAttributes ?? coreObject.GetAttributeSet(typeof(ICoreAttributes), false) as ICoreAttributes;
            string name = attributes != null ? attributes.Name : null;
            return string.IsNullOrEmpty(name) ? fallback : name;
        }
    }
}

// Stand-in for the engineering host: commands, command targets and views.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CommonServices
{
    public static class ApplicationCommands
    {
        public const string EditObject = "Siemens.Automation.CommonServices.ApplicationCommands.EditObject";
    }

    public enum CommandReturnCodes
    {
        Ok,
        Failed
    }

    /// <summary>A command sent to a command target for the objects it names.</summary>
    public interface ICommand
    {
        string CommandID { get; }
        ICoreObject CoreObject { get; }
        IWorkingContext WorkingContext { get; }
    }

    /// <summary>The outcome of a command; ReturnValue holds what it produced, such as the opened view.</summary>
    public class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode)
        {
            ReturnCode = returnCode;
        }

        public CommandReturnCodes ReturnCode { get; set; }
        public object ReturnValue { get; set; }
    }

    /// <summary>Handles the commands of one object type.</summary>
    public interface ICommandTarget
    {
        CommandResult Execute(ICommand command);
    }

    /// <summary>Starts a view for a core object.</summary>
    public interface IViewStarter
    {
        void Initialize(ICoreObject coreObject, IWorkingContext workingContext);
        Control Control { get; }
    }

    /// <summary>The host's editor area (WorkingContext.GetService(typeof(IViewManager))).</summary>
    public interface IViewManager
    {
        /// <summary>Opens the view registered under viewName, whose starter lives in assemblyName, for the object; null if there is none.</summary>
        Control OpenView(string assemblyName, string viewName, ICoreObject coreObject, string caption);
    }
}

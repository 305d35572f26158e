using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets
{
    /// <summary>
    /// Opens the consumer configuration view when an object is edited.
    /// </summary>
    public class ConsumerConfigCommandTarget : CommandTargetBase
    {
        const string ConsumerConfigView = "OPC UA Consumer Configuration View";

        /// <summary>
        /// Executes the commands passed to it. Supports command to load views.
        /// </summary>
        /// <param name="command">Command to be executed.</param>
        /// <returns>
        /// Command result having return value(success of faliure) and error codes.
        /// </returns>
        public override CommandResult Execute(ICommand command)
        {
            if (command == null)
            {
                throw new ArgumentNullException("command");
            }
            // Starts as Ok, so command IDs other than EditObject are ignored and still report
            // success.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string commandId = command.CommandID;
            switch (commandId)
            {
                case ApplicationCommands.EditObject:
                    // The view name constant must match the name the view is registered under.
                    LoadConfigurationView(command, ref result, Resources.OPCUA_ConsumerConfigurationViewAssemblyName, ConsumerConfigView, true);
                    break;
            }
            return result;
        }
    }
}

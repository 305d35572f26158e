using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets
{
    /// <summary>
    /// Opens the consumer connection mapping view when an object is edited.
    /// </summary>
    public class ConsumerConnectionCommandTarget : CommandTargetBase
    {
        private const string ConsumerMappingView = "OPC UA Consumer Connection Mapping View";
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
            // Unhandled command IDs fall through and return the Ok result unchanged.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string commandID = command.CommandID;
            switch (commandID)
            {
                case ApplicationCommands.EditObject:
                    // The view is identified by its assembly name resource and this view name,
                    // which must match its registration.
                    LoadConnectionView(command, ref result, Resources.OPCUA_ConsumerConnectionViewAssemblyName, ConsumerMappingView);
                    break;
            }
            return result;
        }
    }
}

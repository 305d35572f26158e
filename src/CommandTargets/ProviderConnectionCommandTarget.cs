using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets
{
    /// <summary>
    /// Opens the provider mapping view when an object is edited.
    /// </summary>
    public class ProviderConnectionCommandTarget : CommandTargetBase
    {
        const string ProviderMappingView = "OPC UA Provider Mapping View";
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
            // Result stays Ok for commands this target does not handle.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string commandId = command.CommandID;
            switch (commandId)
            {
                case ApplicationCommands.EditObject:
                    // Loads the mapping view by assembly resource name and view name.
                    LoadConnectionView(command, ref result, Resources.OPCUA_ProviderConnectionViewAssemblyName, ProviderMappingView);
                    break;
            }
            return result;
        }
    }
}

using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;


namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets
{
    /// <summary>
    /// Opens the provider configuration view when an object is edited.
    /// </summary>
    public class ProviderConfigCommandTarget : CommandTargetBase
    {
        const string ProviderConfigView = "OPC UA Provider Configuration View";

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
            // Any command other than EditObject leaves the result at Ok.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string commandId = command.CommandID;
            switch (commandId)
            {
                case ApplicationCommands.EditObject:
                    // The name of the view assembly comes from resources, and ProviderConfigView
                    // must match the view's registered name.
                    LoadConfigurationView(command, ref result, Resources.OPCUA_ProviderConfiguratonViewAssemblyName, ProviderConfigView, true);
                    break;
            }
            return result;
        }
    }
}

using System;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.CommandTargets
{
    /// <summary>
    /// Opens the OPC UA settings view when an object is edited.
    /// </summary>
    public class SettingsCommandTarget : CommandTargetBase
    {
        const string SettingsView = "OPC UA Settings View";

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
            // Other command IDs are ignored and reported as Ok.
            CommandResult result = new CommandResult(CommandReturnCodes.Ok);
            string commandId = command.CommandID;

            switch (commandId)
            {
                case ApplicationCommands.EditObject:
                    // Unlike the other targets, the settings view also receives a short resource
                    // name for its texts.
                    LoadSettingsView(command, ref result, Resources.OPCUA_SettingsViewAssemblyName, SettingsView, Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.OPCUA_SettingsShortResX);
                    break;
            }
            return result;
        }
    }
}

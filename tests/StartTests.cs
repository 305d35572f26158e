/*
 * Runs EditObject on the provider, the consumer, the settings object and one connection on each
 * side of an example project. Each call must open the expected view type. Every object first gets
 * its own value, so a view bound to the wrong object shows the wrong text and fails. The assembly
 * attribute below turns off parallel runs for every test in this assembly.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;

// The views share the host's static hooks (message box, dialogs) and one OPC UA server: run one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// The start: EditObject on each object type opens its view, bound to that object.
    /// </summary>
    public class StartTests
    {
        [Fact]
        public void EditObjectOpensTheViewOfEachObjectTypeBoundToThatObject()
        {
            HostApplication host = new HostApplication();
            ExampleProject project = new ExampleProject(host);
            Attributes<IOPCUAServerData>(project.Provider).UserName = "provider user";
            Attributes<IOPCUAServerData>(project.Consumer).UserName = "consumer user";
            Attributes<IUpdateTime>(project.Settings).UpdateTime = "3000";
            Attributes<IColumnName>(project.ProviderConnections[1]).ColumnName = "Provider column";
            Attributes<IColumnName>(project.ConsumerConnections[1]).ColumnName = "Consumer column";

            AssertView<OPCUAProviderConsumerConfiguration>(host, project.Provider, "UserNameTextBox", "provider user");
            AssertView<OPCUAProviderConsumerConfiguration>(host, project.Consumer, "UserNameTextBox", "consumer user");
            AssertView<OpcUAGroupSetting>(host, project.Settings, "UpdateTextBox", "3000");
            AssertView<OpcUAProviderConsumerConnectionMapping>(host, project.ProviderConnections[1], "ColumnNameTextBox", "Provider column");
            AssertView<OpcUAProviderConsumerConnectionMapping>(host, project.ConsumerConnections[1], "ColumnNameTextBox", "Consumer column");
        }

        private static void AssertView<T>(HostApplication host, ICoreObject coreObject, string controlName, string text)
        {
            // The command goes through the same host the project was created with.
            CommandResult result = host.Execute(ApplicationCommands.EditObject, coreObject);
            Assert.Equal(CommandReturnCodes.Ok, result.ReturnCode);
            // IsType accepts only exactly T, not a subclass. The view is cast to Control so that
            // its child controls can be searched.
            Control view = Assert.IsType<T>(result.ReturnValue) as Control;
            // The search covers nested controls, and Single requires exactly one control with that
            // name.
            Assert.Equal(text, view.Controls.Find(controlName, true).Single().Text);
        }
    }
}

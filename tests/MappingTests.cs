using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;
using MessageBox = Siemens.Automation.UI.Controls.MessageBox;
using MessageBoxIcon = Siemens.Automation.UI.Controls.MessageBoxIcon;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// Jobs 4 and 5 and the trigger tag: tags of the stand-in server chosen in the item browser of
    /// the mapping views and of the group settings' trigger "...".
    /// </summary>
    public class MappingTests : IDisposable
    {
        /// <summary>
        /// Tag node ids are this prefix plus the display name, so "Enabled" becomes
        /// "ns=1;s=Device.Enabled".
        /// </summary>
        private const string Device = "ns=1;s=Device.";

        private readonly HostApplication m_Host = new HostApplication();
        private readonly ExampleProject m_Project;
        private readonly List<Control> m_Views = new List<Control>();
        private readonly List<MessageBoxIcon> m_Warnings = new List<MessageBoxIcon>();
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the handlers that were
        /// in force before this test replaced them.
        /// </summary>
        private readonly Func<string, string, string, Siemens.Automation.UI.Controls.MessageBoxButtons, MessageBoxIcon, DialogResult> m_OldShow = MessageBox.ShowHandler;
        private readonly Func<Form, DialogResult> m_OldDialog = TextBoxFacade.ShowDialogHandler;

        public MappingTests()
        {
            m_Project = new ExampleProject(m_Host);
            MessageBox.ShowHandler = (text, details, caption, buttons, icon) => { m_Warnings.Add(icon); return DialogResult.OK; };
        }

        public void Dispose()
        {
            MessageBox.ShowHandler = m_OldShow;
            TextBoxFacade.ShowDialogHandler = m_OldDialog;
            m_Views.ForEach(view => view.Dispose());
        }

        /// <summary>Points the provider or consumer at the stand-in server, then opens the object's view.</summary>
        private Control Open(CoreObject server, string policy, CoreObject coreObject)
        {
            IOPCUAServerData data = Attributes<IOPCUAServerData>(server);
            // The server, policy and mode are set before the view opens, so the view is created
            // with these connection settings.
            data.OPCSelectedServer = OpcUaTests.Server;
            data.SecurityPolicy = policy;
            data.MessageSecurityMode = "None";
            Control view = (Control)m_Host.Execute(ApplicationCommands.EditObject, coreObject).ReturnValue;
            m_Views.Add(view);
            return view;
        }

        private static TreeView Tree(Control root)
        {
            // Searches depth first and returns the root itself if it is a TreeView, else the first
            // tree view found among the descendants, or null if there is none.
            return root as TreeView ?? root.Controls.Cast<Control>().Select(Tree).FirstOrDefault(tree => tree != null);
        }

        /// <summary>Clicks Objects/Device/variable in the item browser under root.</summary>
        private static void Choose(Control root, string variable)
        {
            TreeView tree = Tree(root);
            // The first root node is the Objects folder. Single throws unless it has exactly one
            // child named Device, and likewise for the variable.
            TreeNode device = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(node => node.Text == "Device");
            device.Expand();
            tree.SelectedNode = device.Nodes.Cast<TreeNode>().Single(node => node.Text == variable);
        }

        private static void AssertMapping(CoreObject mapping, string column, string item, string dataType, bool array)
        {
            Assert.Equal(column, Attributes<IColumnName>(mapping).ColumnName);
            Assert.Equal(item, Attributes<IItemID>(mapping).ItemID);
            Assert.Equal(dataType, Attributes<IDataType>(mapping).DataType);
            Assert.Equal(array, Attributes<IArrayType>(mapping).ArrayType);
        }

        [Fact]
        public void ProviderMappingTakesReadableTags_RefusesAWriteOnlyOne_AndIsClearedByANewSecurityPolicy()
        {
            CoreObject mapping = m_Project.ProviderConnections[0];
            // An empty policy with mode None is the state before any policy was chosen.
            Control view = Open(m_Project.Provider, string.Empty, mapping);

            Choose(view, "Enabled");
            // A chosen tag fills the column name from its display name, the node id, the data type
            // and the array flag: Enabled is a Boolean scalar, Levels a Float array.
            AssertMapping(mapping, "Enabled", Device + "Enabled", "Boolean", false);
            Choose(view, "Levels");
            AssertMapping(mapping, "Levels", Device + "Levels", "Float", true);
            Assert.Empty(m_Warnings);

            // Setpoint cannot be read, so the provider mapping refuses it with one warning and
            // keeps Levels unchanged.
            Choose(view, "Setpoint");
            Assert.Equal(MessageBoxIcon.Warning, Assert.Single(m_Warnings));
            AssertMapping(mapping, "Levels", Device + "Levels", "Float", true);

            // No policy was chosen yet (mode None): choosing None names an endpoint of the server, so
            // the view reconnects the browser as well (it does so only for an offered pair).
            TreeNode objects = Tree(view).Nodes[0];
            CommonHelper.SingletonInstance.RetrievePropertyContainer(m_Project.Provider)[
                "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy"].PropertyValue = "None";
            // Changing the policy clears the mapping: empty column, item and data type, and no
            // array.
            AssertMapping(mapping, string.Empty, string.Empty, string.Empty, false);
            // A different node object at the root shows the tree was rebuilt, not just kept.
            Assert.NotSame(objects, Tree(view).Nodes[0]);
            Assert.Contains("Device", Tree(view).Nodes[0].Nodes.Cast<TreeNode>().Select(node => node.Text));
        }

        [Fact]
        public void ConsumerMappingRefusesAReadOnlyTag()
        {
            CoreObject mapping = m_Project.ConsumerConnections[0];
            // The mapping is filled before the view opens, so the test can show that a refused tag
            // leaves it untouched.
            Attributes<IColumnName>(mapping).ColumnName = "Message";
            Attributes<IItemID>(mapping).ItemID = Device + "Message";
            Attributes<IDataType>(mapping).DataType = "String";
            Control view = Open(m_Project.Consumer, "None", mapping);

            // Temperature cannot be written, so the consumer mapping warns and keeps Message.
            Choose(view, "Temperature");
            Assert.Equal(MessageBoxIcon.Warning, Assert.Single(m_Warnings));
            AssertMapping(mapping, "Message", Device + "Message", "String", false);
        }

        [Fact]
        public void TriggerTagBrowserWritesTheChosenTag_AndDoesNotTakeAReadOnlyOne()
        {
            Control view = Open(m_Project.Provider, "None", m_Project.Settings);
            ((System.Windows.Forms.RadioButton)view.Controls.Find("SendValuesAfterRadioButton", true).Single()).Checked = true;
            System.Windows.Forms.TextBox itemBox = (System.Windows.Forms.TextBox)view.Controls.Find("ItemIDTextBox", true).Single();
            TextBoxFacade facade = (TextBoxFacade)ControlFacade.GetFacade(itemBox);
            IOPCUASettingsData settings = Attributes<IOPCUASettingsData>(m_Project.Settings);
            ITriggerItemAndConfirmation trigger = Attributes<ITriggerItemAndConfirmation>(m_Project.Settings);

            // Instead of showing the browser, the handler clicks the tag in the dialog and closes
            // it with OK.
            TextBoxFacade.ShowDialogHandler = dialog => { Choose(dialog, "Message"); return DialogResult.OK; };
            facade.EditValue();
            Assert.Equal(Device + "Message", trigger.TriggerItem);
            Assert.Equal("Message", trigger.TriggerName);
            Assert.Equal("String", settings.TriggerType);
            // The text box shows the tag's name, while the trigger item holds the full node id.
            Assert.Equal("Message", itemBox.Text);

            // A read-only tag is not taken: the modal clears the trigger item and type, and the name.
            TextBoxFacade.ShowDialogHandler = dialog => { Choose(dialog, "Temperature"); return DialogResult.OK; };
            facade.EditValue();
            Assert.Equal(string.Empty, trigger.TriggerItem);
            Assert.Equal(string.Empty, trigger.TriggerName);
            Assert.Equal(string.Empty, settings.TriggerType);
            // Unlike the mapping views, refusing the tag here raises no message box at all.
            Assert.Empty(m_Warnings);
        }
    }
}

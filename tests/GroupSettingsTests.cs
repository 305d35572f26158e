/*
 * Tests the group settings view, which the constructor opens through the host's EditObject command
 * on the example project's settings. xUnit creates a new instance of the class for each test, so
 * every test gets its own project and view. The tests type and choose in the view's controls and
 * read the stored attributes back. They cover the update rate in milliseconds and in the chosen
 * unit, the trigger controls that only SendAfter enables, and the removal of adapter handlers
 * after the view is disposed. They also cover a view over an object with no property container.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// Job 1: the group settings view opened through the settings command target.
    /// </summary>
    public class GroupSettingsTests
    {
        private readonly ExampleProject m_Project;
        private readonly OpcUAGroupSetting m_View;

        public GroupSettingsTests()
        {
            HostApplication host = new HostApplication();
            m_Project = new ExampleProject(host);
            m_View = (OpcUAGroupSetting)host.Execute(ApplicationCommands.EditObject, m_Project.Settings).ReturnValue;
        }

        [Fact]
        public void UpdateRateIsStoredInMillisecondsAndShownInTheChosenUnit()
        {
            IUpdateTime updateTime = Attributes<IUpdateTime>(m_Project.Settings);
            System.Windows.Forms.TextBox rate = Find<System.Windows.Forms.TextBox>(m_View, "UpdateTextBox");
            // The settings start at 1000 ms.
            Assert.Equal("1000", updateTime.UpdateTime);

            Choose(Find<System.Windows.Forms.ComboBox>(m_View, "TimeUnitComboBox"), "secs");
            // Switching to secs shows 1000 ms as "1"; typing "5" then stores 5 × 1000 = 5000.
            Assert.Equal("1", rate.Text);
            Type(rate, "5");
            Assert.Equal("5000", updateTime.UpdateTime);

            // A value that is not a number is refused: the stored 5000 stays, and the text box
            // returns to "5".
            Type(rate, "abc");
            Assert.Equal("5000", updateTime.UpdateTime);
            Assert.Equal("5", rate.Text);
        }

        [Fact]
        public void TriggerIsEnabledAndStoredOnlyForSendValuesAfter()
        {
            IOPCUASettingsData settings = Attributes<IOPCUASettingsData>(m_Project.Settings);
            ITriggerValue trigger = Attributes<ITriggerValue>(m_Project.Settings);
            Control[] triggerControls = { Find<Control>(m_View, "ItemIDTextBox"), Find<Control>(m_View, "DataTypeComboBox"), Find<Control>(m_View, "TriggerValueTextBox"), Find<Control>(m_View, "TriggerConfirmationValueTextBox") };
            // All four trigger controls start disabled, before SendAfter is chosen.
            Assert.All(triggerControls, control => Assert.False(control.Enabled));

            Find<System.Windows.Forms.RadioButton>(m_View, "SendValuesAfterRadioButton").Checked = true;
            Assert.Equal(SendingOptions.SendAfter, settings.DataTransferOptions);
            Assert.All(triggerControls, control => Assert.True(control.Enabled));

            Choose(Find<System.Windows.Forms.ComboBox>(m_View, "DataTypeComboBox"), "Int32");
            Type(Find<System.Windows.Forms.TextBox>(m_View, "TriggerValueTextBox"), "7");
            Assert.Equal("Int32", settings.TriggerType);
            Assert.Equal("7", trigger.TriggerValue);

            // Switching back to SendAlwaysAll disables the controls again; whether the stored
            // trigger values are kept is not checked here.
            Find<System.Windows.Forms.RadioButton>(m_View, "SendAlwaysAllValuesRadioButton").Checked = true;
            Assert.Equal(SendingOptions.SendAlwaysAll, settings.DataTransferOptions);
            Assert.All(triggerControls, control => Assert.False(control.Enabled));
        }

        [Fact]
        public void AHandlerAddedTwiceAndRemovedOnceIsNoLongerCalled()
        {
            // The adapters are taken from the control facades before the view is disposed, so they
            // can still be used afterwards.
            IPropertyAdapter[] adapters = new[] { "TriggerValueTextBox", "DataTypeComboBox", "UpdateTextBox" }
                .Select(name => ControlFacade.GetFacade(Find<Control>(m_View, name)).Adapter).ToArray();
            m_View.Dispose();
            int calls = 0;
            EventHandler<PropertyAdapterUpdateEventArgs> handler = (sender, e) => calls++;
            foreach (IPropertyAdapter adapter in adapters)
            {
                // With a plain multicast event, one of the two added copies would remain after one
                // removal and be called; these adapters must call it zero times.
                adapter.PropertyChanged += handler;
                adapter.PropertyChanged += handler;
                adapter.PropertyChanged -= handler;
            }

            // These changes touch the trigger and update rate settings behind the three adapters'
            // controls.
            Attributes<IOPCUASettingsData>(m_Project.Settings).DataTransferOptions = SendingOptions.SendAfter;
            Attributes<ITimeUnit>(m_Project.Settings).TimeUnit = "secs";
            Assert.Equal(0, calls);
        }

        /// <summary>An object whose host serves no property container.</summary>
        private class ObjectWithoutContainer : ICoreObject, IServiceProvider
        {
            public object GetAttributeSet(Type attributeSetType, bool throwIfMissing) => null;
            public ICoreObject GetParent() => null;
            public ICoreObject GetLinkedObject(string linkName, GetLinkedObjectsFlags flags) => null;
            public IObjectType GetObjectType() => null;
            public object GetService(Type serviceType) => null;
        }

        [Fact]
        public void AnObjectWithoutPropertyContainerKeepsTheDesignerValues()
        {
            // The view is built directly with a null first argument; without a container, the
            // update text box keeps its designer value of 1000.
            using (OpcUAGroupSetting view = new OpcUAGroupSetting(null, new ObjectWithoutContainer()))
            {
                Assert.Equal("1000", Find<System.Windows.Forms.TextBox>(view, "UpdateTextBox").Text);
            }
        }
    }
}

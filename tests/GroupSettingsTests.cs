using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.CommonServices;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views;
using Xunit;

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

        private T Find<T>(string name) where T : Control
        {
            return (T)m_View.Controls.Find(name, true).Single();
        }

        private static void Type(System.Windows.Forms.TextBox textBox, string text)
        {
            textBox.Text = text;
            ((TextBoxFacade)ControlFacade.GetFacade(textBox)).Commit();
        }

        private static void Choose(System.Windows.Forms.ComboBox comboBox, string item)
        {
            ComboBoxFacade facade = (ComboBoxFacade)ControlFacade.GetFacade(comboBox);
            facade.RefreshItems();
            comboBox.SelectedItem = item;
            facade.Commit();
        }

        [Fact]
        public void UpdateRateIsStoredInMillisecondsAndShownInTheChosenUnit()
        {
            IUpdateTime updateTime = (IUpdateTime)m_Project.Settings.GetAttributeSet(typeof(IUpdateTime), false);
            System.Windows.Forms.TextBox rate = Find<System.Windows.Forms.TextBox>("UpdateTextBox");
            Assert.Equal("1000", updateTime.UpdateTime);

            Choose(Find<System.Windows.Forms.ComboBox>("TimeUnitComboBox"), "secs");
            Assert.Equal("1", rate.Text);
            Type(rate, "5");
            Assert.Equal("5000", updateTime.UpdateTime);

            Type(rate, "abc");
            Assert.Equal("5000", updateTime.UpdateTime);
            Assert.Equal("5", rate.Text);
        }

        [Fact]
        public void TriggerIsEnabledAndStoredOnlyForSendValuesAfter()
        {
            IOPCUASettingsData settings = (IOPCUASettingsData)m_Project.Settings.GetAttributeSet(typeof(IOPCUASettingsData), false);
            ITriggerValue trigger = (ITriggerValue)m_Project.Settings.GetAttributeSet(typeof(ITriggerValue), false);
            Control[] triggerControls = { Find<Control>("ItemIDTextBox"), Find<Control>("DataTypeComboBox"), Find<Control>("TriggerValueTextBox"), Find<Control>("TriggerConfirmationValueTextBox") };
            Assert.All(triggerControls, control => Assert.False(control.Enabled));

            Find<System.Windows.Forms.RadioButton>("SendValuesAfterRadioButton").Checked = true;
            Assert.Equal(SendingOptions.SendAfter, settings.DataTransferOptions);
            Assert.All(triggerControls, control => Assert.True(control.Enabled));

            Choose(Find<System.Windows.Forms.ComboBox>("DataTypeComboBox"), "Int32");
            Type(Find<System.Windows.Forms.TextBox>("TriggerValueTextBox"), "7");
            Assert.Equal("Int32", settings.TriggerType);
            Assert.Equal("7", trigger.TriggerValue);

            Find<System.Windows.Forms.RadioButton>("SendAlwaysAllValuesRadioButton").Checked = true;
            Assert.Equal(SendingOptions.SendAlwaysAll, settings.DataTransferOptions);
            Assert.All(triggerControls, control => Assert.False(control.Enabled));
        }
    }
}

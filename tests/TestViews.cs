using System.Linq;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Xunit;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// What the tests do as a user does: find a control of a view, type into a text box, open a
    /// combo box's list and choose from it; and an object's attribute set.
    /// </summary>
    internal static class TestViews
    {
        public static T Find<T>(Control view, string name) where T : Control
        {
            return (T)view.Controls.Find(name, true).Single();
        }

        public static void Type(System.Windows.Forms.TextBox textBox, string text)
        {
            textBox.Text = text;
            ((TextBoxFacade)ControlFacade.GetFacade(textBox)).Commit();
        }

        /// <summary>Opens the list like the user does and returns what it offers.</summary>
        public static string[] Items(System.Windows.Forms.ComboBox comboBox)
        {
            ((ComboBoxFacade)ControlFacade.GetFacade(comboBox)).RefreshItems();
            return comboBox.Items.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        public static void Choose(System.Windows.Forms.ComboBox comboBox, string item)
        {
            Assert.Contains(item, Items(comboBox));
            comboBox.SelectedItem = item;
            ((ComboBoxFacade)ControlFacade.GetFacade(comboBox)).Commit();
        }

        public static T Attributes<T>(ICoreObject coreObject) where T : class
        {
            return (T)coreObject.GetAttributeSet(typeof(T), false);
        }
    }
}

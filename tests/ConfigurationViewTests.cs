using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views;
using Xunit;
using static Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests.TestViews;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Tests
{
    /// <summary>
    /// Jobs 2 and 3: the server configuration view of the provider and the consumer, opened through
    /// their command targets, against the stand-in server on localhost.
    /// </summary>
    public class ConfigurationViewTests
    {
        private const string ServerUrl = "opc.tcp://localhost:4840";

        private readonly ExampleProject m_Project;
        private readonly HostApplication m_Host = new HostApplication();

        public ConfigurationViewTests()
        {
            // The handler is static and is not put back afterwards, so it stays in force for
            // whatever runs later in the same process.
            Siemens.Automation.UI.Controls.MessageBox.ShowHandler = (text, details, caption, buttons, icon) => DialogResult.OK;
            m_Project = new ExampleProject(m_Host);
        }

        private OPCUAProviderConsumerConfiguration Open(CoreObject coreObject)
        {
            // The command's ReturnValue is cast to the view type, so the cast throws if EditObject
            // hands back any other control.
            return (OPCUAProviderConsumerConfiguration)m_Host.Execute(ApplicationCommands.EditObject, coreObject).ReturnValue;
        }

        /// <summary>
        /// Presses "..." beside the server and, in the server browser the dialog shows, selects the
        /// stand-in server; returns the URL it lists for it.
        /// </summary>
        private static string ChooseServer(Control view)
        {
            // The "..." editor button belongs to the facade of the server name text box, not to
            // the text box itself, so the facade is fetched first.
            TextBoxFacade facade = (TextBoxFacade)ControlFacade.GetFacade(Find<System.Windows.Forms.TextBox>(view, "ServerNameTextBox"));
            string chosen = null;
            // This runs instead of showing the browser. Single needs exactly one ListView in the
            // dialog. The first item whose Tag starts with ServerUrl is taken, so the stored URL
            // may carry more text after the port. That Tag, not the item text, is what the test
            // expects to be stored.
            TextBoxFacade.ShowDialogHandler = dialog =>
            {
                ListView servers = Descendants(dialog).OfType<ListView>().Single();
                ListViewItem item = servers.Items.Cast<ListViewItem>().First(i => ((string)i.Tag).StartsWith(ServerUrl));
                chosen = (string)item.Tag;
                item.Selected = true;
                return DialogResult.OK;
            };
            try
            {
                facade.EditorButton.PerformClick();
            }
            finally
            {
                // Clearing the static handler in finally means a later dialog in another test is
                // not answered by this lambda, even when the click throws.
                TextBoxFacade.ShowDialogHandler = null;
            }
            // This stays null when the click opened no dialog, which is why the provider test
            // asserts NotNull before comparing.
            return chosen;
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            // Walks depth first: each child is yielded before its own children, so the dialog's
            // nested ListView is found at any depth.
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        [Fact]
        public void Provider_ServerChosenInTheBrowser_IsStoredAndShown()
        {
            OPCUAProviderConsumerConfiguration view = Open(m_Project.Provider);
            // The header text tells provider and consumer apart, which shows that EditObject
            // opened the view for the right object.
            Assert.Equal("OPC UA provider configuration", Find<Control>(view, "HeaderLabel").Text);

            string url = ChooseServer(view);

            Assert.NotNull(url);
            // A single choice fills both OPCServer and OPCSelectedServer.
            Assert.Equal(url, Attributes<IOPCUAServerData>(m_Project.Provider).OPCServer);
            Assert.Equal(url, Attributes<IOPCUAServerData>(m_Project.Provider).OPCSelectedServer);
            Assert.Equal(url, Find<System.Windows.Forms.TextBox>(view, "ServerNameTextBox").Text);
        }

        [Fact]
        public void Provider_PolicyAndModeListsComeFromTheServersEndpoints_AndTheChoiceIsStored()
        {
            OPCUAProviderConsumerConfiguration view = Open(m_Project.Provider);
            ChooseServer(view);
            System.Windows.Forms.ComboBox policy = Find<System.Windows.Forms.ComboBox>(view, "SecurityPolicyComboBox");
            System.Windows.Forms.ComboBox mode = Find<System.Windows.Forms.ComboBox>(view, "MessageSecurityModeComboBox");

            // The test does not fix the order of the policy list, so it sorts before comparing.
            // The mode list, checked next, is compared in its own order and is rebuilt for each
            // chosen policy: None offers only None, and Basic256Sha256 offers Sign and
            // SignAndEncrypt.
            Assert.Equal(new[] { "Basic256Sha256", "None" }, Items(policy).OrderBy(item => item));
            Choose(policy, "None");
            Assert.Equal(new[] { "None" }, Items(mode));

            Choose(policy, "Basic256Sha256");
            Assert.Equal(new[] { "Sign", "SignAndEncrypt" }, Items(mode));
            Choose(mode, "SignAndEncrypt");

            Assert.Equal("Basic256Sha256", Attributes<IOPCUAServerData>(m_Project.Provider).SecurityPolicy);
            Assert.Equal("SignAndEncrypt", Attributes<IOPCUAServerData>(m_Project.Provider).MessageSecurityMode);
        }

        [Fact]
        public void Provider_LoginWithUserNameAndPassword_IsStoredAndExported()
        {
            OPCUAProviderConsumerConfiguration view = Open(m_Project.Provider);
            string url = ChooseServer(view);
            Choose(Find<System.Windows.Forms.ComboBox>(view, "SecurityPolicyComboBox"), "Basic256Sha256");
            Choose(Find<System.Windows.Forms.ComboBox>(view, "MessageSecurityModeComboBox"), "Sign");
            System.Windows.Forms.TextBox password = Find<System.Windows.Forms.TextBox>(view, "PasswordTextBox");

            // Login is selected before the user name and password are typed.
            Find<System.Windows.Forms.RadioButton>(view, "LoginRadioButton").Checked = true;
            Type(Find<System.Windows.Forms.TextBox>(view, "UserNameTextBox"), "operator");
            Type(password, "secret");

            IOPCUAServerData serverData = Attributes<IOPCUAServerData>(m_Project.Provider);
            Assert.Equal(OpcUaAuthentication.Login, serverData.Authentication);
            Assert.Equal("operator", serverData.UserName);
            Assert.Equal("secret", serverData.Password);
            // Either masking mechanism of the text box is accepted.
            Assert.True(password.UseSystemPasswordChar || password.PasswordChar != '\0');

            XmlNode node = (XmlNode)new OPCUAGetXmls().GetProviderXmlNode(m_Project.Provider);
            // The OPCUADAServer element holds encrypted text, so it is decrypted before the
            // credentials can be found in it.
            string server = CommonHelper.SingletonInstance.DecryptString(node.SelectSingleNode("//OPCUADAServer").InnerText);
            // The decrypted record starts with the chosen URL and ends its first entry with the
            // user name and password, closed by a semicolon. Anything after that is not checked.
            Assert.StartsWith(url + ",2,8,1,operator,secret;", server);
        }

        [Fact]
        public void Consumer_ShowsTheConsumerHeader_AndStoresItsOwnServer()
        {
            OPCUAProviderConsumerConfiguration view = Open(m_Project.Consumer);
            Assert.Equal("OPC UA consumer configuration", Find<Control>(view, "HeaderLabel").Text);

            string url = ChooseServer(view);

            Assert.Equal(url, Attributes<IOPCUAServerData>(m_Project.Consumer).OPCSelectedServer);
            // Choosing a server in the consumer's view leaves the provider's server empty: each
            // object keeps its own server data.
            Assert.True(string.IsNullOrEmpty(Attributes<IOPCUAServerData>(m_Project.Provider).OPCSelectedServer));
        }
    }
}

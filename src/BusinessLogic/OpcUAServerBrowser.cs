using System.Windows.Forms;
using Opc.Ua;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Reports the server chosen in the server browser: its URL and the host it was found on.
    /// </summary>
    public delegate void OpcServerSelectedCallback(string serverUrl, string computerName);

    /// <summary>
    /// Lists the OPC UA servers that discovery on a host finds, with name and URL, and reports the
    /// one the user chooses.
    /// </summary>
    public class OpcUAServerBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region Private member declarations

        /// <summary>
        /// The host to ask; pressing Enter or leaving it after a change runs discovery again.
        /// </summary>
        private readonly TextBox m_HostTextBox;

        /// <summary>
        /// One line per discovery URL: the server name and the URL, which is also the item's Tag.
        /// </summary>
        private readonly ListView m_ServerListView;

        /// <summary>
        /// The line saying that no server was found.
        /// </summary>
        private readonly Siemens.Automation.UI.Controls.Label m_MessageLabel;

        private readonly OpcUaDataAccessClientAPI m_OpcUaDataAccessClientAPI = new OpcUaDataAccessClientAPI();

        /// <summary>
        /// The host the listed servers were found on.
        /// </summary>
        private string m_HostName;

        private OpcServerSelectedCallback m_Callback;

        #endregion

        #region Public Member Declarations

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcUAServerBrowser"/> class listing the servers on the local host.
        /// </summary>
        public OpcUAServerBrowser(ICoreObject coreObject)
        {
            m_ServerListView = new ListView
            {
                Dock = DockStyle.Fill,
                View = View.Details,
                HeaderStyle = ColumnHeaderStyle.None,
                FullRowSelect = true,
                MultiSelect = false,
                HideSelection = false
            };
            m_ServerListView.Columns.Add(string.Empty, 200);
            m_ServerListView.Columns.Add(string.Empty, 300);
            m_ServerListView.ItemSelectionChanged += ServerListView_ItemSelectionChanged;
            Size = new System.Drawing.Size(520, 240);
            m_MessageLabel = new Siemens.Automation.UI.Controls.Label
            {
                Dock = DockStyle.Top,
                Visible = false
            };
            m_HostTextBox = new TextBox { Dock = DockStyle.Top, Text = OPCUAXMLConstants.LocalHost };
            m_HostTextBox.KeyDown += HostTextBox_KeyDown;
            m_HostTextBox.Leave += (sender, e) => FindServers();
            Controls.Add(m_ServerListView);
            Controls.Add(m_MessageLabel);
            Controls.Add(m_HostTextBox);
            FindServers();
        }

        /// <summary>
        /// Registers the method called with the server the user chooses.
        /// </summary>
        public void RegisterCallback(OpcServerSelectedCallback callback)
        {
            m_Callback = callback;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Lists the servers on the host in the text box, unless they are already listed.
        /// </summary>
        private void FindServers()
        {
            string hostName = m_HostTextBox.Text.Trim();
            if (hostName == m_HostName)
            {
                return;
            }
            m_HostName = hostName;
            m_ServerListView.Items.Clear();
            ApplicationDescriptionCollection servers = hostName.Length == 0 ? null : m_OpcUaDataAccessClientAPI.FindServers(hostName);
            if (servers != null)
            {
                foreach (ApplicationDescription server in servers)
                {
                    foreach (string url in server.DiscoveryUrls)
                    {
                        ListViewItem item = m_ServerListView.Items.Add(server.ApplicationName.Text);
                        item.SubItems.Add(url);
                        item.Tag = url;
                    }
                }
            }
            if (m_ServerListView.Items.Count == 0)
            {
                m_MessageLabel.MultiLanguageText = new MultiLanguageString("OPCUA_ServerBrowserNoServerResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
                m_MessageLabel.Visible = true;
            }
            else
            {
                m_MessageLabel.Text = string.Empty;
                m_MessageLabel.Visible = false;
            }
        }

        private void HostTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                FindServers();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reports the chosen server's URL and the host name.
        /// </summary>
        private void ServerListView_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.IsSelected && m_Callback != null)
            {
                m_Callback((string)e.Item.Tag, m_HostName);
            }
        }

        #endregion
    }
}

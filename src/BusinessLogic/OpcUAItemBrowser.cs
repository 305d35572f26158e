using System.Windows.Forms;
using Opc.Ua;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Reports the variable chosen in the item browser: display name, node id, access rights,
    /// data type name (of OpcUaDataAccessClientAPI.IDBDataTypeList(), or empty) and array flag.
    /// </summary>
    public delegate void OpcItemSelectedCallback(string tagName, string itemId, string accessRights, string dataType, bool array);

    /// <summary>
    /// Shows the address space of an OPC UA server from the Objects folder down, expanding nodes on
    /// demand, and reports the variable the user selects.
    /// </summary>
    public class OpcUAItemBrowser : Siemens.Automation.UI.Controls.UserControl
    {
        #region Private member declarations

        /// <summary>
        /// Authentication value that connects with user name and password.
        /// </summary>
        private const string LoginAuthentication = "Login";

        /// <summary>
        /// The server's nodes; each node's Tag is its NodeId, an unbrowsed node holds one empty child.
        /// </summary>
        private readonly TreeView m_TreeView;

        /// <summary>
        /// The line saying why the tree is empty.
        /// </summary>
        private readonly Siemens.Automation.UI.Controls.Label m_MessageLabel;

        private readonly OpcUaDataAccessClientAPI m_OpcUaDataAccessClientAPI = new OpcUaDataAccessClientAPI();

        private OpcItemSelectedCallback m_Callback;

        #endregion

        #region Public Member Declarations

        /// <summary>
        /// Initializes a new instance of the <see cref="OpcUAItemBrowser"/> class connected to the
        /// least secure endpoint of the server (an endpoint URL or the no-server placeholder) without a user.
        /// </summary>
        public OpcUAItemBrowser(string serverName, ICoreObject coreObject, IWorkingContext workingContext)
        {
            m_TreeView = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            m_TreeView.BeforeExpand += TreeView_BeforeExpand;
            m_TreeView.AfterSelect += TreeView_AfterSelect;
            m_MessageLabel = new Siemens.Automation.UI.Controls.Label { Dock = DockStyle.Top, Visible = false };
            Size = new System.Drawing.Size(420, 360);
            Controls.Add(m_TreeView);
            Controls.Add(m_MessageLabel);
            Connect(serverName, null, null, null, null);
        }

        /// <summary>
        /// Registers the method called with the variable the user selects.
        /// </summary>
        public void OpcRegisterCallBack(OpcItemSelectedCallback callback)
        {
            m_Callback = callback;
        }

        /// <summary>
        /// Reconnects with the named security policy and message security mode, as the user for
        /// authentication "Login" and anonymously otherwise, and reloads the tree.
        /// </summary>
        public void UpdateOpcUaItemBrowser(string server, string policy, string mode, string authentication, string userName, string password, ICoreObject coreObject, IWorkingContext workingContext)
        {
            bool login = authentication == LoginAuthentication;
            Connect(server, policy ?? string.Empty, mode, login ? userName : null, login ? password : null);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Connects and shows the Objects folder; a null policy takes the least secure endpoint.
        /// Without a server, or when it cannot be reached, the tree stays empty under a line saying so.
        /// </summary>
        private void Connect(string server, string policy, string mode, string userName, string password)
        {
            m_OpcUaDataAccessClientAPI.Disconnect();
            m_TreeView.Nodes.Clear();
            if (string.IsNullOrEmpty(server) || server == Resources.OPC_NoServerNameResX)
            {
                ShowMessage("OPC_NoServerNameResX");
                return;
            }
            EndpointDescriptionCollection endpoints = m_OpcUaDataAccessClientAPI.GetEndpoints(server);
            EndpointDescription endpoint = policy == null
                ? OpcUaDataAccessClientAPI.GetLeastSecureEndpoint(endpoints)
                : m_OpcUaDataAccessClientAPI.GetMatchingEndpoint(endpoints, OpcUaDataAccessClientAPI.GetSecurityPolicy(policy), OpcUaDataAccessClientAPI.GetSecurityMode(mode));
            if (!m_OpcUaDataAccessClientAPI.Connect(endpoint, userName, password))
            {
                ShowMessage("OPCUA_ServerNotReachableResX");
                return;
            }
            m_MessageLabel.Text = string.Empty;
            m_MessageLabel.Visible = false;
            TreeNode objects = AddNode(m_TreeView.Nodes, "Objects", ObjectIds.ObjectsFolder);
            LoadChildren(objects);
            objects.Expand();
        }

        private void ShowMessage(string key)
        {
            m_MessageLabel.MultiLanguageText = new MultiLanguageString(key, "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            m_MessageLabel.Visible = true;
        }

        /// <summary>
        /// Adds a node not yet browsed: it holds one empty child so that it can be expanded.
        /// </summary>
        private static TreeNode AddNode(TreeNodeCollection nodes, string text, NodeId nodeId)
        {
            TreeNode node = nodes.Add(text);
            node.Tag = nodeId;
            node.Nodes.Add(new TreeNode());
            return node;
        }

        /// <summary>
        /// Browses a node the first time it is expanded.
        /// </summary>
        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            LoadChildren(e.Node);
        }

        /// <summary>
        /// Replaces the empty child of a node not yet browsed by the nodes it references.
        /// </summary>
        private void LoadChildren(TreeNode node)
        {
            if (node.Nodes.Count != 1 || node.Nodes[0].Tag != null)
            {
                return;
            }
            node.Nodes.Clear();
            try
            {
                foreach (ReferenceDescription reference in m_OpcUaDataAccessClientAPI.Browse((NodeId)node.Tag))
                {
                    AddNode(node.Nodes, reference.DisplayName.Text, (NodeId)reference.NodeId);
                }
            }
            catch (ServiceResultException)
            {
                ShowMessage("OPCUA_ServerNotReachableResX");
            }
        }

        /// <summary>
        /// Reports a selected variable through the callback; other nodes report nothing.
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            NodeId nodeId = e.Node == null ? null : e.Node.Tag as NodeId;
            if (nodeId == null || m_Callback == null)
            {
                return;
            }
            VariableNode variable = m_OpcUaDataAccessClientAPI.ReadVariable(nodeId);
            if (variable != null)
            {
                m_Callback(variable.DisplayName.Text, nodeId.ToString(), OpcUaDataAccessClientAPI.GetAccessRights(variable),
                           OpcUaDataAccessClientAPI.GetDataTypeName(variable), OpcUaDataAccessClientAPI.IsArray(variable));
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Closes the session with the server.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                m_OpcUaDataAccessClientAPI.Disconnect();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

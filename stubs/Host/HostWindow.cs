// Stand-in for the engineering host: the host window with the project tree and the editor area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

namespace Siemens.Automation.CommonServices
{
    /// <summary>
    /// The host window: the project tree on the left, the editor area on the right. Opening an
    /// object in the tree (selecting it, double-clicking it or pressing Enter) sends EditObject
    /// to its command target; the view the target opens shows in the editor area.
    /// </summary>
    public class HostWindow : Form
    {
        private readonly HostApplication m_Host;
        private readonly Dictionary<CoreObject, TreeNode> m_Nodes = new Dictionary<CoreObject, TreeNode>();
        private readonly Label m_Caption;
        private readonly Panel m_Editor;
        private ICoreObject m_OpenObject;

        public HostWindow(HostApplication host, IEnumerable<CoreObject> roots)
        {
            m_Host = host;
            Text = "Project";
            Size = new Size(1220, 760);

            ProjectTree = new TreeView { Dock = DockStyle.Fill, HideSelection = false };
            foreach (CoreObject root in roots)
            {
                ProjectTree.Nodes.Add(CreateNode(root));
            }
            ProjectTree.ExpandAll();
            ProjectTree.AfterSelect += (sender, e) => Open(e.Node);
            ProjectTree.NodeMouseDoubleClick += (sender, e) => Open(e.Node);
            ProjectTree.KeyDown += TreeKeyDown;

            m_Editor = new Panel { Dock = DockStyle.Fill };
            m_Caption = new Label { Dock = DockStyle.Top, Height = 28, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(Font.FontFamily, 11f, FontStyle.Bold) };

            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, FixedPanel = FixedPanel.Panel1 };
            split.Panel1.Controls.Add(ProjectTree);
            split.Panel2.Controls.Add(m_Editor);
            split.Panel2.Controls.Add(m_Caption);

            MainMenu = new MenuStrip { Dock = DockStyle.Top };
            MainMenuStrip = MainMenu;
            Controls.Add(split);
            Controls.Add(MainMenu);
            split.SplitterDistance = 250;

            m_Host.Window = this;
        }

        /// <summary>The menu bar; the start program adds its own items to it.</summary>
        public MenuStrip MainMenu { get; private set; }

        /// <summary>The project tree; each node's Tag is its core object.</summary>
        public TreeView ProjectTree { get; private set; }

        /// <summary>Shows the view docked in the editor area under the caption, replacing (and disposing) the previous one.</summary>
        internal void ShowView(Control view, string caption, ICoreObject coreObject)
        {
            m_OpenObject = coreObject;
            List<Control> old = new List<Control>();
            foreach (Control control in m_Editor.Controls)
            {
                old.Add(control);
            }
            m_Editor.Controls.Clear();
            foreach (Control control in old)
            {
                if (control != view)
                {
                    control.Dispose();
                }
            }
            m_Caption.Text = caption;
            view.Dock = DockStyle.Fill;
            m_Editor.Controls.Add(view);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (CoreObject coreObject in m_Nodes.Keys)
                {
                    coreObject.ObjectChangedEvent -= ObjectChanged;
                }
                m_Nodes.Clear();
                if (m_Host.Window == this)
                {
                    m_Host.Window = null;
                }
            }
            base.Dispose(disposing);
        }

        private TreeNode CreateNode(CoreObject coreObject)
        {
            TreeNode node = new TreeNode(coreObject.Name) { Tag = coreObject };
            m_Nodes[coreObject] = node;
            coreObject.ObjectChangedEvent += ObjectChanged;
            foreach (CoreObject child in coreObject.Children)
            {
                node.Nodes.Add(CreateNode(child));
            }
            return node;
        }

        private void ObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            CoreObject coreObject = sender as CoreObject;
            TreeNode node;
            if (e.AttributeFullName == CoreObject.NameAttribute && coreObject != null && m_Nodes.TryGetValue(coreObject, out node))
            {
                node.Text = coreObject.Name;
            }
        }

        private void TreeKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && ProjectTree.SelectedNode != null)
            {
                m_OpenObject = null;
                Open(ProjectTree.SelectedNode);
                e.Handled = true;
            }
        }

        /// <summary>Sends EditObject for the node's object, unless its view is the one shown.</summary>
        private void Open(TreeNode node)
        {
            ICoreObject coreObject = node != null ? node.Tag as ICoreObject : null;
            if (coreObject == null || coreObject == m_OpenObject)
            {
                return;
            }
            try
            {
                m_Host.Execute(ApplicationCommands.EditObject, coreObject);
            }
            catch (Exception ex)
            {
                Siemens.Automation.UI.Controls.MessageBox.Show(ex.Message, ex.ToString(), Text,
                    Siemens.Automation.UI.Controls.MessageBoxButtons.OK, Siemens.Automation.UI.Controls.MessageBoxIcon.Error);
            }
        }
    }
}

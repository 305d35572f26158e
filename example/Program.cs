/*
 * Starts the example: creates the host and the project, shows the host window with the project's
 * roots, and adds a File menu whose Export and Import items write the project to an XML file and
 * read it back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Example
{
    /// <summary>
    /// The start: opens the host window with the example project, and offers Export and Import.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms and the common file dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            HostApplication host = new HostApplication();
            ExampleProject project = new ExampleProject(host);
            using (HostWindow window = new HostWindow(host, project.Roots))
            {
                ToolStripMenuItem file = new ToolStripMenuItem("File");
                file.DropDownItems.Add("Export...", null, (sender, e) => Export(project));
                file.DropDownItems.Add("Import...", null, (sender, e) => Import(project));
                // Inserting at index 0 puts File before the window's existing menu items.
                window.MainMenu.Items.Insert(0, file);
                Application.Run(window);
            }
        }

        private static void Export(ExampleProject project)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "XML files|*.xml", FileName = "opcua.xml" })
            {
                // Cancelling the dialog writes nothing.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    project.Export().Save(dialog.FileName);
                }
            }
        }

        private static void Import(ExampleProject project)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "XML files|*.xml" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Only an IdbcsException, ArgumentNullException or XmlException is caught and
                    // shown; Load throws XmlException for malformed XML, and any other exception
                    // leaves this handler. Objects set before a failure stay set.
                    try
                    {
                        XmlDocument document = new XmlDocument();
                        document.Load(dialog.FileName);
                        project.Import(document);
                    }
                    catch (Exception ex) when (ex is IdbcsException || ex is ArgumentNullException || ex is XmlException)
                    {
                        // The host reports an import that the plug-in refuses and goes on.
                        Siemens.Automation.UI.Controls.MessageBox.Show("The file could not be imported.", ex.Message, "Import",
                            Siemens.Automation.UI.Controls.MessageBoxButtons.OK, Siemens.Automation.UI.Controls.MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}

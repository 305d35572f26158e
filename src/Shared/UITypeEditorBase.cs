using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// Edits a value in a modal dialog that hosts the subclass's control.
    /// </summary>
    public abstract class UITypeEditorBase : UITypeEditor
    {
        private const int ButtonRowHeight = 40;

        /// <summary>
        /// The control that edits the value; null when there is none to show.
        /// </summary>
        protected abstract Control HostedControl(object value);

        /// <summary>
        /// Called once the dialog has closed and the control is off the dialog.
        /// </summary>
        protected abstract void PerformCleanUp();

        /// <summary>
        /// The edited value, read when the dialog closes.
        /// </summary>
        protected abstract object Value { get; }

        /// <summary>
        /// True: the dialog has OK and Cancel, and only OK takes Value. False: the choice made in
        /// the control is the answer, so Value is taken however the dialog closes.
        /// </summary>
        protected virtual bool HasAcknowledgeArea
        {
            get { return true; }
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Shows the dialog, through the provider's IWindowsFormsEditorService where it has one,
        /// and returns the new value, or the old one when the edit was cancelled.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            Control control = HostedControl(value);
            if (control == null)
            {
                return value;
            }

            object result = value;
            Form dialog = CreateDialog(control);
            try
            {
                IWindowsFormsEditorService editorService = provider != null
                    ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService
                    : null;
                DialogResult answer = editorService != null ? editorService.ShowDialog(dialog) : dialog.ShowDialog();
                if (!HasAcknowledgeArea || answer == DialogResult.OK)
                {
                    result = Value;
                }
            }
            finally
            {
                if (control.Parent != null)
                {
                    control.Parent.Controls.Remove(control);
                }
                dialog.Dispose();
                PerformCleanUp();
            }
            return result;
        }

        private Form CreateDialog(Control control)
        {
            Form dialog = new Form();
            dialog.Text = control.Text;
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowInTaskbar = false;
            dialog.MinimizeBox = false;
            dialog.MaximizeBox = false;

            Size size = control.Size;
            control.Dock = DockStyle.Fill;
            dialog.Controls.Add(control);
            if (HasAcknowledgeArea)
            {
                FlowLayoutPanel buttonRow = new FlowLayoutPanel();
                buttonRow.Dock = DockStyle.Bottom;
                buttonRow.Height = ButtonRowHeight;
                buttonRow.FlowDirection = FlowDirection.RightToLeft;
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttonRow.Controls.Add(cancel);
                buttonRow.Controls.Add(ok);
                dialog.Controls.Add(buttonRow);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                size.Height += ButtonRowHeight;
            }
            else
            {
                // Without buttons, Escape closes the dialog as its window's close box does.
                dialog.KeyPreview = true;
                dialog.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Escape) dialog.Close(); };
            }
            control.BringToFront();
            dialog.ClientSize = size;
            return dialog;
        }
    }
}

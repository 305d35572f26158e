// Stand-in for the engineering host: binds controls to property adapters.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Siemens.Automation.Basics.DataBinding;
using WinForms = System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    /// <summary>Binds every control below a root whose Tag names a property to that property's adapter.</summary>
    public class ViewAdapter : IDisposable
    {
        private readonly List<ControlFacade> m_Facades = new List<ControlFacade>();

        /// <summary>
        /// Binds each text box, combo box, check box and radio button below root whose Tag is a
        /// property name to container[name]; a radio button's Tag is "name##value". Controls whose
        /// adapter is null stay unbound.
        /// </summary>
        public void CreateFacades(WinForms.Control root, IPropertyContainer container)
        {
            if (root == null || container == null)
            {
                return;
            }
            List<WinForms.Control> children = new List<WinForms.Control>();
            foreach (WinForms.Control child in root.Controls)
            {
                children.Add(child);
            }
            foreach (WinForms.Control child in children)
            {
                Bind(child, container);
                CreateFacades(child, container);
            }
        }

        /// <summary>Unhooks every facade made by CreateFacades.</summary>
        public void Dispose()
        {
            foreach (ControlFacade facade in m_Facades)
            {
                facade.Dispose();
            }
            m_Facades.Clear();
        }

        private void Bind(WinForms.Control control, IPropertyContainer container)
        {
            string tag = control.Tag as string;
            int separator = tag == null ? -1 : tag.IndexOf("##", StringComparison.Ordinal);
            bool radio = control is WinForms.RadioButton;
            if (string.IsNullOrEmpty(tag) || (radio && separator < 0)
                || !(radio || control is WinForms.TextBox || control is WinForms.ComboBox || control is WinForms.CheckBox))
            {
                return;
            }
            IPropertyAdapter adapter = container[radio ? tag.Substring(0, separator) : tag];
            if (adapter != null)
            {
                ControlFacade facade = radio ? new RadioButtonFacade((WinForms.RadioButton)control, tag.Substring(separator + 2))
                    : control is WinForms.TextBox ? new TextBoxFacade((WinForms.TextBox)control)
                    : control is WinForms.ComboBox ? new ComboBoxFacade((WinForms.ComboBox)control)
                    : (ControlFacade)new CheckBoxFacade((WinForms.CheckBox)control);
                facade.Adapter = adapter;
                m_Facades.Add(facade);
            }
        }
    }

    /// <summary>
    /// Binds one control to an adapter: shows its value, follows Enable and ReadOnly, refreshes on
    /// PropertyChanged and writes what the user commits, validated through IPropertyValidateValue.
    /// </summary>
    public abstract class ControlFacade : IDisposable
    {
        private static readonly ConditionalWeakTable<WinForms.Control, ControlFacade> s_Facades = new ConditionalWeakTable<WinForms.Control, ControlFacade>();

        private readonly WinForms.Control m_Control;
        private IPropertyAdapter m_Adapter;
        private bool m_Updating;

        protected ControlFacade(WinForms.Control control)
        {
            m_Control = control;
            s_Facades.Remove(control);
            s_Facades.Add(control, this);
            control.Disposed += ControlDisposed;
        }

        /// <summary>The adapter the control is bound to; setting it shows its value.</summary>
        public IPropertyAdapter Adapter
        {
            get { return m_Adapter; }
            set
            {
                if (m_Adapter != null)
                {
                    m_Adapter.PropertyChanged -= AdapterPropertyChanged;
                }
                m_Adapter = value;
                if (m_Adapter != null)
                {
                    m_Adapter.PropertyChanged += AdapterPropertyChanged;
                }
                OnAdapterChanged();
                Refresh();
            }
        }

        /// <summary>True while the facade itself puts a value into the control.</summary>
        protected bool Updating => m_Updating;

        /// <summary>The facade last bound to the control, or null.</summary>
        public static ControlFacade GetFacade(WinForms.Control control)
        {
            ControlFacade facade;
            return control != null && s_Facades.TryGetValue(control, out facade) ? facade : null;
        }

        /// <summary>Unhooks the facade from its adapter and control.</summary>
        public virtual void Dispose()
        {
            Adapter = null;
            m_Control.Disposed -= ControlDisposed;
            if (GetFacade(m_Control) == this)
            {
                s_Facades.Remove(m_Control);
            }
        }

        /// <summary>Shows the adapter's state and value in the control.</summary>
        protected void Refresh()
        {
            if (m_Adapter == null || m_Control.IsDisposed)
            {
                return;
            }
            if (m_Control.IsHandleCreated && m_Control.InvokeRequired)
            {
                m_Control.BeginInvoke(new MethodInvoker(Refresh));
                return;
            }
            bool updating = m_Updating;
            m_Updating = true;
            try
            {
                ShowState(m_Adapter.Enable, m_Adapter.ReadOnly);
                ShowValue(m_Adapter.PropertyValue);
            }
            finally
            {
                m_Updating = updating;
            }
        }

        /// <summary>Puts the value into the control.</summary>
        protected abstract void ShowValue(object value);

        /// <summary>Follows the adapter's Enable and ReadOnly.</summary>
        protected virtual void ShowState(bool enable, bool readOnly) => m_Control.Enabled = enable;

        /// <summary>Called when the adapter is replaced, before the value is shown.</summary>
        protected virtual void OnAdapterChanged() { }

        /// <summary>
        /// Validates the input and writes it to the adapter. An invalid input or a failed write
        /// shows its error on the control's registered ErrorProvider; the control then shows the
        /// adapter's value again.
        /// </summary>
        protected bool Write(object input)
        {
            if (m_Adapter == null)
            {
                return false;
            }
            string error = null;
            try
            {
                IPropertyValidateValue validator = m_Adapter.GetService(typeof(IPropertyValidateValue)) as IPropertyValidateValue;
                ErrorInfo errorInfo = new ErrorInfo();
                if (validator != null && !validator.ValidateValue(input, null, CultureInfo.CurrentCulture, errorInfo))
                {
                    error = string.IsNullOrEmpty(errorInfo.ErrorDescription) ? "The value is not valid." : errorInfo.ErrorDescription;
                }
                else
                {
                    m_Adapter.PropertyValue = ConvertInput(input);
                }
            }
            catch (Exception ex)
            {
                while (ex is TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                error = ex.Message;
            }
            ErrorProvider.GetErrorProvider(m_Control)?.SetError(m_Control, error ?? string.Empty);
            Refresh();
            return error == null;
        }

        /// <summary>The value as text, in the current culture.</summary>
        protected static string ToText(object value) => Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;

        /// <summary>Converts a text to the adapter's type through its TypeConverter where the type is not text.</summary>
        private object ConvertInput(object input)
        {
            Type type = m_Adapter.PropertyType;
            TypeConverter converter = m_Adapter.TypeConverter;
            if (input is string && type != null && type != typeof(string) && type != typeof(object)
                && !type.IsInstanceOfType(input) && converter != null && converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertFrom(null, CultureInfo.CurrentCulture, input);
            }
            return input;
        }

        private void AdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e) => Refresh();

        /// <summary>A disposed control no longer listens to its adapter.</summary>
        private void ControlDisposed(object sender, EventArgs e)
        {
            if (m_Adapter != null)
            {
                m_Adapter.PropertyChanged -= AdapterPropertyChanged;
            }
        }

        /// <summary>The outcome of a validation.</summary>
        private class ErrorInfo : IErrorInfo
        {
            public ErrorState ErrorState { get; set; }
            public string ErrorDescription { get; set; }
        }
    }

    /// <summary>Binds a text box to an adapter; writes on Enter, on leaving the box, or Commit. Offers "..." for an adapter's TypeEditor.</summary>
    public class TextBoxFacade : ControlFacade
    {
        /// <summary>When set (by a test), shows the type editor's dialogs in place of Form.ShowDialog.</summary>
        public static Func<Form, DialogResult> ShowDialogHandler;

        private readonly WinForms.TextBox m_TextBox;

        public TextBoxFacade(WinForms.TextBox textBox)
            : base(textBox)
        {
            m_TextBox = textBox;
            m_TextBox.Validating += TextBoxValidating;
            m_TextBox.Leave += TextBoxLeave;
            m_TextBox.KeyDown += TextBoxKeyDown;
            m_TextBox.ParentChanged += TextBoxParentChanged;
        }

        /// <summary>The "..." button beside the text box, present while the adapter has a TypeEditor.</summary>
        public WinForms.Button EditorButton { get; private set; }

        /// <summary>Writes the text the user typed, if it differs from the adapter's value.</summary>
        public void Commit()
        {
            if (Adapter == null || Updating || m_TextBox.ReadOnly || !m_TextBox.Enabled)
            {
                return;
            }
            if (m_TextBox.Text != ToText(Adapter.PropertyValue))
            {
                Write(m_TextBox.Text);
            }
        }

        /// <summary>What "..." does: edits the value with the adapter's TypeEditor and writes the result when it differs.</summary>
        public void EditValue()
        {
            UITypeEditor editor = Adapter != null ? Adapter.TypeEditor as UITypeEditor : null;
            if (editor == null || !Adapter.Enable)
            {
                return;
            }
            object current = Adapter.PropertyValue;
            object result = editor.EditValue(null, new EditorService(m_TextBox), current);
            if (!Equals(result, current))
            {
                Write(result);
            }
        }

        public override void Dispose()
        {
            m_TextBox.Validating -= TextBoxValidating;
            m_TextBox.Leave -= TextBoxLeave;
            m_TextBox.KeyDown -= TextBoxKeyDown;
            m_TextBox.ParentChanged -= TextBoxParentChanged;
            base.Dispose();
            RemoveEditorButton();
        }

        protected override void ShowValue(object value)
        {
            string text = ToText(value);
            if (m_TextBox.Text != text)
            {
                m_TextBox.Text = text;
            }
        }

        protected override void ShowState(bool enable, bool readOnly)
        {
            base.ShowState(enable, readOnly);
            m_TextBox.ReadOnly = readOnly;
            if (EditorButton != null)
            {
                EditorButton.Enabled = enable;
            }
        }

        protected override void OnAdapterChanged()
        {
            if (Adapter != null && Adapter.TypeEditor is UITypeEditor)
            {
                AddEditorButton();
            }
            else
            {
                RemoveEditorButton();
            }
        }

        private void AddEditorButton()
        {
            WinForms.Control parent = m_TextBox.Parent;
            if (EditorButton != null || parent == null)
            {
                return;
            }
            EditorButton = new WinForms.Button
            {
                Text = "...",
                Size = new Size(28, Math.Max(22, m_TextBox.Height)),
                Location = new Point(m_TextBox.Right + 2, m_TextBox.Top),
                Anchor = (m_TextBox.Anchor & AnchorStyles.Right) != 0 ? AnchorStyles.Top | AnchorStyles.Right : AnchorStyles.Top | AnchorStyles.Left,
                TabIndex = m_TextBox.TabIndex,
                UseVisualStyleBackColor = true
            };
            EditorButton.Click += EditorButtonClick;
            parent.Controls.Add(EditorButton);
            EditorButton.BringToFront();
        }

        private void RemoveEditorButton()
        {
            if (EditorButton != null)
            {
                EditorButton.Click -= EditorButtonClick;
                if (EditorButton.Parent != null)
                {
                    EditorButton.Parent.Controls.Remove(EditorButton);
                }
                EditorButton.Dispose();
                EditorButton = null;
            }
        }

        private void EditorButtonClick(object sender, EventArgs e) => EditValue();

        private void TextBoxParentChanged(object sender, EventArgs e)
        {
            RemoveEditorButton();
            OnAdapterChanged();
            Refresh();
        }

        private void TextBoxValidating(object sender, CancelEventArgs e) => Commit();

        private void TextBoxLeave(object sender, EventArgs e) => Commit();

        private void TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !m_TextBox.Multiline)
            {
                Commit();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>The services a type editor asks for: IWindowsFormsEditorService, showing its forms modally.</summary>
        private class EditorService : IServiceProvider, IWindowsFormsEditorService
        {
            private readonly WinForms.Control m_Owner;
            private Form m_DropDown;

            public EditorService(WinForms.Control owner)
            {
                m_Owner = owner;
            }

            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? this : null;

            public DialogResult ShowDialog(Form dialog) => ShowDialogHandler != null ? ShowDialogHandler(dialog) : dialog.ShowDialog(m_Owner.FindForm());

            public void DropDownControl(WinForms.Control control)
            {
                using (m_DropDown = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual })
                {
                    m_DropDown.Location = m_Owner.PointToScreen(new Point(0, m_Owner.Height));
                    m_DropDown.ClientSize = control.Size;
                    control.Dock = DockStyle.Fill;
                    m_DropDown.Controls.Add(control);
                    ShowDialog(m_DropDown);
                    m_DropDown.Controls.Remove(control);
                }
                m_DropDown = null;
            }

            public void CloseDropDown() => m_DropDown?.Close();
        }
    }

    /// <summary>
    /// Binds a combo box to an adapter. Its list is filled from the adapter's TypeConverter
    /// standard values each time it opens; writes the item the user picks, or edited text on leaving.
    /// </summary>
    public class ComboBoxFacade : ControlFacade
    {
        private readonly WinForms.ComboBox m_ComboBox;

        public ComboBoxFacade(WinForms.ComboBox comboBox)
            : base(comboBox)
        {
            m_ComboBox = comboBox;
            m_ComboBox.DropDown += ComboBoxDropDown;
            m_ComboBox.Enter += ComboBoxDropDown;
            m_ComboBox.SelectionChangeCommitted += ComboBoxSelectionChangeCommitted;
            m_ComboBox.Leave += ComboBoxLeave;
            m_ComboBox.Validating += ComboBoxLeave;
        }

        /// <summary>Fills the list from the adapter's standard values and shows the value again (the DropDown and Enter handler: Mono sizes the list before DropDown fills it).</summary>
        public void RefreshItems()
        {
            TypeConverter converter = Adapter != null ? Adapter.TypeConverter : null;
            if (converter == null || !converter.GetStandardValuesSupported(null))
            {
                return;
            }
            System.Collections.ICollection values = converter.GetStandardValues(null);
            m_ComboBox.BeginUpdate();
            try
            {
                m_ComboBox.Items.Clear();
                if (values != null)
                {
                    foreach (object value in values)
                    {
                        if (value != null)
                        {
                            m_ComboBox.Items.Add(value);
                        }
                    }
                }
            }
            finally
            {
                m_ComboBox.EndUpdate();
            }
            Refresh();
        }

        /// <summary>Writes the user's choice (the selected item, or the typed text) if it differs from the adapter's value.</summary>
        public void Commit()
        {
            if (Adapter == null || Updating || !m_ComboBox.Enabled)
            {
                return;
            }
            object input = m_ComboBox.Text;
            if (m_ComboBox.SelectedIndex >= 0 && (m_ComboBox.DropDownStyle == ComboBoxStyle.DropDownList || ToText(m_ComboBox.SelectedItem) == m_ComboBox.Text))
            {
                input = m_ComboBox.SelectedItem;
            }
            if (ToText(input) != ToText(Adapter.PropertyValue))
            {
                Write(input);
            }
        }

        public override void Dispose()
        {
            m_ComboBox.DropDown -= ComboBoxDropDown;
            m_ComboBox.Enter -= ComboBoxDropDown;
            m_ComboBox.SelectionChangeCommitted -= ComboBoxSelectionChangeCommitted;
            m_ComboBox.Leave -= ComboBoxLeave;
            m_ComboBox.Validating -= ComboBoxLeave;
            base.Dispose();
        }

        protected override void ShowValue(object value)
        {
            string text = ToText(value);
            int index = -1;
            for (int i = 0; i < m_ComboBox.Items.Count && index < 0; i++)
            {
                if (ToText(m_ComboBox.Items[i]) == text)
                {
                    index = i;
                }
            }
            if (m_ComboBox.SelectedIndex != index)
            {
                m_ComboBox.SelectedIndex = index;
            }
            if (m_ComboBox.DropDownStyle != ComboBoxStyle.DropDownList && m_ComboBox.Text != text)
            {
                m_ComboBox.Text = text;
            }
        }

        protected override void ShowState(bool enable, bool readOnly)
        {
            base.ShowState(enable && !readOnly, readOnly);
        }

        protected override void OnAdapterChanged() => RefreshItems();

        private void ComboBoxDropDown(object sender, EventArgs e) => RefreshItems();

        private void ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
        {
            if (Adapter != null && !Updating && m_ComboBox.SelectedIndex >= 0
                && ToText(m_ComboBox.SelectedItem) != ToText(Adapter.PropertyValue))
            {
                Write(m_ComboBox.SelectedItem);
            }
        }

        private void ComboBoxLeave(object sender, EventArgs e)
        {
            if (m_ComboBox.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                Commit();
            }
        }
    }

    /// <summary>Binds a check box to a boolean adapter; writes when the user checks or unchecks it.</summary>
    public class CheckBoxFacade : ControlFacade
    {
        private readonly WinForms.CheckBox m_CheckBox;

        public CheckBoxFacade(WinForms.CheckBox checkBox)
            : base(checkBox)
        {
            m_CheckBox = checkBox;
            m_CheckBox.CheckedChanged += CheckBoxCheckedChanged;
        }

        public override void Dispose()
        {
            m_CheckBox.CheckedChanged -= CheckBoxCheckedChanged;
            base.Dispose();
        }

        protected override void ShowValue(object value)
        {
            bool isChecked;
            bool.TryParse(ToText(value), out isChecked);
            if (m_CheckBox.Checked != isChecked)
            {
                m_CheckBox.Checked = isChecked;
            }
        }

        protected override void ShowState(bool enable, bool readOnly)
        {
            base.ShowState(enable, readOnly);
            m_CheckBox.AutoCheck = !readOnly;
        }

        private void CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (Adapter != null && !Updating)
            {
                Write(m_CheckBox.Checked);
            }
        }
    }

    /// <summary>Binds a radio button to one value of an adapter: checked while the value reads so; writes it when the user checks the button.</summary>
    public class RadioButtonFacade : ControlFacade
    {
        private readonly WinForms.RadioButton m_RadioButton;
        private readonly string m_Value;

        public RadioButtonFacade(WinForms.RadioButton radioButton, string value)
            : base(radioButton)
        {
            m_RadioButton = radioButton;
            m_Value = value;
            m_RadioButton.CheckedChanged += RadioButtonCheckedChanged;
        }

        public override void Dispose()
        {
            m_RadioButton.CheckedChanged -= RadioButtonCheckedChanged;
            base.Dispose();
        }

        protected override void ShowValue(object value)
        {
            bool isChecked = string.Equals(ToText(value), m_Value, StringComparison.Ordinal);
            if (m_RadioButton.Checked != isChecked)
            {
                m_RadioButton.Checked = isChecked;
            }
        }

        protected override void ShowState(bool enable, bool readOnly)
        {
            base.ShowState(enable, readOnly);
            m_RadioButton.AutoCheck = !readOnly;
        }

        private void RadioButtonCheckedChanged(object sender, EventArgs e)
        {
            if (Adapter != null && !Updating && m_RadioButton.Checked)
            {
                Write(m_Value);
            }
        }
    }
}

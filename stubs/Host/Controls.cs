// Stand-in for the engineering host: thin Windows Forms controls with the designer properties the views set.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using WinForms = System.Windows.Forms;

namespace Siemens.Automation.UI.Controls
{
    public enum GroupBoxStyles { Standard, BorderStyle, BackColorStyle }
    public enum ComboBoxDropDownListWidth { Auto, Fixed, ComboBoxWidth }
    public enum LabelLine { SingleLine, MultiLine, MultiSpan }
    public enum SchemaType { Widget, Dialog }
    public enum LabelStyle { Main, Sub }
    public enum MessageBoxButtons { OK, OKCancel, YesNo }
    public enum MessageBoxIcon { None, Information, Warning, Error }

    public class UserControl : WinForms.UserControl
    {
    }

    public class Panel : WinForms.Panel
    {
    }

    public class GroupBox : WinForms.GroupBox
    {
        private MultiLanguageString m_Text;
        public GroupBoxStyles GroupBoxStyle { get; set; }
        public MultiLanguageString MultiLanguageText { get => m_Text; set { m_Text = value; if (value != null) Text = value.ToString(); } }
    }

    public class Label : WinForms.Label
    {
        private MultiLanguageString m_Text;
        public LabelLine LabelLines { get; set; }
        public SchemaType SchemaType { get; set; }
        public LabelStyle Style { get; set; }
        public MultiLanguageString MultiLanguageText { get => m_Text; set { m_Text = value; if (value != null) Text = value.ToString(); } }
    }

    public class TextBox : WinForms.TextBox, ISupportInitialize
    {
        public bool ShouldValidateValue { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ComboBox : WinForms.ComboBox
    {
        private MultiLanguageString m_Text;
        public ComboBoxDropDownListWidth ComoBoxDropDownListWidth { get; set; }
        public bool DisplayContextMenu { get; set; }
        public ImageList ImageList { get; set; }
        /// <summary>The host's combo box draws its rows itself; Mono draws no text in rows this low, so it is kept here only.</summary>
        public new int ItemHeight { get; set; }
        /// <summary>
        /// Because of new, this bool property hides the MouseHover event that WinForms.Control
        /// declares, so code that sees the control as this type reads and writes a stored flag
        /// here; only code holding it as a WinForms control reaches the event that Windows Forms
        /// raises.
        /// </summary>
        public new bool MouseHover { get; set; }
        public string PromptText { get; set; }
        public List<int> SeparatorsList { get; set; }
        public bool ShowPromptText { get; set; }
        public bool ShowUnitText { get; set; }
        public string UnitText { get; set; }
        public MultiLanguageString MultiLanguageText { get => m_Text; set { m_Text = value; if (value != null) Text = value.ToString(); } }
    }

    public class RadioButton : WinForms.RadioButton
    {
        private MultiLanguageString m_Text;
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }
        public bool ReadOnly { get; set; }
        public MultiLanguageString MultiLanguageText { get => m_Text; set { m_Text = value; if (value != null) Text = value.ToString(); } }
    }

    public class CheckBox : WinForms.CheckBox
    {
        private MultiLanguageString m_Text;
        public Rectangle AreaRectangle { get; set; }
        public LabelLine LabelLines { get; set; }
        public bool ReadOnly { get; set; }
        public MultiLanguageString MultiLanguageText { get => m_Text; set { m_Text = value; if (value != null) Text = value.ToString(); } }
    }

    /// <summary>An error provider that a bound control registers, so its facade shows validation errors on it.</summary>
    public class ErrorProvider : WinForms.ErrorProvider
    {
        private static readonly Dictionary<WinForms.Control, ErrorProvider> s_Registered = new Dictionary<WinForms.Control, ErrorProvider>();

        public static void RegisterErrorProvider(WinForms.Control control, ErrorProvider errorProvider)
        {
            s_Registered[control] = errorProvider;
        }

        public static ErrorProvider GetErrorProvider(WinForms.Control control)
        {
            ErrorProvider errorProvider;
            return s_Registered.TryGetValue(control, out errorProvider) ? errorProvider : null;
        }
    }
}

namespace Siemens.Automation.UI.Controls
{
    using System;
    using WinForms = System.Windows.Forms;

    /// <summary>The host's message box: a real dialog unless ShowHandler (set by a test) answers in its place.</summary>
    public static class MessageBox
    {
        public static Func<string, string, string, MessageBoxButtons, MessageBoxIcon, WinForms.DialogResult> ShowHandler;

        public static WinForms.DialogResult Show(string text, string details, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (ShowHandler != null)
            {
                return ShowHandler(text, details, caption, buttons, icon);
            }
            string message = string.IsNullOrEmpty(details) ? text : text + Environment.NewLine + Environment.NewLine + details;
            // The stand-in's buttons and icons bear the names of their Windows Forms counterparts.
            return WinForms.MessageBox.Show(message, caption,
                (WinForms.MessageBoxButtons)Enum.Parse(typeof(WinForms.MessageBoxButtons), buttons.ToString()),
                (WinForms.MessageBoxIcon)Enum.Parse(typeof(WinForms.MessageBoxIcon), icon.ToString()));
        }
    }
}

using System.Drawing;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    partial class OPCUAProviderConsumerConfiguration
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.HeaderLabel = new Label();
            this.ServerGroupBox = new GroupBox();
            this.ServerNameLabel = new Label();
            this.SecurityPolicyLabel = new Label();
            this.MessageSecurityModeLabel = new Label();
            this.AuthenticationLabel = new Label();
            this.UserNameLabel = new Label();
            this.PasswordLabel = new Label();
            this.ServerNameTextBox = new TextBox();
            this.SecurityPolicyComboBox = new ComboBox();
            this.MessageSecurityModeComboBox = new ComboBox();
            this.AnonymousRadioButton = new RadioButton();
            this.LoginRadioButton = new RadioButton();
            this.UserNameTextBox = new TextBox();
            this.PasswordTextBox = new TextBox();
            this.ServerGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // HeaderLabel
            // 
            this.HeaderLabel.Font = new Font(SystemFonts.DefaultFont.FontFamily, 14F, FontStyle.Bold, GraphicsUnit.Pixel);
            this.HeaderLabel.Location = new Point(12, 12);
            this.HeaderLabel.Name = "HeaderLabel";
            this.HeaderLabel.Size = new Size(553, 18);
            this.HeaderLabel.TabIndex = 0;
            this.HeaderLabel.Text = "OPCUA_ProviderConfigurationResX";
            // 
            // ServerGroupBox
            // 
            this.ServerGroupBox.BackColor = Color.FromArgb(204, 204, 204);
            this.ServerGroupBox.Controls.Add(this.ServerNameLabel);
            this.ServerGroupBox.Controls.Add(this.SecurityPolicyLabel);
            this.ServerGroupBox.Controls.Add(this.MessageSecurityModeLabel);
            this.ServerGroupBox.Controls.Add(this.AuthenticationLabel);
            this.ServerGroupBox.Controls.Add(this.UserNameLabel);
            this.ServerGroupBox.Controls.Add(this.PasswordLabel);
            this.ServerGroupBox.Controls.Add(this.ServerNameTextBox);
            this.ServerGroupBox.Controls.Add(this.SecurityPolicyComboBox);
            this.ServerGroupBox.Controls.Add(this.MessageSecurityModeComboBox);
            this.ServerGroupBox.Controls.Add(this.AnonymousRadioButton);
            this.ServerGroupBox.Controls.Add(this.LoginRadioButton);
            this.ServerGroupBox.Controls.Add(this.UserNameTextBox);
            this.ServerGroupBox.Controls.Add(this.PasswordTextBox);
            this.ServerGroupBox.GroupBoxStyle = GroupBoxStyles.BackColorStyle;
            this.ServerGroupBox.Location = new Point(12, 36);
            this.ServerGroupBox.Name = "ServerGroupBox";
            this.ServerGroupBox.Size = new Size(624, 200);
            this.ServerGroupBox.TabIndex = 1;
            this.ServerGroupBox.TabStop = false;
            // 
            // ServerNameLabel
            // 
            this.ServerNameLabel.Location = new Point(12, 24);
            this.ServerNameLabel.Name = "ServerNameLabel";
            this.ServerNameLabel.Size = new Size(257, 18);
            this.ServerNameLabel.Text = "Server:";
            this.ServerNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // SecurityPolicyLabel
            // 
            this.SecurityPolicyLabel.Location = new Point(12, 48);
            this.SecurityPolicyLabel.Name = "SecurityPolicyLabel";
            this.SecurityPolicyLabel.Size = new Size(257, 18);
            this.SecurityPolicyLabel.Text = "Security policy:";
            this.SecurityPolicyLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // MessageSecurityModeLabel
            // 
            this.MessageSecurityModeLabel.Location = new Point(12, 72);
            this.MessageSecurityModeLabel.Name = "MessageSecurityModeLabel";
            this.MessageSecurityModeLabel.Size = new Size(257, 18);
            this.MessageSecurityModeLabel.Text = "Message security mode:";
            this.MessageSecurityModeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // AuthenticationLabel
            // 
            this.AuthenticationLabel.Location = new Point(12, 96);
            this.AuthenticationLabel.Name = "AuthenticationLabel";
            this.AuthenticationLabel.Size = new Size(257, 18);
            this.AuthenticationLabel.Text = "Authentication";
            this.AuthenticationLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.Location = new Point(12, 144);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new Size(257, 18);
            this.UserNameLabel.Text = "User name:";
            this.UserNameLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // PasswordLabel
            // 
            this.PasswordLabel.Location = new Point(12, 168);
            this.PasswordLabel.Name = "PasswordLabel";
            this.PasswordLabel.Size = new Size(257, 18);
            this.PasswordLabel.Text = "Password:";
            this.PasswordLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ServerNameTextBox
            // 
            this.ServerNameTextBox.Location = new Point(273, 24);
            this.ServerNameTextBox.Name = "ServerNameTextBox";
            this.ServerNameTextBox.Size = new Size(267, 18);
            this.ServerNameTextBox.TabIndex = 0;
            // 
            // SecurityPolicyComboBox
            // 
            this.SecurityPolicyComboBox.Location = new Point(273, 48);
            this.SecurityPolicyComboBox.Name = "SecurityPolicyComboBox";
            this.SecurityPolicyComboBox.Size = new Size(267, 18);
            this.SecurityPolicyComboBox.TabIndex = 1;
            // 
            // MessageSecurityModeComboBox
            // 
            this.MessageSecurityModeComboBox.Location = new Point(273, 72);
            this.MessageSecurityModeComboBox.Name = "MessageSecurityModeComboBox";
            this.MessageSecurityModeComboBox.Size = new Size(267, 18);
            this.MessageSecurityModeComboBox.TabIndex = 2;
            // 
            // AnonymousRadioButton
            // 
            this.AnonymousRadioButton.Checked = true;
            this.AnonymousRadioButton.Location = new Point(273, 96);
            this.AnonymousRadioButton.Name = "AnonymousRadioButton";
            this.AnonymousRadioButton.Size = new Size(267, 21);
            this.AnonymousRadioButton.TabIndex = 3;
            this.AnonymousRadioButton.Text = "Anonymous";
            // 
            // LoginRadioButton
            // 
            this.LoginRadioButton.Location = new Point(273, 120);
            this.LoginRadioButton.Name = "LoginRadioButton";
            this.LoginRadioButton.Size = new Size(267, 21);
            this.LoginRadioButton.TabIndex = 4;
            this.LoginRadioButton.Text = "Login";
            // 
            // UserNameTextBox
            // 
            this.UserNameTextBox.Location = new Point(273, 144);
            this.UserNameTextBox.Name = "UserNameTextBox";
            this.UserNameTextBox.Size = new Size(267, 18);
            this.UserNameTextBox.TabIndex = 5;
            // 
            // PasswordTextBox
            // 
            this.PasswordTextBox.Location = new Point(273, 168);
            this.PasswordTextBox.Name = "PasswordTextBox";
            this.PasswordTextBox.PasswordChar = '*';
            this.PasswordTextBox.Size = new Size(267, 18);
            this.PasswordTextBox.TabIndex = 6;
            // 
            // OPCUAProviderConsumerConfiguration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = Color.FromArgb(234, 234, 234);
            this.Controls.Add(this.HeaderLabel);
            this.Controls.Add(this.ServerGroupBox);
            this.Name = "OPCUAProviderConsumerConfiguration";
            this.Size = new Size(648, 250);
            this.ServerGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label HeaderLabel;
        private GroupBox ServerGroupBox;
        private Label ServerNameLabel;
        private Label SecurityPolicyLabel;
        private Label MessageSecurityModeLabel;
        private Label AuthenticationLabel;
        private Label UserNameLabel;
        private Label PasswordLabel;
        private TextBox ServerNameTextBox;
        private ComboBox SecurityPolicyComboBox;
        private ComboBox MessageSecurityModeComboBox;
        private RadioButton AnonymousRadioButton;
        private RadioButton LoginRadioButton;
        private TextBox UserNameTextBox;
        private TextBox PasswordTextBox;
    }
}

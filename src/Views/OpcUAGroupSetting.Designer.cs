namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    partial class OpcUAGroupSetting
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcUAGroupSetting));
            this.GroupConfigurationGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.UpdateTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TimeUnitComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.UpdateRateLabel = new Siemens.Automation.UI.Controls.Label();
            this.SendValuesAfterRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.SendAlwaysAllValuesRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.SendOnlyChangedValuesRadioButton = new Siemens.Automation.UI.Controls.RadioButton();
            this.TriggerGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.ItemIDTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerConfirmationValueTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerConfirmationValueLabel = new Siemens.Automation.UI.Controls.Label();
            this.TriggerValueTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.TriggerValueLabel = new Siemens.Automation.UI.Controls.Label();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OpcUATransferSettingHeaderLabel = new Siemens.Automation.UI.Controls.Label();
            this.GroupConfigurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTextBox)).BeginInit();
            this.TriggerGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemIDTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConfirmationValueTextBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerValueTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // GroupConfigurationGroupBox
            // 
            this.GroupConfigurationGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.GroupConfigurationGroupBox.Controls.Add(this.UpdateTextBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.TimeUnitComboBox);
            this.GroupConfigurationGroupBox.Controls.Add(this.UpdateRateLabel);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendValuesAfterRadioButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendAlwaysAllValuesRadioButton);
            this.GroupConfigurationGroupBox.Controls.Add(this.SendOnlyChangedValuesRadioButton);
            this.GroupConfigurationGroupBox.GroupBoxStyle = ((Siemens.Automation.UI.Controls.GroupBoxStyles)(2));
            this.GroupConfigurationGroupBox.Location = new System.Drawing.Point(12, 36);
            this.GroupConfigurationGroupBox.Name = "GroupConfigurationGroupBox";
            this.GroupConfigurationGroupBox.Size = new System.Drawing.Size(624, 151);
            this.GroupConfigurationGroupBox.TabIndex = 3;
            this.GroupConfigurationGroupBox.TabStop = false;
            this.GroupConfigurationGroupBox.Text = "Provider settings";
            // 
            // UpdateTextBox
            // 
            this.UpdateTextBox.Location = new System.Drawing.Point(273, 42);
            this.UpdateTextBox.MaxLength = 8;
            this.UpdateTextBox.Name = "UpdateTextBox";
            this.UpdateTextBox.ShouldValidateValue = true;
            this.UpdateTextBox.Size = new System.Drawing.Size(267, 18);
            this.UpdateTextBox.TabIndex = 25;
            this.UpdateTextBox.Text = "1000";
            // 
            // TimeUnitComboBox
            // 
            this.TimeUnitComboBox.ComoBoxDropDownListWidth = ((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)(2));
            this.TimeUnitComboBox.DisplayContextMenu = true;
            this.TimeUnitComboBox.FormattingEnabled = true;
            this.TimeUnitComboBox.ImageList = null;
            this.TimeUnitComboBox.ItemHeight = 12;
            this.TimeUnitComboBox.Items.AddRange(new object[] {
            "ms",
            "secs",
            "mins"});
            this.TimeUnitComboBox.Location = new System.Drawing.Point(546, 42);
            this.TimeUnitComboBox.MaxDropDownItems = 12;
            this.TimeUnitComboBox.MaxLength = 128;
            this.TimeUnitComboBox.MouseHover = false;
            this.TimeUnitComboBox.MultiLanguageText = null;
            this.TimeUnitComboBox.Name = "TimeUnitComboBox";
            this.TimeUnitComboBox.PromptText = null;
            this.TimeUnitComboBox.SeparatorsList = ((System.Collections.Generic.List<int>)(resources.GetObject("TimeUnitComboBox.SeparatorsList")));
            this.TimeUnitComboBox.ShowPromptText = false;
            this.TimeUnitComboBox.ShowUnitText = false;
            this.TimeUnitComboBox.Size = new System.Drawing.Size(66, 18);
            this.TimeUnitComboBox.TabIndex = 24;
            this.TimeUnitComboBox.Text = "ms";
            this.TimeUnitComboBox.UnitText = null;
            // 
            // UpdateRateLabel
            // 
            this.UpdateRateLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.UpdateRateLabel.Location = new System.Drawing.Point(12, 42);
            this.UpdateRateLabel.Name = "UpdateRateLabel";
            this.UpdateRateLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.UpdateRateLabel.Size = new System.Drawing.Size(257, 18);
            this.UpdateRateLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.UpdateRateLabel.TabIndex = 23;
            this.UpdateRateLabel.Text = "Update rate:";
            this.UpdateRateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SendValuesAfterRadioButton
            // 
            this.SendValuesAfterRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 357, 21);
            this.SendValuesAfterRadioButton.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.SendValuesAfterRadioButton.Location = new System.Drawing.Point(273, 120);
            this.SendValuesAfterRadioButton.MinimumSize = new System.Drawing.Size(120, 18);
            this.SendValuesAfterRadioButton.Name = "SendValuesAfterRadioButton";
            this.SendValuesAfterRadioButton.ReadOnly = false;
            this.SendValuesAfterRadioButton.Size = new System.Drawing.Size(339, 21);
            this.SendValuesAfterRadioButton.TabIndex = 2;
            this.SendValuesAfterRadioButton.Text = "Send values after";
            this.SendValuesAfterRadioButton.UseVisualStyleBackColor = true;
            // 
            // SendAlwaysAllValuesRadioButton
            // 
            this.SendAlwaysAllValuesRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 357, 21);
            this.SendAlwaysAllValuesRadioButton.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.SendAlwaysAllValuesRadioButton.Location = new System.Drawing.Point(273, 93);
            this.SendAlwaysAllValuesRadioButton.MinimumSize = new System.Drawing.Size(148, 18);
            this.SendAlwaysAllValuesRadioButton.Name = "SendAlwaysAllValuesRadioButton";
            this.SendAlwaysAllValuesRadioButton.ReadOnly = false;
            this.SendAlwaysAllValuesRadioButton.Size = new System.Drawing.Size(339, 21);
            this.SendAlwaysAllValuesRadioButton.TabIndex = 1;
            this.SendAlwaysAllValuesRadioButton.Text = "Send always all values";
            this.SendAlwaysAllValuesRadioButton.UseVisualStyleBackColor = true;
            // 
            // SendOnlyChangedValuesRadioButton
            // 
            this.SendOnlyChangedValuesRadioButton.AreaRectangle = new System.Drawing.Rectangle(0, 0, 364, 21);
            this.SendOnlyChangedValuesRadioButton.Checked = true;
            this.SendOnlyChangedValuesRadioButton.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.SendOnlyChangedValuesRadioButton.Location = new System.Drawing.Point(273, 66);
            this.SendOnlyChangedValuesRadioButton.MinimumSize = new System.Drawing.Size(168, 18);
            this.SendOnlyChangedValuesRadioButton.Name = "SendOnlyChangedValuesRadioButton";
            this.SendOnlyChangedValuesRadioButton.ReadOnly = false;
            this.SendOnlyChangedValuesRadioButton.Size = new System.Drawing.Size(346, 21);
            this.SendOnlyChangedValuesRadioButton.TabIndex = 0;
            this.SendOnlyChangedValuesRadioButton.TabStop = true;
            this.SendOnlyChangedValuesRadioButton.Text = "Send only changed values";
            this.SendOnlyChangedValuesRadioButton.UseVisualStyleBackColor = true;
            // 
            // TriggerGroupBox
            // 
            this.TriggerGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.TriggerGroupBox.Controls.Add(this.DataTypeComboBox);
            this.TriggerGroupBox.Controls.Add(this.ItemIDTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerConfirmationValueTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerConfirmationValueLabel);
            this.TriggerGroupBox.Controls.Add(this.TriggerValueTextBox);
            this.TriggerGroupBox.Controls.Add(this.TriggerValueLabel);
            this.TriggerGroupBox.Controls.Add(this.DataTypeLabel);
            this.TriggerGroupBox.Controls.Add(this.ItemIDLabel);
            this.TriggerGroupBox.ForeColor = System.Drawing.Color.Black;
            this.TriggerGroupBox.GroupBoxStyle = ((Siemens.Automation.UI.Controls.GroupBoxStyles)(2));
            this.TriggerGroupBox.Location = new System.Drawing.Point(12, 204);
            this.TriggerGroupBox.Name = "TriggerGroupBox";
            this.TriggerGroupBox.Size = new System.Drawing.Size(624, 144);
            this.TriggerGroupBox.TabIndex = 21;
            this.TriggerGroupBox.TabStop = false;
            this.TriggerGroupBox.Text = "Trigger settings";
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = ((Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth)(2));
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(273, 66);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = null;
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(267, 18);
            this.DataTypeComboBox.TabIndex = 37;
            this.DataTypeComboBox.UnitText = null;
            // 
            // ItemIDTextBox
            // 
            this.ItemIDTextBox.Location = new System.Drawing.Point(273, 42);
            this.ItemIDTextBox.MaxLength = 128;
            this.ItemIDTextBox.Name = "ItemIDTextBox";
            this.ItemIDTextBox.ShouldValidateValue = true;
            this.ItemIDTextBox.Size = new System.Drawing.Size(267, 18);
            this.ItemIDTextBox.TabIndex = 36;
            this.ItemIDTextBox.Text = "";
            // 
            // TriggerConfirmationValueTextBox
            // 
            this.TriggerConfirmationValueTextBox.Location = new System.Drawing.Point(273, 114);
            this.TriggerConfirmationValueTextBox.MaxLength = 128;
            this.TriggerConfirmationValueTextBox.Name = "TriggerConfirmationValueTextBox";
            this.TriggerConfirmationValueTextBox.ShouldValidateValue = true;
            this.TriggerConfirmationValueTextBox.Size = new System.Drawing.Size(267, 18);
            this.TriggerConfirmationValueTextBox.TabIndex = 35;
            this.TriggerConfirmationValueTextBox.Text = "";
            // 
            // TriggerConfirmationValueLabel
            // 
            this.TriggerConfirmationValueLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.TriggerConfirmationValueLabel.Location = new System.Drawing.Point(12, 114);
            this.TriggerConfirmationValueLabel.Name = "TriggerConfirmationValueLabel";
            this.TriggerConfirmationValueLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.TriggerConfirmationValueLabel.Size = new System.Drawing.Size(257, 18);
            this.TriggerConfirmationValueLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.TriggerConfirmationValueLabel.TabIndex = 34;
            this.TriggerConfirmationValueLabel.Text = "Confirmation value:";
            this.TriggerConfirmationValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TriggerValueTextBox
            // 
            this.TriggerValueTextBox.Location = new System.Drawing.Point(273, 90);
            this.TriggerValueTextBox.MaxLength = 128;
            this.TriggerValueTextBox.Name = "TriggerValueTextBox";
            this.TriggerValueTextBox.ShouldValidateValue = true;
            this.TriggerValueTextBox.Size = new System.Drawing.Size(267, 18);
            this.TriggerValueTextBox.TabIndex = 33;
            this.TriggerValueTextBox.Text = "";
            // 
            // TriggerValueLabel
            // 
            this.TriggerValueLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.TriggerValueLabel.Location = new System.Drawing.Point(12, 90);
            this.TriggerValueLabel.Name = "TriggerValueLabel";
            this.TriggerValueLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.TriggerValueLabel.Size = new System.Drawing.Size(257, 18);
            this.TriggerValueLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.TriggerValueLabel.TabIndex = 32;
            this.TriggerValueLabel.Text = "Trigger value:";
            this.TriggerValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.DataTypeLabel.Location = new System.Drawing.Point(12, 66);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.DataTypeLabel.Size = new System.Drawing.Size(257, 18);
            this.DataTypeLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.DataTypeLabel.TabIndex = 27;
            this.DataTypeLabel.Text = "Data type:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.ItemIDLabel.Size = new System.Drawing.Size(257, 18);
            this.ItemIDLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.ItemIDLabel.TabIndex = 18;
            this.ItemIDLabel.Text = "Trigger tag:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OpcUATransferSettingHeaderLabel
            // 
            this.OpcUATransferSettingHeaderLabel.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.OpcUATransferSettingHeaderLabel.LabelLines = ((Siemens.Automation.UI.Controls.LabelLine)(2));
            this.OpcUATransferSettingHeaderLabel.Location = new System.Drawing.Point(12, 12);
            this.OpcUATransferSettingHeaderLabel.Name = "OpcUATransferSettingHeaderLabel";
            this.OpcUATransferSettingHeaderLabel.SchemaType = ((Siemens.Automation.UI.Controls.SchemaType)(0));
            this.OpcUATransferSettingHeaderLabel.Size = new System.Drawing.Size(553, 18);
            this.OpcUATransferSettingHeaderLabel.Style = ((Siemens.Automation.UI.Controls.LabelStyle)(0));
            this.OpcUATransferSettingHeaderLabel.TabIndex = 36;
            this.OpcUATransferSettingHeaderLabel.Text = "OPCUA_SettingPoviderResX";
            // 
            // OpcUAGroupSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.OpcUATransferSettingHeaderLabel);
            this.Controls.Add(this.TriggerGroupBox);
            this.Controls.Add(this.GroupConfigurationGroupBox);
            this.Name = "OpcUAGroupSetting";
            this.Size = new System.Drawing.Size(648, 361);
            this.GroupConfigurationGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.UpdateTextBox)).EndInit();
            this.TriggerGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemIDTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerConfirmationValueTextBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TriggerValueTextBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Siemens.Automation.UI.Controls.GroupBox GroupConfigurationGroupBox;
        private Siemens.Automation.UI.Controls.GroupBox TriggerGroupBox;
        private Siemens.Automation.UI.Controls.TextBox TriggerConfirmationValueTextBox;
        private Siemens.Automation.UI.Controls.Label TriggerConfirmationValueLabel;
        private Siemens.Automation.UI.Controls.TextBox TriggerValueTextBox;
        private Siemens.Automation.UI.Controls.Label TriggerValueLabel;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.Label ItemIDLabel;
        private Siemens.Automation.UI.Controls.TextBox ItemIDTextBox;
        private Siemens.Automation.UI.Controls.RadioButton SendValuesAfterRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton SendAlwaysAllValuesRadioButton;
        private Siemens.Automation.UI.Controls.RadioButton SendOnlyChangedValuesRadioButton;
        private Siemens.Automation.UI.Controls.TextBox UpdateTextBox;
        private Siemens.Automation.UI.Controls.ComboBox TimeUnitComboBox;
        private Siemens.Automation.UI.Controls.Label UpdateRateLabel;
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.Label OpcUATransferSettingHeaderLabel;
    }
}

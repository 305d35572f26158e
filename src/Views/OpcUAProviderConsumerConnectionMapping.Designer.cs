using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    public partial class OpcUAProviderConsumerConnectionMapping
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                }

                #region Removing Dataadapter values
                if (m_OpcUaOpcServerConfigAdapter != null)
                {
                    m_OpcUaOpcServerConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                if (m_OpcUaOpcSecurityPolicyConfigAdapter != null)
                {
                    m_OpcUaOpcSecurityPolicyConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                if (m_OpcUaOpcMessageModeConfigAdapter != null)
                {
                    m_OpcUaOpcMessageModeConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                if (m_OpcUaOpcAuthenticationConfigAdapter != null)
                {
                    m_OpcUaOpcAuthenticationConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                if (m_OpcUaOpcUserNameConfigAdapter != null)
                {
                    m_OpcUaOpcUserNameConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                if (m_OpcUaOpcPasswordConfigAdapter != null)
                {
                    m_OpcUaOpcPasswordConfigAdapter.PropertyChanged -= OPCUAOPCServerConfigAdapter_PropertyChanged;
                }
                #endregion

                if (m_ItemBrowser != null)
                {
                    m_ItemBrowser.Dispose();
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.OpcUAItemBrowserGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.OpcUAItemBrowserPanel = new Siemens.Automation.UI.Controls.Panel();
            this.OpcUAConnectionMappingLabelHeader = new Siemens.Automation.UI.Controls.Label();
            this.DataValuesGroupBox = new Siemens.Automation.UI.Controls.GroupBox();
            this.ColumnNameTextBox = new Siemens.Automation.UI.Controls.TextBox();
            this.ArrayTypeCheckBox = new Siemens.Automation.UI.Controls.CheckBox();
            this.DataTypeComboBox = new Siemens.Automation.UI.Controls.ComboBox();
            this.DataTypeLabel = new Siemens.Automation.UI.Controls.Label();
            this.ItemIDLabel = new Siemens.Automation.UI.Controls.Label();
            this.OpcUAItemBrowserGroupBox.SuspendLayout();
            this.DataValuesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OpcUAItemBrowserGroupBox
            // 
            this.OpcUAItemBrowserGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.OpcUAItemBrowserGroupBox.Controls.Add(this.OpcUAItemBrowserPanel);
            this.OpcUAItemBrowserGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.BackColorStyle;
            this.OpcUAItemBrowserGroupBox.Location = new System.Drawing.Point(12, 144);
            this.OpcUAItemBrowserGroupBox.Name = "OpcUAItemBrowserGroupBox";
            this.OpcUAItemBrowserGroupBox.Size = new System.Drawing.Size(816, 248);
            this.OpcUAItemBrowserGroupBox.TabIndex = 26;
            this.OpcUAItemBrowserGroupBox.TabStop = false;
            this.OpcUAItemBrowserGroupBox.Text = "OPC UA tag browser";
            // 
            // OpcUAItemBrowserPanel
            // 
            this.OpcUAItemBrowserPanel.Location = new System.Drawing.Point(12, 30);
            this.OpcUAItemBrowserPanel.Name = "OpcUAItemBrowserPanel";
            this.OpcUAItemBrowserPanel.Size = new System.Drawing.Size(792, 210);
            this.OpcUAItemBrowserPanel.TabIndex = 0;
            // 
            // OpcUAConnectionMappingLabelHeader
            // 
            this.OpcUAConnectionMappingLabelHeader.Font = new System.Drawing.Font("Siemens TIA Portal Basic", 14.0F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Pixel);
            this.OpcUAConnectionMappingLabelHeader.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiSpan;
            this.OpcUAConnectionMappingLabelHeader.Location = new System.Drawing.Point(12, 12);
            this.OpcUAConnectionMappingLabelHeader.Name = "OpcUaConnectionMappingLabelHeader";
            this.OpcUAConnectionMappingLabelHeader.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Widget;
            this.OpcUAConnectionMappingLabelHeader.Size = new System.Drawing.Size(816, 18);
            this.OpcUAConnectionMappingLabelHeader.Style = Siemens.Automation.UI.Controls.LabelStyle.Main;
            this.OpcUAConnectionMappingLabelHeader.TabIndex = 28;
            this.OpcUAConnectionMappingLabelHeader.Text = "OPCUAProviderConsumerResX ";
            // 
            // DataValuesGroupBox
            // 
            this.DataValuesGroupBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.DataValuesGroupBox.Controls.Add(this.ColumnNameTextBox);
            this.DataValuesGroupBox.Controls.Add(this.ArrayTypeCheckBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeComboBox);
            this.DataValuesGroupBox.Controls.Add(this.DataTypeLabel);
            this.DataValuesGroupBox.Controls.Add(this.ItemIDLabel);
            this.DataValuesGroupBox.ForeColor = System.Drawing.Color.Black;
            this.DataValuesGroupBox.GroupBoxStyle = Siemens.Automation.UI.Controls.GroupBoxStyles.BackColorStyle;
            this.DataValuesGroupBox.Location = new System.Drawing.Point(12, 36);
            this.DataValuesGroupBox.Name = "DataValuesGroupBox";
            this.DataValuesGroupBox.Size = new System.Drawing.Size(816, 96);
            this.DataValuesGroupBox.TabIndex = 25;
            this.DataValuesGroupBox.TabStop = false;
            // 
            // ColumnNameTextBox
            // 
            this.ColumnNameTextBox.Location = new System.Drawing.Point(210, 42);
            this.ColumnNameTextBox.MaxLength = 128;
            this.ColumnNameTextBox.Name = "ColumnNameTextBox";
            this.ColumnNameTextBox.ShouldValidateValue = true;
            this.ColumnNameTextBox.Size = new System.Drawing.Size(210, 18);
            this.ColumnNameTextBox.TabIndex = 29;
            this.ColumnNameTextBox.Text = "";
            this.ColumnNameTextBox.TextChanged += new System.EventHandler(this.ColumnNameTextBox_TextChanged);
            // 
            // ArrayTypeCheckBox
            // 
            this.ArrayTypeCheckBox.AreaRectangle = new System.Drawing.Rectangle(0, 0, 204, 21);
            this.ArrayTypeCheckBox.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiSpan;
            this.ArrayTypeCheckBox.Location = new System.Drawing.Point(618, 66);
            this.ArrayTypeCheckBox.Name = "ArrayTypeCheckBox";
            this.ArrayTypeCheckBox.ReadOnly = false;
            this.ArrayTypeCheckBox.Size = new System.Drawing.Size(186, 21);
            this.ArrayTypeCheckBox.TabIndex = 28;
            this.ArrayTypeCheckBox.Text = "Array";
            this.ArrayTypeCheckBox.UseVisualStyleBackColor = true;
            // 
            // DataTypeComboBox
            // 
            this.DataTypeComboBox.ComoBoxDropDownListWidth = Siemens.Automation.UI.Controls.ComboBoxDropDownListWidth.ComboBoxWidth;
            this.DataTypeComboBox.DisplayContextMenu = true;
            this.DataTypeComboBox.FormattingEnabled = true;
            this.DataTypeComboBox.ImageList = null;
            this.DataTypeComboBox.ItemHeight = 12;
            this.DataTypeComboBox.Location = new System.Drawing.Point(618, 42);
            this.DataTypeComboBox.MaxDropDownItems = 12;
            this.DataTypeComboBox.MaxLength = 128;
            this.DataTypeComboBox.MouseHover = false;
            this.DataTypeComboBox.MultiLanguageText = null;
            this.DataTypeComboBox.Name = "DataTypeComboBox";
            this.DataTypeComboBox.PromptText = null;
            this.DataTypeComboBox.SeparatorsList = null;
            this.DataTypeComboBox.ShowPromptText = false;
            this.DataTypeComboBox.ShowUnitText = false;
            this.DataTypeComboBox.Size = new System.Drawing.Size(186, 18);
            this.DataTypeComboBox.TabIndex = 22;
            this.DataTypeComboBox.UnitText = null;
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.DataTypeLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiSpan;
            this.DataTypeLabel.Location = new System.Drawing.Point(426, 42);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Widget;
            this.DataTypeLabel.Size = new System.Drawing.Size(186, 18);
            this.DataTypeLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Main;
            this.DataTypeLabel.TabIndex = 15;
            this.DataTypeLabel.Text = "Datatype:";
            this.DataTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ItemIDLabel
            // 
            this.ItemIDLabel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(204)))), ((int)(((byte)(204)))));
            this.ItemIDLabel.LabelLines = Siemens.Automation.UI.Controls.LabelLine.MultiSpan;
            this.ItemIDLabel.Location = new System.Drawing.Point(12, 42);
            this.ItemIDLabel.Name = "ItemIDLabel";
            this.ItemIDLabel.SchemaType = Siemens.Automation.UI.Controls.SchemaType.Widget;
            this.ItemIDLabel.Size = new System.Drawing.Size(192, 18);
            this.ItemIDLabel.Style = Siemens.Automation.UI.Controls.LabelStyle.Main;
            this.ItemIDLabel.TabIndex = 14;
            this.ItemIDLabel.Text = "Item ID:";
            this.ItemIDLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // OpcUAProviderConsumerConnectionMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(234)))), ((int)(((byte)(234)))));
            this.Controls.Add(this.DataValuesGroupBox);
            this.Controls.Add(this.OpcUAConnectionMappingLabelHeader);
            this.Controls.Add(this.OpcUAItemBrowserGroupBox);
            this.Name = "OpcDaProviderConsumerConnectionMapping";
            this.Size = new System.Drawing.Size(839, 395);
            this.OpcUAItemBrowserGroupBox.ResumeLayout(false);
            this.DataValuesGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ColumnNameTextBox)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Siemens.Automation.UI.Controls.GroupBox OpcUAItemBrowserGroupBox;
        private Siemens.Automation.UI.Controls.Label OpcUAConnectionMappingLabelHeader;
        private Siemens.Automation.UI.Controls.Panel OpcUAItemBrowserPanel;
        private Siemens.Automation.UI.Controls.GroupBox DataValuesGroupBox;
        private Siemens.Automation.UI.Controls.TextBox ColumnNameTextBox;
        private Siemens.Automation.UI.Controls.CheckBox ArrayTypeCheckBox;
        private Siemens.Automation.UI.Controls.ComboBox DataTypeComboBox;
        private Siemens.Automation.UI.Controls.Label DataTypeLabel;
        private Siemens.Automation.UI.Controls.Label ItemIDLabel;
    }
}

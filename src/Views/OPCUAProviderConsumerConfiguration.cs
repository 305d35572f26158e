/*
 * A user control that edits the OPC UA server settings of a provider or consumer core object. The
 * constructor builds the designer controls and fetches the object's property container. It tags
 * each control with the property it edits so that a ViewAdapter can bind them, binds the server
 * name box by hand through its own adapter, and then sets the localised texts. Dispose releases
 * both adapters, which exist only when a container was found.
 */
using System;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Common;

using GroupName = Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    /// <summary>
    /// Server configuration of a provider or consumer: the server, chosen in the server browser,
    /// its security policy and message security mode, and the authentication.
    /// </summary>
    public partial class OPCUAProviderConsumerConfiguration : Siemens.Automation.UI.Controls.UserControl
    {
        /// <summary>
        /// A null object leaves the control unbound and showing its designer texts, because
        /// UpdateUI is skipped as well.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// Both adapter fields stay null when no property container is found, which is why Dispose
        /// checks each one.
        /// </summary>
        private ViewAdapter m_ViewAdapter;
        private OpcServerTextBoxPropertyAdapter m_OpcServerTextBoxPropertyAdapter;

        /// <summary>
        /// When coreObj is null, no binding or localisation takes place.
        /// </summary>
        public OPCUAProviderConsumerConfiguration(ICoreObject coreObj)
        {
            // This must run first: the tags and facades below refer to designer controls that
            // exist only after this call.
            InitializeComponent();

            m_CoreObject = coreObj;

            if (m_CoreObject != null)
            {
                // The explicit cast throws if the core object does not implement IServiceProvider;
                // the as-cast only yields null when the service is missing.
                IPropertyContainer propCont = ((IServiceProvider)m_CoreObject).
                    GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                // Without a container nothing is bound, but UpdateUI below still localises the
                // texts.
                if (propCont != null)
                {
                    // Each Tag holds the property name that the ViewAdapter facades bind to.
                    SecurityPolicyComboBox.Tag = OPCUAConstants.SecurityPolicy;
                    MessageSecurityModeComboBox.Tag = OPCUAConstants.MessageSecurityMode;
                    AnonymousRadioButton.Tag = OPCUAConstants.Anonymous;
                    LoginRadioButton.Tag = OPCUAConstants.Login;
                    UserNameTextBox.Tag = OPCUAConstants.UserName;
                    PasswordTextBox.Tag = OPCUAConstants.Password;

                    //create facades
                    m_ViewAdapter = new ViewAdapter();
                    // This reads the Tags, so they must be set before it is called.
                    // ServerNameTextBox gets no Tag and is bound separately.
                    m_ViewAdapter.CreateFacades(this, propCont);

                    // The server name is bound by hand: its adapter offers the server browser.
                    m_OpcServerTextBoxPropertyAdapter = new OpcServerTextBoxPropertyAdapter(propCont[OPCUAConstants.OpcServerName], m_CoreObject);
                    // The facade itself is not stored; only its adapter is kept in a field, so
                    // that Dispose can release it.
                    new TextBoxFacade(ServerNameTextBox) { Adapter = m_OpcServerTextBoxPropertyAdapter };
                }

                // Initialize UI
                UpdateUI();
            }
        }

        #region Update UI

        /// <summary>
        /// UpdateUI
        /// </summary>
        private void UpdateUI()
        {
            //Label
            string header = m_CoreObject.GetObjectType().IsTypeOf(OPCUAConstants.OpcUaProviderData)
                ? "OPCUA_ProviderConfigurationResX" : "OPCUA_ConsumerConfigurationResX";
            // Every text is built through LabelText, so all keys resolve against the same group
            // and resource file.
            HeaderLabel.MultiLanguageText = LabelText(header);
            ServerNameLabel.MultiLanguageText = LabelText("COM_ServerColonResX");
            SecurityPolicyLabel.MultiLanguageText = LabelText("OPCUA_SecurityPolicyColonResX");
            MessageSecurityModeLabel.MultiLanguageText = LabelText("OPCUA_MessageSecurityModeColonResX");
            AuthenticationLabel.MultiLanguageText = LabelText("OPCUA_AuthenticationResX");
            UserNameLabel.MultiLanguageText = LabelText("COM_UserNameColonResX");
            PasswordLabel.MultiLanguageText = LabelText("COM_PasswordColonResX");

            //RadioButton
            AnonymousRadioButton.MultiLanguageText = LabelText("OPCUA_AnonymousResX");
            LoginRadioButton.MultiLanguageText = LabelText("OPCUA_LoginResX");
        }

        /// <summary>
        /// Pairs a resource key with the group name and resource file path from ControlGroupNames.
        /// </summary>
        private static MultiLanguageString LabelText(string key)
        {
            return new MultiLanguageString(key, GroupName.GroupName, GroupName.GroupResourceFilePath);
        }
        #endregion

        #region Resource Cleanning

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose, not when called with
            // false.
            if (disposing)
            {
                if (m_ViewAdapter != null)
                {
                    m_ViewAdapter.Dispose();
                    // Setting the field to null keeps a second Dispose from disposing the adapter
                    // again.
                    m_ViewAdapter = null;
                }
                if (m_OpcServerTextBoxPropertyAdapter != null)
                {
                    m_OpcServerTextBoxPropertyAdapter.Dispose();
                    m_OpcServerTextBoxPropertyAdapter = null;
                }
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base class is called in both cases so it can release its own resources.
            base.Dispose(disposing);
        }
        #endregion
    }
}

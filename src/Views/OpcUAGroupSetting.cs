/*
 * Builds the OPC UA provider group settings panel and binds it to the model. The constructor looks
 * up an IPropertyContainer from the core object, tags the update-rate, time-unit, data-type and
 * sending-mode controls with model property names, and passes the control and container to a
 * ViewAdapter. The three trigger text boxes are bound separately, each through a TextBoxFacade
 * with its own property adapter. UpdateUI then replaces the designer captions with resource-backed
 * multilingual strings. Dispose releases the ViewAdapter before the designer components, and does
 * neither when called with disposing false.
 */
using System;
using System.Resources;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using System.Xml.Serialization;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

using GroupName = Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    public partial class OpcUAGroupSetting : Siemens.Automation.UI.Controls.UserControl
    {
        /// <summary>
        /// Source of the property container. When it is null, the constructor skips both binding
        /// and UpdateUI, so the designer's default texts remain.
        /// </summary>
        private ICoreObject m_CoreObject;
        /// <summary>
        /// Kept only to pass to the trigger item-id adapter.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Created only when a property container is found; otherwise it stays null, which is why
        /// Dispose checks it.
        /// </summary>
        private ViewAdapter m_ViewAdapter;
        /// <summary>
        /// Holds the same service lookup as the local propCont and is indexed by the three trigger
        /// adapters. It stays null when no core object is given.
        /// </summary>
        private IPropertyContainer m_PropCont = null;

        public OpcUAGroupSetting(IWorkingContext workingContext, ICoreObject coreObj)
        {
            // Must run first, because every later step sets properties on controls that this call
            // creates.
            InitializeComponent();

            m_CoreObject = coreObj;
            m_WorkingContext = workingContext;

            if (m_CoreObject != null)
            {
                // The local propCont gates the binding block below, while the field keeps the same
                // lookup for the trigger adapters.
                IPropertyContainer propCont = ((IServiceProvider)m_CoreObject).
                    GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                m_PropCont = ((IServiceProvider)m_CoreObject).
                    GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                // Registered whenever a core object exists, even if no property container is
                // found.
                ErrorProvider.RegisterErrorProvider(UpdateTextBox, new ErrorProvider());

                //property container
                if (propCont != null)
                {
                    // Every tag is assigned before CreateFacades receives this control, so these
                    // names are already in place when the adapter walks the controls.
                    UpdateTextBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.UpdateTime";
                    this.TimeUnitComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
                    this.DataTypeComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.TriggerType";
                    // The three radio buttons share one property name and differ only in the value
                    // after "##", one value per sending mode.
                    this.SendOnlyChangedValuesRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendChanged";
                    this.SendAlwaysAllValuesRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendAlwaysAll";
                    this.SendValuesAfterRadioButton.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.SendingValue##SendAfter";
                    // The entry that is checked and the entry that is written use different
                    // interface names. If the IUpdateTime entry exists and its value converts to
                    // an empty string (Convert.ToString turns null into ""), the
                    // IOPCUAAttributesExt entry gets 1000. Formatted under en-US this is "1000",
                    // which matches the text box's designer default.
                    if (propCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"] != null )
                    {
                        if(string.IsNullOrEmpty(Convert.ToString(propCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IUpdateTime.UpdateTime"].PropertyValue)))
                            propCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAAttributesExt.UpdateTime"].PropertyValue
                            = Convert.ToString(1000, CultureInfo.CreateSpecificCulture("en-US"));
                    }

                    //create facades
                    m_ViewAdapter = new ViewAdapter();
                    // Receives the whole control rather than individual controls, together with
                    // the container.
                    m_ViewAdapter.CreateFacades(this, propCont);


                    // These adapters index m_PropCont, which holds the same service lookup as
                    // propCont, so they are built only when a container was found.
                    TextBoxFacade triggerItemIdFacade = new TextBoxFacade(ItemIDTextBox);
                    // Of the three trigger adapters, only this one also receives the working
                    // context.
                    TriggerItemIdTextBoxPropertyAdapter triggerItemIdTextBoxPropertyAdapter =
                        new TriggerItemIdTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerName"],
                                                                m_CoreObject, m_WorkingContext);
                    triggerItemIdFacade.Adapter = triggerItemIdTextBoxPropertyAdapter;

                    TextBoxFacade triggerValueFacade = new TextBoxFacade(TriggerValueTextBox);
                    TriggerValueTextBoxPropertyAdapter triggerValueTextBoxPropertyAdapter =
                        new TriggerValueTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerValue.TriggerValue"],
                                                                m_CoreObject);
                    triggerValueFacade.Adapter = triggerValueTextBoxPropertyAdapter;


                    TextBoxFacade triggerConfirmationFacade = new TextBoxFacade(TriggerConfirmationValueTextBox);
                    TriggerConfirmationValueTextBoxPropertyAdapter triggerConfirmationValueTextBoxPropertyAdapter =
                        new TriggerConfirmationValueTextBoxPropertyAdapter(this.m_PropCont["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerConfirmation"],
                                                                           m_CoreObject);
                    triggerConfirmationFacade.Adapter = triggerConfirmationValueTextBoxPropertyAdapter;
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
            UpdateRateLabel.MultiLanguageText = new MultiLanguageString("COM_UpdateRateColonLabelResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            // The designer set this label's Text to the bare resource key, and this assignment
            // replaces it with the localized string.
            OpcUATransferSettingHeaderLabel.MultiLanguageText = new MultiLanguageString("OPCUA_SettingPoviderResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);

            //GroupBox
            GroupConfigurationGroupBox.MultiLanguageText = new MultiLanguageString("COM_GroupSettingForProviderLabelResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);

            //RadioButton
            SendAlwaysAllValuesRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendAlwaysAllValuesResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            SendOnlyChangedValuesRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendOnlyChangedValuesResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            SendValuesAfterRadioButton.MultiLanguageText = new MultiLanguageString("COM_SendValuesAfterResX",
                            Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Siemens.Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            //GroupBox
            this.TriggerGroupBox.MultiLanguageText = new MultiLanguageString("COM_ConfigureTriggerResX",
                Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);

            //Label
            this.ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_TriggerTagColonResX",
                Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            // The combo boxes and text boxes get no multilingual text here; only labels, group
            // boxes and radio buttons do.
            this.DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX",
                Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            this.TriggerValueLabel.MultiLanguageText = new MultiLanguageString("COM_TriggerValueLabelResX",
                Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
            this.TriggerConfirmationValueLabel.MultiLanguageText = new MultiLanguageString("COM_ConfirmationValueColonResX",
                Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupName, Welrator.Hmi.WinCCIDB.Common.ControlGroupNames.GroupResourceFilePath);
        }
        #endregion


        #region Resource Cleanning

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds only designer-created components; the view adapter disposes the
            // facades that CreateFacades made.
            if (disposing && (m_ViewAdapter != null))
            {
                // Runs before components.Dispose so the view adapter's facades are released while
                // the controls still exist.
                m_ViewAdapter.Dispose();
                // Nulling the field makes a repeated Dispose skip the view adapter.
                m_ViewAdapter = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last so the base control is torn down only after this control's own resources
            // are released.
            base.Dispose(disposing);
        }
        #endregion
    }
}

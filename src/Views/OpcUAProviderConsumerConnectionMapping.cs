using System;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Opc.Ua;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    /// <summary>
    ///     This is class of User Control for OPC UA Connection Mapping of both type Provider and Consumer.
    /// </summary>
    public partial class  OpcUAProviderConsumerConnectionMapping : Siemens.Automation.UI.Controls.UserControl
    {
       
        #region Private member declarations

        /// <summary>
        ///     OpcUAItemBrowser used to browse through all the available OPC items from OPC Server.
        /// </summary>
        private OpcUAItemBrowser m_ItemBrowser;

        /// <summary>
        ///     CoreObject.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        ///     ParentCoreObject.
        /// </summary>
        private ICoreObject m_ParentCoreObject;

        /// <summary>
        ///     WorkingContext.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        ///     View Adapter.
        /// </summary>
        private ViewAdapter m_ViewAdapter;

        /// <summary>
        ///     ItemID mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaItemIdMappingConfigAdapter;

        /// <summary>
        ///     ItemName mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaItemNameMappingConfigAdapter;

        /// <summary>
        ///     DataType mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaDataTypeMappingConfigAdapter;

        /// <summary>
        ///     Opc Server name mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcServerConfigAdapter;

        /// <summary>
        ///     Opc SecurityPolicy mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcSecurityPolicyConfigAdapter;

        /// <summary>
        ///     Opc MessageMode mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcMessageModeConfigAdapter;

        /// <summary>
        ///     Opc Authentication mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcAuthenticationConfigAdapter;

        /// <summary>
        ///     Opc UserName mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcUserNameConfigAdapter;

        /// <summary>
        ///     Opc Password mapping Config Adapter.
        /// </summary>
        private IPropertyAdapter m_OpcUaOpcPasswordConfigAdapter;

        /// <summary>
        ///     Property Container.
        /// </summary>
        private IPropertyContainer m_PropertyContainer;

        /// <summary>
        ///     Checkbox Facade for adjusting the data bindings.
        /// </summary>
        private CheckBoxFacade m_ArrayCheckBoxFacade;

        /// <summary>
        ///     OpcUa Server name
        /// </summary>
        private string m_OpcServerName = string.Empty;

        /// <summary>
        /// OpcUa Security Policy
        /// </summary>
        private string m_OpcSecurityPolicy = string.Empty;

        /// <summary>
        /// OpcUa Message Mode
        /// </summary>
        private string m_OpcMessageMode = string.Empty;

        /// <summary>
        /// OpcUa Authentication Mode
        /// </summary>
        private string m_OpcAuthenticationOption = string.Empty;

        /// <summary>
        /// OpcUa Username
        /// </summary>
        private string m_OpcUserName = string.Empty;

        /// <summary>
        /// OpcUa Password
        /// </summary>
        private string m_OpcPassword = string.Empty;

        /// <summary>
        /// Class manages the OPC UA communication with UA-Sever in the context of the process control applications.
        /// </summary>
        private OpcUaDataAccessClientAPI m_OpcUaHelper;

        /// <summary>
        /// This is the endpoint matched to the configured security policy and message mode. A
        /// non-null value is what allows the browser refresh.
        /// </summary>
        private EndpointDescription m_UserSelectedEndpoint;

        /// <summary>
        /// These are the endpoints returned by the server during the last settings change.
        /// </summary>
        private EndpointDescriptionCollection m_Endpoints;

        /// <summary>
        /// m_IsProvider.
        /// </summary>
        private bool m_IsProvider;

        #endregion

        #region Public Member Declarations

        /// <summary>
        ///     Initializes a new instance of the <see cref="OpcUAProviderConsumerConnectionMapping" /> class.
        /// </summary>
        /// <param name="workingContext">The workingContext.</param>
        /// <param name="coreObj">The coreObj.</param>
        public OpcUAProviderConsumerConnectionMapping(IWorkingContext workingContext, ICoreObject coreObj)
        {
            InitializeComponent();
            m_CoreObject = coreObj;
            m_WorkingContext = workingContext;
            var serviceProvider = coreObj as IServiceProvider;
            if (serviceProvider != null)
            {
                m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                if (m_PropertyContainer != null)
                {
                    // The Tag strings must equal the property names in the container, because
                    // CreateFacades uses them to bind these controls. For that reason
                    // they are set before the view adapter is created.
                    ColumnNameTextBox.Tag =
                        "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName";
                    DataTypeComboBox.Tag = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
                    m_ViewAdapter = new ViewAdapter();
                    m_ViewAdapter.CreateFacades(this, m_PropertyContainer);
                    m_OpcUaItemNameMappingConfigAdapter =
                        m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"];
                    m_OpcUaItemIdMappingConfigAdapter =
                        m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"];
                    m_OpcUaDataTypeMappingConfigAdapter =
                        m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"];
                    // The control's parent is two levels up the object tree. This is only set when
                    // a property container was found, so the link lookups below need that
                    // container to exist.
                    m_ParentCoreObject = m_CoreObject.GetParent().GetParent();
                }
                m_OpcUaHelper = new OpcUaDataAccessClientAPI();
                // Object type decides the direction. A provider connection data object resolves
                // the Provider link, and any other type resolves the Consumer link. The chosen
                // branch also sets m_IsProvider, which the access-right checks and UpdateUI rely
                // on.
                if (m_CoreObject.GetObjectType().IsTypeOf(
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.OPCUAProviderConnectionData"))
                {
                    // The link is resolved from the checked-in version with narrow-type and
                    // component resolution. The resulting object's property container holds the
                    // server settings.
                    m_ParentCoreObject = m_ParentCoreObject.GetLinkedObject(
                        "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider",
                        GetLinkedObjectsFlags.NarrowTypeResolve | GetLinkedObjectsFlags.ComponentResolve | GetLinkedObjectsFlags.UseCheckedInVersion);
                    var parentServiceProvider = m_ParentCoreObject as IServiceProvider;
                    IPropertyContainer parentPropertyContainer =
                        parentServiceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    // This must run before the server name is read below, because it assigns
                    // m_OpcUaOpcServerConfigAdapter. It also subscribes to all six server-setting
                    // adapters.
                    OpcUAConfigurationControlEventHandle(parentPropertyContainer);
                    m_IsProvider = true;
                    m_ArrayCheckBoxFacade = new CheckBoxFacade(ArrayTypeCheckBox);
                    // The Array check box is bound through its own facade and adapter on the
                    // ArrayType property instead of through a Tag.
                    var arrayCheckBoxAdapter =
                        new ArrayTypeCheckBoxAdapter(
                            m_PropertyContainer[
                                "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"]);
                    m_ArrayCheckBoxFacade.Adapter = arrayCheckBoxAdapter;
                }
                else
                {
                    m_ParentCoreObject = m_ParentCoreObject.GetLinkedObject(
                        "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer",
                        GetLinkedObjectsFlags.NarrowTypeResolve | GetLinkedObjectsFlags.ComponentResolve | GetLinkedObjectsFlags.UseCheckedInVersion);
                    var parentServiceProvider = m_ParentCoreObject as IServiceProvider;
                    IPropertyContainer parentPropertyContainer =
                        parentServiceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    OpcUAConfigurationControlEventHandle(parentPropertyContainer);
                    m_IsProvider = false;
                    m_ArrayCheckBoxFacade = new CheckBoxFacade(ArrayTypeCheckBox);
                    var arrayCheckBoxAdapter =
                        new ArrayTypeCheckBoxAdapter(
                            m_PropertyContainer[
                                "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"]);
                    m_ArrayCheckBoxFacade.Adapter = arrayCheckBoxAdapter;
                }
                // The adapter stays null when no property container was available. In that case
                // the server name keeps its empty default.
                if (m_OpcUaOpcServerConfigAdapter != null)
                    m_OpcServerName = m_OpcUaOpcServerConfigAdapter.PropertyValue.ToString();

                // With no configured server, the browser is built with a localized placeholder
                // name.
                if (string.IsNullOrEmpty(m_OpcServerName))
                    m_OpcServerName = Resources.OPC_NoServerNameResX;

                // Only one browser is created and docked per control. Its selections come back
                // through OpcItemSelectedCallbackFunc.
                if (m_ItemBrowser == null)
                {
                    m_ItemBrowser = new OpcUAItemBrowser(m_OpcServerName, m_CoreObject, m_WorkingContext);
                    m_ItemBrowser.OpcRegisterCallBack(OpcItemSelectedCallbackFunc);
                    OpcUAItemBrowserPanel.Controls.Add(m_ItemBrowser);
                    m_ItemBrowser.Dock = DockStyle.Fill;
                }
            }
            // This runs last so the header texts match m_IsProvider. It also runs when coreObj is
            // not a service provider, and then the texts show the consumer variant.
            UpdateUI();
        }

        /// <summary>
        /// Opc UA Configuration control methods.
        /// </summary>
        /// <param name="parentPropertyContainer"></param>
        private void OpcUAConfigurationControlEventHandle(IPropertyContainer parentPropertyContainer)
        {
            m_OpcUaOpcServerConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"];

            m_OpcUaOpcSecurityPolicyConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.SecurityPolicy"];

            m_OpcUaOpcMessageModeConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.MessageSecurityMode"];

            m_OpcUaOpcAuthenticationConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Authentication"];

            m_OpcUaOpcUserNameConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.UserName"];

            m_OpcUaOpcPasswordConfigAdapter =
                parentPropertyContainer[
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.Password"];

            // All six server settings share one handler. A change to any one of them clears the
            // current tag mapping and reloads the browser. Dispose removes these subscriptions.
            m_OpcUaOpcServerConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;
            m_OpcUaOpcSecurityPolicyConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;
            m_OpcUaOpcMessageModeConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;
            m_OpcUaOpcAuthenticationConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;
            m_OpcUaOpcUserNameConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;
            m_OpcUaOpcPasswordConfigAdapter.PropertyChanged += OPCUAOPCServerConfigAdapter_PropertyChanged;

        }

        /// <summary>
        /// For updating Tag browser when any changes are made in the provider tags.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OPCUAOPCServerConfigAdapter_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Once when we delete tag in tagbrowser then we need to ensure that property adapter set to empty value
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"].PropertyValue = string.Empty;
            // The mapped tag ID, name, data type and array flag are reset first. This stops a tag
            // chosen from the old server from staying mapped after the server settings change.
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IItemID.ItemID"].PropertyValue = string.Empty;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType"].PropertyValue = string.Empty;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = false;

            // The server settings are re-read from the adapters on every change, not only from the
            // adapter that raised the event.
            m_OpcServerName = m_OpcUaOpcServerConfigAdapter.PropertyValue.ToString();
            m_OpcSecurityPolicy = m_OpcUaOpcSecurityPolicyConfigAdapter.PropertyValue.ToString();
            m_OpcMessageMode = m_OpcUaOpcMessageModeConfigAdapter.PropertyValue.ToString();
            m_OpcAuthenticationOption = m_OpcUaOpcAuthenticationConfigAdapter.PropertyValue.ToString();
            m_OpcUserName = m_OpcUaOpcUserNameConfigAdapter.PropertyValue.ToString();
            m_OpcPassword = m_OpcUaOpcPasswordConfigAdapter.PropertyValue.ToString();

            // The browser is refreshed only when a server name is set.
            if (!string.IsNullOrEmpty(m_OpcServerName) && m_OpcSecurityPolicy != null && m_OpcMessageMode != null && m_OpcAuthenticationOption != null)
            {
                if (m_OpcUaHelper != null)
                {
                    // The endpoints are fetched from the server. A match is looked up only when
                    // the policy resolves and the message mode is not Invalid.
                    m_Endpoints = m_OpcUaHelper.GetEndpoints(m_OpcServerName);
                    var selectedSecurityPolicy = OpcUaDataAccessClientAPI.GetSecurityPolicy(m_OpcSecurityPolicy);
                    var selectedMessageSecurityMode = OpcUaDataAccessClientAPI.GetSecurityMode(m_OpcMessageMode);

                    if (!ReferenceEquals(m_Endpoints, null) && !ReferenceEquals(selectedSecurityPolicy, null) &&
                        (selectedMessageSecurityMode != MessageSecurityMode.Invalid))
                    {
                        // When no lookup happens, m_UserSelectedEndpoint keeps the value from the
                        // previous change.
                        m_UserSelectedEndpoint = m_OpcUaHelper.GetMatchingEndpoint(m_Endpoints, selectedSecurityPolicy, selectedMessageSecurityMode);
                    }
                }
                // The browser is reloaded with the full set of connection settings only when an
                // endpoint is held.
                if (!ReferenceEquals(m_UserSelectedEndpoint, null))
                {
                    m_ItemBrowser.UpdateOpcUaItemBrowser(m_OpcServerName, m_OpcSecurityPolicy, m_OpcMessageMode, m_OpcAuthenticationOption, m_OpcUserName, m_OpcPassword, m_CoreObject, m_WorkingContext);
                }
            }
        }

        /// <summary>
        ///     This callback method is called whenever user selects any single OPC tag in tag browser.
        /// </summary>
        /// <param name="tagName">TagName represents OPC Tagname.</param>
        /// <param name="tagId">TagId represents OPC TagID.</param>
        /// <param name="accessRights">Access rights on the selected node.</param>
        /// <param name="dataType">Datatype represents the OPC Tag datatype.</param>
        /// <param name="array">The array represents if the selected node is an array. </param>
        public void OpcItemSelectedCallbackFunc(string tagName, string tagId, string accessRights, string dataType, bool array)
        {
            // A null access-rights value throws before any mapping is changed.
            if (accessRights == null)
            {
                throw new ArgumentNullException("accessRights");
            }

            if (!string.IsNullOrEmpty(tagName))
            {
                // The tag is mapped only if its access suits the direction. A provider rejects a
                // tag that is exactly "Current Write", and a consumer rejects one that is exactly
                // "Current Read". The comparison is ordinal and case-sensitive, so any other text,
                // including an empty string, is accepted.
                if (m_IsProvider)
                {
                    if (!accessRights.Equals("Current Write"))
                    {
                        m_OpcUaItemIdMappingConfigAdapter.PropertyValue = tagId;
                        m_OpcUaItemNameMappingConfigAdapter.PropertyValue = tagName;
                    }
                }
                else
                {
                    if (!accessRights.Equals("Current Read"))
                    {
                        m_OpcUaItemIdMappingConfigAdapter.PropertyValue = tagId;
                        m_OpcUaItemNameMappingConfigAdapter.PropertyValue = tagName;
                    }
                }
            }
            else
            {
                // An empty or null tag name clears the mapped ID and name, whatever the access
                // rights are.
                m_OpcUaItemIdMappingConfigAdapter.PropertyValue = string.Empty;
                m_OpcUaItemNameMappingConfigAdapter.PropertyValue = string.Empty;
            }

            // The data type and array flag are taken only together with the tag: a provider skips
            // them for "Current Write", a consumer for "Current Read".
            if (!string.IsNullOrEmpty(dataType))
            {
                if (m_IsProvider)
                {
                    if (!accessRights.Equals("Current Write"))
                    {
                        SetDataTypeAndArray(dataType, array);
                    }
                }
                else
                {
                    if (!accessRights.Equals("Current Read")) //Consumer with Accessright = Current Write
                    {
                        SetDataTypeAndArray(dataType, array);  
                    }
                }
            }
            else
            {
                // Without a data type, the data type is cleared and the array flag reset.
                m_OpcUaDataTypeMappingConfigAdapter.PropertyValue = string.Empty;
                m_PropertyContainer[
                           "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = false;
            }

            // The warning is shown after the mapping fields are updated, so a rejected selection
            // leaves the earlier ID and name in place. This rule mirrors the checks above:
            // provider with "Current Write", consumer with "Current Read".
            if (m_IsProvider)
            {
                if (accessRights.Equals("Current Write")) //Provider with Accessright = Current Write
                {
                    Siemens.Automation.UI.Controls.MessageBox.Show(Resources.COM_AccessRightReadResX, string.Empty,
                                    Resources.OPCUA_ProviderConnectionResX, Siemens.Automation.UI.Controls.MessageBoxButtons.OK,
                                    Siemens.Automation.UI.Controls.MessageBoxIcon.Warning);

                }
            }

            // A consumer with a read-only tag gets the write-access warning instead of a mapping.
            if (!m_IsProvider)
            {
                if (accessRights.Equals("Current Read")) //Consumer with Accessright = Current Read
                {
                    Siemens.Automation.UI.Controls.MessageBox.Show(Resources.COM_AccessRightWriteResX, string.Empty,
                                    Resources.OPCUA_ConsumerConnectionResX, Siemens.Automation.UI.Controls.MessageBoxButtons.OK,
                                    Siemens.Automation.UI.Controls.MessageBoxIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Sets the mapped data type and array flag of the selected tag.
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="array"></param>
        private void SetDataTypeAndArray(string dataType, bool array)
        {
            // The array flag is set before the data type, so both change together for each
            // selection.
            m_PropertyContainer[
                           "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IArrayType.ArrayType"].PropertyValue = array;

            m_OpcUaDataTypeMappingConfigAdapter.PropertyValue = dataType;
        }

        /// <summary>
        ///     Handles the TextChanged event of the ColumnNameTextBox control to set the connection name (tag ColumnName).
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        private void ColumnNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Editing the column name also renames the core object through its
            // ICoreAttributes.Name property. If the container is missing, the rename is skipped.
            var serviceProvider = m_CoreObject as IServiceProvider;
            var propertyContainer =
                serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            if (propertyContainer != null)
                propertyContainer["Siemens.Automation.ObjectFrame.ICoreAttributes.Name"].PropertyValue =
                    ColumnNameTextBox.Text;
        }

        /// <summary>
        ///     Update the UI labels with MessageIdentifiers wrapped into MultiLanguageStrings.
        /// </summary>
        private void UpdateUI()
        {
            DataValuesGroupBox.MultiLanguageText = (m_IsProvider) ? new MultiLanguageString("OPCUA_ConfigProviderOPCItemLabelResX",
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                            "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources")
                                                                 : new MultiLanguageString("OPCUA_ConfigConsumerOPCItemLabelResX",
                                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            OpcUAConnectionMappingLabelHeader.MultiLanguageText = (m_IsProvider) ? new MultiLanguageString("OPCUA_ProviderConnectionResX",
                                                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                                           "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources")
                                                                                : new MultiLanguageString("OPCUA_ConsumerConnectionResX",
                                                                                                          "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                                          "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            OpcUAItemBrowserGroupBox.MultiLanguageText = new MultiLanguageString("OPCUA_OPCItemBrowserGroupBoxResX",
                                                                                         "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                                         "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            ItemIDLabel.MultiLanguageText = new MultiLanguageString("COM_TagIDColonResX",
                                                                     "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                     "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
            DataTypeLabel.MultiLanguageText = new MultiLanguageString("COM_DataTypeColonResX",
                                                                  "Siemens.Welrator.Hmi.WinCCIDB.Common",
                                                                  "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");
        }

        #endregion
    }
}

/*
 * A modal editor that opens an OPC UA item browser for the server URL configured on the provider
 * linked to the edited object's parent, then writes the picked item back into the edited object.
 * HostedControl builds the browser once and registers OpcItemSelectedCallbackFunc. The callback
 * stores the picked tag name, item id, access rights and data type in fields. The Value getter
 * reads those fields to set TriggerType, TriggerItem and TriggerName and returns the name.
 * PerformCleanUp drops only the browser; the stored selection stays in the fields for the next
 * edit.
 */
using Siemens.Automation.ObjectFrame;
using System;
using System.Drawing.Design;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Automation.Basics;
using System.Windows.Forms;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    public class TriggerItemidOpcItemBrowserModal: UITypeEditorBase
    {
        /// <summary>
        /// Link resolution flags used when following the parent's Provider link to find the server
        /// configuration.
        /// </summary>
        private const GetLinkedObjectsFlags ProviderLinkFlags = GetLinkedObjectsFlags.NarrowTypeResolve | GetLinkedObjectsFlags.ComponentResolve | GetLinkedObjectsFlags.UseCheckedInVersion;

        private OpcUAItemBrowser m_HostedControl = null;
        private ICoreObject m_CoreObject = null;
        private ICoreObject m_ParentCoreObject = null;
        private IPropertyAdapter m_OpcUaOpcServerConfigAdapter = null;
        private IWorkingContext m_WorkingContext = null;
        private string m_DataType = string.Empty;
        private string m_SelectedServerUrl = string.Empty;
        private string m_BrowsedItem = string.Empty;
        private string m_AccessRights = string.Empty;
        private string m_ItemName = string.Empty;

        public TriggerItemidOpcItemBrowserModal(ICoreObject coreObject, IWorkingContext workingContext)
        {
            this.m_CoreObject = coreObject;
            this.m_WorkingContext = workingContext;
            this.m_HostedControl = null;
        }

        /// <summary>
        /// Builds the browser lazily; if the provider has no property container, nothing is built
        /// and null is returned, so the next call tries again.
        /// </summary>
        protected override Control HostedControl(object value)
        {
            if (null == m_HostedControl)
            {
                try
                {
                    m_ParentCoreObject = m_CoreObject.GetParent();
                    // The parent reference is replaced by the object linked to it as Provider,
                    // which is where the selected server URL is stored.
                    m_ParentCoreObject = m_ParentCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider", ProviderLinkFlags);

                    IServiceProvider serviceProvider = m_ParentCoreObject as IServiceProvider;
                    IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    if (null != propertyContainer)
                    {
                        m_OpcUaOpcServerConfigAdapter = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"];
                        // If the server property is missing, the URL keeps its earlier value,
                        // initially empty, and the browser is still created with it.
                        if (null != m_OpcUaOpcServerConfigAdapter)
                        { m_SelectedServerUrl = m_OpcUaOpcServerConfigAdapter.PropertyValue.ToString(); }

                        m_HostedControl = new OpcUAItemBrowser(m_SelectedServerUrl, m_CoreObject, m_WorkingContext);
                        // Registering the callback is what feeds the browser's selection into the
                        // fields that the Value getter reads.
                        m_HostedControl.OpcRegisterCallBack(OpcItemSelectedCallbackFunc);
                    }
                }
                catch (OutOfMemoryException)
                {
                    // Only an out-of-memory failure is absorbed, leaving the editor without a
                    // control; any other exception from the lookups propagates to the caller.
                    m_HostedControl = null;
                }
            }

            return m_HostedControl;
        }
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }
        protected override void PerformCleanUp()
        {
            try
            {
                m_HostedControl.Dispose();
            }
            finally
            {
                // Resetting the field in finally, even if Dispose throws, makes the next
                // HostedControl call build a new browser.
                m_HostedControl = null;
            }
        }
        /// <summary>
        /// Returns an empty string unless an item was browsed and accepted; in that case it returns
        /// the tag name, after writing the data type, item id and name to the edited object.
        /// </summary>
        protected override object Value
        {
            get
            {
                string value = string.Empty;
                if (m_BrowsedItem.Length != 0)
                {
                    IServiceProvider serviceProvider    = m_CoreObject as IServiceProvider;
                    IPropertyContainer propertyContainer  = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    if (null != propertyContainer)
                    {
                        IPropertyAdapter iattrType = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUASettingsData.TriggerType"];
                        IPropertyAdapter iattrItemId = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerItem"];
                        IPropertyAdapter iattrName = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerItemAndConfirmation.TriggerName"];

                        // Empty access rights or exactly "Current Read" reject the item: type and
                        // item id are cleared, the name is left as is, and an empty value is
                        // returned. The comparison is on the whole string, so "Current Read,
                        // Current Write" is accepted.
                        if (null != m_BrowsedItem && !string.IsNullOrEmpty(m_AccessRights) && !m_AccessRights.Equals("Current Read"))
                        {
                            value = m_ItemName;

                            // The three properties are written only when the TriggerType adapter
                            // exists.
                            if (null != iattrType)
                            {
                                iattrType.PropertyValue = m_DataType;
                                iattrItemId.PropertyValue = m_BrowsedItem;
                                iattrName.PropertyValue = value;
                            }
                        }
                        else if (null != iattrType)
                        {
                            iattrType.PropertyValue = string.Empty;
                            iattrItemId.PropertyValue = string.Empty;
                        }
                    }
                }
                return value;
            }
        }
        protected override bool HasAcknowledgeArea
        {
            get { return false; }
        }
        public override bool IsDropDownResizable
        {
            get { return true; }
        }

        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Only stores the selection; the array flag is not kept.
        /// </summary>
        public void OpcItemSelectedCallbackFunc(string tagName, string itemId, string accessRights, string dataType, bool array)
        {
            m_AccessRights = accessRights;
            m_BrowsedItem = itemId;
            m_DataType = dataType;
            m_ItemName = tagName;
        }
    }

}

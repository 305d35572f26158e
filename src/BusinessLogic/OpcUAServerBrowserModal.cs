using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Modal editor for opc server browser control.
    /// </summary>
    public class OpcUAServerBrowserModal : UITypeEditorBase, IDisposable
    {
        #region field members
        /// <summary>
        /// The dialog reads the property container from this object and writes the chosen server
        /// into it.
        /// </summary>
        private ICoreObject m_CoreObject;
        private Siemens.Automation.UI.Controls.UserControl m_OpcServerControl;
        /// <summary>
        /// Filled only through the callback; it stays empty until the user picks a server.
        /// </summary>
        private string m_OpcUaServerName = String.Empty;
        private string m_ComputerName = String.Empty;

        private OpcUAServerBrowser m_OpcBrowserControl;
        #endregion field members

        #region ctor & dtor
        /// <summary>
        /// Initializes a new instance of the <see cref="OpcUAServerBrowserModal"/> class.
        /// </summary>
        public OpcUAServerBrowserModal(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }
        #endregion ctor & dtor

        #region UiTypeEditorBase overrides


        /// <summary>
        /// Gets the control with which the value is edited.
        /// </summary>
        ///<param name="value">The value of the PropertyGrid in which the value is edited.</param>      
        protected override Control HostedControl(object value)
        {
            // The browser control is created on first use and reused until PerformCleanUp clears
            // it.
            if (m_OpcServerControl == null)
            {
                m_OpcBrowserControl = new OpcUAServerBrowser(m_CoreObject);
                if (m_OpcBrowserControl != null)
                {
                    // The callback stores the chosen server name, which Value returns later.
                    m_OpcBrowserControl.RegisterCallback(OpcUaServerNameCallback);
                    m_OpcServerControl = m_OpcBrowserControl;
                }
            }
            return m_OpcServerControl;
        }

        /// <summary>
        /// Gets the editing style
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns> Returns edit style</returns>
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Assumes HostedControl ran first; otherwise the first Dispose throws on null, and the
        /// finally block still clears both fields.
        /// </summary>
        protected override void PerformCleanUp()
        {
            try
            {
                // Both fields refer to the same control, so it is disposed twice.
                m_OpcServerControl.Dispose();
                m_OpcBrowserControl.Dispose();
            }
            finally
            {
                m_OpcServerControl = null;
                m_OpcBrowserControl = null;
            }
        }

        /// <summary>
        /// Gets the property value.
        /// </summary>
        protected override object Value
        {
          // Reading the value also writes it: OPCSelectedServer is set to the chosen name, even
          // when that name is empty.
          get
          {
          IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
          if (serviceProvider != null)
          {
            IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            if (propertyContainer != null)
            {
              IPropertyAdapter propertyAdapter =
                   propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCUAServerData.OPCSelectedServer"];

              if (propertyAdapter != null)
              {
                propertyAdapter.PropertyValue = m_OpcUaServerName;
              }
            }
          }
          // The computer name from the callback is kept but never returned.
          return m_OpcUaServerName;
          }
        }

        protected override bool HasAcknowledgeArea
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the drop down is resizable.
        /// </summary>
        public override bool IsDropDownResizable
        {
            get
            {
                return true;
            }
        }
        #endregion UiTypeEditorBase overrides

        #region public methods
        /// <summary>
        /// Indicates whether this editor supports painting a representation of a property's value.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>True if GetPaintValueSupported is supported; otherwise, false.</returns>
        public override bool GetPaintValueSupported(ITypeDescriptorContext context)
        {
            return false;
        }

        /// <summary>
        /// Opc UA server name and computer name
        /// </summary>
        /// <param name="serverName">OPC server name</param>
        /// <param name="computerName">Computer name</param>
        public void OpcUaServerNameCallback(string serverName, string computerName)
        {
            m_OpcUaServerName = serverName;
            m_ComputerName = computerName;
        }

        #endregion public methods

        #region IDisposable interface members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the shared control once through the first field; the second Dispose call acts
        /// on the same object.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //Dispose UC and WF control
                if (m_OpcServerControl != null)
                {
                    m_OpcServerControl.Dispose();
                    m_OpcServerControl = null;
                }
                if (m_OpcBrowserControl != null)
                {
                    m_OpcBrowserControl.Dispose();
                    m_OpcBrowserControl = null;
                }

            }
        }
        #endregion IDisposable interface members
    }
}

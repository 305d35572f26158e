/*
 * Supplies a server browser modal as the type editor for a wrapped property adapter. The modal is
 * built once in the constructor from the core object, and TypeEditor hands out that same instance.
 * This adapter owns the modal and disposes it through the standard Dispose pattern.
 */
using System;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;                                



namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    public class OpcServerTextBoxPropertyAdapter : WrapperAdapter, IDisposable
    {
        /// <summary>
        /// The modal is created with the adapter and released only in Dispose.
        /// </summary>
        private OpcUAServerBrowserModal m_Modal = null;
        private ICoreObject m_CoreObject = null;
        /// <summary>
        /// OpcServerTextBoxPropertyAdapter Ctor
        /// </summary>
        /// <param name="propertyAdap">IPropertyAdapter</param>
        /// <param name="coreObject">ICoreObject</param>
        public OpcServerTextBoxPropertyAdapter(IPropertyAdapter propertyAdap, ICoreObject coreObject) : base(propertyAdap)
        {
            // A null core object leaves m_CoreObject null, and the modal is still created,
            // receiving null.
            if (coreObject != null)
            {
                m_CoreObject = coreObject;
            }
            m_Modal = new OpcUAServerBrowserModal(m_CoreObject);
        }

        /// <summary>
        /// Gets the type editor.
        /// </summary>
        /// <value>The type editor.</value>
        public override object TypeEditor
        {
            get
            {
                // Returns the same instance on every call, and null once Dispose has run.
                return m_Modal;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// To Dispose
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// To Dispose
        /// </summary>
        /// <param name="disposing">boolean</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Nulling the field after disposing makes a second Dispose call do nothing.
                if (m_Modal != null)
                {
                    m_Modal.Dispose();
                    m_Modal = null;
                }
            }
        }
        #endregion
    }
}

/*
 * Creates the connection mapping view on demand and answers requests for the ICoreObject service
 * with the parent of BaseCoreObject rather than the object itself.
 */
using System;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    public class ProviderConsumerConnectionStarter : ViewStarterBase
    {
        #region ViewStarterBase members

        public override Control Control
        {
            get
            {
                // Built once on first access, so the view keeps the WorkingContext and
                // BaseCoreObject values present at that moment.
                if (ViewUserControl == null)
                {
                    ViewUserControl = new OpcUAProviderConsumerConnectionMapping(WorkingContext, BaseCoreObject);
                }
                return ViewUserControl;
            }
        }

        public override Object GetService( Type serviceType )
        {
            // Without a BaseCoreObject, the request falls through to the base implementation.
            if(serviceType == typeof( ICoreObject ) &&
               BaseCoreObject != null)
            {
                return BaseCoreObject.GetParent();
            }

            return base.GetService( serviceType );
        }
        #endregion
    }
}

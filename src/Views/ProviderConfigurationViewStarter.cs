/*
 * Hands out one lazily created OPCUAProviderConsumerConfiguration control, built from
 * BaseCoreObject on the first get and reused afterwards.
 */
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    public class ProviderConfigurationViewStarter : ViewStarterBase
    {
        public override System.Windows.Forms.Control Control
        {
            get
            {
                // If ViewUserControl is reset to null, the next get builds a fresh control.
                if (ViewUserControl == null)
                {
                    ViewUserControl = new OPCUAProviderConsumerConfiguration(this.BaseCoreObject);
                }
                return ViewUserControl;
            }
        }
    }
}

/*
 * Supplies the view's control on demand, creating it on the first read of Control and reusing it
 * afterwards.
 */
#region Using directives

using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls;

#endregion

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
    public class ConsumerConfigurationViewStarter : ViewStarterBase
    {
        #region Public (Base)class methods
        /// <summary>
        /// Returns the Control that represents the actual view.
        /// </summary>
        /// <returns>The control.</returns>
        public override System.Windows.Forms.Control Control
        {
            get
            {
                // Creation happens only while ViewUserControl is null, so later reads return the
                // stored instance and do not rebuild it.
                if (this.ViewUserControl == null)
                {
                    // The control is built from BaseCoreObject as it stands at first access.
                    this.ViewUserControl = new OPCUAProviderConsumerConfiguration(this.BaseCoreObject);
                }
                return this.ViewUserControl;
            }
        }
        #endregion
    }
}

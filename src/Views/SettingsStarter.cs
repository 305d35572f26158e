/*
 * Supplies the OPC UA group settings control, creating it on first read and returning that same
 * instance on later reads.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.Views
{
  using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
  using System.Windows.Forms;

  /// <summary>
  /// Settings Starter Class
  /// </summary>
  public class SettingsStarter : ViewStarterBase
  {
    /// <summary>
    /// Control Property
    /// </summary>
    public override Control Control
    {
      get
      {
        if (this.ViewUserControl == null)
        {
          // Created only while no control is cached, using this starter's working context and core
          // object.
          this.ViewUserControl = new OpcUAGroupSetting(this.WorkingContext, this.BaseCoreObject);
        }

        return this.ViewUserControl;
      }
    }
  }
}

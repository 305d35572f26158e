// Stand-in for the engineering host: binds controls to property adapters.
using System;
using System.Windows.Forms;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.UI.Controls
{
    /// <summary>Binds every control below a root whose Tag names a property to that property's adapter.</summary>
    public class ViewAdapter : IDisposable
    {
        public void CreateFacades(System.Windows.Forms.Control root, IPropertyContainer container)
        {
            throw new NotImplementedException();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>Binds a text box to an adapter.</summary>
    public class TextBoxFacade
    {
        public TextBoxFacade(System.Windows.Forms.TextBox textBox)
        {
        }

        public IPropertyAdapter Adapter { get; set; }
    }

    /// <summary>Binds a check box to an adapter.</summary>
    public class CheckBoxFacade
    {
        public CheckBoxFacade(System.Windows.Forms.CheckBox checkBox)
        {
        }

        public IPropertyAdapter Adapter { get; set; }
    }
}

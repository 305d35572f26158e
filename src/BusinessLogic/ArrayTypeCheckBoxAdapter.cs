using System;
using System.Diagnostics.CodeAnalysis;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    /// <summary>
    /// Adapter to adapt UA Boolean input data to generic fields.
    /// This adapter changes the type of the property adapter to boolean.
    /// </summary>
    internal class ArrayTypeCheckBoxAdapter : WrapperAdapter
    {

        public ArrayTypeCheckBoxAdapter(IPropertyAdapter propertyAdap)
            : base(propertyAdap)
        {
        }

        /// <summary>
        /// Only the reported type changes to bool; the value and everything else come from the
        /// wrapped adapter.
        /// </summary>
        public override Type PropertyType
        {
            get
            {
                return typeof(bool);
            }
        }
    }
}

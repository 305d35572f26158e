using System;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    // A TypeConverter for Processing the values 
    internal class DataTypeSettingsTypeConverter: TypeConverter
    {
        public DataTypeSettingsTypeConverter()
        { //default constructor       
        }
        
        /// <summary>
        /// Exclusive, so only the listed data types can be chosen.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;    // display a dropdownlist box
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Typed text is not converted; values come only from the dropdown list.
            return false;   // we don't process the changes at design time 
        }
             
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Always return the array elements
            return value.ToString();
        }

        // The TypeConverter method that will be consumed in order to populate our dropdown list
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(OpcUaDataAccessClientAPI.IDBDataTypeList());
        }
    }
}

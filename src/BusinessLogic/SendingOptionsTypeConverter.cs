/*
 * Offers a property grid a drop-down of strings fixed at construction. Any input is turned back
 * into text with ToString. GetStandardValuesExclusive is not overridden, so the base TypeConverter
 * reports the list as non-exclusive and typed values not in it are accepted.
 */
using System.Collections.Generic;
using System.Globalization;
using System.ComponentModel;
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    // A TypeConverter for Processing the values 
    internal class SendingOptionsTypeConverter: TypeConverter
    {
        private List<String> m_Items = null;

        public SendingOptionsTypeConverter(string[] items)
        {
            // The list copies the array's elements, so later changes to the caller's array do not
            // show in the drop-down; a null array throws here.
            m_Items = new List<String>(items);
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Always return the array elements
            return value.ToString();
        }

        // The TypeConverter method that will be consumed in order to populate our dropdown list
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_Items);
        }

        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            return base.IsValid(context, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }
    }
}

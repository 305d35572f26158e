/*
 * Supplies a fixed list of choices to a property editor: the constructor copies the given strings
 * into a list, and GetStandardValues hands that list back as the standard values. Any source type
 * is accepted for conversion, and the value is reduced to its ToString text, so a null stays null.
 * Validity and conversion-to checks fall through to the base TypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{

    internal class AuthenticationTypeConverter : TypeConverter
    {
        private List<string> m_Items;

        public AuthenticationTypeConverter(string[] items)
        {
            // Copying into a new list keeps the offered choices fixed even if the caller later
            // changes its array; a null array makes the List constructor throw
            // ArgumentNullException.
            m_Items = new List<string>(items);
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
                    if (value == null)
                    {
                        return null;
                    }
                    return value.ToString();
                    
        }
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

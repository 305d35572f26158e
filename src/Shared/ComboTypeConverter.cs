/*
 * Gives a property grid or combo box a fixed list of strings and decides whether other text may be
 * typed. The constructor fixes the list and that choice. GetStandardValues hands back the list.
 * ConvertFrom passes strings through unchanged.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Offers a fixed list of texts for a combo box.
    /// </summary>
    public class ComboTypeConverter : TypeConverter
    {
        private readonly string[] m_Items;
        private readonly bool m_Exclusive;

        /// <param name="items">The texts the list offers.</param>
        /// <param name="exclusive">True when only these texts may be chosen.</param>
        public ComboTypeConverter(string[] items, bool exclusive)
        {
            // A null list becomes an empty one, so GetStandardValues never wraps null.
            m_Items = items ?? new string[0];
            m_Exclusive = exclusive;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // True even for an empty list, so the editor always offers a drop-down.
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return m_Exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_Items);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            // A string is returned as it is, without a lookup in m_Items. Null or any other type
            // goes to the base TypeConverter, which throws NotSupportedException.
            return text ?? base.ConvertFrom(context, culture, value);
        }
    }
}

/*
 * Binds the data-type combo box to the IDataType.DataType property. DataTypeComboBoxAdapter names
 * that property and returns one DataTypeTypeConverter, which its constructor creates and which
 * every read of TypeConverter reuses. The converter offers the list from
 * OpcUaDataAccessClientAPI.IDBDataTypeList() as standard values and marks them exclusive, so the
 * editor shows a fixed drop-down instead of accepting free text.
 */
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using System;
using System.ComponentModel;
using System.Globalization;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    class DataTypeComboBoxAdapter : DefaultAdapter
    {
        private DataTypeTypeConverter m_DataTypeTypeConverter;

        public DataTypeComboBoxAdapter()
        {
            // Created once per adapter, so every binding that reads TypeConverter gets the same
            // instance.
            m_DataTypeTypeConverter = new DataTypeTypeConverter();
        }

        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDataType.DataType";
            }
        }

        public override TypeConverter TypeConverter
        {
            get
            {
                return m_DataTypeTypeConverter;
            }
        }
    }

    class DataTypeTypeConverter : TypeConverter
    {
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return false;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Returns the value's text form without checking it against the standard values.
            return value.ToString();
        }

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is requested from the API on each call, so each opening of the drop-down
            // gets a new collection.
            return new StandardValuesCollection(OpcUaDataAccessClientAPI.IDBDataTypeList());
        }
    }
}

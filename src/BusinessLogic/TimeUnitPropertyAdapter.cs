/*
 * Binds the time-unit combo box to ITimeUnit.TimeUnit, offering the update-rate units from the
 * shared CommonHelper instance through a new ComboTypeConverter built on every read of
 * TypeConverter.
 */
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.OPCUA.BusinessLogic
{
    class TimeUnitPropertyAdapter : DefaultAdapter
    {
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITimeUnit.TimeUnit";
            }
        }       

        public override TypeConverter TypeConverter
        {
            get
            {
                // The second argument is passed on to ComboTypeConverter unchanged, and the unit
                // list is taken at the moment of each read.
                return new ComboTypeConverter(CommonHelper.SingletonInstance.UpdateRateUnits, true);
            }
        }
    }
}

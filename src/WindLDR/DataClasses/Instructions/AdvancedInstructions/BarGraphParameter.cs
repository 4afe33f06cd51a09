/*
 * Holds the settings of one bar graph: data type, device, maximum, minimum and origin values,
 * upper and lower limits, an alarm flag and a display string. The properties store and return
 * their fields with no checks, so a caller's values are kept as given, even a MinValue above
 * MaxValue. DeepClone builds a new instance with all nine fields copied across.
 */
using System;
using WindLDR.Globals.Enums;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    [Serializable]
    public class BarGraphParameter : IMSGInstructionParaData
    {
        public BarGraphParameter()
        {
        }

        /// <summary>
        /// Every field is a value type or an immutable string, so after cloning, an edit to either
        /// object never shows up in the other.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            BarGraphParameter newBargraphParameter = new BarGraphParameter();
            newBargraphParameter.DataType = dataType;
            newBargraphParameter.MaxValue = maxValue;
            newBargraphParameter.minValue = minValue;
            newBargraphParameter.OriginValue = originValue;
            newBargraphParameter.UpperLimitValue = upperLimitValue;
            newBargraphParameter.LowerLimitValue = lowerLimitValue;
            newBargraphParameter.device = this.device;
            newBargraphParameter.AlarmSettingEnabled = this.AlarmSettingEnabled;
            newBargraphParameter.DisplayString = this.DisplayString;
            return newBargraphParameter;
        }

        private EnumDataTypes dataType;
        private string device = string.Empty;
        /// <summary>
        /// A new parameter spans 0 to 65535, with origin and both limits at 0, alarms off and empty
        /// device and display text.
        /// </summary>
        private double maxValue = 65535;
        private double minValue;
        private double originValue;
        private double upperLimitValue;
        private double lowerLimitValue;
        private bool isAlarmSettingEnabled;
        private string displayString = string.Empty;
       

        public string Device
        {
            get { return device; }
            set { device = value; }
        }
       
        public bool AlarmSettingEnabled
        {
            get { return isAlarmSettingEnabled; }
            set { isAlarmSettingEnabled = value; }
        }
        public EnumDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public double MaxValue 
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
        }
        public double OriginValue
        {
            get { return originValue; }
            set { originValue = value; }
        }
        public double UpperLimitValue
        {
            get { return upperLimitValue; }
            set { upperLimitValue = value; }
        }
        public double LowerLimitValue
        {
            get { return lowerLimitValue; }
            set { lowerLimitValue = value; }
        }
        public string DisplayString
        {
            get { return displayString; }
            set { displayString = value; }
        }
    }
}

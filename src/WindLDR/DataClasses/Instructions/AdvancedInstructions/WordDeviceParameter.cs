using System;
using System.Linq;
using CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class stores information about Word Device parameter.
    /// </summary>
    [Serializable()]
    public class WordDeviceParameter : IMSGInstructionParaData
    {
        bool isBlinkSelected = false;
        bool isInvertSelected = false;
        bool isDisableEditingValue = false;
        string device = string.Empty;
        Globals.Enums.EnumDataTypes dataType =  Globals.Enums.EnumDataTypes.Word;
        /// <summary>
        /// Starts at zero; the meaning of each value comes from the conversion choices listed on
        /// ConversionType.
        /// </summary>
        int conversionType = 0;

        public WordDeviceParameter()
        {
        }

        /// <summary>
        /// Copies all six settings into a new instance; strings and enum values need no further
        /// copying.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            WordDeviceParameter objWordDeviceParameter = new WordDeviceParameter();
            objWordDeviceParameter.ConversionType = this.conversionType;
            objWordDeviceParameter.BlinkSelected = this.isBlinkSelected;
            objWordDeviceParameter.InvertSelected = this.isInvertSelected;
            objWordDeviceParameter.DisableEditingValueSelected = this.isDisableEditingValue;
            objWordDeviceParameter.DataType = this.dataType;
            objWordDeviceParameter.Device = this.device;

            return objWordDeviceParameter;
        }

        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        /// <summary>
        /// This flag indicates weather the corresponding device has to be blinked or not.
        /// </summary>
        public bool BlinkSelected
        {
            get { return isBlinkSelected; }
            set { isBlinkSelected = value; }
        }

        /// <summary>
        /// This flag indicates weather the corresponding device has to be inverted or not.
        /// </summary>
        public bool InvertSelected
        {
            get { return isInvertSelected; }
            set { isInvertSelected = value; }
        }

        /// <summary>
        /// This flag indicates weather the possibility of editing the value of the ParameterData.Device should be disabled or not.
        /// </summary>
        public bool DisableEditingValueSelected
        {
            get { return isDisableEditingValue; }
            set { isDisableEditingValue = value; }
        }

        /// <summary>
        /// This flag stores the type of the corresponding device.
        /// </summary>
        public Globals.Enums.EnumDataTypes DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        /// <summary>
        /// This flag stores the type of Convert from BCD to BIN, BIN to BCD, Communication Error Code Output, Enable decomment for communication error code Output.
        /// </summary>
        public int ConversionType
        {
            get { return conversionType; }
            set { conversionType = value; }
        }

        
    }
}

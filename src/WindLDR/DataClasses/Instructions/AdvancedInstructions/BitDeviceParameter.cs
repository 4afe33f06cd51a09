using System;
using System.Collections.Generic;
using CommonInterfaces;

namespace WindLDR.DataClasses.Instructions.AdvancedInstructions
{
    /// <summary>
    /// This class stores information about Bit Device parameter: the bit device, its blink and
    /// invert options and the texts shown when the bit is on and when it is off.
    /// </summary>
    [Serializable()]
    public class BitDeviceParameter : IMSGInstructionParaData
    {
        bool isBlinkOptionSelected = false;
        bool isInvertOptionSelected = false;
        string device = string.Empty;
        int sizeOfONText = 0;
        List<MSGParameter> onTextParameterList = new List<MSGParameter>();
        List<MSGParameter> offTextParameterList = new List<MSGParameter>();

        public BitDeviceParameter()
        {
        }

        /// <summary>
        /// Copies the settings and clones every on and off text entry.
        /// </summary>
        public IMSGInstructionParaData DeepClone()
        {
            BitDeviceParameter clone = new BitDeviceParameter();
            clone.IsBlinkOptionSelected = this.isBlinkOptionSelected;
            clone.IsInvertOptionSelected = this.isInvertOptionSelected;
            clone.Device = this.device;
            clone.SizeOfONText = this.sizeOfONText;
            this.onTextParameterList.ForEach(parameter => clone.OnTextParameterList.Add(parameter.DeepClone()));
            this.offTextParameterList.ForEach(parameter => clone.OffTextParameterList.Add(parameter.DeepClone()));
            return clone;
        }

        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        /// <summary>
        /// This flag indicates weather the text has to be blinked or not.
        /// </summary>
        public bool IsBlinkOptionSelected
        {
            get { return isBlinkOptionSelected; }
            set { isBlinkOptionSelected = value; }
        }

        /// <summary>
        /// This flag indicates weather the text has to be inverted or not.
        /// </summary>
        public bool IsInvertOptionSelected
        {
            get { return isInvertOptionSelected; }
            set { isInvertOptionSelected = value; }
        }

        /// <summary>
        /// Size of the ON text as stored in the machine code.
        /// </summary>
        public int SizeOfONText
        {
            get { return sizeOfONText; }
            set { sizeOfONText = value; }
        }

        /// <summary>
        /// Text entries shown while the bit device is on.
        /// </summary>
        public List<MSGParameter> OnTextParameterList
        {
            get { return onTextParameterList; }
            set { onTextParameterList = value; }
        }

        /// <summary>
        /// Text entries shown while the bit device is off.
        /// </summary>
        public List<MSGParameter> OffTextParameterList
        {
            get { return offTextParameterList; }
            set { offTextParameterList = value; }
        }
    }
}

using System;

using WindLDR.CommonInterfaces;
using WindLDR.Globals.Enums;

namespace WindLDR.DataClasses
{
    public class EmbededDataBlock : IEmbededDataBlock
    {
        EnumEmailTextDataType type;
        string dataRegister;
        int repeatCount;
        int digit;
        int startPos;
        int endPos;
        int number;
        bool modified;

        EnumEmailTextDRConversionType conversionType = EnumEmailTextDRConversionType.BIN;


        public EmbededDataBlock()
        {
            // Default block: register D0000, DR type, binary, repeat 1, 7 digits. Modified is
            // false here, and the full constructor sets it to true.
            dataRegister = "D0000";
            type = EnumEmailTextDataType.DR;
            repeatCount = 1;
            digit = 7;
            conversionType = EnumEmailTextDRConversionType.BIN;
        }

        public EmbededDataBlock(string dataRegister, EnumEmailTextDataType type, int repeatCount, int noOfDigits, EnumEmailTextDRConversionType conversionType)
        {
            this.dataRegister = dataRegister;
            this.type = type;
            this.conversionType = conversionType;
            this.repeatCount = repeatCount;
            this.digit = noOfDigits;
            this.modified = true;
        }

        //Recognized Datat Register
        public string DataRegister
        {
            get { return dataRegister; }
        }

        public EnumEmailTextDataType Type
        {
            get { return type; }
        }

        /// <summary>
        /// Parameter to define if data regsiter is HEX, BCD, BIN or TEXT
        /// </summary>
        public EnumEmailTextDRConversionType ConvertType
        {
            get { return conversionType; }
        }

        /// <summary>
        /// No of digits of the current DR.
        /// </summary>
        public int Digits
        {
            get
            {
                return digit;
            }
        }

        public int RepeatCount
        {
            get { return repeatCount; }
        }


        //Property Added USed for Email Datablock

        public int StartPos
        {
            get { return startPos; }
            set { startPos = value; }
        }
        public int EndPos
        {
            get { return endPos; }
            set { endPos = value; }
        }


        /// <summary>
        /// This num starts at 0 and increments
        /// It defines the depcited occurance of the embedded datablock
        /// </summary>
        public int Number
        {
            get { return number; }
            set { number = value; }
        }


        /// <summary>
        /// TO Check if Modifor Removed to check in the update grid Positions
        /// User updates grid position sterans of modifeid is false valeu has to be set
        /// </summary>
        public bool IsModifed
        {
            get { return modified; }
            set { modified = value; }
        }

    }
}

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// Display formats for monitored operand values. Each comment gives the value range shown for
    /// that format.
    /// </summary>
    public class MonitorTypes
    {
        /// <summary>
        /// Zero means the format is not known.
        /// </summary>
        public const int UnknownUnit = 0;
        public const int Bit = 1; //bit
        public const int OneByte = 2; //one byte (special internal relay)
        public const int Word = 3; //Start data register "DT" USHEX2Byte - 0 ~ 65535(Default)
        public const int CurrentValue = 4; //Timer/Counter - current value used with USHEX2Byte - 0 ~ 65535(Default)
        public const int PresetValue = 5; //Timer/Counter - preset value used with USHEX2Byte - 0 ~ 65535(Default)
        public const int TimCnt = 6; //Timer/Counter
        public const int HSC0 = 7; //HSC 0,1,2,3
        public const int HSC1 = 8; //HSC 0,1,2,3
        public const int HSC2 = 9; //HSC 0,1,2,3
        public const int HSC3 = 10; //HSC 0,1,2,3
        public const int Long = 11; //Long Integer
        public const int ThreeWord = 12; //D1, D2, D3
        public const int EightWords = 13; //D1.1, D1.2, ... , D1.8
        public const int USDec2Byte = 14; //Start data register 'DT' - 2 bytes - unsigned decimal - 0 ~ 65535
        public const int SNDec2Byte = 15; //Start data register 'DT' - 2 bytes - signed decimal -32768 ~ +32767
        /// <summary>
        /// 4.295 billion is 2^32 - 1, which is 4,294,967,295.
        /// </summary>
        public const int USDec4Byte = 16; //Long integer - unsigned decimal - 0 ~ 4.295 billion
        /// <summary>
        /// The signed 4-byte range is -2,147,483,648 to 2,147,483,647, roughly plus or minus 2
        /// billion.
        /// </summary>
        public const int SNDec4Byte = 17; //Long intger - signed decimal - -2 billion ~ +2 billion
        public const int USHex2Byte = 18; //Start data register 'DT' - 2 bytes - unsigned hexadecimal - 0000 ~ FFFF
        public const int USHex4Byte = 19; //Long integer - unsigned hexadecimal - 0000 0000 ~ FFFF FFFF
        /// <summary>
        /// 3.402823E+38 is the largest finite single-precision value and 1.175494E-38 is the
        /// smallest normalized one. Both limits apply to the magnitude of the value.
        /// </summary>
        public const int Float4Byte = 20; //Long floating point - 3.402823E+38 ~ 1.175494E-38
        public const int CurrentValue32Bit = 21; //Timer/Counter - current value used with Long - 0 ~ 4.295 billion
        public const int PresetValue32Bit = 22; //Timer/Counter - preset value used with Long - 0 ~ 4.295 billion
        /// <summary>
        /// Codes 23 to 30 pair current or preset with each of the four decimal formats. Current
        /// values take 23 to 26 and preset values take 27 to 30, in the order US2, SN2, US4, SN4.
        /// </summary>
        public const int TimCntCurrentUSDEC2Byte = 23; //Timer/Counter
        public const int TimCntCurrentSNDEC2Byte = 24; //Timer/Counter
        public const int TimCntCurrentUSDEC4Byte = 25; //Timer/Counter
        public const int TimCntCurrentSNDEC4Byte = 26; //Timer/Counter
        public const int TimCntPresetUSDEC2Byte = 27; //Timer/Counter
        public const int TimCntPresetSNDEC2Byte = 28; //Timer/Counter
        public const int TimCntPresetUSDEC4Byte = 29; //Timer/Counter
        public const int TimCntPresetSNDEC4Byte = 30; //Timer/Counter
        public const int USBin2Byte = 31; //Maincontrol (checked)
        public const int ASCIIWord2Byte = 32; //Maincontrol (checked)
        public const int ASCIIDoubleWord4Byte = 33; //Maincontrol (checked)
        /// <summary>
        /// The value 34 is not used. TimCntOutput is 35.
        /// </summary>
        public const int TimCntOutput = 35; //Timer/Counter
        /// <summary>
        /// Values read in this format are shown as raw numbers, without formatting. No other
        /// format code means it, so it is numbered from 256.
        /// </summary>
        public const int ABPLCClass = 256;
    }
}

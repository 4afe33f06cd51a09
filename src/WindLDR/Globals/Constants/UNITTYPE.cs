/*
 * Int32 unit type codes from 0 to 30, each value used once, with UnknownUnitType at 0. Being
 * const, they are compiled into each caller that reads them.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public struct UNITTYPE
    {
        public const Int32 UnknownUnitType = 0;
        public const Int32 BitType = 1;
        public const Int32 OneByteType = 2;
        public const Int32 WordType = 3;
        public const Int32 CurrentValueType = 4;
        public const Int32 PresetValueType = 5;
        public const Int32 TimCntType = 6;
        /// <summary>
        /// HSC0Type to HSC3Type are 7–10 in a row, so counter n has code 7 + n; for counter 2 that
        /// is 9.
        /// </summary>
        public const Int32 HSC0Type = 7;
        public const Int32 HSC1Type = 8;
        public const Int32 HSC2Type = 9;
        public const Int32 HSC3Type = 10;
        public const Int32 LongType = 11;
        public const Int32 ThreeWordType = 12;
        public const Int32 EightWordsType = 13;
        public const Int32 UsDec2ByteType = 14;
        public const Int32 SnDec2ByteType = 15;
        public const Int32 UsDec4ByteType = 16;
        public const Int32 SnDec4ByteType = 17;
        public const Int32 UsHex2ByteType = 18;
        public const Int32 UsHex4ByteType = 19;
        public const Int32 Float4ByteType = 20;
        public const Int32 CurrentValue32bitType = 21;
        public const Int32 PresetValue32bitType = 22;
        /// <summary>
        /// The Current run 23–26 and the Preset run 27–30 repeat the order of 14–17 (UsDec2,
        /// SnDec2, UsDec4, SnDec4), so each code is its 14–17 counterpart plus 9 or plus 13. For
        /// example, SnDec2 at 15 gives 24 and 28.
        /// </summary>
        public const Int32 TimCntCurrentUsDec2ByteType = 23;
        public const Int32 TimCntCurrentSnDec2ByteType = 24;
        public const Int32 TimCntCurrentUsDec4ByteType = 25;
        public const Int32 TimCntCurrentSnDec4ByteType = 26;
        public const Int32 TimCntPresetUsDec2ByteType = 27;
        public const Int32 TimCntPresetSnDec2ByteType = 28;
        public const Int32 TimCntPresetUsDec4ByteType = 29;
        public const Int32 TimCntPresetSnDec4ByteType = 30;
    }
}

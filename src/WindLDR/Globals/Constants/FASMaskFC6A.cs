using System;

namespace WindLDR.Globals.Constants
{
    /// <summary>
    /// FAS is for Fa Library
    /// </summary>
    public class FASMaskFC6A
    {
        /// <summary>
        /// Define Memory Cartridge and Protection
        /// </summary>
        public struct MemoryCartridgeAndProtection
        {
            //Reserved 128 is MSB
            public const byte MemoryCartridge = 0x80;
            /// <summary>
            /// Protection sits in the low three bits, so b &amp; 0x07 gives 0 to 7, for example
            /// 0x83 gives 3, while 0x80 separately flags the cartridge.
            /// </summary>
            public const byte Protection = 0x07;
        }


        /// <summary>
        /// Define HSC special relay for counting mode
        /// </summary>
        public struct HSCDetail
        {
            //0b11
            public const int CountingMode = 0x03;
            //0b1100
            public const int ComparisonAction = 0x0C;
            //Reserved, 64 is high bit, 16 is low bit, total 3 bits
            public const int NumOfComparison = 0x70;
            //Reserved, 128 is MSB
            public const int ResetInput = 0x80;


            /// <summary>
            /// These flags use bits 0 to 7, so any mix fits in one byte and each flag is tested
            /// with AND.
            /// </summary>
            public const int OverflowComparison = 0x0001;
            public const int UnderflowComparison = 0x0002;
            public const int Comparison1 = 0x0004;
            public const int Comparison2 = 0x0008;
            public const int Comparison3 = 0x0010;
            public const int Comparison4 = 0x0020;
            public const int Comparison5 = 0x0040;
            public const int Comparison6 = 0x0080;
        }

        /// <summary>
        /// Define Special Input for FC6A
        /// </summary>
        public struct SpecialInput
        {
            /// <summary>
            /// The low four bits hold the input type, for example 0x47 &amp; 0x000F gives 7. Bits
            /// 4, 5 and 6 are separate flags that can be set alongside it.
            /// </summary>
            public const int InputType = 0x000F;
            public const int FallingEdge = 0x0010;
            public const int RisignEdge = 0x0020;
            /// <summary>
            /// Bit 6 is extra beyond the FT1A edge flags, so FT1A masks must not be used on FC6A
            /// values.
            /// </summary>
            public const int KeepHSCCurrentValue = 0x0040;
        }
    }
}

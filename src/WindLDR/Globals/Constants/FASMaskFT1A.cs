/*
 * Bit masks for reading packed FT1A fields: memory cartridge and protection, HSC mode and
 * comparison flags, and special-input group bits.
 */
namespace WindLDR.Globals.Constants
{
    public class FASMaskFT1A
    {

        public struct MemoryCartridgeAndProtection
        {
            //Reserved 128 is MSB
            public const byte MemoryCartridge = 0x80;
            /// <summary>
            /// Low three bits, 0 to 7; masking 0x85 gives 0x80 with MemoryCartridge and 0x05 with
            /// Protection.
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
            /// One bit per comparison, from bit 0 for overflow up to bit 7 for Comparison6; the
            /// padded literals still fit in int.
            /// </summary>
            public const int OverflowComparison = 0x0000000000000001;
            public const int UnderflowComparison = 0x0000000000000002;
            public const int Comparison1 = 0x0000000000000004;
            public const int Comparison2 = 0x0000000000000008;
            public const int Comparison3 = 0x0000000000000010;
            public const int Comparison4 = 0x0000000000000020;
            public const int Comparison5 = 0x0000000000000040;
            public const int Comparison6 = 0x0000000000000080;
        }

        public struct SpecialInputGroup
        {
            /// <summary>
            /// Low four bits hold the input value and bits 4 and 5 the edges, so 0x23 yields 3 with
            /// RisignEdge set.
            /// </summary>
            public const int SpecialInput = 0x000F;
            public const int FallingEdge = 0x0010;
            public const int RisignEdge = 0x0020;
        }
    }
}

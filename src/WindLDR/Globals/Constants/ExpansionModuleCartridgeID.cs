/*
 * Gives each cartridge and expansion module type a byte ID, all distinct, with 0xFF kept for
 * Unconnected; as const values, they are copied into callers in other assemblies at build time.
 */
namespace WindLDR.Globals.Constants
{
    public class ExpansionModuleCartridgeID
    {
        //cartridge id definition
        public const byte FC6A_J2Cx = 0x20;
        public const byte FC6A_J4Ax = 0x21;
        public const byte FC6A_J8Ax = 0x22;
        public const byte FC6A_K2Ax = 0x23;
        public const byte FC6A_K4Ax = 0x24;
        public const byte FC6A_L06Ax = 0x25;
        public const byte FC6A_L03CNx = 0x26;
        public const byte FC6A_J4CNx = 0x27;
        public const byte FC6A_J8CUx = 0x28;
        public const byte FC6A_F2Mx = 0x29;
        public const byte FC6A_F2MRx = 0x2A;
        public const byte FC6A_J4CHxY = 0x2B;
        /// <summary>
        /// Out of numeric order: 0x18 and 0x19 fall below the 0x20 to 0x2B run above.
        /// </summary>
        public const byte FC6A_PH1 = 0x18;
        public const byte FC6A_EXM2x = 0x19;

        //Dedicated bus connection
        public const byte FC6A_PJ2A = 0x00;
        public const byte FC6A_PK2AV = 0x01;
        public const byte FC6A_PK2AW = 0x02;
        public const byte FC6A_PJ2CP = 0x03;
        public const byte FC6A_PC1 = 0x06;
        public const byte FC6A_PC3 = 0x07;
        public const byte FC6A_PC4 = 0x0C;

        /// <summary>
        /// These take further free codes, 0x2E, 0x1B, 0x2C, 0x1A and 0x40; a new ID must avoid
        /// every value already in use, 0xFF included.
        /// </summary>
        public const byte FC6A_SIF52x = 0x2E;
        public const byte FC6A_HPH1 = 0x1B;
        public const byte FC6A_EXM1M = 0x2C;
        public const byte FC6A_EXM1Sx = 0x1A;
        public const byte FC6A_SAK6x = 0x40;

        //Unconnected
        public const byte Unconnected = 0xFF;
    }
}

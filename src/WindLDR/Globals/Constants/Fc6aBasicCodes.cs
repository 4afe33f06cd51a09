/*
 * Eight Int32 constants 0x00 to 0x07 in L/H pairs. 0x02 is INST_CODE_L here but JUMP_CODE_L in the
 * Adv layouts.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public struct Fc6aBasicCodes
    {
        public const Int32 SP_CODE_L = 0x00;
        public const Int32 SP_CODE_H = 0x01;
        public const Int32 INST_CODE_L = 0x02;
        public const Int32 INST_CODE_H = 0x03;
        public const Int32 DATA_CODE_L = 0x04;
        public const Int32 DATA_CODE_H = 0x05;
        public const Int32 OPERAND_CODE_L = 0x06;
        public const Int32 OPERAND_CODE_H = 0x07;
    }
}

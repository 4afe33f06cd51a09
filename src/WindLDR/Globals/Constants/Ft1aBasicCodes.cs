/*
 * Eight consecutive constants, 0x00 to 0x07, in four L/H pairs, with OPERAND_CODE_H at 0x07 as the
 * highest value.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public struct Ft1aBasicCodes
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

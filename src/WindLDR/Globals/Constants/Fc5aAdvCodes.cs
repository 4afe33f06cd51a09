/*
 * Nine Int32 constants valued 0x00 to 0x08 in declaration order, with each _L/_H pair on adjacent
 * values; the other Adv code structs repeat this layout.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public struct Fc5aAdvCodes
    {
        public const Int32 SP_CODE_L = 0x00;
        public const Int32 SP_CODE_H = 0x01;
        public const Int32 JUMP_CODE_L = 0x02;
        public const Int32 JUMP_CODE_H = 0x03;
        public const Int32 INST_CODE1 = 0x04;
        public const Int32 INST_CODE2 = 0x05;
        public const Int32 SUB_CODE1 = 0x06;
        public const Int32 SUB_CODE2 = 0x07;
        public const Int32 DATA_CODE = 0x08;
    }
}

/*
 * Nine constants, 0x00 to 0x08, identical in names and values to the other Adv code structs, JUMP
 * pair at 0x02 and 0x03.
 */
using System;

namespace WindLDR.Globals.Constants
{
    public struct Ft1jAdvCodes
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

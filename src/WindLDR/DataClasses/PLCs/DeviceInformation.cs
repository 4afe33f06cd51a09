using System;

using CommonClasses;
using WindLDR.Globals;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Operand Informations
    /// </summary>
    public struct OperandInfo
    {
        /// <summary>
        /// Character of Operand
        /// </summary>
        public const int CharCode = 0;

        /// <summary>
        /// Max digit of Address NOT including the Sign.
        /// Ex. +1234567 is 7Digits
        /// </summary>
        public const int DigitType = 1;

        // Address Offset is used to mapping 17 bits address --> Physical space( Array ) --> 16 bits
        //
        // Ex. Timer Address: 0 - 7,90,000  or Timer Range: T0   - T99
        //     Physical Space: 0 - 767, 899 or Timer : T000 - T767, T100  - T:899
        //
        // Ex. Timer Address: 200, AddressOffset = -100 --> Physical Space 100
        // 
        public const int AddressOffset = 2;

        /// <summary>
        /// Digit Range
        /// Ex. Timer Range, T000000 to T000999,000,000
        /// </summary>
        public const int AddressFrom = 3;

        /// <summary>
        /// Digit Range
        /// Ex. Timer Range, T000000 to T000999,000,000
        /// </summary>
        public const int AddressTo = 4;

        /// <summary>
        /// User Operand Start Address
        /// if( DigitType == Timer || DigitType == Counter
        ///    StartNum = 8
        /// else
        ///    StartNum = 6      for Ex. 1 Byte Width Operand
        ///    StartNum = 6,110  for Ex. 1 Bit  Width Operand
        /// </summary>
        public const int StartNum = 5;

        /// <summary>
        /// Operand Unit Width
        /// </summary>
        public const int Type = 6;
        /// <summary>
        /// TimCntType is index 8, past DataType at 7, even though it is declared first. The column
        /// indices 0 to 8 are all distinct.
        /// </summary>
        public const int TimCntType = 8;

        /// <summary>
        /// DataType sits at index 7, directly after Type at 6, in the same index space as the other
        /// OperandInfo columns.
        /// </summary>
        public const int DataType = 7;
    }

    /// <summary>
    /// Operand Types
    /// </summary>
    public struct OperandType
    {
        /// <summary>
        /// Input Relay, Bit Width 1, Single Entry only
        /// </summary>
        public const int InputRelay = 0;
        /// <summary>
        /// Output Relay, Bit Width 1, Single Entry only
        /// </summary>
        public const int OutputRelay = 1;
        /// <summary>
        /// Shift Relay, Bit Width 1, Single Entry only
        /// </summary>
        public const int ShiftRegister = 2;
        /// <summary>
        /// Internal Relay, Bit Width 1 and 16
        /// </summary>
        public const int InternalRelay = 3;
        /// <summary>
        /// ASI standard Internal Relay , Bit Width 1 and 16
        /// </summary>
        public const int AsiInternalRelay = 4;
        /// <summary>
        /// Special Internal Relay, Bit Width 1 and 16
        /// </summary>
        public const int SpecialInternalRelay = 5;
        /// <summary>
        /// Timer, Bit Width 1
        /// </summary>
        public const int Timer = 6;
        /// <summary>
        /// Counter, Bit Width 1
        /// </summary>
        public const int Counter = 7;
        /// <summary>
        /// Data Register, Bit Width 16
        /// </summary>
        public const int DataRegister = 8;
        /// <summary>
        /// ASI Standard Data Register, Bit Width 16
        /// </summary>
        public const int AsiDataRegister = 9;
        /// <summary>
        /// Extended Data Register, Bit Width 16
        /// </summary>
        public const int ExtendedDataRegister = 10;
        /// <summary>
        /// Special Data Register, Bit Width 16, 32
        /// </summary>
        public const int SpecialDataRegister = 11;
        /// <summary>
        /// Link Register
        /// </summary>
        public const int LinkRegister = 12;
        /// <summary>
        /// Link Register Bit
        /// </summary>
        public const int LinkRegisterBit = 13;
        /// <summary>
        /// Constant
        /// </summary>
        public const int Constant = 14;
        /// <summary>
        /// Invalid is 15 but not the highest value, because types 16 to 20 follow it. It therefore
        /// cannot serve as a count or an upper bound for operand types.
        /// </summary>
        public const int Invalid = 15;
        /// <summary>
        /// The values from 16 on come after Invalid, so a check like "type &lt; Invalid" would
        /// reject these types.
        /// </summary>
        public const int ExpansionDataRegister = 16;
        public const int BlockRelay = 17;
        public const int AnalogInput = 18;
        /// <summary>
        /// Umacro Local Device..
        /// </summary>
        public const int UmacroLocalDevice = 19;
        /// <summary>
        /// FC-3PL index register for FDC7N8
        /// </summary>
        public const int IndexRegister = 20;
    }
}

/*
 * Turns the operands of compiled ladder instructions into machine-code bytes held in the IMnemonic
 * objects of a mnemonic list, and turns such bytes back into operand text. Most Process methods
 * take the index of an instruction's mnemonic and encode the operand mnemonics that follow it,
 * mostly through helper.ProcessAllocationNumber. They add up the bytes those operands take, write
 * half of that total into byte 2 of the instruction mnemonic, and return how many operand
 * mnemonics they handled. Many also read bits 4 to 6 of the instruction's byte 5, pass them along
 * with each operand, and set flag bits in bytes 5 to 7. GetMnemonicOperand runs the reverse path:
 * it decodes one tagged operand per call and advances an offset held by the caller.
 * ConvertModbusMasterInstruction builds a byte block for each port from a program's Modbus
 * settings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.TagManager;
using global::CommonInterfaces;
using WindLDR.Globals.Structures;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using System.Windows;
using WindLDR.CommonInterfaces.BinaryCodeGenerator;
using System.Windows.Forms;

namespace WindLDR.DataClasses.PLCs
{
    /// <summary>
    /// Base implementation of IBinaryCodeGenerator. Its methods are grouped by instruction family,
    /// and within a family the operatorID argument, compared against the private ID constants
    /// below, picks a variant. Most members are virtual, and many of them only return 0, so a
    /// subclass can replace any single encoding without touching the rest.
    /// </summary>
    public class BinaryCodeGeneratorBase : IBinaryCodeGenerator
    {
        /// <summary>
        /// Length of the scratch arrays handed to helper.GetOperandMacCode. The byte count that
        /// call returns is then used to copy bytes out of such an array, so that count must not
        /// exceed this length.
        /// </summary>
        public static readonly int MAX_DEVICEADD_SIZE = 8;
        /// <summary>
        /// Created in the constructor and used by nearly every method here. It supplies
        /// ProcessAllocationNumber, GetOperandMacCode, the operand_table read by
        /// GetMnemonicOperand, and the Timcnt and Cctal values passed or compared below.
        /// </summary>
        protected BinaryCodeGeneratorHelper helper;

        /// <summary>
        /// In this class only the CMP encoder reads it, to fetch the localized text that marks the
        /// OR form of a comparison.
        /// </summary>
        protected XMLResourceManager resourceManager = XMLResourceManager.Default;

        /// <summary>
        /// Compared with operatorID in ProcessFIEXTypeInstructionOperand. For this operator the
        /// operand is encoded with class 4 instead of 5.
        /// </summary>
        private const int ID_INSTRUCTION_OPERATORID_FIEXW = 1341;
        // Serial-bus master blocks of ports 2 to 10: the block type bytes that PLCFC5ABook reads
        // back as the port of each block.
        private const int ID_INSTRUCTION_OPERATORID_MODCK1 = 117;
        private const int ID_INSTRUCTION_OPERATORID_MODCK2 = 136;
        private const int ID_INSTRUCTION_OPERATORID_MODCK3 = 137;
        private const int ID_INSTRUCTION_OPERATORID_MODCK4 = 138;
        private const int ID_INSTRUCTION_OPERATORID_MODCK5 = 139;
        private const int ID_INSTRUCTION_OPERATORID_MODCK6 = 140;
        private const int ID_INSTRUCTION_OPERATORID_MODCK7 = 145;
        private const int ID_INSTRUCTION_OPERATORID_MODCK8 = 146;
        private const int ID_INSTRUCTION_OPERATORID_MODCK9 = 147;
        /// <summary>
        /// Each remaining ID is compared with an operator argument in exactly one method below,
        /// where it selects a branch: MOVW in MOV, HTOAS, TCHAS and TCHEX in HexToASCII, DGRD in
        /// DGRD, TXD1/TXD2 in TXD, the three D_ IDs in Puls, AVRG in AVRG, and DI, COMRS and CPADI
        /// in the macro encoder.
        /// </summary>
        private const int ID_INSTRUCTION_OPERATORID_MOVW = 1333;
        private const int ID_INSTRUCTION_OPERATORID_HTOAS = 1098;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_TCHAS = 1115;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_TCHEX = 1116;
        private const int ID_DATA_LINK_INSTRUCTION_OPERATORID_DGRD = 1079;
        private const int ID_INSTRUCTION_OPERATORID_TXD1 = 1090;
        private const int ID_INSTRUCTION_OPERATORID_TXD2 = 1091;
        private const int ID_UNITTEST_INSTRUCTION_OPERATORID_D_CPLSO = 1268;
        private const int ID_UNITTEST_INSTRUCTION_OPERATORID_D_CPLSF = 1269;
        private const int ID_UNITTEST_INSTRUCTION_OPERATORID_D_WAVE = 1270;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_AVRG = 1137;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_DI = 1050;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_COMRS = 1295;
        private const int ID_CONTROL_INSTRUCTION_OPERATORID_CPADI = 1290;

        public BinaryCodeGeneratorBase()
        {
            helper = new BinaryCodeGeneratorHelper();
        }
        #region IBinaryCodeGenerator Members
        /// <summary>
        /// Encodes the single operand of a load-type instruction into the instruction's own
        /// mnemonic. A function-block operand is handed to ProcessDRBitAccessInstructionOperand,
        /// which fills bytes 0 to 9; byte 2 and the record length are then fixed here. Any other
        /// operand is bit-encoded by the helper and copied in from byte 2 onward. No operand
        /// mnemonics follow, so the return value is the bit-access method's 0 or the plain 0.
        /// </summary>
        public virtual int ProcessLODTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = prevMnemonic.Operand;
            #region Find Out input and output number in function block
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.FunctionBlock)
            {
                int addSize = ProcessDRBitAccessInstructionOperand(mnemonicList, ithCommand, operatorID);
                // Operators 1003, 1004, 1007 and 1008 are the four that
                // ProcessDRBitAccessInstructionOperand gives the high byte 0x73. They get an
                // 8-byte record with word count 2. All others get 10 bytes and word count 3, with
                // bytes 8 and 9 written as zero after the bit-access call.
                if ((operatorID == 1003
                    || operatorID == 1004
                    || operatorID == 1007
                    || operatorID == 1008)
                    == false)
                {
                    prevMnemonic.SetMachineCode(2, 3);
                    prevMnemonic.SetMachineCode(8, 0);
                    prevMnemonic.SetMachineCode(9, 0);
                    prevMnemonic.MachineCodeBytes = 10;
                }
                else
                {
                    prevMnemonic.SetMachineCode(2, 2);
                    prevMnemonic.MachineCodeBytes = 8;
                }
                return addSize;
            }
            else
            {
                // The helper fills this 8-byte buffer with the operand's encoding as a Bit type
                // and returns its length. The bytes land at offsets 2 and up, and MachineCodeBytes
                // is left as it was.
                byte[] mCode = new byte[MAX_DEVICEADD_SIZE];
                int sumSize = helper.GetOperandMacCode(ref mCode, EnumDataTypes.Bit
                    , 255
                    , GlobalFunctions.GetOperandType(operand)
                    , operand);
                for (int i = 0; i < sumSize; i++)
                {
                    prevMnemonic.SetMachineCode(i + 2, mCode[i]);
                }
            }
            #endregion
            return 0;
        }

        /// <summary>
        /// A literal operand "1" sets bit 0 of byte 7. Then the three operand mnemonics after the
        /// instruction are encoded with class 4 and no type bits. Example: if each of them takes 4
        /// bytes, mcodeByte is 4 + 12 = 16 and byte 2 becomes 8.
        /// </summary>
        public virtual int ProcessTADDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            if (currMnemonic.Operand.Equals("1"))
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | (byte)1));
            }
            for (int i = 0; i < 3; i++)
            {
                mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0));
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// The operand is a small integer that replaces the low nibble of byte 7, keeping its high
        /// nibble. Example: byte 7 of 0x35 with operand "2" gives 0x32. A negative operand returns
        /// 0 before anything is written. Convert.ToInt32 throws on text that is not a number. One
        /// operand mnemonic follows, so the method returns 1.
        /// </summary>
        public virtual int ProcessFIEXTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            int nParseByte = 1;
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            // Bits 4 to 6 of byte 5 are read before any write, and every operand is encoded with
            // them.
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            byte operandLowBits = (byte)(currMnemonic.GetMachineCode(7) & 0xF0);
            int byteIndex = Convert.ToInt32(currMnemonic.Operand);
            if (byteIndex < 0)
            {
                return 0;
            }
            currMnemonic.SetMachineCode(7, (byte)(operandLowBits | byteIndex));

            if (operatorID == ID_INSTRUCTION_OPERATORID_FIEXW)
            {
                mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, operandHighBits));
            }
            else
            {
                mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 5, operandHighBits));
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return nParseByte;
        }

        /// <summary>
        /// Same byte-7 handling as FIEX, but with four operand mnemonics. The existing comments
        /// give the width of each pair; the method returns 4 even though mcodeByte counts the
        /// bytes.
        /// </summary>
        public virtual int ProcessFIFOFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int nParseByte = 4;
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            byte operandLowBits = (byte)(currMnemonic.GetMachineCode(7) & 0xF0);
            int byteIndex = System.Convert.ToInt32(currMnemonic.Operand);
            if (byteIndex < 0)
            {
                return 0;
            }
            currMnemonic.SetMachineCode(7, (byte)(operandLowBits | byteIndex));
            // the first and second allocation value should be 16 bit unsigned value
            for (int i = 1; i < 3; i++)
            {
                mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, 4, operandHighBits));
            }
            // the third and fourth allocation value should be 32 bit unsigned value
            for (int i = 3; i < 5; i++)
            {
                mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, 5, operandHighBits));
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return nParseByte;
        }

        /// <summary>
        /// The first two operands carry the instruction's type bits and the last two are encoded
        /// with 0. Unlike TADD, the byte total starts at 2 rather than 4.
        /// </summary>
        public virtual int ProcessNDSRCTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1, 4, operandHighBits);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2, 4, operandHighBits);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3, 4, 0);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 4, 4, 0);
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 4;
        }

        /// <summary>
        /// Three operands, all with class 4 and no type bits, on a base of 2 bytes.
        /// </summary>
        public virtual int ProcessPINGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            for (int i = 0; i < 3; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0);
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// Two operands with class 4 and no type bits, on a base of 4 bytes.
        /// </summary>
        public virtual int ProcessScriptTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            for (int i = 0; i < 2; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, 4, 0);
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 2;
        }

        /// <summary>
        /// The helper encodes the timer or counter and its set value. It reports the byte count,
        /// the encoded bytes and which of the two kinds the instruction is. The set-value mnemonic
        /// after the instruction takes that count plus 4 as its length. The encoded bytes are then
        /// also copied into the matching information list.
        /// </summary>
        public virtual int ProcessTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex
            , int OperatorID, ref List<byte> timerInformationData, ref List<byte> counterInformationData, bool isEndianUpperWord)
        {
            int parseByte = 1;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex + parseByte);
            int mCodeBytes = 0;
            byte[] mCode = null;
            bool isTimInstruction = false;
            bool isCntInstruction = false;

            helper.ProcessTIMTypeInstructionOperand(mnemonicList, commandIndex, OperatorID, ref timerInformationData, ref counterInformationData
                , isEndianUpperWord, ref mCodeBytes, ref mCode, ref isTimInstruction, ref isCntInstruction);

            // The 4 is added before both the set-value length and the word count are derived.
            // Example: if the helper reports 4 bytes, the set-value mnemonic is 8 bytes long and
            // byte 2 becomes 1 + 8 / 2 = 5.
            mCodeBytes += 4;
            currMnemonic.MachineCodeBytes = (short)mCodeBytes;			// set byte size of the mnemonic object;
            prevMnemonic.SetMachineCode(2, (byte)(1 + mCodeBytes / 2));	// sets INT3 area

            // mCode must have been set by the helper, since it starts as null. The target list
            // must already hold at least mCode.Length items, because assigning through the List
            // indexer replaces items and throws ArgumentOutOfRangeException instead of growing the
            // list.
            for (int i = 0; i < mCode.Length; i++)
            {
                if (isTimInstruction)
                {
                    timerInformationData[i] = mCode[i];
                }
                if (isCntInstruction)
                {
                    counterInformationData[i] = mCode[i];
                }
            }

            return parseByte;
        }

        /// <summary>
        /// Gives each SOT instruction a sequence number. The caller's counter is written as a
        /// little-endian word into bytes 2 and 3, then incremented, so successive calls number the
        /// instructions 0, 1, 2 and so on in call order. Convert.ToUInt16 throws OverflowException
        /// if the counter is negative or above 65535. The operand lives on the instruction itself,
        /// so the method returns 0.
        /// </summary>
        public virtual int ProcessSOTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand
            , ref int nextSotNumber)
        {
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            ushort operationData = Convert.ToUInt16(nextSotNumber);
            prevMnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(operationData));
            prevMnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(operationData));
            nextSotNumber = nextSotNumber + 1;
            return 0;
        }

        /// <summary>
        /// The instruction's own operand is reduced to its monitor number in bytes 4 and 5. The set
        /// value in the next mnemonic is encoded by type. A set value that is neither a counter, a
        /// data register nor a constant leaves that mnemonic and byte 2 unwritten.
        /// </summary>
        public virtual int ProcessCCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 1;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand + nParseByte);
            string monitorStr = prevMnemonic.Operand;
            string operand = currMnemonic.Operand;
            long monitorNo = GlobalFunctions.GetMonitorNumber(monitorStr);
            prevMnemonic.SetMachineCode(4, GlobalFunctions.LOWBYTE(Convert.ToUInt16(monitorNo)));
            prevMnemonic.SetMachineCode(5, GlobalFunctions.HIBYTE(Convert.ToUInt16(monitorNo)));
            // Check the Operand Type.
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operand);
            #region Count Instructions
            // For a counter or data-register set value, byte 1 is lowered by 4, so it must be at
            // least 4 or Convert.ToByte throws. The helper encoding is followed by two zero bytes.
            // Example: a 2-byte encoding becomes 4 bytes and byte 2 becomes 4 / 2 + 1 = 3, the
            // same word count the constant branch writes.
            if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.DataRegister)
            {
                prevMnemonic.SetMachineCode(1, Convert.ToByte(
                    prevMnemonic.GetMachineCode(1) - 4));
                byte[] mCode = new byte[MAX_DEVICEADD_SIZE];
                int sumCode = helper.GetOperandMacCode(ref mCode, prevMnemonic.GetDataType()
                    , helper.Timcnt
                    , operandType
                    , operand);
                for (int i = 0; i < sumCode; i++)
                {
                    currMnemonic.SetMachineCode(i, mCode[i]);
                }
                for (int i = 0; i < 2; i++)
                {
                    currMnemonic.SetMachineCode(i + sumCode, 0);
                }
                sumCode += 2;
                currMnemonic.MachineCodeBytes = Convert.ToInt16(sumCode);
                prevMnemonic.SetMachineCode(2, (byte)((sumCode / 2) + 1));
            }
            #endregion
            else if (operandType == EnumOperandTypes.Constant)
            {
                // The constant is stored as a 16-bit little-endian value plus two zero bytes.
                // Convert.ToUInt16 throws OverflowException for values above 65535.
                uint value = (uint)GlobalFunctions.GetMonitorNumber(operand);
                currMnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(Convert.ToUInt16(value)));
                currMnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(Convert.ToUInt16(value)));
                currMnemonic.SetMachineCode(2, 0x00);
                currMnemonic.SetMachineCode(3, 0x00);
                currMnemonic.MachineCodeBytes = 4;						// set byte size of the mnemonic object
                prevMnemonic.SetMachineCode(2, 0x03);				// sets INT3 area
            }
            return nParseByte;
        }

        /// <summary>
        /// Unlike CC, the counter operand is encoded here into the instruction mnemonic from byte
        /// 4, and the instruction grows to 4 plus that length. Byte 2 then gets the counter bytes
        /// plus the set-value bytes, halved, with no extra word. Example: a 2-byte counter and a
        /// constant (4 bytes) give byte 2 = 3.
        /// </summary>
        public virtual int ProcessDCTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 1;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand + nParseByte);
            string counterNo = prevMnemonic.Operand;
            string setValueOperand = currMnemonic.Operand;

            byte[] mCode = new byte[MAX_DEVICEADD_SIZE];
            int sumCode = helper.GetOperandMacCode(ref mCode, prevMnemonic.GetDataType()
                , helper.Timcnt
                , GlobalFunctions.GetOperandType(counterNo)
                , counterNo);
            for (int i = 0; i < sumCode; i++)
            {
                prevMnemonic.SetMachineCode(i + 4, mCode[i]);
            }
            prevMnemonic.MachineCodeBytes = Convert.ToInt16(4 + sumCode);
            int counterCodeBytes = sumCode;
            sumCode = 0;

            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(setValueOperand);
            #region Count Instructions
            // A device set value lowers byte 1 by 1 rather than CC's 4. It is encoded with class 4
            // in place of helper.Timcnt, then padded with two zero bytes.
            if (operandType == EnumOperandTypes.Counter || operandType == EnumOperandTypes.DataRegister)
            {
                prevMnemonic.SetMachineCode(1, Convert.ToByte(
                    prevMnemonic.GetMachineCode(1) - 1));
                mCode = new byte[MAX_DEVICEADD_SIZE];
                sumCode = helper.GetOperandMacCode(ref mCode, prevMnemonic.GetDataType()
                    , 4
                    , operandType
                    , setValueOperand);
                for (int i = 0; i < sumCode; i++)
                {
                    currMnemonic.SetMachineCode(i, mCode[i]);
                }
                for (int i = 0; i < 2; i++)
                {
                    currMnemonic.SetMachineCode(i + sumCode, 0);
                }
                sumCode += 2;
            }
            #endregion
            else if (operandType == EnumOperandTypes.Constant)
            {

                // The cast to ushort keeps only the low 16 bits in the default unchecked context,
                // where CC's Convert.ToUInt16 throws instead.
                ushort value = (ushort)GlobalFunctions.GetMonitorNumber(setValueOperand);
                currMnemonic.SetMachineCode(0, GlobalFunctions.LOWBYTE(value));
                currMnemonic.SetMachineCode(1, GlobalFunctions.HIBYTE(value));
                currMnemonic.SetMachineCode(2, 0);
                currMnemonic.SetMachineCode(3, 0);
                sumCode = 4;
            }

            // If the set value matched neither branch, sumCode is still 0, so the set-value
            // mnemonic gets length 0 and byte 2 counts only the counter bytes.
            currMnemonic.MachineCodeBytes = Convert.ToInt16(sumCode);
            prevMnemonic.SetMachineCode(2, (byte)((counterCodeBytes + sumCode) / 2));
            return nParseByte;
        }

        /// <summary>
        /// Encodes a source and a destination, at mnemonics +1 and +2. The destination uses class
        /// 5, or class 4 when the operator is MOVW. A RepeatChar other than '-' on either operand
        /// sets bit 0 (source) or bit 2 (destination) of byte 7.
        /// </summary>
        public virtual int ProcessMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operatorID)
        {
            int nParseByte = 2;
            bool bModifierCheck = false;

            int mCodeBytes = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(mnemonic.GetMachineCode(5) & 0x70);
            mCodeBytes += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, operandHighBits);

            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 0x01));
                bModifierCheck = true;
            }
            int operand2Type = 5;
            if (operatorID == ID_INSTRUCTION_OPERATORID_MOVW)
            {
                operand2Type = 4;
            }
            mCodeBytes += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, operand2Type, operandHighBits);
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFB) | 0x04));
                bModifierCheck = true;
            }
            // When either operand has such a RepeatChar, the mnemonic at +3 holds a number that
            // goes into byte 6 with bit 7 set, and its own length is cleared. Example: "5" gives
            // 0x85. This third mnemonic raises the return value from 2 to 3.
            if (bModifierCheck == true)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string mCode = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                mnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(mCode) | 0x80));
                nParseByte++;
            }

            mnemonic.SetMachineCode(2, (byte)(mCodeBytes / 2));
            return nParseByte;
        }

        /// <summary>
        /// Encodes four operands at +1 to +4, plus an optional fifth value at +5 read the same way
        /// as in MOV. Operands 2 and 4 are only encoded when they are not constants; a non-constant
        /// one sets bit 3 or bit 4 of byte 7. The return value is 4, or 5 when the +5 value is
        /// used.
        /// </summary>
        public virtual int ProcessIMOVTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 4;
            bool bModifierCheck = false;
            int mCodeBytes = 4;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);

            // the first operand should be 32 bit data
            mCodeBytes += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0);

            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                mnemonic.SetMachineCode(7, (byte)((mnemonic.GetMachineCode(7) & 0xFE) | 0x01));
                bModifierCheck = true;
            }

            // The length is cleared before the type test, so a constant here keeps length 0 and
            // adds nothing to the byte total.
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 2).Operand) != EnumOperandTypes.Constant)
            {
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) & 0xF7 | 0x08));
                mCodeBytes = mCodeBytes + helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0);
            }

            mCodeBytes = mCodeBytes + helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, 0);
            if (mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != '-')
            {
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) & 0xFB | 0x04));
                bModifierCheck = true;
            }

            mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
            if (GlobalFunctions.GetOperandType(mnemonicList.GetMnemonic(ithCommand + 4).Operand) != EnumOperandTypes.Constant)
            {
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) & 0xEF | 0x10));
                mCodeBytes = mCodeBytes + helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0);
            }

            if (bModifierCheck == true)
            {
                mnemonicList.GetMnemonic(ithCommand + 5).MachineCodeBytes = 0;
                string mCode = mnemonicList.GetMnemonic(ithCommand + 5).Operand;
                // Convert.ToByte is used here, where MOV and CMP use Convert.ToUInt16, so text
                // above 255 throws OverflowException instead of being cut down to a byte by the
                // cast.
                mnemonic.SetMachineCode(6, (byte)(Convert.ToByte(mCode) | 0x80));
                nParseByte++;
            }

            mnemonic.SetMachineCode(2, (byte)(mCodeBytes / 2));
            return nParseByte;
        }

        /// <summary>
        /// The first three operands carry the instruction's type bits. The fourth is encoded with
        /// helper.Timcnt and 0xFF in place of type bits.
        /// </summary>
        public virtual int ProcessICMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int mcodeByte = 2;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            for (int i = 0; i < 3; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, i + 1, 4, operandHighBits);
            }
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, helper.Timcnt, 0xFF);
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 4;
        }

        /// <summary>
        /// Three operands: the first two with class 4 and the third with class 5, all with the
        /// instruction's type bits. Bits 0, 1 and 2 of byte 7 flag a RepeatChar on operands 1, 2
        /// and 3. The optional value at +4 goes into byte 6 as in MOV.
        /// </summary>
        public virtual int ProcessCMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 3;
            bool bModifierCheck = false;
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand1 = currMnemonic.Operand;
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            // The instruction's own operand is compared with the current localized IDS_OR text. A
            // match sets bit 3 of byte 7, so this test depends on the active resource language.
            if (operand1.Equals(resourceManager.GetMLString("IDS_OR")))
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xF7 | 0x08));
            }
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, operandHighBits));
            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xFE | 0x01));
                bModifierCheck = true;
            }
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, operandHighBits));
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xFD | 0x02));
                bModifierCheck = true;
            }
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, operandHighBits));
            if (mnemonicList.GetMnemonic(ithCommand + 3).RepeatChar != '-')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xFB | 0x04));
                bModifierCheck = true;
            }
            if (bModifierCheck == true)
            {
                mnemonicList.GetMnemonic(ithCommand + 4).MachineCodeBytes = 0;
                string mCode = mnemonicList.GetMnemonic(ithCommand + 4).Operand;
                currMnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(mCode) | 0x80));
                nParseByte++;
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return nParseByte;
        }

        /// <summary>
        /// The local named nParseByte holds the byte total here, not the returned count. Operands 1
        /// and 2 pass 0xFF as type bits and operands 3 and 4 pass 0. The method always returns 4.
        /// </summary>
        public virtual int ProcessSFTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte;
            nParseByte = 2;
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, 0xFF));
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, 0xFF));
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 4, 0x00));
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 4, 4, 0x00));
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, (byte)(nParseByte / 2));
            return 4;
        }

        /// <summary>
        /// Only operand 1 is encoded. The value in the mnemonic at +2 becomes byte 7 directly and
        /// that mnemonic's length is cleared; Convert.ToByte limits it to 0 to 255. The method
        /// returns 2 because mnemonics +1 and +2 are both used.
        /// </summary>
        public virtual int ProcessROTLTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 4;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1
                , helper.Timcnt, operandHighBits));
            mnemonicList.GetMnemonic(ithCommand + 2).MachineCodeBytes = 0;
            string operand = mnemonicList.GetMnemonic(ithCommand + 2).Operand;
            prevMnemonic.SetMachineCode(7, Convert.ToByte(operand));
            prevMnemonic.SetMachineCode(2, (byte)(nParseByte / 2));
            return 2;
        }

        /// <summary>
        /// The first operand uses class 4 and the second class 5, both with the instruction's type
        /// bits, on a base of 2 bytes.
        /// </summary>
        public virtual int ProcessHexToBCDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int mcodeByte = 2;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, operandHighBits);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 5, operandHighBits);
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 2;
        }

        /// <summary>
        /// Same shape as HexToBCD, but the first operand uses helper.Timcnt and the second class 4.
        /// </summary>
        public virtual int ProcessBCDLSTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 2;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand,
                1, helper.Timcnt, operandHighBits));
            nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand,
                2, 4, operandHighBits));
            prevMnemonic.SetMachineCode(2, (byte)(nParseByte / 2));
            return 2;
        }

        /// <summary>
        /// Operand lines are mnemonics with an empty MnemonicCommand. Every such line after the
        /// instruction is encoded; the last one, followed by the list's end or a line with a
        /// command, uses class 5 and the others use helper.Timcnt. Example: lines at +1 to +3 end
        /// the loop at 4, which drops to 3. Byte 7 becomes 2, and the bytes of +3 are appended to
        /// the instruction from byte 8 while +3's own length is cleared.
        /// </summary>
        public virtual int ProcessNDataSetTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 4;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            int ewordCommand = 1;
            for (; ((ithCommand + ewordCommand) < mnemonicList.GetMnemonicCount()) &&
                    ((mnemonicList.GetMnemonic(ithCommand + ewordCommand).MnemonicCommand.Length) == 0);
                ewordCommand++)
            {
                if ((ithCommand + ewordCommand == (mnemonicList.GetMnemonicCount() - 1)) ||
                    mnemonicList.GetMnemonic(ithCommand + ewordCommand + 1).
                    MnemonicCommand.Length != 0)
                {
                    nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand,
                        ewordCommand, 5, operandHighBits));
                }
                else
                {
                    nParseByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand,
                        ewordCommand, helper.Timcnt, operandHighBits));
                }
            }
            ewordCommand--;
            short ewordBytes = mnemonicList.GetMnemonic(ithCommand + ewordCommand).MachineCodeBytes;
            for (int i = 0; i < ewordBytes; i++)
            {
                mnemonicList.GetMnemonic(ithCommand).SetMachineCode(8 + i,
                    mnemonicList.GetMnemonic(ithCommand + ewordCommand).GetMachineCode(i));
            }
            prevMnemonic.MachineCodeBytes = (byte)(mnemonicList.GetMnemonic(ithCommand).
                MachineCodeBytes + ewordBytes);
            mnemonicList.GetMnemonic(ithCommand + ewordCommand).MachineCodeBytes = 0;
            // Bytes 2 and 3 take the word count as a little-endian word. The later write to byte 2
            // stores the same low byte again, so byte 3 keeps the high byte.
            prevMnemonic.SetMachineCode(2, GlobalFunctions.LOWBYTE(Convert.ToUInt16(nParseByte / 2)));
            prevMnemonic.SetMachineCode(3, GlobalFunctions.HIBYTE(Convert.ToUInt16(nParseByte / 2)));
            prevMnemonic.SetMachineCode(7, (byte)(ewordCommand - 1));
            prevMnemonic.SetMachineCode(2, (byte)(nParseByte / 2));
            return ewordCommand;
        }

        /// <summary>
        /// Three operands, the last always class 5 with the instruction's type bits. For HTOAS and
        /// operators 1135 and 1136 the first operand's type bits are 0.
        /// </summary>
        public virtual int ProcessHexToASCIITypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand
            , ushort operatorID)
        {
            int parseByte = 2;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte operandHighBits = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            byte operand1HighBits = 0;
            byte operand2HighBits = operandHighBits;
            // CVXTY/CVYTX (1135/1136) take their first, the XYFS format number, as a word
            // whatever their type, as their decoder reads it.
            if (operatorID == ID_INSTRUCTION_OPERATORID_HTOAS || operatorID == 1135 || operatorID == 1136)
            {
                operand1HighBits = 0;
            }
            else
            {
                operand1HighBits = operandHighBits;
            }
            // For TCHAS and TCHEX the second operand is encoded without type bits.
            if (operatorID == ID_CONTROL_INSTRUCTION_OPERATORID_TCHAS
                || operatorID == ID_CONTROL_INSTRUCTION_OPERATORID_TCHEX)
            {
                operand2HighBits = 0;
            }
            parseByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, operand1HighBits);
            parseByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 4, operand2HighBits);
            parseByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, 5, operandHighBits);
            prevMnemonic.SetMachineCode(2, (byte)(parseByte / 2));
            return 3;
        }

        /// <summary>
        /// The first and fourth characters of the instruction's operand text choose the type bits
        /// of the source and the destination: D 0x20, L 0x30, F 0x70, I 0x10, anything else 0.
        /// Example: an 'L' first and an 'F' fourth overwrite byte 5 with 0x30 and byte 7 with 0x70.
        /// The text needs at least four characters or indexing throws IndexOutOfRangeException.
        /// </summary>
        public virtual int ProcessCVDTTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int nParseByte = 2;
            bool bModifierCheck = false;
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand1 = currMnemonic.Operand;

            byte prevOperandHighBits;
            switch (operand1[0])
            {
                case 'D': prevOperandHighBits = 0x20; break;
                case 'L': prevOperandHighBits = 0x30; break;
                case 'F': prevOperandHighBits = 0x70; break;
                case 'I': prevOperandHighBits = 0x10; break;
                default: prevOperandHighBits = 0x00; break;
            }
            currMnemonic.SetMachineCode(5, prevOperandHighBits);
            byte currOperandHighBits;
            switch (operand1[3])
            {
                case 'D': currOperandHighBits = 0x20; break;
                case 'L': currOperandHighBits = 0x30; break;
                case 'F': currOperandHighBits = 0x70; break;
                case 'I': currOperandHighBits = 0x10; break;
                default: currOperandHighBits = 0x00; break;
            }
            currMnemonic.SetMachineCode(7, currOperandHighBits);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, 4, operandHighBits));

            if (mnemonicList.GetMnemonic(ithCommand + 1).RepeatChar != '-')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xFE | 0x01));
                bModifierCheck = true;
            }
            // The destination's type bits are read back from byte 7 after the modifier bit may
            // have been ORed in. The 0x70 mask leaves that bit out.
            byte operand2HighBits = (byte)(currMnemonic.GetMachineCode(7) & 0x70);
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, 5, operand2HighBits));
            if (mnemonicList.GetMnemonic(ithCommand + 2).RepeatChar != '-')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) & 0xFB | 0x04));
                bModifierCheck = true;
            }
            if (bModifierCheck == true)
            {
                mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
                string mCode = mnemonicList.GetMnemonic(ithCommand + 3).Operand;
                currMnemonic.SetMachineCode(6, (byte)(Convert.ToUInt16(mCode) | 0x80));
                nParseByte++;
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return nParseByte;
        }

        /// <summary>
        /// Register data 0, shifted into the high nibble, is ORed into byte 5; for example "2" adds
        /// 0x20. The operand text is a three-letter prefix and a number: the number goes into byte
        /// 7, and the prefix "BIN" adds bit 3. Only operands 1 and 2 are encoded. The mnemonic at
        /// +3 is read as text through the symbol table, then given length 0.
        /// </summary>
        public virtual int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand
            , ISymbolTable symbolTable)
        {
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte tempHighBytes = currMnemonic.GetMachineCode(5);
            string registerStr = currMnemonic.GetRegisterData(0);
            if (registerStr.Length != 0)
            {
                currMnemonic.SetMachineCode(5, (byte)(tempHighBytes | (Convert.ToInt16(registerStr) << 4) & 0xF0));
            }
            string operand2 = currMnemonic.Operand;
            currMnemonic.SetMachineCode(7, Convert.ToByte(operand2.Substring(3, operand2.Length - 3)));
            if (operand2.Substring(0, 3).Equals("BIN"))
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | 0x08));
            }
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1
                , helper.Timcnt, 0x00);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2
                , helper.Timcnt, 0x00);
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;
            string operand4 = mnemonicList.GetMnemonic(ithCommand + 3).GetMnemonicString(symbolTable).Trim();
            // An 'H' as the first or fifth character of that text sets bit 5 or bit 4 of byte 7.
            // The text therefore needs at least five characters after trimming.
            if (operand4[0] == 'H')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | 0x20));
            }
            if (operand4[4] == 'H')
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | 0x10));
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// Follows DISP, but the register value comes from
        /// GlobalFunctions.GetNumberOfInstructionIndex for DGRD rather than the mnemonic. "BIN" may
        /// appear anywhere in the text rather than only as the prefix. Three operands are encoded
        /// and none is read as text.
        /// </summary>
        public virtual int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int mcodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            byte tempHighBytes = currMnemonic.GetMachineCode(5);
            string registerStr = string.Empty;
            registerStr = GlobalFunctions.GetNumberOfInstructionIndex(ID_DATA_LINK_INSTRUCTION_OPERATORID_DGRD);

            currMnemonic.SetMachineCode(5, (byte)(tempHighBytes | (Convert.ToInt16(registerStr) << 4) & 0xF0));
            string operand2 = currMnemonic.Operand;
            currMnemonic.SetMachineCode(7, Convert.ToByte(operand2.Substring(3, operand2.Length - 3)));
            if (operand2.Contains("BIN"))
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | 0x08));
            }
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1
                , helper.Timcnt, 0x00);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2
                , helper.Timcnt, 0x00);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3
                , helper.Timcnt, 0x00);
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// A constant operand's value, cut to one byte, goes into byte 7; any other operand leaves
        /// byte 7 alone. The word count is 2 in every case, and the return is 0 because the operand
        /// belongs to the instruction itself.
        /// </summary>
        public virtual int ProcessLabelTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(ithCommand);
            string operand = currMnemonic.Operand;
            if (GlobalFunctions.GetOperandType(operand) == EnumOperandTypes.Constant)
            {
                long data = GlobalFunctions.GetAllocationNumberValue(operand);
                currMnemonic.SetMachineCode(7, (byte)data);
            }
            currMnemonic.SetMachineCode(2, 2);
            return 0;
        }

        /// <summary>
        /// One operand, encoded with helper.Timcnt and no type bits, on a base of 2 bytes.
        /// </summary>
        public virtual int ProcessLJMPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int mcodeByte = 2;
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1
            , helper.Timcnt, 0x00);
            mnemonicList.GetMnemonic(ithCommand).SetMachineCode(2, (byte)(mcodeByte / 2));
            return 1;
        }

        /// <summary>
        /// Adds a port-dependent amount to a copy of byte 5 and passes it to the helper, which does
        /// the encoding and supplies the return value; byte 5 itself is not written here. For TXD1
        /// and TXD2 the amount is (port - 1) * 2, so port 3 adds 4.
        /// </summary>
        public virtual int ProcessTXDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte tempHighBytes = currMnemonic.GetMachineCode(5);
            if (OperatorID == ID_INSTRUCTION_OPERATORID_TXD1 || OperatorID == ID_INSTRUCTION_OPERATORID_TXD2)
            {
                string operand = currMnemonic.Operand;
                tempHighBytes += (byte)(((Convert.ToInt16(operand) - 1) * 2));
            }
            else
            {
                // 1 --> 16 , 2 -->18 , 3--> 20, 4 -->22, 5-->24 
                string strPortNumber = currMnemonic.Operand;
                int tempByteData = 0;
                // For other operators only the second character is parsed as a single digit, and a
                // leading 'C' adds 8. Example: "C2" gives 10, so (10 - 1) * 2 + 0x10 = 34. Text
                // shorter than two characters gives 0, which adds 14. The byte sum wraps past 255.
                if (strPortNumber.Length >= 2)
                {
                    if (strPortNumber[0] == 'C')
                    {
                        tempByteData += 8;
                    }
                    tempByteData += int.Parse(strPortNumber.Substring(1, 1));
                }
                byte tempHighBitData = (byte)(((tempByteData - 1) * 2) + 0x10);
                tempHighBytes += tempHighBitData;
            }
            int mcodeByte = 0;
            return helper.ProcessTXDTypeInstructionOperand(mnemonicList, commandIndex, tempHighBytes, ref mcodeByte);
        }

        /// <summary>
        /// The operand becomes a 16-bit value split into byte 6 (low) and byte 7 (high); an empty
        /// operand gives 0. Two operands follow, both encoded with helper.Timcnt.
        /// </summary>
        public virtual int ProcessENCOTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mCodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand = currMnemonic.Operand;
            int nIsCommDevice = 0;
            if (operand.Length != 0)
            {
                nIsCommDevice = Convert.ToInt32(currMnemonic.Operand);
            }
            currMnemonic.SetMachineCode(6, (byte)(nIsCommDevice & 0x00FF));
            currMnemonic.SetMachineCode(7, (byte)(nIsCommDevice >> 8));
            mCodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1
                , helper.Timcnt, 0x00);
            mCodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2
                , helper.Timcnt, 0x00);
            currMnemonic.SetMachineCode(2, (byte)(mCodeByte / 2));
            return 2;
        }

        /// <summary>
        /// Bytes 6 and 7 are fixed values here, and a single operand follows.
        /// </summary>
        public virtual int ProcessIOREFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mCodeByte = 4;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            currMnemonic.SetMachineCode(6, 0x81);
            currMnemonic.SetMachineCode(7, 0x01);
            mCodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1
                , helper.Timcnt, 0x00);
            currMnemonic.SetMachineCode(2, (byte)(mCodeByte / 2));
            return 1;
        }

        /// <summary>
        /// Encodes every operand line after the instruction, meaning each mnemonic with an empty
        /// MnemonicCommand. The line count goes into byte 7 and is also the return value. Example:
        /// three such lines end the loop at 4, which drops back to 3.
        /// </summary>
        public virtual int ProcessWKTBLTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            int eventWordCommand = 1;

            while (((commandIndex + eventWordCommand) < mnemonicList.GetMnemonicCount()) &&
                   (mnemonicList.GetMnemonic(commandIndex + eventWordCommand).
                   MnemonicCommand.Length == 0))
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex,
                    eventWordCommand, helper.Timcnt, 0x00);
                eventWordCommand++;
            }
            eventWordCommand--;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            prevMnemonic.SetMachineCode(7, (byte)eventWordCommand);
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return eventWordCommand;
        }

        /// <summary>
        /// Bit 0 of byte 7 is set when the first operand, at +1, is not a constant. All four
        /// operands are encoded the same way.
        /// </summary>
        public virtual int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            string operand = mnemonicList.GetMnemonic(commandIndex + 1).Operand;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            if (GlobalFunctions.GetOperandType(operand) != EnumOperandTypes.Constant)
            {
                currMnemonic.SetMachineCode(7, (byte)(currMnemonic.GetMachineCode(7) | 0x01));
            }
            for (int i = 0; i < 4; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                    , helper.Timcnt, 0x00);
            }
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 4;
        }

        /// <summary>
        /// The first operand is always encoded with type bits 0x20, whatever byte 5 holds. The
        /// second takes the instruction's own type bits.
        /// </summary>
        public virtual int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            IMnemonic currMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte operandHighBits = (byte)(currMnemonic.GetMachineCode(5) & 0x70);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1
                , helper.Timcnt, 0x20);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2
                , helper.Timcnt, operandHighBits);
            currMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 2;
        }

        public virtual int ProcessDTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            for (int i = 0; i < 4; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                    , helper.Timcnt, 0x00);
            }
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(mcodeByte / 2));
            return 4;
        }

        /// <summary>
        /// The instruction's operand, cut to a byte, goes into byte 7, followed by four operands.
        /// </summary>
        public virtual int ProcessWKTIMTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            int enablingProgNumType1 = Convert.ToInt16(prevMnemonic.Operand);
            prevMnemonic.SetMachineCode(7, (byte)enablingProgNumType1);
            for (int i = 0; i < 4; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                    , helper.Timcnt, 0x00);
            }
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 4;
        }

        /// <summary>
        /// Adds an offset chosen by operator and device number to byte 5. Device 2 adds 1 for all
        /// three operators. Device 3 adds 10 for D_CPLSO and 9 for D_CPLSF. Every other case adds
        /// 0. The byte sum wraps past 255.
        /// </summary>
        public virtual int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            int parseByte = 2;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            int devNo = Convert.ToUInt16(prevMnemonic.Operand);
            int nParam = 0;
            switch (OperatorID)
            {
                case ID_UNITTEST_INSTRUCTION_OPERATORID_D_CPLSO:
                    if (devNo == 2)
                    {
                        nParam = 1;
                    }
                    else if (devNo == 3)
                    {
                        nParam = 10;
                    }
                    break;
                case ID_UNITTEST_INSTRUCTION_OPERATORID_D_CPLSF:
                    if (devNo == 2)
                    {
                        nParam = 1;
                    }
                    else if (devNo == 3)
                    {
                        nParam = 9;
                    }
                    break;
                case ID_UNITTEST_INSTRUCTION_OPERATORID_D_WAVE:
                    if (devNo == 2)
                    {
                        nParam = 1;
                    }
                    break;
            }
            prevMnemonic.SetMachineCode(5, (byte)(prevMnemonic.GetMachineCode(5) + nParam));
            for (int i = 0; i < 2; i++)
            {
                parseByte = parseByte +helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0x00);
            }
            prevMnemonic.SetMachineCode(2, (byte)(parseByte / 2));
            return 2;
        }

        /// <summary>
        /// No allocation call is made. The number in the next mnemonic is written there as one low
        /// byte and a zero byte, and the instruction's word count is fixed at 2.
        /// </summary>
        public virtual int ProcessEITypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int parseByte = 4;
            int progNumber = Convert.ToInt32(mnemonicList.GetMnemonic(commandIndex + 1).Operand);
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(0, (byte)(progNumber));
            mnemonicList.GetMnemonic(commandIndex + 1).SetMachineCode(1, 0);
            mnemonicList.GetMnemonic(commandIndex).SetMachineCode(2, (byte)(parseByte / 2));
            return 1;
        }

        /// <summary>
        /// Operand 2 adds 1 and operand 3 adds 4 to byte 5; any other value leaves it unchanged.
        /// Three operands follow.
        /// </summary>
        public virtual int ProcessZRNTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            int operand1 = Convert.ToInt16(prevMnemonic.Operand);
            if(operand1 == 2)
            {
                prevMnemonic.SetMachineCode(5, (byte)(prevMnemonic.GetMachineCode(5)+1));
            }
            else if(operand1 == 3)
            {
                prevMnemonic.SetMachineCode(5, (byte)(prevMnemonic.GetMachineCode(5) + 4));
            }
            for (int i = 0; i < 3; i++)
            {
                mcodeByte = mcodeByte +helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1, helper.Timcnt, 0x00);
            }
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// "WRITE" sets bit 6 of byte 5 and encodes operand 1 with class 4; anything else clears
        /// that bit and uses class 5. Byte 7 is overwritten with 0x05 when the mnemonic at +1 has
        /// RepeatChar 'R', and with 0x04 otherwise. The mnemonics at +3 and +5 are resolved through
        /// the symbol table and given length 0. The method returns 5.
        /// </summary>
        public virtual int ProcessRUNATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ISymbolTable symbolTable)
        {
            int mcodeByte = 4;
            int nParseByte = 5;
            bool writefunction;
            byte tempHighBytes;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand1 = prevMnemonic.Operand;
            tempHighBytes = prevMnemonic.GetMachineCode(5);
            if (operand1.Equals("WRITE"))
            {
                prevMnemonic.SetMachineCode(5, (byte)(tempHighBytes | 0x40));
                writefunction = true;
            }
            else
            {
                prevMnemonic.SetMachineCode(5, (byte)(tempHighBytes & 0xBF));
                writefunction = false;
            }

            if (writefunction)
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList,
                    commandIndex, 1, 4, (byte)(tempHighBytes & 0x30));
            else
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList,
                    commandIndex, 1, 5, (byte)(tempHighBytes & 0x30));

            byte opdType5 = 0x04;
            if (mnemonicList.GetMnemonic(commandIndex + 1).RepeatChar == 'R')
            {
                prevMnemonic.SetMachineCode(7, (byte)(opdType5 | 0x01));
            }
            else
            {
                prevMnemonic.SetMachineCode(7, (byte)(opdType5 & 0xfe));
            }

            mcodeByte += helper.ProcessAllocationNumber(mnemonicList,
                commandIndex, 2, helper.Timcnt, (byte)(tempHighBytes & 0x30));

            mnemonicList.GetMnemonic(commandIndex + 3).MachineCodeBytes = 0;
            string tableNo = mnemonicList.GetMnemonic(commandIndex + 3).GetMnemonicString(symbolTable);
            // Only the low three bits of the symbol's allocation number are used; for example 10
            // gives 2. They replace the low nibble of byte 5, and tempHighBytes is refreshed first
            // so operand 4 sees the current type bits.
            int ie = Convert.ToInt16(symbolTable.GetAllocationNumber(tableNo));
            tempHighBytes = prevMnemonic.GetMachineCode(5);
            tempHighBytes = (byte)(tempHighBytes & 0xF0);
            prevMnemonic.SetMachineCode(5, (byte)(tempHighBytes | (ie & 0x07)));

            mcodeByte += helper.ProcessAllocationNumber(mnemonicList,
                commandIndex, 4, helper.Timcnt, (byte)(tempHighBytes & 0x30));

            mnemonicList.GetMnemonic(commandIndex + 5).MachineCodeBytes = 0;
            string qNumber = mnemonicList.GetMnemonic(commandIndex + 5).GetMnemonicString(symbolTable);
            int iq = Convert.ToInt16(symbolTable.GetAllocationNumber(qNumber));
            prevMnemonic.SetMachineCode(6, (byte)iq);

            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return nParseByte;
        }

        /// <summary>
        /// Operand "0-50000" sets bit 7 of byte 5. Register data 0, when present, is ORed into byte
        /// 5 unshifted, unlike DISP, which shifts it into the high nibble. Five operands follow,
        /// none with type bits.
        /// </summary>
        public virtual int ProcessPIDTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;	// PID instruction (1 byte), Options (1 byte)
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte tempHighBytes;
            if (prevMnemonic.Operand.Equals("0-50000"))
            {
                tempHighBytes = prevMnemonic.GetMachineCode(5);
                prevMnemonic.SetMachineCode(5, (byte)(tempHighBytes | 0x80));
            }
            tempHighBytes = prevMnemonic.GetMachineCode(5);
            string registerStr = prevMnemonic.GetRegisterData(0);
            if (!registerStr.Equals(string.Empty))
            {
                prevMnemonic.SetMachineCode(5, (byte)(tempHighBytes | Convert.ToByte(registerStr)));
            }
            for (int i = 0; i < 5; i++)
            {
                mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                    , helper.Timcnt, 0x00);
            }
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 5;
        }

        /// <summary>
        /// Byte 4 takes the number GlobalFunctions reports for AVRG. Of the five operands, the
        /// third (i == 2) is encoded without type bits and the rest with the instruction's.
        /// </summary>
        public virtual int ProcessAVRGTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 2;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte tempHighBytes = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            string registerStr = string.Empty;
            registerStr = GlobalFunctions.GetNumberOfInstructionIndex(ID_CONTROL_INSTRUCTION_OPERATORID_AVRG);
            prevMnemonic.SetMachineCode(4, Convert.ToByte(registerStr));
            for (int i = 0; i < 5; i++)
            {
                if (i == 2)
                {
                    mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                    , helper.Timcnt, 0x00);
                }
                else
                {
                    mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, i + 1
                        , helper.Timcnt, tempHighBytes));
                }
            }
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 5;
        }

        /// <summary>
        /// Operand 1 is encoded without type bits. From +2 on, each operand line (empty
        /// MnemonicCommand) is encoded with the instruction's type bits. Example: lines at +1 to +5
        /// end the loop at 6, which drops to 5; byte 7 becomes (5 - 1) / 2 = 2, and the method
        /// returns 5.
        /// </summary>
        public virtual int ProcessXYFSTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte operandHighBits = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            mcodeByte += helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1
                , helper.Timcnt, 0x00);
            int eventWordCommand = 2;
            for (; ((commandIndex + eventWordCommand) < mnemonicList.GetMnemonicCount()) &&
                   (mnemonicList.GetMnemonic(commandIndex + eventWordCommand).
                   MnemonicCommand.Length == 0);
                eventWordCommand++)
            {
                mcodeByte = mcodeByte +helper.ProcessAllocationNumber(mnemonicList, commandIndex,
                        eventWordCommand, helper.Timcnt, operandHighBits);
            }
            eventWordCommand--;
            prevMnemonic.SetMachineCode(7, (byte)((eventWordCommand - 1) / 2));
            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return eventWordCommand;
        }

        /// <summary>
        /// A numeric operand n puts n - 1 into the high nibble of byte 5, ORed with what is there;
        /// "3" adds 0x20. An empty or non-numeric operand changes nothing. The method returns 0
        /// either way.
        /// </summary>
        public virtual int ProcessHSCRFTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            string operand = prevMnemonic.Operand;

            if(string.IsNullOrEmpty(operand) || !GlobalFunctions.IsNumericValue(operand))
            {
                return 0;
            }

            int operandInt = ((int.Parse(operand)-1) << 4) & 0xF0;
            byte prevOperand = prevMnemonic.GetMachineCode(5);
            byte newOperand = (byte)(operandInt | prevOperand);
            prevMnemonic.SetMachineCode(5, newOperand);
            return 0;
        }

        #region "Macro Instructions ..."
        /// <summary>
        /// Writes extra bytes from offset 10 for three macro instructions. Any other nInstID writes
        /// nothing and returns 0. Only CPADI consumes following mnemonics.
        /// </summary>
        public virtual int ProcessMACROTypeInstructionOperand(IMnemonicList mnemonicList
            , int commandIndex, int nInstID, bool isFC5A)
        {
            int nParseByte = 0;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            switch (nInstID)
            {
                case ID_CONTROL_INSTRUCTION_OPERATORID_DI:
                    {
                        string operand = prevMnemonic.Operand;
                        prevMnemonic.SetMachineCode(10, Convert.ToByte(operand));
                        break;
                    }
                case ID_CONTROL_INSTRUCTION_OPERATORID_COMRS:
                    {
                        ushort dataValue = 0;
                        // For COMRS, an empty register entry gives 0. Register 0's monitor number
                        // fills bytes 10 and 11. Only when isFC5A is set is register 1 parsed as a
                        // number into bytes 12 and 13.
                        if (prevMnemonic.GetRegisterData(0).Length != 0)
                        {
                            dataValue = (ushort)GlobalFunctions.GetMonitorNumber(prevMnemonic.GetRegisterData(0));
                        }
                        else
                        {
                            dataValue = 0;
                        }
                        prevMnemonic.SetMachineCode(10, GlobalFunctions.LOWBYTE(dataValue));
                        prevMnemonic.SetMachineCode(11, GlobalFunctions.HIBYTE(dataValue));
                        if (isFC5A)
                        {
                            if (prevMnemonic.GetRegisterData(1).Length != 0)
                            {
                                dataValue = Convert.ToUInt16(prevMnemonic.GetRegisterData(1));
                            }
                            else
                            {
                                dataValue = 0;
                            }
                            prevMnemonic.SetMachineCode(12, GlobalFunctions.LOWBYTE(dataValue));
                            prevMnemonic.SetMachineCode(13, GlobalFunctions.HIBYTE(dataValue));
                        }
                        break;
                    }
                case ID_CONTROL_INSTRUCTION_OPERATORID_CPADI:
                    {
                        int data = Convert.ToInt32(prevMnemonic.Operand);
                        prevMnemonic.SetMachineCode(10, (byte)data);
                        byte operandOffsetData = 0;
                        string operand = String.Empty;
                        int offParseByte = 0;
                        // For CPADI, each set bit among bits 0 to 6 of the operand uses the next
                        // unused operand mnemonic in order, not the one at the bit's position.
                        // That mnemonic's name becomes a code byte at 11 onward and its length is
                        // cleared. Example: data 5 (bits 0 and 2) uses +1 and +2, writes bytes 11
                        // and 12, sets byte 2 to 9 and the length to 13, and returns 2.
                        for (int i = 0; i < 7; i++)
                        {
                            if ((data & (1 << i)) != 0)
                            {
                                operand = mnemonicList.GetMnemonic(commandIndex + offParseByte + 1).Operand;
                                if (operand.Equals("L03A1"))
                                {
                                    operandOffsetData = 1;
                                }
                                else if (operand.Equals("L03AP1"))
                                {
                                    operandOffsetData = 2;
                                }
                                else if (operand.Equals("J2A1"))
                                {
                                    operandOffsetData = 3;
                                }
                                else if (operand.Equals("J4CN1"))
                                {
                                    operandOffsetData = 4;
                                }
                                else if (operand.Equals("J8C1"))
                                {
                                    operandOffsetData = 5;
                                }
                                else if (operand.Equals("J8AT1"))
                                {
                                    operandOffsetData = 6;
                                }
                                else if (operand.Equals("K1A1"))
                                {
                                    operandOffsetData = 7;
                                }
                                else if (operand.Equals("K2C1"))
                                {
                                    operandOffsetData = 8;
                                }
                                else if (operand.Equals("K4A1"))
                                {
                                    operandOffsetData = 9;
                                }
                                prevMnemonic.SetMachineCode(11 + offParseByte, operandOffsetData);
                                mnemonicList.GetMnemonic(commandIndex + offParseByte + 1).MachineCodeBytes = 0;
                                offParseByte++;
                            }
                        }
                        prevMnemonic.SetMachineCode(2, (byte)(7 + offParseByte));
                        prevMnemonic.MachineCodeBytes = (short)(11 + offParseByte);
                        nParseByte = offParseByte;
                        break;
                    }
            }
            return nParseByte;
        }
        #endregion

        #region Asimple Instructions

        /// <summary>
        /// The table number plus 3 overwrites byte 5; text that cannot be parsed counts as table 1.
        /// Example: "2" gives 5. Five operands follow with class 4 and no type bits.
        /// </summary>
        public virtual int ProcessKYMTXInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int parseByte = 2;
            string tableNo = mnemonicList.GetMnemonic(commandID).Operand;
            int number = 0;
            try
            {
                number = Convert.ToInt32(tableNo);
            }
            catch
            {
                number = 1;
            }
            byte tempHighBytes = (byte)(number + 3);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(5, tempHighBytes);
            for (int i = 0; i < 5; i++)
            {
                parseByte = parseByte +helper.ProcessAllocationNumber(mnemonicList, commandID, i + 1, 4, 0x00);
            }
            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(parseByte / 2));
            return 5;
        }

        /// <summary>
        /// Base offset for the bytes written by ProcessTemparetureControlModuleInstructionOperand.
        /// A subclass that overrides it moves all of those bytes together.
        /// </summary>
        protected virtual int GetMacroInstructionsCodeStartOffset()
        {
            return 4;
        }

        /// <summary>
        /// Unparsable device text gives 0, and bit 7 of the device byte is set when the mnemonic at
        /// +1 has RepeatChar 'P'. Using the base offset of 4, the device goes to byte 10 and the
        /// channel count (+1) to byte 11. The table numbers (+2, +3) go to bytes 12 and 13 and
        /// bytes 14 and 15, little-endian. All three operand mnemonics get length 0, and byte 2 is
        /// not written.
        /// </summary>
        public virtual int ProcessTemparetureControlModuleInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            byte nDevice = 0;
            try
            {
                nDevice = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID).Operand);
            }
            catch
            {
                nDevice = 0;
            }

            int ibase = this.GetMacroInstructionsCodeStartOffset();
            if ('P' == mnemonicList.GetMnemonic(commandID + 1).RepeatChar)
            {
                nDevice |= 0x80;
            }
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 6, nDevice);

            byte nChannels = (byte)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 1).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 7, nChannels);
            mnemonicList.GetMnemonic(commandID + 1).MachineCodeBytes = 0;

            ushort oTable = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 2).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 8, (byte)(oTable & 0x00FF));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 9, (byte)((oTable >> 8) & 0x00FF));
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = 0;


            ushort nTable = (ushort)Convert.ToInt32(mnemonicList.GetMnemonic(commandID + 3).Operand);
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 10, (byte)(nTable & 0x00FF));
            mnemonicList.GetMnemonic(commandID).SetMachineCode(ibase + 11, (byte)((nTable >> 8) & 0x00FF));
            mnemonicList.GetMnemonic(commandID + 3).MachineCodeBytes = 0;

            return 3;
        }

        /// <summary>
        /// After two operands, two zero bytes are appended to the mnemonic at +2 and counted in the
        /// word total. Example: a 4-byte mnemonic gets bytes 4 and 5 set to 0 and becomes 6 bytes
        /// long.
        /// </summary>
        public virtual int ProcessLCTypeInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            int parseByte = 2;

            byte tempHighBytes = (byte)(mnemonicList.GetMnemonic(commandID).GetMachineCode(5) & 0x70);
            for (int i = 0; i < 2; i++)
            {
                parseByte += (helper.ProcessAllocationNumber(mnemonicList, commandID, i + 1, helper.Timcnt, tempHighBytes));
            }

            byte numOfCodes = (byte)mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes;
            mnemonicList.GetMnemonic(commandID + 2).SetMachineCode(numOfCodes, 0x00);
            mnemonicList.GetMnemonic(commandID + 2).SetMachineCode(numOfCodes + 1, 0x00);
            mnemonicList.GetMnemonic(commandID + 2).MachineCodeBytes = (byte)(numOfCodes + 2);
            parseByte = parseByte + 2;

            mnemonicList.GetMnemonic(commandID).SetMachineCode(2, (byte)(parseByte / 2));

            return 2;
        }

        /// <summary>
        /// An operand starting with "XOR" sets bit 0 of byte 7; the text needs at least three
        /// characters for Substring. Operands 1 and 3 use class 4 with type bits, and operand 2
        /// uses helper.Timcnt without them.
        /// </summary>
        public virtual int ProcessSumTypeInstructionOprand(IMnemonicList mnemonicList, int commandIndex)
        {
            int mcodeByte = 4;
            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(commandIndex);
            byte tempHighBytes = (byte)(prevMnemonic.GetMachineCode(5) & 0x70);
            string operand1 = prevMnemonic.Operand;

            if ("XOR" == operand1.Substring(0, 3))
            {
                prevMnemonic.SetMachineCode(7, (byte)(prevMnemonic.GetMachineCode(7) | 0x01));
            }
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, 1,
                4, tempHighBytes));
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, 2,
                helper.Timcnt, 0x00));
            mcodeByte += (helper.ProcessAllocationNumber(mnemonicList, commandIndex, 3,
                4, tempHighBytes));

            prevMnemonic.SetMachineCode(2, (byte)(mcodeByte / 2));
            return 3;
        }

        /// <summary>
        /// This and the stubs up to ProcessMSGInstructionOperand write no bytes and report no
        /// operands consumed. They are virtual so a subclass can supply an encoding.
        /// </summary>
        public virtual int ProcessLoggingInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessYearlyInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessWeeklyTimerInstructionOperand(IMnemonicList mnemonicList, int commandID)
        {
            return 0;
        }

        public virtual int ProcessARAMPInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessPIDTOUCHInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }
        #endregion

        public virtual int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex, string characterSetString)
        {
            return 0;
        }

        /// <summary>
        /// Decodes one operand starting at machineCode[index + addSize] and adds the number of
        /// bytes it used to addSize, so repeated calls walk an instruction's operands in order. The
        /// first little-endian word is a tag. Example: bytes 00 C0 2C 01 with a Word type give tag
        /// 0xC000, value 300, text "300", and addSize grows by 4.
        /// </summary>
        public virtual string GetMnemonicOperand(byte[] machineCode, int index, ref int addSize, int datatype)
        {
            string finalValue = string.Empty;
            ushort prevhiValue = (ushort)((ushort)machineCode[index + addSize + 1] << 8 | machineCode[index + addSize]);

            if (prevhiValue == 0xC000)
            {

                EnumDataTypes tempdatatype = (EnumDataTypes)datatype;
                switch (tempdatatype)
                {
                    case EnumDataTypes.Word:
                    case EnumDataTypes.DATATYPE_UNSIGNED:
                    default: // a word constant under a 32-bit type (NRS's N_W, which the encoders write as a word)
                        {
                            ushort mValue = (ushort)(machineCode[index + addSize + 3] << 8 | machineCode[index + addSize + 2]);
                            finalValue = string.Format("{0}", mValue);
                            break;
                        }
                    case EnumDataTypes.Integer:
                    case EnumDataTypes.DATATYPE_16BIT:
                        {
                            // The same two bytes read as signed, so 0xFFFF gives "-1". Parsing and
                            // reformatting the text leaves it unchanged.
                            short mValue = (short)(machineCode[index + addSize + 3] << 8 | machineCode[index + addSize + 2]);
                            string mStr = string.Format("{0}", mValue);
                            finalValue = string.Format("{0}", Int16.Parse(mStr));
                            break;
                        }
                }
                // A 16-bit constant takes four bytes: two for the tag and two for the value.
                addSize = addSize + 4;
            }

            else if (prevhiValue == 0xC001)
            {

                EnumDataTypes tempdatatype = (EnumDataTypes)datatype;
                switch (tempdatatype)
                {

                    // Double prints the combined value as unsigned, Long reinterprets it as signed
                    // 32-bit, and Float reinterprets its bits as a single. Any other type leaves
                    // the text empty but still skips six bytes.
                    case EnumDataTypes.Double:
                        finalValue = (GlobalFunctions.MakeLong(
                            GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]),
                            GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5]))
                            ).ToString();
                        break;
                    case EnumDataTypes.Long:
                        {
                            uint mValue = GlobalFunctions.MakeLong(
                            GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]),
                            GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5])
                            );
                            finalValue = string.Format("{0}", (Int32)mValue);

                            break;
                        }
                    case EnumDataTypes.Float:
                        {
                            uint MakeLongtempLong = GlobalFunctions.MakeLong(
                                GlobalFunctions.MakeWord(machineCode[index + addSize + 2], machineCode[index + addSize + 3]),
                                GlobalFunctions.MakeWord(machineCode[index + addSize + 4], machineCode[index + addSize + 5])
                                );
                            byte[] byteMakeLongtempLong;
                            byteMakeLongtempLong = BitConverter.GetBytes(MakeLongtempLong);
                            float fTemp = BitConverter.ToSingle(byteMakeLongtempLong, 0);
                            // In the form the instruction dialogs give a float constant ("5E-1", "100.0"), so an upload lists it as placed.
                            finalValue = WindLDR.DialogManager.HelperFunctions.GetFormattedFloatValue(fTemp.ToString());
                            break;
                        }
                }
                addSize = addSize + 6;
            }
            else if (prevhiValue == 0xC002)
            {
                ushort nRNumber = (ushort)((ushort)machineCode[index + addSize + 3] << 8 | machineCode[index + addSize + 2]);
                finalValue = string.Format("D{0}", nRNumber);
                addSize = addSize + 4;
            }
            else if (prevhiValue == 0xC003)
            {
                byte lowByte = machineCode[index + addSize + 2];
                // One byte, zero-padded to four digits; 5 gives "A0005".
                finalValue = string.Format("A{0:0000}", lowByte);
                addSize = addSize + 4;
            }
            else if (prevhiValue == 0xC004)
            {
                uint mValue = (uint)machineCode[index + addSize + 5] << 24
                    | (uint)machineCode[index + addSize + 4] << 16
                    | (uint)machineCode[index + addSize + 3] << 8
                    | machineCode[index + addSize + 2];
                finalValue = string.Format("D{0}", mValue);
                addSize = addSize + 6;
            }
            else if ((prevhiValue & 0xFFF0) == 0xC010)
            {
                ushort lowValue = (ushort)((ushort)machineCode[index + addSize + 3] << 8 | machineCode[index + addSize + 2]);
                // In the old address format, codes 0 to 511 become 8000 to 8511 and codes 512 to
                // 8511 drop by 512. Example: 5 reads as D8005 and 600 as D0088. Larger codes are
                // unchanged.
                if (!IsNewDeviceAddressFormat())
                {
                    // Convert address from new to old format
                    if (lowValue >= 0 && lowValue <= 511)
                    {
                        lowValue += 8000;
                    }
                    else if (lowValue >= 512 && lowValue <= 8511)
                    {
                        lowValue -= 512;
                    }

                }
                byte bitNumber = (byte)(machineCode[index + addSize] & 0x0F);		// 몇 번째 bit 인지
                finalValue = string.Format("D{0:0000}.{1:00}", lowValue, bitNumber);
                addSize = addSize + 4;
            }
            else if ((prevhiValue & 0xFFF0) == 0xC020)
            {
                uint lowValue = (uint)machineCode[index + addSize + 5] << 24
                    | (uint)machineCode[index + addSize + 4] << 16
                    | (uint)machineCode[index + addSize + 3] << 8
                    | machineCode[index + addSize + 2];

                // The bit number is the low nibble of the tag's first byte. Example: address 100,
                // bit 3 gives "D00100.03".
                byte bitNumber = (byte)(machineCode[index + addSize] & 0x0F);		// 몇 번째 bit 인지
                finalValue = string.Format("D{0:00000}.{1:00}", lowValue, bitNumber);
                addSize = addSize + 6;
            }
            else if ((prevhiValue & 0xFFF0) == 0xC030)
            {
                // The tag's low nibble names the P prefix. The two tag bytes are skipped before
                // the recursive call decodes the operand that follows, and both parts are then
                // joined into one operand.
                string strProgNumber = string.Format("P{0:00}", machineCode[index + addSize] & 0x0F);
                addSize = addSize + 2;
                finalValue = GlobalFunctions.GetAllocationNumberJoinIndirectionDevice(
                    GetMnemonicOperand(machineCode, index, ref addSize, datatype), strProgNumber);
            }
            else
            {
                // Each row of operand_table is a type, a numbering kind, a base, a low and a high
                // offset, and a first number; the loop stops at a row whose type is 0. A tag
                // between base + low and base + high gives the row's prefix and a number. No
                // matching row leaves the text empty.
                for (int i = 0; helper.operand_table[i, 0] != 0; i++)
                {
                    if (helper.operand_table[i, 2] + helper.operand_table[i, 3] <= prevhiValue &&
                        prevhiValue <= helper.operand_table[i, 2] + helper.operand_table[i, 4])
                    {
                        finalValue = GlobalFunctions.GetOperandTypePrefix((EnumOperandTypes)helper.operand_table[i, 0]);
                        int nTemp = prevhiValue - (int)helper.operand_table[i, 2] - (int)helper.operand_table[i, 3];
                        if (helper.operand_table[i, 1] == helper.Cctal)
                        {
                            // Octal numbering turns the offset into digits of base 8 written as
                            // decimal. Example: 13 becomes 1 * 10 + 5 = 15.
                            int ns = nTemp / 8;
                            int os = nTemp % 8;
                            nTemp = ns * 10 + os;
                        }
                        nTemp += (int)helper.operand_table[i, 5];
                        finalValue += nTemp;
                        break;
                    }
                }
                finalValue = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(finalValue);
                addSize = addSize + 2;
            }
            return finalValue;
        }

        /// <summary>
        /// Rebuilds the program's Modbus code table from its Modbus settings, keyed by port number.
        /// A null code table leaves the method with nothing done. Every path returns true; an
        /// exception only shows a warning box. A null settings list for any port stops the whole
        /// loop early.
        /// </summary>
        public virtual bool ConvertModbusMasterInstruction(IProgramEditor program, bool[] IsModbusMaserUsed)
        {
            Hashtable modbusInfoCode = program.GetModbusInfoCode();
            if (modbusInfoCode == null)
            {
                return true;
            }
            modbusInfoCode.Clear();

            try
            {
                Hashtable modbusInfo = program.GetModbusInfo();
                ArrayList keyList = new ArrayList(modbusInfo.Keys);
                keyList.Sort();

                for (int i = 0; i < keyList.Count; i++)
                {
                    List<ushort> info = (List<ushort>)modbusInfo[keyList[i]];
                    if (info == null)
                    {
                        return true;
                    }

                    List<byte> code = new List<byte>();

                    int nPortNumber = (int)keyList[i];

                    // IsModbusMaserUsed is indexed by the port's position in sorted key order, not
                    // by port number, so it needs at least one entry per key. A shorter array
                    // throws inside the try and ends in the warning.
                    if(IsModbusMaserUsed[i])
                    {
                        switch ((int)keyList[i])
                        {
                            case 2:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK1);
                                break;
                            case 3:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK2);
                                break;
                            case 4:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK3);
                                break;
                            case 5:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK4);
                                break;
                            case 6:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK5);
                                break;
                            case 7:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK6);
                                break;
                            case 8:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK7);
                                break;
                            case 9:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK8);
                                break;
                            case 10:
                                code.Add(ID_INSTRUCTION_OPERATORID_MODCK9);
                                break;
                        }
                        // The block is the type byte (for ports 2 to 10 only), 0x00, the entry
                        // count as a little-endian word, then each entry as a little-endian word.
                        // Example: port 3 with 5 entries gives MODCK2, 0, 5, 0 and ten data bytes,
                        // fourteen in all.
                        code.Add(0x00);
                        int sizeInfo = info.Count;
                        // Three entries or fewer count as no settings. No block is stored for
                        // this port, and the next port is processed.
                        if (sizeInfo <= 3)
                        {
                            code.Add(0x00);
                            code.Add(0x00);
                            continue;
                        }
                        ushort modbusInfoData = (ushort)(sizeInfo);
                        code.Add((byte)(modbusInfoData & 0x00FF));
                        code.Add((byte)((modbusInfoData & 0xFF00) >> 8));

                        for (int j = 0; j < sizeInfo; j++)
                        {
                            ushort value = info[j];
                            code.Add((byte)(value & 0x00FF));
                            code.Add((byte)((value & 0xFF00) >> 8));
                        }
                        if (!modbusInfoCode.ContainsKey(nPortNumber))
                        {
                            modbusInfoCode.Add(nPortNumber, code);
                        }
                    }
                }
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to add Modbus Information in COD file.", "Compilation Warning"
                    , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return true;
            }
        }
        #endregion

        #region Macro instructions
        public virtual int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            return 0;
        }

        public virtual int ProcessLRETTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessScaleTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return 0;
        }

        public virtual int ProcessFLWATypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return 0;
        }

        public virtual int ProcessFLWPTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return 0;
        }

        public virtual int ProcessABSInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return 0;
        }

        public virtual int ProcessJOGControlInstructionOperand(IMnemonicList mnemonicList, int commandIndex, ushort operatorID)
        {
            return 0;
        }

        public virtual int ProcessFC6APIDAInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessFC6APIDDInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }

        public virtual int ProcessMOVCInstruction(IMnemonicList mnemonicList, int commandIndex)
        {
            return 0;
        }
        #endregion

        public virtual int ProcessUMSTARTorUMENDInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID)
        {
            return 0;
        }

        public virtual int ProcessRAMPLInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ushort operationID)
        {
            return 0;
        }


        #region Data register bit access
        /// <summary>
        /// Writes an operator-specific opcode pair into bytes 0 and 4, zeroes bytes 1 and 3, and
        /// encodes a data-register bit operand written as register.bit. The operand must contain
        /// '.', or Substring(0, -1) throws ArgumentOutOfRangeException. The new address format
        /// stores the register as four bytes in BitConverter order in bytes 6 to 9. The old format
        /// stores its low word in bytes 6 and 7. Byte 2 is left to the caller.
        /// </summary>
        protected int ProcessDRBitAccessInstructionOperand(IMnemonicList mnemonicList, int ithCommand, int OperatorID)
        {
            byte nOperatorHigh = 0;
            byte nOperatorLow = 0;
            switch (OperatorID)
            {
                case 1039:
                    nOperatorHigh = 0x70;
                    nOperatorLow = 0x12;
                    break;
                case 1040:
                    nOperatorHigh = 0x72;
                    nOperatorLow = 0x13;
                    break;
                case 1041:
                    nOperatorHigh = 0x72;
                    nOperatorLow = 0x14;
                    break;
                case 1042:
                    nOperatorHigh = 0x72;
                    nOperatorLow = 0x15;
                    break;
                case 1043:
                    nOperatorHigh = 0x72;
                    nOperatorLow = 0x16;
                    break;
                case 1003:
                    nOperatorHigh = 0x73;
                    nOperatorLow = 0x17;
                    break;
                case 1004:
                    nOperatorHigh = 0x73;
                    nOperatorLow = 0x18;
                    break;
                case 1007:
                    nOperatorHigh = 0x73;
                    nOperatorLow = 0x19;
                    break;
                case 1008:
                    nOperatorHigh = 0x73;
                    nOperatorLow = 0x1A;
                    break;
                default:
                    nOperatorHigh = 0x70;
                    nOperatorLow = 0x11;
                    break;
            }

            IMnemonic prevMnemonic = mnemonicList.GetMnemonic(ithCommand);
            prevMnemonic.SetMachineCode(0, nOperatorHigh);
            prevMnemonic.SetMachineCode(1, 0x00);
            prevMnemonic.SetMachineCode(3, 0x00);
            prevMnemonic.SetMachineCode(4, nOperatorLow);

            string operand = prevMnemonic.Operand;
            int nSubStrIndex = operand.IndexOf('.');

            uint registerMonitorNo = (uint)GlobalFunctions.GetMonitorNumber(operand.Substring(0, nSubStrIndex));
            uint nBitNo = (uint)GlobalFunctions.GetMonitorNumber(operand.Substring(nSubStrIndex + 1));
            if (IsNewDeviceAddressFormat())
            {
                prevMnemonic.SetMachineCode(5, (byte)nBitNo);
                byte[] macCode = BitConverter.GetBytes(registerMonitorNo);
                
                prevMnemonic.SetMachineCode(6, macCode[0]);
                prevMnemonic.SetMachineCode(7, macCode[1]);
                prevMnemonic.SetMachineCode(8, macCode[2]);
                prevMnemonic.SetMachineCode(9, macCode[3]);
            }
            else
            {
                prevMnemonic.SetMachineCode(5, (byte)nBitNo);
                prevMnemonic.SetMachineCode(6, GlobalFunctions.LOWBYTE(GlobalFunctions.LOWWORD(registerMonitorNo)));
                prevMnemonic.SetMachineCode(7, GlobalFunctions.HIBYTE(GlobalFunctions.LOWWORD(registerMonitorNo)));
            }
            return 0;
        }
        #endregion


        /// <summary>
        /// Encodes a function-block operand's allocation number into a new 8-byte buffer and
        /// returns the encoded length. Relay, timer, counter and plain input-variable types use
        /// DONT_SPECIFY, and the 32-bit input variable uses DATATYPE_UNSIGNED. Any other type
        /// returns 0 with the buffer untouched.
        /// </summary>
        public virtual int ProcessFunctionBlockOperand(OperandStruct operand, out byte[] mCode)
        {
            string operandSt = operand.AllocationNumber;          
            mCode = new byte[MAX_DEVICEADD_SIZE];
            int sumCode = 0;
            EnumOperandTypes operandType = GlobalFunctions.GetOperandType(operandSt);
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                case EnumOperandTypes.OutputRelay:
                case EnumOperandTypes.InternalRelay:
                case EnumOperandTypes.NET_WORK_RELAY:
                case EnumOperandTypes.EXPANSION_RELAY:
                case EnumOperandTypes.Timer:
                case EnumOperandTypes.Counter:
                case EnumOperandTypes.SpecialRelay:
                case EnumOperandTypes.FCT_INPUT_VAR:
                    sumCode = helper.GetOperandMacCode(ref mCode, EnumDataTypes.DONT_SPECIFY,
                            255, operandType, operandSt);
                    break;
                case EnumOperandTypes.FCT_INPUT_VAR_32B:                   
                    sumCode = helper.GetOperandMacCode(ref mCode, EnumDataTypes.DATATYPE_UNSIGNED,
                            255, operandType, operandSt);
                    break; 

            }
            return sumCode;
        }

        /// <summary>
        /// True when the PLC numbers its data registers in the new device address format, the one
        /// the machine code stores (special registers D8000 on at codes 0 to 511).
        /// </summary>
        private static bool IsNewDeviceAddressFormat()
        {
            // Only formats 01 and 02 count as new. Any other format makes GetMnemonicOperand remap
            // data-register bit addresses and makes ProcessDRBitAccessInstructionOperand store a
            // 16-bit register number.
            EnumDeviceAddressFormat format = PLCTypeDependentFunctionality.Instance.GetDeviceAddressFormat();
            return format == EnumDeviceAddressFormat.DeviceAddressFormat_01 || format == EnumDeviceAddressFormat.DeviceAddressFormat_02;
        }
    }
}

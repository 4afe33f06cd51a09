/*
 * Turns the machine-code bytes of several PLC instructions back into mnemonic entries for display.
 * Every method follows the same pattern. It reads setting bytes near the instruction start, then
 * adds a head mnemonic that carries the operator name and the instruction's own machine code. It
 * then walks the operand bytes with plc.GetMnemonicOperand, which reports each operand's length
 * through lastAddress, and adds one mnemonic per operand. Operand and setting text goes through
 * plc.SymbolTable.CheckAndAdd before use. Callers pass programAddress at the start of the
 * instruction and get it back advanced past everything consumed, so the next decoder starts on the
 * following instruction.
 */
#region Using directives


using System;
using System.Drawing;

using WindLDR.Globals;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.TagManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.CommonInterfaces.LadderCompiler;
// PLC COMMON
#endregion

namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Decodes a fixed-layout record relative to programAddress: unit byte at +4,
        /// reversible-control byte at +5 (entry spans 3 bytes), steady frequency at +8, initial
        /// frequency at +12, acceleration at +16, deceleration at +18, direction at +20, 2 reserved
        /// bytes at +22, operands from +24. Unlike the other decoders, it ends by setting
        /// programAddress and codeIndex to the absolute position after the record, not by adding a
        /// count.
        /// </summary>
        public static void JOGControlImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Counts bytes consumed from the unit byte onward, excluding the head's
            // MachineCodeSize, and is read only by the FC6A alignment step at the end.
            int instCodeIndex = 0;
            byte index;
            int mnemonicIndex = 0;
            #region Function Name
            // The command lists the output number, the unit number (byte 4) plus 1, as the instruction does.
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, (machineCode[programAddress + 4] + 1).ToString());

            // Head bytes are copied from codeIndex using MachineCodeSize, while the byte count
            // reported for the head is fixed at 5 just below.
            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = 5;
            mnemonicList.AddMnemonic(mnemonic);

            #endregion

            #region Number (Unit 1)
            // codeIndex moves past the head here, but all later fields are addressed through
            // mnemonicIndex from programAddress, and codeIndex is overwritten at the end.
            codeIndex = codeIndex + instruction.MachineCodeSize;
            mnemonicIndex = 0;
            mnemonicIndex = mnemonicIndex + programAddress + 4;
            string mnemonicText = string.Empty;
            string opString = string.Empty;
            // The raw unit byte is kept as a hidden entry with a zero byte count, so it is stored
            // without adding a visible field or bytes.
            mnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, machineCode[mnemonicIndex].ToString());

            mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonic.MachineCodeBytes = 0;
            mnemonic.IsMnemonicVisible = false;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicIndex++;
            instCodeIndex++;
            #endregion

            #region Substitution Type
            mnemonicText = "Reversible Control";
            string opString1 = string.Empty;
            int revCtrl = 0;

            // Only 0x00, 0x04 and 0x08 are recognised; revCtrl keeps the mode (0, 1, 2) for the
            // direction field. Any other byte leaves the text as "Reversible Control " with a
            // trailing space and revCtrl at 0.
            if (machineCode[mnemonicIndex] == 0x00)
            {
                opString1 = "Disable";
                revCtrl = 0;
            }
            else if (machineCode[mnemonicIndex] == 0x04)
            {
                opString1 = "Single";
                revCtrl = 1;
            }
            else if (machineCode[mnemonicIndex] == 0x08)
            {
                opString1 = "Dual";
                revCtrl = 2;
            }

            mnemonicText = mnemonicText + " " + opString1;

            // Placed at point (0,0) rather than at the byte's address, and claims 3 bytes: the
            // mode byte at +5 and the two after it. No machine code is stored in it.
            IMnemonic revCtrlMnemonic = new Mnemonic(new Point(0, 0), string.Empty, mnemonicText);
            revCtrlMnemonic.MachineCodeBytes = 3;
            mnemonicList.AddMnemonic(revCtrlMnemonic);
            mnemonicIndex += 3;
            instCodeIndex += 3;
            #endregion

            #region Actual Pulse Frequency
            mnemonicText = string.Empty;
            byte[] interrupti = new byte[4];
            int intHanIndex = 0;

            intHanIndex = mnemonicIndex;

            // Copies the four bytes at programAddress+8 so they can be assembled into one 32-bit
            // value.
            for (int k = 0; k < 4; k++)
            {
                interrupti[k] = machineCode[intHanIndex];
                intHanIndex++;
            }

            // Upper-word mode reads the bytes low to high: 0x10 0x27 0x00 0x00 gives 0x00002710 =
            // 10000. The other mode swaps the two 16-bit halves, so the same bytes give
            // 0x27100000.
            if(GlobalFunctions.IsEndianUpperWord)
                intHanIndex = 0 | (interrupti[3] << 24) | (interrupti[2] << 16) | (interrupti[1] << 8) | (interrupti[0]);
            else
                intHanIndex = 0 | (interrupti[1] << 24) | (interrupti[0] << 16) | (interrupti[3] << 8) | (interrupti[2]);

            string actualfreqTxtString = "Steady Pulse Frequency";

            // The entry keeps all four raw bytes and shows the decoded number, advancing both
            // counters by 4 to reach +12.
            IMnemonic actualfreqMnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, actualfreqTxtString + " " + intHanIndex.ToString());
            actualfreqMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqMnemonic.SetMachineCode(2, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqMnemonic.SetMachineCode(3, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqMnemonic.MachineCodeBytes = 4;

            mnemonicList.AddMnemonic(actualfreqMnemonic);
            #endregion

            #region Actual Pulse Frequency in inching
            mnemonicText = string.Empty;
            interrupti = new byte[4];
            intHanIndex = 0;

            // Same four-byte decoding as the steady frequency, applied to the bytes at
            // programAddress+12.
            intHanIndex = mnemonicIndex;

            for (int k = 0; k < 4; k++)
            {
                interrupti[k] = machineCode[intHanIndex];
                intHanIndex++;
            }

            if (GlobalFunctions.IsEndianUpperWord)
                intHanIndex = 0 | (interrupti[3] << 24) | (interrupti[2] << 16) | (interrupti[1] << 8) | (interrupti[0]);
            else
                intHanIndex = 0 | (interrupti[1] << 24) | (interrupti[0] << 16) | (interrupti[3] << 8) | (interrupti[2]);

            actualfreqTxtString = "Initial Pulse Frequency";

            // Shows the initial frequency with its four raw bytes; afterwards mnemonicIndex sits
            // at +16.
            IMnemonic actualfreqInchingMnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, actualfreqTxtString + " " + intHanIndex.ToString());
            actualfreqInchingMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqInchingMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqInchingMnemonic.SetMachineCode(2, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqInchingMnemonic.SetMachineCode(3, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            actualfreqInchingMnemonic.MachineCodeBytes = 4;

            mnemonicList.AddMnemonic(actualfreqInchingMnemonic);
            #endregion

            #region Acceleration Time
            mnemonicText = string.Empty;
            byte[] accTimes = new byte[2];
            accTimes[0] = machineCode[mnemonicIndex];
            accTimes[1] = machineCode[mnemonicIndex + 1];

            // BitConverter.ToInt16 uses the host's byte order and is signed. On a little-endian
            // host, 0xE8 0x03 gives 1000, and stored values above 32767 show as negative.
            mnemonicText = BitConverter.ToInt16(accTimes, 0).ToString();

            string opStrings = "Acceleration time";

            // Both counters advance by 2, leaving mnemonicIndex at +18 for the deceleration time.
            IMnemonic accTimeMnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, opStrings + " " + mnemonicText);
            accTimeMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            accTimeMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            accTimeMnemonic.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(accTimeMnemonic);
            #endregion

            #region Deceleration Time
            mnemonicText = string.Empty;
            byte[] decTime = new byte[2];
            decTime[0] = machineCode[mnemonicIndex];
            decTime[1] = machineCode[mnemonicIndex + 1];

            // Decoded the same way as the acceleration time, from the two bytes at +18.
            mnemonicText = BitConverter.ToInt16(decTime, 0).ToString();

            string opString12 = "Deceleration time";

            IMnemonic decTimeMnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, opString12 + " " + mnemonicText);
            decTimeMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            decTimeMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            decTimeMnemonic.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(decTimeMnemonic);
            #endregion

            #region Control Direction
            mnemonicText = string.Empty;
            byte[] ctrlDirection = new byte[2];
            ctrlDirection[0] = machineCode[mnemonicIndex];
            ctrlDirection[1] = machineCode[mnemonicIndex + 1];

            // The direction word is read as a signed 16-bit value, then turned back into an
            // integer from its text below.
            mnemonicText = BitConverter.ToInt16(ctrlDirection, 0).ToString();

            string opString13 = "Control Direction";

            // With reversible control disabled (or the mode byte unrecognised), the direction
            // shows "-" whatever is stored. Otherwise 0 shows Forward and any non-zero value shows
            // Reverse.
            if (revCtrl == 0)
                mnemonicText = "-";
            else
                mnemonicText = Convert.ToInt32(mnemonicText) == 0 ? "Forward" : "Reverse";

            IMnemonic ctrDirMnemonic = new Mnemonic(new Point(mnemonicIndex, 0), string.Empty, opString13 + " " + mnemonicText);
            ctrDirMnemonic.SetMachineCode(0, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;
            ctrDirMnemonic.SetMachineCode(1, Convert.ToByte(machineCode[mnemonicIndex]));
            mnemonicIndex++;
            instCodeIndex++;

            // Claims 4 bytes although only the 2 direction bytes are stored, so the count also
            // spans the two reserved bytes skipped next.
            ctrDirMnemonic.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(ctrDirMnemonic);

            #endregion

            #region Reserved
            // Skipping the reserved pair puts mnemonicIndex at programAddress+24, where the
            // operands begin.
            mnemonicIndex += 2;
            instCodeIndex += 2;
            #endregion

            #region Y010
            // Reads NumberOfOperands - 1 operands. Each is placed at column
            // programAddress+index+1, and its reported length advances both counters, so
            // variable-length operands pack back to back.
            for (index = 0; index < instruction.NumberOfOperands - 1; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, mnemonicIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode(i, machineCode[mnemonicIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                mnemonicIndex += lastAddress;

            }
            #endregion

            // On FC6A, two more bytes are counted, then instCodeIndex is rounded up to a multiple
            // of 4 and mnemonicIndex is moved by the same amount. Example: 20 fixed bytes plus 5
            // operand bytes gives 25, plus 2 is 27, so 1 byte is added to reach 28.
            if (plc.IsFc6a())
            {
                instCodeIndex += 2;
                mnemonicIndex += 2;

                int temp = instCodeIndex % 4;
                if (temp != 0)
                {
                    instCodeIndex += 4 - temp;
                    mnemonicIndex += 4 - temp;
                }
            }

            // programAddress becomes the absolute position after the record, and codeIndex is set
            // to match.
            programAddress = mnemonicIndex;
            codeIndex = programAddress;
        }

        /// <summary>
        /// Decodes a display instruction. The setting byte at +3 gives the code format and two H/L
        /// flags; on FC5A, FT1A and FC6A, the high nibble of byte +1 gives register data. The
        /// method adds a head entry, the operand entries and then a flag entry, and advances
        /// programAddress by the bytes consumed.
        /// </summary>
        public static void DispImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            // Bit 0x08 picks BIN or BCD, the low three bits are appended as a number, and bits
            // 0x20 and 0x10 give the two H/L letters shown later.
            byte dispInfo = machineCode[programAddress + offsetToInstCode + 3];
            string registerData = string.Empty;
            if (plc.IsFc5a() || plc.IsFT1A() || plc.IsFc6a())
            {
                // Only the high nibble of byte +1 is used: 0x35 gives "3". Other PLC families keep
                // an empty string.
                registerData = Convert.ToString((machineCode[programAddress + offsetToInstCode + 1] >> 4) & 0x0f);
            }

            // Example: dispInfo 0x2B has 0x08 set and low bits 3, giving "BIN3"; dispInfo 0x05
            // gives "BCD5".
            string sBCD = string.Format("{0}{1}", (dispInfo & 0x08) > 0 ? "BIN" : "BCD", dispInfo & 0x07);
            sBCD = plc.SymbolTable.CheckAndAdd(sBCD);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, sBCD);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            // The register data string is attached to the head entry, empty when the PLC family is
            // not one of the three checked above.
            mnemonic.SetRegisterData(registerData);
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Operands start right after the head's MachineCodeSize bytes, and each one's length
            // moves codeIndex forward for the next read.
            for (index = 0; index < instruction.NumberOfOperands - 1; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode((byte)i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            // Example: dispInfo 0x2B has 0x20 set and 0x10 clear, giving "H   L". The entry is
            // placed at column programAddress+2 with no bytes, and it is added after the operands
            // so it follows them in the list.
            string dispString = string.Format("{0}   {1}", (dispInfo & 0x20) > 0 ? 'H' : 'L', (dispInfo & 0x10) > 0 ? 'H' : 'L');
            dispString = plc.SymbolTable.CheckAndAdd(dispString);
            mnemonic = new Mnemonic(new Point(programAddress + 2, 0), string.Empty, dispString);
            mnemonic.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic);

            // FC6A alignment. With a 4-byte head and 5 operand bytes, instCodeIndex is 9, plus 2
            // is 11, padded by 1 to 12. codeIndex receives only the padding, not the extra 2.
            if (plc.IsFc6a())
            {
                instCodeIndex += 2;

                int temp = instCodeIndex % 4;
                if (temp != 0)
                {
                    instCodeIndex += 4 - temp;
                    codeIndex += 4 - temp;
                }
            }

            // programAddress moves by the total counted here, including any FC6A extra and
            // padding.
            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes the same header fields as the display decoder (BIN/BCD text from byte +3,
        /// register data from the high nibble of byte +1 on the three listed families) and reads
        /// the operands. It adds no H/L flag entry.
        /// </summary>
        public static void DgrdImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte dispInfo = machineCode[programAddress + offsetToInstCode + 3];
            string registerData = string.Empty;
            if (plc.IsFc5a() || plc.IsFT1A() || plc.IsFc6a())
            {
                registerData = Convert.ToString((machineCode[programAddress + offsetToInstCode + 1] >> 4) & 0x0f);
            }

            // Same format text as the display instruction: 0x08 selects BIN or BCD, and the low
            // three bits are appended.
            string sBCD = string.Format("{0}{1}", (dispInfo & 0x08) > 0 ? "BIN" : "BCD", dispInfo & 0x07);
            sBCD = plc.SymbolTable.CheckAndAdd(sBCD);

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, sBCD);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonic.SetRegisterData(registerData);
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // NumberOfOperands - 1 operands follow the head, each advancing both counters by its
            // reported length.
            for (index = 0; index < instruction.NumberOfOperands - 1; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode((byte)i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            // Same FC6A step as the display decoder: add 2, then pad instCodeIndex to the next
            // multiple of 4.
            if (plc.IsFc6a())
            {
                instCodeIndex += 2;

                int temp = instCodeIndex % 4;
                if (temp != 0)
                {
                    instCodeIndex += 4 - temp;
                    codeIndex += 4 - temp;
                }
            }

            programAddress += instCodeIndex;
        }

        /// <summary>
        /// The byte at +3 is shown in decimal as the label number, so 0x0C appears as "12". No FC6A
        /// alignment is applied in this method.
        /// </summary>
        public static void LabelImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte dispInfo = machineCode[programAddress + offsetToInstCode + 3];
            string registerData = string.Format("{0}", (int)dispInfo);
            registerData = plc.SymbolTable.CheckAndAdd(registerData);

            // For this operator ID, makes sure the symbol table holds a LABEL symbol with the same
            // text. A new one is created only when Find returns null, so decoding the same label
            // again adds no second entry.
            if (instruction.OperatorID == 1267)
            {
                ISymbol symbol = plc.SymbolTable.Find(registerData, EnumOperandFieldType.LABEL, false);
                if (symbol == null)
                {
                    symbol = new Symbol(registerData, string.Empty, registerData, true, -1);
                    symbol.SetSymbolType(EnumOperandFieldType.LABEL);
                    plc.SymbolTable.Add(symbol);
                }
            }

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, registerData);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Remaining operands follow the head, one entry per operand, each placed at column
            // programAddress+index+1.
            for (index = 0; index < instruction.NumberOfOperands - 1; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes a table instruction whose byte at +3 gives the number of table entries. For
        /// WKTD, a leading operand is read first, using a type taken from byte +1. FC6A alignment
        /// is applied before programAddress advances.
        /// </summary>
        public static void WktblImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex
            , int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte dispInfo = machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Placeholder so mnemonic2 is assigned on every path; it reaches the list only for
            // WKTD.
            IMnemonic mnemonic2 = new Mnemonic();

            if (instruction.OperatorID == (int)EnumInstructionJumpCode.WKTD)
            {
                int lastAddress = 0;

                byte opTypeCode = machineCode[programAddress + offsetToInstCode + 1];

                // The operand type is the high nibble of byte +1 kept in place: 0x35 passes 0x30.
                // Other callers here pass 0.
                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, opTypeCode & 0xF0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                // This leading operand's bytes come first in the code, but the entry is held back
                // and added only after the table entries and alignment, so it appears last in the
                // list.
                mnemonic2 = new Mnemonic(new Point(programAddress, 0), string.Empty, strOperand);

                for (index = 0; index < lastAddress; index++)
                    mnemonic2.SetMachineCode(index, machineCode[codeIndex + index]);

                mnemonic2.MachineCodeBytes = (short)lastAddress;

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;
            }

            // One operand per table entry; a count of 0 reads none. Every entry is placed at
            // column programAddress rather than an increasing column.
            for (index = 0; index < dispInfo; index++)
            {
                int lastAddress = 0;

                string strOperand;

                if (instruction.OperatorID == (int)EnumInstructionJumpCode.WKTD)
                {
                    byte tempOpTypeCode = machineCode[programAddress + offsetToInstCode + 1];
                    strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, tempOpTypeCode & 0xF0);
                }
                else
                {
                    strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                }

                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode((byte)i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            // FC6A alignment: add 2, then round instCodeIndex up to a multiple of 4, moving
            // codeIndex by the padding only.
            if (plc.IsFc6a())
            {
                instCodeIndex += 2;

                int temp = instCodeIndex % 4;
                if (temp != 0)
                {
                    instCodeIndex += 4 - temp;
                    codeIndex += 4 - temp;
                }
            }

            if (instruction.OperatorID == (int)EnumInstructionJumpCode.WKTD)
                mnemonicList.AddMnemonic(mnemonic2);

            // The leading WKTD operand's length was added to instCodeIndex earlier, so it is
            // covered here even though its entry was added last.
            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes a pulse instruction whose byte at +1 selects the type text shown on the head. It
        /// then reads exactly two operands, with no FC6A alignment.
        /// </summary>
        public static void PulsImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte dtCode = machineCode[programAddress + offsetToInstCode + 1];

            string dType;
            // Even codes 0x00, 0x02 and 0x04 give "1", odd codes 0x01, 0x03 and 0x05 give "2", and
            // every other value, such as 0x06, gives "3".
            switch (dtCode)
            {
                case 0x00:
                case 0x02:
                case 0x04:
                    dType = "1";
                    break;
                case 0x01:
                case 0x03:
                case 0x05:
                    dType = "2";
                    break;
                default:
                    dType = "3";
                    break;
            }

            dType = plc.SymbolTable.CheckAndAdd(dType);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, dType);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // The count is fixed at 2 rather than taken from NumberOfOperands, so the two operands
            // are always read.
            for (index = 0; index < 2; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes a point-table instruction. The byte at +1 is the operand type used for the table
        /// values, and the byte at +3 is the number of point pairs.
        /// </summary>
        public static void XyfsImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex
            , int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte outputType = machineCode[programAddress + offsetToInstCode + 1];
            byte tableBody = machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Reads tableBody*2+1 operands: the first with type 0, then the pairs with outputType.
            // Example: tableBody 3 gives 7 operands.
            for (index = 0; index < tableBody * 2 + 1; index++)
            {
                int lastAddress = 0;

                string strOperand;
                if (index == 0)
                {
                    strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                }
                else
                {
                    // Each point is read under the instruction's own type, as the encoder writes it
                    // (an XYFS(I) -100 or an XYFS(L) -70000 came back unsigned).
                    strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, outputType);
                }
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                // Each operand gets its own column, programAddress+index+1, in byte order.
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;

            }

            programAddress += instCodeIndex;
        }

        // Start of Msg 

        public static void EiImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex
            , int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // Decodes an instruction whose bytes +2 and +3 form one 16-bit value. It adds a head
            // entry and a separate entry showing that value, then advances past the head plus 2
            // bytes.
            int instCodeIndex = 0;
            byte index;

            byte byteOne = machineCode[programAddress + offsetToInstCode + 2];
            byte byteTwo = machineCode[programAddress + offsetToInstCode + 3];

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // The two bytes are joined by GlobalFunctions.MakeWord and shown in decimal.
            ushort registerData = GlobalFunctions.MakeWord(byteOne, byteTwo);
            string strRegisterData = string.Format("{0}", registerData);
            strRegisterData = plc.SymbolTable.CheckAndAdd(strRegisterData);

            // The second entry shares the head's column, counts 2 bytes but stores no machine
            // code, and those 2 bytes are added to both counters.
            IMnemonic mnemonic2 = new Mnemonic(new Point(programAddress, 0), string.Empty, strRegisterData);
            mnemonic2.MachineCodeBytes = 2;

            instCodeIndex += 2;
            codeIndex += 2;

            mnemonicList.AddMnemonic(mnemonic2);

            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes an instruction whose bytes +2 and +3 form a 16-bit value shown on the head
        /// itself. It then reads NumberOfOperands operands.
        /// </summary>
        public static void EncoImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex
            , int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte byteOne = machineCode[programAddress + offsetToInstCode + 2];
            byte byteTwo = machineCode[programAddress + offsetToInstCode + 3];

            // Unlike the value in the previous decoder, this text is not passed through
            // CheckAndAdd.
            string strRegisterData = string.Format("{0}", GlobalFunctions.MakeWord(byteOne, byteTwo));

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, strRegisterData);
            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Reads the full NumberOfOperands count, not one fewer as the JOG, display, digit and
            // label decoders do.
            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode((byte)i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;
            }

            programAddress += instCodeIndex;
        }

        /// <summary>
        /// Decodes an instruction whose byte at +1 selects a table type shown on the head, then
        /// reads NumberOfOperands operands, with no FC6A alignment.
        /// </summary>
        public static void ZrnImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode
            , byte[] machineCode, PLC plc)
        {
            int instCodeIndex = 0;
            byte index;

            byte tableType = machineCode[programAddress + offsetToInstCode + 1];

            string sTableType;
            // 0x08 gives "1", 0x09 gives "2", and any other value gives "3".
            switch (tableType)
            {
                case 0x08:
                    sTableType = "1";
                    break;
                case 0x09:
                    sTableType = "2";
                    break;
                default:
                    sTableType = "3";
                    break;
            }

            sTableType = plc.SymbolTable.CheckAndAdd(sTableType);
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, sTableType);

            for (index = 0; index < instruction.MachineCodeSize; index++)
                mnemonic.SetMachineCode(index, machineCode[codeIndex + index]);

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            instCodeIndex += instruction.MachineCodeSize;
            codeIndex += instruction.MachineCodeSize;

            // Each operand's reported length moves codeIndex, so the next read starts right after
            // it.
            for (index = 0; index < instruction.NumberOfOperands; index++)
            {
                int lastAddress = 0;

                string strOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref lastAddress, 0);
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
                mnemonic = new Mnemonic(new Point(programAddress + index + 1, 0), string.Empty, strOperand);

                for (int i = 0; i < lastAddress; i++)
                    mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);

                mnemonic.MachineCodeBytes = (short)lastAddress;
                mnemonicList.AddMnemonic(mnemonic);

                instCodeIndex += lastAddress;
                codeIndex += lastAddress;
            }

            // programAddress advances by the head size plus all operand bytes.
            programAddress += instCodeIndex;
        }

        // End of Msg
    }
}

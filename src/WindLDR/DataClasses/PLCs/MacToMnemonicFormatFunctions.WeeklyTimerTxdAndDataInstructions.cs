/*
 * Turns compiled PLC machine code back into mnemonic listing lines for a set of instructions, such
 * as the weekly timer, transmit, script, FIFO, shift-register and load-group forms. Every decoder
 * reads bytes from machineCode starting at the ref cursor (codeIndex or index). It builds one
 * Mnemonic for the opcode bytes and one for each operand, and appends them to mnemonicList in
 * listing order. It then advances the cursor and programAddress by the number of bytes it
 * consumed, so the caller can chain decoders across the whole program. Operand text generally goes
 * through plc.SymbolTable.CheckAndAdd before it is listed, so decoding also fills the shared
 * symbol table. Some decoders read header bytes at programAddress + offsetToInstCode, while others
 * read them at codeIndex + offsetToInstCode.
 */
using System;
using System.Drawing;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Decodes a weekly timer: the opcode line, three address operands, an entry count, a flag
        /// byte, and then six bytes per timer entry. codeIndex and programAddress both end past the
        /// last entry byte.
        /// </summary>
        public static void WeeklyTimer(IMnemonicList mnemonicList,
                            InstructionInfo instruction,
                            ref int programAddress,
                            ref int codeIndex,
                            int offsetToInstCode,
                            byte[] machineCode, PLC plc)
        {
            int i, j;
            int byteCount = 0;
            XMLResourceManager rsrcManager = XMLResourceManager.Default;

            // The opcode line sits at programAddress. Every following operand and data line is
            // placed at programAddress + 1.
            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += instruction.MachineCodeSize;

            byteCount += instruction.MachineCodeSize;

            int noOfBytesUsed = 0;

            //Start Address, stop Address, Target Address
            for (int k = 0; k < 3; k++)
            {
                noOfBytesUsed = 0;
                string mnemonicOperand = string.Empty;

                // The first operand asks GetMnemonicOperand for field 0, and the other two ask for
                // 0xff. noOfBytesUsed returns how many bytes each operand took.
                if (k == 0)
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0xff);
                }

                // An empty S1 or S2 goes down as FF FF and is listed "-", as the encoder lists it.
                mnemonicOperand = k < 2 && machineCode[codeIndex] == 0xFF && machineCode[codeIndex + 1] == 0xFF ? "-" : plc.SymbolTable.CheckAndAdd(mnemonicOperand);
                // A "-" operand is not added to the symbol table. Its bytes are still copied and
                // consumed through noOfBytesUsed below.
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, mnemonicOperand);

                // codeIndex moves forward with each copied byte, so the next operand is decoded
                // right after this one.
                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex]);
                    codeIndex++;
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
            }

            // This byte is the number of timer entries that follow. It is listed as its own
            // one-byte line, and the loop further down reads it again to get its bound.
            string appendix = machineCode[codeIndex].ToString();
            plc.SymbolTable.CheckAndAdd(appendix);

            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, appendix);
            mnemonic.MachineCodeBytes = 1;
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            codeIndex++;
            byteCount++;
            mnemonicList.AddMnemonic(mnemonic);

            // The flag byte is consumed and counted here, but no line gets it as machine code.
            int parameter = Convert.ToInt32(machineCode[codeIndex]);
            codeIndex++;
            byteCount++;

            // Bit 0 selects "Data Register Yes" and bit 1 selects "Pulse Output Yes". For example,
            // 2 lists Data Register No and Pulse Output Yes. Any value above 3 matches no case and
            // adds neither line.
            switch (parameter)
            {
                case (0):
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Data Register  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Pulse Output  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case (1):
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Data Register  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Pulse Output  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case (2):
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Data Register  No");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Pulse Output  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
                case (3):
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Data Register  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Pulse Output  Yes");
                    mnemonicList.AddMnemonic(mnemonic);
                    break;
            }
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);

            // Each entry consumes six bytes: OFF days, ON days, a two-byte on time and a two-byte
            // off time. An entry count of 2 therefore reads 12 bytes, and a count of 0 adds no
            // lines.
            for (int k = 0; k < Convert.ToInt32(appendix); k++)
            {
                // The header line carries no bytes. It only numbers the entry from 1.
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Parameter " + (k + 1));
                mnemonic.MachineCodeBytes = 0;
                mnemonicList.AddMnemonic(mnemonic);

                // The OFF day line is built from the byte at the cursor now but is added later,
                // after the on time. Its zero byte count leaves that byte to be reported by the ON
                // day line.
                string strData = "OFF DoW: ";
                // Listed after the ON time, as WeeklyTimer.AppendMnemonic lists it (its byte goes with the ON days).
                Mnemonic offDays = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, strData + GetDayOfWeek(codeIndex, machineCode)) { MachineCodeBytes = 0 };
                codeIndex++;
                byteCount++;

                Convert.ToInt32(machineCode[codeIndex]);
                string strData1 = "ON DoW: ";
                // The ON day line reports two bytes, the OFF day byte at codeIndex - 1 and its
                // own. This keeps the byte counts in the list equal to the bytes consumed.
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, strData1 + GetDayOfWeek(codeIndex, machineCode));
                mnemonic.MachineCodeBytes = 2;
                mnemonic.SetMachineCode(0, machineCode[codeIndex - 1]);
                mnemonic.SetMachineCode(1, machineCode[codeIndex]);
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex++;
                byteCount++;


                // The on time is assembled low byte first from the next two bytes. The cursor
                // moves past the first byte here and past the second after the line is added.
                byte[] data1 = new byte[2];

                data1[0] = machineCode[codeIndex];
                codeIndex++;
                byteCount++;

                data1[1] = machineCode[codeIndex];

                // Low byte first: bytes 0x30, 0x02 give onTime = 0x0230 = 560.
                int onTime = Convert.ToInt32(data1[1] << 8 | data1[0]);
                // HHMM in four digits, as the listing writes it ("0830", "0000").
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "On Time: " + onTime.ToString("0000"));
                mnemonic.SetMachineCode(0, data1[0]);
                mnemonic.SetMachineCode(1, data1[1]);
                mnemonicList.AddMnemonic(mnemonic);
                mnemonicList.AddMnemonic(offDays);
                codeIndex++;
                byteCount++;

                // The off time takes the final two bytes of the entry, in the same way as the on
                // time.
                byte[] data2 = new byte[2];
                data2[0] = machineCode[codeIndex];
                codeIndex++;
                byteCount++;

                data2[1] = machineCode[codeIndex];

                // This uses the same low/high byte order as the on time above.
                int offTime = Convert.ToInt32(data2[1] << 8 | data2[0]);
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "Off Time: " + offTime.ToString("0000"));
                mnemonic.SetMachineCode(0, data2[0]);
                mnemonic.SetMachineCode(1, data2[1]);
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex++;
                byteCount++;
            }

            // programAddress advances by the opcode size, the operand bytes, the count and flag
            // bytes, and six bytes per entry. For example, a 4-byte opcode, three 4-byte operands
            // and 2 entries give 4 + 12 + 2 + 12 = 30.
            programAddress += byteCount;
        }

        /// <summary>
        /// Renders one byte as a seven-character day mask. Position n holds the first letter of
        /// DayOfWeek n when bit n is set, and "-" otherwise.
        /// </summary>
        private static string GetDayOfWeek(int codeIndex, byte[] machineCode)
        {
            StringBuilder completeDayOfWeek = new StringBuilder();

            //How much the string should be shifted after each iteration
            int shift = 0;

            // The chain of conversions leaves the plain binary digits of the byte with no leading
            // zeros. For example, 5 gives "101" and 0 gives "0".
            string dayOfWeek = Convert.ToString(Convert.ToInt32(string.Format("{0:X}", (Convert.ToInt32(machineCode[codeIndex].ToString()))), 16), 2);

            char[] charArray = dayOfWeek.ToCharArray();
            // After the reversal, charArray[0] is the lowest bit. That lets the loop's shift count
            // serve both as the bit number and as the day position.
            Array.Reverse(charArray);

            //Loop through the bytes described above
            CharEnumerator digit = dayOfWeek.GetEnumerator();

            // The seven placeholders start as all "-", so a zero byte returns "-------".
            completeDayOfWeek.Append("-------");

            while (digit.MoveNext())
            {
                // DayOfWeek counts from Sunday = 0, so bit 0 is Sunday and bit 6 is Saturday.
                DayOfWeek day = (DayOfWeek)shift;

                //Check if the digit is 1 else leave it eg. - if 0
                if (charArray[shift].Equals('1'))
                {
                    // Only the single character at position shift is replaced. For example, byte
                    // 0x05 sets bits 0 and 2 and gives "S-T----".
                    completeDayOfWeek.Replace("-", day.ToString().Substring(0, 1), shift, 1);
                }
                shift++;
            }

            return completeDayOfWeek.ToString();
        }

        /// <summary>
        /// Decodes an opcode line followed by exactly two operands. Both are read with field 0 and
        /// registered in the symbol table.
        /// </summary>
        public static void ScriptImp(IMnemonicList mnemonicList,
                                     InstructionInfo instruction,
                                     ref int programAddress,
                                     ref int codeIndex,
                                     int offsetToInstCode,
                                     byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;
            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instruction.MachineCodeSize;

            codeIndex += instruction.MachineCodeSize;

            // Each operand's bytes are copied from the current cursor, and the cursor then moves
            // past them. The second operand therefore starts where the first one ended.
            for (int argNo = 0; argNo < 2; argNo++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, mnemonicOperand);

                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            programAddress += byteCount;
        }

        /// <summary>
        /// Decodes a transmit instruction. It first lists a port or local-port operand on the
        /// opcode line, then a size block, two operands, and a run of data items whose lengths add
        /// up to the second size value.
        /// </summary>
        public static void TxdImp(IMnemonicList mnemonicList,
                                  InstructionInfo instruction,
                                  ref int programAddress,
                                  ref int codeIndex,
                                  int offsetToInstCode,
                                  byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;
            string operand = string.Empty;

            //C1001 on FT1A & FC6A
            if (1090 == instruction.OperatorID || 1091 == instruction.OperatorID)
            {
                // Only the low five bits of the second instruction byte form the local port. FC6A
                // lists that number as is, so a byte of 0x05 gives "5".
                if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    int localPort = machineCode[codeIndex + offsetToInstCode + 1] & 0x1f;
                    operand = string.Format("{0}", localPort);
                }
                else //FT1A
                {
                    int localPort = machineCode[codeIndex + offsetToInstCode + 1] & 0x1f;
                    // Other models halve the local port and add 1. For example, 5 becomes 5 / 2 +
                    // 1 = 3, and the result is added to the symbol table.
                    operand = plc.SymbolTable.CheckAndAdd(string.Format("{0}", localPort / 2 + 1));
                }
            }
            else
            {
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    // On FT1A the port byte is offset by 38 and counts in steps of 2. For example,
                    // 40 gives (40 - 38) / 2 + 1 = 2.
                    int Port = (machineCode[codeIndex + offsetToInstCode + 1] - 38) / 2 + 1;
                    operand = Port.ToString();
                }
                else if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
                {
                    int Port = machineCode[codeIndex + offsetToInstCode + 1];
                    operand = Port.ToString();
                }
                else
                {
                    // For other models the byte minus 16, halved, numbers ports from 0. Values 0
                    // to 7 are listed as S1 to S8 and higher values as C1 upward. For example, 20
                    // gives 2, listed as "S3", and 34 gives 9, listed as "C2".
                    int Port = machineCode[codeIndex + offsetToInstCode + 1] - 16;
                    Port /= 2;
                    if (Port < 8)
                    {
                        operand = "S" + (Port + 1);
                    }
                    else
                    {
                        operand = "C" + (Port - 8 + 1);
                    }
                }

                // The port text is registered as a symbol of type V8 on FT1A or FC6A and V16 on
                // other models. The local-port branch above does not register it this way.
                ISymbol symbol = new Symbol(operand, string.Empty, operand, true, -1);
                symbol.SetSymbolType(GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) ? EnumOperandFieldType.V8 : EnumOperandFieldType.V16);

                plc.SymbolTable.Add(symbol);
            }

            // The opcode line carries the port operand worked out above.
            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, operand);
            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += instruction.MachineCodeSize;

            byteCount += instruction.MachineCodeSize;
            // The first byte after the opcode is the field control value. It is later passed to
            // GetCommOperand for each data item and is also the first byte of the size block.
            Byte fieldControlBit = machineCode[codeIndex];

            int Send_BytesAllocated_1 = 0;
            int Send_BytesAllocated_2 = 0;
            int Send_BytesAllocated = 0;

            // FC6A stores the two size values as 16-bit words, making a 5-byte block with the
            // control byte. Other models store them as single bytes, making a 3-byte block.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                //per spec : start order of data send is low-byte high-byte
                Send_BytesAllocated_1 = GlobalFunctions.MakeWord(machineCode[codeIndex + 1], machineCode[codeIndex + 2]);
                Send_BytesAllocated_2 = GlobalFunctions.MakeWord(machineCode[codeIndex + 3], machineCode[codeIndex + 4]);
                Send_BytesAllocated = 5;
            }
            else
            {
                Send_BytesAllocated_1 = machineCode[codeIndex + 1];
                Send_BytesAllocated_2 = machineCode[codeIndex + 2];
                Send_BytesAllocated = 3;
            }

            string Send_BytesAllocated_ValueORAddress_1 = string.Format("{0}", Send_BytesAllocated_1);
            // Only the first size value appears as text. The line still carries the whole block,
            // control byte included, and is placed at codeIndex + 1.
            mnemonic = new Mnemonic(new Point(codeIndex + 1, 0), string.Empty, Send_BytesAllocated_ValueORAddress_1);
            for (i = 0; i < Send_BytesAllocated; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            mnemonic.MachineCodeBytes = (Int16)Send_BytesAllocated;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += Send_BytesAllocated;
            byteCount += Send_BytesAllocated;

            // The two operands after the size block are decoded with field 0 and placed at
            // programAddress.
            for (i = 0; i < 2; i++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);
                mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, mnemonicOperand);
                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }
                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex += noOfBytesUsed;
                byteCount += noOfBytesUsed;
            }

            int dataIndex = 0;
            int limit = 0;
            // Data items are read until their lengths add up to at least the second size value. A
            // size of 0 lists no data items.
            while (limit < Send_BytesAllocated_2)
            {
                string commandStr = string.Empty;
                int curDataIndex = dataIndex;
                // dataIndex is an offset from codeIndex. GetCommOperand advances it through the
                // ref argument, and curDataIndex keeps where this item started.
                int length = plc.GetCommOperand(machineCode, codeIndex + dataIndex, fieldControlBit, ref commandStr, ref dataIndex);
                limit += (Byte)(length);
                commandStr = plc.SymbolTable.CheckAndAdd(commandStr);
                mnemonic = new Mnemonic(new Point(codeIndex + curDataIndex, 0), string.Empty, commandStr);
                // This copies the bytes from the item's start up to two past the advanced
                // dataIndex, while the line reports two bytes.
                for (j = 0; j < (dataIndex + 2) - curDataIndex; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + curDataIndex + j]);
                }
                mnemonic.MachineCodeBytes = 2;
                mnemonicList.AddMnemonic(mnemonic);
                // This step moves past the two bytes that every item ends with.
                dataIndex += 2;
            }
            // codeIndex and the byte count both move past all data items, measured by the final
            // dataIndex.
            codeIndex += dataIndex;
            byteCount += dataIndex;
            programAddress += byteCount;
        }

        /// <summary>
        /// Lists only the opcode bytes. The operand is taken from the upper four bits of the second
        /// instruction byte, which is read at programAddress + offsetToInstCode.
        /// </summary>
        public static void HscrfImp(IMnemonicList mnemonicList,
                                    InstructionInfo instruction,
                                    ref int programAddress,
                                    ref int codeIndex,
                                    int offsetToInstCode,
                                    byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            Byte data0 = machineCode[programAddress + offsetToInstCode];
            Byte data1 = machineCode[programAddress + offsetToInstCode + 1];

            int i;
            // The high nibble is shown counting from 1. For example, 0x30 gives 3 + 1 = 4.
            Byte value = Convert.ToByte(data1 >> 4 & 0x0F);
            value++;

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, plc.SymbolTable.CheckAndAdd(value.ToString()));

            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;

            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instruction.MachineCodeSize;

            codeIndex += instruction.MachineCodeSize;

            programAddress += byteCount;
        }

        /// <summary>
        /// Lists a single operand that names a data register bit, built from a bit number byte and
        /// a register number word found inside the instruction itself.
        /// </summary>
        public static void DrbitImp(IMnemonicList mnemonicList,
                                    InstructionInfo instruction,
                                    ref int programAddress,
                                    ref int codeIndex,
                                    int offsetToInstCode,
                                    byte[] machineCode, PLC plc)
        {
            // The bit number is the second instruction byte, and the register number is the word
            // made from the next two bytes.
            Byte data0 = machineCode[codeIndex + offsetToInstCode + 1];

            uint data1 = GlobalFunctions.MakeWord(machineCode[codeIndex + offsetToInstCode + 2],
                                    machineCode[codeIndex + offsetToInstCode + 3]);

            int byteCountIndex = 0;

            // The operand is the resource prefix followed by a four-digit register number and a
            // two-digit bit number. For example, register 12 and bit 5 give the prefix followed by
            // "0012.05".
            string operand = XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D") +
                    String.Format("{0:D4}", data1) + "." +
                    String.Format("{0:00}", data0);
            operand = plc.SymbolTable.CheckAndAdd(operand);

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, operand);

            // byteCountIndex stays 0, so exactly the opcode bytes are copied and consumed.
            int totalMachineCodeBytes = instruction.MachineCodeSize + byteCountIndex;

            for (int i = 0; i < totalMachineCodeBytes; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = (Int16)totalMachineCodeBytes;
            mnemonicList.AddMnemonic(mnemonic);

            codeIndex += totalMachineCodeBytes;
            programAddress += totalMachineCodeBytes;
        }

        /// <summary>
        /// Decodes the opcode line and then NumberOfOperands - 1 operand lines.
        /// </summary>
        public static void NrsImp(IMnemonicList mnemonicList,
                                  InstructionInfo instruction,
                                  ref int programAddress,
                                  ref int codeIndex,
                                  int offsetToInstCode,
                                  byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;
            // The second instruction byte is read at programAddress rather than codeIndex. Its
            // high nibble selects the field used for the later operands.
            Byte data0 = machineCode[programAddress + offsetToInstCode + 1];

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);

            for (i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instruction.MachineCodeSize;

            codeIndex += instruction.MachineCodeSize;

            for (i = 1; i <= instruction.NumberOfOperands - 1; i++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand;
                if (i == 1)
                {
                    // The first operand is decoded with field 0, and every later one uses the high
                    // nibble of data0.
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, (data0 & 0xf0));
                }
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                // Operand lines are placed at programAddress + i + 1. Since i starts at 1, the
                // first operand sits at programAddress + 2.
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);

                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            programAddress += byteCount;
        }

        /// <summary>
        /// Lists the length byte on the opcode line, then NumberOfOperands - 1 operands that are
        /// all decoded with the control byte's high nibble.
        /// </summary>
        public static void FifofImp(IMnemonicList mnemonicList,
                                    InstructionInfo instructionInfo,
                                    ref int programAddress,
                                    ref int codeIndex,
                                    int offsetToInstCode,
                                    byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;

            // The control byte and the length are the second and fourth instruction bytes, both
            // read at programAddress + offsetToInstCode.
            Byte fieldControlBit = machineCode[programAddress + offsetToInstCode + 1];
            Byte length = machineCode[programAddress + offsetToInstCode + 3];

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, plc.SymbolTable.CheckAndAdd(length.ToString()));

            for (i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instructionInfo.MachineCodeSize;

            codeIndex += instructionInfo.MachineCodeSize;

            for (i = 0; i < instructionInfo.NumberOfOperands - 1; i++)
            {
                int noOfBytesUsed = 0;
                // Masking with 0xF0 keeps only the high nibble of the control byte as the field
                // argument. For example, 0x25 becomes 0x20.
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, (fieldControlBit & 0xf0));
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, mnemonicOperand);

                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            programAddress += byteCount;
        }

        /// <summary>
        /// Lists the opcode and then NumberOfOperands operands. Unlike the decoders around it, it
        /// does not subtract one from the operand count.
        /// </summary>
        public static void NDSRCImp(IMnemonicList mnemonicList,
                                    InstructionInfo instructionInfo,
                                    ref int programAddress,
                                    ref int codeIndex,
                                    int offsetToInstCode,
                                    byte[] machineCode, PLC plc)
        {
            Byte fieldControlBit = machineCode[programAddress + offsetToInstCode + 1];

            int i;
            int byteCount = 0;

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);

            for (i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instructionInfo.MachineCodeSize;

            codeIndex += instructionInfo.MachineCodeSize;

            for (i = 0; i < instructionInfo.NumberOfOperands; i++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand = string.Empty;
                // The third operand (i == 2) is decoded with field 0. The others use the high
                // nibble of the control byte.
                if (i == 2)
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                }
                else
                {
                    mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, (fieldControlBit & 0xf0));
                }
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);
                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);
                for (int j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            programAddress += byteCount;
        }

        /// <summary>
        /// Lists the data count byte on the opcode line, then NumberOfOperands - 1 operands that
        /// all use the control byte's high nibble as their field.
        /// </summary>
        public static void FiexImp(IMnemonicList mnemonicList,
                                   InstructionInfo instructionInfo,
                                   ref int programAddress,
                                   ref int codeIndex,
                                   int offsetToInstCode,
                                   byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;

            Byte fieldControlBit = machineCode[programAddress + offsetToInstCode + 1];
            // The data count is the fourth instruction byte and is listed as a symbol-table entry.
            Byte numberOfData = machineCode[programAddress + offsetToInstCode + 3];

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, plc.SymbolTable.CheckAndAdd(numberOfData.ToString()));

            for (i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instructionInfo.MachineCodeSize;

            codeIndex += instructionInfo.MachineCodeSize;

            for (i = 0; i < instructionInfo.NumberOfOperands - 1; i++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, (fieldControlBit & 0xf0));
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress + 1 + i, 0), string.Empty, mnemonicOperand);

                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            programAddress += byteCount;
        }

        /// <summary>
        /// Lists the opcode and NumberOfOperands operands, all with field 0. It then sets the
        /// opcode line's operand to "0" or "1" from the fourth instruction byte.
        /// </summary>
        public static void TaddTsubImp(IMnemonicList mnemonicList,
                                       InstructionInfo instructionInfo,
                                       ref int programAddress,
                                       ref int codeIndex,
                                       int offsetToInstCode,
                                       byte[] machineCode, PLC plc)
        {
            int byteCount = 0;

            int i, j;

            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);
            // opcodeMnemonic keeps the opcode line, because the mnemonic variable is reused for
            // each operand line.
            IMnemonic opcodeMnemonic = mnemonic;

            for (i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            byteCount += instructionInfo.MachineCodeSize;

            codeIndex += instructionInfo.MachineCodeSize;

            for (i = 0; i < instructionInfo.NumberOfOperands; i++)
            {
                int noOfBytesUsed = 0;
                string mnemonicOperand = plc.GetMnemonicOperand(machineCode, codeIndex, ref noOfBytesUsed, 0);
                mnemonicOperand = plc.SymbolTable.CheckAndAdd(mnemonicOperand);

                mnemonic = new Mnemonic(new Point(programAddress + i + 1, 0), string.Empty, mnemonicOperand);

                for (j = 0; j < noOfBytesUsed; j++)
                {
                    mnemonic.SetMachineCode(j, machineCode[codeIndex + j]);
                }

                mnemonic.MachineCodeBytes = (Int16)noOfBytesUsed;
                mnemonicList.AddMnemonic(mnemonic);
                byteCount += noOfBytesUsed;
                codeIndex += noOfBytesUsed;
            }

            // The fourth instruction byte is read at programAddress + offsetToInstCode. The add
            // below uses programAddress, so this read must come before it.
            byte fcb = machineCode[programAddress + offsetToInstCode + 3];
            Mnemonic dataSizeMnemonic = new Mnemonic();
            // The operand is written onto this instruction's own opcode line.
            mnemonic = opcodeMnemonic;
            // Any nonzero byte counts as "1". For example, 0x00 gives "0" and 0x02 gives "1".
            if (fcb == 0)
            {
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("0");
            }
            else
            {
                mnemonic.Operand = plc.SymbolTable.CheckAndAdd("1");
            }
            programAddress += byteCount;
        }

        /// <summary>
        /// Decodes one operand from two bytes into the instruction. It copies the instruction's
        /// bytes plus four more when the operand needs an extra register or argument word.
        /// </summary>
        public static void LoadGroupImp(IMnemonicList mnemonicList,
                                        InstructionInfo instructionInfo,
                                        ISymbolTable m_SymbolTable,
                                        ref int programAddress,
                                        ref int addOffset,
                                        ref int index,
                                        byte[] machineCode, PLC plc)
        {
            // The operand starts two bytes into the instruction. addOffset receives the byte count
            // from GetMnemonicOperand but does not set how many bytes are consumed here.
            string loadOperand = plc.GetMnemonicOperand(machineCode, index + 2, ref addOffset, 0xff);
            loadOperand = m_SymbolTable.CheckAndAdd(loadOperand);

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, loadOperand);
            // The consumed size starts at the table's instruction size. For example, a 4-byte
            // instruction with a bracketed indirect operand on LOD consumes 8 bytes.
            int numberOfBytes = instructionInfo.MachineCodeSize;
            if (mnemonic.MnemonicCommand == ("OUT") ||
                mnemonic.MnemonicCommand == ("OUTN") ||
                mnemonic.MnemonicCommand == ("SET") ||
                mnemonic.MnemonicCommand == ("RST") ||
                mnemonic.MnemonicCommand == ("LOD") ||
                mnemonic.MnemonicCommand == ("AND") ||
                mnemonic.MnemonicCommand == ("OR"))
            {
                // A bracketed indirect operand carries a four-byte index register after the
                // instruction. It is consumed and copied as raw bytes, and MachineCodeBytes
                // reports the full size.
                if (GlobalFunctions.GetOperandType(((IMnemonic)mnemonic).Operand) == EnumOperandTypes.DefIXOX) // [ (xX) ] ; Indirect 
                    numberOfBytes += (4);                                                         // Index register (only if its with-in bracket)
            }
            // This check applies to every command, not only the listed ones.
            if (GlobalFunctions.GetOperandType(((IMnemonic)mnemonic).Operand) == EnumOperandTypes.UmacroArgument)
                numberOfBytes += (4);                                                             // A macro's argument (C003, its number)
            // All bytes up to numberOfBytes are copied, and both counters then move past them,
            // extra word included.
            for (int i = 0; i < numberOfBytes; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }

            mnemonic.MachineCodeBytes = (Int16)numberOfBytes;
            mnemonicList.AddMnemonic(mnemonic);
            index += numberOfBytes;
            programAddress += numberOfBytes;
        }

        /// <summary>
        /// Lists just the opcode bytes, with no operand.
        /// </summary>
        public static void AndLoadGroupImp(IMnemonicList mnemonicList,
                                           InstructionInfo instructionInfo,
                                           ref int programAddress,
                                           ref int index,
                                           byte[] machineCode, PLC plc)
        {

            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName);

            for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);
            index += instructionInfo.MachineCodeSize;
            programAddress += instructionInfo.MachineCodeSize;
        }

        /// <summary>
        /// Decodes a shift-register instruction. It lists the register operand on the opcode line,
        /// then a second line built from a word four bytes further on, and consumes the instruction
        /// size plus four.
        /// </summary>
        public static void SFRGroupImp(IMnemonicList mnemonicList,
                                      InstructionInfo instructionInfo,
                                      ISymbolTable m_SymbolTable,
                                      ref int programAddress,
                                      ref int index,
                                      byte[] machineCode, PLC plc)
        {
            // The register number is the word at bytes 4 and 5 of the instruction.
            int value = GlobalFunctions.MakeWord(machineCode[index + 4], machineCode[index + 5]);
            XMLResourceManager rsrcManager = XMLResourceManager.Default;
            // The number is written as the resource prefix and at least three digits before
            // conversion. For example, 7 becomes the prefix followed by "007".
            string mnemonicOperand = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(string.Format("{0}{1:d3}", rsrcManager.GetMLString("IDS_SHIFT_REGISTER_CHAR_R"), (uint)value));
            mnemonicOperand = m_SymbolTable.CheckAndAdd(mnemonicOperand);
            Mnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instructionInfo.OperatorName, mnemonicOperand);
            for (int i = 0; i < instructionInfo.MachineCodeSize; i++)
            {
                mnemonic.SetMachineCode(i, machineCode[index + i]);
            }

            mnemonic.MachineCodeBytes = instructionInfo.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic);

            // The word at bytes 6 and 7 is turned into decimal text. It is converted to allocation
            // format only when GetOperandType does not classify it as a constant.
            string ty = string.Format("{0}", GlobalFunctions.MakeWord(machineCode[index + 6], machineCode[index + 7]));
            EnumOperandTypes et = GlobalFunctions.GetOperandType(ty);
            if (et != EnumOperandTypes.Constant)
            {
                ty = GlobalFunctions.ConvertStringIntoAllocationNumberFormat(ty);
            }
            ty = m_SymbolTable.CheckAndAdd(ty);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, ty);

            // This line reports four bytes, and the advance below adds the same four on top of the
            // instruction size.
            mnemonic.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic);
            index += (instructionInfo.MachineCodeSize + 4);
            programAddress += (instructionInfo.MachineCodeSize + 4);
        }

    }
}

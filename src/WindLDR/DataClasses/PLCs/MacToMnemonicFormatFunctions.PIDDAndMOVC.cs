/*
 * Decodes the raw bytes of two variable-length PLC instructions, PIDD for the FC6A and MOVC, into
 * display rows of an IMnemonicList. Each entry point first adds a row for the instruction header.
 * It then walks a cursor through a fixed field layout, adding one row per field with a label, the
 * decoded value and that field's raw bytes. Flag rows that read a shared byte or word carry zero
 * bytes, so the raw bytes sit on a single row of the group. Device operands are decoded by
 * plc.GetMnemonicOperand and passed through the symbol table. Both entry points round their
 * consumed byte count up to a multiple of 4 and move programAddress and codeIndex past the
 * instruction, where the caller decodes next.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs
{
    partial class MacToMnemonicFormatFunctions
    {
        #region PIDD FC6A
        /// <summary>
        /// Decodes one 4-byte float field at returnCount into a "label    value" row, copies its 4
        /// bytes onto the row and advances the caller's cursor by 4. The return value of 4 lets
        /// callers add it to their running byte total. With format "F1", 12.34f shows as "12.3".
        /// </summary>
        static int ProcessPiddFloatParameterIntoMnemonic(IMnemonicList list, byte[] machineCode, ref int returnCount, string mnemonicString, string floatFormat)
        {
            string space = "    ";
            // BitConverter reads the float in the running machine's byte order, starting at the
            // cursor and before the cursor moves.
            float val = BitConverter.ToSingle(machineCode, returnCount);
            // The row's position is the field's start offset, captured before the copy loop moves
            // returnCount.
            IMnemonic mne = new Mnemonic(new Point(returnCount, 0), string.Empty, mnemonicString + space + val.ToString(floatFormat));
            for (int i = 0; i < 4; i++)
            {
                mne.SetMachineCode(i, Convert.ToByte(machineCode[returnCount]));
                returnCount = returnCount + 1;
            }
            mne.MachineCodeBytes = 4;
            list.AddMnemonic(mne);
            return 4;
        }
        /// <summary>
        /// Same pattern as the float helper, but shows the 4 bytes as a signed 32-bit integer in
        /// plain decimal.
        /// </summary>
        static int ProcessPiddIntegerParameterIntoMnemonic(IMnemonicList list, byte[] machineCode, ref int returnCount, string mnemonicString)
        {
            string space = "    ";
            int val = BitConverter.ToInt32(machineCode, returnCount);
            IMnemonic mne = new Mnemonic(new Point(returnCount, 0), string.Empty, mnemonicString + space + val.ToString());
            for (int i = 0; i < 4; i++)
            {
                mne.SetMachineCode(i, Convert.ToByte(machineCode[returnCount]));
                returnCount = returnCount + 1;
            }

            mne.MachineCodeBytes = 4;
            list.AddMnemonic(mne);
            return 4;
        }

        /// <summary>
        /// Copies sizeToProcess raw bytes onto a row that shows only the label, with no decoded
        /// value. A call with 24 gives one 24-byte row, advances the cursor by 24 and returns 24.
        /// </summary>
        static int ProcessPiddReservedParameterIntoMnemonic(IMnemonicList list, byte[] machineCode, ref int returnCount, string mnemonicString, int sizeToProcess)
        {

            IMnemonic mne = new Mnemonic(new Point(returnCount, 0), string.Empty, mnemonicString);
            for (int i = 0; i < sizeToProcess; i++)
            {
                mne.SetMachineCode(i, Convert.ToByte(machineCode[returnCount]));
                returnCount = returnCount + 1;
            }
            // The cast to short is how MachineCodeBytes stores the size.
            mne.MachineCodeBytes = (short)sizeToProcess;
            list.AddMnemonic(mne);
            return sizeToProcess;
        }

        public static void PIDDForFC6A(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            // The consumed-byte counter starts at 4, not 0. The final advance adds this total plus
            // a further 4 to programAddress.
            int piddBytesProcessed = 4;
            string space = "    ";
            // Get Master Interrupt Loop #
            int loopNo = machineCode[programAddress + offsetToInstCode + 1];
            string loopStr = string.Empty;
            // A loop byte of 255 leaves the master loop text empty. That text is shown only when
            // the cascade bit of the control word is set.
            if (loopNo != 255) 
            {
                loopStr = loopNo.ToString();
            }
            // The byte at the instruction-code offset itself becomes the header row's operand.
            string loopBitNo = machineCode[programAddress + offsetToInstCode ].ToString();
            IMnemonic instMnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, loopBitNo);

            // The header bytes are copied from codeIndex, while positions use programAddress. The
            // method's last line sets the two equal again for the next instruction.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                instMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            instMnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(instMnemonic);
            // Fields start right after the header. startCode keeps each block's start for flag
            // tests, while currentAddress moves forward as bytes are copied.
            int currentAddress = programAddress + instruction.MachineCodeSize;
            int startCode = currentAddress;

            IMnemonic mnemonic1 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Input");
            // Bit 0x80 of the input block's first byte selects a data register input; otherwise
            // the block names an analog channel.
            if ((machineCode[startCode] & 0x80) == 0x80)
            {
                // The register number is a 32-bit value at bytes 4 to 7 of the block, zero-padded
                // to four digits. For example, 12 becomes "D0012" when the localized prefix is
                // "D".
                int address = BitConverter.ToInt32(machineCode, currentAddress + 4);
                string input = XMLResourceManager.Default.GetMLString("IDS_DATA_REGISTER_CHAR_D", "D") + string.Format("{0:D4}", address);
                if (input != string.Empty)
                {
                    input = plc.SymbolTable.CheckAndAdd(input);

                }
                mnemonic1.Operand = "Input" + space + "Data Register " + input;
            }
            else
            {
                // A zero module byte (+3) means a channel on the CPU/HMI itself. Otherwise bytes
                // +2, +3 and +1 give node, module and channel, so 00 03 01 02 shows "Analog: Node
                // 1 - Expansion Module 2 - AI3".
                if (machineCode[startCode + 3] == 0)
                {
                    mnemonic1.Operand = "Input" + space + "Analog: CPU/HMI - AI" + machineCode[startCode + 1].ToString();
                }
                else
                {
                    mnemonic1.Operand = "Input" + space + "Analog: Node " + machineCode[startCode + 2].ToString() + " - Expansion Module " + machineCode[startCode + 3].ToString() + " - AI" + machineCode[startCode + 1].ToString();

                }

            }
            // The input block is taken to be instruction.MachineCodeSize bytes long, the same
            // length as the header.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic1.SetMachineCode(i, Convert.ToByte(machineCode[currentAddress]));
                currentAddress = currentAddress + 1;
            }
            mnemonic1.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic1);

            piddBytesProcessed = piddBytesProcessed + instruction.MachineCodeSize;

            // startCode now marks the output block, whose first byte holds the flags tested by the
            // next rows.
            startCode = currentAddress;

            IMnemonic mnemonic2 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Output - Method" + space + "Analog output");
            // The method, analog-value and digital-value rows only show flags, so they carry no
            // bytes. The output block's bytes go on mnemonic5 below.
            mnemonic2.MachineCodeBytes = 0;
            // The encoder writes the method (0x80) only with the analog value (0x40); without it the
            // output is the data register, as a new PIDD lists it.
            if ((machineCode[startCode] & 0xC0) != 0x40)
            {
                mnemonic2.Operand = "Output - Method" + space + "Data register";
            }
            mnemonicList.AddMnemonic(mnemonic2);

            IMnemonic mnemonic3 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Output - Analog Value" + space + "Disabled");
            mnemonic3.MachineCodeBytes = 0;
            // 0x40 and 0x20 are tested separately, so the analog and digital value flags can both
            // be enabled.
            if ((machineCode[startCode] & 0x40) == 0x40)
            {
                mnemonic3.Operand = "Output - Analog Value" + space + "Enabled";
            }
            mnemonicList.AddMnemonic(mnemonic3);
            IMnemonic mnemonic4 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Output - Digital Value" + space + "Disabled");
            mnemonic4.MachineCodeBytes = 0;
            if ((machineCode[startCode] & 0x20) == 0x20)
            {
                mnemonic4.Operand = "Output - Digital Value" + space + "Enabled";
            }
            mnemonicList.AddMnemonic(mnemonic4);

            IMnemonic mnemonic5 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Output");
            bool useDataReg = false;
            // This uses the same test as the method row. For a data register output the operand
            // stays blank here; it is filled after the first trailing operand is decoded, because
            // the register is derived from that operand.
            if ((machineCode[startCode] & 0xC0) != 0x40)
            {
                useDataReg = true;
            }
            else
            {
                // The channel bytes use the same layout as the input block, with AQ in place of
                // AI.
                if (machineCode[startCode + 3] == 0)
                {
                    mnemonic5.Operand = "Output" + space + "Analog: CPU/HMI - AQ" + machineCode[startCode + 1].ToString();
                }
                else
                {
                    mnemonic5.Operand = "Output" + space + "Analog: Node " + machineCode[startCode + 2].ToString() + " - Expansion Module " + machineCode[startCode + 3].ToString() + " - AQ" + machineCode[startCode + 1].ToString();
                }
            }
            // The output block is also taken to be instruction.MachineCodeSize bytes long.
            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                mnemonic5.SetMachineCode(i, Convert.ToByte(machineCode[currentAddress]));
                currentAddress = currentAddress + 1;
            }
            mnemonic5.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(mnemonic5);
            piddBytesProcessed = piddBytesProcessed + instruction.MachineCodeSize;

            // The fixed parameter table follows. The order and sizes here set the offset of every
            // later field, so inserting, removing or resizing one shifts everything after it. Rows
            // produced by the reserved helper show only their label, even when named like a value.
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output - Max value of MV", "0.0");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output - Min value of MV", "0.0");
            // Skips 24 raw bytes as a single row.
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Reserved", 24);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Process Variable", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Set Point", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Remote Set Point", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Kp (Gain)", "F5");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Ki (Integral)", "F5");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Kd (Derivative)", "F5");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Kdf (Decay Factor)", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Manual Mode Output MV", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output MV", 4);

            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Reserved", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Sampling Time", 4);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "PV Lower Range Value", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "PV Upper Range Value", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "SP Low Limit", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "SP High Limit", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output MV Low Limit", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output MV High Limit", "F1");
            // Format "0" shows the float rounded to a whole number.
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Error Status", "0");

            // Skips 16 raw bytes as a single row.
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Reserved", 16);
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "SP LRV (Lower Range Value)", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "SP URV (Upper Range Value)", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output MV while PID Inhibited", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Offset", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Dead band", "F2");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "ST Update Cycle", "F0");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Kp Low Limit", "F2");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Kp High Limit", "F2");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Ki Low Limit", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Ki High Limit", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Control Period", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Output MV (Analog value)", "F1");
            piddBytesProcessed = piddBytesProcessed + ProcessPiddFloatParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "ST Cycle", "F0");
            // Skips the 60-byte reserved area. The 16-bit control word follows it directly.
            piddBytesProcessed = piddBytesProcessed + ProcessPiddReservedParameterIntoMnemonic(mnemonicList, machineCode, ref currentAddress, "Reserved", 60);
            UInt16 CtrlInfo;
            // CtrlInfo is built from the next two bytes with GlobalFunctions.MakeWord. The rows
            // below test its single bits, and the cursor does not move until every flag row is
            // added.
            CtrlInfo = GlobalFunctions.MakeWord(machineCode[currentAddress], machineCode[currentAddress + 1]);


            IMnemonic mnemonic7 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Control Action");
            // Bit 0x0001 set means direct action; clear means reverse.
            if ((CtrlInfo & 0x0001) == 0x0001)
            {
                mnemonic7.Operand = "Control Action" + space + "Direct";

            }
            else
            {

                mnemonic7.Operand = "Control Action" + space + "Reverse";
            }
            mnemonic7.MachineCodeBytes = 0;

            mnemonicList.AddMnemonic(mnemonic7);
            IMnemonic mnemonic8 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Control Mode");
            IMnemonic mnemonic9 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Master PIDD");
            // Bit 0x0008 selects cascade mode, and only then is the master loop shown. Loop byte 3
            // gives "Master PIDD 3", and loop byte 255 gives an empty value.
            if ((CtrlInfo & 0x8)== 0x8)
            {
                
                mnemonic8.Operand = "Control Mode" + space + "Cascade";
                mnemonic9.Operand = "Master PIDD" + space + loopStr;

            }
            else
            {
                mnemonic8.Operand = "Control Mode" + space + "Auto";
                mnemonic9.Operand = "Master PIDD" + space + string.Empty;
            }
            mnemonic8.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic8);

            mnemonic9.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic9);

            IMnemonic mnemonic10 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "PV Tracking");

            // Bit 0x0080 set means PV tracking is enabled.
            if ((CtrlInfo & 0x0080) == 0x0080)
            {
                mnemonic10.Operand = "PV Tracking" + space + "Enabled";

            }
            else
            {
                mnemonic10.Operand = "PV Tracking" + space + "Disabled";

            }
            mnemonic10.MachineCodeBytes = 0;

            mnemonicList.AddMnemonic(mnemonic10);

            IMnemonic mnemonic11 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Kp Dependent");
            // Bit 0x0100 set shows "Independent"; clear shows "Dependent".
            if ((CtrlInfo & 0x0100) == 0x0100)
            {
                mnemonic11.Operand = "Kp Dependent" + space + "Independent";

            }
            else
            {
                mnemonic11.Operand = "Kp Dependent" + space + "Dependent";
            }
            mnemonic11.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic11);

            IMnemonic mnemonic12 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Derivative");

            // The sense is inverted here: bit 0x0200 set means derivative is disabled. Bit 0x0400
            // below works the same way for derivative decay.
            if ((CtrlInfo & 0x0200) == 0x0200)
            {
                mnemonic12.Operand = "Derivative" + space + "Disabled";
            }
            else
            {
                mnemonic12.Operand = "Derivative" + space + "Enabled";
            }
            mnemonic12.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic12);

            IMnemonic mnemonic13 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Derivative Decay");

            if ((CtrlInfo & 0x0400) == 0x0400)
            {
                mnemonic13.Operand = "Derivative Decay" + space + "Disabled";

            }
            else
            {
                mnemonic13.Operand = "Derivative Decay" +space+ "Enabled";
            }
            mnemonic13.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic13);

            IMnemonic mnemonic14 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Control output");
            // The control output is always shown as "0"; no bits are read for it.
            mnemonic14.Operand = "Control output" + space + "0";
            mnemonic14.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic14);
            IMnemonic mnemonic15 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Self tuning Run permission" + space + "Disabled");

            // Bit 0x8000 gives run permission. This last row of the group carries the control
            // word's 2 bytes, which is why the cursor and counter move by 2 only after it.
            if ((CtrlInfo & 0x8000) == 0x8000)
            {

                mnemonic15.Operand = "Self tuning Run permission" + space + "Enabled";
            }
            mnemonic15.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic15);
            currentAddress = currentAddress + 2;
            piddBytesProcessed += 2;
            UInt16 CtrlInfo2;
            // A second 16-bit word follows. Bit 0x1 means the self-tuning gain changes, and bit
            // 0x2 means self-tuning is running.
            CtrlInfo2 = GlobalFunctions.MakeWord(machineCode[currentAddress], machineCode[currentAddress + 1]);

            IMnemonic mnemonic16 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Self tuning Gain change" + space+ "No change");

            if ((CtrlInfo2 & 0x1) == 0x1)
            {

                mnemonic16.Operand = "Self tuning Gain change" + space + "Change";
            }
            mnemonic16.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic16);

            IMnemonic mnemonic17 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Self tuning Running" + space + "No running");

            if ((CtrlInfo2 & 0x2) == 0x2)
            {

                mnemonic17.Operand = "Self tuning Running" + space + "Running";
            }
            mnemonic17.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic17);


            IMnemonic mnemonic18 = new Mnemonic(new Point(currentAddress, 0), string.Empty, "Reserved");
            // The Reserved row carries the second word's 2 bytes, the only byte count in that
            // group.
            mnemonic18.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic18);
            currentAddress = currentAddress + 2;
            piddBytesProcessed += 2;
            string operand;

             int numberOfBytes = 0;
            // The first trailing operand is decoded. numberOfBytes returns its encoded length, and
            // the cursor advances by that length.
            operand = plc.GetMnemonicOperand(machineCode, currentAddress, ref numberOfBytes, 0);
            if (operand != string.Empty)
            {
                operand = plc.SymbolTable.CheckAndAdd(operand);
            }
            IMnemonic mnemonic19 = new Mnemonic(new Point(currentAddress, 0), string.Empty, operand);
            for (int i = 0; i < numberOfBytes; i++)
            {
                mnemonic19.SetMachineCode(i, machineCode[currentAddress + i]);
            }
            mnemonic19.MachineCodeBytes = (short)numberOfBytes;
            mnemonicList.AddMnemonic(mnemonic19);
            currentAddress = currentAddress + numberOfBytes;
            piddBytesProcessed = piddBytesProcessed + numberOfBytes;

            numberOfBytes = 0;
            if (useDataReg) {
                // A data register output is derived by offsetting the first operand by 66 through
                // GlobalFunctions.IncrementOperand. It is set on the output row added earlier.
                mnemonic5.Operand = "Output" + space + "Data Register " + GlobalFunctions.IncrementOperand(operand, 66);
            }
            // The second and third operands are each stepped over as a fixed 2 bytes, not by
            // numberOfBytes.
            operand = plc.GetMnemonicOperand(machineCode, currentAddress, ref numberOfBytes, 0);
            if (operand != string.Empty)
            {
                operand = plc.SymbolTable.CheckAndAdd(operand);
            }
            IMnemonic mnemonic20 = new Mnemonic(new Point(currentAddress, 0), string.Empty, operand);
            for (int i = 0; i < mnemonic20.MachineCodeBytes; i++)
            {
                mnemonic20.SetMachineCode(i, machineCode[currentAddress + i]);
            }
            mnemonicList.AddMnemonic(mnemonic20);
            currentAddress = currentAddress + 2;
            piddBytesProcessed = piddBytesProcessed + 2;
            numberOfBytes = 0;

            operand = plc.GetMnemonicOperand(machineCode, currentAddress, ref numberOfBytes, 0);
            if (operand != string.Empty)
            {
                operand = plc.SymbolTable.CheckAndAdd(operand);
            }
            IMnemonic mnemonic21 = new Mnemonic(new Point(currentAddress, 0), string.Empty, operand);
            for (int i = 0; i < mnemonic21.MachineCodeBytes; i++)
            {
                mnemonic21.SetMachineCode(i, machineCode[currentAddress + i]);
            }
            mnemonicList.AddMnemonic(mnemonic21);
            currentAddress = currentAddress + 2;
            piddBytesProcessed = piddBytesProcessed + 2;
            numberOfBytes = 0;

            // The fourth operand is decoded like the first, with its length taken from
            // numberOfBytes.
            operand = plc.GetMnemonicOperand(machineCode, currentAddress, ref numberOfBytes, 0);
            // An empty last operand goes down as FF FF (the encoder's empty slot) and comes back empty.
            operand = machineCode[currentAddress] == 0xFF && machineCode[currentAddress + 1] == 0xFF ? string.Empty : operand;
            if (operand != string.Empty)
            {
                operand = plc.SymbolTable.CheckAndAdd(operand);
            }
            IMnemonic mnemonic22 = new Mnemonic(new Point(currentAddress, 0), string.Empty, operand); 
            for (int i = 0; i < numberOfBytes; i++)
            {
                mnemonic22.SetMachineCode(i, machineCode[currentAddress + i]);
            }
            mnemonic22.MachineCodeBytes = (short)numberOfBytes;
            mnemonicList.AddMnemonic(mnemonic22);
            currentAddress = currentAddress + numberOfBytes;
            piddBytesProcessed = piddBytesProcessed + numberOfBytes;
            numberOfBytes = 0;

            // The two bytes after the last operand are added to the last row, mnemonic22.
            mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;

            piddBytesProcessed = piddBytesProcessed + 2;

            // Pads the total to a multiple of 4. For example, 262 leaves 2, so 2 is added to give
            // 264.
            int overflow = piddBytesProcessed % 4;

            if (overflow != 0)
            {
                piddBytesProcessed = piddBytesProcessed + (4 - overflow);
                codeIndex = codeIndex + (4 - overflow);
            }
            // The advance is 4 plus the padded total. codeIndex then follows programAddress, so
            // both point at the next instruction.
            programAddress = programAddress + 4;

            programAddress = programAddress + piddBytesProcessed;
            codeIndex = programAddress;
        }
    #endregion

    #region MOVC IMP
        /// <summary>
        /// Decodes a MOVC instruction in this order: an encoding field, a 16-bit value, a device
        /// operand and a NUL-terminated text, followed by a hidden row that holds the text's line
        /// count. The cursors are then moved to the next 4-byte boundary after the instruction.
        /// </summary>
        public static void MovcImp(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            IMnemonic instMnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
            short val;

            string operand = string.Empty;
            int movcimpBytesProcessed = 0;

            for (int i = 0; i < instruction.MachineCodeSize; i++)
            {
                instMnemonic.SetMachineCode(i, machineCode[codeIndex + i]);
            }
            instMnemonic.MachineCodeBytes = instruction.MachineCodeSize;
            mnemonicList.AddMnemonic(instMnemonic);
            // startCode is the cursor through the fields after the header.
            int startCode = programAddress + instruction.MachineCodeSize;
            IMnemonic mnemonic2 = new Mnemonic(new Point(startCode, 0), string.Empty);
            // Codes 1 to 6 map to encoding names, and any other code falls back to ASCII. The
            // chosen name is passed to Encoding.GetEncoding below, so each name must be one that
            // call accepts.
            switch(machineCode[startCode])
            {
                case 0x1:
                    mnemonic2.Operand = "ASCII";
                    break;
                case 0x2:
                    mnemonic2.Operand = "utf-8";
                    break;
                case 0x3:
                    mnemonic2.Operand = "iso-2022-jp";
                    break;
                case 0x4:
                    mnemonic2.Operand = "shift-jis";
                    break;
                case 0x5:
                    mnemonic2.Operand = "gb2312";
                    break;
                case 0x6:
                    mnemonic2.Operand = "iso-8859-1";
                    break;
                default: 
                    mnemonic2.Operand = "ASCII";
                    break;
            }
            
            // The encoding field spans 2 bytes, and only its first byte selects the encoding.
            mnemonic2.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic2);
            for (int i = 0; i < mnemonic2.MachineCodeBytes; i++)
            {
                mnemonic2.SetMachineCode(i, machineCode[startCode + i]);
            }
            startCode += mnemonic2.MachineCodeBytes;
            movcimpBytesProcessed += mnemonic2.MachineCodeBytes;
            IMnemonic mnemonic3 = new Mnemonic(new Point(startCode, 0), string.Empty);
            // The next 2 bytes are shown as a signed 16-bit decimal.
            val = BitConverter.ToInt16(machineCode, startCode);
            mnemonic3.Operand = val.ToString();

            mnemonic3.MachineCodeBytes = 2;
            mnemonicList.AddMnemonic(mnemonic3);
            for (int i = 0; i < mnemonic3.MachineCodeBytes; i++)
            {
                mnemonic3.SetMachineCode(i, machineCode[startCode + i]);
            }
            startCode += mnemonic3.MachineCodeBytes;
            movcimpBytesProcessed += mnemonic3.MachineCodeBytes;
            int numberOfBytes = 0;
            // Decodes the device operand. Its length comes back in numberOfBytes and moves the
            // cursor.
            operand = plc.GetMnemonicOperand(machineCode, startCode, ref numberOfBytes, 0);
            if (operand != string.Empty)
            {
                operand = plc.SymbolTable.CheckAndAdd(operand);
            }
            IMnemonic mnemonicSymbol = new Mnemonic(new Point(startCode, 0), string.Empty, operand);
            for (int i = 0; i < numberOfBytes; i++)
            {
                mnemonicSymbol.SetMachineCode(i, machineCode[startCode + i]);
            }
            mnemonicSymbol.MachineCodeBytes = (short)numberOfBytes;
            mnemonicList.AddMnemonic(mnemonicSymbol);
            startCode = startCode + numberOfBytes;
            movcimpBytesProcessed += mnemonicSymbol.MachineCodeBytes;
            List<byte> bytes = new List<byte>();
            IMnemonic mnemonic4 = new Mnemonic(new Point(startCode, 0), string.Empty);
            // Collects text bytes up to the 0x00 terminator. The array must contain a terminator
            // after startCode, or indexing runs past its end and throws IndexOutOfRangeException.
            for (int i = startCode ; machineCode[i] != 0x00; i++)
            {
                bytes.Add(machineCode[i]);
            }
            byte[] orignalBytes = bytes.ToArray();

            // The text is decoded with the encoding chosen from the first field, so the same bytes
            // read differently under utf-8 and shift-jis.
            string testString = Encoding.GetEncoding(mnemonic2.Operand).GetString(orignalBytes);
            mnemonic4.Operand = testString;
            // The terminator is counted, so the bytes of "AB" plus NUL give 3.
            mnemonic4.MachineCodeBytes = Convert.ToInt16(orignalBytes.Length + 1);
            
            mnemonicList.AddMnemonic(mnemonic4);
            movcimpBytesProcessed += mnemonic4.MachineCodeBytes;

            for (int i = 0; i < mnemonic4.MachineCodeBytes; i++)
            {
                mnemonic4.SetMachineCode(i, machineCode[startCode + i]);
            }

            // The hidden row holds the number of CRLF-separated lines. "A\r\nB" gives 2, and an
            // empty text gives 1.
            string[] substring = testString.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            IMnemonic mnemonic5 = new Mnemonic(new Point(startCode, 0), string.Empty, substring.Length.ToString());
            mnemonic5.IsMnemonicVisible = false;
            mnemonic5.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonic5);

            // The last row is now the hidden line-count row, so the 2 trailing bytes are added to
            // it.
            mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2;

            movcimpBytesProcessed = movcimpBytesProcessed+ 2;

            // Pads to a multiple of 4. For example, 2 + 2 + a 4-byte operand + 3 + 2 = 13 leaves
            // 1, so 3 is added to give 16.
            int overflow = movcimpBytesProcessed % 4;

            if (overflow != 0)
            {
                movcimpBytesProcessed = movcimpBytesProcessed + (4 - overflow);
                codeIndex = codeIndex + (4 - overflow);
            }
            // The advance is 4 plus the padded total, and codeIndex is set to match
            // programAddress.
            programAddress = programAddress + 4;
            programAddress = programAddress + movcimpBytesProcessed;
            codeIndex = programAddress;
        }

    #endregion
    }
}

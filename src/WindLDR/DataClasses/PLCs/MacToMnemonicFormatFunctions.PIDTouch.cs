/*
 * Decodes one PID touch instruction from a compiled machine-code array back into a sequence of
 * mnemonic entries. It reads a fixed-layout block starting at programAddress and appends each
 * entry to mnemonicList. A running Counter walks through the block in order: header, input and
 * output configuration bytes, ranges, alarm values, PID parameters, alarms 3 to 6, and three
 * trailing operands. Earlier fields decide how later ones are shown. The input type byte and the
 * PV range type together choose whether some values are read as signed or unsigned 16-bit numbers.
 * Both programAddress and codeIndex are then moved forward by a fixed 126 bytes.
 */
using System;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;


namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {
        /// <summary>
        /// Converts the machine code of a PID touch instruction to mnemonics during opening of plc data from file (Compiler)
        /// </summary>
        public static void PIDTouch(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            #region Hide
            int Counter = 0, tempCounter = 0;
            byte op_Code;
            byte[] ByteArray;
            byte[] IntegerByteArray;
            object decodedValue, wordValue, doubleWordValue;
            string strOperand;
            #endregion Hide

            // The opcode byte at programAddress is turned into its decimal text and registered in
            // the PLC symbol table. The returned symbol becomes the reference of the head
            // mnemonic, which sits at programAddress.
            op_Code = machineCode[programAddress]; // MachCode
            string mnemonicReference = plc.SymbolTable.CheckAndAdd(op_Code.ToString());
            IMnemonic mnemonic = new Mnemonic(new System.Drawing.Point(programAddress, 0), instruction.OperatorName, mnemonicReference);

            // The first six bytes of the block are copied unchanged into the head mnemonic, so it
            // accounts for offsets +0 to +5.
            for (int index = 0; index < 6; index++)
            {
                mnemonic.SetMachineCode(index, machineCode[programAddress + index]);
            }

            mnemonic.MachineCodeBytes = 6;
            mnemonicList.AddMnemonic(mnemonic);

            // S1
            Counter = 0;
            // From here on, every position is an offset from programAddress. The input (S1)
            // configuration byte is at +6.
            Counter = Counter + programAddress + 6;
            strOperand = "Input ";
            IMnemonic mnemonicS1 = new Mnemonic(new System.Drawing.Point(Counter, 0), String.Empty, strOperand);
            // Both entries share offset +6. The data type entry has MachineCodeBytes 0, so it
            // holds text only, and the single byte belongs to mnemonicS1.
            IMnemonic mnemonicDataType_Input = new Mnemonic(new System.Drawing.Point(Counter, 0), String.Empty, strOperand);
            mnemonicS1.MachineCodeBytes = 1;
            mnemonicDataType_Input.MachineCodeBytes = 0;

            // Bit 0x80 picks Data Register over Analog, and bit 0x40 picks Word over Integer. So
            // 0x80 gives Data Register/Integer, 0xC0 gives Data Register/Word, 0x00 gives
            // Analog/Integer, and 0x40 gives Analog/Word. Any other byte leaves both operands as
            // the bare "Input " text. The later width checks compare against these exact strings.
            if (((machineCode[Counter] == 0x80) || (machineCode[Counter] == 0xC0)))
            {
                mnemonicS1.Operand = strOperand + "Data Register";
                if (machineCode[Counter] == 0x80)
                {
                    mnemonicDataType_Input.Operand = "Integer";
                }
                else if (machineCode[Counter] == 0xC0)
                {
                    mnemonicDataType_Input.Operand = "Word";
                }

            }
            else if (((machineCode[Counter] == 0x40) || (machineCode[Counter] == 0x00)))
            {
                mnemonicS1.Operand = strOperand + "Analog";
                if (machineCode[Counter] == 0x00)
                {
                    mnemonicDataType_Input.Operand = "Integer";
                }
                else if (machineCode[Counter] == 0x40)
                {
                    mnemonicDataType_Input.Operand = "Word";
                }
            }

            mnemonicS1.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicS1);
            mnemonicList.AddMnemonic(mnemonicDataType_Input);
            #region S1 Communication
            // Offset +7 holds the PV range type. It is kept as the integer PVRangeType, which
            // GetSignalTypeAndDataType later uses to find the signal and data type of the input.
            Counter++;
            IMnemonic mnemonicS1_Communication = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, machineCode[Counter].ToString());
            mnemonicS1_Communication.MachineCodeBytes = 1;
            mnemonicS1_Communication.Operand = machineCode[Counter].ToString();
            Int32 PVRangeType = Convert.ToInt32(mnemonicS1_Communication.Operand);
            mnemonicS1_Communication.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicS1_Communication);
            #endregion S1 Communication
            #region S2 Communication
            // Offset +8 is the output (S2) configuration byte. It is expanded into three text
            // entries at the same position: output kind, MV limit condition and control direction.
            Counter++;
            strOperand = "Analog";
            IMnemonic mnemonicSecond_Communication = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strOperand);
            IMnemonic mnemonicSecond_Communication_Condition = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strOperand);
            IMnemonic mnemonicSecond_Communication_Direction = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strOperand);

            mnemonicSecond_Communication.MachineCodeBytes = 1;
            mnemonicSecond_Communication_Condition.MachineCodeBytes = 0;
            mnemonicSecond_Communication_Direction.MachineCodeBytes = 0;

            // Bit 0x80 picks data register over analog output, bit 0x10 picks Limit over Disable,
            // and bit 0x08 picks Direct over Reverse. For example, 0x98 gives Output Data
            // Register, Limit, Direct. A byte outside these eight values leaves all three operands
            // as "Analog". The output texts are spelled differently in each branch, so any code
            // that compares them must use the exact string.
            if (((machineCode[Counter] == 0x80) || (machineCode[Counter] == 0x90)))
            {
                mnemonicSecond_Communication.Operand = "OutputDataRegister";
                if (machineCode[Counter] == 0x80)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Disable";
                }
                else if (machineCode[Counter] == 0x90)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Limit";
                }

                mnemonicSecond_Communication_Direction.Operand = "Reverse";

            }
            else if (((machineCode[Counter] == 0x00) || (machineCode[Counter] == 0x10)))
            {
                mnemonicSecond_Communication.Operand = "Output Analog";
                if (machineCode[Counter] == 0x00)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Disable";
                }
                else if (machineCode[Counter] == 0x10)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Limit";
                }

                mnemonicSecond_Communication_Direction.Operand = "Reverse";
            }
            else if (((machineCode[Counter] == 0x88) || (machineCode[Counter] == 0x98)))
            {
                mnemonicSecond_Communication.Operand = "Output Data Register";
                if (machineCode[Counter] == 0x88)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Disable";
                }
                else if (machineCode[Counter] == 0x98)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Limit";
                }

                mnemonicSecond_Communication_Direction.Operand = "Direct";
            }
            else if (((machineCode[Counter] == 0x08) || (machineCode[Counter] == 0x18)))
            {
                mnemonicSecond_Communication.Operand = "Output AnalogOutput";
                if (machineCode[Counter] == 0x08)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Disable";
                }
                else if (machineCode[Counter] == 0x18)
                {
                    mnemonicSecond_Communication_Condition.Operand = "Limit";
                }
                mnemonicSecond_Communication_Direction.Operand = "Direct";
            }
            // Only the output-kind entry carries the byte. The condition and direction entries
            // stay at zero bytes.
            mnemonicSecond_Communication.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicSecond_Communication);
            mnemonicList.AddMnemonic(mnemonicSecond_Communication_Condition);
            mnemonicList.AddMnemonic(mnemonicSecond_Communication_Direction);
            #endregion S2 Communication
            #region S2 DataType
            // Offset +9 is the output data type byte, shown as its plain decimal value.
            Counter++;
            IMnemonic mnemonicS2_DataType = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, machineCode[Counter].ToString());
            mnemonicS2_DataType.MachineCodeBytes = 1;
            mnemonicS2_DataType.Operand = machineCode[Counter].ToString();
            mnemonicS2_DataType.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicS2_DataType);
            #endregion S2 DataType

            #region S Settings
            #region PV Range
            // Offset +10..+11 is the PV range. The two bytes go into the low half of a zero-padded
            // 4-byte array, so GetMinMaxPV gets the word as a non-negative 32-bit value. For
            // example, 0x10 0x27 gives 10000. The result is formatted using the input's operand
            // and data type mnemonics.
            Counter++;
            string strConcat = string.Empty;
            ByteArray = new byte[4];
            ByteArray[2] = 0X00;
            ByteArray[3] = 0X00;
            ByteArray[0] = machineCode[Counter];
            ByteArray[1] = machineCode[Counter + 1];
            strConcat = GetMinMaxPV(mnemonicS1, mnemonicDataType_Input, strConcat, ByteArray);

            IMnemonic mnemonicPVRange = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicPVRange.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicPVRange.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicPVRange);
            #endregion
            #region MV Range
            // Offset +12..+13 is the MV range. It is built the same way and is also formatted
            // against the input (S1) mnemonics, not the output ones. Counter ends at +14.
            strConcat = string.Empty;
            ByteArray = new byte[4];
            ByteArray[2] = 0X00;
            ByteArray[3] = 0X00;
            ByteArray[0] = machineCode[Counter];
            ByteArray[1] = machineCode[Counter + 1];
            strConcat = GetMinMaxPV(mnemonicS1, mnemonicDataType_Input, strConcat, ByteArray);

            IMnemonic mnemonicMVRange = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicMVRange.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicMVRange.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicMVRange);
            #endregion
            #region Alarm 1 Setting
            // Offset +14..+15 is read by BitConverter.ToInt16 as a signed word in the machine's
            // byte order. On little-endian hardware, 0x18 0xFC gives -1000.
            strConcat = string.Empty;
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            IMnemonic mnemonicAlarm1Setting = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicAlarm1Setting.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicAlarm1Setting.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicAlarm1Setting);
            #endregion
            #region Alarm 2 Setting
            // Offset +16..+17 is the second alarm word, read the same way. Counter ends at +18.
            strConcat = string.Empty;
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            IMnemonic mnemonicAlarm2Setting = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicAlarm2Setting.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicAlarm2Setting.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicAlarm2Setting);
            #endregion
            #endregion S Settings
            #region Monitor values
            // Bytes +18..+23 are skipped. The three monitor entries are text only (zero bytes) and
            // are placed at +24. Counter is not moved past them, so Alarm 1 below also starts at
            // +24.
            Counter = Counter + 6;
            IMnemonic mnemonicMonitor = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "PV 0");
            mnemonicMonitor.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonicMonitor);
            mnemonicMonitor = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "MV 0");
            mnemonicMonitor.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonicMonitor);
            mnemonicMonitor = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "Operating Status");
            mnemonicMonitor.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(mnemonicMonitor);
            #endregion Monitor values
            #region PID parameters

            strConcat = string.Empty;
            // GetSignalTypeAndDataType fills inputType and dataType from the PV range type byte
            // and the function area settings. These two values, together with the S1 decoding,
            // decide the width of Alarm 1, Alarm 2, SP, and some words of alarms 3 to 6.
            IFunctionAreaSettings functionAreaSettings = plc.GetFunctionAreaSettings();
            string inputType = string.Empty;
            EnumAnalogCartridgeDataType dataType = EnumAnalogCartridgeDataType.Empty;
            GetSignalTypeAndDataType(PVRangeType, ref inputType, ref dataType, functionAreaSettings, 288);

            #region Alarm 1
            // Alarm 1 is the word at +24..+25. The upper two bytes of the array stay zero.
            ByteArray = new byte[4];
            ByteArray[2] = 0X00;
            ByteArray[3] = 0X00;
            ByteArray[0] = machineCode[Counter];
            ByteArray[1] = machineCode[Counter + 1];

            // The value is read as unsigned 0..65535 when the signal type is Type B or Type C with
            // DECIMAL data, or when S1 is a Word data register (byte 0xC0). Otherwise it is read
            // as signed. For example, 0x18 0xFC shows as 64536 under the first rule and -1000
            // under the second.
            if ((((inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) || (inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) && (dataType == EnumAnalogCartridgeDataType.DECIMAL)) || ((mnemonicS1.Operand == "Input Data Register") && (mnemonicDataType_Input.Operand == "Word")))
            {
                decodedValue = BitConverter.ToInt32(ByteArray, 0);
                strConcat = decodedValue.ToString();
            }
            else
            {
                // decodedValue is already a string here. Calling ToString on it again leaves the
                // text unchanged.
                decodedValue = BitConverter.ToInt16(ByteArray, 0).ToString();
                strConcat = decodedValue.ToString();
            }

            strConcat = "Alarm 1 " + strConcat;
            IMnemonic mnemonicAlarmSetting1 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicAlarmSetting1.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicAlarmSetting1.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicAlarmSetting1);

            #endregion

            #region Alarm 2
            // Alarm 2 is the word at +26..+27 and uses the same width rule. Counter is advanced
            // only once afterwards and stays at +27, so the next section's leading increment lands
            // on +28.
            strConcat = string.Empty;
            ByteArray = new byte[4];
            ByteArray[2] = 0X00;
            ByteArray[3] = 0X00;
            ByteArray[0] = machineCode[Counter];
            ByteArray[1] = machineCode[Counter + 1];

            if ((((inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) || (inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) && (dataType == EnumAnalogCartridgeDataType.DECIMAL)) || ((mnemonicS1.Operand == "Input Data Register") && (mnemonicDataType_Input.Operand == "Word")))
            {
                decodedValue = BitConverter.ToInt32(ByteArray, 0);
                strConcat = decodedValue.ToString();
            }
            else
            {
                decodedValue = BitConverter.ToInt16(ByteArray, 0);
                strConcat = decodedValue.ToString();
            }
            strConcat = "Alarm 2 " + strConcat;
            IMnemonic mnemonicAlarmSetting2 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicAlarmSetting2.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicAlarmSetting2.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicAlarmSetting2);

            #endregion Alarm 2
            #region Samplingperiod
            // The sampling period is the word at +28..+29, read as UInt16 and therefore never
            // negative (0..65535).
            Counter++;
            strConcat = string.Empty;
            decodedValue = BitConverter.ToUInt16(machineCode, Counter).ToString();
            strConcat = decodedValue.ToString();
            strConcat = "Sampling Period " + strConcat;
            IMnemonic mnemonicSamplingPeriod = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicSamplingPeriod.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicSamplingPeriod.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicSamplingPeriod);

            #endregion Samplingperiod
            #region Control Mode
            // The control mode is the word at +30..+31. Values 0 to 3 map to PID, P, PI and PD.
            // Any other number is shown as digits, for example 5 gives "Control Mode 5".
            Counter++;
            strConcat = string.Empty;
            decodedValue = BitConverter.ToUInt16(machineCode, Counter).ToString();
            strConcat = decodedValue.ToString();
            switch (strConcat)
            {
                case "0": strConcat = "PID"; break;
                case "1": strConcat = "P"; break;
                case "2": strConcat = "PI"; break;
                case "3": strConcat = "PD"; break;
            }
            strConcat = "Control Mode " + strConcat;
            IMnemonic mnemonicControlMode = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicControlMode.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicControlMode.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicControlMode);
            #endregion Control Mode

            #region SP
            // The set point is the word at +32..+33. It follows the same signed or unsigned rule
            // as Alarm 1 and Alarm 2.
            Counter++;
            strConcat = string.Empty;
            byte[] setPointByteArray = new byte[4];
            setPointByteArray[2] = 0X00;
            setPointByteArray[3] = 0X00;
            setPointByteArray[0] = machineCode[Counter];
            setPointByteArray[1] = machineCode[Counter + 1];

            if ((((inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) || (inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) && (dataType == EnumAnalogCartridgeDataType.DECIMAL)) || ((mnemonicS1.Operand == "Input Data Register") && (mnemonicDataType_Input.Operand == "Word")))
            {
                decodedValue = BitConverter.ToInt32(setPointByteArray, 0);
                strConcat = decodedValue.ToString();
            }
            else
            {
                decodedValue = BitConverter.ToInt16(setPointByteArray, 0);
                strConcat = decodedValue.ToString();
            }
            strConcat = "SP " + strConcat;
            IMnemonic mnemonicSP = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicSP.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicSP.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicSP);
            #endregion SP

            #region Proportional Band
            // The proportional band is the word at +34..+35, read as signed 16-bit.
            Counter++;
            strConcat = string.Empty;
            wordValue = BitConverter.ToInt16(machineCode, Counter);
            strConcat = wordValue.ToString();
            strConcat = "Proportional Band " + strConcat;
            IMnemonic mnemonicProportionalBand = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicProportionalBand.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicProportionalBand.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicProportionalBand);
            #endregion Proportional Band

            #region Integral Time
            // The integral time is the word at +36..+37. It is zero-padded to 32 bits, so it
            // always shows as 0..65535.
            Counter++;
            setPointByteArray = new byte[4];
            setPointByteArray[2] = 0X00;
            setPointByteArray[3] = 0X00;
            setPointByteArray[0] = machineCode[Counter];
            setPointByteArray[1] = machineCode[Counter + 1];

            doubleWordValue = BitConverter.ToInt32(setPointByteArray, 0);
            strConcat = doubleWordValue.ToString();
            strConcat = "Integral Time " + strConcat;
            IMnemonic mnemonicIntegralTime = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicIntegralTime.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicIntegralTime.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicIntegralTime);
            #endregion Integral Time

            #region Derivative Time

            // The derivative time is the word at +38..+39, decoded unsigned in the same way as the
            // integral time.
            Counter++;
            setPointByteArray = new byte[4];
            setPointByteArray[2] = 0X00;
            setPointByteArray[3] = 0X00;
            setPointByteArray[0] = machineCode[Counter];
            setPointByteArray[1] = machineCode[Counter + 1];

            doubleWordValue = BitConverter.ToInt32(setPointByteArray, 0);
            strConcat = doubleWordValue.ToString();
            strConcat = "Derivative Time " + strConcat;
            IMnemonic mnemonicDerivativeTime = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicDerivativeTime.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicDerivativeTime.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicDerivativeTime);
            #endregion Derivative Time

            #region Derivative Gain
            // The derivative gain is the word at +40..+41, read as signed.
            Counter++;
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "Derivative Gain " + strConcat;
            IMnemonic mnemonicDerivativeGain = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicDerivativeGain.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicDerivativeGain.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicDerivativeGain);
            #endregion Derivative Gain

            #region ARW
            // ARW is the word at +42..+43, read as signed.
            Counter++;
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "ARW " + strConcat;
            IMnemonic mnemonicARW = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicARW.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicARW.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicARW);
            #endregion ARW

            #region AT Bias
            // The AT bias is the word at +44..+45. It is zero-padded before ToInt32, so 0xFF 0xFF
            // shows as 65535, not -1.
            Counter++;
            strConcat = string.Empty;
            IntegerByteArray = new byte[4] { 0X00, 0X00, 0X00, 0X00 };
            IntegerByteArray[0] = machineCode[Counter];
            IntegerByteArray[1] = machineCode[Counter + 1];

            decodedValue = BitConverter.ToInt32(IntegerByteArray, 0);
            strConcat = decodedValue.ToString();
            strConcat = "AT Bias " + strConcat;
            IMnemonic mnemonicATBias = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicATBias.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicATBias.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicATBias);
            #endregion AT Bias

            #region MV_UP_POSITIVE
            // The MV upper limit is the word at +46..+47, read as signed. This section increments
            // Counter twice, leaving it at +48, so the sections that follow read without a leading
            // increment.
            Counter++;
            wordValue = BitConverter.ToInt16(machineCode, Counter);
            strConcat = "MV Upper Limit " + wordValue.ToString();
            IMnemonic mnemonicMV_UpperLimit = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicMV_UpperLimit.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicMV_UpperLimit.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicMV_UpperLimit);
            #region Percentage Condition
            // This changes the condition operand that was already added at offset +8. An upper
            // limit above 100 turns any condition other than "Disable" into "Percentage",
            // including the fallback "Analog". For example, 1000 with "Limit" gives "Percentage",
            // while 100 or less keeps "Limit".
            if (((Int16)wordValue > 100) && (mnemonicSecond_Communication_Condition.Operand != "Disable"))
            {
                mnemonicSecond_Communication_Condition.Operand = "Percentage";
            }
            #endregion Percentage Condition
            #endregion MV_UP_POSITIVE

            #region MV_DOWN_POSITIVE
            // The MV lower limit is the word at +48..+49, read as signed. Counter ends at +50.
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "MV Lower Limit " + strConcat;
            IMnemonic mnemonicMV_LowerLimit = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicMV_LowerLimit.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicMV_LowerLimit.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicList.AddMnemonic(mnemonicMV_LowerLimit);
            #endregion MV_DOWN_POSITIVE

            #region MV_ROC_POSITIVE
            // The MV rate of change is the word at +50..+51. Counter ends at +52.
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "MV Rate Of Change " + strConcat;
            IMnemonic mnemonicMV_RateOfChange = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicMV_RateOfChange.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicMV_RateOfChange.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicMV_RateOfChange);
            Counter++;
            #endregion MV_ROC_POSITIVE

            #region ManualMV
            // The manual MV is the word at +52..+53, read as signed.
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "Manual MV " + strConcat;
            IMnemonic mnemonicManualMV = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicManualMV.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicManualMV.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicManualMV);
            #endregion ManualMV

            #region MV_PERCENTAGE
            // The MV % entry at +54 is text only. No machine code is set on it and its byte count
            // is left as the constructor sets it. Counter then skips the two bytes +54..+55.
            Counter++;
            IMnemonic mnemonicMVPercentage = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "MV %");
            mnemonicList.AddMnemonic(mnemonicMVPercentage);
            Counter = Counter + 2;
            #endregion MV_PERCENTAGE

            #region MV_ANALOG output
            // The MV Analog entry at +56 is text only in the same way. Counter skips +56..+57.
            IMnemonic mnemonicMVAnalogOutput = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "MV Analog");
            mnemonicList.AddMnemonic(mnemonicMVAnalogOutput);
            Counter = Counter + 2;
            #endregion MV_ANALOG output

            #region ProportionalBandOffset
            // The proportional band offset is the word at +58..+59, read as signed.
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "Proportional Band Offset " + strConcat;
            IMnemonic mnemonicProportionalBandOffset = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicProportionalBandOffset.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicProportionalBandOffset.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicProportionalBandOffset);
            #endregion ProportionalBandOffset

            #region ControlPeriod
            // The control period is the word at +60..+61, read as signed.
            Counter++;
            strConcat = BitConverter.ToInt16(machineCode, Counter).ToString();
            strConcat = "Control Period " + strConcat;
            IMnemonic mnemonicControlPeriod = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
            mnemonicControlPeriod.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
            Counter++;
            mnemonicControlPeriod.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
            mnemonicList.AddMnemonic(mnemonicControlPeriod);
            #endregion ControlPeriod
            #endregion PID parameters
            #region AlarmSettings
            // Alarms 3 to 6 start at +62. Each alarm has four words, and each word becomes its own
            // 2-byte mnemonic. That is 4 × 4 × 2 = 32 bytes, ending with Counter at +94.
            Counter++;
            for (int index = 3; index <= 6; index++)
            {
                int AlarmSettings = 0;
                // ByteArray is the array created for Alarm 2. Only bytes 0 and 1 are overwritten
                // here, so bytes 2 and 3 stay zero, and ToInt32 on it gives 0..65535.
                for (int arrayCounter = 0; arrayCounter < 4; arrayCounter++)
                {
                    ByteArray[0] = machineCode[Counter];
                    ByteArray[1] = machineCode[Counter + 1];
                    // The first word of each alarm is its type. The type is kept in AlarmSettings
                    // so it can decide how the second word is read.
                    if (arrayCounter == 0)
                    {
                        decodedValue = BitConverter.ToInt16(ByteArray, 0);
                        strConcat = decodedValue.ToString();
                        AlarmSettings = Convert.ToInt32(strConcat);
                        int alarmCheckforAlarmOne = Convert.ToInt32(strConcat);
                        // Types 0 to 9 become text, and an unknown type shows its number. Only
                        // type 0 puts a space before its label, so type 3 for alarm 4 gives "Alarm
                        // 4Upper/Lower Limits".
                        switch (alarmCheckforAlarmOne)
                        {
                            case 0:
                                strConcat = "Alarm " + index.ToString() + " No";
                                break;
                            case 1:
                                strConcat = "Alarm " + index.ToString() + "Upper Limit";
                                break;
                            case 2:
                                strConcat = "Alarm " + index.ToString() + "Lower Limit";
                                break;
                            case 3:
                                strConcat = "Alarm " + index.ToString() + "Upper/Lower Limits";
                                break;
                            case 4:
                                strConcat = "Alarm " + index.ToString() + "Upper/Lower Limits Range";
                                break;
                            case 5:
                                strConcat = "Alarm " + index.ToString() + "Process High";
                                break;
                            case 6:
                                strConcat = "Alarm " + index.ToString() + "Process Low";
                                break;
                            case 7:
                                strConcat = "Alarm " + index.ToString() + "Upper Limit Standby";
                                break;
                            case 8:
                                strConcat = "Alarm " + index.ToString() + "Lower Limit Standby";
                                break;
                            case 9:
                                strConcat = "Alarm " + index.ToString() + "Upper/Lower Limits Standby";
                                break;
                            default:
                                break;
                        }
                    }
                    else if (arrayCounter == 1)
                    {
                        // The width of the second word depends on the type. Types 3, 4 and 9 are
                        // read unsigned. Types 5 and 6 are unsigned only for Type B or Type C
                        // input with DECIMAL data. All other types are read signed.
                        if (AlarmSettings == 3 || AlarmSettings == 4 || AlarmSettings == 9)
                        {
                            decodedValue = BitConverter.ToInt32(ByteArray, 0);
                            strConcat = decodedValue.ToString();
                        }
                        else if (AlarmSettings == 5 || AlarmSettings == 6)
                        {
                            if (((inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_8", "Type B")) || (inputType == XMLResourceManager.Default.GetMLString("SIGNAL_TYPE_ITEM_12", "Type C"))) && (dataType == EnumAnalogCartridgeDataType.DECIMAL))
                            {
                                decodedValue = BitConverter.ToInt32(ByteArray, 0);
                                strConcat = decodedValue.ToString();
                            }
                            else
                            {
                                decodedValue = BitConverter.ToInt16(ByteArray, 0);
                                strConcat = decodedValue.ToString();
                            }
                        }
                        else
                        {
                            decodedValue = BitConverter.ToInt16(ByteArray, 0);
                            strConcat = decodedValue.ToString();
                        }
                    }
                    else if (arrayCounter == 2)
                    {
                        // The third word is always read unsigned, and the fourth word is always
                        // read signed.
                        decodedValue = BitConverter.ToInt32(ByteArray, 0);
                        strConcat = decodedValue.ToString();
                    }
                    else
                    {
                        decodedValue = BitConverter.ToInt16(ByteArray, 0);
                        strConcat = decodedValue.ToString();
                    }

                    // Each word's entry is placed at its own offset and holds exactly the two
                    // bytes it was read from.
                    IMnemonic mnemonicAlarmSetting3_6 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, strConcat);
                    mnemonicAlarmSetting3_6.SetMachineCode(0, Convert.ToByte(machineCode[Counter]));
                    Counter++;
                    mnemonicAlarmSetting3_6.SetMachineCode(1, Convert.ToByte(machineCode[Counter]));
                    mnemonicList.AddMnemonic(mnemonicAlarmSetting3_6);
                    Counter++;
                }
            }
            #endregion AlarmSettings
            // Bytes +94..+101 are skipped. The three trailing operands start at +102.
            Counter = Counter + 8;
            tempCounter = 0;
            // GetMnemonicOperand decodes the operand at +102 and reports its byte count through
            // tempCounter. A non-empty result is registered in the symbol table, and the returned
            // symbol is what gets shown.
            strOperand = plc.GetMnemonicOperand(machineCode, Counter, ref tempCounter, 0);
            if (strOperand != String.Empty)
            {
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
            }
            IMnemonic mnemonic1 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "S1 " + strOperand);
            // Two raw bytes are copied, and the entry's byte count is then taken from tempCounter.
            for (int index = 0; index < 2; index++)
            {
                mnemonic1.SetMachineCode(index, machineCode[Counter + index]);
            }
            mnemonic1.MachineCodeBytes = (short)tempCounter;
            mnemonicList.AddMnemonic(mnemonic1);
            Counter = Counter + 2;

            tempCounter = 0;
            strOperand = plc.GetMnemonicOperand(machineCode, Counter, ref tempCounter, 0);
            if (strOperand != String.Empty)
            {
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
            }

            // The S2 operand is at +104. Its byte copy loop uses the count the Mnemonic
            // constructor left in mnemonic2, not tempCounter.
            IMnemonic mnemonic2 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "S2 " + strOperand);
            for (int index = 0; index < mnemonic2.MachineCodeBytes; index++)
            {
                mnemonic2.SetMachineCode(index, machineCode[Counter + index]);
            }
            mnemonicList.AddMnemonic(mnemonic2);
            Counter = Counter + 2;

            tempCounter = 0;
            strOperand = plc.GetMnemonicOperand(machineCode, Counter, ref tempCounter, 0);
            if (strOperand != String.Empty)
            {
                strOperand = plc.SymbolTable.CheckAndAdd(strOperand);
            }

            // The S3 operand is at +106 and is copied under the same rule as S2.
            IMnemonic mnemonic3 = new Mnemonic(new System.Drawing.Point(Counter, 0), string.Empty, "S3 " + strOperand);
            for (int index = 0; index < mnemonic3.MachineCodeBytes; index++)
            {
                mnemonic3.SetMachineCode(index, machineCode[Counter + index]);
            }
            mnemonicList.AddMnemonic(mnemonic3);


            // The instruction is treated as a fixed 126-byte block. Both cursors are moved
            // together, so the caller resumes at programAddress + 126 no matter how many bytes
            // were actually decoded.
            codeIndex = codeIndex + 126;
            programAddress = programAddress + 126;
        }
    }
}

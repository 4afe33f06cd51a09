/*
 * Decodes the compiled bytes of one PID instruction back into a flat, ordered list of mnemonic
 * entries for display. Most entries carry their text and the raw machine-code bytes they came
 * from. PIDAForFC6A moves a running cursor through a fixed operand layout. It decodes the input
 * byte and the output method byte first, because their flags decide how later 2-byte fields are
 * read and labelled. Get16bitString and GetMinMaxPV read those fields as signed or unsigned to
 * match. The loop number and the trailing S1 to S3 operands go through the PLC's symbol table, and
 * programAddress and codeIndex are then advanced together past the whole instruction.
 * GetSignalTypeAndDataType reads an analog cartridge's signal and data type from FT1A function
 * area settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.MessageHandler;
using WindLDR.CommonInterfaces.RungManagement;

namespace WindLDR.DataClasses.PLCs
{
    internal partial class MacToMnemonicFormatFunctions
    {           
        #region FC6A

        /// <summary>
        /// Adds one mnemonic per field of the instruction that starts at programAddress, in the
        /// same order as the bytes in machineCode. A layout change must therefore keep the cursor
        /// increments and the list order in step. machineCode must hold the whole instruction,
        /// since reads past the end of the array throw.
        /// </summary>
        public static void PIDAForFC6A(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int lj;
            // The loop number is the sixth byte of the 8-byte header. Its decimal text goes
            // through the symbol table, and the returned string becomes the instruction's operand.
            byte loopNo = machineCode[programAddress + 5];
            string loopOperand = plc.SymbolTable.CheckAndAdd(loopNo.ToString());
            
            IMnemonic inst = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, loopOperand);
            // The instruction mnemonic owns all 8 header bytes, so the first field mnemonic starts
            // at programAddress + 8.
            for (lj = 0; lj < 8; lj++)
            {
                inst.SetMachineCode(lj, machineCode[programAddress + lj]);
            }
            inst.MachineCodeBytes = 8;
            mnemonicList.AddMnemonic(inst);

            // operandsaddress is the running cursor over the operand bytes, and each field moves
            // it on by the number of bytes it spans.
            int operandsaddress = 0;
            operandsaddress += (programAddress + 8);

            // Counts how many of S2 and S3 are counter operands. A non-zero total makes the final
            // advance use the length held in header bytes 2 and 3 instead of a fixed size.
            int funcTotal = 0;
            string dataName = "Input ";
            IMnemonic method = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            // Holds Integer or Word for the input. It has no bytes of its own because the data
            // type shares one byte with the input method.
            IMnemonic pVDataType = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            method.MachineCodeBytes = 1;
            pVDataType.MachineCodeBytes = 0;
            bool isInputWord = false;

            // The input byte selects both source and width: 0x80 is data register integer, 0xC0
            // data register word, 0x00 analog integer and 0x40 analog word. Any other value leaves
            // both mnemonics with the text they were created with, and GetMinMaxPV then returns
            // its empty default. isInputWord carries the width to the alarm fields decoded later.
            if (machineCode[operandsaddress] == 0x80 || machineCode[operandsaddress] == 0xC0)
            {
                method.Operand = dataName + "Data Register";
                if (machineCode[operandsaddress] == 0x80)
                {
                    pVDataType.Operand = "Integer";
                }
                else if (machineCode[operandsaddress] == 0xC0)
                {
                    pVDataType.Operand = "Word";
                    isInputWord = true;
                }
            }
            else if (machineCode[operandsaddress] == 0x40 || machineCode[operandsaddress] == 0x00)
            {
                method.Operand = dataName + "Analog";
                if (machineCode[operandsaddress] == 0x00)
                {
                    pVDataType.Operand = "Integer";
                }
                else if (machineCode[operandsaddress] == 0x40)
                {
                    pVDataType.Operand = "Word";
                    isInputWord = true;
                }
            }
            // Only the method entry owns the input byte, so the byte is counted once even though
            // two entries describe it.
            method.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(method);
            mnemonicList.AddMnemonic(pVDataType);
            operandsaddress++;

            dataName = "Output Method PV ";
            // The output method PV byte is shown as its plain decimal value.
            IMnemonic outputMethodPV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            outputMethodPV.MachineCodeBytes = 1;

            outputMethodPV.Operand = machineCode[operandsaddress].ToString();
            int temp = Convert.ToInt32(outputMethodPV.Operand);
            outputMethodPV.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(outputMethodPV);
            operandsaddress++;


            // Shown as "Node " followed by the byte's decimal value.
            IMnemonic node = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            node.MachineCodeBytes = 1;
            node.Operand = "Node " + machineCode[operandsaddress].ToString();
            node.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(node);
            operandsaddress++;

            
            // Module byte 0 shows CPU / HMI Module, and any other value n shows Expansion Module
            // n, so 2 gives Expansion Module 2.
            IMnemonic module = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            module.MachineCodeBytes = 1;
            module.Operand = machineCode[operandsaddress].ToString();
            int tmpVal = Convert.ToInt32(module.Operand);
            if (tmpVal == 0)
                module.Operand = "CPU / HMI Module";
            else
                module.Operand = "Expansion Module " + tmpVal.ToString();

            module.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(module);
            operandsaddress++;

            // One output byte packs four settings, so four entries are added but only the first
            // owns the byte. The mode and direction entries are given zero bytes.
            dataName = "Analog";
            IMnemonic outputAnalogOrData = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            outputAnalogOrData.MachineCodeBytes = 1;
            IMnemonic propOperationMode = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            propOperationMode.MachineCodeBytes = 0;
            IMnemonic analogOrReverseDirect = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            analogOrReverseDirect.MachineCodeBytes = 0;
            IMnemonic outputType = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            // Bit 0x80 picks data register over analog output, 0x40 Word over Integer, 0x10 Limit
            // over Disable and 0x08 Direct over Reverse. For example, 0xC8 decodes as data
            // register, Word, Disable, Direct.
            byte outMethod = machineCode[operandsaddress];
            if ((outMethod & 0x80) == 0x80)
                outputAnalogOrData.Operand = "OutputDataRegister";
            else
                outputAnalogOrData.Operand = "Output Analog";

            // isOutputWord decides whether the lower and upper scale values are shown unsigned or
            // signed.
            bool isOutputWord;
            if ((outMethod & 0x40) == 0x40)
            {
                outputType.Operand = "Word";
                isOutputWord = true;
            }
            else
            {
                outputType.Operand = "Integer";
                isOutputWord = false;
            }

            // The Limit or Disable text is checked again later to decide whether the MV upper and
            // lower limits show a value or a dash.
            if ((outMethod & 0x10) == 0x10)
                propOperationMode.Operand = "Limit";
            else
                propOperationMode.Operand = "Disable";

            if ((outMethod & 0x08) == 0x08)
                analogOrReverseDirect.Operand = "Direct";
            else
                analogOrReverseDirect.Operand = "Reverse";

            outputAnalogOrData.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(outputAnalogOrData);
            mnemonicList.AddMnemonic(outputType);
            mnemonicList.AddMnemonic(propOperationMode);
            mnemonicList.AddMnemonic(analogOrReverseDirect);
            operandsaddress++;



            IMnemonic outputNode = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            outputNode.MachineCodeBytes = 1;
            outputNode.Operand = machineCode[operandsaddress].ToString();
            outputNode.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(outputNode);
            operandsaddress++;

            IMnemonic outputNodeModule = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            outputNodeModule.MachineCodeBytes = 1;
            outputNodeModule.Operand = "Node " + machineCode[operandsaddress].ToString();
            outputNodeModule.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(outputNodeModule);
            operandsaddress++;

            // The second module byte is decoded the same way as the first, 0 meaning the CPU / HMI
            // module.
            module = new Mnemonic(new Point(operandsaddress, 0), string.Empty, machineCode[operandsaddress].ToString());
            module.MachineCodeBytes = 1;
            module.Operand = machineCode[operandsaddress].ToString();
            tmpVal = Convert.ToInt32(module.Operand);
            if (tmpVal == 0)
                module.Operand = "CPU / HMI Module";
            else
                module.Operand = "Expansion Module " + tmpVal.ToString();
                
            module.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(module);
            operandsaddress++;

            // Each 2-byte field is copied into a 4-byte buffer whose upper two bytes are zero. A
            // 32-bit read then gives the unsigned 16-bit value, while a 16-bit read gives the
            // signed one. On a little-endian host, bytes FF FF read as 65535 for Word and -1 for
            // Integer.
            string value = string.Empty;
            byte[] temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            // The PV limits are formatted from the input method and type decoded above, so that
            // byte must be decoded before this point.
            value = GetMinMaxPV(method, pVDataType, value, temp1);
            IMnemonic LowerPV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, value);
            LowerPV.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            LowerPV.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            mnemonicList.AddMnemonic(LowerPV);

            value = string.Empty;
            temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            value = GetMinMaxPV(method, pVDataType, value, temp1);
            IMnemonic UpperPV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, value);
            UpperPV.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            UpperPV.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            mnemonicList.AddMnemonic(UpperPV);

            value = string.Empty;
            temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            // The scale limits follow the output data type, not the input type.
            value = Get16bitString(isOutputWord, temp1);
            IMnemonic LowerScale = new Mnemonic(new Point(operandsaddress, 0), string.Empty, value);
            LowerScale.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            LowerScale.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            mnemonicList.AddMnemonic(LowerScale);

            value = string.Empty;
            temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            value = Get16bitString(isOutputWord, temp1);
            IMnemonic UpperScale = new Mnemonic(new Point(operandsaddress, 0), string.Empty, value);
            UpperScale.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            UpperScale.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            mnemonicList.AddMnemonic(UpperScale);

            // Skips 6 bytes that get no mnemonic. The next three entries are fixed placeholder
            // texts with no machine code, placed at the address after the gap.
            operandsaddress += 6;
            IMnemonic pv = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "PV 0");
            pv.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(pv);
            pv = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "MV 0");
            pv.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(pv);
            pv = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "Operating Status 0");
            pv.MachineCodeBytes = 0;
            mnemonicList.AddMnemonic(pv);

            value = string.Empty;

            plc.GetFunctionAreaSettings();

            temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            // Alarm 1 and 2 use the input data type: unsigned when the input is Word, signed
            // otherwise.
            value = Get16bitString(isInputWord, temp1);
            dataName = "Alarm 1 " + value;
            IMnemonic Alarm1 = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            Alarm1.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            Alarm1.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            mnemonicList.AddMnemonic(Alarm1);

            value = string.Empty;
            temp1 = new byte[4];
            temp1[2] = 0x00;
            temp1[3] = 0x00;
            temp1[0] = machineCode[operandsaddress];
            temp1[1] = machineCode[operandsaddress + 1];
            value = Get16bitString(isInputWord, temp1);
            dataName = "Alarm 2 " + value;

            IMnemonic Alarm2 = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            Alarm2.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            Alarm2.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(Alarm2);
            operandsaddress++;

            value = string.Empty;
            // The sampling period is an unsigned 16-bit count in hundredths, so raw 150 shows as
            // 1.50.
            value = System.BitConverter.ToUInt16(machineCode, operandsaddress).ToString();
            dataName = "Sampling Period " + (Convert.ToDecimal(value) / 100).ToString("0.00");
            IMnemonic SamplingPeriod = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            SamplingPeriod.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            SamplingPeriod.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(SamplingPeriod);
            operandsaddress++;

            value = string.Empty;
            value = System.BitConverter.ToUInt16(machineCode, operandsaddress).ToString();
            // Control mode values 0 to 3 map to PID, P, PI and PD. Any other value is shown as its
            // raw number.
            switch (value)
            {
                case ("0"):
                    value = "PID";
                    break;
                case ("1"):
                    value = "P";
                    break;
                case ("2"):
                    value = "PI";
                    break;
                case ("3"):
                    value = "PD";
                    break;
            }
            dataName = "Control Mode " + value;
            IMnemonic ControlMode = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            ControlMode.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            ControlMode.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(ControlMode);
            operandsaddress++;

            value = string.Empty;
            // SP is read from two bytes padded to 32 bits, so it always shows unsigned, from 0 to
            // 65535.
            byte[] temp2 = { 0x00, 0x00, 0x00, 0x00 };
            temp2[0] = machineCode[operandsaddress];
            temp2[1] = machineCode[operandsaddress + 1];

            int temp3;
            temp3 = System.BitConverter.ToInt32(temp2, 0);
            value = temp3.ToString();
            dataName = "SP " + value;
            IMnemonic SP = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            SP.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            SP.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(SP);
            operandsaddress++;

            value = string.Empty;
            // The proportional band is signed and in hundredths, so raw 250 shows as 2.50 and raw
            // -250 as -2.50.
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            dataName = "Proportional Band " + (Convert.ToDecimal(value) / 100).ToString("0.00");
            IMnemonic PropBand = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            PropBand.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            PropBand.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(PropBand);
            operandsaddress++;

            value = string.Empty;


            // The integral time is read unsigned through the zero-padded buffer and is in tenths,
            // so raw 25 shows as 2.5.
            byte[] temp5 = { 0x00, 0x00, 0x00, 0x00 };
            temp5[0] = machineCode[operandsaddress];
            temp5[1] = machineCode[operandsaddress + 1];

            temp3 = System.BitConverter.ToInt32(temp5, 0);
            value = temp3.ToString();
            dataName = "Integral Time " + (Convert.ToDecimal(value) / 10).ToString("0.0");
            IMnemonic IntegTime = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            IntegTime.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            IntegTime.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(IntegTime);
            operandsaddress++;

            // The derivative time uses the same unsigned, tenths decoding as the integral time.
            temp2 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            temp2[0] = machineCode[operandsaddress];
            temp2[1] = machineCode[operandsaddress + 1];
            temp3 = System.BitConverter.ToInt32(temp2, 0);
            value = temp3.ToString();
            dataName = "Derivative Time " + (Convert.ToDecimal(value) / 10).ToString("0.0");
            IMnemonic DerivativeTime = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            DerivativeTime.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            DerivativeTime.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(DerivativeTime);
            operandsaddress++;

            value = string.Empty;
            // The derivative gain and ARW that follow are shown as signed raw values with no
            // scaling.
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            dataName = "Derivative Gain " + value;
            IMnemonic DerivativeGain = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            DerivativeGain.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            DerivativeGain.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(DerivativeGain);
            operandsaddress++;

            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            dataName = "ARW " + value;
            IMnemonic ARW = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            ARW.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            ARW.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(ARW);
            operandsaddress++;

            value = string.Empty;

            // AT Bias is read unsigned through a zero-padded buffer, unlike the signed fields on
            // either side of it.
            byte[] temp4 = new byte[] { 0x00, 0x00, 0x00, 0x00 };
            temp4[0] = machineCode[operandsaddress];
            temp4[1] = machineCode[operandsaddress + 1];
            temp3 = System.BitConverter.ToInt32(temp4, 0);
            value = temp3.ToString();

            dataName = "AT Bias " + value;
            IMnemonic ATBias = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            ATBias.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            ATBias.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(ATBias);
            operandsaddress++;

            // When the mode text is Disable, this value shows as a dash, but its two bytes are
            // still consumed so the cursor stays aligned.
            Int32 tmpLowerLimit = System.BitConverter.ToInt16(machineCode, operandsaddress);
            dataName = "MV Upper Limit " + (propOperationMode.Operand == "Disable" ? "-" : tmpLowerLimit.ToString());
            IMnemonic MVUpLimit = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            MVUpLimit.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            MVUpLimit.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(MVUpLimit);
            operandsaddress++;

            // An upper limit above 100 with limiting enabled changes the earlier mode entry's text
            // to Percentage, after that entry was already added. Mode Limit with 200 becomes
            // Percentage, while 80 stays Limit. The lower-limit check below treats Percentage like
            // Limit, because it only tests for Disable.
            if ((tmpLowerLimit > 100) && (propOperationMode.Operand != "Disable"))
            {
                propOperationMode.Operand = "Percentage";
            }

            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            dataName = "MV Lower Limit " + (propOperationMode.Operand == "Disable" ? "-" : value);
            IMnemonic MVLowarlimit = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            MVLowarlimit.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            MVLowarlimit.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(MVLowarlimit);
            operandsaddress++;

            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            dataName = "MV Rate Of Change " + value;
            IMnemonic MVROC = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            MVROC.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            MVROC.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(MVROC);
            operandsaddress++;

            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            // Manual MV is signed and in hundredths, so raw -500 shows as -5.00.
            dataName = "Manual MV " + (Convert.ToDecimal(value) / 100).ToString("0.00");
            IMnemonic ManualMV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            ManualMV.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            ManualMV.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(ManualMV);
            operandsaddress++;

            // MV % and MV Analog have fixed placeholder text, but the cursor still skips the 2
            // bytes each one spans.
            ManualMV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "MV % 0");
            mnemonicList.AddMnemonic(ManualMV);
            operandsaddress += 2;

            ManualMV = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "MV Analog 0");
            mnemonicList.AddMnemonic(ManualMV);
            operandsaddress += 2;
            
            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            // The proportional band offset is a signed raw value with no scaling.
            dataName = "Proportional Band Offset " + value;
            IMnemonic PBOffset = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            PBOffset.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            PBOffset.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(PBOffset);
            operandsaddress++;

            value = string.Empty;
            value = System.BitConverter.ToInt16(machineCode, operandsaddress).ToString();
            // The control period is signed and in tenths, so raw 30 shows as 3.0.
            dataName = "Control Period " + (Convert.ToDecimal(value) / 10).ToString("0.0");
            IMnemonic outputCnfgCtrlPeriod = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
            outputCnfgCtrlPeriod.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
            operandsaddress++;
            outputCnfgCtrlPeriod.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
            mnemonicList.AddMnemonic(outputCnfgCtrlPeriod);
            operandsaddress++;

            // temp6 is reused for every alarm field, and only its first two bytes are ever
            // overwritten. Bytes 2 and 3 stay zero, so its 32-bit reads give unsigned 16-bit
            // values.
            byte[] temp6 = { 0x00, 0x00, 0x00, 0x00 };
            

            // Alarms 3 to 6 each take four 2-byte fields, which is 8 bytes per alarm and 32 bytes
            // in all. The first field is the alarm type, and it decides how the second field is
            // read.
            for (int temp7 = 3; temp7 <= 6; temp7++)
            {
                int selectedValue = 0;
                for (lj = 0; lj < 4; lj++)
                {
                    temp6[0] = machineCode[operandsaddress];
                    temp6[1] = machineCode[operandsaddress + 1];
                    // Alarm types 0 to 9 get a text label. Any other type is shown as its number.
                    if (lj == 0)
                    {
                        value = System.BitConverter.ToInt16(temp6, 0).ToString();
                        dataName = value;
                        selectedValue = Convert.ToInt32(value);
                        temp3 = Convert.ToInt32(value);
                        switch (temp3)
                        {
                            case 0:
                                dataName = "Alarm " + temp7.ToString() + " No";
                                break;
                            case 1:
                                dataName = "Alarm " + temp7.ToString() + "Upper Limit";
                                break;
                            case 2:
                                dataName = "Alarm " + temp7.ToString() + "Lower Limit";
                                break;
                            case 3:
                                dataName = "Alarm " + temp7.ToString() + "Upper/Lower Limits";
                                break;
                            case 4:
                                dataName = "Alarm " + temp7.ToString() + "Upper/Lower Limits Range";
                                break;
                            case 5:
                                dataName = "Alarm " + temp7.ToString() + "Process High";
                                break;
                            case 6:
                                dataName = "Alarm " + temp7.ToString() + "Process Low";
                                break;
                            case 7:
                                dataName = "Alarm " + temp7.ToString() + "Upper Limit Standby";
                                break;
                            case 8:
                                dataName = "Alarm " + temp7.ToString() + "Lower Limit Standby";
                                break;
                            case 9:
                                dataName = "Alarm " + temp7.ToString() + "Upper/Lower Limits Standby";
                                break;
                        }
                    }
                    else if (lj == 1)
                    {
                        // Types 3, 4 and 9 read the second field unsigned, types 5 and 6 follow
                        // the input data type, and all other types read it signed. For example,
                        // bytes 0x18 0xFC give 64536 for type 3 and -1000 for type 1.
                        if (selectedValue == 3 || selectedValue == 4 || selectedValue == 9)
                        {
                            temp3 = System.BitConverter.ToInt32(temp6, 0);
                            value = temp3.ToString();
                        }
                        else if (selectedValue == 5 || selectedValue == 6)
                        {
                            value = Get16bitString(isInputWord, temp6);
                        }
                        else
                        {
                            value = System.BitConverter.ToInt16(temp6, 0).ToString();
                        }
                        dataName = value;
                    }
                    else if (lj == 2)
                    {
                        // The third field is always read unsigned.
                        temp3 = System.BitConverter.ToInt32(temp6, 0);
                        value = temp3.ToString();
                        dataName = value;
                    }
                    else
                    {
                        // The fourth field is always read signed.
                        value = System.BitConverter.ToInt16(temp6, 0).ToString();
                        dataName = value;
                    }
                    IMnemonic alarmValue = new Mnemonic(new Point(operandsaddress, 0), string.Empty, dataName);
                    alarmValue.SetMachineCode(0, Convert.ToByte(machineCode[operandsaddress]));
                    operandsaddress++;
                    alarmValue.SetMachineCode(1, Convert.ToByte(machineCode[operandsaddress]));
                    mnemonicList.AddMnemonic(alarmValue);
                    operandsaddress++;
                }
            }
            // Skips 4 bytes that get no mnemonic before the device operands.
            operandsaddress += 4;
            int btemp = 0; 

            // GetMnemonicOperand decodes the operand at the cursor, returning its text and setting
            // btemp to the number of bytes it spans. The cursor then moves on by that count, and
            // an empty result is kept out of the symbol table.
            dataName = plc.GetMnemonicOperand(machineCode, operandsaddress, ref btemp,0);

            if (dataName != string.Empty)
            {
                dataName = plc.SymbolTable.CheckAndAdd(dataName);
            }

            IMnemonic so1 = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "S1 " + dataName);
            for (int i = 0; i < btemp; i++)
            {
                so1.SetMachineCode(i, machineCode[operandsaddress + i]);
            }
            // This byte count is checked again at the end to choose between the two fixed
            // instruction lengths.
            so1.MachineCodeBytes = (short)btemp;
            mnemonicList.AddMnemonic(so1);
            operandsaddress = operandsaddress + btemp;

            btemp = 0;
            dataName = plc.GetMnemonicOperand(machineCode, operandsaddress, ref btemp,0);

            if (dataName != string.Empty)
            {
                dataName = plc.SymbolTable.CheckAndAdd(dataName);
            }
            // A counter operand in S2 or S3 makes the instruction length come from header bytes 2
            // and 3 instead of the fixed sizes.
            if (EnumOperandTypes.OTCount == GlobalFunctions.GetOperandType(dataName))
            {
                funcTotal++;
            }

            IMnemonic so2 = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "S2 " + dataName);
            for (int i = 0; i < btemp; i++)
            {
                so2.SetMachineCode(i, machineCode[operandsaddress + i]);
            }
            mnemonicList.AddMnemonic(so2);
            operandsaddress = operandsaddress + btemp;

            btemp = 0;
            dataName = plc.GetMnemonicOperand(machineCode, operandsaddress, ref btemp,0);

            if (dataName != string.Empty)
            {
                dataName = plc.SymbolTable.CheckAndAdd(dataName);
            }
            if (EnumOperandTypes.OTCount == GlobalFunctions.GetOperandType(dataName))
            {
                funcTotal++;
            }
            IMnemonic so3 = new Mnemonic(new Point(operandsaddress, 0), string.Empty, "S3 " + dataName);
            for (int i = 0; i < btemp; i++)
            {
                so3.SetMachineCode(i, machineCode[operandsaddress + i]);
            }
            mnemonicList.AddMnemonic(so3);
            // Two more bytes follow S3 and get no mnemonic.
            operandsaddress = operandsaddress + btemp + 2;

            // The next programAddress and codeIndex are computed from the instruction start, not
            // taken from the cursor. Both move by the same amount, so they stay in step.
            if (funcTotal > 0)
            {
                int OpImmediate;
                // With a counter operand, the length is 4 bytes for each unit of the word in
                // header bytes 2 and 3, plus 4. A word of 28 gives 28*4 + 4 = 116 bytes.
                OpImmediate = GlobalFunctions.MakeWord(machineCode[programAddress + 2], machineCode[programAddress + 3]);

                codeIndex = codeIndex + (OpImmediate * 4) + 2 + 2;
                programAddress = programAddress + (OpImmediate * 4) + 2 + 2;
            }
            else
            {
                // Otherwise the length is fixed: 0x74 (116) bytes when S1 took 4 or 6 bytes, and
                // 0x70 (112) bytes for any other S1 size.
                if (so1.MachineCodeBytes == 4 || so1.MachineCodeBytes == 6)
                {
                    codeIndex = codeIndex + 0x74;
                    programAddress = programAddress + 0x74;
                }
                else
                {
                    codeIndex = codeIndex + 0x70;
                    programAddress = programAddress + 0x70;

                }
            }
        }

        /// <summary>
        /// Formats the first two bytes of byteArr as unsigned, 0 to 65535, when isDataTypeWord is
        /// true, and as signed, -32768 to 32767, otherwise. byteArr needs at least two elements,
        /// and the byte order follows the host, as with every BitConverter read here.
        /// </summary>
        private static string  Get16bitString(bool isDataTypeWord, byte[] byteArr)
        {
            string bitValue;
            if (isDataTypeWord)
            {
                bitValue = System.BitConverter.ToUInt16(byteArr, 0).ToString();
            }
            else
            {
                bitValue = System.BitConverter.ToInt16(byteArr, 0).ToString();
            }
            return bitValue;
        }

        /// <summary>
        /// Formats a PV limit from the already decoded input method and data type texts. Word reads
        /// four bytes as a 32-bit value, which for the caller's zero-padded buffer is the unsigned
        /// 16-bit value, and Integer reads two bytes signed. Both input methods are handled the
        /// same way, and if the method text matches neither, retVal is returned unchanged.
        /// </summary>
        private static string  GetMinMaxPV(IMnemonic inputMethodPV, IMnemonic dataType, string retVal, byte[] byteArr)
 
        {
            if (inputMethodPV.Operand == "Input Data Register")
            {
                if (dataType.Operand == "Word")
                {
                    retVal = System.BitConverter.ToInt32(byteArr, 0).ToString();
                }
                else
                {
                    retVal = System.BitConverter.ToInt16(byteArr, 0).ToString();
                }
            }
            else if (inputMethodPV.Operand == "Input Analog")
            {
                if (dataType.Operand == "Word")
                {
                    retVal = System.BitConverter.ToInt32(byteArr, 0).ToString();
                }
                else
                {
                    retVal = System.BitConverter.ToInt16(byteArr, 0).ToString();
                }
            }
            return retVal;
        }


        /// <summary>
        /// Selects the analog cartridge entry for selectedAnalogInput. Inputs 2 and 3 read index
        /// analogCartridgeByteIndex + 2 and + 3, and inputs 4 and 5 read + 18 and + 19, so input 4
        /// with base 10 reads index 28. Any other input leaves signalType and dataType unchanged.
        /// functionAreaSetting must be an FAS_FT1A, or the cast throws InvalidCastException.
        /// </summary>
        private static void  GetSignalTypeAndDataType(int selectedAnalogInput, ref string signalType, ref EnumAnalogCartridgeDataType dataType, 
            IFunctionAreaSettings functionAreaSetting, int analogCartridgeByteIndex)
        {
            switch (selectedAnalogInput)
            {
                case 2:
                    {
                        signalType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 2);
                        dataType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 2);
                        break;
                    }
                case 3:
                    {
                        signalType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 3);
                        dataType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 3);
                        break;
                    }
                case 4:
                    {
                        signalType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 18);
                        dataType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 18);
                        break;
                    }
                case 5:
                    {
                        signalType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeSignalTypeAsString(analogCartridgeByteIndex + 19);
                        dataType = ((FunctionAreaSettings.FAS_FT1A)functionAreaSetting).GetAnalogCartridgeDataTypeAsEnum(analogCartridgeByteIndex + 19);
                        break;
                    }
            }
        }
        #endregion  //FC6A
            

    }
}

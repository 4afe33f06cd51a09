/*
 * Decodes the machine code of MSG and FLWP instructions back into mnemonic entries, one entry for
 * each displayed field. MSG reads a fixed header, a confirm byte and a parameter count, then
 * dispatches each parameter record on its type byte to a handler. Every handler first calls
 * SetBasicParametersForMSG, which consumes the record's 8-byte head and returns its size in 4-byte
 * units. The caller's codeIndex and running byte total are passed by ref and advanced in lockstep,
 * so programAddress finally moves by exactly the bytes consumed. Text handlers decode with an
 * Encoding chosen from the PLC's LCD character set and keep special-character byte pairs apart
 * from plain text.
 */
using System;
using System.Text;
using System.Drawing;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.DataClasses.PLCs
{
	partial class MacToMnemonicFormatFunctions
	{
        /// <summary>
        /// Expects codeIndex at the first byte of the MSG instruction. On return codeIndex points
        /// just past the last byte consumed, and programAddress has grown by the same count.
        /// mnemonicAddSize tracks that count because the handlers advance both values together.
        /// </summary>
        public static void MSG(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, 
			ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
        {
            int mnemonicAddSize = 0;
            int k = 0;

            CharacterSet characterSetting = 0;
            // The LCD character set comes from the model-specific function area settings. Only
            // FC6A brick (standard or CAN) and FC6A book are tested by name; every other PLC type
            // takes the else branch and is cast to PLCFT1A with FAS_FT1A settings.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) ||
				GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
			{
				characterSetting = ((DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A)((PLCFC6ABrick)plc).GetFunctionAreaSettings()).LCDSetting.CharacterSetting;
			}
            else if (GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                characterSetting = ((DataClasses.PLCs.FunctionAreaSettings.FAS_FC6A_Book)((PLCFC6ABook)plc).GetFunctionAreaSettings()).LCDSetting.CharacterSetting;
			}
            else
            {
				characterSetting = ((DataClasses.PLCs.FunctionAreaSettings.FAS_FT1A)((PLCFT1A)plc).GetFunctionAreaSettings()).LCDSetting.CharacterSetting;
            }
            // The same encoding is used for every text parameter in this instruction, so it is
            // resolved once here before the parameter loop starts.
            Encoding encoding = System.Text.Encoding.GetEncoding(GlobalFunctions.CharacterSetString(characterSetting));

            int mnemonicLength = 0;
            // The instruction's own operand starts 8 bytes after its first byte. Only a non-empty
            // operand is passed through the symbol table, which may return a replacement display
            // string.
            string parameter = plc.GetMnemonicOperand(machineCode, codeIndex + 8, ref mnemonicLength, 0);
            if (parameter != string.Empty)
            {
                parameter = plc.SymbolTable.CheckAndAdd(parameter);
            }
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName, parameter);
            // The header mnemonic owns MachineCodeSize + 6 bytes, copied from codeIndex on, and
            // both counters then skip that whole block.
            for (k = 0; k < instruction.MachineCodeSize + 6; k++)
            {
                mnemonic.SetMachineCode(k, machineCode[codeIndex + k]);
            }
            mnemonic.MachineCodeBytes = (short)(instruction.MachineCodeSize + 6);
            mnemonicList.AddMnemonic(mnemonic);

            mnemonicAddSize = mnemonicAddSize + instruction.MachineCodeSize + 6;
            codeIndex = codeIndex + instruction.MachineCodeSize + 6;

            // Only a value of 1 shows as "Yes"; any other byte value shows as "-".
            byte confirmResult = machineCode[codeIndex];
            string confirmString = "-";
            if (confirmResult == 1)
            {
                confirmString = "Yes";
            }
            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, confirmString);
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicAddSize = mnemonicAddSize + 1;
            codeIndex = codeIndex + 1;

            // This byte holds the number of parameter records that follow, not a byte length, and
            // it drives the loop below.
            int totalParamlength = machineCode[codeIndex];

            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, totalParamlength.ToString());
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            // Three bytes are claimed here because the count byte is followed by two bytes that
            // are skipped without their own mnemonic.
            mnemonic.MachineCodeBytes = 3;
            mnemonicList.AddMnemonic(mnemonic);
            mnemonicAddSize = mnemonicAddSize + 1;
            codeIndex = codeIndex + 1;

            mnemonicAddSize = mnemonicAddSize + 2;
            codeIndex = codeIndex + 2;

            // Each handler reads its record starting at the type byte under codeIndex and leaves
            // codeIndex on the next record's type byte. The records must therefore be walked
            // strictly in order.
            for (int paramCount = 0; paramCount < totalParamlength; paramCount++)
            {
                switch ((MSGInstructionParametersType)machineCode[codeIndex])
                {
                    case MSGInstructionParametersType.PlainText:
                        PlainTextParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, encoding);
                        break;
                    case MSGInstructionParametersType.ActivatedTime:
                        DateTimeParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, "Activated Time");
                        break;
                    case MSGInstructionParametersType.ActivitedDate:
                        DateTimeParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, "Activated Date");
                        break;
                    case MSGInstructionParametersType.BarGraph:
                        BarGraphParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, plc);
                        break;
                    case MSGInstructionParametersType.CurrentDate:
                        DateTimeParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, "Current Date");
                        break;
                    case MSGInstructionParametersType.CurrentTime:
                        DateTimeParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, "Current Time");
                        break;
                    case MSGInstructionParametersType.FormattedText:
                        FormattedTextParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, encoding);
                        break;
                    case MSGInstructionParametersType.WordDevice:
                        WordDeviceParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, plc);
                        break;
                    case MSGInstructionParametersType.BitDevice:
                        BitDeviceParameter(mnemonicList, ref codeIndex, ref mnemonicAddSize, machineCode, programAddress, encoding, plc);
                        break;
                }
            }

            // On FC6A brick and book models, four more bytes follow the last parameter record.
            // They are skipped so the returned codeIndex lands on the next instruction.
            if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || 
				GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) ||
				GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType))
            {
                mnemonicAddSize += 4;
                codeIndex += 4;
            }
            programAddress += mnemonicAddSize;
        }

        /// <summary>
        /// Record layout after the 8-byte head: an operand slot, a display-format byte, a data-type
        /// byte, a toggle byte and one skipped byte. The size returned by SetBasicParametersForMSG
        /// is not used here.
        /// </summary>
        private static void WordDeviceParameter(IMnemonicList mnemonicList,
           	ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, PLC plc)
        {
            SetBasicParametersForMSG("Word Device", mnemonicList,
               ref codeIndex, ref addSize, machineCode, programAddress);

            //-----------------------------------
            // Get Operand N for 1st parameter
            //-----------------------------------
            int mnemonicLength = 0;
            string parameter = plc.GetMnemonicOperand(machineCode, codeIndex, ref mnemonicLength, 0);
            if (parameter != string.Empty)
            {
                parameter = plc.SymbolTable.CheckAndAdd(parameter);
            }
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, parameter);

            EnumOperandTypes opType = GlobalFunctions.GetOperandTypeFromAllocationNumber(mnemonic.Operand);
            // On FC6A the operand's byte length comes from its operand type and replaces the value
            // returned by GetMnemonicOperand: 6 bytes for type n, 4 bytes for anything else.
            if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                mnemonicLength = opType == EnumOperandTypes.n ? 6 : 4;
            }

            for (int k = 0; k < mnemonicLength; k++)
            {
                mnemonic.SetMachineCode(k, machineCode[codeIndex + k]);
            }
            mnemonic.MachineCodeBytes = (short)mnemonicLength;
            mnemonicList.AddMnemonic(mnemonic);

            codeIndex += mnemonicLength;
            addSize += mnemonicLength;

            // This padding makes the FC6A operand slot 8 bytes in every case (6 + 2 for type n, 4
            // + 4 otherwise). Other models use the decoded length plus 2.
            if(GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && opType != EnumOperandTypes.n)
            {
                codeIndex += 4;
                addSize += 4;
            }
            else
            {
                codeIndex += 2;
                addSize += 2;
            }

            // This byte is shown as its plain decimal value. Like the two mnemonics after it, it
            // records a byte count but copies no machine code into the mnemonic.
            byte decHex = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, decHex.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            // Both bytes are read before advancing because the toggle byte decides how the data
            // type is labelled. With toggle 0, type 32 gives "DEC(D)" and unknown types give
            // "DEC(F)". With any other toggle, type 0 gives "HEX(W)" and every other type gives
            // "HEX(D)".
            byte dataType = machineCode[codeIndex];
            byte toggleSetting = machineCode[codeIndex + 1];
            string parameter2Mnemonic = "DEC(W)";
            if (toggleSetting == 0)
            {
                switch (dataType)
                {
                    case 0:
                        parameter2Mnemonic = "DEC(W)";
                        break;
                    case 16:
                        parameter2Mnemonic = "DEC(I)";
                        break;
                    case 32:
                        parameter2Mnemonic = "DEC(D)";
                        break;
                    case 48:
                        parameter2Mnemonic = "DEC(L)";
                        break;
                    default:
                        parameter2Mnemonic = "DEC(F)";
                        break;
                }
            }
            else
            {
                parameter2Mnemonic = dataType == 0 ? "HEX(W)" : "HEX(D)";
            }
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, parameter2Mnemonic);
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, toggleSetting.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            // A trailing byte is skipped, so after the operand slot this record always uses 4 more
            // bytes.
            codeIndex += 1;
            addSize += 1;

        }

        /// <summary>
        /// Layout after the 8-byte head: a 2-byte operand, 2 spare bytes, a format byte, 2 spare
        /// bytes, a character-count byte, then two texts. The first text has the counted length;
        /// the second fills the rest of the record.
        /// </summary>
        private static void BitDeviceParameter(IMnemonicList mnemonicList,
		   	ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, Encoding encoding, PLC plc)
        {
            int length = SetBasicParametersForMSG("Bit Device", mnemonicList,
               ref codeIndex, ref addSize, machineCode, programAddress);

            //-----------------------------------
            // Get Operand N for 1st parameter
            //-----------------------------------
            int mnemonicLength = 0;
            string parameter = plc.GetMnemonicOperand(machineCode, codeIndex, ref mnemonicLength, 0);
            if (parameter != string.Empty)
            {
                parameter = plc.SymbolTable.CheckAndAdd(parameter);
            }
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, parameter);
            for (int k = 0; k < mnemonicLength; k++)
            {
                mnemonic.SetMachineCode(k, machineCode[codeIndex + k]);
            }
            mnemonic.MachineCodeBytes = (short)mnemonicLength;
            mnemonicList.AddMnemonic(mnemonic);

            // codeIndex moves past the operand by 2 bytes, whatever length GetMnemonicOperand
            // reported and copied into the mnemonic.
            codeIndex += 2;
            addSize += 2;

            //-----------------------------------
            // Spare
            //-----------------------------------
            codeIndex += 2; // spare not important to MAC to Mnemonic conversion
            addSize += 2;

            byte decHex = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, decHex.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            //-----------------------------------
            // Spare
            //-----------------------------------
            codeIndex += 2; // spare not important to MAC to Mnemonic conversion
            addSize += 2;

            // The stored count is in 4-byte units. A byte of 3, for example, means 12 bytes of
            // text follow.
            int numOfChars = machineCode[codeIndex] * 4;

            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, numOfChars.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            byte[] textBytes = new byte[numOfChars];
            byte[] specialCharByte = new byte[numOfChars];
            // When the byte pair at codeIndex forms a special character, both bytes go to
            // specialCharByte at count and count + 1, and textBytes keeps zeros there. The extra
            // increments keep the byte count, the index and addSize in step, so the loop still
            // consumes exactly textBytes.Length bytes.
            for (int count = 0; count < textBytes.Length; count++)
            {
                if (codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
                {
                    specialCharByte[count] = machineCode[codeIndex];
                    specialCharByte[count + 1] = machineCode[codeIndex + 1];
                    count++;
                    codeIndex++;
                    addSize++;
                }
                else
                {
                    textBytes[count] = machineCode[codeIndex];
                }
                addSize++;
                codeIndex = codeIndex + 1;
            }

            mnemonic = CreateTextMnemonicForMSG(textBytes, encoding, programAddress);
			mnemonic.SpecialCharacterBytes = specialCharByte;
            mnemonicList.AddMnemonic(mnemonic);

            // The second text takes whatever remains of the record after the 16 fixed bytes and
            // the first text. For example, a unit count of 10 (40 bytes) with a first text of 12
            // bytes leaves 40 - (16 + 12) = 12 bytes.
            length = length * 4 - (16 + numOfChars);
            byte[] textBytes1 = new byte[length];
            specialCharByte = new byte[length];
            for (int count = 0; count < textBytes1.Length; count++)
            {
                if (codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
                {
					specialCharByte[count] = machineCode[codeIndex];
                    specialCharByte[count + 1] = machineCode[codeIndex + 1];
                    count++;
					codeIndex++;
                    addSize++;
                }
                else
                {
                    textBytes1[count] = machineCode[codeIndex];
                }
                addSize++;
                codeIndex = codeIndex + 1;
            }

            mnemonic = CreateTextMnemonicForMSG(textBytes1, encoding, programAddress);
            mnemonic.SpecialCharacterBytes = specialCharByte;
            mnemonicList.AddMnemonic(mnemonic);

        }

        /// <summary>
        /// Shares the operand and format-byte handling with WordDeviceParameter, but it has no
        /// toggle byte. Instead, five 4-byte values follow, each decoded according to the data-type
        /// byte.
        /// </summary>
        private static void BarGraphParameter(IMnemonicList mnemonicList,
            ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, PLC plc)
        {
            SetBasicParametersForMSG("Bar Graph", mnemonicList,
				ref codeIndex, ref addSize, machineCode, programAddress);

			//-----------------------------------
			// Get Operand N
			//-----------------------------------
			int mnemonicLength = 0;
            string parameter = plc.GetMnemonicOperand(machineCode, codeIndex, ref mnemonicLength, 0);
            if (parameter != string.Empty)
            {
                parameter = plc.SymbolTable.CheckAndAdd(parameter);
            }
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, parameter);

			EnumOperandTypes opType = GlobalFunctions.GetOperandTypeFromAllocationNumber(mnemonic.Operand);
			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
			{
				mnemonicLength = opType == EnumOperandTypes.n ? 6 : 4;
			}

			for (int k = 0; k < mnemonicLength; k++)
			{
				mnemonic.SetMachineCode(k, machineCode[codeIndex + k]);
			}
			mnemonic.MachineCodeBytes = (short)mnemonicLength;
			mnemonicList.AddMnemonic(mnemonic);

            codeIndex += mnemonicLength;
            addSize += mnemonicLength;

			if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) && opType != EnumOperandTypes.n)
			{
				codeIndex += 4;
				addSize += 4;
			}
			else
			{
				codeIndex += 2;
				addSize += 2;
			}

            byte decHex = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, decHex.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            byte dataType = machineCode[codeIndex];
            string parameter2Mnemonic = "DEC(W)";
            switch (dataType)
            {
                case 0:
                    parameter2Mnemonic = "DEC(W)";
                    break;
                case 16:
                    parameter2Mnemonic = "DEC(I)";
                    break;
                case 32:
                    parameter2Mnemonic = "DEC(D)";
                    break;
                default:
                    parameter2Mnemonic = "DEC(L)";
                    break;
            }
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, parameter2Mnemonic);
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;
            // Two bytes after the data type are skipped, so the five values start on the next
            // 4-byte slot.
            codeIndex += 2;
            addSize += 2;
            //-----------------------------------
            // Get Bar start and end Values
            //-----------------------------------
            string barGraphParamOne = GetBarGraphValue(dataType, codeIndex, machineCode);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, barGraphParamOne);
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 4;
            addSize += 4;

            string barGraphParamTwo = GetBarGraphValue(dataType, codeIndex, machineCode);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, barGraphParamTwo);
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 4;
            addSize += 4;

            string barGraphParamThree = GetBarGraphValue(dataType, codeIndex, machineCode);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, barGraphParamThree);
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 4;
            addSize += 4;

            string barGraphParamFour = GetBarGraphValue(dataType, codeIndex, machineCode);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, barGraphParamFour);
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 4;
            addSize += 4;

            string barGraphParamFive = GetBarGraphValue(dataType, codeIndex, machineCode);
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, barGraphParamFive);
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 4;
            addSize += 4;
        }


        /// <summary>
        /// Date and time parameters consist only of the 8-byte head, so nothing beyond the type
        /// label and zone is decoded.
        /// </summary>
        private static void DateTimeParameter(IMnemonicList mnemonicList,
           	ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, string paramType)
        {
            SetBasicParametersForMSG(paramType, mnemonicList,
               ref codeIndex, ref addSize, machineCode, programAddress);
        }

        private static void FormattedTextParameter(IMnemonicList mnemonicList,
            ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, Encoding encoding)
        {
            // The text length is the record size minus 16 fixed bytes: the 8-byte head plus the 8
            // bytes handled below. A unit count of 6, for example, leaves 24 - 16 = 8 text bytes.
            int length = SetBasicParametersForMSG("Text with Effect", mnemonicList,
               ref codeIndex, ref addSize, machineCode, programAddress) * 4 - 8 - 8;

            // Four bytes between the zone and the justify byte are skipped and get no mnemonic.
            codeIndex += 4;
            addSize += 4;

            byte justify = machineCode[codeIndex];
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, justify.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            byte param = machineCode[codeIndex];
            mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, param.ToString());
            mnemonic.MachineCodeBytes = 1;
            mnemonicList.AddMnemonic(mnemonic);
            codeIndex += 1;
            addSize += 1;

            // A value of 1 means a display-section byte and one skipped byte follow, and the
            // method returns without reading any text. Any other value skips two bytes and reads
            // the text.
            if (param == 1) // For Scroll
            {
                byte dispSection = machineCode[codeIndex];
                mnemonic = new Mnemonic(new Point(programAddress, 0), string.Empty, dispSection.ToString());
                mnemonic.MachineCodeBytes = 1;
                mnemonicList.AddMnemonic(mnemonic);
                codeIndex += 1;
                addSize += 1;
                codeIndex += 1;
                addSize += 1;
                return;
            }
            else
            {
                codeIndex += 2;
                addSize += 2;
            }

            byte[] textBytes = new byte[length];
            byte[] specialCharBytes = new byte[length];
            // Same pair-splitting as in BitDeviceParameter. Positions taken by special characters
            // stay zero in textBytes and decode as NUL characters.
            for (int count = 0; count < textBytes.Length; count++)
            {
                if (codeIndex < machineCode.Length - 1 && GlobalFunctions.IsSpecialCharacter(machineCode[codeIndex + 1], machineCode[codeIndex]))
                {
                    specialCharBytes[count] = machineCode[codeIndex];
                    specialCharBytes[count + 1] = machineCode[codeIndex + 1];
                    count++;
                    codeIndex++;
                    addSize++;
                }
                else
                {
                    textBytes[count] = machineCode[codeIndex];
                }
                addSize++;
                codeIndex = codeIndex + 1;
            }

            mnemonic = CreateTextMnemonicForMSG(textBytes, encoding, programAddress);
			mnemonic.SpecialCharacterBytes = specialCharBytes;
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// Builds a quoted text mnemonic one address after programAddress. Only trailing NULs are
        /// trimmed, so zeros left at special-character positions inside the text stay in the
        /// string. All bytes are copied as machine code, and the byte count equals the array
        /// length.
        /// </summary>
        private static IMnemonic CreateTextMnemonicForMSG(byte[] bytArray, Encoding encoding, int programAddress)
        {
            string strText = encoding.GetString(bytArray);
            strText = strText.TrimEnd(new char[] { '\0' });
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "\"" + strText + "\"");
            for (int k = 0; k < bytArray.Length; k++)
            {
                mnemonic.SetMachineCode(k, bytArray[k]);
            }
            mnemonic.MachineCodeBytes = (short)bytArray.Length;
			return mnemonic;
        }

        private static void PlainTextParameter(IMnemonicList mnemonicList,
			ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress, Encoding encoding)
        {
            // The plain text fills the record after its 8-byte head: unit count × 4 - 8 bytes, so
            // a count of 4 gives 8 text bytes.
            int length = SetBasicParametersForMSG("Text", mnemonicList,
               ref codeIndex, ref addSize, machineCode, programAddress) * 4 - 8;
            byte[] textBytes = new byte[length];
            for (int count = 0; count < textBytes.Length; count++)
            {
                textBytes[count] = machineCode[codeIndex];
                addSize++;
                codeIndex = codeIndex + 1;
            }
            string strText = encoding.GetString(textBytes);
            strText = strText.TrimEnd(new char[] { '\0' });

            IMnemonic mnemonic = null;
            // Only the first two bytes are checked. If they form a special character, the whole
            // text is stored as special-character bytes and the operand is left empty. Otherwise
            // the decoded, NUL-trimmed string is shown in quotes.
            if (GlobalFunctions.IsSpecialCharacter(textBytes[1], textBytes[0]))
            {
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, string.Empty);
				mnemonic.SpecialCharacterBytes = textBytes;
            }
            else
            {
                mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, "\"" + strText + "\"");
            }
            for (int k = 0; k < textBytes.Length; k++)
            {
                mnemonic.SetMachineCode(k, textBytes[k]);
            }
            mnemonic.MachineCodeBytes = (short)length;
            mnemonicList.AddMnemonic(mnemonic);
        }

        /// <summary>
        /// Reads a value starting at codeIndex with BitConverter, in host byte order. Type 0 reads
        /// an unsigned 16-bit value and 16 a signed 16-bit one; 32 reads an unsigned 32-bit value,
        /// and every other type a signed 32-bit one. On a little-endian host, bytes E8 03 00 00
        /// give "1000" for types 0, 16, 32 and 48.
        /// </summary>
        private static string GetBarGraphValue(byte dataType, int codeIndex, byte[] machineCode)
        {
            string valueString = string.Empty;
            if (dataType == 0)
            {
                valueString = BitConverter.ToUInt16(machineCode, codeIndex).ToString();
            }
            else if (dataType == 16)
            {
                valueString = BitConverter.ToInt16(machineCode, codeIndex).ToString();
            }
            else if (dataType == 32)
            {
                valueString = BitConverter.ToUInt32(machineCode, codeIndex).ToString();
            }
            else
            {
                valueString = BitConverter.ToInt32(machineCode, codeIndex).ToString();
            }
            return valueString;
        }

        /// <summary>
        /// Consumes exactly 8 bytes: the type byte, the size byte, two skipped bytes and four zone
        /// bytes. It adds two mnemonics: the type label passed in by the caller, and the zone. It
        /// returns the size byte, which callers multiply by 4 to get the record's total byte
        /// length, head included.
        /// </summary>
        private static int SetBasicParametersForMSG(string type, IMnemonicList mnemonicList,
           ref int codeIndex, ref int addSize, byte[] machineCode, int programAddress)
        {
            
            IMnemonic mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, type);
            mnemonic.SetMachineCode(0, machineCode[codeIndex]);
            addSize += 1;
            codeIndex += 1;

            //-----------------------------
            // Get Assigning Unit n
            //-----------------------------
            int length = machineCode[codeIndex];
            // The size byte is returned as a count of 4-byte units. The first mnemonic claims 4
            // bytes, covering the type byte, this byte and the two bytes skipped next.
            mnemonic.SetMachineCode(1, machineCode[codeIndex]);
            addSize += 1;
            codeIndex += 1;
            mnemonic.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic);

            addSize += 2;
            codeIndex += 2;

            //----------------------------------
            // Get Assigning Zone Setting
            //----------------------------------
            byte x1 = machineCode[codeIndex];
            // Both X values are divided by 8 and both Y values by 16. The second corner first
            // subtracts 7 or 15, so a corner of (16, 32)-(23, 47) shows as "(2, 2) (2, 2)". A
            // second X value below 7 yields a negative or zero result through integer division.
            int firstXTrim = x1/8;
            addSize += 1;
            codeIndex += 1;

            byte y1 = machineCode[codeIndex];
            int firstYTrim = y1/16;
            addSize += 1;
            codeIndex += 1;

            byte x2 = machineCode[codeIndex];
            int secondXTrim = (x2 - 7) / 8;
            addSize += 1;
            codeIndex += 1;

            byte y2 = machineCode[codeIndex];
            int secondYTrim = (y2-15) / 16;
            addSize += 1;
            codeIndex += 1;

            string zoneSetter = string.Format("({0}, {1}) ({2}, {3})", firstXTrim, firstYTrim, secondXTrim, secondYTrim); 
                

            mnemonic = new Mnemonic(new Point(programAddress + 1, 0), string.Empty, zoneSetter);
            mnemonic.SetMachineCode(0, x1);
            mnemonic.SetMachineCode(1, y1);
            mnemonic.SetMachineCode(2, x2);
            mnemonic.SetMachineCode(3, y2);
            mnemonic.MachineCodeBytes = 4;
            mnemonicList.AddMnemonic(mnemonic);
            return length;
        }

		/// <summary>
		/// Unlike MSG, this method indexes machineCode with paramAddress, which starts from
		/// programAddress rather than codeIndex. It relies on the two values pointing at the same
		/// place, and it sets codeIndex from programAddress at the end.
		/// </summary>
		public static void FLWPInstruction(IMnemonicList mnemonicList, InstructionInfo instruction, ref int programAddress, 
			ref int codeIndex, int offsetToInstCode, byte[] machineCode, PLC plc)
		{
			int k = 0;
			// totalBytes counts bytes after the first four. Adding the 4 back at the end accounts
			// for the 7-byte instruction head claimed below.
			int totalBytes = 3; //// Add 3 for instruction, size, And 0 spare;

			IMnemonic mnemonic = new Mnemonic(new Point(programAddress, 0), instruction.OperatorName);
			for (k = 0; k < instruction.MachineCodeSize; k++)
			{
				mnemonic.SetMachineCode(k, machineCode[codeIndex + k]);
			}
			mnemonic.MachineCodeBytes = 7;
			mnemonicList.AddMnemonic(mnemonic);

			string parameterString = string.Empty;
			int paramAddress = 0;
			// Parameters begin 7 bytes after the instruction start, right after the bytes claimed
			// by the head mnemonic.
			paramAddress += (programAddress + 7); // 7 is the number of bytes for FLWP instruction so far
			string counterTypeString = string.Empty;
			// A 0 shows as "Free Run"; any other value shows as "Differential".
			if (machineCode[paramAddress] == 0)
			{
				counterTypeString = "Free Run";
			}
			else
			{
				counterTypeString = "Differential";
			}
			mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, "Counter Type " + counterTypeString);
			mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[paramAddress]));
			mnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic);
			totalBytes++;
			paramAddress++;

			// Add Flow Rate Unit
			string flowRateUnitString = string.Empty;
            // Only values 0 to 3 get a unit name. Any other value leaves the text after "Flow Rate
            // Unit " empty, but the byte is still consumed.
            if (machineCode[paramAddress] == 0)
            {
                flowRateUnitString = "Second";
            }
            else if (machineCode[paramAddress] == 1)
            {
                flowRateUnitString = "Minute";
            }
            else if (machineCode[paramAddress] == 2)
            {
                flowRateUnitString = "Hour";
            }
            else if (machineCode[paramAddress] == 3)
            {
                flowRateUnitString = "Day";
            }
			mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, "Flow Rate Unit " + flowRateUnitString);
			mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[paramAddress]));
			mnemonic.MachineCodeBytes = 1;
			mnemonicList.AddMnemonic(mnemonic);
			paramAddress++;
			totalBytes++;

			// Add Maximum Quantity of Log Data
			string quantityDataString = "Max Quantity of Log Data ";
			// Only the first byte is shown as the quantity. The mnemonic claims 3 bytes, and the
			// next two are skipped.
			parameterString = Convert.ToByte(machineCode[paramAddress]).ToString();
			mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, quantityDataString + parameterString);
			mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[paramAddress]));
			paramAddress++;
			totalBytes++;
			mnemonic.MachineCodeBytes = 3;
			mnemonicList.AddMnemonic(mnemonic);
			totalBytes += 2; // total bytes in this operand is 3;
			paramAddress += 2;

			// Add K-Factor
			string kFactorString = "K-factor ";
			float kFactor = BitConverter.ToSingle(machineCode, paramAddress);
			// The float is shown as it is when its text already contains the current culture's
			// decimal separator. Whole numbers get "0.0" formatting so they still show a decimal,
			// for example 2 becomes "2.0".
			if (kFactor.ToString().Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
			{
				mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, kFactorString + kFactor.ToString());
			}
			else
			{
				mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, kFactorString + kFactor.ToString(@"0.0"));
			}
			mnemonic.SetMachineCode(0, Convert.ToByte(machineCode[paramAddress]));
			paramAddress++;
			mnemonic.SetMachineCode(1, Convert.ToByte(machineCode[paramAddress]));
			paramAddress++;
			mnemonic.SetMachineCode(2, Convert.ToByte(machineCode[paramAddress]));
			paramAddress++;
			mnemonic.SetMachineCode(3, Convert.ToByte(machineCode[paramAddress]));
			paramAddress++;
			mnemonic.MachineCodeBytes = 4;
			mnemonicList.AddMnemonic(mnemonic);
			totalBytes += 4; // total bytes in this operand is 4;

			parameterString = string.Empty;
			int mnemonicLength = 0;
			// Five operands are read in sequence, each advancing by the length GetMnemonicOperand
			// reports. Only the first two bytes of each are copied as machine code, while the byte
			// count uses the full reported length.
			for(int i = 0; i < 5; i++)
			{
				parameterString = plc.GetMnemonicOperand(machineCode, paramAddress, ref mnemonicLength, 255);
				mnemonic = new Mnemonic(new Point(paramAddress, 0), string.Empty, parameterString);
				for (int j = 0; j < 2; j++)
				{
					mnemonic.SetMachineCode(j, machineCode[paramAddress + j]);
				}
				mnemonic.MachineCodeBytes = (short)mnemonicLength;
				mnemonicList.AddMnemonic(mnemonic);

				paramAddress += mnemonicLength;
				totalBytes += mnemonicLength;
				mnemonicLength = 0;
			}
			// The last operand mnemonic is widened by 2 bytes so the trailing spare bytes belong
			// to it. This keeps the sum of mnemonic byte counts in step with totalBytes.
			mnemonicList.GetMnemonic(mnemonicList.GetMnemonicCount() - 1).MachineCodeBytes += 2; //Add extra 2 bytes for the missing spare

			totalBytes += 2; // add extra 2 bytes to account for left out spare bytes

			// Rounds totalBytes up to a multiple of 4. If every operand took 2 bytes, totalBytes
			// is 3 + 1 + 1 + 3 + 4 + 10 + 2 = 24 and needs no padding; one 4-byte operand makes it
			// 26, which is padded by 2 to 28.
			int numToAdd = totalBytes % 4;
			if (numToAdd != 0)
			{
				totalBytes += (4 - numToAdd);
				// Add extra bytes to skipped the FLWP filler if not multiple of 4
				codeIndex += (4 - numToAdd);
			}

			// programAddress moves past the 4 bytes not counted in totalBytes and past all
			// parameters, and codeIndex is then set to the same position.
			programAddress += 4; // skip over programaddress of flwp and the symbols and comments passed over already
			programAddress += totalBytes;
			codeIndex = programAddress; // skip over flwp and parameters;
		}

        /// <summary>
        /// Maps 0 to 6 onto "Sun" through "Sat". Any other value returns an empty string.
        /// </summary>
        public static string DateOfWeekString(int value)
        {
            string dayString = string.Empty;

            switch (value)
            {
                case 0: dayString = "Sun";
                    break;
                case 1: dayString = "Mon";
                    break;
                case 2: dayString = "Tue";
                    break;
                case 3: dayString = "Wed";
                    break;
                case 4: dayString = "Thu";
                    break;
                case 5: dayString = "Fri";
                    break;
                case 6: dayString = "Sat";
                    break;
            }

            return dayString;
        }

        /// <summary>
        /// Maps 1 to 5 onto ordinals and 6 onto "Last". A trailing space is always appended, so any
        /// other value returns a single space.
        /// </summary>
        public static string DateOfWeekNumber(int value)
        {
            string dayNumberString = string.Empty;

            switch (value)
            {
                case 1: dayNumberString = "1st";
                    break;
                case 2: dayNumberString = "2nd";
                    break;
                case 3: dayNumberString = "3rd";
                    break;
                case 4: dayNumberString = "4th";
                    break;
                case 5: dayNumberString = "5th";
                    break;
                case 6: dayNumberString = "Last";
                    break;
            }
            return dayNumberString + " ";
        }
    }
}

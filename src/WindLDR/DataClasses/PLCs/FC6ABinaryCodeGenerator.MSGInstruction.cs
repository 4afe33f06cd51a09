/*
 * Encodes the operands of several multi-mnemonic FC6A instructions (hour-meter type, STOH, MSG,
 * DISP and DGRD) into machine code. Each method starts at a command mnemonic and walks the
 * mnemonics that follow it, writing bytes into each mnemonic and setting its MachineCodeBytes. It
 * then passes the running length to SetJumpSize. MSG is the deepest path: the operand encoder
 * reads a header, then dispatches each parameter by its type name to a handler that advances a
 * shared startIndex by ref. Each handler must consume exactly its own mnemonics in order, because
 * the next handler reads from wherever the index was left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using WindLDR.Globals;
using Enums = WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.DataClasses.PLCs
{
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        /// <summary>
        /// Handles the command at commandIndex plus four operand mnemonics. Bit 0 of byte 7 is set
        /// unless the first operand is floating point. The length passed to SetJumpSize starts at 4
        /// and adds each operand's allocation size, plus the two trailing bytes. The return value 4
        /// matches the operand count given to SetJumpSize.
        /// </summary>
        public override int ProcessHourTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnSize = 4;
            string ld = mnemonicList.GetMnemonic(commandIndex + 1).Operand;

            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);

            // The operand type is taken from the mnemonic right after the command, so only the
            // first operand decides this flag.
            if (GlobalFunctions.GetOperandType(ld) != Enums.EnumOperandTypes.FloatingPoint)
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 0x01));

            // The operands sit at offsets 1 to 4 from the command, and all use helper.Timcnt with
            // a zero flag byte.
            for (int i = 0; i < 4; i++)
                returnSize += this.helper.ProcessAllocationNumber(
                    mnemonicList, commandIndex, i + 1, this.helper.Timcnt, 0);

            // The two trailing bytes go on the fourth operand mnemonic, and the matching +2 below
            // keeps the recorded length equal to the bytes emitted.
            mnemonicList.GetMnemonic(commandIndex + 4).MachineCodeBytes += 2;

            returnSize += 2;

            SetJumpSize(mnemonicList, commandIndex, 4, returnSize);

            return 4;
        }

        /// <summary>
        /// Encodes two operands after the command. The first uses flag 0x20. The second uses the
        /// register bits taken from byte 5 of the command. The length starts at 2, adds both
        /// allocation sizes and adds two trailing bytes. The method returns 2, which is the operand
        /// count given to SetJumpSize.
        /// </summary>
        public override int ProcessSTOHTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex)
        {
            int returnSize = 2;
            int nextInstructionWord = 2;

            // The mask keeps bits 4 to 6, so a byte 5 of 0x35 yields 0x30.
            byte registerMachineCodes = (byte)(mnemonicList.GetMnemonic(commandIndex).GetMachineCode(5) & 0x70);
            nextInstructionWord += this.helper.ProcessAllocationNumber(
                mnemonicList, commandIndex, 1, this.helper.Timcnt, 0x20);
            nextInstructionWord += this.helper.ProcessAllocationNumber(
                mnemonicList, commandIndex, 2, this.helper.Timcnt, registerMachineCodes);

            nextInstructionWord += 2;
            // The two bytes counted just above are attached to the second operand mnemonic, at
            // offset 2.
            mnemonicList.GetMnemonic(commandIndex + 2).MachineCodeBytes += 2;

            SetJumpSize(mnemonicList, commandIndex, returnSize, nextInstructionWord);

            return returnSize;
        }

        /// <summary>
        /// Encodes the MSG command operand and then its whole parameter block, which spans a
        /// variable number of mnemonics. The length starts at 4. It adds 4 for the operand, the
        /// size returned by the parameter walk, and 2 trailing bytes. The return value is the
        /// number of mnemonics consumed after the command.
        /// </summary>
        public override int ProcessMSGInstructionOperand(IMnemonicList mnemonicList, int commandIndex, string characterSetString)
        {
            int size = 0;
            int ithCommand = commandIndex;
            int nextInstructionWord = 4;
            // Encoding.GetEncoding throws ArgumentException when characterSetString names no known
            // encoding, and the resulting encoding is used for every text parameter.
            Encoding encoding = Encoding.GetEncoding(characterSetString);
            IMnemonic mnemonic = mnemonicList.GetMnemonic(commandIndex);
            string ld = mnemonic.Operand;
            byte[] bytes = new byte[] { 0, 0, 0, 0, 0, 0 };

            // The helper fills at most the 6-byte buffer, and distance is how many of those bytes
            // it filled. Only those bytes are copied, starting at machine code position 8.
            int distance = helper.GetOperandMacCode(ref bytes, Enums.EnumDataTypes.Word, 4,
                GlobalFunctions.GetOperandType(ld), ld);
            for (int icode = 0; icode < distance; icode++)
                mnemonic.SetMachineCode(icode + 8, bytes[icode]);

            // The mnemonic grows by the full buffer length of 6 even when distance is smaller.
            mnemonic.MachineCodeBytes = (short)(mnemonic.MachineCodeBytes + bytes.Length);
            // ithCommand moves from the command to the attention mnemonic, which is where the
            // parameter walk must begin.
            ithCommand++;
            size++;
            nextInstructionWord += 4;

            nextInstructionWord += this.ProcessMSGInstructionParameters(mnemonicList, ref ithCommand, encoding);

            // Counts the mnemonics from the one after the command through the last one consumed.
            // For example, commandIndex 10 with ithCommand ending at 30 gives 19.
            int instCount = ithCommand - commandIndex - 1;

            nextInstructionWord += 2;

            this.SetJumpSize(mnemonicList, commandIndex, instCount, nextInstructionWord);

            // The two trailing bytes counted above are attached to the last consumed mnemonic, so
            // they follow the final parameter.
            mnemonicList.GetMnemonic(ithCommand - 1).MachineCodeBytes += 2;

            return ithCommand - commandIndex - 1;
        }

        /// <summary>
        /// Reads an attention mnemonic, whose byte 0 is 1 when its operand contains "Yes" and 0
        /// otherwise. It then reads a count mnemonic and walks that many parameters. The returned
        /// size is 4 for the header, 8 per parameter, and whatever each handler returns. Date and
        /// time parameters contribute only their 8. On return, startIndex is left just past the
        /// last parameter's mnemonics.
        /// </summary>
        private int ProcessMSGInstructionParameters(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            int size = 0;
            IMnemonic atnMnemonic = mnemonicList.GetMnemonic(startIndex);
            string atn = atnMnemonic.Operand;
            int atnValue = 0;
            if (atn.Contains("Yes"))
                atnValue = 1;
            byte[] atnMachineCode = BitConverter.GetBytes(atnValue);
            atnMnemonic.SetMachineCode(0, atnMachineCode[0]);
            startIndex += 1;
            size++;
            IMnemonic countMnemonic = mnemonicList.GetMnemonic(startIndex);
            // Convert.ToInt32 throws FormatException for a non-numeric operand, and only the low
            // byte of the count is written to machine code.
            int count = Convert.ToInt32(countMnemonic.Operand);
            byte[] countMachineCode = BitConverter.GetBytes(count);
            countMnemonic.SetMachineCode(0, countMachineCode[0]);
            startIndex += 1;
            size++;
            size += 2;

            for (int ithParamter = 0; ithParamter < count; ithParamter++)
            {
                IMnemonic parameterType = mnemonicList.GetMnemonic(startIndex);
                size += 8;
                // Dispatch uses exact, case-sensitive operand text, so the type names must match
                // these strings character for character.
                switch (parameterType.Operand)
                {
                    case "Text":
                        size += this.ProcessPlainTextParameter(mnemonicList, ref startIndex, encoding);
                        break;
                    case "Text with Effect":
                        size += this.ProcessTextWithEffectParameter(mnemonicList, ref startIndex, encoding);
                        break;
                    case "Bar Graph":
                        size += this.ProcessBarGraphParameter(mnemonicList, ref startIndex);
                        break;
                    case "Word Device":
                        size += this.ProcessWordDeviceParameter(mnemonicList, ref startIndex);
                        break;
                    case "Bit Device":
                        size += this.ProcessBitDeviceParameter(mnemonicList, ref startIndex, encoding);
                        break;
                    case "Current Date":
                        this.ProcessDateTimeParameter(mnemonicList, ref startIndex, Enums.MSGInstructionParametersType.CurrentDate);
                        break;
                    case "Current Time":
                        this.ProcessDateTimeParameter(mnemonicList, ref startIndex, Enums.MSGInstructionParametersType.CurrentTime);
                        break;
                    case "Activated Date":
                        this.ProcessDateTimeParameter(mnemonicList, ref startIndex, Enums.MSGInstructionParametersType.ActivitedDate);
                        break;
                    case "Activated Time":
                        this.ProcessDateTimeParameter(mnemonicList, ref startIndex, Enums.MSGInstructionParametersType.ActivatedTime);
                        break;
                }
            }

            return size;
        }

        /// <summary>
        /// Writes a date or time parameter as two mnemonics. The type mnemonic gets the enum
        /// value's low byte and a size byte of 2, and the coordinates mnemonic gets the encoded
        /// rectangle. It returns 0, and its caller does not add this result.
        /// </summary>
        private int ProcessDateTimeParameter(IMnemonicList mnemonicList, ref int startIndex, Enums.MSGInstructionParametersType type)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes((int)type);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            byte[] sizeMachineCode = BitConverter.GetBytes(2);
            parameterTypeMnemonic.SetMachineCode(1, sizeMachineCode[0]);
            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            startIndex += 1;

            return 0;
        }

        /// <summary>
        /// Consumes ten mnemonics in fixed order: type, coordinates, value, blink option, data
        /// type, max, min, origin, upper and lower. The type code is 0 and the size byte is 10. The
        /// method always returns 32 whatever the value kind or data type.
        /// </summary>
        private int ProcessBarGraphParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes(0);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            byte[] sizeMachineCode = BitConverter.GetBytes(10);
            parameterTypeMnemonic.SetMachineCode(1, sizeMachineCode[0]);
            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            startIndex += 1;

            // Value operands containing "TP" or "CP" are allocated with 5 defined bytes, and every
            // other operand with 4.
            int definedDataBytes = mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 5 :
                                   mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 5 : 4;

            this.helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, definedDataBytes, 0);

            IMnemonic valueMnemonic = mnemonicList.GetMnemonic(startIndex);
            Enums.EnumOperandTypes type = GlobalFunctions.GetOperandTypeFromAllocationNumber(valueMnemonic.Operand);
            // A constant value occupies 6 bytes and a device operand 4, and this choice drives
            // where the option byte goes below.
            valueMnemonic.MachineCodeBytes = type == Enums.EnumOperandTypes.Constant ? (short)6 : (short)4;

            startIndex += 1;

            IMnemonic optionMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte option = 0;
            // Blink sets both low bits together (0x03), unlike the word and text handlers, which
            // use 0x01 for blink.
            if (optionMnemonic.Operand.Contains("Blink") && optionMnemonic.Operand.Contains("Yes"))
                option |= 0x03;
            startIndex += 1;
            // The value and option mnemonics total 9 bytes either way. A device gives 4 + 5, with
            // the option at byte 4. A constant gives 6 + 3, with the option at byte 2.
            if (type != Enums.EnumOperandTypes.Constant)
            {
                optionMnemonic.SetMachineCode(4, option);
                optionMnemonic.MachineCodeBytes = 5;
            }
            else
            {
                optionMnemonic.SetMachineCode(2, option);
                optionMnemonic.MachineCodeBytes = 3;
            }

            IMnemonic dataTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            string dataType = dataTypeMnemonic.Operand;
            Enums.EnumDataTypes enumDataType = Enums.EnumDataTypes.Word;
            Enums.ExpansionDataRegDataType decimalType = Enums.ExpansionDataRegDataType.Decimal;
            this.GetDataType(dataType, ref enumDataType, ref decimalType);
            // Only the data type byte is written here, and the decimal or hex byte from
            // GetDataType is not stored for bar graphs.
            dataTypeMnemonic.SetMachineCode(0, (byte)enumDataType);
            dataTypeMnemonic.MachineCodeBytes = 3;

            startIndex += 1;

            IMnemonic maxMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(maxMnemonic, " Max:", enumDataType);
            startIndex += 1;

            IMnemonic minMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(minMnemonic, " Min:", enumDataType);
            startIndex += 1;

            IMnemonic originMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(originMnemonic, " Origin:", enumDataType);
            startIndex += 1;

            IMnemonic upperMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(upperMnemonic, " Upper:", enumDataType);
            startIndex += 1;

            IMnemonic lowerMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.ProcessBarGraphValue(lowerMnemonic, " Lower:", enumDataType);
            startIndex += 1;

            return 32;
        }

        /// <summary>
        /// Strips the label, such as " Max:", from the operand and parses the rest as Int64. It
        /// writes the low two bytes in BitConverter's byte order, which is little-endian on common
        /// platforms. For example, " Max: 1000" gives E8 03, and -1 gives FF FF. Double data also
        /// writes bytes 2 and 3. A non-numeric remainder makes Convert.ToInt64 throw
        /// FormatException.
        /// </summary>
        private void ProcessBarGraphValue(IMnemonic mnemonic, string item, Enums.EnumDataTypes dataType)
        {
            byte[] maxByteArray = BitConverter.GetBytes(Convert.ToInt64(mnemonic.Operand.Replace(item, string.Empty).Trim()));
            mnemonic.SetMachineCode(0, maxByteArray[0]);
            mnemonic.SetMachineCode(1, maxByteArray[1]);
            if (dataType == Enums.EnumDataTypes.Double || dataType == Enums.EnumDataTypes.Double)
            {
                mnemonic.SetMachineCode(2, maxByteArray[2]);
                mnemonic.SetMachineCode(3, maxByteArray[3]);
            }
        }

        /// <summary>
        /// Uses type code 7 and reads a coordinates mnemonic, three option mnemonics and a direct
        /// or indirect mnemonic. In direct mode it also reads a text count and that many texts,
        /// each sized to the rectangle width. The header's word-count byte and the return value 5 +
        /// paramterSize both depend on the text bytes accumulated.
        /// </summary>
        private int ProcessTextWithEffectParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes(7);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            parameterTypeMnemonic.MachineCodeBytes = 4;

            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            // The width is the number of character columns, bottomX - topX + 1, and every direct
            // text is resized to it.
            int width = GetWidthFromCoodinate(coordinatesMnemonic);

            startIndex += 1;

            IMnemonic rbsiMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte rbsi = 0;
            if (rbsiMnemonic.Operand.Contains("Blink") && rbsiMnemonic.Operand.Contains("Yes"))
                rbsi |= 0x01;

            startIndex += 1;

            IMnemonic invertMnemonic = mnemonicList.GetMnemonic(startIndex);
            if (invertMnemonic.Operand.Contains("Invert") && invertMnemonic.Operand.Contains("Yes"))
                rbsi |= 0x02;

            startIndex += 1;

            IMnemonic scrollMnemonic = mnemonicList.GetMnemonic(startIndex);
            if (scrollMnemonic.Operand.Contains("Scroll") && scrollMnemonic.Operand.Contains("Yes"))
                rbsi |= 0x80;

            startIndex += 1;

            // All three flags (blink 0x01, invert 0x02, scroll 0x80) are packed into byte 4 of the
            // first option mnemonic. The invert and scroll mnemonics then emit no bytes of their
            // own.
            rbsiMnemonic.SetMachineCode(4, rbsi);
            rbsiMnemonic.MachineCodeBytes = 5;
            invertMnemonic.MachineCodeBytes = 0;
            scrollMnemonic.MachineCodeBytes = 0;

            IMnemonic isDirectMnemonic = mnemonicList.GetMnemonic(startIndex);
            startIndex += 1;
            // The size starts at 3 to cover the bytes of the direct or indirect mnemonic itself.
            int paramterSize = 3;
            // Only operands containing "Direct" take this branch. Any other operand is parsed as
            // "Indirect" followed by a number.
            if (isDirectMnemonic.Operand.Contains("Direct"))
            {
                int textCount = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
                startIndex += 1;
                for (int i = 0; i < textCount; i++)
                {
                    this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref paramterSize, encoding, i, textCount, width);
                }
            }
            else
            {
                // An operand such as "Indirect 3" yields 3, and its bytes become 1, 3, 0.
                int indirectTypeCount = Convert.ToInt32(isDirectMnemonic.Operand.Replace("Indirect", string.Empty).Trim());
                isDirectMnemonic.SetMachineCode(0, 1);
                isDirectMnemonic.SetMachineCode(1, (byte)indirectTypeCount);
                isDirectMnemonic.SetMachineCode(2, 0);
            }
            isDirectMnemonic.MachineCodeBytes = 3;

            // set text word header size
            byte[] textHeaderWordMachineCode = BitConverter.GetBytes((16 + paramterSize) / 4);
            parameterTypeMnemonic.SetMachineCode(1, textHeaderWordMachineCode[0]);

            return 5 + paramterSize;
        }

        /// <summary>
        /// Consumes eight mnemonics: type (code 1, size byte 5), coordinates, value, three option
        /// mnemonics and data type. It always returns 12. Unlike the bar graph, the data type
        /// mnemonic here carries both the type byte and the decimal or hex byte.
        /// </summary>
        private int ProcessWordDeviceParameter(IMnemonicList mnemonicList, ref int startIndex)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes(1);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            byte[] sizeMachineCode = BitConverter.GetBytes(5);
            parameterTypeMnemonic.SetMachineCode(1, sizeMachineCode[0]);
            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            startIndex += 1;

            int definedDataBytes = mnemonicList.GetMnemonic(startIndex).Operand.Contains("TP") ? 5 : mnemonicList.GetMnemonic(startIndex).Operand.Contains("CP") ? 5 : 4;

            this.helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, definedDataBytes, 0);

            IMnemonic valueMnemonic = mnemonicList.GetMnemonic(startIndex);
            Enums.EnumOperandTypes type = GlobalFunctions.GetOperandTypeFromAllocationNumber(valueMnemonic.Operand);
            valueMnemonic.MachineCodeBytes = type == Enums.EnumOperandTypes.Constant ? (short)6 : (short)4;

            startIndex += 1;

            IMnemonic optionMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte option = 0;
            // The flags are blink 0x01, invert 0x02 and editing enabled 0x04. They are all stored
            // on the first option mnemonic, and the other two option mnemonics emit zero bytes.
            if (optionMnemonic.Operand.Contains("Blink") && optionMnemonic.Operand.Contains("Yes"))
                option |= 0x01;

            startIndex += 1;

            IMnemonic optionMnemonic1 = mnemonicList.GetMnemonic(startIndex);
            if (optionMnemonic1.Operand.Contains("Invert") && optionMnemonic1.Operand.Contains("Yes"))
                option |= 0x02;

            startIndex += 1;

            IMnemonic optionMnemonic2 = mnemonicList.GetMnemonic(startIndex);
            if (optionMnemonic2.Operand.Contains("Editing Value") && optionMnemonic2.Operand.Contains("Enabled"))
                option |= 0x04;

            startIndex += 1;
            // The option byte moves with the value kind, so the value and option bytes total 9
            // either way, as in the bar graph handler.
            if (type != Enums.EnumOperandTypes.Constant)
            {
                optionMnemonic.SetMachineCode(4, option);
                optionMnemonic.MachineCodeBytes = 5;
            }
            else
            {
                optionMnemonic.SetMachineCode(2, option);
                optionMnemonic.MachineCodeBytes = 3;
            }
            optionMnemonic1.MachineCodeBytes = 0;
            optionMnemonic2.MachineCodeBytes = 0;

            IMnemonic dataTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            string dataType = dataTypeMnemonic.Operand;
            Enums.EnumDataTypes enumDataType = Enums.EnumDataTypes.Word;
            Enums.ExpansionDataRegDataType decimalType = Enums.ExpansionDataRegDataType.Decimal;
            this.GetDataType(dataType, ref enumDataType, ref decimalType);
            dataTypeMnemonic.SetMachineCode(0, (byte)enumDataType);
            dataTypeMnemonic.SetMachineCode(1, (byte)decimalType);
            dataTypeMnemonic.MachineCodeBytes = 3;
            startIndex += 1;

            return 12;
        }

        /// <summary>
        /// Uses type code 2 and reads, in this order: coordinates, a bit device operand, blink and
        /// invert flags, a bit device count, a numeric sizing mnemonic, that many text mnemonics,
        /// and then a text count followed by its texts. The header's word-count byte is (16 + both
        /// text sizes) / 4. The return value is 8 plus both text sizes.
        /// </summary>
        private int ProcessBitDeviceParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes(2);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            parameterTypeMnemonic.MachineCodeBytes = 4;

            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            int width = GetWidthFromCoodinate(coordinatesMnemonic);

            startIndex += 1;

            // The bit device operand is allocated with 4 defined bytes and flag 0xff.
            this.helper.ProcessAllocationNumber(mnemonicList, startIndex, 0, 4, 0xff);
            startIndex += 1;

            IMnemonic rbsiMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte rbsi = 0;
            if (rbsiMnemonic.Operand.Contains("Blink") && rbsiMnemonic.Operand.Contains("Yes"))
                rbsi |= 0x01;

            startIndex += 1;

            IMnemonic invertMnemonic = mnemonicList.GetMnemonic(startIndex);
            if (invertMnemonic.Operand.Contains("Invert") && invertMnemonic.Operand.Contains("Yes"))
                rbsi |= 0x02;

            startIndex += 1;

            // Blink (0x01) and invert (0x02) go into byte 2 of a 3-byte mnemonic, and the invert
            // mnemonic emits nothing.
            rbsiMnemonic.SetMachineCode(2, rbsi);
            rbsiMnemonic.MachineCodeBytes = 3;
            invertMnemonic.MachineCodeBytes = 0;

            int bitDeviceCount = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex += 1;

            IMnemonic isDirectMnemonic = mnemonicList.GetMnemonic(startIndex);
            startIndex += 1;
            int paramterSize = width;

            // The width is rounded up by the operand's distance to the next multiple of 4, or by 4
            // when the operand is already a multiple. For example, width 10 with an operand of 10
            // gives 12, and with 8 gives 14. Both cases store 3 in byte 2.
            if (Int32.Parse(isDirectMnemonic.Operand) % 4 != 0)
            {
                int remainder = 4 - (Int32.Parse(isDirectMnemonic.Operand) % 4);
                paramterSize += remainder;
            }
            else paramterSize += 4;

            isDirectMnemonic.SetMachineCode(2, (byte)(paramterSize / 4));
            isDirectMnemonic.MachineCodeBytes = 3;

            int paramterSize1 = 0;

            // Both text groups use the rectangle width, and each group pads only its own total to
            // a multiple of 4.
            for (int i = 0; i < bitDeviceCount; i++)
            {
                this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref paramterSize1, encoding, i, bitDeviceCount, width);
            }

            int textCount = Convert.ToInt32(mnemonicList.GetMnemonic(startIndex).Operand);
            startIndex += 1;
            int paramterSize2 = 0;
            for (int i = 0; i < textCount; i++)
            {
                this.SetMachineCodeOfTextParameter(mnemonicList, ref startIndex, ref paramterSize2, encoding, i, textCount, width);
            }

            byte[] textHeaderWordMachineCode = BitConverter.GetBytes((16 +
                paramterSize1 + paramterSize2) / 4);
            parameterTypeMnemonic.SetMachineCode(1, textHeaderWordMachineCode[0]);

            return 8 + paramterSize1 + paramterSize2;
        }

        /// <summary>
        /// Maps a display format string to a data type and a decimal or hex flag. DEC(D) and DEC(L)
        /// both map to Double. Any unlisted string gives Word in decimal. decimalType is reset
        /// first, so only the two HEX cases leave it hexadecimal.
        /// </summary>
        private void GetDataType(string dataType, ref Enums.EnumDataTypes enumDataType, ref Enums.ExpansionDataRegDataType decimalType)
        {
            decimalType = Enums.ExpansionDataRegDataType.Decimal;
            if (dataType == "DEC(I)")
            {
                enumDataType = Enums.EnumDataTypes.Integer;
            }
            else if (dataType == "DEC(D)")
            {
                enumDataType = Enums.EnumDataTypes.Double;
            }
            else if (dataType == "DEC(L)")
            {
                enumDataType = Enums.EnumDataTypes.Double;
            }
            else if (dataType == "DEC(F)")
            {
                enumDataType = Enums.EnumDataTypes.Float;
            }
            else if (dataType == "HEX(W)")
            {
                enumDataType = Enums.EnumDataTypes.Word;
                decimalType = Enums.ExpansionDataRegDataType.Hexadecimal;
            }
            else if (dataType == "HEX(D)")
            {
                enumDataType = Enums.EnumDataTypes.Double;
                decimalType = Enums.ExpansionDataRegDataType.Hexadecimal;
            }
            else enumDataType = Enums.EnumDataTypes.Word;
        }

        /// <summary>
        /// Expects "(x1, y1) (x2, y2)", with exactly one whitespace after each comma and between
        /// the pairs. For example, "(2, 0) (11, 1)" gives 10. When nothing matches, the groups are
        /// empty and Convert.ToInt32 throws FormatException.
        /// </summary>
        private int GetWidthFromCoodinate(IMnemonic coordinatesMnemonic)
        {
            Match match = Regex.Match(coordinatesMnemonic.Operand,
                @"\((?<topX>\d+),\s(?<topY>\d+)\)\s\((?<bottomX>\d+),\s(?<bottomY>\d+)\)");
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            return bottomX - topX + 1;
        }

        /// <summary>
        /// Scales character cells to pixel bounds: x by 8 and y by 16. The bottom-right edge adds 7
        /// and 15, so the last pixel of the last cell is included. For example, "(2, 0) (11, 1)"
        /// writes 16, 0, 95 and 31. Only the low byte of each result is stored, in bytes 0 to 3.
        /// </summary>
        private void SetCoodinateMnemonic(ref IMnemonic coordinatesMnemonic)
        {
            Match match = Regex.Match(coordinatesMnemonic.Operand,
                @"\((?<topX>\d+),\s(?<topY>\d+)\)\s\((?<bottomX>\d+),\s(?<bottomY>\d+)\)");
            int topX = Convert.ToInt32(match.Groups["topX"].Value);
            int topY = Convert.ToInt32(match.Groups["topY"].Value);
            int bottomX = Convert.ToInt32(match.Groups["bottomX"].Value);
            int bottomY = Convert.ToInt32(match.Groups["bottomY"].Value);

            byte[] topXByteArray = BitConverter.GetBytes(8 * topX);
            coordinatesMnemonic.SetMachineCode(0, topXByteArray[0]);
            byte[] topYByteArray = BitConverter.GetBytes(16 * topY);
            coordinatesMnemonic.SetMachineCode(1, topYByteArray[0]);
            byte[] bottomXByteArray = BitConverter.GetBytes(8 * bottomX + 7);
            coordinatesMnemonic.SetMachineCode(2, bottomXByteArray[0]);
            byte[] bottomYByteArray = BitConverter.GetBytes(16 * bottomY + 15);
            coordinatesMnemonic.SetMachineCode(3, bottomYByteArray[0]);
        }

        /// <summary>
        /// Handles one text mnemonic and advances startIndex by one. A special-character mnemonic
        /// copies its stored bytes. In 4-byte mode it reports exactly 4 whatever their length, and
        /// otherwise it reports their true length. Other text is handled by SetTextParameter.
        /// </summary>
        private int ProcessTextParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding, bool isUnitOf4Byte)
        {
            IMnemonic textMnemonic = mnemonicList.GetMnemonic(startIndex);
            int byteCount;
            if (textMnemonic.IsSpecialCharacter)
            {
                for (int i = 0; i < textMnemonic.SpecialCharacterBytes.Length; i++)
                {
                    textMnemonic.SetMachineCode(i, textMnemonic.SpecialCharacterBytes[i]);
                }
                if (isUnitOf4Byte)
                {
                    textMnemonic.MachineCodeBytes = 4;
                    byteCount = 4;
                }
                else
                {
                    textMnemonic.MachineCodeBytes = (short)(textMnemonic.SpecialCharacterBytes.Length);
                    byteCount = textMnemonic.SpecialCharacterBytes.Length;
                }
            }
            else
            {
                string text = textMnemonic.Operand;
                byteCount = this.SetTextParameter(ref textMnemonic, text, encoding, isUnitOf4Byte);
            }
            startIndex += 1;
            return byteCount;
        }

        /// <summary>
        /// Writes one fixed-width text entry of a group of maxIndex entries. Both the quoted text
        /// and the special bytes are resized to width, so length always equals width. One
        /// terminator byte is added when width is a multiple of 4. Only the last entry carries
        /// padding, which brings the group total to a multiple of 4.
        /// </summary>
        private void SetMachineCodeOfTextParameter(IMnemonicList mnemonicList, ref int startIndex, ref int textMnemonicSize, Encoding encoding, int curIndex, int maxIndex, int width)
        {
            IMnemonic textMnemonic = mnemonicList.GetMnemonic(startIndex);
            string text = textMnemonic.Operand;

            // Everything up to and including the first quote is dropped, and then everything from
            // the last quote onward.
            text = text.Remove(0, text.IndexOf('\"') + 1);
            text = text.Remove(text.LastIndexOf('\"'));

            byte[] textByteArray = encoding.GetBytes(text);
            byte[] specialCharacterByteArray = textMnemonic.SpecialCharacterBytes;

            // Array.Resize truncates longer text and zero-fills shorter text, so every entry
            // occupies exactly width bytes.
            Array.Resize(ref textByteArray, width);
            Array.Resize(ref specialCharacterByteArray, width);

            for (int i = 0; i < textByteArray.Length; i++)
            {
                textMnemonic.SetMachineCode(i, textByteArray[i]);
            }

            // Non-zero special bytes overwrite the encoded text at the same positions, and zero
            // bytes leave the text unchanged.
            for (int j = 0; j < specialCharacterByteArray.Length; j++)
            {
                if (specialCharacterByteArray[j] != 0)
                {
                    textMnemonic.SetMachineCode(j, specialCharacterByteArray[j]);
                }
            }

            int length = textByteArray.Length > specialCharacterByteArray.Length ? textByteArray.Length : specialCharacterByteArray.Length;
            if (length % 4 == 0) ++length; // +1 for Null terminated string

            textMnemonic.MachineCodeBytes = (short)length;
            textMnemonicSize += length;

            // For example, width 8 gives length 9, and with maxIndex 3 that makes 27. The last
            // entry then gets 1 padding byte, for a group total of 28.
            int tempRemainder = length * maxIndex;
            if (tempRemainder % 4 != 0)
            {
                if (curIndex == maxIndex - 1)
                {
                    int reminder = 4 - (tempRemainder % 4);
                    textMnemonicSize += reminder;
                    textMnemonic.MachineCodeBytes += (short)reminder;
                }
            }

            startIndex += 1;
        }

        /// <summary>
        /// Uses type code 8 and reads a coordinates mnemonic and one text mnemonic padded to 4-byte
        /// units. The size byte counts words including 8 header bytes. For example, "ABC" takes 4
        /// bytes, giving (4 + 8) / 4 = 3. Only the text size is returned.
        /// </summary>
        private int ProcessPlainTextParameter(IMnemonicList mnemonicList, ref int startIndex, Encoding encoding)
        {
            IMnemonic parameterTypeMnemonic = mnemonicList.GetMnemonic(startIndex);
            byte[] typeMachineCode = BitConverter.GetBytes(8);
            parameterTypeMnemonic.SetMachineCode(0, typeMachineCode[0]);
            startIndex += 1;

            IMnemonic coordinatesMnemonic = mnemonicList.GetMnemonic(startIndex);
            this.SetCoodinateMnemonic(ref coordinatesMnemonic);
            startIndex += 1;

            int parameterSize = this.ProcessTextParameter(mnemonicList, ref startIndex, encoding, true);
            byte[] sizeMachineCode = BitConverter.GetBytes((parameterSize + 8) / 4);
            parameterTypeMnemonic.SetMachineCode(1, sizeMachineCode[0]);

            return parameterSize;
        }

        /// <summary>
        /// Removes the first quote character, which keeps any text before it, and drops everything
        /// from the last quote onward. It then encodes the text and appends a zero terminator
        /// unless the bytes already end in zero. Empty text becomes a single zero. In 4-byte mode
        /// the size rounds up, so "HELLO" gives 6 and then 8. The padding bytes are counted in
        /// MachineCodeBytes but not written here.
        /// </summary>
        private int SetTextParameter(ref IMnemonic textMnemonic, string text, Encoding encoding, bool isUnitOf4Byte)
        {
            text = text.Remove(text.IndexOf('\"'), 1);
            text = text.Remove(text.LastIndexOf('\"'));

            byte[] textByteArray = encoding.GetBytes(text);
            if (textByteArray.Length == 0 || textByteArray[textByteArray.Length - 1] != 0)
                Array.Resize(ref textByteArray, textByteArray.Length + 1);
            int size = textByteArray.Length;
            for (int i = 0; i < textByteArray.Length; i++)
            {
                textMnemonic.SetMachineCode(i, textByteArray[i]);
            }

            if (size % 4 != 0)
            {
                if (isUnitOf4Byte)
                {
                    int remainder = 4 - (size % 4);
                    size += remainder;
                }
            }

            textMnemonic.MachineCodeBytes = (short)size;
            return size;
        }

        /// <summary>
        /// Encodes the register index, a digit count and format taken from the operand, two
        /// allocated operands, and an attribute mnemonic at offset 3. The attribute emits only two
        /// trailing bytes. The method returns 3, which is the operand count given to SetJumpSize.
        /// </summary>
        public override int ProcessDISPTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand, ISymbolTable symbolTable)
        {
            int returnSize = 4;
            int nextInstructionWord = 3;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);

            byte registerBinCode = mnemonic.GetMachineCode(5);

            string registerString = mnemonic.GetRegisterData(0);
            // Because & binds tighter than |, the register index is shifted into the high nibble
            // and masked before being merged. For example, "2" merged with 0x05 gives 0x25.
            if (registerString.Length != 0)
                mnemonic.SetMachineCode(5, (byte)(registerBinCode |
                        (Convert.ToInt16(registerString) << 4) & 0xf0));

            string ld = mnemonic.Operand;
            // The operand's first three characters are a format prefix, and the rest is parsed as
            // a byte. For example, "BIN4" stores 4 and then sets 0x08. Convert.ToByte throws when
            // the rest is not a number from 0 to 255.
            mnemonic.SetMachineCode(7, Convert.ToByte(ld.Substring(3, ld.Length - 3)));

            if (ld.Substring(0, 3).Equals("BIN"))
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 0x08));

            returnSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);
            returnSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, helper.Timcnt, 0);
            // The attribute mnemonic gets no bytes of its own. Only its text is read, and the two
            // trailing bytes are added after.
            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes = 0;

            string attributeString = mnemonicList.GetMnemonic(ithCommand + 3).GetMnemonicString(symbolTable).Trim();
            // The attribute text needs at least five characters. An 'H' at index 0 sets 0x20, and
            // an 'H' at index 4 sets 0x10.
            if (attributeString[0] == 'H')
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 0x20));
            if (attributeString[4] == 'H')
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 0x10));

            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;

            returnSize += 2;

            SetJumpSize(mnemonicList, ithCommand, nextInstructionWord, returnSize);

            return nextInstructionWord;
        }

        /// <summary>
        /// Follows the same layout as the DISP handler with three allocated operands. Here the
        /// register index comes from the DGRD instruction's index number rather than from the
        /// mnemonic's register data. "BIN" is matched anywhere in the operand, and the two trailing
        /// bytes go on the third operand at offset 3.
        /// </summary>
        public override int ProcessDGRDTypeInstructionOperand(IMnemonicList mnemonicList, int ithCommand)
        {
            int returnSize = 4;
            int nextInstructionWord = 3;
            IMnemonic mnemonic = mnemonicList.GetMnemonic(ithCommand);

            byte registerBinCode = mnemonic.GetMachineCode(5);

            string registerString = string.Empty;
            registerString = GlobalFunctions.GetNumberOfInstructionIndex((int)
                                                    WindLDR.Globals.Enums.EnumInstructionJumpCode.DGRD);

            mnemonic.SetMachineCode(5, (byte)(registerBinCode |
                    (Convert.ToInt16(registerString) << 4) & 0xf0));

            string ld = mnemonic.Operand;
            mnemonic.SetMachineCode(7, Convert.ToByte(ld.Substring(3, ld.Length - 3)));

            if (ld.Contains("BIN"))
                mnemonic.SetMachineCode(7, (byte)(mnemonic.GetMachineCode(7) | 0x08));

            returnSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 1, helper.Timcnt, 0);
            returnSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 2, helper.Timcnt, 0);
            returnSize += helper.ProcessAllocationNumber(mnemonicList, ithCommand, 3, helper.Timcnt, 0);

            mnemonicList.GetMnemonic(ithCommand + 3).MachineCodeBytes += 2;

            returnSize += 2;

            SetJumpSize(mnemonicList, ithCommand, nextInstructionWord, returnSize);

            return nextInstructionWord;
        }
    }
}

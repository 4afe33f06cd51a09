/*
 * Rebuilds rung elements from the listing lines of several multi-line instructions (MOVC, SCALE,
 * MSG, analog and pulse flow totalizers, jog control, user macros, RAMPL), and decides whether the
 * code after a position ends in an output. Each Process method starts at the instruction's command
 * line and reads its following lines in a set order. It strips each line's text label, stores
 * settings with SetCommunicationData and devices with SetOperand, then moves the caller's position
 * forward through address or incrementaddressBy. The Is...Equivalent helpers sort mnemonics into
 * load, AND and output kinds after RemoveDataTypeFromMnemonic. IsFollowingOutEquivalent combines
 * them in a forward scan that can call itself for timer-like elements.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using WindLDR.CommonClasses;
using WindLDR.CommonExceptions;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses;
using WindLDR.DataClasses.Instructions;
using WindLDR.DataClasses.Instructions.AdvancedInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Structures;
using WindLDR.MessageHandler;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// This class gets the binary code from the Plc and converts the data into a
    /// current ladder program logic and returns a set of rungs which makes the
    /// current ladder program.  This class need IMnemonicList and ILadder objects
    /// to work; these are the two constructor arguments and are the source and target 
    /// respectively.  The Compile method should be called using the two argument member
    /// function as this is the current compile function.
    /// </summary>
    public partial class LadderCompiler : ILadderCompiler
    {
        #region MOVC
        #region MOVC

        /// <summary>
        /// This function processes the Movc through an iterative process
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        /// <param name="ladder"></param>
        private void ProcessMovc(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                 IRungElement rungElement, ILadder ladder)
        {
            // The line after the command line holds the character encoding name. The
            // case-sensitive switch below turns it into a numeric code: for example "shift-jis"
            // gives 3, while an unknown or differently cased name falls to 0, the same as "ASCII".
            string operand = mnemonicList.GetMnemonic(address + 1).Operand;
            int code = 0;
            switch (operand)
            {
                case "ASCII":
                    code = 0;
                    break;
                case "utf-8":
                    code = 1;
                    break;
                case "iso-2022-jp":
                    code = 2;
                    break;
                case "shift-jis":
                    code = 3;
                    break;
                case "gb2312":
                    code = 4;
                    break;
                case "iso-8859-1":
                    code = 5;
                    break;
                default:
                    code = 0;
                    break;
            }
            // The code is wrapped in a new mnemonic that keeps the command line's location and
            // command, so operand 0 is built as a constant from the code text rather than from the
            // encoding name.
            IMnemonic tempMnemonic = new Mnemonic(mnemonicList.GetMnemonic(address).Location, mnemonicList.GetMnemonic(address).MnemonicCommand, code.ToString());
            OperandStruct tempOperand = GetNewOperand(tempMnemonic,
                                                      EnumOperandFieldType.EnumOperandFieldConstant);
            rungElement.SetOperand(0, tempOperand);
            // Skips the command line and the encoding line; the next operand line is the one
            // stored into slot 3.
            address += 2;

            // Lines are not stored into slots in listing order: this line goes to slot 3, the next
            // one to slot 2 and the last one to slot 1.
            operand = mnemonicList.GetMnemonic(address).Operand;
            IMnemonic tempMnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(address).Location, mnemonicList.GetMnemonic(address).MnemonicCommand, operand);
            tempOperand = GetNewOperand(tempMnemonic2, EnumOperandFieldType.EnumOperandFieldConstant);
            rungElement.SetOperand(3, tempOperand);
            address += 1;

            operand = mnemonicList.GetMnemonic(address).Operand;
            IMnemonic tempMnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(address).Location, mnemonicList.GetMnemonic(address).MnemonicCommand, operand);
            tempOperand = GetNewOperand(tempMnemonic3);
            // Slot 2 is forced to an output relay with RepeatFlag set, whatever type GetNewOperand
            // inferred from the text.
            tempOperand.EnumOperandFieldType = EnumOperandFieldType.EnumOperandFieldOutputRelay;
            tempOperand.RepeatFlag = true;
            rungElement.SetOperand(2, tempOperand);
            // After the final step address rests on the last line read, four lines past the
            // command line, not past it.
            address += 1;

            operand = mnemonicList.GetMnemonic(address).Operand;
            IMnemonic tempMnemonic4 = new Mnemonic(mnemonicList.GetMnemonic(address).Location, mnemonicList.GetMnemonic(address).MnemonicCommand, operand);
            tempOperand = GetNewOperand(tempMnemonic4, EnumOperandFieldType.EnumOperandFieldConstant);
            rungElement.SetOperand(1, tempOperand);
        }
        #endregion
        #endregion

        #region Scale
        #region ProcessScale

        /// <summary>
        /// This function processes the Scale through an iterative process
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        /// <param name="ladder"></param>
        private void ProcessScale(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                 IRungElement rungElement, ILadder ladder)
        {
            // Lines are read through tempAddress, and the shared address is moved only once at the
            // end.
            int tempAddress = address;
            int intCount = 0;

            // Byte 5 of the command line's machine code chooses setting 0: a value of exactly 1
            // stores "0", and any other value, for example 0 or 3, stores "1".
            if (mnemonicList.GetMnemonic(tempAddress).GetMachineCode(5) == 1)
            {
                rungElement.SetCommunicationData(0, "0");
            }
            else
            {
                rungElement.SetCommunicationData(0, "1");
            }

            // This read moves nothing forward by itself; the line under the command line is passed
            // over before the labelled settings begin.
            string strTemp = mnemonicList.GetMnemonic(tempAddress).Operand;
            tempAddress++;
            intCount++;

            // Each setting line is kept only when its label is present. The label is removed and
            // the rest trimmed, so "Input Maximum Value 4000" stores "4000" into setting 1. A line
            // without the label leaves that setting untouched, but the position still moves on.
            string strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;
            if (strOperand.Contains("Input Maximum Value"))
            {
                strOperand = strOperand.Replace("Input Maximum Value", "").Trim();
                rungElement.SetCommunicationData(1, strOperand);
            }
            tempAddress++;
            intCount++;

            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;
            if (strOperand.Contains("Input Minimum Value"))
            {
                strOperand = strOperand.Replace("Input Minimum Value", "").Trim();
                rungElement.SetCommunicationData(2, strOperand);
            }
            tempAddress++;
            intCount++;

            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;
            if (strOperand.Contains("Output Maximum Value"))
            {
                // The values are trimmed as the input limits are (the listing puts a space after the label).
                strOperand = strOperand.Replace("Output Maximum Value", "").Trim();
                rungElement.SetCommunicationData(3, strOperand);
            }
            tempAddress++;
            intCount++;

            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;
            if (strOperand.Contains("Output Minimum Value"))
            {
                strOperand = strOperand.Replace("Output Minimum Value", "").Trim();
                rungElement.SetCommunicationData(4, strOperand);
            }
            tempAddress++;
            intCount++;

            // The deadband line ends the labelled block, which fills settings 1 to 5 from the five
            // lines after the command line.
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;
            if (strOperand.Contains("Deadband"))
            {
                strOperand = strOperand.Replace("Deadband", "").Trim();
                rungElement.SetCommunicationData(5, strOperand);
            }
            tempAddress++;
            intCount++;

            // Device operands 1 to 5 come from the next five lines, each trimmed and rebuilt as a
            // mnemonic with that line's own location and command, so GetNewOperand sees the text
            // without padding.
            strTemp = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            IMnemonic tempMnemonic = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strTemp);
            rungElement.SetOperand(1, GetNewOperand(tempMnemonic));
            tempAddress++;
            intCount++;

            strTemp = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            IMnemonic tempMnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strTemp);
            rungElement.SetOperand(2, GetNewOperand(tempMnemonic2));
            tempAddress++;
            intCount++;

            strTemp = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            IMnemonic tempMnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strTemp);
            rungElement.SetOperand(3, GetNewOperand(tempMnemonic3));
            tempAddress++;
            intCount++;

            strTemp = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            IMnemonic tempMnemonic4 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strTemp);
            rungElement.SetOperand(4, GetNewOperand(tempMnemonic4));
            tempAddress++;

            strTemp = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            IMnemonic tempMnemonic5 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strTemp);
            rungElement.SetOperand(5, GetNewOperand(tempMnemonic5));

            // Ten is the offset of the last line read: the command line, five setting lines and
            // five operand lines run from address to address + 10.
            address += 10;
        }
        #endregion
        #endregion
        #region Get  Enum DataType

        /// <summary>
        /// This function gets the Enum DataType from the given string
        /// </summary>
        /// <param name="dataType"></param>
        /// <returns></returns>
        private EnumDataTypes GetEnumDataType(string dataType)
        {
            // Exact, case-sensitive match on the listing's type labels. "DEC(D)" and "HEX(D)" both
            // map to Double, and any other text, including an empty string, maps to Word.
            switch (dataType)
            {
                case "DEC(D)":
                    return EnumDataTypes.Double;
                case "DEC(F)":
                    return EnumDataTypes.Float;
                case "DEC(I)":
                    return EnumDataTypes.Integer;
                case "DEC(L)":
                    return EnumDataTypes.Long;
                case "DEC(W)":
                    return EnumDataTypes.Word;
                case "HEX(D)":
                    return EnumDataTypes.Double;
                default:
                    return EnumDataTypes.Word;
            }
        }
        #endregion
        #region ProcessMSG

        /// <summary>
        /// Restores an MSG instruction from its lines: S1 on the command line, then "ACK Yes" or
        /// "ACK -", the number of parameters, and one block per parameter that starts with its type
        /// line ("Text", "Current Time", "Bar Graph" ...) followed by its coordinates. The date and
        /// time parameters (type and place only) are restored; the blocks of the other types are
        /// passed over, as their texts and devices are not read back here.
        /// </summary>
        private void ProcessMSG(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                IRungElement rungElement, ILadder ladder)
        {
            // S1 is taken directly from the command line's operand.
            rungElement.SetOperand(MSGInstruction.OperandNumber.S1, GetNewOperand(mnemonicList.GetMnemonic(address)));
            MSGParameters configuration = new MSGParameters();
            // The acknowledge line reads "ACK Yes" or "ACK -"; only a trimmed operand ending in
            // "Yes" sets Acknowledgement.
            configuration.Acknowledgement = mnemonicList.GetMnemonic(address + 1).Operand.Trim().EndsWith("Yes");
            int count;
            // If the count line does not parse, TryParse leaves count at 0 and the loop below
            // reads no parameter blocks.
            int.TryParse(mnemonicList.GetMnemonic(address + 2).Operand.Trim(), out count);

            // The first parameter block's type line sits three lines under the command line, after
            // the acknowledge and count lines.
            int index = address + 3;
            // The loop stops at the stated count or at the end of the list, whichever comes first,
            // so a count larger than the lines present cannot read past the list.
            for (int parameter = 0; parameter < count && index < mnemonicList.GetMnemonicCount(); parameter++)
            {
                MSGInstructionParametersType type;
                // An unrecognised type line ends the scan early; index then stays on that line,
                // and it becomes the first line not consumed.
                if (!TryGetMSGParameterType(mnemonicList.GetMnemonic(index).Operand, out type))
                {
                    break;
                }
                MSGParameter msgParameter = new MSGParameter();
                msgParameter.ParaType = new ParameterType(type);
                // Reads the coordinates from the line after the type line and moves index onto
                // that coordinates line.
                ProcessBasicParamForMSG(mnemonicList, ref index, ref msgParameter);
                // Every block is parsed for coordinates, but only the four date and time kinds are
                // added to the configuration, so the text, graph and device blocks are dropped.
                if (type == MSGInstructionParametersType.CurrentTime || type == MSGInstructionParametersType.CurrentDate
                    || type == MSGInstructionParametersType.ActivatedTime || type == MSGInstructionParametersType.ActivitedDate)
                {
                    configuration.ParameterList.Add(msgParameter);
                }
                // On to the next parameter's type line, or past the instruction's last line.
                index++;
                // Only used as the required out target of the type test inside the while
                // condition.
                MSGInstructionParametersType nextType;
                // Extra lines of the current block are skipped while their command is blank and
                // their operand is not a type name. A line with a command belongs to the next
                // instruction, and a type name starts the next block, so either one stops the
                // skip.
                while (index < mnemonicList.GetMnemonicCount()
                       && mnemonicList.GetMnemonic(index).MnemonicCommand.Trim().Length == 0
                       && !TryGetMSGParameterType(mnemonicList.GetMnemonic(index).Operand, out nextType))
                {
                    index++;
                }
            }
            // The configuration is set once, after all blocks, so a scan that stops early still
            // stores the acknowledge flag and the parameters already gathered.
            rungElement.RungElementConfiguration = configuration;
            // index is the first line not consumed, so the increment is the offset of the last
            // consumed line. Example: one "Current Time" block at address + 3, coordinates at + 4,
            // and a new command at + 5 give index = address + 5 and an increment of 4.
            incrementaddressBy = index - address - 1;
        }

        /// <summary> The MSG parameter type named by a block's first line. </summary>
        private static bool TryGetMSGParameterType(string line, out MSGInstructionParametersType type)
        {
            // The trimmed line must equal the exact label; case and any extra words make it
            // unrecognised.
            switch (line.Trim())
            {
                case "Text": type = MSGInstructionParametersType.PlainText; return true;
                case "Text with Effect": type = MSGInstructionParametersType.FormattedText; return true;
                case "Bar Graph": type = MSGInstructionParametersType.BarGraph; return true;
                case "Bit Device": type = MSGInstructionParametersType.BitDevice; return true;
                case "Word Device": type = MSGInstructionParametersType.WordDevice; return true;
                case "Current Time": type = MSGInstructionParametersType.CurrentTime; return true;
                case "Current Date": type = MSGInstructionParametersType.CurrentDate; return true;
                case "Activated Time": type = MSGInstructionParametersType.ActivatedTime; return true;
                case "Activated Date": type = MSGInstructionParametersType.ActivitedDate; return true;
            }
            // On failure the out value is still set, as C# requires; PlainText here carries no
            // meaning and callers must check the return value.
            type = MSGInstructionParametersType.PlainText;
            return false;
        }
        #endregion

        #region ProcessBasicParamForMSG

        /// <summary>
        /// This function processes the Basic Paragraph Parameter for MSG
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="msgParameter"></param>
        /// <param name="address"></param>
        private void ProcessBasicParamForMSG(IMnemonicList mnemonicList, ref int address,
                                             ref MSGParameter msgParameter)
        {
            // Input format "(0,1) (125,18)"
            Match match =
                Regex.Match(mnemonicList.GetMnemonic(address + 1).Operand, @"\((?<topX>\d+),\s*(?<topY>\d+)\)\s\((?<bottomX>\d+),\s*(?<bottomY>\d+)\)");
            // If the operand does not match the pattern, every group value is an empty string and
            // Convert.ToInt32 throws a FormatException. The pattern allows optional whitespace
            // after each comma and requires exactly one whitespace character between the two pairs.
            msgParameter.ParaType.TopLeftX = Convert.ToInt32(match.Groups["topX"].Value);
            // Example: "(0,1) (125,18)" gives top-left (0, 1) and bottom-right (125, 18).
            msgParameter.ParaType.TopLeftY = Convert.ToInt32(match.Groups["topY"].Value);
            msgParameter.ParaType.BottomRightX = Convert.ToInt32(match.Groups["bottomX"].Value);
            msgParameter.ParaType.BottomRightY = Convert.ToInt32(match.Groups["bottomY"].Value);

            // Moves the caller's position onto the coordinates line, which ProcessMSG counts as
            // consumed.
            address += 1;
        }
        #endregion

        #region ProcessAnalogFlowTotalizer
        /// <summary>
        /// This function iterates through the machine code processing the binary code of a given address to produce a rung element
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        /// <param name="ladder"></param>
        private void ProcessAnalogFlowTotalizer(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                           IRungElement rungElement, ILadder ladder)
        {

            int tempAddress = address;

            // The command line's machine code length is set to 8 bytes before any other line is
            // read.
            mnemonicList.GetMnemonic(tempAddress).MachineCodeBytes = 8;
            tempAddress++;
            string strOperand = mnemonicList.GetMnemonic(tempAddress).Operand;

            // Setting 0 is always cleared for the analog totalizer.
            rungElement.SetCommunicationData(0, string.Empty);

            // The flow rate unit becomes setting 1: Second 0, Minute 1, Hour 2, Day 3. Any other
            // unit text, or a line without the label, leaves setting 1 unset.
            if (strOperand.Contains("Flow Rate Unit"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Flow Rate Unit", "").Trim();
                string strSecond = "Second";
                string strMinute = "Minute";
                string strHour = "Hour";
                string strDay = "Day";

                if (strSecond == strOperand)
                {
                    rungElement.SetCommunicationData(1, "0");
                }
                else if (strMinute == strOperand)
                {
                    rungElement.SetCommunicationData(1, "1");
                }
                else if (strHour == strOperand)
                {
                    rungElement.SetCommunicationData(1, "2");
                }
                else if (strDay == strOperand)
                {
                    rungElement.SetCommunicationData(1, "3");
                }
            }
            // The listing holds the log quantity at address + 2 and the sampling period at address
            // + 3. This jumps ahead to the period, then steps back one, so the settings are filled
            // as period = 2 and log quantity = 3.
            tempAddress += 2;

            if (mnemonicList.GetMnemonic(tempAddress).Operand.Contains("Sampling Period"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Sampling Period", "").Trim();
                rungElement.SetCommunicationData(2, strOperand);
            }
            tempAddress -= 1;

            if (mnemonicList.GetMnemonic(tempAddress).Operand.Contains("Max Quantity of Log Data"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Max Quantity of Log Data", "").Trim();
                rungElement.SetCommunicationData(3, strOperand);
            }


            // From address + 2 this lands on address + 4, the first of five device lines stored
            // into operands 1 to 5.
            tempAddress += 2;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(1, GetNewOperand(tempMnemonic));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(2, GetNewOperand(tempMnemonic2));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(3, GetNewOperand(tempMnemonic3));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic4 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(4, GetNewOperand(tempMnemonic4));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic5 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(5, GetNewOperand(tempMnemonic5));

            // Eight is the offset of the last device line, address + 8.
            address += 8;
        }
        #endregion
        #region ProcessPulseFlowTotalizer

        /// <summary>
        /// This function iterates through the machine code processing the binary code of a given address to produce a rung element
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        /// <param name="ladder"></param>
        private void ProcessPulseFlowTotalizer(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                           IRungElement rungElement, ILadder ladder)
        {
            int tempAddress = address;

            // The pulse totalizer's command line is also marked as 8 bytes long.
            mnemonicList.GetMnemonic(tempAddress).MachineCodeBytes = 8;
            tempAddress++;

            // The label is removed without first checking that it is there, so a line without
            // "Counter Type" is compared whole.
            string strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Counter Type", "").Trim();

            // The counter type is compared with the localized text from the resource manager, not
            // a fixed English word: a match stores "1", and anything else stores "0".
            if (strOperand == XMLResourceManager.Default.GetMLString("FLWP_FLOW_COUNTER_TYPE_DIFFERENTIAL_0").ToString())
            {
                rungElement.SetCommunicationData(0, "1");
            }
            else
            {
                rungElement.SetCommunicationData(0, "0");
            }



            tempAddress++;

            if (mnemonicList.GetMnemonic(tempAddress).Operand.Contains("Flow Rate Unit"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Flow Rate Unit", "").Trim();
                string strSecond = "Second";
                string strMinute = "Minute";
                string strHour = "Hour";
                string strDay = "Day";

                // Same unit table as the analog totalizer: Second 0, Minute 1, Hour 2, Day 3, with
                // no value stored for any other text.
                if (strSecond.Equals(strOperand.Trim()))
                {
                    rungElement.SetCommunicationData(1, "0");
                }
                else if (strMinute.Equals(strOperand.Trim()))
                {
                    rungElement.SetCommunicationData(1, "1");
                }
                else if (strHour.Equals(strOperand.Trim()))
                {
                    rungElement.SetCommunicationData(1, "2");
                }
                else if (strDay.Equals(strOperand.Trim()))
                {
                    rungElement.SetCommunicationData(1, "3");
                }
            }
            tempAddress++;

            // Log quantity at address + 3 goes to setting 2 and the K-factor at address + 4 to
            // setting 3, each only when its label is present.
            if (mnemonicList.GetMnemonic(tempAddress).Operand.Contains("Max Quantity of Log Data"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Max Quantity of Log Data", "").Trim();
                rungElement.SetCommunicationData(2, strOperand);
            }
            tempAddress++;

            if (mnemonicList.GetMnemonic(tempAddress).Operand.Contains("K-factor"))
            {
                strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("K-factor", "").Trim();
                rungElement.SetCommunicationData(3, strOperand);
            }

            tempAddress++;

            // Setting 4 comes from bit 0x20 of byte 5 of the command line's machine code, not from
            // a listing line. For example, 0x21 stores "1" and 0x01 stores "0".
            if ((mnemonicList.GetMnemonic(address).GetMachineCode(5) & 0x20) == 0x20)
            {
                rungElement.SetCommunicationData(4, "1");
            }
            else
            {
                rungElement.SetCommunicationData(4, "0");
            }

            // tempAddress is now address + 5; the five device lines from here to address + 9 fill
            // operands 1 to 5.
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(1, GetNewOperand(tempMnemonic));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(2, GetNewOperand(tempMnemonic2));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(3, GetNewOperand(tempMnemonic3));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic4 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(4, GetNewOperand(tempMnemonic4));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic5 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(5, GetNewOperand(tempMnemonic5));

            // Nine is the offset of the last device line, address + 9.
            address += 9;
        }
        #endregion
        #region ProcessJOGControl
        /// <summary>
        /// This routine is created to process the jog control special block.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        /// <param name="ladder"></param>
        private void ProcessJOGControl(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                           IRungElement rungElement, ILadder ladder)
        {
            int tempAddress = address;

            // The jog command line is marked as 5 bytes of machine code.
            mnemonicList.GetMnemonic(tempAddress).MachineCodeBytes = 5;
            tempAddress++;
            // The first line after the command holds a number. It is kept as text in setting 0,
            // and its value plus one names operand 0's input relay, so "0" gives "1".
            // Convert.ToInt32 throws if the text is not a whole number.
            string strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();

            rungElement.SetCommunicationData(0, strOperand);
            OperandStruct tempOperand = new OperandStruct(
                EnumOperandFieldType.EnumOperandFieldInputRelay, false,
                (Convert.ToInt32(strOperand) + 1).ToString());
            rungElement.SetOperand(0, tempOperand);

            tempAddress++;
            // The reversible control line comes before the frequency lines, but its setting 5 is
            // written only after settings 1 to 4.
            string strReversibleControl = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Reversible Control", "").Trim();
            tempAddress++;
            string strSteadyPulseFrequency = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Steady Pulse Frequency", "").Trim();
            rungElement.SetCommunicationData(1, strSteadyPulseFrequency);

            tempAddress++;
            string strInitItalPulseFrequency = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Initial Pulse Frequency", "").Trim();
            rungElement.SetCommunicationData(2, strInitItalPulseFrequency);

            tempAddress++;
            // Labels are matched case-sensitively, with a lower-case "time" in the acceleration
            // and deceleration labels.
            string strAccelerationTime = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Acceleration time", "").Trim();
            rungElement.SetCommunicationData(3, strAccelerationTime);

            tempAddress++;
            string strDecelerationTime = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Deceleration time", "").Trim();
            rungElement.SetCommunicationData(4, strDecelerationTime);

            tempAddress++;
            // Single stores 1, Dual stores 2, and any other text stores 0.
            switch (strReversibleControl)
            {
                case "Single":
                    rungElement.SetCommunicationData(5, "1");
                    break;
                case "Dual":
                    rungElement.SetCommunicationData(5, "2");
                    break;
                default:
                    rungElement.SetCommunicationData(5, "0");
                    break;
            }

            // Control direction sits at address + 7. "Forward" or "-" stores 0, and any other text
            // stores 1.
            string strControlDirection = mnemonicList.GetMnemonic(tempAddress).Operand.Replace("Control Direction", "").Trim();
            if (strControlDirection == "Forward" || strControlDirection == "-")
            {
                rungElement.SetCommunicationData(6, "0");
            }
            else
            {
                rungElement.SetCommunicationData(6, "1");
            }

            tempAddress++;
            // Settings 7 and 8 have no listing line and are always cleared.
            rungElement.SetCommunicationData(7, string.Empty);
            rungElement.SetCommunicationData(8, string.Empty);

            // Four device lines from address + 8 to address + 11 fill operands 1 to 4; operand 0
            // was already set from the jog number.
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(1, GetNewOperand(tempMnemonic));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic2 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(2, GetNewOperand(tempMnemonic2));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic3 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(3, GetNewOperand(tempMnemonic3));

            tempAddress++;
            strOperand = mnemonicList.GetMnemonic(tempAddress).Operand.Trim();
            Mnemonic tempMnemonic4 = new Mnemonic(mnemonicList.GetMnemonic(tempAddress).Location, mnemonicList.GetMnemonic(tempAddress).MnemonicCommand, strOperand);
            rungElement.SetOperand(4, GetNewOperand(tempMnemonic4));

            // Eleven is the offset of the last device line, address + 11.
            address += 11;
        }
        #endregion

        #region UserDefineMacro
        /// <summary>
        /// These routines are created to process the macro special block.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        private void ProcessUserDefineMacro(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                           IRungElement rungElement)
        {
            // The macro number on the line after the command becomes constant operand 1; the line
            // at address + 2 is not read.
            int numberIndex = Convert.ToInt32(mnemonicList.GetMnemonic(address + 1).Operand);
            rungElement.SetOperand(1, Rung.GetNewConstantOperand(numberIndex, symbolTable));

            // The line at address + 3 gives N, the count of operand lines that follow. Operand
            // slots start at 2, so with N = 3 the lines at address + 4 to + 6 fill slots 2 to 4.
            int NumberofOperands = Convert.ToInt32(mnemonicList.GetMnemonic(address + 3).Operand);
            for (int i = 0; i < NumberofOperands; i++)
            {
                rungElement.SetOperand(2 + i, GetNewOperand(mnemonicList.GetMnemonic(address + 4 + i)));
            }
            // Without a body, the increment is 3 + N, the offset of the last operand line.
            incrementaddressBy = 4 + NumberofOperands - 1;
            // The macro's body the code carries after the call (the macro's own program, which the comment data
            // brings back) ends at UMEND and its two hidden lines (macro number, start relay): taken with the call.
            for (int end = address + 4 + NumberofOperands; end + 2 < mnemonicList.GetMnemonicCount(); end++)
            {
                if (mnemonicList.GetMnemonic(end).MnemonicCommand == "UMEND")
                {
                    incrementaddressBy = end + 2 - address;
                    break;
                }
            }
        }
        #endregion
        #region  ProcessRAMPL
        /// <summary>
        /// This routine is created to process the RAMPL special block.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="incrementaddressBy"></param>
        /// <param name="mnemonicList"></param>
        /// <param name="rungElement"></param>
        private void ProcessRAMPL(ref int address, ref int incrementaddressBy, IMnemonicList mnemonicList,
                                           IRungElement rungElement)
        {
            // Unlike the other routines, RAMPL reads from address + incrementaddressBy, so on
            // entry incrementaddressBy must already point at the data register line stored as
            // operand 0.
            rungElement.SetOperand(0, new OperandStruct(
                EnumOperandFieldType.EnumOperandFieldDataRegister, false,
                mnemonicList.GetMnemonic(address + incrementaddressBy).Operand));

            incrementaddressBy += 1;

            // Each of the nine settings removes its label together with the trailing space, so the
            // rest is stored untrimmed. A line whose label differs, even in case, is stored whole.
            rungElement.SetCommunicationData(0, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Combined Steady pulse frequency ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(1, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Combined Initial pulse frequency ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(2, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Frequency change time ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(3, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("X-axis Reversible control enable ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(4, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("X-axis Absolute Position Mode ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(5, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("X-axis Preset Value ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(6, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Y-axis Reversible control enable ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(7, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Y-axis Absolute Position Mode ", ""));
            incrementaddressBy += 1;

            rungElement.SetCommunicationData(8, mnemonicList.GetMnemonic(address + incrementaddressBy).Operand.Replace("Y-axis Preset Value ", ""));
            incrementaddressBy += 1;

            // The last three lines become output relay operands 1 to 3.
            rungElement.SetOperand(1, new OperandStruct(
                EnumOperandFieldType.EnumOperandFieldOutputRelay, false,
                mnemonicList.GetMnemonic(address + incrementaddressBy).Operand));
            incrementaddressBy += 1;

            rungElement.SetOperand(2, new OperandStruct(
                EnumOperandFieldType.EnumOperandFieldOutputRelay, false,
                mnemonicList.GetMnemonic(address + incrementaddressBy).Operand));
            incrementaddressBy += 1;

            // No increment follows the last read, so incrementaddressBy ends on the last consumed
            // line, eleven past its entry value.
            rungElement.SetOperand(3, new OperandStruct(
                EnumOperandFieldType.EnumOperandFieldOutputRelay, false,
                mnemonicList.GetMnemonic(address + incrementaddressBy).Operand));
        }
        #endregion
        #region IsFollowingOutEquivalent

        /// <summary>
        /// This function processes the Following OutEquivalent mnemonics item.
        /// and if the items contain this item it will return true else false.
        ///  This function accepts the following parameters:
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool IsFollowingOutEquivalent(IMnemonicList mnemonicList, int item)
        {
            int count = 0;
            string mne = string.Empty;
            // Skips lines whose mnemonic is empty once the data type is removed, and stops on the
            // first real one.
            for (; item < mnemonicList.GetMnemonicCount(); item++)
            {
                mne = RemoveDataTypeFromMnemonic(mnemonicList.GetMnemonic(item).MnemonicCommand);
                if (string.Empty != mne)
                {
                    break;
                }
            }

            // If only such lines remain, nothing follows and the answer is false.
            if (item == mnemonicList.GetMnemonicCount())
            {
                return false;
            }

            string operand = string.Empty;

            // The line after the found one supplies the operand used by IsAndEquivalentMnemonic;
            // it stays empty when the found line is the last.
            if (mnemonicList.GetMnemonicCount() > (item + 1))
            {
                operand = mnemonicList.GetMnemonic(item + 1).Operand;
            }

            // A following load starts a new block. The scan then tracks how many blocks are still
            // open, and answers only when an output or a timer-like element ends the code.
            if (IsLodEquivalentMnemonic(mne))
            {
                // Starts at 1 for the found load. Each later load adds 1, and each ANDLOD or ORLOD
                // subtracts 1. Example: LOD, ORLOD, ORLOD, OUT gives 1, 2, 1, 0, so the output is
                // reached at 0 and the answer is true. LOD, ANDLOD, OUT ends at 1 and gives false.
                short multiRungOk = 1;
                int cnt = mnemonicList.GetMnemonicCount();
                for (count = item + 1; count < cnt; count++)
                {
                    string command = mnemonicList.GetMnemonic(count).MnemonicCommand;
                    // On FC6A PLCs, PWM gets a mode suffix from its operand text, "0" or "1", so
                    // the coil lookup below receives the suffixed command name.
                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType) && command == "PWM")
                    {
                        if (mnemonicList.GetMnemonic(count).Operand.Contains("FC6A Standard Mode"))
                        {
                            command = command + "0";
                        }
                        else
                        {
                            command = command + "1";
                        }
                    }

                    // Likewise PULS and RAMP on FC6A get "1" in FC5A compatible mode and "0"
                    // otherwise.
                    if (GlobalFunctions.IsFC6ABrick(GlobalFunctions.PLCType))
                    {
                        if (command == "PULS" || command == "RAMP")
                        {
                            if (mnemonicList.GetMnemonic(count).Operand.Contains("FC5A Compatible Mode"))
                            {
                                command = command + "1"; //Sequence Mode - Function
                            }
                            else
                            {
                                command = command + "0"; //Axis Mode - Function
                            }
                        }
                    }

                    mne = RemoveDataTypeFromMnemonic(command);
                    if (IsLodEquivalentMnemonic(mne))
                    {
                        multiRungOk++;
                        continue;
                    }

                    if (mne.Equals("ANDLOD") || mne.Equals("ORLOD"))
                    {
                        multiRungOk--;
                        continue;
                    }

                    // The first output decides the answer: true only when the ANDLOD and ORLOD
                    // lines have closed at least as many blocks as were opened.
                    if (IsOutputEquivalentMnemonic(mne))
                    {
                        if (multiRungOk > 0)
                        {
                            return false;
                        }

                        return true;
                    }

                    // Other commands are tried as coil elements; a timer-like element counts as
                    // the end of the code when what follows it is not itself followed by an
                    // output. That is checked by calling this method again from the next line.
                    IRungElement outElement = NewRungElementFromCoilType(mne, new Point(0, 0), ladderProgram.GetPlc());
                    if (null != outElement)
                    {
                        if (outElement.IsTimerEquivalent() && (false == IsFollowingOutEquivalent(mnemonicList, count + 1)))
                        {
                            if (multiRungOk > 0)
                            {
                                return false;
                            }

                            return true;
                        }
                    }
                }
            }
            else
            {
                // When the found line is not a load, it continues the current rung: an output or
                // AND-type line gives true, BRD or BPP gives false, and any special coil code
                // other than 1000 gives true.
                if (IsOutputEquivalentMnemonic(mne) || IsAndEquivalentMnemonic(mne, operand))
                {
                    return true;
                }

                if (mne.Equals("BRD") || mne.Equals("BPP"))
                {
                    return false;
                }
               
                if (GetSpecialCoilTypeCode(mne) != 1000) 
                {
                    return true;
                }
            }
            // Reached when the scan runs out of lines without an output or timer end, or when
            // nothing in the non-load branch matched.
            return false;
        }
        #endregion

        #region IsLodEquivalentMnemonic

        /// <summary>
        /// This function check the mnemonic if its LodEquivalentMnemonic and return true/false.
        ///  The function accepts the following parameters:
        /// </summary>
        /// <param name="mnemonic"></param>
        /// <returns></returns>
        private bool IsLodEquivalentMnemonic(string mnemonic)
        {
            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);
            // The load-type set is LOD and LODN plus the counter and comparison variants listed,
            // compared exactly after the data type is removed.
            if (mnemonic.Equals("LOD") || mnemonic.Equals("LODN") ||
                mnemonic.Equals("CC=") || mnemonic.Equals("CC>=") ||
                mnemonic.Equals("TC=") || mnemonic.Equals("TC>=") ||
                mnemonic.Equals("DC=") || mnemonic.Equals("DC>=") ||
                mnemonic.Equals("LC=") || mnemonic.Equals("LC<>") ||
                mnemonic.Equals("LC<") || mnemonic.Equals("LC>") ||
                mnemonic.Equals("LC<=") || mnemonic.Equals("LC>="))
            {
                return true;
            }
            return false;
        }
        #endregion
        #region IsAndEquivalentMnemonic

        /// <summary>
        /// This function check the mnemonic if its AndEquivalentMnemonic and return true/false.
        /// The function accepts the following parameters:
        /// </summary>
        /// <param name="mnemonic"></param>
        /// <param name="operand"></param>
        /// <returns></returns>
        private bool IsAndEquivalentMnemonic(string mnemonic, string operand)
        {
            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);
            // The AND-type set includes the timers, counters, shift and single-output mnemonics.
            // F147 counts only with operand "610" or "1448", so callers must pass that line's
            // operand.
            if (mnemonic.Equals("AND") || mnemonic.Equals("ANDN") ||
                mnemonic.Equals("TML") || mnemonic.Equals("TMLO") ||
                mnemonic.Equals("TMH") || mnemonic.Equals("TMHO") ||
                mnemonic.Equals("TIM") || mnemonic.Equals("TIMO") ||
                mnemonic.Equals("TMS") || mnemonic.Equals("TMSO") ||
                mnemonic.Equals("CNT") || mnemonic.Equals("CNTD") ||
                mnemonic.Equals("CUD") || mnemonic.Equals("CUDD") ||
                mnemonic.Equals("CDP") || mnemonic.Equals("CDPD") ||
                mnemonic.Equals("SFR") || mnemonic.Equals("SFRN") ||
                mnemonic.Equals("SOTU") || mnemonic.Equals("SOTD") ||
                mnemonic.Equals("SOT") ||
                (mnemonic.Equals("F147") && (operand.Equals("610") || operand.Equals("1448"))))
            {
                return true;
            }

            return false;
        }
        #endregion
        #region IsOutputEquivalentMnemonic

        /// <summary>
        /// This function check the mnemonic if its OutputEquivalentMnemonic and return true/false.
        /// The function accepts the following parameters:
        /// </summary>
        /// <param name="mnemonic"></param>
        /// <returns></returns>
        private bool IsOutputEquivalentMnemonic(string mnemonic)
        {
            mnemonic = RemoveDataTypeFromMnemonic(mnemonic);

            // No table is kept; a throwaway element is built at point (-1, -1) for the PLC, and
            // its own IsOutputEquivalent gives the answer. A mnemonic that builds no element
            // counts as not an output.
            IRungElement testRung = NewRungElementFromCoilType(mnemonic, new Point(-1, -1), ladderProgram.GetPlc());
            if (testRung == null)
            {
                return false;
            }
            return testRung.IsOutputEquivalent();
        }

        #endregion
    }
}

/*
 * Rebuilds rung elements for pulse output, homing, PID setup, counter, table and communication
 * instructions from their mnemonic lines. Each Process method reads a block of lines starting at
 * address. It stores device lines as operands and dialog settings as communication data slots,
 * chosen by each line's position in the block. It then hands back through incrementaddressBy the
 * offset of the block's last line. Three methods first read a mode line at the incoming
 * incrementaddressBy offset to choose the block length, then reuse that variable as their line
 * counter. The ST methods walk three-line MOV(W) steps and stop at the first step without MOV(W);
 * some join two 16-bit values into one 32-bit value in the project's word order.
 */
using System;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.Instructions.MacroInstructions;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Structures;

namespace WindLDR.LadderCompiler
{
    public partial class LadderCompiler : ILadderCompiler
    {
        private void ProcessFT1AZRN(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType))
            {
                // Saved before incrementaddressBy is reset to 0 below, because that variable is
                // reused as the loop counter.
                var modeLineOffset = incrementaddressBy;
                var mode = 0;
                // The digit at the start of the first line is parsed here, but the next step
                // replaces it from the mode line's text. This throws if that operand is empty or
                // does not start with a digit.
                mode = Convert.ToInt16(mnemonicList.GetMnemonic(address)
                    .Operand.Substring(0, 1));
                var operand = mnemonicList.GetMnemonic(address + modeLineOffset).Operand;
                // Any mode text other than the FC6A standard one counts as compatible mode 1,
                // which fixes the line count below.
                mode = !operand.Contains("FC6A Standard Mode") ? 1 : 0;
                var lineCount = 0;
                // Slots 0 to 10 are emptied first, so slots the chosen layout never writes, such
                // as slot 3 in standard mode, read as empty.
                for (var slot = 0; slot < 11; slot++)
                    rungElement.SetCommunicationData(slot, string.Empty);
                operand = mnemonicList.GetMnemonic(address + 1).Operand;
                // The line count depends on mode. Standard mode uses 16 lines for ZRN Mode1 and 14
                // for ZRN Mode0; compatible mode uses 4. Any other text in standard mode leaves
                // lineCount at 0, and the loop below reads nothing.
                if (operand == "ZRN Mode1" && mode == 0)
                    lineCount = 16;
                else if (operand == "ZRN Mode0" && mode == 0) lineCount = 14;
                // Compatible mode reads four lines: the mode line and three operand lines.
                if (mode == 1) lineCount = 4;

                // From here incrementaddressBy is the line index within the block.
                incrementaddressBy = 0;
                for (; incrementaddressBy < lineCount; incrementaddressBy++)
                {
                    if (lineCount == 14 && incrementaddressBy == 13)
                        operand = mnemonicList.GetMnemonic
                            (address + incrementaddressBy + 1).Operand;
                    else
                        operand = mnemonicList.GetMnemonic
                            (address + incrementaddressBy).Operand;
                    if (incrementaddressBy == 0)
                    {
                        // If neither text below matches, mode keeps this digit, so a nonzero digit
                        // sends the remaining lines to the plain operand branch.
                        mode = Convert.ToInt16(
                            mnemonicList.GetMnemonic(address + incrementaddressBy).Operand
                                .Substring(0, 1));
                        if (operand.Substring(1).Trim() ==
                            "FC6A Standard Mode")
                        {
                            rungElement.SetCommunicationData(10, "0");
                            mode = 0;
                        }
                        else if (operand.Substring(1).Trim() ==
                                 "FC5A compatible mode")
                        {
                            rungElement.SetCommunicationData(10, "1");
                            mode = 1;
                        }

                        var operandStruct =
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + incrementaddressBy));
                        // Only the leading mode digit is kept as operand 0's allocation number;
                        // the mode choice itself is kept in slot 10.
                        operandStruct.AllocationNumber =
                            operandStruct.AllocationNumber
                                .Substring(0, 1);
                        rungElement.SetOperand(incrementaddressBy, operandStruct);
                    }
                    else if (mode == 0)
                    {
                        if (incrementaddressBy == 1)
                        {
                            if (operand == "ZRN Mode1")
                                rungElement.SetCommunicationData(0, "1");
                            else
                                rungElement.SetCommunicationData(0, "0");
                        }
                        else if (incrementaddressBy == 2)
                        {
                            // Only the exact text turned on [0 to 1] gives 0; any other text gives
                            // 1.
                            if (operand == "turned on [0 to 1]")
                                rungElement.SetCommunicationData(7, "0");
                            else
                                rungElement.SetCommunicationData(7, "1");
                        }
                        else if (incrementaddressBy == 3)
                        {
                            // A text other than these three leaves slot 8 empty from the clearing
                            // above.
                            if (operand == "Disable")
                                rungElement.SetCommunicationData(8, "0");
                            else if (operand == "Single")
                                rungElement.SetCommunicationData(8, "1");
                            else if (operand == "Dual")
                                rungElement.SetCommunicationData(8, "2");
                        }
                        else if (incrementaddressBy == 4)
                            rungElement.SetCommunicationData(1, operand);
                        else if (incrementaddressBy == 5)
                            rungElement.SetCommunicationData(2, operand);
                        else if (incrementaddressBy == 6)
                            rungElement.SetCommunicationData(4, operand);
                        else if (incrementaddressBy == 7)
                            rungElement.SetCommunicationData(5, operand);
                        else if (incrementaddressBy == 8)
                            rungElement.SetCommunicationData(6, operand);
                        else if (incrementaddressBy == 9)
                        {
                            // Any text containing Reverse gives 1; everything else, including an
                            // empty line, gives 0.
                            if (operand.Contains("Reverse"))
                                rungElement.SetCommunicationData(9, "1");
                            else
                                rungElement.SetCommunicationData(9, "0");
                        }
                        else if (lineCount == 14 && incrementaddressBy == 13)
                            rungElement.SetOperand(
                                incrementaddressBy - 9,
                                GetNewOperand(
                                    mnemonicList.GetMnemonic
                                        (address + incrementaddressBy + 1)));
                        else
                            rungElement.SetOperand(incrementaddressBy - 9,
                                GetNewOperand(
                                    mnemonicList.GetMnemonic(address +
                                                             incrementaddressBy)));
                    }
                    else
                    {
                        rungElement.SetOperand(incrementaddressBy,
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + incrementaddressBy)));
                    }
                }

                // The handed-back offset is the block's last line: 15 for both standard layouts
                // (16 lines each; the 14-line read of Mode0 skips lines 13 and 15), 7 for other
                // standard text, and 3 otherwise.
                if (mode == 0)
                    incrementaddressBy = lineCount == 16 || lineCount == 14 ? 15 : 7;
                else
                    incrementaddressBy = 3;
            }
            else
            {
                for (var slot = 0; slot < 4; slot++)
                    rungElement.SetCommunicationData(slot, string.Empty);
                incrementaddressBy = 0;
                for (; incrementaddressBy < 9; incrementaddressBy++)
                {
                    var operand2 = mnemonicList.GetMnemonic(address + incrementaddressBy)
                        .Operand;
                    if (incrementaddressBy == 5)
                        rungElement.SetCommunicationData(0, operand2);
                    else if (incrementaddressBy == 6)
                        rungElement.SetCommunicationData(2, operand2);
                    else if (incrementaddressBy == 7)
                        rungElement.SetCommunicationData(1, operand2);
                    else if (incrementaddressBy == 8)
                        rungElement.SetCommunicationData(3, operand2);
                    else
                        rungElement.SetOperand(incrementaddressBy,
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + incrementaddressBy)));
                }

                // The loop leaves the counter at 9, so it is set back to 8, the block's last line.
                incrementaddressBy = 8;
            }
        }

        private void ProcessFT1APWM(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            for (var slot = 0; slot < 4; slot++)
                rungElement.SetCommunicationData(slot, string.Empty);
            if (EnumPWMDialogBoxStyleTypes.EnhancedPulseOutput ==
                PLCTypeDependentFunctionality.Instance
                    .GetDialogBoxStyleForPWMInstruction())
            {
                // Taken before incrementaddressBy is reset; the mode text on that line decides the
                // line count.
                var modeLineOffset = incrementaddressBy;
                var mode = 0;
                var operand = mnemonicList.GetMnemonic
                        (address + modeLineOffset)
                    .Operand;
                mode = !operand.Contains("FC6A Standard Mode") ? 1 : 0;
                int lineCount;
                if (mode == 1)
                    lineCount = 3;
                else
                    lineCount = 8;
                mode = Convert.ToInt16(mnemonicList.GetMnemonic(address)
                    .Operand.Substring(0, 1));
                for (var slot = 0; slot < 7; slot++)
                    rungElement.SetCommunicationData(slot, string.Empty);
                operand = string.Empty;

                incrementaddressBy = 0;
                for (var line = 0; line < lineCount; line++)
                {
                    operand = mnemonicList.GetMnemonic(address + line).Operand;
                    if (line == 0)
                    {
                        mode = Convert.ToInt16(
                            mnemonicList.GetMnemonic(address + line).Operand.Substring(0, 1));
                        if (operand.Substring(1).Trim() ==
                            "FC6A Standard Mode")
                        {
                            rungElement.SetCommunicationData(6, "0");
                            mode = 0;
                        }
                        else if (operand.Substring(1).Trim() ==
                                 "FC4A Compatible Mode")
                        {
                            rungElement.SetCommunicationData(6, "1");
                            mode = 1;
                        }
                        else if (operand.Substring(1).Trim() ==
                                 "FC5A(except FC5A-D12X1E) Compatible Mode")
                        {
                            rungElement.SetCommunicationData(6, "2");
                            mode = 2;
                        }
                        else
                        {
                            rungElement.SetCommunicationData(6, "3");
                            mode = 3;
                        }

                        var operandStruct =
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + line));
                        operandStruct.AllocationNumber =
                            operandStruct.AllocationNumber
                                .Substring(0, 1);
                        rungElement.SetOperand(line, operandStruct);
                    }
                    else if (mode == 0)
                    {
                        if (line == 1)
                        {
                            // Any text containing Disabled gives 0; anything else, including an
                            // empty line, gives 1.
                            if (operand.Contains("Disabled"))
                                rungElement.SetCommunicationData(2, "0");
                            else
                                rungElement.SetCommunicationData(2, "1");
                        }
                        else if (line == 2)
                        {
                            rungElement.SetCommunicationData(0, operand);
                        }
                        else if (line == 3)
                        {
                            rungElement.SetCommunicationData(1, operand);
                        }
                        else if (line == 4)
                        {
                            rungElement.SetCommunicationData(3, operand);
                        }
                        else
                        {
                            rungElement.SetOperand(line - 4,
                                GetNewOperand(
                                    mnemonicList.GetMnemonic(address + line)));
                        }
                    }
                    else
                    {
                        // In the other modes, each remaining line becomes the operand at its own
                        // index.
                        rungElement.SetOperand(line,
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + line)));
                    }
                }

                // Hands back 7 for the standard block and 2 for the short one.
                incrementaddressBy = lineCount - 1;
            }
            else
            {
                incrementaddressBy = 0;
                for (; incrementaddressBy < 8; incrementaddressBy++)
                {
                    var operand2 = mnemonicList.GetMnemonic(address + incrementaddressBy)
                        .Operand;
                    if (incrementaddressBy == 4)
                    {
                        rungElement.SetCommunicationData(2, operand2);
                        if (operand2.Equals("0"))
                            rungElement.SetCommunicationData(3, "100000000");
                    }
                    else if (incrementaddressBy == 5)
                    {
                        rungElement.SetCommunicationData(0, operand2);
                    }
                    else if (incrementaddressBy == 6)
                    {
                        rungElement.SetCommunicationData(1, operand2);
                    }
                    else if (incrementaddressBy == 7)
                    {
                        rungElement.SetCommunicationData(3, operand2);
                    }
                    else
                    {
                        rungElement.SetOperand(incrementaddressBy,
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + incrementaddressBy)));
                    }
                }

                // The loop exits with the counter at 8; the block's last line is 7.
                incrementaddressBy = 7;
            }
        }

        private void ProcessFT1APULS(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            incrementaddressBy = 0;
            for (; incrementaddressBy < 8; incrementaddressBy++)
            {
                var operand = mnemonicList.GetMnemonic(address + incrementaddressBy)
                    .Operand;
                if (incrementaddressBy == 4)
                    rungElement.SetCommunicationData(0, operand);
                else if (incrementaddressBy == 5)
                    rungElement.SetCommunicationData(1, operand);
                else if (incrementaddressBy == 6)
                {
                    rungElement.SetCommunicationData(2, operand);
                    if (operand.Equals("0"))
                    {
                        rungElement.SetCommunicationData(3, "100000000");
                        incrementaddressBy++;
                        break;
                    }
                }
                else if (incrementaddressBy == 7)
                {
                    rungElement.SetCommunicationData(3, operand);
                }
                else
                {
                    rungElement.SetOperand(incrementaddressBy,
                        GetNewOperand(
                            mnemonicList.GetMnemonic(address + incrementaddressBy)));
                }
            }

            incrementaddressBy = 7;
        }

        /// <summary>
        /// Fills an FC6A pulse element. The mode line at the incoming offset chooses a 7-line
        /// standard block or a 3-line compatible block.
        /// </summary>
        private void ProcessFC6APULS(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            var mode = 0;
            var operand = mnemonicList.GetMnemonic(address + incrementaddressBy)
                .Operand;
            mode = !operand.Contains("FC6A Standard Mode") ? 1 : 0;
            int lineCount;
            if (mode == 1)
                lineCount = 3;
            else
                lineCount = 7;
            incrementaddressBy = 0;
            for (; incrementaddressBy < lineCount; incrementaddressBy++)
            {
                operand = mnemonicList.GetMnemonic(address + incrementaddressBy).Operand;
                if (incrementaddressBy == 0)
                {
                    mode = !operand.Contains("FC6A Standard Mode") ? 1 : 0;
                    rungElement.SetCommunicationData(0, mode.ToString());
                    var operandStruct =
                        GetNewOperand(
                            mnemonicList.GetMnemonic(address + incrementaddressBy));
                    // Operand 0 keeps only the first character of its allocation number.
                    operandStruct.AllocationNumber =
                        operandStruct.AllocationNumber
                            .Substring(0, 1);
                    rungElement.SetOperand(incrementaddressBy, operandStruct);
                }
                else if (mode == 0)
                {
                    if (incrementaddressBy == 1)
                    {
                        // Any text containing Enabled gives 1; anything else gives 0.
                        var enabled = operand.Contains("Enabled") != false ? 1 : 0;
                        rungElement.SetCommunicationData(1, enabled.ToString());
                    }
                    else if (incrementaddressBy == 2)
                    {
                        // The label is stripped so only the value remains; for example, Output
                        // pulse frequency 1000 becomes 1000. A line without the label is kept and
                        // only trimmed.
                        rungElement.SetCommunicationData(2,
                            operand.Replace("Output pulse frequency", "").Trim());
                    }
                    else if (incrementaddressBy == 3)
                    {
                        rungElement.SetCommunicationData(3,
                            operand.Replace("Preset value", "").Trim());
                    }
                    else
                    {
                        rungElement.SetOperand(incrementaddressBy - 3,
                            GetNewOperand(
                                mnemonicList.GetMnemonic(address + incrementaddressBy)));
                    }
                }
                else
                {
                    rungElement.SetOperand(incrementaddressBy,
                        GetNewOperand(
                            mnemonicList.GetMnemonic(address + incrementaddressBy)));
                }
            }

            // Hands back 6 for the standard block or 2 for the compatible one.
            incrementaddressBy = lineCount - 1;
        }

        /// <summary>
        /// Rebuilds PWMST and PULSST elements from up to five steps of three lines each: a MOV(W)
        /// command line, its value line and its destination line. Step k starts at address + 3k +
        /// 1.
        /// </summary>
        private void ProcessPWMSTAndPULSST(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            ushort stepValue = 0;
            ushort upperValue = 0;
            ushort lowerValue = 0;
            var combineHalves = true;
            incrementaddressBy = 0;
            for (; incrementaddressBy < 5; incrementaddressBy++)
            {
                // A step is read only while its command line is MOV(W). An earlier stop leaves the
                // remaining slots unwritten.
                if (!mnemonicList.GetMnemonic(address + incrementaddressBy * 3 + 1)
                        .MnemonicCommand.Equals("MOV(W)"))
                    break;
                // Convert.ToUInt16 throws on text that is not a whole number from 0 to 65535.
                stepValue = Convert.ToUInt16(mnemonicList.GetMnemonic
                    (address + incrementaddressBy * 3 + 2).Operand);
                if (incrementaddressBy == 0)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                    // Only step 0's destination line is kept, as operand 1; later destinations are
                    // not read.
                    rungElement.SetOperand(1,
                        GetNewOperand(mnemonicList.GetMnemonic
                            (address + incrementaddressBy * 3 + 3)));
                }
                else if (incrementaddressBy == 1)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                }
                else if (incrementaddressBy == 2)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                    // A zero in step 2 ends the block after three steps. Slot 3 gets 100000000
                    // instead of the joined pair, and the counter moves to 3 so the handed-back
                    // offset covers the third step.
                    if (stepValue == 0)
                    {
                        rungElement.SetCommunicationData(3, "100000000");
                        combineHalves = false;
                        incrementaddressBy++;
                        break;
                    }
                }
                else if (incrementaddressBy == 3)
                {
                    upperValue = stepValue;
                }
                else if (incrementaddressBy == 4)
                {
                    lowerValue = stepValue;
                }
            }

            // Steps 3 and 4 are the two 16-bit halves of one 32-bit value. With the upper word
            // first, upper 1 and lower 34464 give 1 * 65536 + 34464 = 100000; the other word order
            // swaps the halves. If the walk stopped before step 3, both halves are 0 and slot 3
            // gets 0.
            if (combineHalves)
            {
                var value = 0U;
                if (GlobalFunctions.IsEndianUpperWord)
                    value = (uint)upperValue << 16 | lowerValue;
                else
                    value = (uint)lowerValue << 16 | upperValue;
                rungElement.SetCommunicationData(3, value.ToString());
            }

            // Each step is three lines and the block starts one line after address, so k steps end
            // at offset 3k: 15 for all five steps, or 9 after a zero in step 2.
            incrementaddressBy = incrementaddressBy * 3;
        }

        /// <summary>
        /// Uses the same three-line MOV(W) step layout for up to eight steps. Steps 0 to 5 go to
        /// slots 0 to 5, step 0's destination becomes operand 1, and steps 6 and 7 are the halves
        /// of a 32-bit value stored in slot 6.
        /// </summary>
        private void ProcessRAMPST(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            ushort stepValue = 0;
            ushort upperValue = 0;
            ushort lowerValue = 0;
            incrementaddressBy = 0;
            for (; incrementaddressBy < 8; incrementaddressBy++)
            {
                if (!mnemonicList.GetMnemonic(address + incrementaddressBy * 3 + 1)
                        .MnemonicCommand.Equals("MOV(W)"))
                    break;
                stepValue = Convert.ToUInt16(mnemonicList.GetMnemonic
                    (address + incrementaddressBy * 3 + 2).Operand);
                if (incrementaddressBy == 0)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                    rungElement.SetOperand(1,
                        GetNewOperand(mnemonicList.GetMnemonic
                            (address + incrementaddressBy * 3 + 3)));
                }
                else if (incrementaddressBy == 1 ||
                         incrementaddressBy == 2 ||
                         incrementaddressBy == 3 ||
                         incrementaddressBy == 4 ||
                         incrementaddressBy == 5)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                }
                else if (incrementaddressBy == 6)
                {
                    upperValue = stepValue;
                }
                else if (incrementaddressBy == 7)
                {
                    lowerValue = stepValue;
                }
            }

            // Unlike the PWMST case, the halves are always joined; steps that were not reached
            // leave their half at 0.
            var value = 0U;
            if (GlobalFunctions.IsEndianUpperWord)
                value = (uint)upperValue << 16 | lowerValue;
            else
                value = (uint)lowerValue << 16 | upperValue;
            rungElement.SetCommunicationData(6, value.ToString());
            // Eight full steps end at offset 24.
            incrementaddressBy = incrementaddressBy * 3;
        }

        /// <summary>
        /// Reads up to four MOV(W) steps into slots 0 to 3, with step 0's destination as operand 1.
        /// Four full steps end at offset 12.
        /// </summary>
        private void ProcessZRNST(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            var stepValue = 0;
            incrementaddressBy = 0;
            for (; incrementaddressBy < 4; incrementaddressBy++)
            {
                if (!mnemonicList.GetMnemonic(address + incrementaddressBy * 3 + 1)
                        .MnemonicCommand.Equals("MOV(W)"))
                    break;
                // The value is parsed as a 16-bit unsigned number even though it is held in an
                // int, so a number outside 0 to 65535 throws.
                stepValue = Convert.ToUInt16(mnemonicList.GetMnemonic
                    (address + incrementaddressBy * 3 + 2).Operand);
                if (incrementaddressBy == 0)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                    rungElement.SetOperand(1,
                        GetNewOperand(mnemonicList.GetMnemonic
                            (address + incrementaddressBy * 3 + 3)));
                }
                else if (incrementaddressBy == 1 ||
                         incrementaddressBy == 2 ||
                         incrementaddressBy == 3 ||
                         incrementaddressBy == 4 ||
                         incrementaddressBy == 5)
                {
                    rungElement.SetCommunicationData(incrementaddressBy,
                        stepValue.ToString());
                }
            }

            incrementaddressBy = incrementaddressBy * 3;
        }

        private void ProcessPIDST(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            var offset = 0;
            var initPidMacro = new InitPidMacro(symbolTable, rungElement);
            var device = string.Empty;
            // Without register data, the set point's register stays empty.
            if (mnemonicList.GetMnemonic(address).GetRegisterDataCount() > 0)
                device = mnemonicList.GetMnemonic(address).GetRegisterData(0);
            initPidMacro.Operand[2] = device;
            // Only FC5A and FC6A carry the type word; on other PLCs ModuleType and DataType are
            // not set here.
            if (ladderProgram.GetPlc().IsFc5a() ||
                ladderProgram.GetPlc().IsFc6a())
            {
                ushort registerWord;
                if (mnemonicList.GetMnemonic(address).GetRegisterDataCount() > 1)
                    registerWord = Convert.ToUInt16(
                        mnemonicList.GetMnemonic(address).GetRegisterData(1));
                else
                    registerWord = 0;
                // The low byte is the module type and the high byte the data type. For example,
                // 513 (0x0201) gives module type 1 and data type 2.
                initPidMacro.ModuleType = registerWord & byte.MaxValue;
                initPidMacro.DataType = (registerWord & 65280) >> 8;
            }

            if (mnemonicList.GetMnemonic(address + 1).MnemonicCommand
                .Equals("MOV(W)"))
            {
                var settingsStart = address + 1;
                initPidMacro.Operand[0] = mnemonicList.GetMnemonic(settingsStart + 2).Operand;
                // The walk starts at address + 5; lines address + 1 to address + 4 are not walked.
                settingsStart += 4;
                var countdownStarted = false;
                var setResetRemaining = 0;
                var walking = true;
                var operandCount = mnemonicList.GetMnemonicCount();
                // offset counts lines from address + 5. The loop ends at the first line that is
                // neither a MOV nor a SET/RST, or after the counted number of SET/RST lines.
                for (offset = 0; offset < operandCount && walking; offset++)
                {
                    var value = mnemonicList.GetMnemonic(settingsStart + offset).MnemonicCommand;
                    var bracket = value.IndexOf('(');
                    // The bracketed width is cut off, so MOV(W) becomes MOV and the same test
                    // serves any width letter.
                    if (bracket > 0) value = value.Remove(bracket, 3);
                    if (value.Equals("MOV") || value.Equals("MOV"))
                    {
                        // Each MOV is a triple: the command, the source value on the next line,
                        // and the destination on the line after that.
                        var settingValue = Convert.ToInt32
                            (mnemonicList.GetMnemonic(settingsStart + offset + 1).Operand);
                        var operand = mnemonicList.GetMnemonic
                            (settingsStart + offset + 2).Operand;
                        if (GlobalFunctions.GetOperandType(operand) ==
                            EnumOperandTypes.DataRegister)
                        {
                            var allocationNumberValue =
                                GlobalFunctions.GetAllocationNumberValue(operand);
                            // Data registers numbered above 100 are renamed with an A prefix and
                            // the number less 100. For example, 105 becomes A0005, so the name
                            // matches the form used for the base operand (only a base of that form: a macro's argument).
                            if (allocationNumberValue > 100 && GlobalFunctions.GetOperandType(initPidMacro.Operand[0]) == EnumOperandTypes.Parameter)
                                operand =
                                    $@"A{allocationNumberValue - 100:0000}";
                        }

                        var nextCommand = string.Empty;
                        // The next command is read only when it lies inside the list. At the end
                        // of the list it stays empty, which counts as not MOV.
                        if (settingsStart + offset + 3 < mnemonicList.GetMnemonicCount())
                            nextCommand = mnemonicList.GetMnemonic
                                (settingsStart + offset + 3).MnemonicCommand;
                        var unmatched = true;
                        // A write to the set point's register counts as the set point only when
                        // the next command is not a MOV; otherwise it is matched against the
                        // settings block like any other destination.
                        if (operand == initPidMacro.Operand[2] &&
                            !nextCommand.Contains("MOV"))
                        {
                            initPidMacro.SetPoint = settingValue;
                        }
                        else
                        {
                            // The destination's distance from the settings base picks the field;
                            // for example, base + 7 is the proportional gain. Distances 0, 1, 2,
                            // 18, 23 and 24 have no field, so writes there are passed over without
                            // effect.
                            for (var i = 0; i <= 26; i++)
                            {
                                device = initPidMacro.Operand[0];
                                device = GlobalFunctions.IncrementOperand(device, (uint)i);
                                if (!(operand != device)) {
                                    switch (i)
                                    {
                                    case 3:
                                        initPidMacro.OperationMode = settingValue;
                                        unmatched = false;
                                        break;
                                    case 4:
                                        initPidMacro.LinearConversionValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 5:
                                        initPidMacro.ConversionMaximumValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 6:
                                        initPidMacro.ConversionMinimumValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 7:
                                        initPidMacro.ProportionalGain = settingValue;
                                        unmatched = false;
                                        break;
                                    case 8:
                                        initPidMacro.IntegralTime = settingValue;
                                        unmatched = false;
                                        break;
                                    case 9:
                                        initPidMacro.DerivativeTime = settingValue;
                                        unmatched = false;
                                        break;
                                    case 10:
                                        initPidMacro.IntegralStartCoefficientValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 11:
                                        initPidMacro.InputFilterCoefficient = settingValue;
                                        unmatched = false;
                                        break;
                                    case 12:
                                        initPidMacro.SamplingPeriod = settingValue;
                                        unmatched = false;
                                        break;
                                    case 13:
                                        initPidMacro.ControlPeriod = settingValue;
                                        unmatched = false;
                                        break;
                                    case 14:
                                        initPidMacro.HighAlarmValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 15:
                                        initPidMacro.LowAlarmValue = settingValue;
                                        unmatched = false;
                                        break;
                                    case 16:
                                        initPidMacro.OutputUpperLimit = settingValue;
                                        unmatched = false;
                                        break;
                                    case 17:
                                        initPidMacro.OutputLowerLimit = settingValue;
                                        unmatched = false;
                                        break;
                                    case 19:
                                        initPidMacro.ATSamplingPeriod = settingValue;
                                        unmatched = false;
                                        break;
                                    case 20:
                                        initPidMacro.ATControlPeriod = settingValue;
                                        unmatched = false;
                                        break;
                                    case 21:
                                        initPidMacro.ATSetPoint = settingValue;
                                        unmatched = false;
                                        break;
                                    case 22:
                                        initPidMacro.ATOutputVariable = settingValue;
                                        unmatched = false;
                                        break;
                                    case 25:
                                        initPidMacro.ProportionalBandOffset = settingValue;
                                        unmatched = false;
                                        break;
                                    case 26:
                                        initPidMacro.DerivativeGain = settingValue;
                                        unmatched = false;
                                        break;
                                    }

                                    if (!unmatched) break;
                                }
                            }
                        }

                        // Together with the loop step, this moves past the whole three-line
                        // triple.
                        offset += 2;
                    }
                    else
                    {
                        // A line that is neither MOV nor SET/RST ends the walk, and offset then
                        // points at that line.
                        if (!value.Equals("RST") && !value.Equals("SET")) break;
                        if (!countdownStarted)
                        {
                            countdownStarted = true;
                            // The first SET/RST starts a countdown from the macro's end-sequence
                            // count, and the walk stops right after that many SET/RST lines. A
                            // count of 0 goes below zero and never ends the walk this way.
                            setResetRemaining = initPidMacro.SetResetEndSequenceCount;
                        }

                        setResetRemaining--;
                        if (setResetRemaining == 0) walking = false;
                        var bitValue = value.Equals("SET") != false ? 1 : 0;
                        var operand = mnemonicList.GetMnemonic(settingsStart + offset)
                            .Operand;
                        if (GlobalFunctions.GetOperandType(operand) ==
                            EnumOperandTypes.DataRegister)
                        {
                            var allocationNumberValue =
                                GlobalFunctions.GetAllocationNumberValue(operand);
                            // Applies the same renaming of data registers above 100 as for MOV
                            // destinations, here without the check on the base operand.
                            if (allocationNumberValue > 100)
                                operand =
                                    $@"A{allocationNumberValue - 100:0000}";
                        }

                        // The first SET/RST target fixes the control relay base. With a nonzero
                        // operation mode, that target is taken as one past the base, so the base
                        // is one before it. This relies on the operation mode's MOV coming earlier
                        // in the walk, since only the MOV branch sets it.
                        if (initPidMacro.Operand[1] == string.Empty)
                        {
                            if (initPidMacro.OperationMode != 0)
                            {
                                device = operand;
                                device = GlobalFunctions.DecrementOperand(device, 1u);
                                initPidMacro.Operand[1] = device;
                            }
                            else
                            {
                                initPidMacro.Operand[1] = operand;
                            }
                        }

                        var unmatched = true;
                        // The target's distance from that base picks the bit: 0 ControlAction, 1
                        // AutoManualMode, 2 OutputLimitEnable, 3 IntegralStartCoefficientDisable.
                        // SET stores 1 and RST stores 0.
                        for (var j = 0; j < 4; j++)
                        {
                            device = initPidMacro.Operand[1];
                            device = GlobalFunctions.IncrementOperand(device, (uint)j);
                            if (!(operand != device)) {
                                if (j == 0)
                                {
                                    initPidMacro.ControlAction = bitValue;
                                    unmatched = false;
                                }
                                else if (j == 1)
                                {
                                    initPidMacro.AutoManualMode = bitValue;
                                    unmatched = false;
                                }
                                else if (j == 2)
                                {
                                    initPidMacro.OutputLimitEnable = bitValue;
                                    unmatched = false;
                                }
                                else if (j == 3)
                                {
                                    initPidMacro.IntegralStartCoefficientDisable = bitValue;
                                    unmatched = false;
                                }

                                if (!unmatched) break;
                            }
                        }
                    }
                }
            }

            // Values are adjusted for the module and data type before the macro's fields are
            // copied into the element's data.
            PostProcessPIDSTInstruction(initPidMacro);
            initPidMacro.SetMemberVariableToRungElementData(rungElement);
            // The element's devices S1..S3: the settings block's base, the first control relay and the set point's register.
            for (int i = 0; i < initPidMacro.Operand.Length; i++)
                rungElement.SetOperand(i + 1, GetNewOperand(new WindLDR.DataClasses.Mnemonic(System.Drawing.Point.Empty, string.Empty, initPidMacro.Operand[i])));
            // offset counts from address + 5, so 4 + offset is the block's last line. After the
            // countdown ends the walk, offset is one past the last SET/RST; after a break, it is
            // the stopping line, which is one past the last line used.
            incrementaddressBy = 4 + offset;
        }

        /// <summary>
        /// For module type 1, keeps only the low 16 bits of the alarm and set point values when the
        /// data type or LinearConversionValue is 0. It does the same for the conversion limits when
        /// the data type is 0 and LinearConversionValue is 1, so a value read as -1 becomes 65535.
        /// </summary>
        private void PostProcessPIDSTInstruction(
            InitPidMacro initPidMacro)
        {
            if (initPidMacro.ModuleType == 1)
            {
                if (initPidMacro.DataType == 0 ||
                    initPidMacro.LinearConversionValue == 0)
                {
                    initPidMacro.HighAlarmValue =
                        (ushort)initPidMacro.HighAlarmValue;
                    initPidMacro.LowAlarmValue =
                        (ushort)initPidMacro.LowAlarmValue;
                    initPidMacro.SetPoint =
                        (ushort)initPidMacro.SetPoint;
                    initPidMacro.ATSetPoint =
                        (ushort)initPidMacro.ATSetPoint;
                }

                if (initPidMacro.DataType == 0 &&
                    initPidMacro.LinearConversionValue == 1)
                {
                    initPidMacro.ConversionMinimumValue =
                        (ushort)initPidMacro.ConversionMinimumValue;
                    initPidMacro.ConversionMaximumValue =
                        (ushort)initPidMacro.ConversionMaximumValue;
                }
            }
        }

        private bool ProcessHSC(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            if (address + 3 >= mnemonicList.GetMnemonicCount()) return false;
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1,
                GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
            rungElement.SetOperand(2,
                GetNewOperand(mnemonicList.GetMnemonic(address + 3)));
            incrementaddressBy = 3;
            return true;
        }

        private void ProcessNDATASet(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1,
                GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            var offset = 0;
            for (offset = 2;
                 address + offset < mnemonicList.GetMnemonicCount();
                 offset++)
            {
                if (!mnemonicList.GetMnemonic(address + offset).MnemonicCommand
                        .Equals(string.Empty)) break;
                rungElement.SetOperand(offset,
                    GetNewOperand(mnemonicList.GetMnemonic(address + offset)));
            }

            incrementaddressBy = offset - 1;
        }

        private void ProcessWKTBL(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            var offset = 0;
            for (offset = 1;
                 address + offset < mnemonicList.GetMnemonicCount();
                 offset++)
            {
                if (!mnemonicList.GetMnemonic(address + offset).MnemonicCommand
                        .Equals(string.Empty)) break;
                rungElement.SetOperand(offset,
                    GetNewOperand(mnemonicList.GetMnemonic(address + offset)));
            }

            incrementaddressBy = offset - 1;
        }

        private void ProcessTXDRXDCDISP(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            rungElement.SetOperand(0, GetNewOperand(mnemonicList.GetMnemonic(address)));
            rungElement.SetOperand(1,
                GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            rungElement.SetOperand(2,
                GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
            rungElement.SetOperand(3,
                GetNewOperand(mnemonicList.GetMnemonic(address + 3)));
            var nextOffset = SetCommunicationItems(address, mnemonicList, rungElement);

            // nextOffset is the first line after the items, so one less is the block's last line.
            incrementaddressBy = nextOffset - 1;
        }

        /// <summary>
        /// The command-less lines after the four operands are the dialog data, stored from slot 0 upward;
        /// returns the offset of the first line after them.
        /// </summary>
        private int SetCommunicationItems(int address, IMnemonicList mnemonicList, IRungElement rungElement)
        {
            var offset = 0;
            int slot = 0; bool joined = false;
            for (offset = 4;
                 address + offset < mnemonicList.GetMnemonicCount();
                 offset++)
            {
                if (!mnemonicList.GetMnemonic(address + offset).MnemonicCommand
                        .Equals(string.Empty)) break;
                // For a one-character line, the closing quote sits at index 2 and the bracket at
                // 3, so Substring(1, open - 2) keeps just the character. A lone control character
                // at index 1 becomes its two-digit hex code between apostrophes.
                var operand = mnemonicList.GetMnemonic(address + offset).Operand;
                // A string item comes as one line per character ("A"(41)); they join back into the item ("AB").
                int open = operand.StartsWith("\"") && operand.EndsWith(")") ? operand.LastIndexOf('(') : -1;
                // A control character ("\r"(0d)) joins a hex item ('0d0a'), as the dialog holds one and the listing writes it.
                if (open > 1) operand = open == 3 && char.IsControl(operand[1]) ? "'" + ((int)operand[1]).ToString("x2") + "'" : "\"" + operand.Substring(1, open - 2) + "\"";
                // A character line extends the previous slot only when that slot was also built
                // from character lines and both start with the same mark. The last mark of the old
                // text and the first of the new are dropped, so "A" and "B" give "AB". A quoted
                // line after a hex item opens a new slot.
                if (open > 1 && slot > 0 && joined && rungElement.GetCommunicationData(slot - 1)[0] == operand[0]) { string last = rungElement.GetCommunicationData(slot - 1); rungElement.SetCommunicationData(slot - 1, last.Substring(0, last.Length - 1) + operand.Substring(1)); continue; }
                // A plain line clears the flag, so the next character line opens a new slot.
                joined = open > 1;
                rungElement.SetCommunicationData(slot++, operand);
            }

            // Returned as the first offset past the items: the first line with a command, or the
            // list's end.
            return offset;
        }

        private void ProcessETXDERXD(
            ref int address,
            ref int incrementaddressBy,
            IMnemonicList mnemonicList,
            IRungElement rungElement)
        {
            var operandStruct = new OperandStruct(
                GlobalFunctions.IsFT1A(GlobalFunctions.PLCType) ||
                GlobalFunctions.IsFC6A(GlobalFunctions.PLCType)
                    ? EnumOperandFieldType.Allocation
                    : EnumOperandFieldType.Data_Register,
                false, mnemonicList.GetMnemonic(address).Operand);
            rungElement.SetOperand(0, operandStruct);
            rungElement.SetOperand(1,
                GetNewOperand(mnemonicList.GetMnemonic(address + 1)));
            rungElement.SetOperand(2,
                GetNewOperand(mnemonicList.GetMnemonic(address + 2)));
            rungElement.SetOperand(3,
                GetNewOperand(mnemonicList.GetMnemonic(address + 3)));
            var nextOffset = SetCommunicationItems(address, mnemonicList, rungElement);

            incrementaddressBy = nextOffset - 1;
        }
    }
}

/*
 * Encodes the operand mnemonics of the pulse-output instructions PWM, ZRN, PLS and RAMP into
 * machine-code bytes for the FC6A byte code. Both entry methods start at the channel mnemonic, put
 * a channel value into its fifth byte and write a mode byte from the mode-select text. They then
 * hand the following mnemonics to a settings helper for that instruction, and to
 * helper.ProcessAllocationNumber for the device operands. Byte sizes are added up in JMPsize, the
 * last mnemonic gets two padding bytes, and SetJumpSize gets the size at the channel position. The
 * settings helpers parse integers from operand text and write them in the word order chosen by
 * GlobalFunctions.IsEndianUpperWord.
 */
using WindLDR.Globals.Enums;
namespace WindLDR.DataClasses.PLCs
{
    using System;
    using System.Linq;
    using System.Text;
    using WindLDR.CommonInterfaces.LadderCompiler;
    using WindLDR.Globals.Functions;

    /// <summary>
    /// This class provides functionality to generate the byte code for the core FC6A.
    /// </summary>
    public partial class FC6ABinaryCodeGenerator : BinaryCodeGeneratorBase
    {
        #region Public Methods

        /// <summary>
        /// The method processes the operand for specific instructions like PLUS,MINUS,
        /// MULTIPLY etc.
        /// 
        /// This method expects to update the operands of the instruction like PLUS S1 S2 D in
        /// the machine code form.As each of the operand are basically addresses of the variable we need
        /// the exact address of that variable in the binary format.
        /// </summary>
        /// <param name="mnemonicList"></param>
        /// <param name="commandIndex"></param>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        public override int ProcessPulsTypeInstructionOperand(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            // Stays zero: operators other than PWM and ZRN fall through to the final return
            // without touching any mnemonic, so the caller is told nothing was consumed.
            int skip_count = 0;
            // PWM layout as consumed here: channel, mode select, four setting mnemonics in FC6A
            // Standard Mode only, then three device operands in standard mode or two otherwise.
            // numCurrentJumpSize counts every mnemonic after the channel; for standard mode that
            // is 1 + 4 + 3 = 8, and for the compatible modes 1 + 2 = 3.
            if (OperatorID == (int)OperatorIdentifier.ID_PWM)
            {
                //1 for command code and length
                int JMPsize = 2;
                int jumpCurrenPosition = commandIndex;
                int numCurrentJumpSize = 0;

                IMnemonic channel = mnemonicList.GetMnemonic(commandIndex);
                // The channel is read from the first character of the operand text, so only
                // single-digit channels can be expressed; a non-digit first character makes
                // Convert.ToUInt16 throw a FormatException, and an empty operand makes Substring
                // throw.
                int channelNumber = Convert.ToUInt16(channel.Operand.Replace("Compatible mode", "").Substring(0, 1));
                int channelNumOperand = GetProcessOperandForFC6APulseType(channelNumber, OperatorID);

                // The channel offset is added to whatever byte 4 already holds, and the sum is
                // truncated to a byte; for PWM, channel 2 adds 1 and channel 4 adds 3. The channel
                // mnemonic is then fixed at five bytes.
                channel.SetMachineCode(4, (byte)(channel.GetMachineCode(4) + channelNumOperand));
                channel.MachineCodeBytes = 5;
                commandIndex++;

                IMnemonic modeSelect = mnemonicList.GetMnemonic(commandIndex);
                modeSelect.MachineCodeBytes = 1;
                string result = modeSelect.Operand.Replace("Compatible mode", "").Trim();
                // Mode byte, by exact match on the trimmed text: 0 for standard, 1 and 2 for the
                // two named compatible modes, and 3 for any other text.
                if (result.Trim() == "FC6A Standard Mode")
                {
                    modeSelect.SetMachineCode(0x00, 0);

                }
                else if (result.Trim() == "FC4A Compatible Mode")
                {
                    modeSelect.SetMachineCode(0x00, 1);

                }
                else if (result.Trim() == "FC5A(except FC5A-D12X1E) Compatible Mode")
                {
                    modeSelect.SetMachineCode(0x00, 2);

                }
                else
                {
                    modeSelect.SetMachineCode(0x00, 3);

                }

                commandIndex++; //Set index to next byte
                numCurrentJumpSize++;

                // Only standard mode carries the settings block. ProcessPWMSetting encodes the
                // four mnemonics starting at commandIndex, and the fixed 10 added to JMPsize is
                // their share of the jump size.
                if (OperatorID == (int)OperatorIdentifier.ID_PWM && result.Trim() == "FC6A Standard Mode")
                {
                    ProcessPWMSetting(mnemonicList, commandIndex);
                    JMPsize += 10;
                    numCurrentJumpSize += 4;
                    commandIndex += 4;
                }

                int dcounter;
                if (result.Trim() == "FC6A Standard Mode")
                {
                    dcounter = 3;
                }
                else
                {
                    dcounter = 2;
                }

                // Always true inside this branch. The size that helper.ProcessAllocationNumber
                // returns for each device operand position i is added to the jump size, and
                // commandIndex moves past them so that commandIndex - 1 is the last mnemonic of
                // the instruction.
                if (OperatorID == (int)OperatorIdentifier.ID_PWM)
                {
                    for (int i = 0; i < dcounter; i++)
                    {
                        JMPsize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, helper.Timcnt, 0);
                    }
                    numCurrentJumpSize += dcounter;
                    commandIndex += dcounter;
                }
                
                JMPsize += 2;
                // The jump operand is carried as two extra bytes on the last mnemonic, matching
                // the 2 added to JMPsize just before; both must change together.
                mnemonicList.GetMnemonic(commandIndex - 1).MachineCodeBytes += 2; // to pad the jump operand size
                // SetJumpSize receives the channel position, the number of mnemonics that follow
                // it and the total byte size added up above.
                SetJumpSize(mnemonicList, jumpCurrenPosition, numCurrentJumpSize, JMPsize);

                return numCurrentJumpSize;
            }
            else if (OperatorID == (int)OperatorIdentifier.ID_ZRN)
            {

                // ZRN layout as consumed here: channel, mode select, then in FC6A Standard Mode
                // nine setting mnemonics followed by six device operands, and otherwise three
                // device operands. jumpCurrenPosition2 tracks the scan position past the mode
                // select, while commandIndex stays on the first setting mnemonic.
                int JMPsize = 4;
                int jumpCurrenPosition = commandIndex;
                int jumpCurrenPosition2 = commandIndex;

                IMnemonic channel = mnemonicList.GetMnemonic(commandIndex);
                int channelNumber = Convert.ToUInt16(channel.Operand.Replace("Compatible mode", "").Substring(0, 1));
                int channelNumOperand = GetProcessOperandForFC6APulseType(channelNumber, OperatorID);
            
                channel.SetMachineCode(4, (byte)(channel.GetMachineCode(4) + channelNumOperand));
                channel.MachineCodeBytes = 5;
                commandIndex++;

                IMnemonic modeSelect = mnemonicList.GetMnemonic(commandIndex);
                modeSelect.MachineCodeBytes = 1;
                // Only standard mode and the FC5A text get a mode byte here (0 and 2); any other
                // text leaves byte 0 as it was and is laid out like the compatible case below.
                string result = modeSelect.Operand.Replace("Compatible mode", "").Trim();
                if (result.Trim() == "FC6A Standard Mode")
                {
                    modeSelect.SetMachineCode(0x00, 0);
                    
                }
                else if (result.Trim() == "FC5A compatible mode")
                {
                    modeSelect.SetMachineCode(0x00, 2);
                   
                }

                commandIndex++; //Set index to next byte
                jumpCurrenPosition2 += 2;

                bool D2IsUsed = false;
                if (OperatorID == (int)OperatorIdentifier.ID_ZRN && result.Trim() == "FC6A Standard Mode")
                {
                    // With commandIndex on the first setting, commandIndex - 2 + 16 is the channel
                    // position plus 16, which is the last of the six device operands. An operand
                    // of "-" there means D2 is not used, and that decides the trigger byte in
                    // ProcessZRNSetting.
                    if (mnemonicList.GetMnemonic(commandIndex - 2 + 16).Operand == "-")
                    {
                        D2IsUsed = false;
                    }
                    else
                    {
                        D2IsUsed = true;
                    }
                    // ProcessZRNSetting advances jumpCurrenPosition2 by eight, leaving it on the
                    // ninth setting; the increment after it steps onto the first device operand.
                    ProcessZRNSetting(mnemonicList, ref jumpCurrenPosition2, D2IsUsed);
                    JMPsize += 28;
                    jumpCurrenPosition2++;
                }

                // In standard mode both ZRN mode texts give six device operands, and a standard
                // layout whose first setting matches neither leaves the count at zero. Outside
                // standard mode the count is three and JMPsize restarts at 2, dropping the initial
                // 4.
                int dcounter = 0;
                if (mnemonicList.GetMnemonic(commandIndex).Operand.Trim().Equals("ZRN Mode 0") && result.Trim() == "FC6A Standard Mode")
                {
                    dcounter = 6;
                    
                }
                else if (mnemonicList.GetMnemonic(commandIndex).Operand.Trim().Equals("ZRN Mode 1") && result.Trim() == "FC6A Standard Mode")
                {
                    dcounter = 6;
                    
                }
                else if (result.Trim() != "FC6A Standard Mode")
                {
                    dcounter = 3;
                    JMPsize = 2;
                }
                else if (mnemonicList.GetMnemonic(commandIndex + 1).Operand.Trim().Equals("ZRN Mode 1") && result.Trim() != "FC6A Standard Mode")
                {
                    dcounter = 5;
                    
                }

                if (OperatorID == (int)OperatorIdentifier.ID_ZRN)
                {
                    for (int i = 0; i < dcounter; i++)
                    {
                        JMPsize += helper.ProcessAllocationNumberForZRN(mnemonicList, jumpCurrenPosition2, i, helper.Timcnt, 0);
                    }
                    jumpCurrenPosition2 += dcounter;
                }

                // As with PWM, the two padding bytes on the last mnemonic pair with the 2 added to
                // JMPsize.
                JMPsize += 2;
                mnemonicList.GetMnemonic(jumpCurrenPosition2 - 1).MachineCodeBytes += 2; // to pad the jump operand size
                // The count passed is the number of mnemonics after the channel. Worked for
                // standard mode with the channel at c: settings occupy c+2 to c+10 and operands
                // c+11 to c+16, so jumpCurrenPosition2 ends at c+17 and the count is 17 - 1 = 16.
                // In compatible mode it ends at c+5, giving 4.
                SetJumpSize(mnemonicList, jumpCurrenPosition, jumpCurrenPosition2 - jumpCurrenPosition - 1, JMPsize);
                // commandIndex - 1 is the channel position plus one, so this returns the same
                // count that was passed to SetJumpSize.
                return jumpCurrenPosition2 - (commandIndex - 1);

            }
            return skip_count;
        }

        /// <summary>
        /// Encodes the nine ZRN setting mnemonics of FC6A Standard Mode, starting at index, and
        /// leaves index on the ninth, the direction mnemonic. The operating mode chosen by the
        /// first mnemonic is kept in initialOpeMode and decides how the second is encoded. D2IsUsed
        /// comes from the caller's check of the last device operand.
        /// </summary>
        void ProcessZRNSetting(IMnemonicList mnemonicList, ref int index, bool D2IsUsed)
        {

            IMnemonic imnemonic = mnemonicList.GetMnemonic(index);
            // Only the exact text "ZRN Mode 0" selects mode 0; any other text is encoded as mode
            // 1.
            if(imnemonic.Operand.Equals("ZRN Mode 0"))
            {
                imnemonic.SetMachineCode(0, 0);
                initialOpeMode = 0;
            }
            else
            {
                imnemonic.SetMachineCode(0, 1);
                initialOpeMode=1;
            }
            index = index + 1;

            // The trigger mnemonic is fixed at four bytes; only byte 0 varies, and bytes 1 to 3
            // are cleared below.
            IMnemonic Dimnemonic = mnemonicList.GetMnemonic(index);
            Dimnemonic.MachineCodeBytes = 4;
            if (initialOpeMode == 0)
            {
                Dimnemonic.SetMachineCode(0, 0);
                
            }
            else
            {
                string conditionText = mnemonicList.GetMnemonic(index).Operand;
                // In mode 1 the four branches amount to 0x80 when D2 is used, plus 0x01 when the
                // text lacks "turned on [0 to 1]"; for example, D2 used with that text absent
                // gives 0x81.
                if (!D2IsUsed && conditionText.Contains("turned on [0 to 1]"))
                {
                    Dimnemonic.SetMachineCode(0, 0x00);
                }
                else if (D2IsUsed && !conditionText.Contains("turned on [0 to 1]"))
                {
                    Dimnemonic.SetMachineCode(0, 0x81);
                   
                }
                else if (!D2IsUsed && !conditionText.Contains("turned on [0 to 1]"))
                {
                    Dimnemonic.SetMachineCode(0, 0x01);
                    
                }
                else if (D2IsUsed && conditionText.Contains("turned on [0 to 1]"))
                {
                    Dimnemonic.SetMachineCode(0, 0x80);
                   
                }
            }
           
            index = index + 1;
            for (int i = 1; i < 4; i++)
            {
                Dimnemonic.SetMachineCode(i, 0x00);
            }


            IMnemonic enablePulsCountingMnemonic = mnemonicList.GetMnemonic(index);
            string enablePulseCountingOperand = enablePulsCountingMnemonic.Operand;
            // Contains tests, checked in this order: Disable gives 0, Single gives 4 and Dual
            // gives 8. Text containing none of them leaves byte 0 unchanged.
            if (enablePulseCountingOperand.Contains("Disable"))
            {
                enablePulsCountingMnemonic.SetMachineCode(0, 0);
               
            }
            else if (enablePulseCountingOperand.Contains("Single"))
            {
                enablePulsCountingMnemonic.SetMachineCode(0, 4);
               
            }
            else if (enablePulseCountingOperand.Contains("Dual"))
            {
                enablePulsCountingMnemonic.SetMachineCode(0, 8);
                
            }


            index = index + 1;

            IMnemonic homeSwitchMnemonic = mnemonicList.GetMnemonic(index);
            // Substring(23) skips the fixed-length label ahead of the number. A shorter operand
            // throws ArgumentOutOfRangeException and a non-numeric remainder throws
            // FormatException, while leading or trailing spaces are accepted by Convert.ToInt32.
            byte[] homeSwitchBytes = BitConverter.GetBytes(Convert.ToInt32(homeSwitchMnemonic.Operand.Substring(23)));
            // BitConverter.GetBytes gives the bytes in host order, which is little-endian on the
            // usual platforms. With IsEndianUpperWord set they are copied unchanged; otherwise the
            // two 16-bit words are swapped. For 0x00012345 the bytes are 45 23 01 00, written as
            // 01 00 45 23 when the flag is off.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                homeSwitchMnemonic.SetMachineCode(0, homeSwitchBytes[0]);
                homeSwitchMnemonic.SetMachineCode(1, homeSwitchBytes[1]);
                homeSwitchMnemonic.SetMachineCode(2, homeSwitchBytes[2]);
                homeSwitchMnemonic.SetMachineCode(3, homeSwitchBytes[3]);

            }
            else
            {
                homeSwitchMnemonic.SetMachineCode(0, homeSwitchBytes[2]);
                homeSwitchMnemonic.SetMachineCode(1, homeSwitchBytes[3]);
                homeSwitchMnemonic.SetMachineCode(2, homeSwitchBytes[0]);
                homeSwitchMnemonic.SetMachineCode(3, homeSwitchBytes[1]);
            }

            index = index + 1;

            IMnemonic upperLimitSwitch = mnemonicList.GetMnemonic(index);
            // Same four-byte encoding as the home switch, with a 21-character label.
            byte[] limitSwitchBytes = BitConverter.GetBytes(Convert.ToInt32(upperLimitSwitch.Operand.Substring(21)));
            if (GlobalFunctions.IsEndianUpperWord)
            {
                upperLimitSwitch.SetMachineCode(0, limitSwitchBytes[0]);
                upperLimitSwitch.SetMachineCode(1, limitSwitchBytes[1]);
                upperLimitSwitch.SetMachineCode(2, limitSwitchBytes[2]);
                upperLimitSwitch.SetMachineCode(3, limitSwitchBytes[3]);

            }
            else
            {
                upperLimitSwitch.SetMachineCode(0, limitSwitchBytes[2]);
                upperLimitSwitch.SetMachineCode(1, limitSwitchBytes[3]);
                upperLimitSwitch.SetMachineCode(2, limitSwitchBytes[0]);
                upperLimitSwitch.SetMachineCode(3, limitSwitchBytes[1]);
            }

            index = index + 1;

            IMnemonic lowerLimitSwitch = mnemonicList.GetMnemonic(index);
            // Same encoding again, with a 22-character label.
            byte[] lowerSwitchBytes = BitConverter.GetBytes(Convert.ToInt32(lowerLimitSwitch.Operand.Substring(22)));
            if (GlobalFunctions.IsEndianUpperWord)
            {
                lowerLimitSwitch.SetMachineCode(0, lowerSwitchBytes[0]);
                lowerLimitSwitch.SetMachineCode(1, lowerSwitchBytes[1]);
                lowerLimitSwitch.SetMachineCode(2, lowerSwitchBytes[2]);
                lowerLimitSwitch.SetMachineCode(3, lowerSwitchBytes[3]);
            }
            else
            {
                lowerLimitSwitch.SetMachineCode(0, lowerSwitchBytes[2]);
                lowerLimitSwitch.SetMachineCode(1, lowerSwitchBytes[3]);
                lowerLimitSwitch.SetMachineCode(2, lowerSwitchBytes[0]);
                lowerLimitSwitch.SetMachineCode(3, lowerSwitchBytes[1]);

            }

            index = index + 1;

            IMnemonic limitSwithAndAlignmentPin = mnemonicList.GetMnemonic(index);
            // These two values keep only their two low-order bytes in host order, with no word
            // swap. Anything above 65535 loses its upper bytes, and a negative value keeps only
            // its low 16 bits.
            byte[] limitSwithAndAlignmentPinBytes = BitConverter.GetBytes(Convert.ToInt32(limitSwithAndAlignmentPin.Operand.Substring(18)));

            for (int i = 0; i < 2; i++)
            {
                limitSwithAndAlignmentPin.SetMachineCode(i, limitSwithAndAlignmentPinBytes[i]);
               
            }

            index = index + 1;

            IMnemonic alignmentPinMnemonic = mnemonicList.GetMnemonic(index);
            byte[] alignmentPinBytes = BitConverter.GetBytes(Convert.ToInt32(alignmentPinMnemonic.Operand.Substring(17)));
            for (int i = 0; i < 2; i++)
            {
                alignmentPinMnemonic.SetMachineCode(i, alignmentPinBytes[i]);
                
            }
            index = index + 1;

            IMnemonic direction = mnemonicList.GetMnemonic(index);
            string directionText = direction.Operand;
            // Only these two exact texts mean forward and leave bytes 0 and 1 at zero; every other
            // text writes 1 into byte 0.
            if (directionText== "Control Direction -" || directionText == "Control Direction \"Forward\"")
            {
                direction.SetMachineCode(0, 0);
                direction.SetMachineCode(1, 0);

            }
            else 
            {
                direction.SetMachineCode(0, 0);
                direction.SetMachineCode(0x00, 1);
                

            }

            // Bytes 2 to 7 of the direction mnemonic are always cleared.
            for (int i = 2; i < 8; i++)
            {
                direction.SetMachineCode(i, 0x00);
            }
            
        }
        /// <summary>
        /// Encodes the four PWM setting mnemonics of FC6A Standard Mode starting at index: pulse
        /// counting, output frequency, duty and preset value. The caller advances past them by four
        /// and adds a fixed 10 to the jump size.
        /// </summary>
        void ProcessPWMSetting(IMnemonicList mnemonicList, int index)
        {
            IMnemonic imnemonic = mnemonicList.GetMnemonic(index);
            imnemonic.MachineCodeBytes = 2;
            // Only this exact text, quotes included, enables counting (byte 0 = 1). The mnemonic
            // is two bytes, with byte 1 cleared as reserved.
            if (imnemonic.Operand.Equals("Pulse Counting \"Enabled\""))
            {
                imnemonic.SetMachineCode(0, 0x01);
            }
            else
            {
                imnemonic.SetMachineCode(0, 0x00);
            }

            //Set operand for reserve
            index++;
            imnemonic.SetMachineCode(1, 0x00);

            //SET operand for specify output pulse frequency
            IMnemonic specifyVal = mnemonicList.GetMnemonic(index);
            // Only the two low-order bytes of the frequency are written after the 23-character
            // label is cut off; the same Substring and parsing failures apply as in
            // ProcessZRNSetting.
            byte[] specifyBytes = BitConverter.GetBytes(Convert.ToInt32(specifyVal.Operand.Substring(23)));

            for (int i = 0; i < 2; i++)
            {
                specifyVal.SetMachineCode(i, specifyBytes[i]);
            }


            // set operand for duty
            index++;

            IMnemonic DutyVal = mnemonicList.GetMnemonic(index);
            byte[] dutyBytes = BitConverter.GetBytes(Convert.ToInt32(DutyVal.Operand.Substring(18)));

            // Writes as many low-order bytes as the duty mnemonic already declares, after the
            // 18-character label is cut off.
            for (int i = 0; i < DutyVal.MachineCodeBytes; i++)
            {
                DutyVal.SetMachineCode(i, dutyBytes[i]);
            }

            // set operand for preset value

            index++;

            IMnemonic presetValMnemonic = mnemonicList.GetMnemonic(index);
            byte[] presetPulseBytes = BitConverter.GetBytes(Convert.ToInt32(presetValMnemonic.Operand.Substring(13)));
            // The four-byte preset uses the same word swap as in ProcessZRNSetting when
            // IsEndianUpperWord is off; MachineCodeBytes then becomes 4, the length of an Int32's
            // bytes.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                presetValMnemonic.SetMachineCode(0, presetPulseBytes[0]);
                presetValMnemonic.SetMachineCode(1, presetPulseBytes[1]);
                presetValMnemonic.SetMachineCode(2, presetPulseBytes[2]);
                presetValMnemonic.SetMachineCode(3, presetPulseBytes[3]);
            }
            else
            {
                presetValMnemonic.SetMachineCode(0, presetPulseBytes[2]);
                presetValMnemonic.SetMachineCode(1, presetPulseBytes[3]);
                presetValMnemonic.SetMachineCode(2, presetPulseBytes[0]);
                presetValMnemonic.SetMachineCode(3, presetPulseBytes[1]);
                
            }
            presetValMnemonic.MachineCodeBytes = Convert.ToInt16(presetPulseBytes.Length);

        }

        /// <summary>
        /// Handles PLS and RAMP: channel, mode select, the instruction's settings block, then
        /// device operands, with the same jump-size bookkeeping as
        /// ProcessPulsTypeInstructionOperand. Unlike that method, it parses the whole channel
        /// operand and sets byte 4 to the channel minus one rather than adding to it.
        /// </summary>
        public override int ProcessPulsTypeInstructions(IMnemonicList mnemonicList, int commandIndex, int OperatorID)
        {
            //1 for command code and length
            int JMPsize = 2;
            int jumpCurrenPosition = commandIndex;
            int numCurrentJumpSize = 0;

            IMnemonic channel = mnemonicList.GetMnemonic(commandIndex);
            int channelNumber = Convert.ToUInt16(channel.Operand);
            // Channel 1 gives 0 and channel 4 gives 3; the int is cast to byte, so the value is
            // truncated to eight bits.
            channel.SetMachineCode(4, (byte)(channelNumber - 1));
            channel.MachineCodeBytes = 5;
            commandIndex++;

            IMnemonic modeSelect = mnemonicList.GetMnemonic(commandIndex);
            string result = modeSelect.Operand.Replace("Compatible mode", "").Trim();
            // A RAMP whose mode was never chosen (the bare title) lists, as in compatible mode, no
            // settings and two operands; its mode byte is 1.
            bool compatible = result == "FC5A Compatible Mode" || (OperatorID == (int)OperatorIdentifier.ID_RAMP && result != "FC6A Standard Mode");
            // Mode byte: 0 for standard, 2 for FC5A and 1 for a RAMP with any other text. A PLS
            // with any other text gets no mode byte here, and since compatible stays false it is
            // still laid out with settings and three operands.
            if (result.Trim() == "FC6A Standard Mode")
            {
                modeSelect.SetMachineCode(0x00, 0);

            }
            else if (result.Trim() == "FC5A Compatible Mode")
            {
                modeSelect.SetMachineCode(0x00, 2);
                
            }
            else if (compatible)
            {
                modeSelect.SetMachineCode(0x00, 1);
            }

            // The mode mnemonic is two bytes only for a standard-mode RAMP, judged by the channel
            // mnemonic's command text rather than by OperatorID.
            if ((mnemonicList.GetMnemonic(jumpCurrenPosition).MnemonicCommand == "RAMP") && (result == "FC6A Standard Mode"))
            {
                modeSelect.MachineCodeBytes = 2;
            }
            else
            {
                modeSelect.MachineCodeBytes = 1;
            }
            commandIndex++; //Set index to next byte
            numCurrentJumpSize++;


            // Process For PSL and RAMP
            switch (OperatorID)
            {
                // PLS has a three-mnemonic settings block whenever the mode is not FC5A; RAMP has
                // an eight-mnemonic block unless compatible. The fixed 10 and 18 added to JMPsize
                // are these blocks' share of the jump size.
                case (int)OperatorIdentifier.ID_PLS:
                    if (result.Trim() != "FC5A Compatible Mode")
                    {
                        JMPsize += 10;
                        ProcessPulsSetting(mnemonicList, commandIndex);
                        commandIndex += 3;
                        numCurrentJumpSize += 3;
                    }
                    break;
                case (int)OperatorIdentifier.ID_RAMP:
                    if (!compatible)
                    {
                        JMPsize += 18;
                        ProcessRAMPSetting(mnemonicList, commandIndex);
                        commandIndex += 8;
                        numCurrentJumpSize += 8;
                    }
                    break;
            }

            // Device operand count: two in compatible layouts, three otherwise. Worked for a
            // standard RAMP: 1 mode + 8 settings + 3 operands = 12 mnemonics after the channel;
            // for an FC5A PLS it is 1 + 2 = 3.
            int dcounter;
            if (compatible)
            {
                dcounter = 2;
            }
            else
            {
                dcounter = 3;
            }

            if (OperatorID == (int)OperatorIdentifier.ID_PLS || OperatorID == (int)OperatorIdentifier.ID_RAMP)
            {
                for (int i = 0; i < dcounter; i++)
                {
                    JMPsize += helper.ProcessAllocationNumber(mnemonicList, commandIndex, i, helper.Timcnt, 0);
                }
                commandIndex += dcounter;
                numCurrentJumpSize += dcounter;
            }
           
            JMPsize += 2;

            // As in the other method, the two padding bytes on the last mnemonic match the 2 added
            // to JMPsize, and the returned count is the one passed to SetJumpSize.
            mnemonicList.GetMnemonic(commandIndex - 1).MachineCodeBytes += 2; // to pad the jump operand size
            SetJumpSize(mnemonicList, jumpCurrenPosition, numCurrentJumpSize, JMPsize);
            return numCurrentJumpSize;
        }


        /// <summary>
        /// Maps a channel number from 1 to 4 to the offset added to byte 4 of the channel mnemonic.
        /// ZRN and PWM map 1 to 4 onto 0 to 3, and PLS maps them onto 0, 1, 10 and 13. Any other
        /// channel number or operator yields 0, the same as channel 1.
        /// </summary>
        int GetProcessOperandForFC6APulseType(int index, int operatorID)
        {
            int output = 0;

            if (operatorID == (int)OperatorIdentifier.ID_ZRN)
            {
                switch (index)
                {
                    case 1:
                        output = 0;
                        break;
                    case 2:
                        output = 1;
                        break;
                    case 3:
                        output = 2;
                        break;
                    case 4:
                        output = 3;
                        break;
                }
            }

            if (operatorID == (int)OperatorIdentifier.ID_PLS)
            {
                switch (index)
                {
                    case 1:
                        output = 0;
                        break;
                    case 2:
                        output = 1;
                        break;
                    case 3:
                        output = 10;
                        break;
                    case 4:
                        output = 13;
                        break;
                }
            }

            if (operatorID == (int)OperatorIdentifier.ID_PWM)
            {
                switch (index)
                {
                    case 1:
                        output = 0;
                        break;
                    case 2:
                        output = 1;
                        break;
                    case 3:
                        output = 2;
                        break;
                    case 4:
                        output = 3;
                        break;
                }
            }


            return output;
        }

        /// <summary>
        /// Encodes the three PLS setting mnemonics starting at index: pulse counting, output
        /// frequency and preset value. Unlike the PWM version, labels are removed with Replace and
        /// Trim, and both numbers take four bytes with the IsEndianUpperWord word swap.
        /// </summary>
        void ProcessPulsSetting(IMnemonicList mnemonicList, int index)
        {
            IMnemonic imnemonic = mnemonicList.GetMnemonic(index);
            imnemonic.MachineCodeBytes = 2;
            // Exact text without quotes, unlike the PWM setting; anything else disables counting.
            if (imnemonic.Operand.Equals("Pulse Counting Enabled"))
            {
                imnemonic.SetMachineCode(0, 0x01);
            }
            else
            {
                imnemonic.SetMachineCode(0, 0x00);
            }

            //Set operand for reserve
            index++;
            imnemonic.SetMachineCode(1, 0x00);

            //SET operand for specify output pulse frequency
            IMnemonic specifyVal = mnemonicList.GetMnemonic(index);
            byte[] specifyBytes = BitConverter.GetBytes(Convert.ToInt32(specifyVal.Operand.Replace("Output pulse frequency", "").Trim())); //Operand length = 23(Output pulse frequency)

            // The frequency keeps the byte count the mnemonic already declares; only the preset
            // below has MachineCodeBytes set to 4.
            if (GlobalFunctions.IsEndianUpperWord)
            {
                specifyVal.SetMachineCode(0, specifyBytes[0]);
                specifyVal.SetMachineCode(1, specifyBytes[1]);
                specifyVal.SetMachineCode(2, specifyBytes[2]);
                specifyVal.SetMachineCode(3, specifyBytes[3]);
            }
            else
            {
                specifyVal.SetMachineCode(0, specifyBytes[2]);
                specifyVal.SetMachineCode(1, specifyBytes[3]);
                specifyVal.SetMachineCode(2, specifyBytes[0]);
                specifyVal.SetMachineCode(3, specifyBytes[1]);
            }



            // set operand for preset pulses
            index++;

            IMnemonic presetValMnemonic = mnemonicList.GetMnemonic(index);
            // Convert.ToInt32 throws FormatException if anything but a number remains after the
            // label is removed.
            byte[] presetPulseBytes = BitConverter.GetBytes(Convert.ToInt32(presetValMnemonic.Operand.Replace("Preset value", "").Trim())); //Operand length = 13 (Preset value)
            if (GlobalFunctions.IsEndianUpperWord)
            {
                presetValMnemonic.SetMachineCode(0, presetPulseBytes[0]);
                presetValMnemonic.SetMachineCode(1, presetPulseBytes[1]);
                presetValMnemonic.SetMachineCode(2, presetPulseBytes[2]);
                presetValMnemonic.SetMachineCode(3, presetPulseBytes[3]);
            }
            else
            {
                presetValMnemonic.SetMachineCode(0, presetPulseBytes[2]);
                presetValMnemonic.SetMachineCode(1, presetPulseBytes[3]);
                presetValMnemonic.SetMachineCode(2, presetPulseBytes[0]);
                presetValMnemonic.SetMachineCode(3, presetPulseBytes[1]);
            }
            presetValMnemonic.MachineCodeBytes = Convert.ToInt16(presetPulseBytes.Length);

        }


        /// <summary>
        /// Encodes the eight RAMP setting mnemonics of FC6A Standard Mode starting at index, in the
        /// order that the caller's +8 skips: absolute position, reversible control, frequency
        /// curve, steady frequency, initial frequency, change rate, direction and preset value. The
        /// first three produce no bytes of their own; their flags are combined into byte 0 of the
        /// reversible-control mnemonic.
        /// </summary>
        void ProcessRAMPSetting(IMnemonicList mnemonicList, int index)
        {
            // Flags are ORed together; for example, absolute position with dual reversible control
            // and an S-shaped curve gives 0x02 | 0x08 | 0x10 = 0x1A. Any text that does not match
            // contributes no bit.
            byte modeSelect = 0;
            if (mnemonicList.GetMnemonic(index).Operand == "Absolute Position Mode Enabled")
            {
                modeSelect = 0x02;//Enable absolute position

            }
            else
            {
                modeSelect = 0x00;

            }

            index++;

            IMnemonic reversibleControl = mnemonicList.GetMnemonic(index);
            if (reversibleControl.Operand.Equals("Reversible Control Single"))
            {
                modeSelect |= 0x04;//Enable two-phase reversible control mode.
            }
            else if (reversibleControl.Operand.Equals("Reversible Control Dual"))
            {
                modeSelect |= 0x08;//Two pulse outputs
            }

            index++;
            if (mnemonicList.GetMnemonic(index).Operand.Equals("Frequency change curve S-shaped curve"))
            {
                modeSelect |= 0x10;
            }

            index++;
            // Written only now, after the curve mnemonic has been read, so all three flags are
            // included.
            reversibleControl.SetMachineCode(0, modeSelect);



            // Both frequencies are fixed at four bytes and use the IsEndianUpperWord word swap;
            // the labels, with their trailing space, are removed before parsing.
            IMnemonic steadyPulseFrequency = mnemonicList.GetMnemonic(index);
            steadyPulseFrequency.MachineCodeBytes = 4;
            byte[] sdfBytes = BitConverter.GetBytes(Convert.ToInt32(steadyPulseFrequency.Operand.Replace("Steady Pulse Frequency ", "").Trim()));
            if (GlobalFunctions.IsEndianUpperWord)
            {
                steadyPulseFrequency.SetMachineCode(0, sdfBytes[0]);
                steadyPulseFrequency.SetMachineCode(1, sdfBytes[1]);
                steadyPulseFrequency.SetMachineCode(2, sdfBytes[2]);
                steadyPulseFrequency.SetMachineCode(3, sdfBytes[3]);
            }
            else
            {
                steadyPulseFrequency.SetMachineCode(0, sdfBytes[2]);
                steadyPulseFrequency.SetMachineCode(1, sdfBytes[3]);
                steadyPulseFrequency.SetMachineCode(2, sdfBytes[0]);
                steadyPulseFrequency.SetMachineCode(3, sdfBytes[1]);
            }

            index++;
            IMnemonic initialPulseFrequency = mnemonicList.GetMnemonic(index);
            initialPulseFrequency.MachineCodeBytes = 4;
            byte[] ipf = BitConverter.GetBytes(Convert.ToInt32(initialPulseFrequency.Operand.Replace("Initial Pulse Frequency ","").Trim()));
            if (GlobalFunctions.IsEndianUpperWord)
            {
                initialPulseFrequency.SetMachineCode(0, ipf[0]);
                initialPulseFrequency.SetMachineCode(1, ipf[1]);
                initialPulseFrequency.SetMachineCode(2, ipf[2]);
                initialPulseFrequency.SetMachineCode(3, ipf[3]);
            }
            else
            {
                initialPulseFrequency.SetMachineCode(0, ipf[2]);
                initialPulseFrequency.SetMachineCode(1, ipf[3]);
                initialPulseFrequency.SetMachineCode(2, ipf[0]);
                initialPulseFrequency.SetMachineCode(3, ipf[1]);
            }

            index++;
            IMnemonic frequencyChange = mnemonicList.GetMnemonic(index);
            byte[] freqChangeBytes = BitConverter.GetBytes(Convert.ToInt32(frequencyChange.Operand.Replace("Frequency Change Rate ","").Trim()));

            // The change rate and the direction write as many low-order bytes as their mnemonics
            // already declare, with no word swap.
            for (int i = 0; i < frequencyChange.MachineCodeBytes; i++)
            {
                frequencyChange.SetMachineCode(i, freqChangeBytes[i]);
            }

            index++;
            IMnemonic reverseOperation = mnemonicList.GetMnemonic(index);
            int reverseOperand = 0;
            // Only the exact text "Control Direction Reverse" gives 1; every other text gives 0.
            if (reverseOperation.Operand.Equals("Control Direction Reverse"))
            {
                reverseOperand = 1;
            }
            byte[] reverseBytes = BitConverter.GetBytes(reverseOperand);

            for (int i = 0; i < reverseOperation.MachineCodeBytes; i++)
            {
                reverseOperation.SetMachineCode(i, reverseBytes[i]);
            }

            index++;

            IMnemonic presetVal = mnemonicList.GetMnemonic(index);
            // There is no Trim here, but Convert.ToInt32 accepts surrounding whitespace; the
            // remaining text must still be a number.
            byte[] presetPulseBytes = BitConverter.GetBytes(Convert.ToInt32(presetVal.Operand.Replace("Preset Value ", "").ToString())); //Operand Length 13
            if (GlobalFunctions.IsEndianUpperWord)
            {
                presetVal.SetMachineCode(0, presetPulseBytes[0]);
                presetVal.SetMachineCode(1, presetPulseBytes[1]);
                presetVal.SetMachineCode(2, presetPulseBytes[2]);
                presetVal.SetMachineCode(3, presetPulseBytes[3]);
            }
            else
            {
                presetVal.SetMachineCode(0, presetPulseBytes[2]);
                presetVal.SetMachineCode(1, presetPulseBytes[3]);
                presetVal.SetMachineCode(2, presetPulseBytes[0]);
                presetVal.SetMachineCode(3, presetPulseBytes[1]);
            }

            // The preset's byte count is set to 4 only after its bytes are written.
            presetVal.MachineCodeBytes = Convert.ToInt16(presetPulseBytes.Length);
        }


        #endregion Public Methods
    }
}

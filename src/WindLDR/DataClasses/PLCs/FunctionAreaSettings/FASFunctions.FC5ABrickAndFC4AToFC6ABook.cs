/*
 * Converts the function area settings of an older FC4A/FC5A-family project into an FC6A book-type
 * settings object, with one ModifyFAS overload for each older settings class. Each overload first
 * initializes the target, then copies or translates the settings group by group: run/stop inputs,
 * keep/clear operand ranges, high-speed special input codes, input filters, communication port
 * blocks and passwords. It then runs the module-editor conversions. Where the code drops a setting
 * it usually adds a warning through AddFASWarningToInfoWindow instead of failing. The FC5A
 * overload also appends port labels to the shared isModbusConfigured collection, advancing
 * isMobusKeyValue, and sets the static GlobalFunctions.IsEndianUpperWord flag. Both overloads end
 * by flushing the data members into the FAS blocks, so every field assignment has to come before
 * that step.
 */
using System;
using System.Collections;
//PRQA S 3401 EOF
//PRQA S 3265 EOF

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// Function area setting conversion functions
    /// </summary>
    public partial class FASFunctions
    {
        #region methods
        /// <summary>
        /// Modifiy FAS data
        /// </summary>
        /// <param name="fasFC6ABookNew">FC6A function area setting</param>
        /// <param name="newPLC">New PLC</param>
        /// <param name="fasFC5ABrickOld">FC4A/5A/5B function area setting</param>
        /// <param name="oldPLC">Old PLC</param>
        /// <param name="ladder">Ladder</param>
        /// <returns>Function area setting data</returns>
        public CommonInterfaces.RungManagement.IFunctionAreaSettings ModifyFAS(FAS_FC6A_Book fasFC6ABookNew,
                            CommonInterfaces.RungManagement.IPlc newPLC, FAS_FC5A_Brick fasFC5ABrickOld,
                                    CommonInterfaces.RungManagement.IPlc oldPLC, CommonInterfaces.RungManagement.ILadder ladder)
        {
            // Initialize FAS data
            fasFC6ABookNew.InitializeFunctionAreaSetting();

            //Copy setting values
            fasFC6ABookNew.StopInput = fasFC5ABrickOld.StopInput;
            // These settings are copied as they are. InitializeFunctionAreaSetting has already
            // reset the target, so any field this method does not assign keeps its initialized
            // value.
            fasFC6ABookNew.ResetInput = fasFC5ABrickOld.ResetInput;
            fasFC6ABookNew.RunStopSelectionAtError = fasFC5ABrickOld.RunStopSelectionAtError;
            // The power-up run/stop selection is carried over here; the FC4A overload leaves it at
            // its initialized value.
            fasFC6ABookNew.RunStopSelectionAtPowerUp = fasFC5ABrickOld.RunStopSelectionAtPowerUp;

            // Bit 0x08 of the AS-Interface master byte only produces a warning; nothing about the
            // AS-Interface master is written to the target.
            if ((fasFC5ABrickOld.ASInterfaceMaster & 0x08) != 0)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FLASHING_MODE_SETTING_WARNING"));
            }

            // Each operand range follows the same two steps. ConvertKeepClearAddress may rewrite
            // the 16-bit first and last addresses by ref for the new PLC, and the results are then
            // widened with ConvertAddress16to32. The keep/clear step works on ushort values, so it
            // has to run before the widening.
            ushort FirstOperand = fasFC5ABrickOld.InternalRelayFirstOperand;
            ushort LastOperand = fasFC5ABrickOld.InternalRelayLastOperand;
            //Internal Relays
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.InternalRelay);
            // The first and last operands are widened separately and stored in the target's 32-bit
            // fields.
            fasFC6ABookNew.InternalRelayFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.InternalRelayLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Shift Registers
            FirstOperand = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            // FirstOperand and LastOperand are reused for every range. They must be reloaded from
            // the source before each ConvertKeepClearAddress call, because the previous call may
            // have rewritten them by ref.
            LastOperand = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.ShiftRegister);
            fasFC6ABookNew.ShiftRegisterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.ShiftRegisterLastOperand 
                        = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Data Registers
            FirstOperand = fasFC5ABrickOld.DataRegisterFirstOperand;
            // Data registers follow the same reload, keep/clear and widen sequence, with
            // DataRegister passed as the operand type to the keep/clear step.
            LastOperand = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.DataRegister);
            fasFC6ABookNew.DataRegisterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.DataRegisterLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Counters
            FirstOperand = fasFC5ABrickOld.CounterFirstOperand;
            // Counters follow the same sequence, with Counter passed as the operand type to the
            // keep/clear step.
            LastOperand = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.Counter);
            fasFC6ABookNew.CounterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.CounterLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Special Inputs
            if (!(fasFC6ABookNew.IsEnabledTwoPhaseHSCx6Mode()))
            {
                // Special inputs are translated only when the target's two-phase HSC x6 mode is
                // off; otherwise the else branch drops all four groups with one warning. Each
                // group runs the same decision chain on its old code byte and writes one new code.
                byte SpecialInput = fasFC5ABrickOld.SpecialInputGroup1;
                byte HSCComparisonOutput = fasFC5ABrickOld.HSCComparisonOutputGroup1;
                byte ConvertedSpecialInput = 0x01;              //0x01 is disable

                // The first matching test wins. If bit 0x80 is clear the result is 0x01. If bit
                // 0x40 is set, a warning is added and 0x01 is kept. If bit 0x04 is set the result
                // is 37 for exactly 0x86 and 21 otherwise. Exactly 0x82 gives 36, exactly 0x81
                // gives 20, and anything else with 0x80 set gives 52. For example, 0xC1 hits the
                // 0x40 test first and stays disabled.
                if ((SpecialInput & 0x80) == 0)
                { 
                    ConvertedSpecialInput = 0x01; 
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
                }
                else if ((SpecialInput & 0x04) != 0)         // Temporary Counting
                {
                    // 0x86 sets bits 0x80, 0x04 and 0x02, so it passes the 0x04 test and is the
                    // only value that gives 37 here. Codes such as 0x84, 0x85, 0x87 or 0x8C give
                    // 21.
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    // Only the exact value 0x82 reaches this branch; for example, 0x92 falls
                    // through to the reset-input code 52.
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    // This branch is reached for codes that have 0x80 set, have neither 0x40 nor
                    // 0x04, and are neither 0x81 nor 0x82, such as 0x80 or 0x83.
                    ConvertedSpecialInput = 52;
                }

                // Group 1 is written even when the 0x40 warning fired; in that case the target
                // group is set to 0x01.
                fasFC6ABookNew.SpecialInputGroup1 = ConvertedSpecialInput;

                // Groups 2 to 4 repeat the group 1 chain with their own source bytes.
                SpecialInput = fasFC5ABrickOld.SpecialInputGroup2;
                HSCComparisonOutput = fasFC5ABrickOld.HSCComparisonOutputGroup2;
                // The reset to 0x01 keeps the previous group's result from carrying over when the
                // 0x40 branch leaves the variable unassigned.
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                // The HSC warning in this group is formatted with "2", the group number, so each
                // warning names its own group.
                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }

                fasFC6ABookNew.SpecialInputGroup2 = ConvertedSpecialInput;

                // Group 3 repeats the chain; for example, a source byte 0x81 gives 20.
                SpecialInput = fasFC5ABrickOld.SpecialInputGroup3;
                HSCComparisonOutput = fasFC5ABrickOld.HSCComparisonOutputGroup3;
                // The reset here serves the same purpose as in group 2.
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                fasFC6ABookNew.SpecialInputGroup3 = ConvertedSpecialInput;

                // Group 4 repeats the chain; for example, a source byte 0x00 has bit 0x80 clear
                // and gives 0x01.
                SpecialInput = fasFC5ABrickOld.SpecialInputGroup4;
                HSCComparisonOutput = fasFC5ABrickOld.HSCComparisonOutputGroup4;
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                // This is the last special-input assignment; the HSC comparison output values read
                // above are not written to the target.
                fasFC6ABookNew.SpecialInputGroup4 = ConvertedSpecialInput;
            }
            else
            {
                // One warning covers all four groups, and the target's special input groups keep
                // their initialized values.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0"));
            }

            //Input Filters
            fasFC6ABookNew.InputFilters[0] = fasFC5ABrickOld.InputFilterGroup1;
            // The eight target filter entries are filled from four source groups. Groups 1 and 2
            // map one-to-one, group 3 fills entries 2 and 3, and group 4 fills entries 4 through
            // 7.
            fasFC6ABookNew.InputFilters[1] = fasFC5ABrickOld.InputFilterGroup2;
            fasFC6ABookNew.InputFilters[2] = fasFC5ABrickOld.InputFilterGroup3; 
            fasFC6ABookNew.InputFilters[3] = fasFC5ABrickOld.InputFilterGroup3; //Set the same way for I3-0 to I3-7
            fasFC6ABookNew.InputFilters[4] = fasFC5ABrickOld.InputFilterGroup4;
            fasFC6ABookNew.InputFilters[5] = fasFC5ABrickOld.InputFilterGroup4; //Set the same way for I4-0 to I4-7
            fasFC6ABookNew.InputFilters[6] = fasFC5ABrickOld.InputFilterGroup4; //Set the same way for I5-0 to I5-7
            fasFC6ABookNew.InputFilters[7] = fasFC5ABrickOld.InputFilterGroup4; //Set the same way for I6-0 to I6-7

            //Timer Interrupt Interval
            fasFC6ABookNew.TimerInterruptIntervals[0] = fasFC5ABrickOld.TimerInterruptInterval;

            // block holds each port's bytes in turn. configurationPort3 (four bytes) is the
            // reference for the four-byte blocks of ports 1 and 2, and configuration (five bytes)
            // is the reference for the byte-array settings of the higher ports.
            // StructuralEqualityComparer also compares lengths, so each reference can only match a
            // block of its own length.
            byte[] block = null;
            byte[] configuration = new byte[] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            byte[] configurationPort3 = new byte[] { 0xFF, 0x32, 0x13, 0x00 };

            // An FC6A-PC1 cartridge module is added for both positions 1 and 2 before the port
            // blocks are converted. The FC4A overload adds the second one only for non-FC4A
            // sources.
            AddCartridgeModule(1, "FC6A-PC1", fasFC6ABookNew, ladder);
            AddCartridgeModule(2, "FC6A-PC1", fasFC6ABookNew, ladder);

            // Port1
            block = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort1);

            // BitConverter.GetBytes on the uint gives four bytes in host byte order, so on a
            // little-endian host block[3] is the top byte of the parameter word. The port is
            // dropped with a warning if that byte's low nibble is nonzero or its high nibble is 5,
            // 7, 8 or 9. For example, 0x61 and 0x50 are dropped, while 0x60 and 0x00 pass.
            if (((block[3] & 0x0F) != 0x00)
                    || ((block[3] & 0xF0) == 0x50)
                    || ((block[3] & 0xF0) == 0x70)
                    || ((block[3] & 0xF0) == 0x80)
                    || ((block[3] & 0xF0) == 0x90))
            {
                //Port settings are lost
                AddFASWarningToInfoWindow(
                    string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
            }
            else
            {
                // For a block that is kept, a mismatch with configurationPort3 together with byte
                // 3 equal to 0x00 and byte 0 not 0xFF clears byte 0 and adds a warning. Otherwise
                // SetComOptionToFC6A rewrites the block by ref. For example, FF 32 13 00 goes to
                // SetComOptionToFC6A, while 01 32 13 00 warns and becomes 00 32 13 00.
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(configurationPort3, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                {
                    //Mode Selection Input setting has been lost.
                    AddFASWarningToInfoWindow(
                        xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    // Only byte 0 is cleared; the other bytes are stored unchanged, and
                    // SetComOptionToFC6A is not applied on this path.
                    block[0] = 0x00;
                }
                else
                {
                    // This call is also reached whenever byte 3 is nonzero, so the 0x60 test below
                    // reads the block as this call leaves it.
                    SetComOptionToFC6A(ref block);
                }

                // The parameters and slave number are written only on the path where the port is
                // kept; a dropped port keeps the initialized target values.
                fasFC6ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(block, 0);
                // Ports 1 and 2 take the slave number from the source device number fields, while
                // ports 4 to 6 take it from byte 4 of their blocks.
                fasFC6ABookNew.CommunicationSlaveNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
                if ((block[3] & 0xF0) == 0x60)
                {
                    // A byte 3 high nibble of 6 records the old port label under the current
                    // isMobusKeyValue, and the post-increment gives the next recorded port a new
                    // key. The labels are the old port numbers: "1" and "2" here, and "3" to "5"
                    // for the FC6B-only ports.
                    isModbusConfigured.Add(isMobusKeyValue++, "1");               
                }
            }
            
            // Port2
            block = BitConverter.GetBytes(fasFC5ABrickOld.CommunicationParametersPort2);

            // Port 2 repeats the port 1 checks on CommunicationParametersPort2, and its warning
            // carries the number 2.
            if (((block[3] & 0x0F) != 0x00)
                    || ((block[3] & 0xF0) == 0x50)
                    || ((block[3] & 0xF0) == 0x70)
                    || ((block[3] & 0xF0) == 0x80)
                    || ((block[3] & 0xF0) == 0x90))
            {
                //Port settings are lost
                AddFASWarningToInfoWindow(
                    string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
            }
            else
            {
                // This is the same mode-selection test against the four-byte reference as for port
                // 1.
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(configurationPort3, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                {
                    //Mode Selection Input setting has been lost.
                    AddFASWarningToInfoWindow(
                        xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    block[0] = 0x00;
                }
                else
                {
                    SetComOptionToFC6A(ref block);
                }

                fasFC6ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(block, 0);
                fasFC6ABookNew.CommunicationSlaveNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
                if ((block[3] & 0xF0) == 0x60)
                {
                    // Port 2 is recorded as "2" under the next key if port 1 was recorded before
                    // it.
                    isModbusConfigured.Add(isMobusKeyValue++, "2");
                }
            }

            //Only FC6B can refer port 4 to port 6
            if (oldPLC.GetPLCType() == Globals.Enums.EnumPLCTypes.enumFC6B)
            {
                // Port4
                block = fasFC5ABrickOld.CommunicationSettingsPort3;

                // This runs only when oldPLC reports enumFC6B. The source's byte-array settings
                // for ports 3, 4 and 5 go to target ports 4, 5 and 6, while the warnings use the
                // old numbers 3 to 5. These blocks are read directly rather than built by
                // BitConverter, and byte 4 is read below, so each must hold at least five bytes.
                if (((block[3] & 0x0F) != 0x00)
                        || ((block[3] & 0xF0) == 0x50)
                        || ((block[3] & 0xF0) == 0x70)
                        || ((block[3] & 0xF0) == 0x80)
                        || ((block[3] & 0xF0) == 0x90))
                {
                    //Port settings are lost
                    AddFASWarningToInfoWindow(
                        string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
                }
                else
                {
                    // The comparison uses the five-byte configuration, so byte 4 takes part in the
                    // match. FF 32 13 00 00 matches, while FF 32 13 00 01 does not but still
                    // reaches SetComOptionToFC6A because its byte 0 is 0xFF.
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(configuration, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                    {
                        //Mode Selection Input setting has been lost.
                        AddFASWarningToInfoWindow(
                            xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                        block[0] = 0x00;
                    }
                    else
                    {
                        SetComOptionToFC6A(ref block);
                    }

                    // BitConverter.ToUInt32 reads only bytes 0 to 3; byte 4 goes separately into
                    // the slave number on the next line.
                    fasFC6ABookNew.CommunicationParametersPort4 = BitConverter.ToUInt32(block, 0);
                    fasFC6ABookNew.CommunicationSlaveNoPort4 = block[4];
                    if ((block[3] & 0xF0) == 0x60)
                    {
                        isModbusConfigured.Add(isMobusKeyValue++, "3");
                    }
                }

                // Port5
                block = fasFC5ABrickOld.CommunicationSettingsPort4;

                // Old port 4 becomes target port 5 under the same tests, and its warning carries
                // the number 4.
                if (((block[3] & 0x0F) != 0x00)
                        || ((block[3] & 0xF0) == 0x50)
                        || ((block[3] & 0xF0) == 0x70)
                        || ((block[3] & 0xF0) == 0x80)
                        || ((block[3] & 0xF0) == 0x90))
                {
                    //Port settings are lost
                    AddFASWarningToInfoWindow(
                        string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
                }
                else
                {
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(configuration, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                    {
                        //Mode Selection Input setting has been lost.
                        AddFASWarningToInfoWindow(
                            xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                        block[0] = 0x00;
                    }
                    else
                    {
                        SetComOptionToFC6A(ref block);
                    }

                    fasFC6ABookNew.CommunicationParametersPort5 = BitConverter.ToUInt32(block, 0);
                    fasFC6ABookNew.CommunicationSlaveNoPort5 = block[4];
                    if ((block[3] & 0xF0) == 0x60)
                    {
                        isModbusConfigured.Add(isMobusKeyValue++, "4");
                    }
                }

                // Port6
                block = fasFC5ABrickOld.CommunicationSettingsPort5;

                // Old port 5 becomes target port 6 under the same tests, and its warning carries
                // the number 5.
                if (((block[3] & 0x0F) != 0x00)
                        || ((block[3] & 0xF0) == 0x50)
                        || ((block[3] & 0xF0) == 0x70)
                        || ((block[3] & 0xF0) == 0x80)
                        || ((block[3] & 0xF0) == 0x90))
                {
                    //Port settings are lost
                    AddFASWarningToInfoWindow(
                        string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
                }
                else
                {
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(configuration, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                    {
                        //Mode Selection Input setting has been lost.
                        AddFASWarningToInfoWindow(
                            xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                        block[0] = 0x00;
                    }
                    else
                    {
                        SetComOptionToFC6A(ref block);
                    }

                    fasFC6ABookNew.CommunicationParametersPort6 = BitConverter.ToUInt32(block, 0);
                    fasFC6ABookNew.CommunicationSlaveNoPort6 = block[4];
                    if ((block[3] & 0xF0) == 0x60)
                    {
                        isModbusConfigured.Add(isMobusKeyValue++, "5");
                    }
                }
            }

            // This warning is added once per FC6B conversion, after all three ports, whether or
            // not any of them was dropped.
            if (oldPLC.GetPLCType() == Globals.Enums.EnumPLCTypes.enumFC6B)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COM_PORTS_FC4A5A_TO_FC6B_PLUS_1",
                    "The communication settings for port 3 to 5 are copied to the communication settings for port 4 to 6."));
            }

            // The device numbers for ports 1 and 2 are written here even for ports dropped by the
            // checks above; the datalink settings are copied as they are.
            fasFC6ABookNew.CommunicationDeviceNoPort1 = fasFC5ABrickOld.CommunicationDeviceNoPort1;
            fasFC6ABookNew.CommunicationDeviceNoPort2 = fasFC5ABrickOld.CommunicationDeviceNoPort2;
            fasFC6ABookNew.DatalinkCommunicationSettings = fasFC5ABrickOld.DatalinkCommunicationSettings;

            //Communication Refresh will not be converted
            if (fasFC5ABrickOld.IsRefreshIn10msSelected)
            {
                // This only adds a warning; no refresh setting is written to the target.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_REFRESH_LOST_0", "Communication Refresh setting has been lost."));
            }

            //Communication Option will not be converted
            if (fasFC5ABrickOld.IsClearDRsForSlaveAddresses)
            {
                // Likewise, the option to clear DRs for slave addresses is reported but not
                // carried over.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_OPTION_LOST_0", "Communication Option setting has been lost."));
            }

            // This writes a static flag shared through GlobalFunctions, so its value stays in
            // place after this method returns.
            Globals.Functions.GlobalFunctions.IsEndianUpperWord = fasFC5ABrickOld.IsEndianUpperWord;
            // The OR can only set bit 0x10. A lower-word source sets it, and an upper-word source
            // leaves the Endian byte as initialized; for example, an initialized 0x00 becomes 0x10
            // or stays 0x00.
            fasFC6ABookNew.Endian = (byte)(fasFC6ABookNew.Endian | (fasFC5ABrickOld.IsEndianUpperWord ? 0x00 : 0x10));

            // The key matrix settings are moved using the two PLC objects rather than the settings
            // objects.
            TransferKeyMatrixSettings(newPLC, oldPLC);

            // Passwords

            fasFC6ABookNew.UserProgramProtectionMode = fasFC5ABrickOld.UserProgramProtectionMode;
            fasFC6ABookNew.UserProgramProtectionPassword = fasFC5ABrickOld.UserProgramProtectionPassword;
            // Both mode bits in 0x06 must be set; for example, mode 0x07 passes, while mode 0x02
            // leaves the password untouched.
            if ((fasFC6ABookNew.UserProgramProtectionMode & 0x06) == 0x06)
            {
                // The mask clears only bit 7 of the password's lowest byte; for example, a low
                // byte of 0x85 becomes 0x05 and all higher bytes are kept.
                fasFC6ABookNew.UserProgramProtectionPassword &= 0XFFFFFFFFFFFFFF7F;
            }
            //Module setting
            //FC4A-HPP4C1-SETTINGS, FC4A-AJ44A2-SETTINGS, FC4A-H4XA6-SETTINGS, FC4A-SIF424
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABookNew, ladder);

            //FC5E-PID2-SETTINGS, FC5E-PID1-SETTINGS to FC6A-AP14A-SETTINGS
            ConvertFC5APIDModuletoFC6AExpansionModuleEditor(fasFC6ABookNew, ladder);

            // After both expansion-module conversions, FC6B sources also get FC6A-SIF524
            // communication modules, matching the ports 4 to 6 filled in above.
            if (oldPLC.GetPLCType() == Globals.Enums.EnumPLCTypes.enumFC6B)
            {
                //add the FC6A-SIF524-SETTINGS in the communication settings in the 
                //referenced port 4,5, and 6
                AddCommunicationModule("FC6A-SIF524", fasFC6ABookNew, ladder);
                // This is the second, identical call, so two modules are added in total.
                AddCommunicationModule("FC6A-SIF524", fasFC6ABookNew, ladder);
            }

            //Write the data with new object to the function area setting blocks.
            fasFC6ABookNew.IsOpenedFromHMIModule = true;
            // The flag is true only while DataMembersToFAS runs and is cleared right after it, so
            // later code sees false.
            fasFC6ABookNew.DataMembersToFAS();
            fasFC6ABookNew.IsOpenedFromHMIModule = false;
            // The analog cartridge data is written after the data members have been flushed to the
            // FAS blocks.
            fasFC6ABookNew.WriteFC6AAnalogCartridgeToFASData();

            // The same object that was passed in is returned through the interface type.
            return fasFC6ABookNew;
        }


        /// <summary>
        /// Modifiy FAS data
        /// </summary>
        /// <param name="fasFC6ABookNew">FC6A function area setting</param>
        /// <param name="newPLC">New PLC</param>
        /// <param name="fasFC4AOld">FC4A function area setting</param>
        /// <param name="oldPLC">Old PLC</param>
        /// <param name="ladder">Ladder</param>
        /// <returns>Function area setting data</returns>
        public CommonInterfaces.RungManagement.IFunctionAreaSettings ModifyFAS(FAS_FC6A_Book fasFC6ABookNew,
                            CommonInterfaces.RungManagement.IPlc newPLC, FAS_FC4A fasFC4AOld,
                                    CommonInterfaces.RungManagement.IPlc oldPLC, CommonInterfaces.RungManagement.ILadder ladder)
        {
            // Initialize FAS data
            fasFC6ABookNew.InitializeFunctionAreaSetting();

            //Copy setting values
            fasFC6ABookNew.StopInput = fasFC4AOld.StopInput;
            // This follows the FC5A overload's sequence but covers less. The power-up selection,
            // AS-Interface check, isModbusConfigured bookkeeping, endian flag, key matrix, PID
            // module conversion, refresh/option warnings and ports 4 to 6 are not handled, and
            // port 2 depends on the source type.
            fasFC6ABookNew.ResetInput = fasFC4AOld.ResetInput;
            fasFC6ABookNew.RunStopSelectionAtError = fasFC4AOld.RunStopSelectionAtError;
            //No need to copy powerup setting

            ushort FirstOperand = fasFC4AOld.InternalRelayFirstOperand;
            // These are the same keep/clear-then-widen steps as in the FC5A overload, reloading
            // the two variables from the source before each range.
            ushort LastOperand = fasFC4AOld.InternalRelayLastOperand;
            //Internal Relays
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.InternalRelayFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.InternalRelayLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Shift Registers
            FirstOperand = fasFC4AOld.ShiftRegisterFirstOperand;
            LastOperand = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.ShiftRegister);
            fasFC6ABookNew.ShiftRegisterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.ShiftRegisterLastOperand 
                        = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Data Registers
            FirstOperand = fasFC4AOld.DataRegisterFirstOperand;
            LastOperand = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.DataRegister);
            fasFC6ABookNew.DataRegisterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.DataRegisterLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Counters
            FirstOperand = fasFC4AOld.CounterFirstOperand;
            LastOperand = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref FirstOperand, ref LastOperand, Globals.Enums.EnumOperandTypes.Counter);
            fasFC6ABookNew.CounterFirstOperand = ConvertAddress16to32(FirstOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.CounterLastOperand = ConvertAddress16to32(LastOperand, "", Globals.Enums.EnumOperandTypes.InternalRelay);

            //Special Inputs
            if (!(fasFC6ABookNew.IsEnabledTwoPhaseHSCx6Mode()))
            {
                // This is the same special-input decision chain with the same per-group reset to
                // 0x01; for example, a group byte 0x82 becomes 36, and 0x86 becomes 37.
                byte SpecialInput = fasFC4AOld.SpecialInputGroup1;
                byte HSCComparisonOutput = fasFC4AOld.HSCComparisonOutputGroup1;
                byte ConvertedSpecialInput = 0x01;              //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
                }
                else if ((SpecialInput & 0x04) != 0)         //Temporary Counting
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          //Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          //Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    //Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                fasFC6ABookNew.SpecialInputGroup1 = ConvertedSpecialInput;

                SpecialInput = fasFC4AOld.SpecialInputGroup2;
                HSCComparisonOutput = fasFC4AOld.HSCComparisonOutputGroup2;
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                fasFC6ABookNew.SpecialInputGroup2 = ConvertedSpecialInput;

                SpecialInput = fasFC4AOld.SpecialInputGroup3;
                HSCComparisonOutput = fasFC4AOld.HSCComparisonOutputGroup3;
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                fasFC6ABookNew.SpecialInputGroup3 = ConvertedSpecialInput;

                SpecialInput = fasFC4AOld.SpecialInputGroup4;
                HSCComparisonOutput = fasFC4AOld.HSCComparisonOutputGroup4;
                ConvertedSpecialInput = 0x01;                   //0x01 is disable

                if ((SpecialInput & 0x80) == 0)
                {
                    ConvertedSpecialInput = 0x01;
                }
                else if ((SpecialInput & 0x40) != 0)
                {
                    //Befor R300, MOEL23 is HSC1 MODEL22
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
                }
                else if ((SpecialInput & 0x04) != 0)         // 4-phase Pulse Catch Mode
                {
                    ConvertedSpecialInput = (SpecialInput == 0x86) ? (byte)37 : (byte)21;
                }
                else if (SpecialInput == 0x82)          // Directional Counting
                {
                    ConvertedSpecialInput = 36;
                }
                else if (SpecialInput == 0x81)          // Regular HSC
                {
                    ConvertedSpecialInput = 20;
                }
                else                                    // Reset Input
                {
                    ConvertedSpecialInput = 52;
                }
                fasFC6ABookNew.SpecialInputGroup4 = ConvertedSpecialInput;
            }
            else
            {
                // One warning covers all four groups, and the target keeps its initialized
                // special-input values.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0"));
            }

            //Input Filters
            fasFC6ABookNew.InputFilters[0] = fasFC4AOld.InputFilterGroup1;
            // Entries 0 through 5 are always filled from source groups 1 to 4, with groups 3 and 4
            // each filling two entries.
            fasFC6ABookNew.InputFilters[1] = fasFC4AOld.InputFilterGroup2;
            fasFC6ABookNew.InputFilters[2] = fasFC4AOld.InputFilterGroup3; 
            fasFC6ABookNew.InputFilters[3] = fasFC4AOld.InputFilterGroup3; //Set the same way for I3-0 to I3-7
            fasFC6ABookNew.InputFilters[4] = fasFC4AOld.InputFilterGroup4;
            fasFC6ABookNew.InputFilters[5] = fasFC4AOld.InputFilterGroup4; //Set the same way for I4-0 to I4-7
            
            //Don't need to copy InputGroup 5 & 6 Filter Settings
            if (fasFC4AOld.GetPLCTypeAsEnum() != Globals.Enums.EnumPLCTypes.enumFC4A)
            {
                // Entries 6 and 7 are filled only when the settings object itself reports a type
                // other than enumFC4A; for an FC4A source they keep their initialized values. This
                // test reads fasFC4AOld, while the port 2 test below reads oldPLC.
                fasFC6ABookNew.InputFilters[6] = fasFC4AOld.InputFilterGroup4; //Set the same way for I5-0 to I5-7
                fasFC6ABookNew.InputFilters[7] = fasFC4AOld.InputFilterGroup4; //Set the same way for I6-0 to I6-7
            }

            //Timer Interrupt Interval
            fasFC6ABookNew.TimerInterruptIntervals[0] = fasFC4AOld.TimerInterruptInterval;

            // Only the four-byte reference is declared, because ports 3 and above are not
            // converted here.
            byte[] block = null;
            byte[] configurationPort3 = new byte[] { 0xFF, 0x32, 0x13, 0x00 };

            // Position 1 always gets an FC6A-PC1 cartridge; position 2 is added under the port 2
            // condition below.
            AddCartridgeModule(1, "FC6A-PC1", fasFC6ABookNew, ladder);

            //Port 1 Setting
            block = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort1);

            // These are the same dropped-port rules as in the FC5A overload; for example, a byte 3
            // of 0x90 drops the port with warning number 1.
            if (((block[3] & 0x0F) != 0x00)
                    || ((block[3] & 0xF0) == 0x50)
                    || ((block[3] & 0xF0) == 0x70)
                    || ((block[3] & 0xF0) == 0x80)
                    || ((block[3] & 0xF0) == 0x90))
            {
                //Port settings are lost
                AddFASWarningToInfoWindow(
                    string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
            }
            else
            {
                // As in the FC5A overload, a non-default block with byte 3 equal to 0x00 and
                // byte 0 not 0xFF loses its mode selection input.
                if (!StructuralComparisons.StructuralEqualityComparer.Equals(configurationPort3, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                {
                    //Mode Selection Input setting has been lost.
                    AddFASWarningToInfoWindow(
                        xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    block[0] = 0x00;
                }
                else
                {
                    // For example, a block whose byte 3 is 0x20 skips the mode-selection branch
                    // and is passed here.
                    SetComOptionToFC6A(ref block);
                }

                fasFC6ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(block, 0);
                // Unlike the FC5A overload, a kept port is not recorded in isModbusConfigured.
                fasFC6ABookNew.CommunicationSlaveNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
            }

            //Port 2 setting
            //Only Port2 releted are needed to be converted from FC4A PLC
            if (oldPLC.GetPLCType() != Globals.Enums.EnumPLCTypes.enumFC4A)
            {
                // For a non-FC4A oldPLC, the second cartridge and port 2 are converted; an FC4A
                // source skips both without a warning.
                AddCartridgeModule(2, "FC6A-PC1", fasFC6ABookNew, ladder);

                block = BitConverter.GetBytes(fasFC4AOld.CommunicationParametersPort2);

                // Port 2 uses the same byte 3 tests, and its warning carries the number 2.
                if (((block[3] & 0x0F) != 0x00)
                        || ((block[3] & 0xF0) == 0x50)
                        || ((block[3] & 0xF0) == 0x70)
                        || ((block[3] & 0xF0) == 0x80)
                        || ((block[3] & 0xF0) == 0x90))
                {
                    //Port settings are lost
                    AddFASWarningToInfoWindow(
                        string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
                }
                else
                {
                    if (!StructuralComparisons.StructuralEqualityComparer.Equals(configurationPort3, block) && (block[3] == 0x00) && (block[0] != 0xFF))
                    {
                        //Mode Selection Input setting has been lost.
                        AddFASWarningToInfoWindow(
                            xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                        block[0] = 0x00;
                    }
                    else
                    {
                        SetComOptionToFC6A(ref block);
                    }

                    fasFC6ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(block, 0);
                    fasFC6ABookNew.CommunicationSlaveNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
                }
            }

            // The device numbers for both ports are copied even when port 2 was skipped for an
            // FC4A source.
            fasFC6ABookNew.CommunicationDeviceNoPort1 = fasFC4AOld.CommunicationDeviceNoPort1;
            fasFC6ABookNew.CommunicationDeviceNoPort2 = fasFC4AOld.CommunicationDeviceNoPort2;
            fasFC6ABookNew.DatalinkCommunicationSettings = fasFC4AOld.DatalinkCommunicationSettings;

            // Passwords
            fasFC6ABookNew.UserProgramProtectionMode = fasFC4AOld.UserProgramProtectionMode;
            fasFC6ABookNew.UserProgramProtectionPassword = fasFC4AOld.UserProgramProtectionPassword;
            // This overload tests bit 0x40 of MemoryCatridgeDownload rather than the mode bits.
            // When that bit is set, both 0x06 mode bits are forced on and bit 7 of the password's
            // lowest byte is cleared; for example, mode 0x01 becomes 0x07.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                fasFC6ABookNew.UserProgramProtectionMode |= 0x06;
                // The same mask as in the FC5A overload is applied, so only bit 7 of the lowest
                // byte changes.
                fasFC6ABookNew.UserProgramProtectionPassword &= 0XFFFFFFFFFFFFFF7F;
            }

            //Module editor
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABookNew, ladder);

            //Write the data with new object to the function area setting blocks.
            fasFC6ABookNew.IsOpenedFromHMIModule = true;
            // The flush follows the same order as in the FC5A overload: the flag is set only
            // around DataMembersToFAS, then the analog cartridge data is written.
            fasFC6ABookNew.DataMembersToFAS();
            fasFC6ABookNew.IsOpenedFromHMIModule = false;
            fasFC6ABookNew.WriteFC6AAnalogCartridgeToFASData();

            // The caller gets back the same target object it passed in.
            return fasFC6ABookNew;
        }
        #endregion

    }
}

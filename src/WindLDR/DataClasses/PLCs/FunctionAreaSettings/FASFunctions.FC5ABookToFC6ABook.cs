/*
 * Converts an FC5A-book function area setting into an FC6A-book one: values that carry over are
 * copied, values whose encoding differs are rewritten, and each setting that is dropped or changed
 * posts a warning to the info window. ModifyFAS works through the settings in a fixed order:
 * run/stop and keep/clear ranges, special inputs and filters, serial ports, endian and protection,
 * then network, connection, mail and web settings when the old PLC reports type FC6A, and finally
 * the module editors. Along the way it records each Modbus master port in the instance collection
 * isModbusConfigured, using the instance counter isMobusKeyValue as the key. It also writes the
 * static GlobalFunctions.IsEndianUpperWord. It ends by pushing the data members into the FAS data
 * twice and returns the same FC6A object it was given.
 */
using System;
using System.Collections;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using CommonInterfaces;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.CommonInterfaces.RungManagement;
using static WindLDR.DataClasses.PLCs.FunctionAreaSettings.ConnectionSettings;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    /// <summary>
    /// This class for handle Functional area setting
    /// </summary>
    public partial class FASFunctions
    {

        /// <summary>
        /// Fills fasFC6ABookNew from fasFC5ABookOld and returns fasFC6ABookNew itself, not a new
        /// object. Both PLC objects are used for the keep/clear range conversion, the port 1,
        /// cartridge, network and connection branches, and TransferKeyMatrixSettings. The ladder
        /// supplies the Modbus request table and receives the module additions. Settings that
        /// cannot be carried over keep the values InitializeFunctionAreaSetting gives them, and
        /// each loss is reported through AddFASWarningToInfoWindow.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC6A_Book fasFC6ABookNew,IPlc newPLC, FAS_FC5A_Book fasFC5ABookOld,IPlc oldPLC, ILadder ladder)
        {
            // Read once here and checked for every serial port that ends up in Modbus master mode
            // below.
            Hashtable modbusInfo = ladder.GetModbusInfo();
            // isModbusConfigured is instance state, and clearing it keeps entries from an earlier
            // conversion out of this one. The key counter isMobusKeyValue is not reset here, so
            // keys keep counting up from where the previous call left off.
            isModbusConfigured.Clear();
            // The target is reset before any copying, so every field this method skips keeps its
            // initialized value. That includes new port 3, which no source port feeds, and any
            // port whose bytes fail the checks below.
            fasFC6ABookNew.InitializeFunctionAreaSetting();
            // Run/stop inputs and the run/stop selections at error and at power-up are copied
            // unchanged.
            fasFC6ABookNew.StopInput = fasFC5ABookOld.StopInput;
            fasFC6ABookNew.ResetInput = fasFC5ABookOld.ResetInput;
            fasFC6ABookNew.RunStopSelectionAtError = fasFC5ABookOld.RunStopSelectionAtError;
            fasFC6ABookNew.RunStopSelectionAtPowerUp = fasFC5ABookOld.RunStopSelectionAtPowerUp;
            // WatchdogTimerSetting is copied only when the old book itself reports type FC6A.
            // Otherwise bit 0x08 of ASInterfaceMaster decides whether the flashing-mode warning is
            // shown, and the watchdog keeps its initialized value.
            if (fasFC5ABookOld.GetPLCTypeAsEnum() == EnumPLCTypes.FC6A)
            {
                fasFC6ABookNew.WatchdogTimerSetting = fasFC5ABookOld.WatchdogTimerSetting;
            }
            else if ((fasFC5ABookOld.ASInterfaceMaster & 0b00001000)!= 0)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FLASHING_MODE_SETTING_WARNING"));
            }
            // Each keep/clear range takes two steps. ConvertKeepClearAddress first adjusts the
            // 16-bit first and last operands by ref using both PLCs, and ConvertAddress16to32 then
            // widens each result for the FC6A book. The same two locals are reloaded for every
            // operand type, so each block must assign both before its conversion call.
            ushort mFirstOperand = fasFC5ABookOld.InternalRelayFirstOperand;
            ushort mLastOperand = fasFC5ABookOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref mFirstOperand, ref mLastOperand, EnumOperandTypes.InternalRelay);
            fasFC6ABookNew.InternalRelayFirstOperand = ConvertAddress16to32(mFirstOperand, "", EnumOperandTypes.None);
            fasFC6ABookNew.InternalRelayLastOperand = ConvertAddress16to32(mLastOperand, "", EnumOperandTypes.None);

            // Shift registers use the same two-step conversion with their own operand type.
            mFirstOperand = fasFC5ABookOld.ShiftRegisterFirstOperand;
            mLastOperand = fasFC5ABookOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref mFirstOperand, ref mLastOperand, EnumOperandTypes.ShiftRegister);
            fasFC6ABookNew.ShiftRegisterFirstOperand = ConvertAddress16to32(mFirstOperand, "", EnumOperandTypes.None);
            fasFC6ABookNew.ShiftRegisterLastOperand = ConvertAddress16to32(mLastOperand, "", EnumOperandTypes.None);

            // Data registers use the same two-step conversion.
            mFirstOperand = fasFC5ABookOld.DataRegisterFirstOperand;
            mLastOperand = fasFC5ABookOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref mFirstOperand, ref mLastOperand, EnumOperandTypes.DataRegister);
            fasFC6ABookNew.DataRegisterFirstOperand = ConvertAddress16to32(mFirstOperand, "", EnumOperandTypes.None);
            fasFC6ABookNew.DataRegisterLastOperand = ConvertAddress16to32(mLastOperand, "", EnumOperandTypes.None);

            // Counters use the same two-step conversion; this is the last of the four ranges.
            mFirstOperand = fasFC5ABookOld.CounterFirstOperand;
            mLastOperand = fasFC5ABookOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref mFirstOperand, ref mLastOperand, EnumOperandTypes.Counter);
            fasFC6ABookNew.CounterFirstOperand = ConvertAddress16to32(mFirstOperand, "", EnumOperandTypes.None);
            fasFC6ABookNew.CounterLastOperand = ConvertAddress16to32(mLastOperand, "", EnumOperandTypes.None);

            // If two phase HSCx6 mode is set, the special input is not copied
            if (!fasFC6ABookNew.IsEnabledTwoPhaseHSCx6Mode())
            {
                //convert the settings to new FC6A format
                byte[] specialInputGp1bytearray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);
                // Only element 0 of the BitConverter bytes is used, which on little-endian hosts
                // is the least significant byte of SpecialInputGroup1; higher bytes do not affect
                // the mapping.
                byte specialInputGroup1 = specialInputGp1bytearray[0];
                byte newFC6ASpcInSetGp1 = 1; // default to X1

                // Having both bits of 0xC0 set is the only pattern that warns. The group is forced
                // to 1 and the HSC warning names group 1. Because this case is caught first,
                // reaching the inner else-if with bit 0x80 set always means bit 0x40 is clear.
                if ((specialInputGp1bytearray[0] & 0xc0) == 0xc0) // if HSC input 1 = II, convert to X1
                {
                    fasFC6ABookNew.SpecialInputGroup1 = 1;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
                }
                else
                {
                    if ((specialInputGroup1 & 0x80) == 0)
                    {
                        //if no interruption input, set to normal input (X2,X3 etc can be Counter/Timer input,
                        //so X1 is checked here)if input filter is on, the setting is sent to GUI as till 0x3f, else it is greater than 0x30
                        newFC6ASpcInSetGp1 = 1;
                    }
                    else if ((specialInputGroup1 & 0x40) == 0)//if FC4A - HSC input set,covert accordingly to FC6A
                    {
                        // With bit 0x80 set, the mapping works as follows. Any value with bit 0x04
                        // set gives 37 for exactly 0x86 and 21 otherwise, so 0x84 gives 21.
                        // Exactly 0x82 gives 36, and exactly 0x81 gives 20. Every other value,
                        // such as 0x80 or 0x88, gives 52.
                        if ((specialInputGroup1 & 0x4) != 0) //check whether high speed counter is used
                        {
                            newFC6ASpcInSetGp1 = specialInputGroup1 == 0x86 ? (byte)37 : (byte)21;
                        }
                        else if (specialInputGroup1 == 0x82)//check whether pulse catch is used
                        {
                            newFC6ASpcInSetGp1 = 36;
                        }
                        else
                        {
                            newFC6ASpcInSetGp1 = specialInputGroup1 == 0x81 ? (byte)20 : (byte)52;
                        }
                    }
                    // Reached on every path inside this else. A byte with bit 0x80 clear, such as
                    // 0x3F, therefore ends up as the default 1.
                    fasFC6ABookNew.SpecialInputGroup1 = newFC6ASpcInSetGp1;
                }

                // Group 2 repeats the group 1 mapping exactly, except that its HSC warning names
                // group 2. The mapping exists in four separate copies, one per group.
                byte[] specialInputGp2bytearray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);
                byte specialInputGroup2 = specialInputGp2bytearray[0];
                byte newFC6ASpcInSetGp2 = 1; // default to X1

                // Both bits of 0xC0 set forces group 2 to 1 with its own warning, and nothing else
                // is evaluated for this group.
                if ((specialInputGp2bytearray[0] & 0xc0) == 0xc0)
                {
                    fasFC6ABookNew.SpecialInputGroup2 = 1;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
                }
                else
                {
                    if ((specialInputGroup2 & 0x80) == 0)
                    {
                        newFC6ASpcInSetGp2 = 1;
                    }
                    else if ((specialInputGroup2 & 0x40) == 0)
                    {
                        if ((specialInputGroup2 & 0x4) != 0)
                        {
                            // For example, 0x86 gives 37 here and 0x85 gives 21, because both have
                            // bit 0x04 set.
                            newFC6ASpcInSetGp2 = specialInputGroup2 == 0x86 ? (byte)37 : (byte)21;
                        }
                        else if (specialInputGroup2 == 0x82)
                        {
                            newFC6ASpcInSetGp2 = 36;
                        }
                        else
                        {
                            newFC6ASpcInSetGp2 = specialInputGroup2 == 0x81 ? (byte)20 : (byte)52;
                        }
                    }
                    fasFC6ABookNew.SpecialInputGroup2 = newFC6ASpcInSetGp2;
                }


                // Group 3 uses the same mapping and names group 3 in its warning.
                byte[] specialInputGp3bytearray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);
                byte specialInputGroup3 = specialInputGp3bytearray[0];
                byte newFC6ASpcInSetGp3 = 1; // default to X1

                if ((specialInputGp3bytearray[0] & 0xc0) == 0xc0)
                {
                    fasFC6ABookNew.SpecialInputGroup3 = 1;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
                }
                else
                {
                    if ((specialInputGroup3 & 0x80) == 0)
                    {
                        //if no interruption input, set to normal input (X2,X3 etc can be Counter/Timer input,
                        //so X1 is checked here)
                        //if input filter is on, the setting is sent to GUI as till 0x3f, else it is greater than 0x30
                        newFC6ASpcInSetGp3 = 1;
                    }
                    else if ((specialInputGroup3 & 0x40) == 0)//if FC4A - HSC input set,covert accordingly to FC6A
                    {
                        if ((specialInputGroup3 & 0x4) != 0) //check whether high speed counter is used
                        {
                            newFC6ASpcInSetGp3 = specialInputGroup3 == 0x86 ? (byte)37 : (byte)21;
                        }
                        else if (specialInputGroup3 == 0x82)//check whether pulse catch is used
                        {
                            newFC6ASpcInSetGp3 = 36;
                        }
                        else
                        {
                            newFC6ASpcInSetGp3 = specialInputGroup3 == 0x81 ? (byte)20 : (byte)52;
                        }
                    }
                    fasFC6ABookNew.SpecialInputGroup3 = newFC6ASpcInSetGp3;
                }

                // Group 4 uses the same mapping and names group 4 in its warning; it is the last
                // group converted.
                byte[] specialInputGp4bytearray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);
                byte specialInputGroup4 = specialInputGp4bytearray[0];
                byte newFC6ASpcInSetGp4 = 1; // default to X1

                if ((specialInputGp4bytearray[0] & 0xc0) == 0xc0)
                {
                    fasFC6ABookNew.SpecialInputGroup4 = 1;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
                }
                else
                {
                    if ((specialInputGroup4 & 0x80) == 0)
                    {
                        //if no interruption input, set to normal input (X2,X3 etc can be Counter/Timer input,
                        //so X1 is checked here)
                        //if input filter is on, the setting is sent to GUI as till 0x3f, else it is greater than 0x30
                        newFC6ASpcInSetGp4 = 1;
                    }
                    else if ((specialInputGroup4 & 0x40) == 0)//if FC4A - HSC input set,covert accordingly to FC6A
                    {
                        if ((specialInputGroup4 & 0x4) != 0) //check whether high speed counter is used
                        {
                            newFC6ASpcInSetGp4 = specialInputGroup4 == 0x86 ? (byte)37 : (byte)21;
                        }
                        else if (specialInputGroup4 == 0x82)//check whether pulse catch is used
                        {
                            newFC6ASpcInSetGp4 = 36;
                        }
                        else
                        {
                            newFC6ASpcInSetGp4 = specialInputGroup4 == 0x81 ? (byte)20 : (byte)52;
                        }
                    }
                    fasFC6ABookNew.SpecialInputGroup4 = newFC6ASpcInSetGp4;
                }
            }
            else
            {
                // Reached when the new book, as set up by InitializeFunctionAreaSetting, already
                // has two-phase HSCx6 mode enabled. All four special input groups then keep their
                // initialized values.
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_SPECIAL_INPUTS_LOST_0"));
            }

            // The four FC5A filter groups are spread over eight FC6A entries. Group 1 goes to
            // entry 0, group 2 to entry 1, group 3 to entries 2 and 3, and group 4 to entries 4
            // through 7.
            fasFC6ABookNew.InputFilters[0] = fasFC5ABookOld.InputFilterGroup1;
            fasFC6ABookNew.InputFilters[1] = fasFC5ABookOld.InputFilterGroup2;
            fasFC6ABookNew.InputFilters[2] = fasFC5ABookOld.InputFilterGroup3;
            fasFC6ABookNew.InputFilters[3] = fasFC5ABookOld.InputFilterGroup3;
            fasFC6ABookNew.InputFilters[4] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABookNew.InputFilters[5] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABookNew.InputFilters[6] = fasFC5ABookOld.InputFilterGroup4;
            fasFC6ABookNew.InputFilters[7] = fasFC5ABookOld.InputFilterGroup4;

            // Only the first FC6A timer interrupt interval receives a value; the other entries
            // keep their initialized values.
            fasFC6ABookNew.TimerInterruptIntervals[0] = fasFC5ABookOld.TimerInterruptInterval;

            // Default byte patterns are used to tell an unchanged port from a changed one. Ports 1
            // and 2 come from a number through BitConverter and are compared with the four-byte
            // form. Ports 3 to 7 come as arrays whose byte 4 is read as the slave number, and are
            // compared with the five-byte form.
            byte[] defaultComSettingsFC6A12 = new byte[] {0xFF, 0x32, 0x13, 0x00, 0x00 };
            byte[] defaultComSettingsFC6A1 = new byte[] {0xFF, 0x32, 0x13,0x00};
            byte[] commSettingsBytes = null;
            // Cartridge slot 1 is added only when the old PLC does not report type FC6A, while
            // slot 2 is added in every case. The same condition gates the port 1 conversion below.
            if (oldPLC.GetPLCType() != EnumPLCTypes.FC6A) {AddCartridgeModule(1, "FC6A-PC1", fasFC6ABookNew, ladder); }

            AddCartridgeModule(2, "FC6A-PC1", fasFC6ABookNew, ladder);

            #region newi

            // Port 1 is converted only under this same condition; otherwise the new port 1 keeps
            // its initialized settings.
            if (oldPLC.GetPLCType() != EnumPLCTypes.FC6A)
            {
                // BitConverter uses host byte order, so on little-endian hosts byte 3 is the most
                // significant byte of CommunicationParametersPort1.
                commSettingsBytes = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort1);
                // Every port applies the same test to byte 3. A nonzero low nibble, or a high
                // nibble of 0x5, 0x7, 0x8 or 0x9, loses the port with a warning and writes
                // nothing. Otherwise the bytes are stored after either clearing byte 0 or passing
                // through SetComOptionToFC6A.
                if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                    || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                    || (commSettingsBytes[3] & 0xF0) == 0x90)
                {
                    //if any higher bits are set, settings will not be copied to FC6A series
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 1));
                }
                else
                {
                    // The mode-selection warning appears only when three things hold: the bytes
                    // differ from the default, byte 3 is zero, and byte 0 is not 0xFF. For
                    // example, {0x05, 0x32, 0x13, 0x00} warns and becomes {0x00, 0x32, 0x13,
                    // 0x00}. An exact default, or any value whose byte 0 is 0xFF, goes to
                    // SetComOptionToFC6A instead.
                    if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A1, commSettingsBytes) == false 
                        && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                    {
                        // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                        // therefore we will display this warning to the user. 
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                        // SetComOptionToFC6A is not called on this path; clearing byte 0 is the
                        // only change made.
                        commSettingsBytes[0] = 0; // Clear the mode selection input
                    }
                    else
                    {
                        // The array is passed by ref, so SetComOptionToFC6A can rewrite its bytes
                        // or replace it before they are packed back into a number.
                        SetComOptionToFC6A(ref commSettingsBytes);
                    }

                    // The bytes are packed back with BitConverter.ToUInt32 from offset 0, so only
                    // bytes 0 to 3 reach the new parameter word.
                    fasFC6ABookNew.CommunicationParametersPort1 = BitConverter.ToUInt32(commSettingsBytes, 0);

                    // For ports 1 and 2, the slave number comes from the old device number
                    // property, not from the byte array.
                    fasFC6ABookNew.CommunicationSlaveNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;

                    // This test uses the bytes after the byte-0 clear or SetComOptionToFC6A, not
                    // the original value; a high nibble of 0x6 counts as Modbus master.
                    if ((commSettingsBytes[3] & 0xF0) == 0x60)
                    {
                        //Modbus RTU master
                        if (!CheckModbusInfoCntFC5A(modbusInfo, 1))
                        {
                            // This is only a warning; the port is still recorded as Modbus
                            // configured on the next line.
                            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                        }
                        // Each Modbus master port adds one entry, keyed by the running
                        // isMobusKeyValue counter, whose value is the FC5A port number as a
                        // string.
                        isModbusConfigured.Add(isMobusKeyValue++, "1");
                    }
                }
            }
            // Port 2 is converted for every source PLC type, using the same checks and the same
            // four-byte default as port 1.
            commSettingsBytes = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                  || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                  || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 2));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A1, commSettingsBytes) == false
                    && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                fasFC6ABookNew.CommunicationParametersPort2 = BitConverter.ToUInt32(commSettingsBytes, 0);
                fasFC6ABookNew.CommunicationSlaveNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;
                if ((commSettingsBytes[3] & 0xF0) == 0x60)
                {
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 2))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    isModbusConfigured.Add(isMobusKeyValue++, "2");
                }
            }
            // From port 3 on, old port n is written to new port n + 1. Old port 3 fills
            // CommunicationParametersPort4, and so on, up to old port 7 going into port 8.
            commSettingsBytes = fasFC5ABookOld.CommunicationSettingsPort3; // index 2 (port 3) in FC5A
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 3));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A12, commSettingsBytes) == false 
                    && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                    // therefore we will display this warning to the user.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                // BitConverter.ToUInt32 reads bytes 0 to 3, and byte 4 separately supplies the
                // slave number, so the five-byte array splits into parameters and slave number.
                fasFC6ABookNew.CommunicationParametersPort4 = BitConverter.ToUInt32(commSettingsBytes, 0);
                fasFC6ABookNew.CommunicationSlaveNoPort4 = commSettingsBytes[4];
                if ((commSettingsBytes[3] & 0xF0) == 0x60)
                {
                    //Modbus RTU master
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 3))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    // The recorded value is the old port number "3", even though these settings
                    // were written to new port 4.
                    isModbusConfigured.Add(isMobusKeyValue++, "3");
                }
            }

            commSettingsBytes = fasFC5ABookOld.CommunicationSettingsPort4; // index 3 (port 4) in FC5A
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                 || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                 || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 4));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A12, commSettingsBytes) == false
                  && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                    // therefore we will display this warning to the user.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                fasFC6ABookNew.CommunicationParametersPort5 = BitConverter.ToUInt32(commSettingsBytes, 0);
                // As with port 4, byte 4 of the old array becomes the slave number of new port 5.
                fasFC6ABookNew.CommunicationSlaveNoPort5 = commSettingsBytes[4];
                if ((commSettingsBytes[3] & 0xF0) == 0x60)
                {
                    //Modbus RTU master
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 4))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    isModbusConfigured.Add(isMobusKeyValue++, "4");
                }
            }

            //Port 5
            commSettingsBytes = fasFC5ABookOld.CommunicationSettingsPort5; // index 4  (port 5)  in FC5A
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 5));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A12, commSettingsBytes) == false && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                    // therefore we will display this warning to the user.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                fasFC6ABookNew.CommunicationParametersPort6 = BitConverter.ToUInt32(commSettingsBytes, 0); //port 6 //since it is copy sill index 5
                fasFC6ABookNew.CommunicationSlaveNoPort6 = commSettingsBytes[4];
                if ((commSettingsBytes[3] & 0xF0) == 0x60)
                {
                    //Modbus RTU master
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 5))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    // Old port 5 is recorded as "5", although its settings went to new port 6.
                    isModbusConfigured.Add(isMobusKeyValue++, "5");
                }
            }

            // Port 7
            commSettingsBytes = fasFC5ABookOld.CommunicationSettingsPort6;  // port6 //since index 5
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 6));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A12, commSettingsBytes) == false && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    // For old ports 6 and 7 the order is different. Byte 0 is cleared first, and
                    // the warning appears only if some byte is still nonzero afterwards. A port
                    // whose only nonzero byte was byte 0, or that was all zeros, is cleared
                    // without a warning.
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                    if (!commSettingsBytes.All(singleByte => singleByte == 0))
                    {
                        // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                        // therefore we will display this warning to the user.
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    }
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                fasFC6ABookNew.CommunicationParametersPort7 = BitConverter.ToUInt32(commSettingsBytes, 0);
                fasFC6ABookNew.CommunicationSlaveNoPort7 = commSettingsBytes[4];
                if ((commSettingsBytes[3] & 0xF0) == 0x60)
                {
                    //Modbus RTU master
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 6))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    // Recorded as "6", the old port number, although the settings went to new port
                    // 7.
                    isModbusConfigured.Add(isMobusKeyValue++, "6");
                }
            }

            // Port 8            
            commSettingsBytes = fasFC5ABookOld.CommunicationSettingsPort7; // port7 //since index 6
            if ((commSettingsBytes[3] & 0x0F) != 0x00 || (commSettingsBytes[3] & 0xF0) == 0x50
                || (commSettingsBytes[3] & 0xF0) == 0x70 || (commSettingsBytes[3] & 0xF0) == 0x80
                || (commSettingsBytes[3] & 0xF0) == 0x90)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING", "The communication settings of port {0} have been lost."), 7));
            }
            else
            {
                if (StructuralComparisons.StructuralEqualityComparer.Equals(defaultComSettingsFC6A12, commSettingsBytes) == false && commSettingsBytes[3] == 0 && commSettingsBytes[0] != 0xFF)
                {
                    // Same clear-then-check order as old port 6, so an all-zero result produces no
                    // warning.
                    commSettingsBytes[0] = 0; // Clear the mode selection input
                    if (!commSettingsBytes.All(singleByte => singleByte == 0))
                    {
                        // The communication settings does not use the default com settings, also FC6A does not support the Mode Selection Input
                        // therefore we will display this warning to the user.
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_MODE_SELECTION_INPUT_LOST_0", "Mode Selection Input setting has been lost."));
                    }
                }
                else
                {
                    SetComOptionToFC6A(ref commSettingsBytes);
                }
                fasFC6ABookNew.CommunicationParametersPort8 = BitConverter.ToUInt32(commSettingsBytes, 0);// port8 //since index 7
                fasFC6ABookNew.CommunicationSlaveNoPort8 = commSettingsBytes[4];
                if ((commSettingsBytes[3] & 0xF0) == 0x60)          //Modbus RTU master
                {
                    if (!CheckModbusInfoCntFC5A(modbusInfo, 7))
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_WINDLDR_MESSAGE_0006", "The settings of Req. No. 256 or higher in Modbus Master Request Table have been lost."));
                    }
                    // Recorded as "7", the last serial port entry; client connections may add more
                    // entries later.
                    isModbusConfigured.Add(isMobusKeyValue++, "7");
                }
            }

            // Shown every time, after all the port blocks, even when every port was lost or left
            // unchanged.
            AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COM_PORTS_FC4A5A_TO_FC6A_PLUS_0", "The communication settings for port 3 to 7 are copied to the communication settings for port 4 to 8."));
            // The device numbers are copied here separately from the CommunicationSlaveNo values
            // set in the port 1 and 2 blocks, and this copy runs even when those blocks were
            // skipped.
            fasFC6ABookNew.CommunicationDeviceNoPort1 = fasFC5ABookOld.CommunicationDeviceNoPort1;
            fasFC6ABookNew.CommunicationDeviceNoPort2 = fasFC5ABookOld.CommunicationDeviceNoPort2;

            // Data link settings are passed over unchanged.
            fasFC6ABookNew.DatalinkCommunicationSettings = fasFC5ABookOld.DatalinkCommunicationSettings;

            // The 10 ms refresh option and the clear-DR option have no target here; each one only
            // produces a warning when it is set in the old book.
            if (fasFC5ABookOld.IsRefreshIn10msSelected)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_REFRESH_LOST_0", "Communication Refresh setting has been lost."));
            }

            if (fasFC5ABookOld.IsClearDRsForSlaveAddresses)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_COMMUNICATION_OPTION_LOST_0", "Communication Option setting has been lost."));
            }

            // Besides the book, this writes the static GlobalFunctions.IsEndianUpperWord, which
            // stays set after this call returns.
            GlobalFunctions.IsEndianUpperWord = fasFC5ABookOld.IsEndianUpperWord;
            // Bit 0x10 is ORed into the initialized Endian byte only for lower-word order.
            // Upper-word order ORs 0x00 and leaves the byte as it was. The OR never clears a bit
            // that is already set.
            fasFC6ABookNew.Endian = (byte)(fasFC6ABookNew.Endian | (fasFC5ABookOld.IsEndianUpperWord ? 0x00 : 0x10));
            // This is only a warning; there is no target field for the program capacity selection.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC6A)
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_PROGRAM_CAPACITY_SELECTION_LOST_0", "Program Capacity Selection setting has been lost."));
            }
            // Bit 0x80 is cleared on the old book object itself, so anything that reads
            // fasFC5ABookOld after this call sees ASInterfaceMaster without that bit.
            if ((fasFC5ABookOld.ASInterfaceMaster & 0x80) != 0)
            {
                fasFC5ABookOld.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("EXTRA_REGISTER_WARNING"));
            }

            // Mode and password are copied together, and the mask below depends on the mode that
            // was just copied.
            fasFC6ABookNew.UserProgramProtectionMode = fasFC5ABookOld.UserProgramProtectionMode;
            //So that the password is not lost
            fasFC6ABookNew.UserProgramProtectionPassword = fasFC5ABookOld.UserProgramProtectionPassword;
            // Applies only when both bits 0x02 and 0x04 of the mode are set. The mask clears bit
            // 0x80 of the lowest password byte and leaves every other bit alone; for example, a
            // low byte of 0xFF becomes 0x7F.
            if ((fasFC6ABookNew.UserProgramProtectionMode & 0x06) == 0x06)
            {
                // In default FC6A mode, the + and - keys are not suppose to load project with security set to cannot download
                fasFC6ABookNew.UserProgramProtectionPassword &= 0xFFFFFFFFFFFFFF7F;
            }
            #endregion

            // Network, host name, SNTP and ping settings are carried over only when the old PLC
            // reports type FC6A.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC6A))
            {
                // The pattern only checks for four dot-separated digit runs; the range of each
                // number is checked later by IPAddress.TryParse.
                Regex r = new Regex("^\\d+\\.\\d+\\.\\d+\\.\\d+$");
                // The host name bytes are decoded with Encoding.Default and NUL characters are
                // removed. Any remaining text triggers the host name warning, yet the raw bytes
                // are still copied into NetworkHostName a few lines below.
                if(!string.IsNullOrEmpty(Encoding.Default.GetString(fasFC5ABookOld.NetworkHostName).Replace("\0", string.Empty))) 
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_HOST_NAME_LOST_0"));
                }
                fasFC6ABookNew.NetworkDhcpIp = fasFC5ABookOld.NetworkDhcpIp;
                fasFC6ABookNew.NetworkDhcpDns = fasFC5ABookOld.NetworkDhcpDns;
                fasFC6ABookNew.NetworkIpAddress = fasFC5ABookOld.NetworkIpAddress;
                fasFC6ABookNew.NetworkSubnetMask = fasFC5ABookOld.NetworkSubnetMask;
                fasFC6ABookNew.NetworkDefaultGateway = fasFC5ABookOld.NetworkDefaultGateway;
                fasFC6ABookNew.NetworkPrimaryDns = fasFC5ABookOld.NetworkPrimaryDns;
                fasFC6ABookNew.NetworkSecondaryDns = fasFC5ABookOld.NetworkSecondaryDns;
                fasFC6ABookNew.NetworkHostName = fasFC5ABookOld.NetworkHostName;

                fasFC6ABookNew.SntpSetting = fasFC5ABookOld.SntpSetting;

                string sntpAddress = GetStringFromByteArray(fasFC5ABookOld.SntpServerAddress); 

                // There are three outcomes. A string that matches the pattern and parses becomes
                // setting 0 with the parsed address bytes. One that matches but fails TryParse,
                // such as four numbers with one above 255, falls back to the old setting and
                // bytes. Anything else, such as a host name, is copied unchanged.
                if (r.IsMatch(sntpAddress.ToString()))
                {
                    fasFC6ABookNew.SntpServerSetting = 0;
                    // Input string is checked whether it looks like ip
                    // ip address setting
                    IPAddress address;
                    if (IPAddress.TryParse(sntpAddress, out address))
                    {
                        // Parse runs again on a string that TryParse already accepted, so it gives
                        // the same address; for an IPv4 value, GetAddressBytes returns four bytes.
                        fasFC6ABookNew.SntpServerAddress = IPAddress.Parse(sntpAddress).GetAddressBytes();
                    }
                    else
                    {
                        fasFC6ABookNew.SntpServerSetting = fasFC5ABookOld.SntpServerSetting;
                        fasFC6ABookNew.SntpServerAddress = fasFC5ABookOld.SntpServerAddress;
                    }
                }
                else
                { 
                    fasFC6ABookNew.SntpServerSetting = fasFC5ABookOld.SntpServerSetting;
                    fasFC6ABookNew.SntpServerAddress = fasFC5ABookOld.SntpServerAddress;
                }

                // This flag is always cleared, whatever the old book held.
                fasFC6ABookNew.SntpUseTheSettingInCalendarAndClock = false;

                fasFC6ABookNew.SntpTimeZone = fasFC5ABookOld.SntpTimeZone;
                fasFC6ABookNew.SntpServerPort = fasFC5ABookOld.SntpServerPort;
                // The old ping timeout is multiplied by 100 before being stored as bytes, so 3
                // becomes 300. BitConverter.GetBytes writes the bytes in host order.
                fasFC6ABookNew.PingTimeout = BitConverter.GetBytes(fasFC5ABookOld.PingTimeout * 100);

            }

            // Runs for every source type, between the network step and the connection step.
            TransferKeyMatrixSettings(newPLC, oldPLC);

            // Connection slots are filled in a fixed order using a running index j. Slots 0 to 2
            // come from the maintenance server, 3 to 10 from the eight server connections, and 11
            // to 13 from the three client connections; every slot from 14 up is then set to
            // Ethernet port 2. A null source entry still advances j, leaving that slot as
            // initialized.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC6A)
            {
                #region Maintenance Server and Server/Client connection copy  
                int j = 0;
                // The single maintenance server setting is copied into three slots that differ
                // only in the allowed IP address. When access control is enabled, that address is
                // taken by index through GetIpAddress(i).
                MaintenanceServerSettings maintenanceServer = fasFC5ABookOld.MaintenanceCommunicationServer;
                for(int i = 0; i < 3; i++)
                {
                    fasFC6ABookNew.ConnectionSetting[j].EthernetPort = ConnectionSettings.EthernetPortType.EthernetPort1;
                    fasFC6ABookNew.ConnectionSetting[j].CommunicationModePLC = ConnectionSettings.CommunicationMode.Maintenance;
                    fasFC6ABookNew.ConnectionSetting[j].LocalPortNumber = maintenanceServer.PortNumber;
                    // Integer division by 10, then a cast to byte; for example, 35 becomes 3.
                    fasFC6ABookNew.ConnectionSetting[j].Timeout = (byte)(maintenanceServer.Timeout/10);
                    fasFC6ABookNew.ConnectionSetting[j].AccessControlEnabled = maintenanceServer.AccessControlEnabled;
                    // Without access control, the allowed address is not written, and the slot
                    // keeps whatever value it already held.
                    if (fasFC6ABookNew.ConnectionSetting[j].AccessControlEnabled)
                    {
                        fasFC6ABookNew.ConnectionSetting[j].AllowedIpAddress = maintenanceServer.GetIpAddress(i);
                    }
                    j++;
                }
                ConnectionSettings[] sc = fasFC5ABookOld.ServerConnections;
                for(int i = 0; i < 8; i++)
                {
                    if(sc[i] != null)
                    {
                        // The old mode name is mapped here; true is passed for server entries and
                        // false is passed for client entries in the later loop.
                        var communicationMode = GetConnectionCommunicationMode(sc[i].GetCommunicationMode().ToString(), true);
                        fasFC6ABookNew.ConnectionSetting[j] = new ConnectionSettings(j, HostType.ClientServerMix);
                        fasFC6ABookNew.ConnectionSetting[j].EthernetPort = ConnectionSettings.EthernetPortType.EthernetPort1;
                        if (communicationMode == ConnectionSettings.CommunicationMode.ModbusServer || communicationMode == ConnectionSettings.CommunicationMode.UserServer)
                        {
                            // Modbus server and user server modes have their timeout divided by 10
                            // using integer division, so 25 becomes 2; every other mode gets 0.
                            // The change is made on the ServerConnections entry before it is
                            // placed in the slot.
                            sc[i].Timeout = (byte)(Convert.ToInt32(sc[i].Timeout) / 10);
                        }
                        else
                        {
                            sc[i].Timeout = 0;
                        }
                        // The slot is set to the entry from the old array, replacing the object
                        // created above. The following lines then set its mode, host type and
                        // pass-through port.
                        fasFC6ABookNew.ConnectionSetting[j] = sc[i];

                        fasFC6ABookNew.ConnectionSetting[j].CommunicationModePLC = communicationMode;
                        fasFC6ABookNew.ConnectionSetting[j].SetHostType(ConnectionSettings.HostType.ClientServerMix);
                        // Every copied server and client connection gets pass-through port 1.
                        fasFC6ABookNew.ConnectionSetting[j].PortNumberOfPassThrough = 1;
                    }
                    j++;
                }
                ConnectionSettings[] cc = fasFC5ABookOld.ClientConnections;
                for (int i = 0; i < 3; i++)
                {
                    if(cc[i] != null)
                    {
                        var communicationMode = GetConnectionCommunicationMode(cc[i].GetCommunicationMode().ToString(), false);
                        fasFC6ABookNew.ConnectionSetting[j] = new ConnectionSettings(j, HostType.ClientServerMix);
                        fasFC6ABookNew.ConnectionSetting[j].EthernetPort = ConnectionSettings.EthernetPortType.EthernetPort1;
                        // Modbus client entries are rebuilt field by field on the new object, with
                        // Timeout forced to 0. Other client modes take the old entry, as the
                        // server loop does.
                        if (communicationMode == ConnectionSettings.CommunicationMode.ModbusClient)
                        {
                            fasFC6ABookNew.ConnectionSetting[j].AccessControlEnabled = fasFC5ABookOld.ClientConnections[i].AccessControlEnabled;
                            fasFC6ABookNew.ConnectionSetting[j].AllowedIpAddress = fasFC5ABookOld.ClientConnections[i].AllowedIpAddress;
                            fasFC6ABookNew.ConnectionSetting[j].CommonDrEnabled = fasFC5ABookOld.ClientConnections[i].CommonDrEnabled;
                            fasFC6ABookNew.ConnectionSetting[j].CommonFailEnabled = fasFC5ABookOld.ClientConnections[i].CommonFailEnabled;
                            fasFC6ABookNew.ConnectionSetting[j].CommunicationModePLC = fasFC5ABookOld.ClientConnections[i].CommunicationModePLC;
                            fasFC6ABookNew.ConnectionSetting[j].DisconnectTimeout = fasFC5ABookOld.ClientConnections[i].DisconnectTimeout;
                            fasFC6ABookNew.ConnectionSetting[j].MasterIpAddress = fasFC5ABookOld.ClientConnections[i].MasterIpAddress;
                            fasFC6ABookNew.ConnectionSetting[j].PortOpenAtStartUp = fasFC5ABookOld.ClientConnections[i].PortOpenAtStartUp;
                            fasFC6ABookNew.ConnectionSetting[j].PTOverModbusRTUEnabled = fasFC5ABookOld.ClientConnections[i].PTOverModbusRTUEnabled;
                            fasFC6ABookNew.ConnectionSetting[j].RemoteHostId = fasFC5ABookOld.ClientConnections[i].RemoteHostId;
                            fasFC6ABookNew.ConnectionSetting[j].RemoteHostIdAddressFT1A = fasFC5ABookOld.ClientConnections[i].RemoteHostIdAddressFT1A;
                            fasFC6ABookNew.ConnectionSetting[j].SSLEnabled = fasFC5ABookOld.ClientConnections[i].SSLEnabled;
                            fasFC6ABookNew.ConnectionSetting[j].Timeout = 0;
                            fasFC6ABookNew.ConnectionSetting[j].TimeoutPLC = fasFC5ABookOld.ClientConnections[i].TimeoutPLC;
                            fasFC6ABookNew.ConnectionSetting[j].TransmissionWaitTimeForTCPClient = fasFC5ABookOld.ClientConnections[i].TransmissionWaitTimeForTCPClient;

                            // The mapped mode overwrites the CommunicationModePLC value copied a
                            // few lines above.
                            fasFC6ABookNew.ConnectionSetting[j].CommunicationModePLC = communicationMode;
                            // The entry added after this line holds j + 3, so client slots 11, 12
                            // and 13 record "14", "15" and "16".
                            fasFC6ABookNew.ConnectionSetting[j].SetHostType(ConnectionSettings.HostType.ClientServerMix);

                            // add data to isModbusConfigured dictionary
                            isModbusConfigured.Add(isMobusKeyValue++, (j + 3).ToString());

                        }
                        else if (communicationMode == ConnectionSettings.CommunicationMode.UserClient)
                        {
                            // For example, a stored 50 becomes 5 and passes the range check. A
                            // stored 5 becomes 0, fails the lower bound, and is reset to 10.
                            cc[i].Timeout = (byte)(Convert.ToInt32(cc[i].Timeout) / 10);
                            // This check runs after the division by 10, so it tests the
                            // converted value in its 100 ms unit. An out-of-range result is replaced with 10
                            // and a warning naming 1000, and the connection number shown is j + 1.
                            if(Convert.ToInt32(cc[i].Timeout) * 100 > 25500 || (Convert.ToInt32(cc[i].Timeout) * 100 < 100))
                            {
                                // For the first client slot, j is 11, so the warning names
                                // connection 12, along with the mode and 1000.
                                AddFASWarningToInfoWindow(
                                string.Format(
                                    xmlResourceManager.GetMLString("WARNING_MSG_RECEIVE_TIMEOUT_CHANGED_TO_DEFAULT_0"), 
                                    communicationMode, j+1, "1000"));
                                cc[i].Timeout = Convert.ToByte(10);
                            }
                        }
                        else
                        {
                            // Client modes other than Modbus client and user client have their
                            // timeout set to 0.
                            cc[i].Timeout = 0;
                        }
                        // Modbus client slots keep the field-by-field copy made above; all other
                        // modes take the old entry here.
                        if (communicationMode != ConnectionSettings.CommunicationMode.ModbusClient)
                        {
                            fasFC6ABookNew.ConnectionSetting[j] = cc[i];

                            fasFC6ABookNew.ConnectionSetting[j].CommunicationModePLC = communicationMode;
                            fasFC6ABookNew.ConnectionSetting[j].SetHostType(ConnectionSettings.HostType.ClientServerMix);
                        }
                        fasFC6ABookNew.ConnectionSetting[j].PortNumberOfPassThrough = 1;
                    }
                    j++;
                }
                // j is 14 at this point even when some entries were null, so only the slots from
                // 14 to the end of ConnectionSetting are moved to Ethernet port 2.
                for (; j < fasFC6ABookNew.ConnectionSetting.Length; j++)
                {
                    fasFC6ABookNew.ConnectionSetting[j].EthernetPort = ConnectionSettings.EthernetPortType.EthernetPort2;
                }
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("WARNING_MSG_CONNECTION_COPY_FROM_FC5AD12_TO_FC6A_PLUS_0", "The settings for Maintenance Communication Server, Server Connections 1 to 8, and Client Connections 1 to 3 are copied to Connection 1 to 14 for Ethernet Port 1."));
                #endregion
            }
            #region newl
            // Mail and web server settings move into the CPU-suffixed fields, and the HMI module
            // is added, only when the old PLC reports type FC6A.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC6A)
            {
                AddHMIModule("FC6A-PH1", fasFC6ABookNew, ladder);
                fasFC6ABookNew.SmtpServerSettingCPU = fasFC5ABookOld.SmtpServerSetting;
                Regex r = new Regex("^\\d+\\.\\d+\\.\\d+\\.\\d+$");
                // Same three-way rule as the SNTP address. A pattern match that parses becomes
                // setting 0 with four address bytes; otherwise the old setting and bytes are
                // copied.
                string smtpAddress = GetStringFromByteArray(fasFC5ABookOld.SmtpServerAddress); 

                if (r.IsMatch(smtpAddress.ToString()))
                {
                    fasFC6ABookNew.SmtpServerSettingCPU = 0;
                    // Input string is checked whether it looks like ip
                    // ip address setting

                    if (IPAddress.TryParse(smtpAddress, out IPAddress address))
                    {
                        byte[] addressBytes = IPAddress.Parse(smtpAddress).GetAddressBytes();

                        fasFC6ABookNew.SmtpServerAddressCPU = addressBytes;
                    }
                    else
                    {
                        fasFC6ABookNew.SmtpServerSettingCPU = fasFC5ABookOld.SmtpServerSetting;

                        fasFC6ABookNew.SmtpServerAddressCPU = fasFC5ABookOld.SmtpServerAddress;
                    }
                }
                else
                { 
                    fasFC6ABookNew.SmtpServerSettingCPU = fasFC5ABookOld.SmtpServerSetting;
                    fasFC6ABookNew.SmtpServerAddressCPU = fasFC5ABookOld.SmtpServerAddress;
                }

                // Sender, account and password values are copied into the CPU-suffixed fields
                // unchanged.
                fasFC6ABookNew.SenderEmailAddressCPU = fasFC5ABookOld.SenderEmailAddress;
                fasFC6ABookNew.SenderNameCPU = fasFC5ABookOld.SenderName;
                fasFC6ABookNew.SmtpAccountNameCPU = fasFC5ABookOld.SmtpAccountName;
                fasFC6ABookNew.SmtpAccountPasswordCPU = fasFC5ABookOld.SmtpAccountPassword;

                fasFC6ABookNew.IsUseDRToConfigureEmailSettingCheckedCPU = fasFC5ABookOld.IsUseDRToConfigureEmailSettingChecked;
                fasFC6ABookNew.UseDRToConfigureEmailSettingCPU = fasFC5ABookOld.UseDRToConfigureEmailSetting;

                // Each chained assignment sets both the plain field and the CPU-suffixed field to
                // the same old value.
                fasFC6ABookNew.EmailTextCharSet = fasFC6ABookNew.EmailTextCharSetCPU =fasFC5ABookOld.EmailTextCharSet;
                fasFC6ABookNew.EmailTextEncoding=  fasFC6ABookNew.EmailTextEncodingCPU = fasFC5ABookOld.EmailTextEncoding;
                fasFC6ABookNew.DecimalSymbol = fasFC6ABookNew.DecimalSymbolCPU = fasFC5ABookOld.DecimalSymbol;
                fasFC6ABookNew.Seperator = fasFC6ABookNew.SeperatorCPU = fasFC5ABookOld.Seperator;
                fasFC6ABookNew.SmtpServerPortCPU = fasFC5ABookOld.SmtpServerPort;
                fasFC6ABookNew.SmtpAuthSettingCPU = fasFC5ABookOld.SmtpAuthSetting;

                fasFC6ABookNew.EnableDataRegisterMonitoringCPU = fasFC5ABookOld.EnableDataRegisterMonitoring;
                fasFC6ABookNew.MonitoringIntervalCPU = fasFC5ABookOld.MonitoringInterval;
                fasFC6ABookNew.TrendMonitorIntervalCPU = fasFC5ABookOld.TrendMonitorInterval;
                fasFC6ABookNew.RedirectLocationCPU = fasFC5ABookOld.RedirectLocation;
                fasFC6ABookNew.WebServerSelectedLanguageCPU = fasFC5ABookOld.WebServerSelectedLanguage;
                // Always set to true, whatever the old book held.
                fasFC6ABookNew.IsRedirectTargetCPU = true;
                // Only an old value of exactly 2 maps to 1; 0, 1 and every other value map to 0.
                fasFC6ABookNew.EnableWSOptionsCPU = (byte)(fasFC5ABookOld.EnableWSOptions == 2 ? 1 : 0);
                fasFC6ABookNew.WebServerUserNameCPU = fasFC5ABookOld.WebServerUserName;
                fasFC6ABookNew.WebServerPasswordCPU = fasFC5ABookOld.WebServerPassword;
                fasFC6ABookNew.WebServerPortNumberCPU = fasFC5ABookOld.WebServerPortNumber;

            }
            // These conversions run for every source type, after all the settings above have been
            // copied into the book.
            ConvertANSTtoFC6AExpansionModuleEditor(fasFC6ABookNew, ladder);
            ConvertFC5APIDModuletoFC6AExpansionModuleEditor(fasFC6ABookNew, ladder);

            // The same module name is passed three times; what repeating it does depends on
            // AddCommunicationModule.
            AddCommunicationModule("FC6A-SIF524", fasFC6ABookNew, ladder);
            AddCommunicationModule("FC6A-SIF524", fasFC6ABookNew, ladder);
            AddCommunicationModule("FC6A-SIF524", fasFC6ABookNew, ladder);

            // DataMembersToFAS runs twice, first with IsOpenedFromHMIModule set and then with it
            // cleared, so the flag is left false. WriteFC6AAnalogCartridgeToFASData runs after
            // both passes.
            fasFC6ABookNew.IsOpenedFromHMIModule = true;
            fasFC6ABookNew.DataMembersToFAS();
            fasFC6ABookNew.IsOpenedFromHMIModule = false;
            fasFC6ABookNew.DataMembersToFAS();
            fasFC6ABookNew.WriteFC6AAnalogCartridgeToFASData();
            #endregion
            // Returns the same object that was passed in as fasFC6ABookNew, now filled.
            return fasFC6ABookNew;
        }
    }

}

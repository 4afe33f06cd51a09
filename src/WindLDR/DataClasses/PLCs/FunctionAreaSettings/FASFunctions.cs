/*
 * Converts a program's function area settings into a FAS_FC4A object when the target PLC changes.
 * One overload reads older FAS_FC4A settings and the other reads FAS_FC5A_Brick settings. Each
 * overload runs ModifyCommonEntities, remaps keep/clear address ranges through
 * ConvertKeepClearAddress, and copies the special input and HSC comparison groups. It then clears
 * or resets specific bits and port words depending on the PLC types and flags, reporting each
 * dropped or changed setting through AddFASWarningToInfoWindow with a localized message. Packed
 * communication words are split into bytes with BitConverter, edited and packed back, and both
 * overloads finish with DataMembersToFAS on the object they return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.ConfigurationManagement;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;
using WindLDR.UserControls;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        /// <summary>
        /// Shared resource manager that supplies every localized warning text in this class through
        /// GetMLString lookups by key.
        /// </summary>
        XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        int isMobusKeyValue;
        ConfigurationManager configruationManager = ConfigurationManager.Instance;
        Dictionary<int, string> isModbusConfigured = new Dictionary<int, string>();

        public FASFunctions()
        {
        }

        /// <summary>
        /// This method modifies the FAS of the program during conversion from FC4A to FC5A.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            // ModifyCommonEntities receives the new settings by ref, so it may replace the object;
            // every later step works on whatever instance it leaves in the variable.
            ModifyCommonEntities(ref fasFC4ANew, fasFC4AOld);

                ////CPU Required Setting

            ushort ushtStartAddress = fasFC4AOld.InternalRelayFirstOperand;
            ushort ushtEndAddress = fasFC4AOld.InternalRelayLastOperand;
            // ConvertKeepClearAddress receives both PLCs and rewrites the start and end in place
            // through ref; each result is stored on the new settings before the locals are reused
            // for the next operand type.
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                    EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = ushtStartAddress;
            fasFC4ANew.InternalRelayLastOperand = ushtEndAddress;

            ushtStartAddress = fasFC4AOld.ShiftRegisterFirstOperand;
            ushtEndAddress = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                   EnumOperandTypes.ShiftRegister);
            // The byte cast keeps only the low 8 bits, so 300 would become 44; shift register and
            // counter ranges must fit 0 to 255 after conversion, while internal relay and data
            // register ranges stay ushort.
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)ushtStartAddress;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)ushtEndAddress;

            ushtStartAddress = fasFC4AOld.CounterFirstOperand;
            ushtEndAddress = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                    EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)ushtStartAddress;
            fasFC4ANew.CounterLastOperand = (byte)ushtEndAddress;

            ushtStartAddress = fasFC4AOld.DataRegisterFirstOperand;
            ushtEndAddress = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                     EnumOperandTypes.DataRegister);
            fasFC4ANew.DataRegisterFirstOperand = ushtStartAddress;
            fasFC4ANew.DataRegisterLastOperand = ushtEndAddress;

                //CPU Options
            fasFC4ANew.SpecialInputGroup1 = fasFC4AOld.SpecialInputGroup1;
            fasFC4ANew.SpecialInputGroup2 = fasFC4AOld.SpecialInputGroup2;
            fasFC4ANew.SpecialInputGroup3 = fasFC4AOld.SpecialInputGroup3;
            fasFC4ANew.SpecialInputGroup4 = fasFC4AOld.SpecialInputGroup4;

            // Special input and HSC comparison output groups are copied byte for byte; only
            // SpecialInputGroup4 can be adjusted afterwards.
            fasFC4ANew.HSCComparisonOutputGroup1 = fasFC4AOld.HSCComparisonOutputGroup1;
            fasFC4ANew.HSCComparisonOutputGroup2 = fasFC4AOld.HSCComparisonOutputGroup2;
            fasFC4ANew.HSCComparisonOutputGroup3 = fasFC4AOld.HSCComparisonOutputGroup3;
            fasFC4ANew.HSCComparisonOutputGroup4 = fasFC4AOld.HSCComparisonOutputGroup4;

              //Check for both HSC Counters are ON 
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D2S_R2S_S2S || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D2S_R4S_S4S
                || oldPLC.GetPLCType() == EnumPLCTypes.FC5A_D2S_R8S_S8S)
            {
                // Runs only when moving from one of the three FC5A_D2S types to one of the three
                // FC4A types listed here; every other pairing keeps group 4 exactly as copied.
                if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_D40DR || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D16RM
                    || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D32RM)
                {
                    byte val = fasFC4AOld.SpecialInputGroup4;
                    // The test needs bits 7, 6 and 4 all set (0xD0), and the write applies 0xEB,
                    // which clears bits 4 and 2 and keeps the rest; 0xD4 becomes 0xC0. It reads
                    // the old byte, which is the same value just copied to the new settings.
                    if ((val & 0xD0) == 0xD0) // If HSC_1 and HSC_2 are set, then reset the bit and give a warning.
                    {
                        fasFC4ANew.SpecialInputGroup4 = (byte)(val & 0xEB);
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_WARNING"));
                    }
                }
            }
                //CPU Option ends

             //Timer Interrupt interval
            if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_D40DR || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D32RM
                || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D16RM || newPLC.GetPLCType() == EnumPLCTypes.FC5A_D2S_R2S_S2S)
            {
                // TimerInterruptInterval is not assigned earlier in this method, so this tests
                // what the new settings held after ModifyCommonEntities. For the four listed
                // target types, any nonzero interval is forced to 0 with one warning, and a zero
                // interval raises nothing.
                if (fasFC4ANew.TimerInterruptInterval != 0)
                {
                    fasFC4ANew.TimerInterruptInterval = 0;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("TIMER_INTERRUPT_SETTING_WARNING"));
                }
            }
            
                #region *** PORT 2 Communication settings***

                //PORT 1 communication settings are same for both the PLCs- No change needed
                //Port 2 related changes

            byte[] bytCommunicationParameterSettings = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);
            // BitConverter.GetBytes returns a separate array in machine byte order, so edits reach
            // the settings only through the ToUInt32 write-back below. For an FC4A_D40DR target,
            // the port 2 word is forced to bytes FF 32 13 00 and the device number to 0 whenever
            // either differs, with one warning naming port 2.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_D40DR)
            {
                    //D40 doesn't support Modbus- Settings needed to be reverted to default
                if (bytCommunicationParameterSettings[0] != 0xFF ||  bytCommunicationParameterSettings[1] != 0x32 ||
                    bytCommunicationParameterSettings[2] != 0x13 || bytCommunicationParameterSettings[3] != 0x00 || 
                    fasFC4ANew.CommunicationDeviceNoPort2 != 0)
                {
                    bytCommunicationParameterSettings[0] = 0xFF;
                    bytCommunicationParameterSettings[1] = 0x32;
                    bytCommunicationParameterSettings[2] = 0x13;
                    bytCommunicationParameterSettings[3] = 0x00;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
            }
             // The write-back runs for every target type; when nothing was changed, it stores the
             // same value that was read.
             uint uitmpCommunicationSettings = 0;
                uitmpCommunicationSettings = BitConverter.ToUInt32(bytCommunicationParameterSettings, 0);
                fasFC4ANew.CommunicationParametersPort2 = uitmpCommunicationSettings;
                #endregion *** PORT 2 Communication settings END ***
           
            // The 10 ms refresh flag is copied unchanged here, whereas the FC5A_Brick overload
            // clears it.
            fasFC4ANew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

            // Bit 7 of MemoryCatridgeDownload is handled only when it is set in the old settings.
            // It is then cleared with a warning if the new settings report no cartridge download
            // support, and set otherwise. When the old bit is clear, the new value is left as is.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            {
                if (!(fasFC4ANew.IsMemoryCartridgeDownloadSupported()))
                {
                    fasFC4ANew.MemoryCatridgeDownload &= 0x7F;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                // Bit 6 follows the same pattern with IsProhibitingUploadSupported. When
                // unsupported, mask 0xF9 also clears bits 1 and 2 of UserProgramProtectionMode,
                // and bit 7 of password byte 0 is cleared, so a byte 0 of 0x85 becomes 0x05.
                if (!(fasFC4ANew.IsProhibitingUploadSupported()))
                {
                    fasFC4ANew.MemoryCatridgeDownload &= 0xBF;
                    //if FAS load from catrige then uploading is enabled
                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;
                    // The password round-trips through BitConverter on the new settings' own
                    // value; only the top bit of byte 0 changes, and that is the least significant
                    // byte on a little-endian machine.
                    byte[] bUserProgramProtectionPassword = BitConverter.GetBytes(fasFC4ANew.UserProgramProtectionPassword);
                    bUserProgramProtectionPassword[0] = (byte)(bUserProgramProtectionPassword[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(bUserProgramProtectionPassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }

            // Called after every field assignment above and before the instance is returned, so
            // any added field edits belong ahead of this call.
            fasFC4ANew.DataMembersToFAS();

            // Returns the instance held in the ref variable, modified in place, rather than a
            // copy.
            return fasFC4ANew;
        }

        /// <summary>
        /// This method modifies the FAS of the program during conversion from FC5A to FC4A.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC4A fasFC4ANew, IPlc newPLC, FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            // Same ref call as the other overload, here fed from FAS_FC5A_Brick settings.
            ModifyCommonEntities(ref fasFC4ANew, fasFC5ABrickOld);
            
            // PLC Operating mode
            if (fasFC5ABrickOld.RunStopSelectionAtPowerUp != 0)
            {
                // Any nonzero run/stop selection in the old settings resets the new value to 0
                // with a warning; a zero old value leaves the new field untouched.
                fasFC4ANew.RunStopSelectionAtPowerUp = 0;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("RUN/STOP_SELECTION_AT_POWERUP_WARNING", "Run/Stop Selection at Power Up setting has been lost."));
            }
                #region ** CPU Required Setting- Addresses **

            ushort ushtStartAddress = fasFC5ABrickOld.InternalRelayFirstOperand;
            ushort ushtEndAddress = fasFC5ABrickOld.InternalRelayLastOperand;
            // Address ranges go through the same ConvertKeepClearAddress sequence and byte casts
            // as the FC4A overload.
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                    EnumOperandTypes.InternalRelay);
            fasFC4ANew.InternalRelayFirstOperand = ushtStartAddress;
            fasFC4ANew.InternalRelayLastOperand = ushtEndAddress;

            ushtStartAddress = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            ushtEndAddress = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                   EnumOperandTypes.ShiftRegister);
            fasFC4ANew.ShiftRegisterFirstOperand = (byte)ushtStartAddress;
            fasFC4ANew.ShiftRegisterLastOperand = (byte)ushtEndAddress;

            ushtStartAddress = fasFC5ABrickOld.CounterFirstOperand;
            ushtEndAddress = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                    EnumOperandTypes.Counter);
            fasFC4ANew.CounterFirstOperand = (byte)ushtStartAddress;
            fasFC4ANew.CounterLastOperand = (byte)ushtEndAddress;

            ushtStartAddress = fasFC5ABrickOld.DataRegisterFirstOperand;
            ushtEndAddress = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref ushtStartAddress, ref ushtEndAddress,
                                     EnumOperandTypes.DataRegister);
            fasFC4ANew.DataRegisterFirstOperand = ushtStartAddress;
            fasFC4ANew.DataRegisterLastOperand = ushtEndAddress;

            // Groups are copied unchanged; this overload has no HSC bit check on group 4.
            fasFC4ANew.SpecialInputGroup1 = fasFC5ABrickOld.SpecialInputGroup1;
            fasFC4ANew.SpecialInputGroup2 = fasFC5ABrickOld.SpecialInputGroup2;
            fasFC4ANew.SpecialInputGroup3 = fasFC5ABrickOld.SpecialInputGroup3;
            fasFC4ANew.SpecialInputGroup4 = fasFC5ABrickOld.SpecialInputGroup4;

            fasFC4ANew.HSCComparisonOutputGroup1 = fasFC5ABrickOld.HSCComparisonOutputGroup1;
            fasFC4ANew.HSCComparisonOutputGroup2 = fasFC5ABrickOld.HSCComparisonOutputGroup2;
            fasFC4ANew.HSCComparisonOutputGroup3 = fasFC5ABrickOld.HSCComparisonOutputGroup3;
            fasFC4ANew.HSCComparisonOutputGroup4 = fasFC5ABrickOld.HSCComparisonOutputGroup4;
            
               #endregion ** FAS 20 by 20 DONE.**
                
                //Timer Interrupt interval
            if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_D40DR || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D32RM
                || newPLC.GetPLCType() == EnumPLCTypes.FC4A_D16RM || newPLC.GetPLCType() == EnumPLCTypes.FC5A_D2S_R2S_S2S)
            {
                // Same rule as the other overload: for the four listed targets, a nonzero interval
                // already on the new settings becomes 0 with a warning.
                if (fasFC4ANew.TimerInterruptInterval != 0)
                {
                    // Display a warning message that the timer interrupt settings are lost!
                    fasFC4ANew.TimerInterruptInterval = 0;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("TIMER_INTERRUPT_SETTING_WARNING"));
                }
            }


                #region *** PORT 1,2 Communication settings ***

            // Port 1 Changes //
                //baud rate of cpu port 1 design- FW will give a warning when change in freq set--basing on protocol settings.
            byte[] CommunicationParameterSettingsPort1 = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort1);
            // Byte 2's low three bits are clamped: a value of 5 to 7 is replaced with 3 and the
            // upper five bits are kept, so 0x16 becomes 0x13. Both branches clamp identically, but
            // only a byte 3 of 0x00 shows the port 1 warning.
            if (CommunicationParameterSettingsPort1[3] == 0x00)
            {
                    if ((CommunicationParameterSettingsPort1[2] & 0x07) >= 5)
                    {
                        CommunicationParameterSettingsPort1[2] = (byte)((CommunicationParameterSettingsPort1[2] & 0xf8) | 0x03);
                        AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), "1"));
                    }
            }
            else
            {
                if ((CommunicationParameterSettingsPort1[2] & 0x07) >= 5)
                {
                    CommunicationParameterSettingsPort1[2] = (byte)((CommunicationParameterSettingsPort1[2] & 0xf8) | 0x03);
                }
            }
            // Packs the edited bytes back in the same machine byte order used to split them.
            uint uitCommunicationPortSettings = (BitConverter.ToUInt32(CommunicationParameterSettingsPort1, 0));
            fasFC4ANew.CommunicationParametersPort1 = uitCommunicationPortSettings;

            //port 2 changes
            byte[] bytCommunicationSettingstOfPort = BitConverter.GetBytes(fasFC4ANew.CommunicationParametersPort2);
            // Same D40 reset as the other overload. After this block, byte 3 of a D40 target is
            // always 0x00, so neither protocol check below can fire for it.
            if (newPLC.GetPLCType() == EnumPLCTypes.FC4A_D40DR)
            {
                    //D40 doesn't support Modbus- Settings needed to be reverted to default
                if (bytCommunicationSettingstOfPort[0] != 0xFF ||  bytCommunicationSettingstOfPort[1] != 0x32 ||
                    bytCommunicationSettingstOfPort[2] != 0x13 || bytCommunicationSettingstOfPort[3] != 0x00 || 
                    fasFC4ANew.CommunicationDeviceNoPort2 != 0)
                {
                    bytCommunicationSettingstOfPort[0] = 0xFF;
                    bytCommunicationSettingstOfPort[1] = 0x32;
                    bytCommunicationSettingstOfPort[2] = 0x13;
                    bytCommunicationSettingstOfPort[3] = 0x00;
                    fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "2"));
                }
            }

            #region **write post validation**
            /*in below case
             fc50r2s to fc40r with protocol settings
             modbus RW set on port2- wpv is false- port2 gets the same warning as above*/
            if(bytCommunicationSettingstOfPort[3]==0x40 || bytCommunicationSettingstOfPort[3] == 0x50)
            {
                // For any target, a byte 3 of 0x40 or 0x50 resets port 2 to FF 32 13 00 with
                // device number 0 and the slave-to-maintenance warning; 0x60 or 0x70 does the same
                // with the master-to-maintenance warning.
                bytCommunicationSettingstOfPort[0] = 0xFF;
                bytCommunicationSettingstOfPort[1] = 0x32;
                bytCommunicationSettingstOfPort[2] = 0x13;
                bytCommunicationSettingstOfPort[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_MODBUS_SLAVE_TO_MAINTENANCE_PROTOCOL"), "2"));
            }
            if (bytCommunicationSettingstOfPort[3] == 0x60 || bytCommunicationSettingstOfPort[3] == 0x70)
            {
                bytCommunicationSettingstOfPort[0] = 0xFF;
                bytCommunicationSettingstOfPort[1] = 0x32;
                bytCommunicationSettingstOfPort[2] = 0x13;
                bytCommunicationSettingstOfPort[3] = 0x00;
                fasFC4ANew.CommunicationDeviceNoPort2 = 0;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("IDS_MODBUS_MASTER_TO_MAINTENANCE_PROTOCOL"), "2"));
            }

            #endregion**

            // Byte 3 then selects the clamp on byte 2's low bits. With 0x00, values 5 to 7 become
            // 3 with a warning. With 0x20 or 0x30 they become 4 silently, or stay untouched for an
            // FC5A_D2S_R8S_S8S target. Any other byte 3 gives a silent 3, so byte 3 0x20 with byte
            // 2 0x17 yields 0x14 on an FC4A target. After any reset above, byte 2 is 0x13, so no
            // clamp follows.
            if (bytCommunicationSettingstOfPort[3] == 0x00)
            {
                if ((bytCommunicationSettingstOfPort[2] & 0x07) >= 5)
                {
                    bytCommunicationSettingstOfPort[2] = (byte)((bytCommunicationSettingstOfPort[2] & 0xf8) | 0x03);
                    AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("BAUD_RATE_WARNING"), "2"));
                }
            }
                    
            else if (bytCommunicationSettingstOfPort[3] == 0x20 || bytCommunicationSettingstOfPort[3] == 0x30)
            {
                if ((bytCommunicationSettingstOfPort[2] & 0x07) >= 5 && EnumPLCTypes.FC5A_D2S_R8S_S8S != newPLC.GetPLCType())
                    bytCommunicationSettingstOfPort[2] = (byte)((bytCommunicationSettingstOfPort[2] & 0xf8) | 0x04);
            }
            else if ((bytCommunicationSettingstOfPort[2] & 0x07) >= 5)
            {
                bytCommunicationSettingstOfPort[2] = (byte)((bytCommunicationSettingstOfPort[2] & 0xf8) | 0x03);
            }
            // Writes the edited port 2 bytes back; without this, every port 2 change above would
            // be lost.
            uint uitCommunicationPort2Settings = BitConverter.ToUInt32(bytCommunicationSettingstOfPort, 0);
            fasFC4ANew.CommunicationParametersPort2 = uitCommunicationPort2Settings;

                #endregion *** PORT 1,2 Communication settings ENDS ***

                #region *** Port 3 to Port 5 communication Settings *** 

            // Port 3 passes only if its settings array reads FF 32 13 00 and its two-byte options
            // array reads 00 00. Any difference resets that array in place and sets the flag, so a
            // single port 3 warning appears even when both arrays differed.
            bool isPort3MaintenanceProtocol = false;
            byte[] bytCommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
            if (bytCommunicationSettingsPort3[0] != 0xFF || bytCommunicationSettingsPort3[1] != 0x32 ||
                bytCommunicationSettingsPort3[2] != 0x13 || bytCommunicationSettingsPort3[3] != 0x00)
            {
                bytCommunicationSettingsPort3[0] = 0xFF;
                bytCommunicationSettingsPort3[1] = 0x32;
                bytCommunicationSettingsPort3[2] = 0x13;
                bytCommunicationSettingsPort3[3] = 0x00;
                isPort3MaintenanceProtocol = true;
            }
            byte[] bytCommuncationOptions_Port3 = fasFC5ABrickOld.CommunicationOptions3;
            if (bytCommuncationOptions_Port3[0] != 0x00 || bytCommuncationOptions_Port3[1] != 0x00)
            {
                bytCommuncationOptions_Port3[0] = 0x00;
                bytCommuncationOptions_Port3[1] = 0x00;
                isPort3MaintenanceProtocol = true;
            }

            if (isPort3MaintenanceProtocol)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
            }
            
            // Same check and single warning for port 4, on the arrays returned by the old
            // settings.
            bool isPort4MaintenaceProtocol = false;
            byte[] bytCommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
            if (bytCommunicationSettingsPort4[0] != 0xFF || bytCommunicationSettingsPort4[1] != 0x32 ||
                bytCommunicationSettingsPort4[2] != 0x13 || bytCommunicationSettingsPort4[3] != 0x00)
            {
                bytCommunicationSettingsPort4[0] = 0xFF;
                bytCommunicationSettingsPort4[1] = 0x32;
                bytCommunicationSettingsPort4[2] = 0x13;
                bytCommunicationSettingsPort4[3] = 0x00;
                isPort4MaintenaceProtocol = true;
            }
            byte[] bytCommuncationOptions_Port4 = fasFC5ABrickOld.CommunicationOptions4;
            if (bytCommuncationOptions_Port4[0] != 0x00 || bytCommuncationOptions_Port4[1] != 0x00)
            {
                bytCommuncationOptions_Port4[0] = 0x00;
                bytCommuncationOptions_Port4[1] = 0x00;
                isPort4MaintenaceProtocol = true;
            }

            if (isPort4MaintenaceProtocol)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
            };

            // Same check and single warning for port 5.
            bool isPort5MaintenanceProtocol = false;
            byte[] bytCommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
            if (bytCommunicationSettingsPort5[0] != 0xFF || bytCommunicationSettingsPort5[1] != 0x32 ||
                bytCommunicationSettingsPort5[2] != 0x13 || bytCommunicationSettingsPort5[3] != 0x00)
            {
                bytCommunicationSettingsPort5[0] = 0xFF;
                bytCommunicationSettingsPort5[1] = 0x32;
                bytCommunicationSettingsPort5[2] = 0x13;
                bytCommunicationSettingsPort5[3] = 0x00;
                isPort5MaintenanceProtocol = true;
            }
            byte[] bytCommuncationOptions_Port5 = fasFC5ABrickOld.CommunicationOptions5;
            if (bytCommuncationOptions_Port5[0] != 0x00 || bytCommuncationOptions_Port5[1] != 0x00)
            {
                bytCommuncationOptions_Port5[0] = 0x00;
                bytCommuncationOptions_Port5[1] = 0x00;
                isPort5MaintenanceProtocol = true;
            }
            if (isPort5MaintenanceProtocol)
            {
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
            }
                #endregion *** Port 3 to Port 5 communication Settings ENDS***

            // The refresh and clear-DR flags are touched only when set in the old settings; then
            // the new flag is cleared with a warning, otherwise it keeps whatever value it already
            // had.
            if (fasFC5ABrickOld.IsRefreshIn10msSelected)
            {
                fasFC4ANew.IsRefreshIn10msSelected = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("COMMUNICATION_REFRESH_WARNING", "The setting for Communication Refresh for Port 3 through 7 has been lost."));
            }

            if (fasFC5ABrickOld.IsClearDRsForSlaveAddresses)
            {
                fasFC4ANew.IsClearDRsForSlaveAddresses = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("CLEAR_DR_FOR_SLAVE_ADDRESS_WARNING", "The setting of 'Clear slave numbers in D8100 and D8040 to D8044' has been lost."));
            }

            // Bits 7, 6, 4 and 3 of the new settings' ASInterfaceMaster are each cleared with
            // their own warning, and bits 5, 2, 1 and 0 pass through, so 0xD9 ends as 0x01. This
            // method never assigns the tested value, so it reflects the new settings after
            // ModifyCommonEntities.
            if ((fasFC4ANew.ASInterfaceMaster & 0x80) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("EXTRA_REGISTER_WARNING"));
            }

            if ((fasFC4ANew.ASInterfaceMaster & 0x40) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xBF;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("CLOCK_CARTRIDGE_SETTING_WARNING"));
            }

            if ((fasFC4ANew.ASInterfaceMaster & 0x10) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xEF;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("ENDIAN_SETTING_WARNING"));
            }

            if ((fasFC4ANew.ASInterfaceMaster & 0x08) != 0)
            {
                fasFC4ANew.ASInterfaceMaster &= 0xF7;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FLASHING_MODE_SETTING_WARNING"));
            }

            // Receives only the two PLCs, not either settings object, and runs between the
            // AS-interface checks and the protection bits.
            TransferKeyMatrixSettings(newPLC, oldPLC);

            #region*** memory cartridge prohibitng upload settings***

            // Old UserProgramProtectionMode bit 7 always clears bit 7 of the new mode. Bit 7 of
            // MemoryCatridgeDownload is then set if cartridge download is supported; otherwise a
            // warning is shown and that bit is left alone.
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x80) > 0)
            {
                fasFC4ANew.UserProgramProtectionMode &= 0x7F;
                if (!(fasFC4ANew.IsMemoryCartridgeDownloadSupported()))
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.MemoryCatridgeDownload |= 0x80;
                }
            }

            // Old mode bit 2 without upload-prohibit support: mask 0xF9 clears bits 1 and 2 of the
            // new mode, the password is rebuilt and a warning given. With support, only bit 2 is
            // cleared and bit 6 of MemoryCatridgeDownload is set.
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x04) > 0)
            {
                if (!(fasFC4ANew.IsProhibitingUploadSupported()))
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xF9;
                    // The source here is the old FC5A_Brick password, so the whole 64-bit value
                    // replaces the new one, with only bit 7 of byte 0 cleared; a byte 0 of 0x81 is
                    // stored as 0x01.
                    byte[] bUserProgramProtectionPassword = BitConverter.GetBytes(fasFC5ABrickOld.UserProgramProtectionPassword);
                    bUserProgramProtectionPassword[0] = (byte)(bUserProgramProtectionPassword[0] & 0x7F);
                    fasFC4ANew.UserProgramProtectionPassword = BitConverter.ToUInt64(bUserProgramProtectionPassword, 0);

                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC4ANew.UserProgramProtectionMode &= 0xFB;
                    fasFC4ANew.MemoryCatridgeDownload |= 0x40;
                }
            }
            #endregion***

            // Same final step as the other overload, after which the modified instance from the
            // ref variable is returned.
            fasFC4ANew.DataMembersToFAS();

            return fasFC4ANew;
        }
    }
}

/*
 * Converts the function area settings of a previous PLC into a new FC5A brick settings object.
 * There is one ModifyFAS overload per source type: FC4A, FC5A brick and FC5A book. Each overload
 * first copies the shared entries through ModifyCommonEntities, then remaps the keep/clear ranges
 * of internal relays, shift registers, counters and data registers through ConvertKeepClearAddress
 * using both PLCs. It then copies or resets the start-up, high speed counter, communication port
 * and program protection settings, posting a localized warning through AddFASWarningToInfoWindow
 * whenever a value is not carried over as it was. Every overload finishes by calling
 * DataMembersToFAS on the new object and returning that object.
 */
using System;
using System.Text;
using System.Windows.Forms;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.Globals.Enums;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FASFunctions
    {
        #region Modify FAS

        /// <summary>
        /// Builds FC5A brick settings from FC4A settings, showing a warning for each setting the
        /// brick cannot keep. The fasFC5ABrickNew object passed in is filled in and returned as the
        /// result.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC4A fasFC4AOld, IPlc oldPLC)
        {
            // Runs before the field-by-field assignments below, so any field it sets that is also
            // assigned later in this method ends up with the later value.
            ModifyCommonEntities(ref fasFC5ABrickNew, fasFC4AOld);
            // The two locals are reused for all four operand types. Each pair is reloaded from the
            // old settings just before its call, because ConvertKeepClearAddress rewrites both
            // values by reference.
            ushort firstAddress = fasFC4AOld.InternalRelayFirstOperand;
            ushort lastAddress = fasFC4AOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = firstAddress;
            fasFC5ABrickNew.InternalRelayLastOperand = lastAddress;
            firstAddress = fasFC4AOld.ShiftRegisterFirstOperand;
            lastAddress = fasFC4AOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.ShiftRegister);
            fasFC5ABrickNew.ShiftRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.ShiftRegisterLastOperand = lastAddress;
            firstAddress = fasFC4AOld.CounterFirstOperand;
            lastAddress = fasFC4AOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = firstAddress;
            fasFC5ABrickNew.CounterLastOperand = lastAddress;
            firstAddress = fasFC4AOld.DataRegisterFirstOperand;
            lastAddress = fasFC4AOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.DataRegisterLastOperand = lastAddress;

            #region Start Up Settings

            // All four special input group bytes are copied unchanged first, so that only group 4
            // may be altered by the model check that follows.
            fasFC5ABrickNew.SpecialInputGroup1 = fasFC4AOld.SpecialInputGroup1;
            fasFC5ABrickNew.SpecialInputGroup2 = fasFC4AOld.SpecialInputGroup2;
            fasFC5ABrickNew.SpecialInputGroup3 = fasFC4AOld.SpecialInputGroup3;
            fasFC5ABrickNew.SpecialInputGroup4 = fasFC4AOld.SpecialInputGroup4;
            // Only the FC4A_C10R2, FC4A_C16R2 and FC4A_C24R2 source models reach the high speed
            // counter check; every other old model keeps group 4 exactly as copied.
            if (oldPLC.GetPLCType() == EnumPLCTypes.FC4A_C10R2 || oldPLC.GetPLCType() == EnumPLCTypes.FC4A_C16R2 ||
                oldPLC.GetPLCType() == EnumPLCTypes.FC4A_C24R2)
            {
                byte specialInputGroup4Byte1 = fasFC4AOld.SpecialInputGroup4;
                // All three bits of the 0xD0 mask (0x80, 0x40 and 0x10) must be set. For example,
                // 0xD4 & 0xD0 = 0xD0 enters the branch, and 0xD4 & 0xEB = 0xC0 clears bits 0x10
                // and 0x04 while keeping the rest. A value of 0xC4 gives 0xC0, fails the test and
                // stays as copied.
                if ((specialInputGroup4Byte1 & 0xD0) == 0xD0)
                {
                    //Disable X10,X11(HSC3) and X13,X14 (HSC4)
                    fasFC5ABrickNew.SpecialInputGroup4 = (byte)(specialInputGroup4Byte1 & 0xEB);
                    // The warning is posted once for the whole group, after the cleared byte has
                    // been stored.
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("HIGH_SPEED_COUNTER_WARNING"));
                }
            }
            #endregion

            // The comparison output groups are copied as they are, even when special input group 4
            // was just masked.
            fasFC5ABrickNew.HSCComparisonOutputGroup1 = fasFC4AOld.HSCComparisonOutputGroup1;
            fasFC5ABrickNew.HSCComparisonOutputGroup2 = fasFC4AOld.HSCComparisonOutputGroup2;
            fasFC5ABrickNew.HSCComparisonOutputGroup3 = fasFC4AOld.HSCComparisonOutputGroup3;
            fasFC5ABrickNew.HSCComparisonOutputGroup4 = fasFC4AOld.HSCComparisonOutputGroup4;

            // Ports 3 to 6 are given the five-byte pattern that the other overloads treat as the
            // cleared setting, and options 3 to 5 are set to two zero bytes. None of the FC4A port
            // values are carried over here, and no warning is posted for this.
            byte[] clearCommunicationSetting = new byte[] { 0xFF, 0x32, 0x13, 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationSettingsPort3 = clearCommunicationSetting;
            fasFC5ABrickNew.CommunicationSettingsPort4 = clearCommunicationSetting;
            fasFC5ABrickNew.CommunicationSettingsPort5 = clearCommunicationSetting;
            fasFC5ABrickNew.CommunicationSettingsPort6 = clearCommunicationSetting;
            fasFC5ABrickNew.CommunicationOptions3 = new byte[] { 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationOptions4 = new byte[] { 0x00, 0x00 };
            fasFC5ABrickNew.CommunicationOptions5 = new byte[] { 0x00, 0x00 };

            // The 10 ms refresh choice carries over without any model check in this overload.
            fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC4AOld.IsRefreshIn10msSelected;

            // The reserved block is replaced with eleven zero bytes instead of being copied.
            byte[] Reserved11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = Reserved11;

            // This source keeps its two protection flags in MemoryCatridgeDownload: bit 0x80 maps
            // to bit 0x80 of the new UserProgramProtectionMode, and bit 0x40 maps to bit 0x04.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x80) > 0)
            {
                // When the brick lacks the feature, the warning is the only effect, and the new
                // protection mode keeps whatever value it already held.
                if (!fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported())
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }
            // Tested independently of the 0x80 flag, so either flag, both flags or neither flag
            // may apply.
            if ((fasFC4AOld.MemoryCatridgeDownload & 0x40) > 0)
            {
                if (!fasFC5ABrickNew.IsProhibitingUploadSupported())
                {
                    // 0xF9 clears bits 0x02 and 0x04 of the mode. For example, 0x86 becomes 0x80,
                    // and the 0x80 flag possibly set just above is preserved.
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;
                    // The password goes through its BitConverter byte layout so that only the top
                    // bit of byte 0 is cleared. On a little-endian machine that is bit 7 of the
                    // whole value, so a value ending in 0x85 ends in 0x05, and the other seven
                    // bytes are untouched.
                    byte[] Password = BitConverter.GetBytes(fasFC4AOld.UserProgramProtectionPassword);
                    Password[0] = (byte)(Password[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(Password, 0);
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    // Sets bit 0x04 in the new mode, the position at which the other overloads
                    // read the prohibit-upload flag from a brick or book source.
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x4;
                }
            }

            // Runs last, after every property assignment and warning above; all three overloads
            // keep this order before returning.
            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        /// <summary>
        /// Builds new FC5A brick settings from older FC5A brick settings. Keep/clear ranges,
        /// special inputs and comparison outputs carry over, and communication ports 3 to 6 are
        /// reset only when the target model is FC5A_C10R2 or FC5A_C16R2.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC5A_Brick fasFC5ABrickOld, IPlc oldPLC)
        {
            // Shared entries are copied first; later assignments in this method replace any of
            // those same fields.
            ModifyCommonEntities(ref fasFC5ABrickNew, fasFC5ABrickOld);
            // The same reload, convert and store sequence as in the FC4A overload, repeated for
            // each of the four operand types.
            ushort firstAddress = fasFC5ABrickOld.InternalRelayFirstOperand;
            ushort lastAddress = fasFC5ABrickOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = firstAddress;
            fasFC5ABrickNew.InternalRelayLastOperand = lastAddress;
            firstAddress = fasFC5ABrickOld.ShiftRegisterFirstOperand;
            lastAddress = fasFC5ABrickOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.ShiftRegister);
            fasFC5ABrickNew.ShiftRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.ShiftRegisterLastOperand = lastAddress;
            firstAddress = fasFC5ABrickOld.CounterFirstOperand;
            lastAddress = fasFC5ABrickOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = firstAddress;
            fasFC5ABrickNew.CounterLastOperand = lastAddress;
            firstAddress = fasFC5ABrickOld.DataRegisterFirstOperand;
            lastAddress = fasFC5ABrickOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.DataRegisterLastOperand = lastAddress;

            #region Start Up Settings

            // Brick to brick keeps all eight special input and comparison output bytes unchanged,
            // with no high speed counter masking.
            fasFC5ABrickNew.SpecialInputGroup1 = fasFC5ABrickOld.SpecialInputGroup1;
            fasFC5ABrickNew.SpecialInputGroup2 = fasFC5ABrickOld.SpecialInputGroup2;
            fasFC5ABrickNew.SpecialInputGroup3 = fasFC5ABrickOld.SpecialInputGroup3;
            fasFC5ABrickNew.SpecialInputGroup4 = fasFC5ABrickOld.SpecialInputGroup4;
            fasFC5ABrickNew.HSCComparisonOutputGroup1 = fasFC5ABrickOld.HSCComparisonOutputGroup1;
            fasFC5ABrickNew.HSCComparisonOutputGroup2 = fasFC5ABrickOld.HSCComparisonOutputGroup2;
            fasFC5ABrickNew.HSCComparisonOutputGroup3 = fasFC5ABrickOld.HSCComparisonOutputGroup3;
            fasFC5ABrickNew.HSCComparisonOutputGroup4 = fasFC5ABrickOld.HSCComparisonOutputGroup4;

            // Only the FC5A_C10R2 and FC5A_C16R2 targets have the refresh flag and ports 3 to 6
            // reset here; every other target copies them unchanged in the else branch.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C10R2) || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                // The refresh flag is forced off with a warning only when it was on; an old value
                // of false needs no assignment or message.
                if (fasFC5ABrickOld.IsRefreshIn10msSelected)
                {
                    fasFC5ABrickNew.IsRefreshIn10msSelected = false;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("COMMUNICATION_REFRESH_WARNING", "The setting for Communication Refresh for Port 3 through 7 has been lost."));
                }
                // Reset for each port so that each port produces at most one warning, covering
                // both its timing bytes and its options.
                bool isWarningMessageAdded = false;
                byte[] time = fasFC5ABrickOld.CommunicationSettingsPort3;
                // Any byte that differs from FF 32 13 00 00 counts as a changed setting. The bytes
                // are reset to that pattern, assigned to the new object, and a warning is flagged
                // for port 3.
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort3 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                }
                byte[] options = fasFC5ABrickOld.CommunicationOptions3;
                // Any nonzero options byte is zeroed, and a port 3 warning is flagged as well.
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions3 = options;
                    isWarningMessageAdded = true;
                }
                // The port number is passed as a string into the localized message format, giving
                // one message per port even when both the timing bytes and the options were reset.
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
                }

                isWarningMessageAdded = false;
                // Port 4 follows the same checks as port 3, with its own warning flag and message.
                time = fasFC5ABrickOld.CommunicationSettingsPort4;
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort4 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                }
                options = fasFC5ABrickOld.CommunicationOptions4;
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions4 = options;
                    isWarningMessageAdded = true;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
                }

                isWarningMessageAdded = false;
                // Port 5 follows the same checks as port 3, with its own warning flag and message.
                time = fasFC5ABrickOld.CommunicationSettingsPort5;
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort5 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                }
                options = fasFC5ABrickOld.CommunicationOptions5;
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions5 = options;
                    isWarningMessageAdded = true;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
                }

                isWarningMessageAdded = false;
                time = fasFC5ABrickOld.CommunicationSettingsPort6;
                // Port 6 has no options check, and its warning rule differs from ports 3 to 5.
                // Bytes that are all zero are reset to the pattern without a message, while any
                // other non-pattern value is reset with a warning. For example, 00 00 00 00 00 is
                // reset silently, and FF 32 14 00 00 is reset with a warning.
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    if (time[0] != 0x00 || time[1] != 0x00 || time[2] != 0x00 || time[3] != 0x00 || time[4] != 0x00)
                    {
                        isWarningMessageAdded = true;
                    }
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort6 = time;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABrickOld.CommunicationSettingsPort6;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "6"));
                }
            }
            else
            {
                // Targets other than the two small models take the refresh flag, all four port
                // settings and options 3 to 5 from the old brick as they are.
                fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC5ABrickOld.IsRefreshIn10msSelected;
                fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABrickOld.CommunicationSettingsPort3;
                fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABrickOld.CommunicationSettingsPort4;
                fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABrickOld.CommunicationSettingsPort5;
                fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABrickOld.CommunicationSettingsPort6;
                fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABrickOld.CommunicationOptions3;
                fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABrickOld.CommunicationOptions4;
                fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABrickOld.CommunicationOptions5;
            }

            #endregion

            // This flag is copied for every target model, outside the model-specific branch.
            fasFC5ABrickNew.IsClearDRsForSlaveAddresses = fasFC5ABrickOld.IsClearDRsForSlaveAddresses;


            // The reserved block is zero-filled, as in the other overloads.
            byte[] Reserved11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = Reserved11;

            // A brick source keeps both protection flags in UserProgramProtectionMode itself, at
            // bits 0x80 and 0x04, and those bits are tested here.
            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x80) > 0)
            {
                if (!fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported())
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }

            if ((fasFC5ABrickOld.UserProgramProtectionMode & 0x4) > 0)
            {
                // If the new brick cannot prohibit upload, the mode bits are cleared, the top bit
                // of the password's first byte is cleared, and the loss is reported; otherwise the
                // flag is set again.
                if (!fasFC5ABrickNew.IsProhibitingUploadSupported())
                {
                    // For example, a mode of 0x84 & 0xF9 gives 0x80, which removes the
                    // prohibit-upload bit and keeps the cartridge bit.
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;
                    byte[] Password = BitConverter.GetBytes(fasFC5ABrickOld.UserProgramProtectionPassword);
                    Password[0] = (byte)(Password[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(Password, 0);
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x4;
                }
            }

            // Runs as the final step after all assignments, as in the other overloads.
            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        /// <summary>
        /// Builds FC5A brick settings from FC5A book settings. This overload has the most checks:
        /// it masks high speed counters, resets extra communication ports, turns off book-only
        /// options, and ends with a key matrix transfer.
        /// </summary>
        public IFunctionAreaSettings ModifyFAS(FAS_FC5A_Brick fasFC5ABrickNew, IPlc newPLC,
            FAS_FC5A_Book fasFC5ABookOld, IPlc oldPLC)
        {
            // Shared entries are copied first, so the ASInterfaceMaster test below sees the value
            // that already sits on the new object.
            ModifyCommonEntities(ref fasFC5ABrickNew, fasFC5ABookOld);
            // Keep/clear ranges are remapped the same way as in the other overloads, reloading the
            // two locals before each call.
            ushort firstAddress = fasFC5ABookOld.InternalRelayFirstOperand;
            ushort lastAddress = fasFC5ABookOld.InternalRelayLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.InternalRelay);
            fasFC5ABrickNew.InternalRelayFirstOperand = firstAddress;
            fasFC5ABrickNew.InternalRelayLastOperand = lastAddress;
            firstAddress = fasFC5ABookOld.ShiftRegisterFirstOperand;
            lastAddress = fasFC5ABookOld.ShiftRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.ShiftRegister);
            fasFC5ABrickNew.ShiftRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.ShiftRegisterLastOperand = lastAddress;
            firstAddress = fasFC5ABookOld.CounterFirstOperand;
            lastAddress = fasFC5ABookOld.CounterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.Counter);
            fasFC5ABrickNew.CounterFirstOperand = firstAddress;
            fasFC5ABrickNew.CounterLastOperand = lastAddress;
            firstAddress = fasFC5ABookOld.DataRegisterFirstOperand;
            lastAddress = fasFC5ABookOld.DataRegisterLastOperand;
            ConvertKeepClearAddress(newPLC, oldPLC, ref firstAddress, ref lastAddress, EnumOperandTypes.DataRegister);
            fasFC5ABrickNew.DataRegisterFirstOperand = firstAddress;
            fasFC5ABrickNew.DataRegisterLastOperand = lastAddress;

            #region Start Up Settings

            // Only the first byte of the group's BitConverter layout is examined. If both bits of
            // 0xC0 are set, the group becomes 0 and a warning for HSC 1 is posted. For example,
            // 0xC3 is cleared to 0, while 0x80 or 0x43 is copied unchanged.
            byte[] byteArray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup1);
            if ((byteArray[0] & 0xC0) == 0xC0)
            {
                //Disable X0,X1 (HSC1)
                fasFC5ABrickNew.SpecialInputGroup1 = 0;
                // The comparison output group is set to 0xFF in both branches, so the book's
                // comparison output values are never carried over.
                fasFC5ABrickNew.HSCComparisonOutputGroup1 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "1"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup1 = byteArray[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup1 = 0xFF;
            }
            // Group 2 follows the same test as group 1, and its warning names HSC 2.
            byteArray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup2);
            if ((byteArray[0] & 0xC0) == 0xC0)
            {
                //Disable X2,X3 (HSC2)
                fasFC5ABrickNew.SpecialInputGroup2 = 0;
                fasFC5ABrickNew.HSCComparisonOutputGroup2 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "2"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup2 = byteArray[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup2 = 0xFF;
            }
            // Group 3 follows the same test as group 1, and its warning names HSC 3.
            byteArray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup3);
            if ((byteArray[0] & 0xC0) == 0xC0)
            {
                //Disable X4,X5 (HSC3)
                fasFC5ABrickNew.SpecialInputGroup3 = 0;
                fasFC5ABrickNew.HSCComparisonOutputGroup3 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "3"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup3 = byteArray[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup3 = 0xFF;
            }
            // Group 4 follows the same test as group 1, and its warning names HSC 4.
            byteArray = BitConverter.GetBytes(fasFC5ABookOld.SpecialInputGroup4);
            if ((byteArray[0] & 0xC0) == 0xC0)
            {
                //Disable X6,X7 (HSC4)
                fasFC5ABrickNew.SpecialInputGroup4 = 0;
                fasFC5ABrickNew.HSCComparisonOutputGroup4 = 0xFF;
                AddFASWarningToInfoWindow(string.Format(xmlResourceManager.GetMLString("HSC_WARNING"), "4"));
            }
            else
            {
                fasFC5ABrickNew.SpecialInputGroup4 = byteArray[0];
                fasFC5ABrickNew.HSCComparisonOutputGroup4 = 0xFF;
            }
            // Bit 0x80 of the new object's value is cleared and a warning is posted. For example,
            // 0x83 becomes 0x03, while 0x03 passes with no message.
            if ((fasFC5ABrickNew.ASInterfaceMaster & 0x80) != 0)
            {
                fasFC5ABrickNew.ASInterfaceMaster &= 0x7F;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("EXTRA_REGISTER_WARNING"));
            }
            // Only an FC5A_C24R2S source has its port 2 parameters checked here.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C24R2S))
            {
                // The 32-bit parameter value is split into its BitConverter bytes, so that index 2
                // is the third byte of that layout.
                byte[] CommunicationParametersPort2 = BitConverter.GetBytes(fasFC5ABookOld.CommunicationParametersPort2);
                // If the low three bits of that byte are all set, the byte is replaced by 0x13.
                // For example, 0x0F & 0x7 = 7 triggers the replacement, while 0x0E gives 6 and is
                // left alone.
                if ((CommunicationParametersPort2[2] & 0x7) == 0x7)
                {
                    CommunicationParametersPort2[2] = 0x13;
                    // The new object is given the rebuilt value only in this branch; otherwise
                    // CommunicationParametersPort2 is not assigned in this method.
                    fasFC5ABrickNew.CommunicationParametersPort2 = BitConverter.ToUInt32(CommunicationParametersPort2, 0);
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), 2));
                }
            }

            // The same small-model rule as in the brick overload, applied to ports 3 to 5 only.
            // Ports 6 and 7 are handled afterward for every target model.
            if (newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C10R2) || newPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C16R2))
            {
                if (fasFC5ABookOld.IsRefreshIn10msSelected)
                {
                    fasFC5ABrickNew.IsRefreshIn10msSelected = false;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("COMMUNICATION_REFRESH_WARNING", "The setting for Communication Refresh for Port 3 through 7 has been lost."));
                }

                // Reset for each port so that each port produces at most one warning.
                bool isWarningMessageAdded = false;
                byte[] time = fasFC5ABookOld.CommunicationSettingsPort3;
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort3 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
                }
                // Unlike the brick overload, this version copies zero options explicitly in the
                // else branch, so the new object always receives the book's options array.
                byte[] options = fasFC5ABookOld.CommunicationOptions3;
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions3 = options;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "3"));
                }

                isWarningMessageAdded = false;
                // Port 4 is checked the same way as port 3.
                time = fasFC5ABookOld.CommunicationSettingsPort4;
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort4 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
                }
                options = fasFC5ABookOld.CommunicationOptions4;
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions4 = options;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "4"));
                }

                isWarningMessageAdded = false;
                // Port 5 is checked the same way as port 3.
                time = fasFC5ABookOld.CommunicationSettingsPort5;
                if (time[0] != 0xFF || time[1] != 0x32 || time[2] != 0x13 || time[3] != 0x00 || time[4] != 0x00)
                {
                    time[0] = 0xFF;
                    time[1] = 0x32;
                    time[2] = 0x13;
                    time[3] = 0x00;
                    time[4] = 0x00;
                    fasFC5ABrickNew.CommunicationSettingsPort5 = time;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;
                }
                options = fasFC5ABookOld.CommunicationOptions5;
                if (options[0] != 0x00 || options[1] != 0x00)
                {
                    options[0] = 0x00;
                    options[1] = 0x00;
                    fasFC5ABrickNew.CommunicationOptions5 = options;
                    isWarningMessageAdded = true;
                }
                else
                {
                    fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;
                }
                if (isWarningMessageAdded == true)
                {
                    AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "5"));
                }
            }
            else
            {
                // Larger targets take ports 3 to 5, their options and the refresh flag unchanged
                // from the book.
                fasFC5ABrickNew.CommunicationSettingsPort3 = fasFC5ABookOld.CommunicationSettingsPort3;
                fasFC5ABrickNew.CommunicationSettingsPort4 = fasFC5ABookOld.CommunicationSettingsPort4;
                fasFC5ABrickNew.CommunicationSettingsPort5 = fasFC5ABookOld.CommunicationSettingsPort5;

                fasFC5ABrickNew.CommunicationOptions3 = fasFC5ABookOld.CommunicationOptions3;
                fasFC5ABrickNew.CommunicationOptions4 = fasFC5ABookOld.CommunicationOptions4;
                fasFC5ABrickNew.CommunicationOptions5 = fasFC5ABookOld.CommunicationOptions5;

                fasFC5ABrickNew.IsRefreshIn10msSelected = fasFC5ABookOld.IsRefreshIn10msSelected;
            }
            #endregion

            // Copied for every target model, outside the model-specific branch.
            fasFC5ABrickNew.IsClearDRsForSlaveAddresses = fasFC5ABookOld.IsClearDRsForSlaveAddresses;
            // The port 6 check sits outside the model branch, so it runs for every target. Here
            // the timing bytes and options 6 together decide one warning.
            bool isWarningMessageAddedForPort6 = false;
            byte[] timeout = fasFC5ABookOld.CommunicationSettingsPort6;
            // Timing bytes that differ from FF 32 13 00 00 are reset to that pattern, and a port 6
            // warning is flagged.
            if (timeout[0] != 0xFF || timeout[1] != 0x32 || timeout[2] != 0x13 || timeout[3] != 0x00 || timeout[4] != 0x00)
            {
                timeout[0] = 0xFF;
                timeout[1] = 0x32;
                timeout[2] = 0x13;
                timeout[3] = 0x00;
                timeout[4] = 0x00;
                isWarningMessageAddedForPort6 = true;
            }
            else
            {
                fasFC5ABrickNew.CommunicationSettingsPort6 = fasFC5ABookOld.CommunicationSettingsPort6;
            }
            // Nonzero options for port 6 are zeroed and also flag the port 6 warning.
            byte[] optionsForCommunicationSettingsPort6 = fasFC5ABookOld.CommunicationOptions6;
            if (optionsForCommunicationSettingsPort6[0] != 0x00 || optionsForCommunicationSettingsPort6[1] != 0x00)
            {
                optionsForCommunicationSettingsPort6[0] = 0x00;
                optionsForCommunicationSettingsPort6[1] = 0x00;
                isWarningMessageAddedForPort6 = true;
            }
            if (isWarningMessageAddedForPort6 == true)
            {
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "6"));
            }

            // Port 7 is checked the same way, with its own flag, so port 6 and port 7 can each
            // post one warning.
            bool isWarningMessageAddedForPort7 = false;
            timeout = fasFC5ABookOld.CommunicationSettingsPort7;
            if (timeout[0] != 0xFF || timeout[1] != 0x32 || timeout[2] != 0x13 || timeout[3] != 0x00 || timeout[4] != 0x00)
            {
                timeout[0] = 0xFF;
                timeout[1] = 0x32;
                timeout[2] = 0x13;
                timeout[3] = 0x00;
                timeout[4] = 0x00;
                isWarningMessageAddedForPort7 = true;
            }
            // The options local is reused here for port 7's options.
            optionsForCommunicationSettingsPort6 = fasFC5ABookOld.CommunicationOptions7;
            if (optionsForCommunicationSettingsPort6[0] != 0x00 || optionsForCommunicationSettingsPort6[1] != 0x00)
            {
                optionsForCommunicationSettingsPort6[0] = 0x00;
                optionsForCommunicationSettingsPort6[1] = 0x00;
                isWarningMessageAddedForPort7 = true;
            }
            if (isWarningMessageAddedForPort7 == true)
            {
                AddFASWarningToInfoWindow(String.Format(xmlResourceManager.GetMLString("COMMUNICATION_SETTING_WARNING"), "7"));
            }

            // The 128 KB option is turned off on the new object with a warning whenever the book
            // had it enabled; otherwise the property is left as it is.
            if (fasFC5ABookOld.Is128kbEnabled)
            {
                fasFC5ABrickNew.Is128kbEnabled = false;
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_FAS_128KB_CONV"));
            }

            // An FC5A_C24R2S source always gets the Ethernet settings warning, plus the watchdog
            // and server connection checks that follow.
            if (oldPLC.GetPLCType().Equals(EnumPLCTypes.FC5A_C24R2S))
            {
                AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_ALL_ETHERNET_SETTINGS_CONV"));

                // Any watchdog value other than 4 resets the new value to 0 with a warning. A
                // value of 4 leaves the property as ModifyCommonEntities or the constructor set
                // it.
                if (fasFC5ABookOld.WatchdogTimerSetting != 4)
                {
                    fasFC5ABrickNew.WatchdogTimerSetting = 0;
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("FC5A_FAS_WDT_CONV"));
                }
                // Scans the first eight server connections, so ServerConnections must hold at
                // least eight entries. The break limits the PT over Modbus RTU warning to one,
                // even when several connections have it enabled.
                for (int i = 0; i < 8; i++)
                {
                    if (fasFC5ABookOld.ServerConnections[i].PTOverModbusRTUEnabled)
                    {
                        AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("IDS_FC5A_PT_OVER_MODBUS_RTU_CONV"));
                        break;
                    }
                }
            }
            // The reserved block is zero-filled, as in the other overloads.
            byte[] Reserved11 = new byte[11];
            fasFC5ABrickNew.Reserved11 = Reserved11;

            // A book source keeps the protection flags in UserProgramProtectionMode at bits 0x80
            // and 0x04, the same positions as a brick.
            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x80) > 0)
            {
                if (!fasFC5ABrickNew.IsMemoryCartridgeDownloadSupported())
                {
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("MEMORY_CARTRIDGE_DOWNLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x80;
                }
            }

            if ((fasFC5ABookOld.UserProgramProtectionMode & 0x4) > 0)
            {
                if (!fasFC5ABrickNew.IsProhibitingUploadSupported())
                {
                    // 0xF9 clears bits 0x02 and 0x04. The password's first byte then loses its top
                    // bit, as in the other overloads.
                    fasFC5ABrickNew.UserProgramProtectionMode &= 0xF9;
                    byte[] Password = BitConverter.GetBytes(fasFC5ABookOld.UserProgramProtectionPassword);
                    Password[0] = (byte)(Password[0] & 0x7F);
                    fasFC5ABrickNew.UserProgramProtectionPassword = BitConverter.ToUInt64(Password, 0);
                    AddFASWarningToInfoWindow(xmlResourceManager.GetMLString("PROHIBITING_UPLOAD_SETTING_INFORMATION_HAS_BEEN_LOST"));
                }
                else
                {
                    fasFC5ABrickNew.UserProgramProtectionMode |= 0x4;
                }
            }

            // Only this overload calls TransferKeyMatrixSettings. It receives just the two PLCs
            // and runs before DataMembersToFAS.
            TransferKeyMatrixSettings(newPLC, oldPLC);
            // The final step, after every setting and warning above, before the new object is
            // returned.
            fasFC5ABrickNew.DataMembersToFAS();

            return fasFC5ABrickNew;
        }

        #endregion
    }
}

/*
 * Writes the function area settings of FT1A and FC6A controllers as a readable listing: input
 * filters, memory cartridge, program protection, security mode, 32-bit storage, watchdog and data
 * log separators, then daylight saving and time zone, then LCD backlight and message settings.
 * Each row goes out as a title and value pair through ProcessValues to streamWriter, which are
 * shared with the rest of the partial class, as are the tab and space prefix strings.
 * GlobalFunctions.PLCType and GlobalFunctions.IsFBDProgram decide which rows appear. The methods
 * cast the settings to FAS_FT1A, FAS_FC6A or FAS, so the caller must pass the matching concrete
 * type or the cast throws InvalidCastException.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.DataClasses.PLCs.FunctionAreaSettings;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.Serialization
{
    public partial class FunctionAreaSettingSerializer
    {
        /// <summary>
        /// Lists the "others" group for FT1A models, one ProcessValues call per row, with the
        /// sections chosen by the current PLC type.
        /// </summary>
        private void ListOthersDataForFT1A(IFunctionAreaSettings fas)
        {
            string strTitle = strTab + xmlResourceManager.GetMLString("IDS_INPUT_FILTERS", "Input Filters");
            string strValue = string.Empty;

            // Section heading row with an empty value; the filter rows follow under it.
            ProcessValues(strTitle, strValue, streamWriter);

            // Column header row with offsets +0 to +7, lining up with the eight filter values
            // printed on each row below.
            strTitle = $"{str4Tabs} +0{str6space}+1{str6space}+2{str6space}+3{str6space}+4{str6space}+5{str6space}+6{str6space}+7";
            ProcessValues(strTitle, strValue, streamWriter);

            // Number of eight-input filter rows per model: FT1A_X40 gives 1, FT1A_30 gives 2,
            // FT1A_X24 gives 3, FT1A14 gives 4, and any other type falls back to 1.
            int i = GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X40 ? 1 :
                GlobalFunctions.PLCType == EnumPLCTypes.FT1A_30 ? 2 :
                GlobalFunctions.PLCType == EnumPLCTypes.FT1A_X24 ? 3 :
                GlobalFunctions.PLCType == EnumPLCTypes.FT1A14 ? 4 : 1;
            // Indexed by row number to get the label printed at the start of each filter row.
            FT1AInputConfigFilterDevice devices = new FT1AInputConfigFilterDevice();
            for (int j = 0; j < i; j++)
            {
                // Each row is built entirely in strTitle, so the value stays empty.
                strValue = string.Empty;
                strTitle = str2Tabs + devices[j];
                for (int k = 0; k < 8; k++)
                {
                    // The fourth row (j == 3) stops after six entries, so it prints indices 24 to
                    // 29 rather than 24 to 31; only FT1A14 reaches four rows.
                    if (j == 3 && k == 6)
                    {
                        break;
                    }
                    // Row j reads InputFilters[j * 8 + k]; for example, row 2 covers indices 16 to
                    // 23. The 00 format pads to two digits, so a value of 5 prints as "05ms".
                    strTitle += $"{strTab}{((FAS_FT1A)fas).InputFilters[j * 8 + k]:00}ms";
                }

                ProcessValues(strTitle, strValue, streamWriter);
            }

            // FT1AH16 gets neither the memory cartridge row nor the program protection rows.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1AH16)
            {
                strTitle = strTab + xmlResourceManager.GetMLString("IDS_MEM_CARTRIDGE_DWNLD", "Memory Cartridge Download Setting");
                strValue = fas.GetEnableMemoryCartridgeAsString();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("IDS_PROTECT_USER_PROGRAM", "Protect User Program");
                // Heading for the protection rows, which ListReadWriteProtectProgramValues writes
                // from the pair of strings chosen below.
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                var unprotect = xmlResourceManager.GetMLString("IDS_UNPROTECTED", "Unprotected");
                var passwordProtected = xmlResourceManager.GetMLString("PASSWORD_PROTECTED", "Password Protected");
                var prohibited = xmlResourceManager.GetMLString("PROHIBITED", "Prohibited");

                // Each mode hands a fixed pair of the three localized strings to
                // ListReadWriteProtectProgramValues. A mode outside these six cases leaves the
                // heading with no rows under it.
                switch (fas.GetProtectProgram())
                {
                    case ProtectProgramMode.Unprotected:
                        ListReadWriteProtectProgramValues(unprotect, unprotect);
                        break;
                    case ProtectProgramMode.WriteProtected:
                        ListReadWriteProtectProgramValues(passwordProtected, unprotect);
                        break;
                    case ProtectProgramMode.ReadProtected:
                        ListReadWriteProtectProgramValues(unprotect, passwordProtected);
                        break;
                    case ProtectProgramMode.ReadWriteProtected:
                        ListReadWriteProtectProgramValues(passwordProtected, passwordProtected);
                        break;
                    case ProtectProgramMode.ReadProhibited:
                        ListReadWriteProtectProgramValues(prohibited, unprotect);
                        break;
                    case ProtectProgramMode.WriteProtectedReadProhibited:
                        ListReadWriteProtectProgramValues(prohibited, passwordProtected);
                        break;
                }
            }

            // Security mode row, written only when the settings report support for it.
            if (fas.IsSupportedObfuscationOfUserPrograms())
            {
                strTitle = $"{strTab}{xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_SECURITY_MODE_0", "Security Mode")}";
                // Only the Protected setting shows an enhanced mode. SecurityMode SV2 shows SV2,
                // and any other SecurityMode value shows SV1. Every other setting shows
                // compatibility mode.
                if (((FAS)fas).Obfuscation == (int)ObfuscationMode.Protected)
                {
                    if (((FAS)fas).SecurityMode == ((int)SecurityMode.SV2))
                    {
                        strValue = $"{xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2_1", "Enhanced protection mode SV2")}";
                    }
                    else
                    {
                        strValue = $"{xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1_1", "Enhanced protection mode SV1")}";
                    }
                }
                else
                {
                    strValue = $"{xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_1", "Compatibility mode")}";
                }

                ProcessValues(strTitle, strValue, streamWriter);
            }

            // 32-bit data storage row, present when IsFT1AController accepts the current PLC type.
            if (GlobalFunctions.IsFT1AController(GlobalFunctions.PLCType))
            {
                strTitle = $"{strTab}{xmlResourceManager.GetMLString("IDS_32BIT_DATA_STORAGE", "32-bit Data Storage Setting")}";
                strValue = fas.GetFaEndianAsString();
                ProcessValues(strTitle, strValue, streamWriter);
            }

            // The watchdog row is written for every PLC type.
            strTitle = strTab + xmlResourceManager.GetMLString("WATCH_DOG_TIMER_GROUP", "Watchdog Timer Settings");
            strValue = fas.GetWatchdogTimerSettingAsString();
            ProcessValues(strTitle, strValue, streamWriter);

            // The data log and trace block is left out for FT1A_X40, FT1A_30 and FT1AH16.
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1A_X40 && GlobalFunctions.PLCType != EnumPLCTypes.FT1A_30 &&
                GlobalFunctions.PLCType != EnumPLCTypes.FT1AH16)
            {
                strTitle = strTab + xmlResourceManager.GetMLString("DATALOG_AND_TRACE", "Data Log and Trace");
                strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("SEPARATING_CHARACTER_1", "Separating Character");
                // The value gets an extra two-tab prefix so it lines up under the indented
                // sub-rows.
                strValue = str2Tabs + ((FAS_FT1A)fas).GetSeparatingCharacterForDataLogAndTrace();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("DECIMAL_SYMBOL_1", "Decimal Symbol");
                strValue = str2Tabs + ((FAS_FT1A)fas).GetDecimalSymbolForDataLogAndTrace();
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Lists FT1A daylight saving time. Enabled gives four rows (state, region, start, end);
        /// disabled gives only the state row.
        /// </summary>
        private void ListCalendarClockData(IFunctionAreaSettings fas)
        {
            string strTitle = strTab + xmlResourceManager.GetMLString("DAYLIGHT_SAVING_TIME_0", "Daylight Saving Time");
            string strValue;
            if (((FAS_FT1A)fas).DSTSetting.DstEnabled)
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_ENABLE", "Enable");
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("REGION_1", "Region");
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTRegion();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("START_TIME", "Start Time");
                // The start row joins week, day of week, month and hour with tabs. The hour gets
                // ":00" appended, so a DstStartTime of 2 prints as "2:00".
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTStartWeek();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTStartDayOfWeek();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTStartMonth();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.DstStartTime + ":00";
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("END_TIME", "End Time");
                // The end row is built the same way as the start row, from the End getters and
                // DstEndTime.
                strValue = str2Tabs + ((FAS_FT1A)fas).DSTSetting.GetDSTEndWeek();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTEndDayOfWeek();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.GetDSTEndMonth();
                strValue += strTab + ((FAS_FT1A)fas).DSTSetting.DstEndTime + ":00";
                ProcessValues(strTitle, strValue, streamWriter);
            }
            else
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_DISABLE", "Disable");
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }

        /// <summary>
        /// FC6A variant: writes the time zone state and, when it is set, the offset, then the same
        /// daylight saving rows as the FT1A version, read from FAS_FC6A.
        /// </summary>
        private void ListCalendarClockDataForFC6A(IFunctionAreaSettings fas)
        {
            // Unlike most lookups here, no fallback text is passed for this key.
            string strTitle = strTab + xmlResourceManager.GetMLString("SPECIFY_TIMEZONE_0");
            string strValue;
            if (fas.SpecifyTimeZone)
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_ENABLE", "Enable");
            }
            else
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_DISABLE", "Disable");
            }

            ProcessValues(strTitle, strValue, streamWriter);

            // The offset row appears only when a time zone is specified.
            if (fas.SpecifyTimeZone)
            {
                strTitle = strTab + xmlResourceManager.GetMLString("TIMEZONE_0");

                // TimeZone is divided by 4 with integer division, which truncates toward zero. For
                // example, -20 gives -5, 36 gives 9 and is printed as "+9", and 22 also gives 5. A
                // negative result keeps its own minus sign.
                if (fas.TimeZone < 0)
                {
                    strValue = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), fas.TimeZone / 4);
                }
                else
                {
                    // Non-negative results get an explicit "+", so 0 prints as "+0". Values from
                    // -1 to -3 take the other branch but divide to 0 and print as "0" with no
                    // sign.
                    strValue = string.Format(XMLResourceManager.Default.GetMLString("UTC_0"), "+" + (fas.TimeZone / 4));
                }

                ProcessValues(strTitle, strValue, streamWriter);
            }

            strTitle = strTab + xmlResourceManager.GetMLString("DAYLIGHT_SAVING_TIME_0", "Daylight Saving Time");
            // Same daylight saving layout as ListCalendarClockData, but the settings are cast to
            // FAS_FC6A.
            if (((FAS_FC6A)fas).DSTSetting.DstEnabled)
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_ENABLE", "Enable");
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("REGION_1", "Region");
                strValue = str2Tabs + ((FAS_FC6A)fas).DSTSetting.GetDSTRegion();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("START_TIME", "Start Time");
                strValue = str2Tabs + ((FAS_FC6A)fas).DSTSetting.GetDSTStartWeek();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.GetDSTStartDayOfWeek();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.GetDSTStartMonth();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.DstStartTime + ":00";
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = strTab + xmlResourceManager.GetMLString("END_TIME", "End Time");
                strValue = str2Tabs + ((FAS_FC6A)fas).DSTSetting.GetDSTEndWeek();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.GetDSTEndDayOfWeek();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.GetDSTEndMonth();
                strValue += strTab + ((FAS_FC6A)fas).DSTSetting.DstEndTime + ":00";
                ProcessValues(strTitle, strValue, streamWriter);
            }
            else
            {
                strValue = str2Tabs + xmlResourceManager.GetMLString("IDS_DISABLE", "Disable");
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }

        /// <summary>
        /// Lists LCD settings for FT1A. FT1AH16 gets only the ladder editing row, and FBD programs
        /// skip that row.
        /// </summary>
        private void ListLCDSettingsData(IFunctionAreaSettings fas)
        {
            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1AH16)
            {
                var strTitle = strTab + xmlResourceManager.GetMLString("BACKLIGHT_SETTINGS_0", "Backlight Settings");
                // The backlight row shows the turn-off setting returned by GetIntTurnOffIn.
                var strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetIntTurnOffIn();
                ProcessValues(strTitle, strValue, streamWriter);
            }

            // The ladder program editing and monitoring row is written only when the current
            // program is not FBD.
            if (!GlobalFunctions.IsFBDProgram())
            {
                var strTitle = strTab + xmlResourceManager.GetMLString("LADDER_PROGRAM_EDITING_MONITORING_0", "Ladder Program Editing/Monitoring on FT1A");
                var strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetEnableLadderProgramEditingMonitoringAsString();
                ProcessValues(strTitle, strValue, streamWriter);
            }

            if (GlobalFunctions.PLCType != EnumPLCTypes.FT1AH16)
            {
                // Message settings heading with an empty value, followed by four indented rows:
                // character set, scroll unit, scroll speed and blink speed.
                var strTitle = strTab + xmlResourceManager.GetMLString("MSG_SETTINGS_0", "Message Settings");
                var strValue = string.Empty;
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("TEXT_CHAR_SET_1", "Character Set");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGCharacterSet();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("SCROLL_UNIT_1", "Scroll Unit");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGScrollUnit();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("SCROLL_SPEED_1", "Scroll Speed");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGScrollSpeed();
                ProcessValues(strTitle, strValue, streamWriter);

                strTitle = str2Tabs + xmlResourceManager.GetMLString("BLINK_SPEED_1", "Blink Speed");
                strValue = str2Tabs + ((FAS_FT1A)fas).LCDSetting.GetMSGBlinkSpeed();
                ProcessValues(strTitle, strValue, streamWriter);
            }
        }
    }
}

/*
 * Builds the "Others", e-mail and web server sections of a tree that compares the project's
 * function area settings with settings uploaded from a PLC. Each row pairs a localized label with
 * the current value and the uploaded value, both rendered as strings. The current side comes
 * either from this instance or from the editor's PLC, and the uploaded side always comes from the
 * uploadedFAS argument. Most values are decoded from bytes of arrFunctionAreaSettings by bit
 * masks, and branches on GlobalFunctions.PLCType decide which rows exist. Each compare method
 * builds its own parent row, fills it in display order and attaches it to
 * compareResult.CompareFASResult once at the end.
 */
using System;
using CommonInterfaces;
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces;
using WindLDR.Globals;
using WindLDR.Globals.Enums;
using WindLDR.Globals.PLCTypeDependentFunctionalities;
using WindLDR.Globals.Functions;
using WindLDR.Globals.ResourceManagement;
using WindLDR.Globals.Constants;

namespace WindLDR.DataClasses.PLCs.FunctionAreaSettings
{
    public partial class FAS : IFunctionAreaSettings
    {
        #region Public Methods

        #region Other Settings

        /// <summary>
        /// Builds the "Others" group: input filters, cartridge rows for non-FC6A types, program
        /// protection and security level, then one of two PLC-family-specific blocks, and finally
        /// attaches the group to the result. The order of the AddChildNode calls is the order the
        /// rows are displayed.
        /// </summary>
        public virtual void CompareOtherSettings(IProgramEditor editor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // The FC6A-only rows below read the current values from the editor's PLC settings
            // object, while the non-FC6A rows call this instance's own getters.
            IFunctionAreaSettings currentFAS = editor.GetPlc().GetFunctionAreaSettings();

            // A header row with empty current and uploaded values, so it only groups the child
            // rows added below.
            ICompareResultRow otherSettings = new CompareResultRow(LoadString("IDS_OTHERS_TITLE"), String.Empty, String.Empty);

            // Input filters come first for every PLC type; the helper appends its own sub-group to
            // otherSettings.
            CompareInputFilters(uploadedFAS, otherSettings);

            // Clock cartridge adjustment and memory cartridge rows exist only when the active PLC
            // type is outside the FC6A family.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) == false)
            {
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE_ADJUSTMENT"), GetEnableClockCartridgeAdjustmentAsString(), uploadedFAS.GetEnableClockCartridgeAdjustmentAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_MEM_CARTRIDGE_DWNLD"), GetEnableMemoryCartridgeAsString(), uploadedFAS.GetEnableMemoryCartridgeAsString()));
            }

            // Protection and security level rows are added for every type, between the cartridge
            // rows and the type-specific block.
            CompareUserProgramProtect(uploadedFAS, otherSettings);
            CompareUserProgramSecurityLevel(editor, uploadedFAS, otherSettings);

            // FC6A family block: 32-bit storage order, optional program capacity, watchdog timer
            // and, for some models, the CSV file format group.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) == true)
            {
                string currentEndianCAU = string.Empty;
                string uploadedEndianCAU = string.Empty;
                // IsEndianUpperWord false maps to the "from lower word" label and true to "from
                // upper word"; the same mapping is then applied to the uploaded settings.
                if (currentFAS.IsEndianUpperWord == false)
                {
                    currentEndianCAU = xmlResourceManager.GetMLString("IDS_FROM_LOWER_WORD");
                }
                else
                {
                    currentEndianCAU = xmlResourceManager.GetMLString("IDS_FROM_UPPER_WORD");
                }

                if (uploadedFAS.IsEndianUpperWord == false)
                {
                    uploadedEndianCAU = xmlResourceManager.GetMLString("IDS_FROM_LOWER_WORD");
                }
                else
                {
                    uploadedEndianCAU = xmlResourceManager.GetMLString("IDS_FROM_UPPER_WORD");
                }

                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"), currentEndianCAU, uploadedEndianCAU));

                // Program capacity is compared only for the Brick Standard and Brick CAN models.
                if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType))
                {
                    otherSettings.AddChildNode(new CompareResultRow(LoadString("PROGRAM_CAPACITY_SELECTION"), currentFAS.GetProgramCapacitySelectionAsString(), uploadedFAS.GetProgramCapacitySelectionAsString()));
                }
                otherSettings.AddChildNode(new CompareResultRow(LoadString("WATCH_DOG_TIMER_GROUP"), currentFAS.GetWatchdogTimerSettingAsString(), uploadedFAS.GetWatchdogTimerSettingAsString()));

                // The CSV group is built only for Brick Standard, Brick CAN and Book Standard; it
                // holds the separator and decimal symbol rows, which the base getters return as
                // empty strings.
                if (GlobalFunctions.IsFC6ABrickStandard(GlobalFunctions.PLCType) == true || GlobalFunctions.IsFC6ABrickCAN(GlobalFunctions.PLCType) == true || GlobalFunctions.IsFC6ABookStandard(GlobalFunctions.PLCType) == true)
                {
                    ICompareResultRow csvFileFormat = new CompareResultRow(LoadString("CSV_FILE_FORMAT_0"), string.Empty, string.Empty);
                    csvFileFormat.AddChildNode(new CompareResultRow(LoadString("SEPARATING_CHARACTER_1"), currentFAS.GetSeparatingCharacterForDataLogAndTrace(), uploadedFAS.GetSeparatingCharacterForDataLogAndTrace()));
                    csvFileFormat.AddChildNode(new CompareResultRow(LoadString("DECIMAL_SYMBOL_1"), currentFAS.GetDecimalSymbolForDataLogAndTrace(), uploadedFAS.GetDecimalSymbolForDataLogAndTrace()));

                    // The maximum file size row needs both objects to be FAS_FC6A instances,
                    // because that getter is reached only through the casts below; if either side
                    // is another type, the row is left out.
                    if (GlobalFunctions.IsFC6ABook(GlobalFunctions.PLCType) == true && currentFAS is FAS_FC6A && uploadedFAS is FAS_FC6A)
                    {
                        string currentMaximumFileSize = ((FAS_FC6A)currentFAS).GetMaximumFileSizeForDataLogAndTraceAsString();
                        string uploadedMaximumFileSize = ((FAS_FC6A)uploadedFAS).GetMaximumFileSizeForDataLogAndTraceAsString();
                        csvFileFormat.AddChildNode(new CompareResultRow(LoadString("MAXIMUM_FILE_SIZE_0"), currentMaximumFileSize, uploadedMaximumFileSize));
                    }

                    otherSettings.AddChildNode(csvFileFormat);
                }

            }

            // Non-FC6A types get the AS-Interface, D10000 use, clock cartridge, 32-bit storage and
            // RUN LED rows, all read from this instance's bytes.
            if (GlobalFunctions.IsFC6A(GlobalFunctions.PLCType) == false)
            {
                otherSettings.AddChildNode(new CompareResultRow(LoadString("EX_MODULES_0"), GetASIInterfaceMasterAsString(), uploadedFAS.GetASIInterfaceMasterAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_USE_D10000_D49999"), GetUseD10000AsString(), uploadedFAS.GetUseD10000AsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_CLOCK_CARTRIDGE"), GetEnableClockCartridgeAsString(), uploadedFAS.GetEnableClockCartridgeAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_32BIT_DATA_STORAGE"), GetFaEndianAsString(), uploadedFAS.GetFaEndianAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("IDS_RUN_LED_FLASHING_MODE"), GetLEDsettingsAsString(), uploadedFAS.GetLEDsettingsAsString()));
            }

            // Compares against the exact FC6A enum value rather than the family test used above,
            // and adds capacity and watchdog rows from this instance's getters.
            if (GlobalFunctions.PLCType == EnumPLCTypes.FC6A)
            {
                otherSettings.AddChildNode(new CompareResultRow(LoadString("PROGRAM_CAPACITY_SELECTION"), GetProgramCapacitySelectionAsString(), uploadedFAS.GetProgramCapacitySelectionAsString()));
                otherSettings.AddChildNode(new CompareResultRow(LoadString("WATCH_DOG_TIMER_GROUP"), GetWatchdogTimerSettingAsString(), uploadedFAS.GetWatchdogTimerSettingAsString()));
            }
            // The group is attached only after all of its children are in place.
            compareResult.CompareFASResult.AddChildNode(otherSettings);
        }

        /// <summary>
        /// Adds a "protect user program" sub-group with read and write protection rows, plus a
        /// password row when both sides use password protection in the same way.
        /// </summary>
        protected virtual void CompareUserProgramProtect(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            ICompareResultRow userProgramProtect = new CompareResultRow(LoadString("PROTECT_USER_PROGRAM_0"), string.Empty, string.Empty);
            userProgramProtect.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("READ_PROTECT"), GetReadProtectProgramAsString(), uploadedFAS.GetReadProtectProgramAsString()));
            userProgramProtect.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("WRITE_PROTECT"), GetWriteProtectProgramAsString(), uploadedFAS.GetWriteProtectProgramAsString()));

            ProtectProgramMode currentReadProtectMode = GetReadProtectProgram();
            ProtectProgramMode currentWriteProtectMode = GetWriteProtectProgram();
            ProtectProgramMode uploadedReadProtectMode = uploadedFAS.GetReadProtectProgram();
            ProtectProgramMode uploadedWriteProtectMode = uploadedFAS.GetWriteProtectProgram();
            // The password row appears when read protection is PasswordProtected on both sides, or
            // write protection is PasswordProtected on both sides; for example current read =
            // PasswordProtected and uploaded read = Unprotected adds no row unless write matches
            // this way.
            if ((currentReadProtectMode.Equals(ProtectProgramMode.PasswordProtected) && currentReadProtectMode.Equals(uploadedReadProtectMode)) ||
               (currentWriteProtectMode.Equals(ProtectProgramMode.PasswordProtected) && currentWriteProtectMode.Equals(uploadedWriteProtectMode)))
            {
                // Both columns show the same fixed asterisk string, so the row never exposes or
                // compares the actual password bytes.
                userProgramProtect.AddChildNode(new CompareResultRow(xmlResourceManager.GetMLString("PASSWORD_0"), "********", "********"));
            }
            otherSettings.AddChildNode(userProgramProtect);
        }


        /// <summary>
        /// Adds one "security mode" row, but only when the current settings report support for it;
        /// otherwise nothing is appended.
        /// </summary>
        protected virtual void CompareUserProgramSecurityLevel(IProgramEditor editor, IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            IFunctionAreaSettings currentFAS = editor.GetPlc().GetFunctionAreaSettings();

            // The support check uses only the current settings; the uploaded side is not checked
            // before the cast below.
            if (currentFAS.IsSupportedObfuscationOfUserPrograms())
            {
                string currentSecurityLevel = string.Empty;
                string uploadedSecurityLevel = string.Empty;

                // A flag value of 1 selects one of the enhanced protection labels, with
                // SecurityMode 2 giving SV2 and any other SecurityMode giving SV1; any other flag
                // value gives compatibility mode.
                if ((((FAS)currentFAS).Obfuscation == 1))
                {
                    if ((((FAS)currentFAS).SecurityMode == 2))
                    {
                        currentSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2_1", "Enhanced protection mode SV2");
                    }
                    else
                    {
                        currentSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1_1", "Enhanced protection mode SV1");
                    }
                }
                else
                {
                    currentSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_1", "Compatibility mode");
                }


                // The uploaded settings are cast to FAS here, so they must be a FAS instance when
                // this branch runs.
                if ((((FAS)uploadedFAS).Obfuscation == 1))
                {
                    if ((((FAS)uploadedFAS).SecurityMode == 2))
                    {
                        uploadedSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV2_1", "Enhanced protection mode SV2");
                    }
                    else
                    {
                        uploadedSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_ENHANCED_PROTECTION_SV1_1", "Enhanced protection mode SV1");
                    }
                }
                else
                {
                    uploadedSecurityLevel = xmlResourceManager.GetMLString("FAS_PROGRAM_PRPTECTION_COMPATIBLE_MODE_1", "Compatibility mode");
                }

                otherSettings.AddChildNode(new CompareResultRow(LoadString("FAS_PROGRAM_PRPTECTION_SECURITY_MODE_0"), currentSecurityLevel, uploadedSecurityLevel));
            }
        }

        /// <summary>
        /// Adds an "input filter" sub-group with one row for each of groups 1 to 4, each showing
        /// the filter value with the milliseconds suffix.
        /// </summary>
        protected virtual void CompareInputFilters(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
            ICompareResultRow inputFilter = new CompareResultRow(LoadString("IDS_INPUT_FILTER"), String.Empty, String.Empty);
            string strGroup = LoadString("IDS_GROUP");

            for (int i = 1; i <= 4; i++)
            {
                // The label is the localized group prefix with the number appended directly, for
                // example prefix "Group" and i = 3 gives "Group3".
                inputFilter.AddChildNode(new CompareResultRow(strGroup + i.ToString(), GetInputFilterGroupAsString(i), uploadedFAS.GetInputFilterGroupAsString(i)));
            }

            otherSettings.AddChildNode(inputFilter);
        }

        /// <summary>
        /// Empty in this class: no data log and trace rows are produced here.
        /// </summary>
        protected virtual void CompareDataLogAndTraceSettings(IFunctionAreaSettings uploadedFAS, ICompareResultRow otherSettings)
        {
        }

        protected virtual void CompareLCDSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult, bool ladderCutDownFlag, bool plcCutDownFlag)
        {
            ICompareResultRow LCDSettings = new CompareResultRow(LoadString("LCD_SETTINGS_TITLE"), String.Empty, String.Empty);
            LCDSettings.AddChildNode(new CompareResultRow(LoadString("TURN_OFF_IN"), GetTurnOffInAsString(), uploadedFAS.GetTurnOffInAsString()));
        }

        #endregion

        /// <summary>
        /// Reads the adjustment value from byte offset 84 of the settings array.
        /// </summary>
        public string GetEnableClockCartridgeAdjustmentAsString()
        {
            byte clockCartridgeAdjustmentValue = arrFunctionAreaSettings[84];

            // 255 is shown as the localized "disabled" text; any other byte is shown as its
            // decimal number, for example 12 becomes "12".
            if (clockCartridgeAdjustmentValue == 255)
            {
                return LoadString("IDS_DISABLED");
            }

            return clockCartridgeAdjustmentValue.ToString();
        }

        /// <summary>
        /// Enabled when bit 0x80 of ProtectUserProgramSettings (byte offset 75) is set; the low
        /// seven bits of the same byte feed GetProtectProgram.
        /// </summary>
        public virtual string GetEnableMemoryCartridgeAsString()
        {
            if ((ProtectUserProgramSettings & 0x80) == 0x80)
            {
                return LoadString("IDS_ENABLED");
            }

            return LoadString("IDS_DISABLED");
        }

        /// <summary>
        /// The used/unused text is taken from IsEndianUpperWord: true gives "used", false gives
        /// "unused".
        /// </summary>
        public virtual string GetASIInterfaceMasterAsString()
        {
            if (IsEndianUpperWord == true)
            {
                return LoadString("IDS_USED");
            }

            return LoadString("IDS_UNUSED");
        }

        /// <summary>
        /// Only the three FC5A variants listed produce text, based on bit 0x80 of byte offset 87;
        /// every other type returns an empty string, so its rows compare as blank.
        /// </summary>
        public string GetUseD10000AsString()
        {
            EnumPLCTypes plcType = GetPLCTypeAsEnum();

            switch (plcType)
            {
                case EnumPLCTypes.FC5A_Standard:
                case EnumPLCTypes.FC5A_CAN:
                case EnumPLCTypes.FC5A_MNET:
                    if ((ASInterfaceMasterSettings & 0x80) == 0x80)
                    {
                        return LoadString("IDS_USED");
                    }

                    return LoadString("IDS_UNUSED");
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Bit 0x10 of byte offset 87 set means "from lower word"; clear means "from upper word",
        /// for example 0x10 gives lower and 0x08 gives upper.
        /// </summary>
        public virtual string GetFaEndianAsString()
        {
            if ((ASInterfaceMasterSettings & 0x10) == 0x10)
            {
                return LoadString("IDS_FROM_LOWER_WORD");
            }

            return LoadString("IDS_FROM_UPPER_WORD");
        }

        /// <summary>
        /// Returns an empty string in this class, so the CSV separator row shows blanks unless the
        /// object's type supplies another value.
        /// </summary>
        public virtual string GetSeparatingCharacterForDataLogAndTrace()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns an empty string in this class, so the CSV decimal symbol row shows blanks unless
        /// the object's type supplies another value.
        /// </summary>
        public virtual string GetDecimalSymbolForDataLogAndTrace()
        {
            return string.Empty;
        }

        /// <summary>
        /// The RUN LED flashing setting is enabled when bit 0x08 of byte offset 87 is set.
        /// </summary>
        public virtual string GetLEDsettingsAsString()
        {
            if ((ASInterfaceMasterSettings & 0x08) == 0x08)
            {
                return LoadString("IDS_ENABLED");
            }

            return LoadString("IDS_DISABLED");
        }

        /// <summary>
        /// Picks the filter byte for groups 1 to 4; any other number leaves the value at 0, for
        /// example group 5 yields "0" plus the milliseconds label.
        /// </summary>
        public virtual string GetInputFilterGroupAsString(int group)
        {
            byte inputFilterValue = 0;

            switch (group)
            {
                case 1:
                    inputFilterValue = InputFilterGroup1;
                    break;
                case 2:
                    inputFilterValue = InputFilterGroup2;
                    break;
                case 3:
                    inputFilterValue = InputFilterGroup3;
                    break;
                case 4:
                    inputFilterValue = InputFilterGroup4;
                    break;

            }
            return inputFilterValue.ToString() + " " + LoadString("MS_0");
        }

        /// <summary>
        /// Used only for the FC5A family, from bit 0x40 of byte offset 87; other types get an empty
        /// string.
        /// </summary>
        public virtual string GetEnableClockCartridgeAsString()
        {
            if (GlobalFunctions.IsFC5A(GetPLCTypeAsEnum()))
            {
                if ((ASInterfaceMasterSettings & 0x40) == 0x40)
                {
                    return LoadString("IDS_USED");
                }

                return LoadString("IDS_UNUSED");
            }

            return String.Empty;
        }

        /// <summary>
        /// Turns the combined mode from GetProtectProgram into a label; ReadProhibited and
        /// WriteProtectedReadProhibited have no case here and fall to the "unprotected" text.
        /// </summary>
        public string GetProtectProgramAsString()
        {
            switch (GetProtectProgram())
            {
                case ProtectProgramMode.Unprotected:
                    return LoadString("IDS_UNPROTECTED");
                case ProtectProgramMode.WriteProtected:
                    return LoadString("IDS_WRITE_PROTECTED");
                case ProtectProgramMode.ReadProtected:
                    return LoadString("IDS_READ_PROTECTED");
                case ProtectProgramMode.ReadWriteProtected:
                    return LoadString("IDS_READ_WRITE_PROTECTED");
                default:
                    return LoadString("IDS_UNPROTECTED");
            }
        }

        /// <summary>
        /// Labels the read protection mode with one of three texts; anything else is shown as
        /// unprotected.
        /// </summary>
        public string GetReadProtectProgramAsString()
        {
            switch (GetReadProtectProgram())
            {
                case ProtectProgramMode.Unprotected:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
                case ProtectProgramMode.PasswordProtected:
                    return xmlResourceManager.GetMLString("PASSOWRD_PROTECTED");
                case ProtectProgramMode.ReadProhibited:
                    return xmlResourceManager.GetMLString("PROHIBITED");
                default:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
            }
        }

        /// <summary>
        /// Labels the write protection mode; only PasswordProtected gets its own text, and
        /// everything else is shown as unprotected.
        /// </summary>
        public string GetWriteProtectProgramAsString()
        {
            switch (GetWriteProtectProgram())
            {
                case ProtectProgramMode.Unprotected:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
                case ProtectProgramMode.PasswordProtected:
                    return xmlResourceManager.GetMLString("PASSOWRD_PROTECTED");
                default:
                    return xmlResourceManager.GetMLString("UNPROTECTED");
            }
        }

        /// <summary>
        /// Builds the protect code from the eight bytes at offsets 76 to 83, treating each byte as
        /// one character.
        /// </summary>
        public virtual string GetUserProgramProtectCodeAsString()
        {
            string protectCode = string.Empty;

            for (int iCounter = 0; iCounter < 8; iCounter++)
            {
                // Zero bytes are skipped, not treated as a terminator, so bytes 'A', 0, 'B'
                // followed by zeros give "AB"; eight zero bytes give an empty string.
                if (arrFunctionAreaSettings[76 + iCounter] != 0x00)
                {
                    protectCode += ((char)arrFunctionAreaSettings[76 + iCounter]).ToString();
                }
            }
            return protectCode;
        }

        /// <summary>
        /// Decodes the combined protection mode from ProtectUserProgramSettings.
        /// </summary>
        public virtual ProtectProgramMode GetProtectProgram()
        {
            // Masking with 0x7F drops the memory cartridge bit, for example 0x83 becomes 3 and
            // maps to ReadWriteProtected; the values 0, 4, 5 and 8 to 127 all map to Unprotected.
            byte protectProgramBytes = (byte)(ProtectUserProgramSettings & 0x7F);
            switch (protectProgramBytes)
            {
                case 1:
                    return ProtectProgramMode.WriteProtected;
                case 2:
                    return ProtectProgramMode.ReadProtected;
                case 3:
                    return ProtectProgramMode.ReadWriteProtected;
                case 4:
                case 5:
                default:
                    return ProtectProgramMode.Unprotected;
                case 6:
                    return ProtectProgramMode.ReadProhibited;
                case 7:
                    return ProtectProgramMode.WriteProtectedReadProhibited;
            }
        }

        /// <summary>
        /// Decodes read protection from the low three bits of UserProgramProtectionMode.
        /// </summary>
        public virtual ProtectProgramMode GetReadProtectProgram()
        {
            ProtectProgramMode readProtectMode = ProtectProgramMode.Unprotected;
            byte readProtectBytes = (byte)(UserProgramProtectionMode & 0x07);

            // Bit 0x04 is tested first and wins over bit 0x02, for example 0x06 gives
            // ReadProhibited, 0x02 or 0x03 gives PasswordProtected, and 0x01 gives Unprotected.
            if ((readProtectBytes & 0x04) == 0x04)
            {
                readProtectMode = ProtectProgramMode.ReadProhibited;
            }
            else if ((readProtectBytes & 0x02) == 0x02)
            {
                readProtectMode = ProtectProgramMode.PasswordProtected;
            }

            return readProtectMode;
        }

        /// <summary>
        /// Write protection depends only on bit 0x01: 0x01 or 0x07 gives PasswordProtected, while
        /// 0x06 gives Unprotected.
        /// </summary>
        public virtual ProtectProgramMode GetWriteProtectProgram()
        {
            ProtectProgramMode writeProtectMode = ProtectProgramMode.Unprotected;
            byte writeProtectBytes = (byte)(UserProgramProtectionMode & 0x07);

            if ((writeProtectBytes & 0x01) == 0x01)
            {
                writeProtectMode = ProtectProgramMode.PasswordProtected;
            }

            return writeProtectMode;
        }

        /// <summary>
        /// Raw byte at offset 75, holding the memory cartridge bit 0x80 and the protection mode in
        /// its low seven bits.
        /// </summary>
        public byte ProtectUserProgramSettings
        {
            get
            {
                return arrFunctionAreaSettings[75];
            }
        }

        /// <summary>
        /// Raw byte at offset 87, read bit by bit by the D10000, clock cartridge, 32-bit storage
        /// and LED getters.
        /// </summary>
        public byte ASInterfaceMasterSettings
        {
            get
            {
                return arrFunctionAreaSettings[87];
            }
        }

        /// <summary>
        /// Gives a capacity label only for the exact FC6A enum value, choosing between the two
        /// labels by Is128kbEnabled; other types return an empty string.
        /// </summary>
        public virtual string GetProgramCapacitySelectionAsString()
        {
            if (GetPLCTypeAsEnum() == EnumPLCTypes.FC6A)
            {
                if (Is128kbEnabled)
                {
                    return LoadString("PROGRAM_CAPACITY_127800BYTES");
                }
                else
                {
                    return LoadString("PROGRAM_CAPACITY_62400BYTES");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// When the PLC type supports this setting, the stored value is multiplied by 100 and shown
        /// in milliseconds, for example 5 becomes "500 ms"; otherwise an empty string.
        /// </summary>
        public virtual string GetWatchdogTimerSettingAsString()
        {
            string setting = string.Empty;
            if (WindLDR.Globals.PLCTypeDependentFunctionalities.PLCTypeDependentFunctionality.GetInstance(GetPLCTypeAsEnum()).SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS())
            {
                setting = (WatchdogTimerSetting * 100).ToString() + " ms";
            }
            return setting;
        }
        #region IFunctionAreaSettings Members

        /// <summary>
        /// Empty in this class, so no calendar or clock rows are produced here.
        /// </summary>
        public virtual void CompareCalendarClockSettings(IProgramEditor programEditor, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Empty in this class, so no network rows are produced here.
        /// </summary>
        public virtual void CompareNetworkSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }

        /// <summary>
        /// Builds the e-mail group: SMTP server, port, sender, authentication, data register
        /// configuration and text encoding, attached as one node.
        /// </summary>
        public virtual void CompareEmailSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            bool isCurrentPLCFC6A = (GetPLCTypeAsEnum() == EnumPLCTypes.FC6A);
            bool isUploadedPLCFC6A = (uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC6A);

            // The group is skipped only when neither side is FC6A; if just one side is, the group
            // is still built from both objects.
            if (!isCurrentPLCFC6A && !isUploadedPLCFC6A)
            {
                return;
            }

            ICompareResultRow emailSettings = new CompareResultRow(LoadString("EMAIL_SETTINGS_TITLE"), String.Empty, String.Empty);
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SMTP_SERVER_1"), GetSmtpServerAsString(), uploadedFAS.GetSmtpServerAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("SMTP_SERVER_PORT_1"), GetSmtpServerPortAsString(), uploadedFAS.GetSmtpServerPortAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_ADDRESS_1"), GetSenderEmailAddressAsString(), uploadedFAS.GetSenderEmailAddressAsString()));
            emailSettings.AddChildNode(new CompareResultRow(LoadString("EMAIL_SENDER_NAME_1"), GetSenderNameAsString(), uploadedFAS.GetSenderNameAsString()));
            ICompareResultRow emailAccountAuthentication = new CompareResultRow(LoadString("EMAIL_SMTP_AUTH_OPTIONAL_SETTING_0"), GetSmtpAuthenticationEnabledAsString(), uploadedFAS.GetSmtpAuthenticationEnabledAsString());
            // Account name and password sub-rows are added only when authentication is enabled on
            // both sides.
            if (GetSmtpAuthenticationEnabled() && uploadedFAS.GetSmtpAuthenticationEnabled())
            {
                emailAccountAuthentication.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_NAME_1"), GetSmtpAuthUserNameAsString(), uploadedFAS.GetSmtpAuthUserNameAsString()));
                emailAccountAuthentication.AddChildNode(new CompareResultRow(LoadString("EMAIL_ACCOUNT_PASSWORD_1"), GetSmtpAuthPasswordAsString(), uploadedFAS.GetSmtpAuthPasswordAsString()));
            }
            emailSettings.AddChildNode(emailAccountAuthentication);
            // Colons are removed from the loaded label before it is used as a row title.
            emailSettings.AddChildNode(new CompareResultRow(LoadString("DR_CONFIGUREE_MAIL_SETTINGS").Replace(":", ""), GetUseDataRegisterForConfEmailSetting(), uploadedFAS.GetUseDataRegisterForConfEmailSetting()));
            ICompareResultRow emailTextEncoding = new CompareResultRow(LoadString("EMAIL_TEXT_ENCODING_GROUP_0"), string.Empty, string.Empty);
            emailTextEncoding.AddChildNode(new CompareResultRow(LoadString("TEXT_CHAR_SET_1"), GetEmailTextCharacterSetAsString(), uploadedFAS.GetEmailTextCharacterSetAsString()));
            emailTextEncoding.AddChildNode(new CompareResultRow(LoadString("EMAIL_TEXT_ENCODE_TYPE_1"), GetEmailTextEncodingTypeAsString(), uploadedFAS.GetEmailTextEncodingTypeAsString()));
            emailTextEncoding.AddChildNode(new CompareResultRow(LoadString("DECIMAL_SYMBOL_1"), GetEmailDecimalSymbolAsString(), uploadedFAS.GetEmailDecimalSymbolAsString()));
            emailTextEncoding.AddChildNode(new CompareResultRow(LoadString("SEPERATOR_1"), GetEmailSeperatingCharacterlAsString(), uploadedFAS.GetEmailSeperatingCharacterlAsString()));
            emailSettings.AddChildNode(emailTextEncoding);
            compareResult.CompareFASResult.AddChildNode(emailSettings);
        }
        /// <summary>
        /// Empty in this class, so no management rows are produced here.
        /// </summary>
        public virtual void CompareManagementSettings(IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
        }
        /// <summary>
        /// Builds the web server group from the explicit currentFAS and uploadedFAS arguments, with
        /// enable and monitoring rows, optional port, credential and interval rows, and an options
        /// sub-group.
        /// </summary>
        public void CompareWebServerSettings(IFunctionAreaSettings currentFAS, IFunctionAreaSettings uploadedFAS, ICompareResult compareResult)
        {
            // Each flag records whether that side is FC6A; if neither is, the method returns
            // without adding anything.
            bool bCurrentFAS = (currentFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC6A);
            bool bUploadedFAS = (uploadedFAS.GetPLCTypeAsEnum() == EnumPLCTypes.FC6A);

            if (!bCurrentFAS && !bUploadedFAS)
            {
                return;
            }
            ICompareResultRow webServerSettings = new CompareResultRow(LoadString("WEB_SERVER_TITLE"), String.Empty, String.Empty);

            string currentRedirectLocation = string.Empty;
            string uploadedRedirectLocation = string.Empty;
            string currentSelectedLanguage = string.Empty;
            string uploadedSelectedLanguage = string.Empty;

            bool currentIsEnablewebServer = false;
            // A side's web server flag is read only when that side is FC6A; otherwise it stays
            // false.
            if (bCurrentFAS)
            {
                currentIsEnablewebServer = currentFAS.IsEnableWebServer();
            }
            // A disabled web server is shown as an empty string, not the "disabled" text, while
            // data register monitoring below does use "disabled".
            string currentEnableWebServer = (currentIsEnablewebServer) ? LoadString("IDS_ENABLED") : string.Empty;

            string currentEnableDataRegisterMonitoringText = string.Empty;
            bool currentEnableDataRegisterMonitoring = false;
            if (bCurrentFAS)
            {
                currentEnableDataRegisterMonitoring = currentFAS.GetEnableDataRegisterMonitoring();
                currentEnableDataRegisterMonitoringText = (currentEnableDataRegisterMonitoring) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }

            bool uploadedIsEnablewebServer = false;
            if (bUploadedFAS)
            {
                uploadedIsEnablewebServer = uploadedFAS.IsEnableWebServer();
            }
            string uploadedEnableWebServerText = (uploadedIsEnablewebServer) ? LoadString("IDS_ENABLED") : string.Empty;

            string uploadedEnableDataRegisterMonitoringText = string.Empty;
            bool uploadedEnableDataRegisterMonitoring = false;
            if (bUploadedFAS)
            {
                uploadedEnableDataRegisterMonitoring = uploadedFAS.GetEnableDataRegisterMonitoring();
                uploadedEnableDataRegisterMonitoringText = (uploadedEnableDataRegisterMonitoring) ? LoadString("IDS_ENABLED") : LoadString("IDS_DISABLED");
            }

            //WEB SERVER : ENABLE/DISABLED
            webServerSettings.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER"), currentEnableWebServer, uploadedEnableWebServerText));
            // Port and credential rows appear when either side has the web server enabled; the
            // current port, user name and password come from this instance rather than the
            // currentFAS argument.
            if (currentIsEnablewebServer || uploadedIsEnablewebServer)
            {
                //WEB SERVER PORT
                webServerSettings.AddChildNode(new CompareResultRow(LoadString("WEB_SERVER_PORT_0"), GetWebServerPort(), uploadedFAS.GetWebServerPort()));

                //USERNAME : PASSWORD
                webServerSettings.AddChildNode(new CompareResultRow(LoadString("USER_NAME_0"), GetWebServerUserName(), uploadedFAS.GetWebServerUserName()));
                // The password row uses the four-argument constructor, which also receives the
                // asterisk string alongside the two actual passwords.
                webServerSettings.AddChildNode(new CompareResultRow(LoadString("IDS_PASSWORD"), GetActualWebServerPassword(), uploadedFAS.GetActualWebServerPassword(), "********"));
            }

            //WEB SERVER MONITORING : ENABLE/DISABLED
            webServerSettings.AddChildNode(new CompareResultRow(LoadString("DATA_REGISTER_MONITORING_01"), currentEnableDataRegisterMonitoringText, uploadedEnableDataRegisterMonitoringText));
            // Interval rows appear when either side has monitoring enabled; the current intervals
            // come from this instance.
            if (currentEnableDataRegisterMonitoring || uploadedEnableDataRegisterMonitoring)
            {
                //WEB SERVER MONITORING INTERVALS
                string currentMonitoringInterval = GetMonitoringInterval();
                // The " ms" suffix is added only to a non-empty interval, so an empty value stays
                // blank instead of becoming " ms".
                if (currentMonitoringInterval != string.Empty)
                {
                    currentMonitoringInterval += " ms";
                }
                string currentTrendMonitorInterval = GetTrendMonitorInterval();
                string uploadedMonitoringInterval = string.Empty;
                string uploadedTrendMonitorInterval = string.Empty;

                // The uploaded intervals are read only when the uploaded side is FC6A and has
                // monitoring enabled; otherwise they stay empty.
                if (uploadedEnableDataRegisterMonitoring && bUploadedFAS)
                {
                    uploadedMonitoringInterval = uploadedFAS.GetMonitoringInterval();
                    if (uploadedMonitoringInterval != string.Empty)
                    {
                        uploadedMonitoringInterval += " ms";
                    }
                    uploadedTrendMonitorInterval = uploadedFAS.GetTrendMonitorInterval();
                }

                webServerSettings.AddChildNode(new CompareResultRow(LoadString("MONITORING_INTERVAL_01"), currentMonitoringInterval, uploadedMonitoringInterval));
                webServerSettings.AddChildNode(new CompareResultRow(LoadString("TREND_MONITOR_INTERVAL_01"), currentTrendMonitorInterval, uploadedTrendMonitorInterval));
            }

            // Options sub-group holding the redirect target and language rows, added for every
            // compared pair regardless of the enable flags.
            ICompareResultRow webServerOptions = new CompareResultRow(LoadString("REPLACE_OPTION_0"), string.Empty, string.Empty);
            //WEB SERVER REDIRECT TARGET
            currentRedirectLocation = currentFAS.GetRedirectLocation();
            // The stored redirect location is used as a resource key and replaced by its localized
            // text.
            currentRedirectLocation = (xmlResourceManager.GetMLString(currentRedirectLocation));
            uploadedRedirectLocation = uploadedFAS.GetRedirectLocation();
            uploadedRedirectLocation = (xmlResourceManager.GetMLString(uploadedRedirectLocation));
            webServerOptions.AddChildNode(new CompareResultRow(LoadString("REDIRECT_TARGET_01"), currentRedirectLocation, uploadedRedirectLocation));

            //WEB SERVER LANGUAGE
            currentSelectedLanguage = currentFAS.GetWebServerSelectedLanguage();
            uploadedSelectedLanguage = uploadedFAS.GetWebServerSelectedLanguage();
            webServerOptions.AddChildNode(new CompareResultRow(LoadString("LANGUAGE_01"), currentSelectedLanguage, uploadedSelectedLanguage));

            webServerSettings.AddChildNode(webServerOptions);
            compareResult.CompareFASResult.AddChildNode(webServerSettings);
        }
        #endregion
        #endregion
    }
}

using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Class to overwrite basic functionalities for FC5A brick PLCs.
    /// </summary>
    public class PLCTypeDep_FC5ABrick : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="type"></param>
        public PLCTypeDep_FC5ABrick(EnumPLCTypes type)
            : base(type)
        {
            // Only the three brick models are accepted. Every per-model switch below therefore
            // sees one of these three values, and the default and fall-through throws can only
            // fire if PLCType is changed elsewhere.
            if (type != EnumPLCTypes.FC5A_C10R2 && type != EnumPLCTypes.FC5A_C16R2 && type != EnumPLCTypes.FC5A_C24R2)
            {
                // Rejecting other models here means a wrong type fails once, at construction,
                // rather than later inside one particular query.
                throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion

        #region Override

        #region Project Settings

        /// <summary>
        /// Gets the maximum data size of program used as default in project settings.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // Each model has a fixed total size. The is128kbEnabled flag is accepted for the
            // interface but does not affect the result for these models.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                    return 13800;

                case EnumPLCTypes.FC5A_C16R2:
                    return 27000;

                case EnumPLCTypes.FC5A_C24R2:
                    return 54000;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Gets the maximum data size of user program used as default in project settings.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // User program size always equals the total program size for these models, so the two
            // limits cannot drift apart unless this delegation is removed.
            return GetMaxTotalProgramSize(is128kbEnabled);
        }

        /// <summary>
        /// Gets the maximum data size of comment used as default in project settings.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // Each comment limit is exactly 9 less than the total program size of the same model:
            // 13800 - 9 = 13791, 27000 - 9 = 26991 and 54000 - 9 = 53991. Keep this offset when a
            // total size is changed.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                    return 13791;

                case EnumPLCTypes.FC5A_C16R2:
                    return 26991;

                case EnumPLCTypes.FC5A_C24R2:
                    return 53991;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Gets whether to support Run/Stop control for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRunStopControlForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support memory backup settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryBackupForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support input / output(DI / DQ) configuration for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInputOutputConfigurationForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support communication ports for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationPortsForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support the following settings for FAS: analog cartridge, analog I / O module, communication cartridge, digital cartridge, digital I / O module.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Keep Memory Area(Hold) type selection for Device Settings of FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceSettingsForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Self Diagnostic Settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSelfDiagnosticForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Calendar Clock Settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCalendarClockForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Network Settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkSettingsForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Email Settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Network Management for Project window FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Ethernet Port1 for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPort1ForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Ethernet Port2 for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPort2ForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Web Server for Project window FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWebServerForProjectWindowFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support "Start running immediately when power on" specification of PLC project.
        /// </summary>
        /// <returns></returns>
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Key Matrix for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsKeyMatrixForFAS()
        {
            // Only the C24R2 model offers the key matrix. The other two models report false rather
            // than throwing.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return false;

                case EnumPLCTypes.FC5A_C24R2:
                    return true;
            }

            // This line is reached only when PLCType is not one of the three brick types. The
            // switch above has no default, so any model added to the constructor check must also
            // be added here.
            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets supported types (none / only modules / module and cartridges) of cartridges and modules for function area settings.
        /// </summary>
        /// <returns></returns>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.CartridgeAndModules;
        }

        /// <summary>
        /// Gets whether to support Analog-Digital Cartridges for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support 32bit-data storage settings for Device Settings of FAS.
        /// </summary>
        /// <returns></returns>
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support data writting protection for Program Protection of FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support expansion data register for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionDataRegisterForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support watchdog timer settings for Self Diagnostic of FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support BACnet/IP for Ethernet Port1 for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support MQTT for Ethernet Port1 for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Ethernet/IP for Ethernet Port2 for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Connection settings for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsConnectionSettingsForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support SSL / TLS to connect for Web Server for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets supported function items in User Account Settings for FAS.
        /// </summary>
        /// <returns></returns>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        /// <summary>
        /// Gets whether to support remote I/O for FAS.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Gets the data register address range for memory backup.
        /// </summary>
        /// <param name="rangeType"></param>
        /// <returns></returns>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // The range is (0, 0) for every range type. Backup choices for these models are
            // offered as item keys by GetDataRegisterItemsForMemoryBackup instead.
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// Gets the data register item list for memory backup.
        /// </summary>
        /// <param name="rangeType"></param>
        /// <returns></returns>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Range1 offers three selectable keys and Range2 offers none. Any other range type
            // throws, so callers must pass only these two values.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>
                    {
                        "KEEP_ALL_0",
                        "CLEAR_ALL_0",
                        "CLEAR_SPECIFIED_RANGE_0",
                    };

                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>();

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Gets the available function list items of special inputs.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // The list is never empty. Unknown group numbers still yield a single Off entry.
            List<EnumSpecialInputItems> itemList = new List<EnumSpecialInputItems>();

            switch (groupNo)
            {
                // Only group 1 offers the two-or-single-phase high-speed counter.
                case 1:
                    itemList.Add(EnumSpecialInputItems.NormalInput);
                    itemList.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    itemList.Add(EnumSpecialInputItems.CatchInput);
                    itemList.Add(EnumSpecialInputItems.InterruptInput);
                    break;

                // Groups 2 to 4 share the same choices and offer only the single-phase counter.
                case 2:
                case 3:
                case 4:
                    itemList.Add(EnumSpecialInputItems.NormalInput);
                    itemList.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    itemList.Add(EnumSpecialInputItems.CatchInput);
                    itemList.Add(EnumSpecialInputItems.InterruptInput);
                    break;

                // Group numbers outside 1 to 4, including 0 and negative values, fall here.
                default:
                    itemList.Add(EnumSpecialInputItems.Off);
                    break;
            }

            return itemList;
        }
        #endregion

        #region Program Editing

        /// <summary>
        /// Gets whether to support Device Data in editing screens.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceData()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Script in editing screens.
        /// </summary>
        /// <returns></returns>
        public bool SupportsScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support as Word in Script settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsWordOfScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support as Integer in Script settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsIntegerOfScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support as Doubleword in Script settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsDoublewordOfScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support as Long in Script settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsLongOfScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support as Float in Script settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsFloatOfScript()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Recipe in editing screens.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRecipe()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support the setting which can be changed 1 scan delays for Timer instructions. The S1 Timer instructions(17,18,19) are not supported in this function.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDelaySettingForTimerInstructions()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support three mode setting(1:S1=S2, 2:Include S1, 3:Exclude S1) for 1105 and 1110 CMP instruction.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRepeatModeForCMPInstructions()
        {
            return true;
        }

        /// <summary>
        /// Gets whether S2_nb can be set as bit operand for SFT and SFTR instructions.
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return true;
        }

        /// <summary>
        /// Gets the properties of supported interrupt items for DIEI instructions.
        /// </summary>
        /// <returns></returns>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // A new dictionary is built on every call, so callers may modify the result without
            // affecting later calls. The first tuple item is an empty string for every entry.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>
            {
                { EnumInterruptItemsForDIEI.I2, Tuple.Create(string.Empty, "INTERRUPT_INPUT I2_0", "INTERRUPT INPUT I2_0") },
                { EnumInterruptItemsForDIEI.I3, Tuple.Create(string.Empty, "INTERRUPT_INPUT I3_0", "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I4, Tuple.Create(string.Empty, "INTERRUPT_INPUT I4_0", "INTERRUPT INPUT I4_0") },
                { EnumInterruptItemsForDIEI.I5, Tuple.Create(string.Empty, "INTERRUPT_INPUT I5_0", "INTERRUPT INPUT I5_0") },
                { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
            };
        }

        /// <summary>
        /// Gets the supported mode list for PULS(PULS1, PULS2, PULS3, PULS4).
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>();
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for PULS1 and PULS2.
        /// </summary>
        /// <param name="modeNo"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            // All three values are 0 for every mode number. PULS is reported as not supported by
            // these models (see GetDialogBoxStyleForPULSInstruction).
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for PULS3 and PULS4.
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the selectable instructions list for PULS(PULS1, PULS2, PULS3, PULS4).
        /// </summary>
        /// <param name="PULSNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // The out lists are always new and empty, never null, so callers can enumerate them
            // without a null check.
            PULSNumberList = new List<int>();
            deviceList = new List<int>();
        }

        /// <summary>
        /// Gets the setting name for Control Register(S1) of PULS(PULS1, PULS2, PULS3, PULS4).
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            return EnumSettingNameForPULSControlRegister.NotSupported;
        }

        /// <summary>
        /// Gets the last digit of D0 device must be 0 for PULS(PULS1, PULS2, PULS3, PULS4).
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// Gets the function items list for PULS in FC6A standard mode(FC6A MicroSmart Pentra, FC5A MicroSmart Pentra).
        /// </summary>
        /// <returns></returns>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>();
        }

        /// <summary>
        /// Gets the supported mode list for PWM(PWM1, PWM2, PWM3, PWM4).
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>();
        }

        /// <summary>
        /// Gets the selectable instructions list for PWM(PWM1, PWM2, PWM3, PWM4).
        /// </summary>
        /// <param name="PWMNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>();
            deviceList = new List<int>();
        }

        /// <summary>
        /// Gets the last digit of D1 device must be 0 for PWM(PWM1, PWM2, PWM3, PWM4).
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for PWM(PWM1, PWM2, PWM3, PWM4).
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit, default value) and unit type of Pulse/Duty for PWM(PWM1, PWM2, PWM3, PWM4).
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        /// <param name="defaultValue"></param>
        /// <param name="unitType"></param>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            // The unit type is still set to per100 even though the range is all zeros. The out
            // parameter must be assigned on every path.
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            unitType = EnumRatioUnitsType.per100;
        }

        /// <summary>
        /// Gets the Pulse counting list for PWM3,4.
        /// </summary>
        /// <returns></returns>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>();
        }

        /// <summary>
        /// Gets the selectable instructions list for RAMP(RAMP1, RAMP2).
        /// </summary>
        /// <param name="RAMPNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int>();
            deviceList = new List<int>();
        }

        /// <summary>
        /// Gets the supported mode list for RAMP(RAMP1, RAMP2).
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>();
        }

        /// <summary>
        /// Gets the setting name for  Control Register(S1) of RAMP(RAMP1, RAMP2).
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            return EnumSettingNameForRAMPControlRegister.NotSupported;
        }

        /// <summary>
        /// Gets the last digit of D1 device must be 0 for RAMP(RAMP1, RAMP2).
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// Gets the function items list in FC6A standard mode(FC6A MicroSmart Pentra, FC5A MicroSmart Pentra).
        /// </summary>
        /// <returns></returns>
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for RAMP1, RAMP2.
        /// </summary>
        /// <param name="modeNo"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for RAMP3, RAMP4.
        /// </summary>
        /// <param name="modeNo"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the reversible control enable type list for RAMP instructions(RAMP1, RAMP2, RAMP3, RAMP4).
        /// </summary>
        /// <param name="RAMPNumber"></param>
        /// <returns></returns>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        /// <summary>
        /// Gets the selectable instructions list for ZRN(ZRN1, ZRN2, ZRN3, ZRN4).
        /// </summary>
        /// <param name="ZRNNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            ZRNNumberList = new List<int>();
            deviceList = new List<int>();
        }

        /// <summary>
        /// Gets the supported mode list for ZRN(ZRN1, ZRN2, ZRN3, ZRN4).
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>();
        }

        /// <summary>
        /// Gets the setting name for  Control Register(S1) of ZRN(ZRN1, ZRN2, ZRN3, ZRN4).
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            return EnumSettingNameForZRNControlRegister.NotSupported;
        }

        /// <summary>
        /// Gets the last digit of D1 device for ZRN(ZRN1, ZRN2, ZRN3, ZRN4).
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// Gets the function items list for ZRN in FC6A standard mode(FC6A MicroSmart Pentra, FC6A MicroSmart Pentra).
        /// </summary>
        /// <returns></returns>
        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for ZRN1,2.
        /// </summary>
        /// <param name="modeNo"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the setting range(minimum value, maximum value, incremental unit) of Pulse frequency for ZRN3,4.
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Gets the reversible control enable type list for ZRN1 and ZRN2. 
        /// </summary>
        /// <returns></returns>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        /// <summary>
        /// Gets the reversible control enable type list for ZRN3 and ZRN4. 
        /// </summary>
        /// <returns></returns>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        /// <summary>
        /// Gets whether to support node selection at analog input for PIDA.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        /// <summary>
        /// Gets the selectable module list for analog input of PIDA.
        /// </summary>
        /// <returns></returns>
        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>();
        }

        /// <summary>
        /// Gets analog input address range by the module type.
        /// </summary>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets whether to support node selection at analog output for PIDA.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }

        /// <summary>
        /// Gets the selectable module list for analog output of PIDA.
        /// </summary>
        /// <returns></returns>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>();
        }

        /// <summary>
        /// Gets analog output address range by the module type.
        /// </summary>
        /// <param name="moduleType"></param>
        /// <returns></returns>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets whether to support data register for analog output address of PIDA.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support node selection at analog input for PIDD.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// Gets the selectable module list for analog input of PIDD.
        /// </summary>
        /// <returns></returns>
        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDD>();
        }

        /// <summary>
        /// Gets whether to support node selection at analog output for PIDD.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// Gets the selectable module list for analog output of PIDD.
        /// </summary>
        /// <returns></returns>
        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>();
        }

        /// <summary>
        /// Gets whether to support DLOG 2nd version numbers.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        /// <summary>
        /// Gets the binary code data for END.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[] { 0xEE, 0x12 };
        }

        /// <summary>
        /// Gets the binary code data for LABEL(P110).
        /// </summary>
        /// <param name="programID"></param>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // The program ID is cast to byte, so only its low 8 bits are kept: a programID of 256
            // is encoded the same as 0.
            return new byte[] { 0xEF, 0x3F, 0xFE, 0x05, 0x56, 0x03, 0x00, (byte)programID };
        }

        /// <summary>
        /// Gets the binary code data for LRET(P148).
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { 0xEF, 0x42, 0xFE, 0x03, 0x56, 0x04 };
        }

        /// <summary>
        /// Gets whether to check 64kbyte memory size for SubRoutine.
        /// </summary>
        /// <returns></returns>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }
        #endregion

        #region Transfer

        /// <summary>
        /// Gets whether to support Download.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownload()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support program verification in Ribbon Home.
        /// </summary>
        /// <returns></returns>
        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Transfer in Ribbon Online Tab.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Upload in Ribbon Transfer Tab.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to display total program size in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to display maximum program size in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to display usage percent in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysPercentOfUsageForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support memory cartridge(inserted in the CPU module) of Upload dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return true;
        }

        /// <summary>
        /// Gets if the PLC support Run Time Program feature.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRunTimeProgram()
        {
            return true;
        }
        #endregion

        #region Data Edit

        /// <summary>
        /// Gets supported device types for Device Data dialog.
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            return new List<EnumSupportedDeviceTypesForDeviceDataList>
            {
                EnumSupportedDeviceTypesForDeviceDataList.ShiftRegister,
                EnumSupportedDeviceTypesForDeviceDataList.TimerCurrent,
                EnumSupportedDeviceTypesForDeviceDataList.TimerPreset,
                EnumSupportedDeviceTypesForDeviceDataList.CounterCurrent,
                EnumSupportedDeviceTypesForDeviceDataList.CounterPreset,
                EnumSupportedDeviceTypesForDeviceDataList.DataRegister4DigitsAddresses,
                EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
            };
        }

        /// <summary>
        /// Gets whether to support Data type(DEC_F) in Device Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }


        /// <summary>
        /// Gets whether to support timer and counter preset value storage area(F242, F243) settings in Preferences dialog.
        /// </summary>
        /// <returns></returns>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Timer and Counter change status confirm checkbox in Preferences dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support write protection setting dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support read prootection setting dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }
        #endregion

        #region Maintenance

        /// <summary>
        /// Gets the list of general error codes and text id for M-97 General Error dialog.
        /// </summary>
        /// <returns></returns>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The numeric suffix of each resource ID matches the entry's 1-based position in the
            // list. For example, IOBusInitializeError at position 14 uses suffix 014.
            return new List<Tuple<EnumGeneralError, string>>
            {
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.PowerFailure, "IDS_M97Error001"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.WatchdogTimerError, "IDS_M97Error002"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.DataLinkConnectionError, "IDS_M97Error003"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.UserProgramSumCheckError1, "IDS_M97Error004"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.TIMCNTPresetValueSumCheckError, "IDS_M97Error005"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.UserProgramSumCheckError2, "IDS_M97Error006"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.KeepDataSumCheckError, "IDS_M97Error007"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.UserOrLadderProgramSyntaxError, "IDS_M97Error008"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.UserProgramWritingError, "IDS_M97Error009"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.BasicUnitError, "IDS_ValterenError010"),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.CalendarClockError, "IDS_M97Error011"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create<EnumGeneralError, string>(EnumGeneralError.IOBusInitializeError, "IDS_M97Error014"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
            };
        }

        /// <summary>
        /// Gets the resource id string of user program execution error detail by its error code.
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // Codes 1 to 31, 33, 46 and 47 have dedicated resource IDs.
            switch (errorCode)
            {
                case 1:
                    {
                        return "IDS_UserSyntaxError_076";
                    }

                case 2:
                    {
                        return "IDS_UserSyntaxError_077";
                    }

                case 3:
                    {
                        return "IDS_UserSyntaxError_078";
                    }

                case 4:
                    {
                        return "IDS_UserSyntaxError_079";
                    }

                case 5:
                    {
                        return "IDS_UserSyntaxError_080";
                    }

                case 6:
                    {
                        return "IDS_UserSyntaxError_081";
                    }

                case 7:
                    {
                        return "IDS_UserSyntaxError_082";
                    }

                case 8:
                    {
                        return "IDS_UserSyntaxError_083";
                    }

                // Codes 9 and 14 map to IDs with an "A" suffix. Keep those exact names when
                // editing this table.
                case 9:
                    {
                        return "IDS_UserSyntaxError_084A";
                    }

                case 10:
                    {
                        return "IDS_UserSyntaxError_085";
                    }

                case 11:
                    {
                        return "IDS_UserSyntaxError_086";
                    }

                case 12:
                    {
                        return "IDS_UserSyntaxError_087";
                    }

                case 13:
                    {
                        return "IDS_UserSyntaxError_088";
                    }

                case 14:
                    {
                        return "IDS_UserSyntaxError_089A";
                    }

                case 15:
                    {
                        return "IDS_UserSyntaxError_090";
                    }

                // Codes 16 to 19 use the ExecutionError family instead of UserSyntaxError.
                case 16:
                    {
                        return "IDS_ExecutionError_016";
                    }

                case 17:
                    {
                        return "IDS_ExecutionError_017";
                    }

                case 18:
                    {
                        return "IDS_ExecutionError_018";
                    }

                case 19:
                    {
                        return "IDS_ExecutionError_019";
                    }

                case 20:
                    {
                        return "IDS_UserSyntaxError_109";
                    }

                case 21:
                    {
                        return "IDS_UserSyntaxError_110";
                    }

                case 22:
                    {
                        return "IDS_UserSyntaxError_111";
                    }

                case 23:
                    {
                        return "IDS_UserSyntaxError_112";
                    }

                case 24:
                    {
                        return "IDS_UserSyntaxError_113";
                    }

                case 25:
                    {
                        return "IDS_UserSyntaxError_114";
                    }

                case 26:
                    {
                        return "IDS_UserSyntaxError_115";
                    }

                case 27:
                    {
                        return "IDS_UserSyntaxError_116";
                    }

                case 28:
                    {
                        return "IDS_UserSyntaxError_117";
                    }

                case 29:
                    {
                        return "IDS_UserSyntaxError_118";
                    }

                case 30:
                    {
                        return "IDS_UserSyntaxError_119";
                    }

                case 31:
                    {
                        return "IDS_UserSyntaxError_120";
                    }

                case 33:
                    {
                        return "IDS_S1_S2_Comparison";
                    }

                case 46:
                    {
                        return "SCALE_INVALID_SETTING_0";
                    }

                case 47:
                    {
                        return "IDS_FLWA_EXECUTION_ERROR_0";
                    }

                // Code 32, codes 34 to 45, 0, negative values and anything above 47 all map to
                // this generic ID.
                default:
                    {
                        return "IDS_UserSyntaxError_075";
                    }
            }
        }

        /// <summary>
        /// Gets whether to support Clear Data in Maintenance tag of Transfer options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Initialize DataLink in Maintenance tag of Transfer options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Data File Manager in Maintenance tag of Transfer options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support User Program Execution Error History in Tools.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Online Edit in Tools settings of project settings.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Force I/O and status check for PLCs in simulation mode.
        /// </summary>
        /// <param name="systemVersion"></param>
        /// <returns></returns>
        public bool SupportsForceIO(int systemVersion)
        {
            // The threshold is inclusive: a systemVersion of 199 returns false and 200 returns
            // true.
            if (systemVersion >= 200)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets whether to support PID Monitor for status check in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPIDMonitor()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Communication Monitor for status check in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationMonitor()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Pulse Monitor for status check in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPulseMonitor()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support PWR LED of Status Bar for status check in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support STAT LED of Status Bar for status check in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Gets the special internal relay name of Interrupt Input Status for each group number in Device Information View.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // Groups 1 to 4 map to consecutive relays: M8140 is group 1 and M8143 is group 4. Any
            // other group gets an empty string, not an exception.
            switch (groupNo)
            {
                case 1:
                    return "M8140";

                case 2:
                    return "M8141";

                case 3:
                    return "M8142";

                case 4:
                    return "M8143";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the communication port numbers of PLC used in simulation.
        /// </summary>
        /// <returns></returns>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // This list must stay consistent with SupportsCommunicationPort, which tests
            // membership in the same per-model port sets.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return new List<int> { 1, 2 };

                case EnumPLCTypes.FC5A_C24R2:
                    // C24R2 exposes ports 1 to 5, while C10R2 and C16R2 expose only ports 1 and 2.
                    return new List<int> { 1, 2, 3, 4, 5 };
            }

            throw new Exception("Invalid specification of PLC type.");
        }
        #endregion

        #region Communication

        /// <summary>
        /// Gets whether to support AS-Interface function.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsInterface()
        {
            // C24R2 is the only brick model offering AS-Interface, following the same per-model
            // split as key matrix and expansion modules.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return false;

                case EnumPLCTypes.FC5A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets whether to support Serial port in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSerialForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Download Settings in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Communication Options in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Use Pass Through in "Ethernet Communication Settings" dialog.
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            // Item1 is whether the option is visible and Item2 is its default value: shown, but
            // unchecked by default.
            return Tuple.Create(true, false);
        }

        /// <summary>
        /// Gets whether to support use maintenance communication over Modbus TCP in Ethernet Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support USB in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Modem Dial-up in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Modem Shutdown in Communication settings dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Test-Confirm-Cancle for test operation in Online Edit Dialog with only confimation button.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return true;
        }

        #endregion

        #region WindLDR Options

        /// <summary>
        /// Gets whether to support Auto Comment Import in General settings of WindLDR Options dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Tag Names Auto Complete in General settings of WindLDR Options dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Update Services in Resource settings of WindLDR Options dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return true;
        }
        #endregion

        #region Help

        /// <summary>
        /// Gets whether to support the corresponding HELP in the HELP menu.
        /// </summary>
        /// <param name="plcHelpType"></param>
        /// <returns></returns>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            // Every help type listed here returns true. Any help type not listed returns false, so
            // a new help type stays hidden until a case is added for it.
            switch (plcHelpType)
            {
                case EnumHelpType.PLCHelp_FC6AMicroSmart:
                    return true;

                case EnumHelpType.PLCHelp_LadderProgramingManual:
                    return true;

                case EnumHelpType.PLCHelp_FC6AMicroSmartCommunication:
                    return true;

                case EnumHelpType.PLCHelp_FC6AMicroSmartPIDModule:
                    return true;

                case EnumHelpType.PLCHelp_FT1ASmartAXISProLite:
                    return true;

                case EnumHelpType.PLCHelp_FT1ASmartAXISLadder:
                    return true;

                case EnumHelpType.PLCHelp_FT1ASmartAXISFBD:
                    return true;

                case EnumHelpType.PLCHelp_FC5AWebServerCPUModule:
                    return true;

                case EnumHelpType.PLCHelp_FC5AMicroSmartPentra:
                    return true;

                case EnumHelpType.PLCHelp_FC4AMicroSmartPentra:
                    return true;

                case EnumHelpType.PLCHelp_OpenNetController:
                    return true;

                case EnumHelpType.FunctionHelp_WindLDRHelp:
                    return true;

                case EnumHelpType.FunctionHelp_Shortcut:
                    return true;

                case EnumHelpType.FunctionHelp_HowToInstallUSBDriver:
                    return true;

                case EnumHelpType.FunctionHelp_UpgradedAndNewFunctionList:
                    return true;

                case EnumHelpType.FunctionHelp_DeviceAllocationNumbers:
                    return true;

                case EnumHelpType.FunctionHelp_SpecialInternalRelays:
                    return true;

                case EnumHelpType.FunctionHelp_SpecialDataRegisters:
                    return true;

                case EnumHelpType.FunctionHelp_DataLinkCommunicationDevices:
                    return true;

                case EnumHelpType.FunctionHelp_AnalogModuleDevices:
                    return true;

                case EnumHelpType.FunctionHelp_ASInterfaceDevices:
                    return true;

                case EnumHelpType.FunctionHelp_FunctionAreaSettings:
                    return true;

                case EnumHelpType.FunctionHelp_BasicInstructionsOverview:
                    return true;

                case EnumHelpType.FunctionHelp_AdvancedInstructionsOverview:
                    return true;

                case EnumHelpType.FunctionHelp_MacroInstructionsOverview:
                    return true;

                case EnumHelpType.MenuItemHelp_Readme:
                    return true;

                case EnumHelpType.MenuItemHelp_RevisionHistory:
                    return true;

                case EnumHelpType.MenuItemHelp_VersionInformations:
                    return true;

                case EnumHelpType.MenuItemHelp_SoftwareRegistration:
                    return true;

                case EnumHelpType.MenuItemHelp_DownloadCenter:
                    return true;

                case EnumHelpType.MenuItemHelp_ContactUs:
                    return true;

                case EnumHelpType.MenuItemHelp_UpdateSettings:
                    return true;

                case EnumHelpType.MenuItemHelp_CheckForupdates:
                    return true;

                case EnumHelpType.MenuItemHelp_AboutWindLDR:
                    return true;
            }

            return false;
        }
        #endregion

        #region WindLDR Others

        /// <summary>
        /// Gets wherher comment data is saved separatedly as .cmt file(2nd file).
        /// </summary>
        /// <returns></returns>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return false;
        }

        /// <summary>
        /// Gets whether the comment data operation(download, upload) is optional.
        /// </summary>
        /// <returns></returns>
        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Optional;
        }

        /// <summary>
        /// Gets the necessity of the comment data file size constraint(must be the predetermined constant number).
        /// </summary>
        /// <returns></returns>
        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.NotApplicable;
        }

        /// <summary>
        /// Gets whether to support CRC of Comment data in lower 2bytes of CRC of COD Header Area.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support HMI module.
        /// </summary>
        /// <returns></returns>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support digital I/O cartridges for cartridge slot 1 or 2.
        /// </summary>
        /// <param name="cartridgeSlotType"></param>
        /// <returns></returns>
        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support analog I/O cartridges for cartridge slot 1 or 2.
        /// </summary>
        /// <param name="cartridgeSlotType"></param>
        /// <returns></returns>
        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support communication cartridges for cartridge slot 1 or 2.
        /// </summary>
        /// <param name="cartridgeSlotType"></param>
        /// <returns></returns>
        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support cartridge node on Project Window.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }

        /// <summary>
        /// Gets the symbol of input device "X"(Japanese) or "I"(English).
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfInputDevice()
        {
            // This is an exact, case-sensitive string comparison against the enum name. Any other
            // language setting gets the English symbol.
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "X";
            }

            return "I";
        }

        /// <summary>
        /// Gets the input device ranges for IOREF table.
        /// </summary>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            // Only the end argument differs by model for inputs: 5, 10 and 15 for C10R2, C16R2 and
            // C24R2, all starting at 0.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 5);

                case EnumPLCTypes.FC5A_C16R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 10);

                case EnumPLCTypes.FC5A_C24R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 15);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Gets the input device ranges not registered in IOREF table.
        /// </summary>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the input device ranges for cartridge slot on CPU.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the input device ranges for cartridge slot on HMI.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the input device ranges for cartridge slot on cartridge base module.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the symbol of output device "Y"(Japanese) or "Q"(English).
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfOutputDevice()
        {
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "Y";
            }

            return "Q";
        }

        /// <summary>
        /// Gets the output device ranges for IOREF table.
        /// </summary>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            // Outputs use the same helper with end arguments 3, 6 and 11 for the three models.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 3);

                case EnumPLCTypes.FC5A_C16R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 6);

                case EnumPLCTypes.FC5A_C24R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 11);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Gets the output device ranges for NOT IOREF table.
        /// </summary>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the output device ranges for cartridge slot on CPU.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the output device ranges for cartridge slot on HMI.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the output device ranges for cartridge slot on cartridge base module.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the list of counting mode for single-phase high-speed counter.
        /// </summary>
        /// <param name="specialInputGroupType"></param>
        /// <returns></returns>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            // Only the two-single-phase group offers reversible counting modes. The plain
            // single-phase group offers adding only, and any other group type gets an empty list.
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter,
                    };

                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter
                    };

                default:
                    return new List<EnumCountingModeForHighSpeedCounter>();
            }
        }

        /// <summary>
        /// Gets the group number list for available Use Reset Input of High Speed Counter.
        /// </summary>
        /// <returns></returns>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            // Only group 1 may use the reset input of the high-speed counter.
            return new List<int> { 1 };
        }

        /// <summary>
        /// Gets whether to support "Keep the current value at the time of power off" of the high speed counter settings at function area setting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }

        /// <summary>
        /// Gets maximum number of Subroutines.
        /// </summary>
        /// <returns></returns>
        public int GetMaximumNumberOfSubroutines()
        {
            return 128;
        }

        /// <summary>
        /// Gets whether to support external memory devices.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Gets size of device type and address(specifically, bit position in device) of "Addresses" in the Rung Comment string Structure
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Gets size of calculation stack for rungs using instruction.
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 1;
        }

        /// <summary>
        /// Gets whether to support Ladder Program Monitoring for PLCs in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        /// <summary>
        /// Gets the default project name([Project Settings] "Project Name" field);
        /// </summary>
        /// <returns></returns>
        public string GetDefaultProjectName()
        {
            // This is a composite format string. {0:D2} pads the number to at least two digits: 3
            // becomes "project03.pjw" and 123 becomes "project123.pjw".
            return "project{0:D2}.pjw";
        }

        /// <summary>
        /// Gets the list of connection modes supported.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Gets whether to support expansion module configuration.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionModuleConfiguration()
        {
            // This follows the same model split as GetModuleConfigurationMode and
            // SupportsExpansionModulesOrCartridgesForRibbon. Keep the three methods in step.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return false;

                case EnumPLCTypes.FC5A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets whether to SupportsExpansionModules.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// Gets the list of data type for counter instruction.
        /// </summary>
        /// <returns></returns>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>
            {
                EnumDataTypes.Word,
                EnumDataTypes.Double,
            };
        }

        /// <summary>
        /// Gets whether to support S1:DataRegister:Constant for instructions IBMV and IBMVN.
        /// </summary>
        /// <returns></returns>
        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support S2:Constant for instructions IBMV and IBMVN.
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2ConstantForIBMVandIBMVN()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support S2:Blank for instructions IBMV and IBMVN.
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2BlankForIBMVandIBMVN()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support D1:DataRegister for instructions IBMV and IBMVN.
        /// </summary>
        /// <returns></returns>
        public bool SupportsD1DataRegisterForIBMVandIBMVN()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support D2:Constant for instructions IBMV and IBMVN.
        /// </summary>
        /// <returns></returns>
        public bool SupportsD2ConstantForIBMVandIBMVN()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Special Internal Relay for CMP adavnced instructions.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }

        /// <summary>
        /// Gets the dialog box style type for BCDLS.
        /// </summary>
        /// <returns></returns>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }

        /// <summary>
        /// Gets the dialog box style type for PULS.
        /// </summary>
        /// <returns></returns>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.NotSupported;
        }

        /// <summary>
        /// Gets the dialog box style type for PWM.
        /// </summary>
        /// <returns></returns>
        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.NotSupported;
        }

        /// <summary>
        /// Gets the dialog box style type for RAMP.
        /// </summary>
        /// <returns></returns>
        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.NotSupported;
        }

        /// <summary>
        /// Gets the dialog box style type for ZRN.
        /// </summary>
        /// <returns></returns>
        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.NotSupported;
        }

        /// <summary>
        /// Gets the list of programs supporting the Program Monitoring at Simulation.
        /// </summary>
        /// <returns></returns>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        /// <summary>
        /// Gets the maximum ladder lines per circuit.
        /// </summary>
        /// <returns></returns>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        /// <summary>
        /// Gets the maximum number of instructions programmed in a ladder line.
        /// </summary>
        /// <returns></returns>
        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item New.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuNew()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item Open.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuOpen()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item Save.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSave()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item Save As.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSaveAs()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item Save As Downloader.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSaveAsDownloader()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Ribbon -> Application Menu -> Menu Item Close.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuClose()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Auto Save.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAutoSave()
        {
            return true;
        }

        /// <summary>
        /// Gets the text for "S2" device in BCDLS menu item.
        /// </summary>
        /// <returns></returns>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        /// <summary>
        /// Gets the list of selectable groups for HSCR/FRQ.
        /// </summary>
        /// <param name="coilType"></param>
        /// <returns></returns>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // The coilType argument does not affect the result. All four groups are selectable.
            return new List<int> { 1, 2, 3, 4 };
        }

        /// <summary>
        /// Gets whether to support NV4 Interface.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNV4Interface()
        {
            return false;
        }

        /// <summary>
        /// Gets the mnemonics address unit.
        /// </summary>
        /// <returns></returns>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }

        /// <summary>
        /// Gets whether to support PLC Network Setting in "Ethernet Communication Settings" dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }
        #endregion

        #region IDS_

        /// <summary>
        /// Gets the resourece ID string for input relay. if IDS_XDEV, it shows "Input relays(X)" with double input diolog. 
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV";
        }

        /// <summary>
        /// Gets the resourece ID string for output relay.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV";
        }

        /// <summary>
        /// Gets the available types to insert the following instructions: IMOV,IMOVN,MOV,MOVN.
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        /// <summary>
        /// Gets the available types to insert the following instructions: IBMV,IBMVN.
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        /// <summary>
        /// Gets the supported PIDA name - "F PID-A" or "S PID-A".
        /// </summary>
        /// <returns></returns>
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }

        /// <summary>
        /// Gets whether to support User Logic Syntax Error in Compile Failed dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUserProgramSyntaxError()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Advanced Instruction Logic Syntax Error in Compile Failed dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAdvancedInstructionSyntaxError()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Link Communication Error in Open File Failed (NotExistCommentFile) dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsLinkCommunicationError()
        {
            return true;
        }

        /// <summary>
        /// Gets the corresponding special data register for MB type instruction HSCR(F) in FC6A/FC5A simulator.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            List<string> resultList = new List<string>();

            // Each group's register is 2 above the previous one: D8045, D8047, D8049 and D8051.
            // Groups outside 1 to 4 return an empty list.
            switch (groupNo)
            {
                case 1:
                    resultList.Add("D8045");
                    break;

                case 2:
                    resultList.Add("D8047");
                    break;

                case 3:
                    resultList.Add("D8049");
                    break;

                case 4:
                    resultList.Add("D8051");
                    break;
            }

            return resultList;
        }

        /// <summary>
        /// Gets the corresponding special data register for MB type instruction FRQ(F) in FC6A/FC5A simulator.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            List<string> resultList = new List<string>();

            // This table uses the same step of 2, starting at D8060 for group 1. Other groups
            // return an empty list.
            switch (groupNo)
            {
                case 1:
                    resultList.Add("D8060");
                    break;

                case 2:
                    resultList.Add("D8062");
                    break;

                case 3:
                    resultList.Add("D8064");
                    break;

                case 4:
                    resultList.Add("D8066");
                    break;
            }

            return resultList;
        }

        /// <summary>
        /// Gets the program type. ("FC6A/MicroSmart", "FC/MicroSmart", "FT1A" or "FC5A").
        /// </summary>
        /// <returns></returns>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.MicroSmart;
        }

        /// <summary>
        /// Gets the mode of ModuleConfiguration panel.
        /// </summary>
        /// <returns></returns>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            // Only C24R2 configures modules through a dialog. The other models report
            // NotSupported.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return EnumModuleConfigurationMode.NotSupported;

                case EnumPLCTypes.FC5A_C24R2:
                    return EnumModuleConfigurationMode.Dialog;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets the format of device address.
        /// </summary>
        /// <returns></returns>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC3AFormat;
        }

        /// <summary>
        /// Gets the maintenance commands used for acquiring error codes.
        /// </summary>
        /// <returns></returns>
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadErrorCode;
        }

        /// <summary>
        /// Gets whether to support Network Adapter Settings for Ethernet Communication port.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Search Unit function for Web Server Unit.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSearchWebServerUnit()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Configure function for Web Server Unit.
        /// </summary>
        /// <returns></returns>
        public bool SupportsConfigureWebServerUnit()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Search settings for the IP adress of the PLC connected via Ethernet.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSearchIPAddress()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Ethernet Port Number Settings in PLC Project Settings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Download System Software (Firmware).
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownloadSystemSoftware()
        {
            return true;
        }

        /// <summary>
        /// Gets the Data Types Format. (IEC data tyes preceeded "T#" in 3 years ago.)
        /// ex) W#16#FFFF instead of T#W#16#FFFF
        /// </summary>
        /// <returns></returns>
        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }

        /// <summary>
        /// Gets whether to support Execute Network Adaptor Config using updating IP address of NV3 Interface.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support HMI Function.
        /// </summary>
        /// <returns></returns>
        public bool SupportsHMIFunction()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Timer and Counter change status clear checkbox in Preferences dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support printing items for PrintingExpansionModuleSettings.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support ladder(MainView) and FBD Program Windows in MainWindow.
        /// </summary>
        /// <returns></returns>
        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Project(.WindLDR, .WideLDP), Export(.JAR) or Library(.JLF) file.
        /// </summary>
        /// <returns></returns>
        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }

        /// <summary>
        /// Gets whether to support "SaveAs" or "SaveAsSplit" Button Control in Application Menu -> Save, CameraWindow->STBar_SaveAs.
        /// </summary>
        /// <returns></returns>
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        /// <summary>
        /// Gets the supported program types for Online Edit, FAS, Upload
        /// </summary>
        /// <returns></returns>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes> { EnumProgramTypes.Ladder };
        }

        /// <summary>
        /// Gets whether to support PLC selection dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support Fixed modules or cartridges in Ribbon-Home and its resource ID.
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="toolTipID"></param>
        /// <returns></returns>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            // Both out parameters are assigned on every return path, with empty strings when the
            // feature is absent, so callers never see unassigned values.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    resourceID = string.Empty;
                    toolTipID = string.Empty;
                    return false;

                case EnumPLCTypes.FC5A_C24R2:
                    resourceID = "EX_MODULES_CONFIG_SHORT";
                    toolTipID = "TT_121";
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets whether to support configurable resolution for Analog Input share memory Binary Data.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <returns></returns>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            // All range outputs are zero whenever false is returned, so callers should check the
            // return value before using them.
            minimum = maximum = 0;
            return false;
        }

        /// <summary>
        /// Gets whether to support the optional range of the shared memory binary data of the analog input area.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <param name="defaultMin"></param>
        /// <param name="defaultMax"></param>
        /// <returns></returns>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            minimum = maximum = defaultMin = defaultMax = 0;
            return false;
        }

        /// <summary>
        /// Gets whether to support configurable resolution for data/status special data registers for analog input area addresses.
        /// </summary>
        /// <param name="addressAI"></param>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            data = string.Empty;
            status = string.Empty;
            return false;
        }

        /// <summary>
        /// Gets the port number used by CPU module(covnersion to Ethernet Transparent).
        /// </summary>
        /// <returns></returns>
        public int GetPortNumberForPassThrough()
        {
            return 2538;
        }

        /// <summary>
        /// Gets the maximum number of data source in NSET instruction.
        /// </summary>
        /// <returns></returns>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }

        /// <summary>
        /// Gets whether to execute GetTagInfo in NV4.
        /// </summary>
        /// <returns></returns>
        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// Gets the analog input address range.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the analog output address range.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets whether system software version text is visible in Module Information.
        /// </summary>
        /// <returns></returns>
        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to change the calendar clock in Monitor.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        /// <summary>
        /// Gets the special internal relay for calendar clock data write flag.
        /// </summary>
        /// <returns></returns>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return 8020;
        }

        /// <summary>
        /// Gets the communication interface and Ether connection type and UsbCdc from WindLDR.ini.
        /// The default values "0,0" are for "Serial,FC6A"
        /// </summary>
        /// <param name="etherType"></param>
        /// <param name="isUsbCdcUsed"></param>
        /// <returns></returns>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Serial;
        }

        /// <summary>
        /// Gets the resouceID string Mnemonics in IDS_.
        /// </summary>
        /// <returns></returns>
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        /// <summary>
        /// Gets wherher PLC supports project password.
        /// </summary>
        /// <returns></returns>
        public bool SupportsProjectPassword()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support CommentDataTypesVersionNumber in MainWindowEventHandlers.cs.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        /// <summary>
        /// Gets size of device type and address(specifically, bit position in device) of Addresses in the TagName(IO/CTL/REG) or Comment(address order) string Structure.
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Gets the list of data special data registers for Analog I/O Cartridge.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// Gets the list of status special data registers for Analog I/O Cartridge.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// Gets whether to support Analog Output Device.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// Gets the resource ID for the FAS IO Configuration Name.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            // Any display type other than the two handled here falls back to the same ID as
            // ProjectWindow.
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    {
                        return "INPUTS_0";
                    }

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    {
                        return "INPUTS_2";
                    }
            }

            return "INPUTS_0";
        }

        /// <summary>
        /// Gets the resource ID for CPU Module.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets the resource ID string of error message for maximum instructions exceedance of ladder line.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        /// <summary>
        /// Gets the resource ID of the string shown in the dialog box before applying the tuning value for PIDA and PIDD.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// Gets whether to support Remote Host List in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Email Address Book in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEmailAddressBookForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Text in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTextForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Block Names and Channel Names of Recipe in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support EDS Files in Download Comment Data dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Gets the supported kinds of tag symbol files.
        /// </summary>
        /// <returns></returns>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.AllSupported;
        }

        /// <summary>
        /// Gets whether to support Configuration Validation of Expansion Modules.
        /// </summary>
        /// <returns></returns>
        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support encrypting save file of Project or RTP or JLF. (true: Project format is *.WideLDP, false: Project format is *.WindLDR)
        /// </summary>
        /// <returns></returns>
        public bool SupportsCODfileEncryption()
        {
            return false;
        }
        #endregion

        #region Others

        /// <summary>
        /// Gets the list of watchdog timer time items in Function Area Settings.
        /// </summary>
        /// <returns></returns>
        public List<int> GetWatchdogTimerItems()
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets whether to support writing firmware while in boot mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return true;
        }

        /// <summary>
        /// Gets whether to support association simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAssociationSimulationMode()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support safety relay module.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSafetyRelayModule()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support Initialize PLC.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInitializePLC()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support enabling settings by data register.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }

        /// <summary>
        /// Gets whether to support memory cartridge.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryCartridge()
        {
            return true;
        }

        /// <summary>
        /// Gets the default port number of Ethernet port settings.
        /// </summary>
        /// <returns></returns>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        /// <summary>
        /// Gets the configuration name of port number.
        /// </summary>
        /// <returns></returns>
        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// Gets whether to support the specified communication port.
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public bool SupportsCommunicationPort(int portNo)
        {
            // This is a membership test against per-model port sets. Port 0, negative numbers and
            // ports above the model's maximum return false.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                    return new List<int> { 1, 2 }.Contains(portNo);

                case EnumPLCTypes.FC5A_C24R2:
                    return new List<int> { 1, 2, 3, 4, 5 }.Contains(portNo);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets whether to support exporting the expansion module list.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
        #endregion

        #endregion
    }
}

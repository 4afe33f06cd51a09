/*
 * Answers the IPLCTypeDependentFunctionality queries for the three FC6B variants, C16XXX, C24XXX
 * and C40XXX, with feature flags, numeric limits, address and register tables, resource ID strings
 * and small instruction byte records. The constructor hands the type to PLCTypeDep_Base, which
 * exposes it as PLCType, and throws for values outside the family range. The variant-dependent
 * members then switch on PLCType and throw for any value they do not name. The class declares no
 * fields of its own, and every list, array, tuple or dictionary it builds is created anew on each
 * call; results from helpers are passed through as returned. A few methods cooperate: the two
 * GetAnalogInputAddressRange overloads call each other, as do the two GetAnalogOutputAddressRange
 * overloads, and several answers rely on base-class helpers for the CPU and combined cartridge
 * ranges.
 */
namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Windows.Forms;

    using WindLDR.Globals.Enums;

    /// <summary>
    /// The specified class of FC6B Brick I/O Expandable PLC.
    /// </summary>
    public class PLCTypeDep_FC6BBrick : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// The base constructor runs with the given type before the range check. It therefore sees
        /// even a type that is then rejected, and a rejected construction leaves no usable object.
        /// </summary>
        public PLCTypeDep_FC6BBrick(EnumPLCTypes type)
            : base(type)
        {
            // The check relies on the FC6B enum values being contiguous from C16XXX to C40XXX. Any
            // value that falls between them in the enum is also accepted, so a new member inserted
            // there would pass this check.
            if (type < EnumPLCTypes.FC6B_C16XXX || type > EnumPLCTypes.FC6B_C40XXX)
            {
                // This throws a plain Exception, so only handlers for Exception itself catch it.
                // The same message text is thrown by the PLCType switches further down.
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This always throws because program and comment sizes are reported separately, by
        /// GetMaxUserProgramSize and GetMaxCommentDataSize. Callers must not use this method for
        /// this model family.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // This method is not used because the size of program area and comment area is separated in COD and CMT.
            throw new Exception("N/A because COD and CMT are separated.");
        }

        /// <summary>
        /// The flag is ignored, so the limit is the same whether or not 128 KB mode is enabled.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // This value is returned for every variant because PLCType is never read here, so
            // C16XXX and C40XXX share one program limit. A variant-specific limit would need a
            // switch on PLCType like the I/O range methods use.
            return 72000;
        }

        /// <summary>
        /// The flag is ignored here too; the comment area limit is fixed for every FC6B variant.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // As with the program limit, no switch on PLCType is made. This limit pairs with
            // IsCommentDataSavedAsCMTSeparately returning true and with GetCommentSizeMustBe
            // requiring a multiple of 4, so comment data is sized apart from the program; 262000
            // is itself a multiple of 4.
            return 262000;
        }

        /// <summary>
        /// The FAS flags from here on return constants and ignore PLCType, so all three variants
        /// offer the same function area settings pages.
        /// </summary>
        public bool SupportsRunStopControlForFAS()
        {
            return true;
        }

        public bool SupportsMemoryBackupForFAS()
        {
            return true;
        }

        public bool SupportsInputOutputConfigurationForFAS()
        {
            return true;
        }

        public bool SupportsCommunicationPortsForFAS()
        {
            return true;
        }

        /// <summary>
        /// This false matches the NotSupported answer of
        /// GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings and the false of
        /// SupportsAnalogDigitalCartridgesForFAS. Changing one alone would leave these answers
        /// disagreeing.
        /// </summary>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return false;
        }

        public bool SupportsDeviceSettingsForFAS()
        {
            return true;
        }

        public bool SupportsSelfDiagnosticForFAS()
        {
            return true;
        }

        public bool SupportsCalendarClockForFAS()
        {
            return true;
        }

        /// <summary>
        /// Network, email, network management and both Ethernet port pages are off in the function
        /// area settings. The BACnet/IP, MQTT, EtherNet/IP, connection and SSL/TLS sub-options
        /// further down return false to match. Ethernet download settings in the communication
        /// dialog are a separate group of flags and stay on.
        /// </summary>
        public bool SupportsNetworkSettingsForFAS()
        {
            return false;
        }

        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return false;
        }

        public bool SupportsEthernetPort1ForFAS()
        {
            return false;
        }

        public bool SupportsEthernetPort2ForFAS()
        {
            return false;
        }

        public bool SupportsWebServerForProjectWindowFAS()
        {
            return false;
        }

        /// <summary>
        /// This returns false, so the start-running-at-power-on option is not offered. RUN/STOP
        /// control itself remains on through SupportsRunStopControlForFAS.
        /// </summary>
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return false;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }

        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.NotSupported;
        }

        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        public bool SupportsExpansionDataRegisterForFAS()
        {
            return false;
        }

        /// <summary>
        /// This turns on the watchdog option under self-diagnostic. The values offered for it come
        /// from GetWatchdogTimerItems near the end of this class.
        /// </summary>
        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return true;
        }

        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return false;
        }

        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            return false;
        }

        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            return false;
        }

        public bool SupportsConnectionSettingsForFAS()
        {
            return false;
        }

        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        /// <summary>
        /// Only AccessFromApp is offered, as a one-item list. Adding a function here puts it in the
        /// user account settings for every variant at once.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>()
            {
                EnumUserAccountSettingsFunctions.AccessFromApp
            };
        }

        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Both bounds are zero for every range type, so no data register range is offered for
            // memory backup.
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// This selects the option strings for one memory backup range: Range1 gets three, Range2
        /// none, and other range types throw. GetDataRegisterAddressRangeForMemoryBackup supplies
        /// (0, 0) for both ranges, so no register bounds accompany these options.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                // The order of these items is the order shown in the list, so callers that select
                // by index depend on it.
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>()
                    {
                        "KEEP_ALL_0",
                        "CLEAR_ALL_0",
                        "CLEAR_SPECIFIED_RANGE_0",
                    };
                // An empty list leaves nothing to choose for the second range.
                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>()
                    {
                        // Checkbox is disabled.
                    };
                // Any range type other than Range1 and Range2 throws, so new range types need a
                // case here.
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// This maps a special input group number to the functions that group may be set to,
        /// building a new list on each call. For example, group 3 falls into the case it shares
        /// with groups 2 and 4 and yields five items with SinglePhaseHighSpeedCounter second; group
        /// 9 hits the default and yields only Off.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            var list = new List<EnumSpecialInputItems>();

            // Groups 1 to 4 describe C16XXX inputs and groups 5 and 6 describe C24XXX/C40XXX
            // inputs. The caller picks the group numbers that match the model.
            switch (groupNo)
            {
                // OFF
                case 0:
                    // Group 0 stands for the switched-off state, so the only choice is Off.
                    // Unknown groups get the same answer through the default case.
                    list.Add(EnumSpecialInputItems.Off);
                    break;
                // FC6B-C16XXX
                // X0-3, X4-7
                case 1:
                    // Only the first group of each model (1 and 5) offers the two-phase counter;
                    // the other groups offer single-phase only.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // X10-13
                case 2:
                // X14-17
                case 3:
                // X20-23
                case 4:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // C24XXX, C40XXX
                // X0-3, X4-7
                case 5:
                    // These items match group 1 item for item, and group 6 matches groups 2 to 4.
                    // The cases are kept apart, so editing one model's list does not change the
                    // other's.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // X10-13, X14-17
                // X20-23, X24-27
                // I64-67, I70-73
                // I74-77. I80-83, I84-87
                // I90-93, I94-97
                case 6:
                    // Group 6 covers all the address blocks listed above but offers one set of
                    // items for them. The switch has no finer key than the group number.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // An unknown group number yields Off rather than an error, so the caller always
                // gets a non-empty list.
                default:
                    list.Add(EnumSpecialInputItems.Off);
                    break;
            }
            return list;
        }

        public bool SupportsDeviceData()
        {
            return true;
        }

        public bool SupportsScript()
        {
            return true;
        }

        /// <summary>
        /// All five script data type flags (word, integer, doubleword, long and float) return true,
        /// so no script type is hidden for this family.
        /// </summary>
        public bool SupportsAsWordOfScript()
        {
            return true;
        }

        public bool SupportsAsIntegerOfScript()
        {
            return true;
        }

        public bool SupportsAsDoublewordOfScript()
        {
            return true;
        }

        public bool SupportsAsLongOfScript()
        {
            return true;
        }

        public bool SupportsAsFloatOfScript()
        {
            return true;
        }

        public bool SupportsRecipe()
        {
            return true;
        }

        public bool SupportsDelaySettingForTimerInstructions()
        {
            return true;
        }

        public bool SupportsRepeatModeForCMPInstructions()
        {
            return true;
        }

        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return true;
        }

        /// <summary>
        /// This holds seven keys: I0, I1, I3, I4, I6, I7 and Timer. Any other
        /// EnumInterruptItemsForDIEI value has no entry, so the dictionary indexer throws
        /// KeyNotFoundException for it and TryGetValue returns false. Program numbers are strings
        /// counting 1 to 6 in key order, so I4 maps to "4" and I6 to "5"; Timer has an empty
        /// program number.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Each tuple holds the program number, the resource ID of the Interrupt item, and the
            // resource ID of the Expression item, in that order.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
            {
                // Interrupt Input
                // Interrupt Program No
                // Resource ID of 'Interrupt' Item of 'DIEI dialog'
                // Resource ID of 'Expression' Item of 'DIEI dialog'
                { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") }, // For G1 C24XXX, C40XXX
                { EnumInterruptItemsForDIEI.I1, Tuple.Create("2", "G2_INTERRUPT_INPUT_I1_0", "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") }, // For G1 C24XXX, C40XXX
                { EnumInterruptItemsForDIEI.I4, Tuple.Create("4", "G4_INTERRUPT_INPUT_I4_0", "INTERRUPT INPUT I5_0") }, // For G3 C24XXX, C40XXX
                { EnumInterruptItemsForDIEI.I6, Tuple.Create("5", "INTERRUPT_INPUT I6_0_FT1A", "INTERRUPT INPUT I6_0") },  // For G4 C24XXX, C40XXX
                { EnumInterruptItemsForDIEI.I7, Tuple.Create("6", "INTERRUPT_INPUT I7_0_FT1A", "INTERRUPT INPUT I7_0") }, // For G4 C24XXX, C40XXX
                // Timer interrupt Program No is N/A
                { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
            };
        }

        /// <summary>
        /// There are two PULS modes here. PWM offers four, while RAMP and ZRN offer the same two as
        /// PULS.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>()
            {
                EnumSupportedModesForPULS.FC6AStandardMode,
                EnumSupportedModesForPULS.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// modeNo is ignored; every mode gets the same 15 to 100000 range in steps of 1.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// Outputs 3 and 4 are limited to 5000, compared with 100000 for outputs 1 and 2.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // The two lists are read in parallel: the instruction number at index i pairs with the
            // device at index i, so 1 pairs with 0 and 4 pairs with 3.
            PULSNumberList = new List<int>()
            {
                1, 2, 3, 4,
            };

            deviceList = new List<int>()
            {
                0, 1, 2, 3,
            };
        }

        /// <summary>
        /// Offsets 0 to 7 cover the eight words of the S1 block, with each 32-bit value split into
        /// a high word followed by a low word. Any other offset, including a negative one, maps to
        /// NotSupported.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            switch (offsetAddress)
            {
                // For example, offset 3 is PresetValueLowWord, the second word of the preset pair
                // that starts at offset 2. Offsets 6 and 7 are single-word entries after the three
                // pairs.
                case 0:
                    return EnumSettingNameForPULSControlRegister.OutputPulseFrequencyHighWord;
                case 1:
                    return EnumSettingNameForPULSControlRegister.OutputPulseFrequencyLowWord;
                case 2:
                    return EnumSettingNameForPULSControlRegister.PresetValueHighWord;
                case 3:
                    return EnumSettingNameForPULSControlRegister.PresetValueLowWord;
                case 4:
                    return EnumSettingNameForPULSControlRegister.CurrentValueHighWord;
                case 5:
                    return EnumSettingNameForPULSControlRegister.CurrentValueLowWord;
                case 6:
                    return EnumSettingNameForPULSControlRegister.ErrorStatus;
                case 7:
                    return EnumSettingNameForPULSControlRegister.Reserved;
                default:
                    return EnumSettingNameForPULSControlRegister.NotSupported;
            }
        }

        /// <summary>
        /// Any last digit is accepted, so the starting register does not need to end in 0.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// These are the five items for the FC6A standard mode of PULS. PulseCounting has no word
        /// of its own among the S1 setting names above, while the other four items do.
        /// </summary>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>()
            {
                EnumFunctionItemsForPULS.OutputPulseFrequency,
                EnumFunctionItemsForPULS.PulseCounting,
                EnumFunctionItemsForPULS.PresetValue,
                EnumFunctionItemsForPULS.CurrentValue,
                EnumFunctionItemsForPULS.ErrorStatus,
            };
        }

        /// <summary>
        /// There are four PWM modes, two more than PULS, RAMP and ZRN each offer. Two of them are
        /// FC5A-compatible entries.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>()
            {
                EnumSupportedModesForPWM.FC6AStandardMode,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD16andD32,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD12,
                EnumSupportedModesForPWM.FC4ACompatibleMode,
            };
        }

        /// <summary>
        /// As with PULS, the number and device lists pair by index, so PWM 3 pairs with device 2.
        /// Both lists must keep the same length and order.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>()
            {
                1, 2, 3, 4,
            };

            deviceList = new List<int>()
            {
                0, 1, 2, 3,
            };
        }

        /// <summary>
        /// Any last digit is accepted, the same answer given for PULS, RAMP and ZRN.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// This takes no instruction number, so all four PWM outputs share 15 to 5000 in steps of
        /// 1. PULS, RAMP and ZRN instead allow up to 100000 on their first two outputs.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// The ratio is in thousandths: 500 means 50 percent, and the full range is 1 to 1000.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = 1;
            maxValue = 1000;
            incrementValue = 1;
            defaultValue = 500;
            unitType = EnumRatioUnitsType.per1000;
        }

        /// <summary>
        /// Index 0 is the disable string and index 1 the enable string. A caller that stores the
        /// selected index as 0 or 1 depends on this order.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>()
            {
                "IDS_PWM_COUNT_DISABLE",
                "IDS_PWM_COUNT_ENABLE",
            };
        }

        /// <summary>
        /// RAMP uses the same index pairing: RAMP 1 goes with device 0 and RAMP 4 with device 3.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int>()
            {
                1, 2, 3, 4,
            };

            deviceList = new List<int>()
            {
                0, 1, 2, 3,
            };
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>()
            {
                EnumSupportedModesForRAMP.FC6AStandardMode,
                EnumSupportedModesForRAMP.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// This is a twelve-word block, offsets 0 to 11. Offsets outside it map to NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            switch (offsetAddress)
            {
                // For example, offset 6 is PresetValue_HihgWord and offset 7 its low word. Offsets
                // 4 and 5 hold FrequencyChangeTime and ControleDirection as single words between
                // the frequency pairs and the preset pair.
                case 0:
                    return EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency_HighWord;
                case 1:
                    return EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency_LowWord;
                case 2:
                    return EnumSettingNameForRAMPControlRegister.InitialPulseFrequency_HighWord;
                case 3:
                    return EnumSettingNameForRAMPControlRegister.InitialPulseFrequency_LowWord;
                case 4:
                    return EnumSettingNameForRAMPControlRegister.FrequencyChangeTime;
                case 5:
                    return EnumSettingNameForRAMPControlRegister.ControleDirection;
                case 6:
                    return EnumSettingNameForRAMPControlRegister.PresetValue_HihgWord;
                case 7:
                    return EnumSettingNameForRAMPControlRegister.PresetValue_LowWord;
                case 8:
                    return EnumSettingNameForRAMPControlRegister.CurrentValue_HighWrod;
                case 9:
                    return EnumSettingNameForRAMPControlRegister.CurrentValue_LowWord;
                case 10:
                    return EnumSettingNameForRAMPControlRegister.ErrorStatus;
                case 11:
                    return EnumSettingNameForRAMPControlRegister.Reserved;
                default:
                    return EnumSettingNameForRAMPControlRegister.NotSupported;
            }
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// There are nine items, four more than the PULS standard list, including reversible
        /// control, control direction and absolute position mode.
        /// </summary>
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>()
            {
                EnumFunctionItemsForRAMP.SteadyPulseFrequency,
                EnumFunctionItemsForRAMP.InitialPulseFrequency,
                EnumFunctionItemsForRAMP.FrequencyChangeTime,
                EnumFunctionItemsForRAMP.ReversibleControlEnable,
                EnumFunctionItemsForRAMP.ControlDirection,
                EnumFunctionItemsForRAMP.AbsolutePositionMode,
                EnumFunctionItemsForRAMP.PresetValue,
                EnumFunctionItemsForRAMP.CurrentValue,
                EnumFunctionItemsForRAMP.ErrorStatus,
            };
        }

        /// <summary>
        /// modeNo is not read, so every mode gets 15 to 100000 in steps of 1, the same range as
        /// PULS 1 and 2.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// modeNo is ignored; outputs 3 and 4 are capped at 5000.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// Only RAMP 1 and 2 offer single or dual pulse reversible control; 3 and 4 offer Disabled
        /// only.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            if (RAMPNumber == 1
                || RAMPNumber == 2)
            {
                return new List<EnumReversibleControlEnableTypeForRAMP>()
                {
                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                    EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                    EnumReversibleControlEnableTypeForRAMP.DualPulseOutput,
                };
            }
            else if (RAMPNumber == 3
                || RAMPNumber == 4)
            {
                return new List<EnumReversibleControlEnableTypeForRAMP>()
                {
                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                };
            }

            // Any other RAMP number gets an empty list, not an exception.
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        /// <summary>
        /// ZRN uses the same index pairing as PULS, PWM and RAMP, so ZRN 2 goes with device 1.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            ZRNNumberList = new List<int>()
            {
                1, 2, 3, 4,
            };

            deviceList = new List<int>()
            {
                0, 1, 2, 3,
            };
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>()
            {
                EnumSupportedModesForZRN.FC6AStandardMode,
                EnumSupportedModesForZRN.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// Offsets 0 to 13 form the fourteen-word S1 block. Offsets 5, 11, 12 and 13 are reserved,
        /// so the frequency fields are not packed contiguously.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            switch (offsetAddress)
            {
                case 0:
                    return EnumSettingNameForZRNControlRegister.InitialPulseFrequency_HighWord;
                case 1:
                    return EnumSettingNameForZRNControlRegister.InitialPulseFrequency_LowWord;
                case 2:
                    return EnumSettingNameForZRNControlRegister.CreepPulseFrequency_HighWord;
                case 3:
                    return EnumSettingNameForZRNControlRegister.CreepPulseFrequency_LowWord;
                case 4:
                    return EnumSettingNameForZRNControlRegister.ErrorStatus;
                // Offset 5 is a reserved word between ErrorStatus and the steady frequency pair,
                // so SteadyPulseFrequency_HighWord sits at offset 6, not 5. Inserting or removing
                // a case shifts every later offset a caller expects.
                case 5:
                    return EnumSettingNameForZRNControlRegister.Reserved;
                case 6:
                    return EnumSettingNameForZRNControlRegister.SteadyPulseFrequency_HighWord;
                case 7:
                    return EnumSettingNameForZRNControlRegister.SteadyPulseFrequency_LowWord;
                case 8:
                    return EnumSettingNameForZRNControlRegister.AccelerationTime;
                case 9:
                    return EnumSettingNameForZRNControlRegister.DecelerationTime;
                case 10:
                    return EnumSettingNameForZRNControlRegister.ControlDirection;
                case 11:
                    return EnumSettingNameForZRNControlRegister.Reserved;
                case 12:
                    return EnumSettingNameForZRNControlRegister.Reserved;
                case 13:
                    return EnumSettingNameForZRNControlRegister.Reserved;
                // Negative offsets and offsets above 13 return NotSupported rather than throwing.
                default:
                    return EnumSettingNameForZRNControlRegister.NotSupported;
            }
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// There are ten items. ZRNMode, TriggerToStartMonitoringOriginInput and
        /// ReversibleControlEnable have no matching name among the S1 words above, while the rest
        /// do.
        /// </summary>
        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>()
            {
                EnumFunctionItemsForZRN.ZRNMode,
                EnumFunctionItemsForZRN.InitialPulseFequency,
                EnumFunctionItemsForZRN.CreepPulseFrequency,
                EnumFunctionItemsForZRN.ErrorStatus,
                EnumFunctionItemsForZRN.SteadyPulseFrequency,
                EnumFunctionItemsForZRN.AccelerationTime,
                EnumFunctionItemsForZRN.DecelerationTime,
                EnumFunctionItemsForZRN.TriggerToStartMonitoringOriginInput,
                EnumFunctionItemsForZRN.ReversibleControlEnable,
                EnumFunctionItemsForZRN.ControlDirection,
            };
        }

        /// <summary>
        /// modeNo is not read, so ZRN 1 and 2 get 15 to 100000 in steps of 1 in every mode.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// Unlike GetMinAndMaxPulseFrequencyForRAMP3and4, this takes no modeNo. ZRN 3 and 4 are
        /// capped at 5000.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// ZRN uses two methods where RAMP uses one method with a RAMPNumber argument. This list
        /// matches the RAMP 1 and 2 answer, and the next method matches RAMP 3 and 4.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>()
            {
                EnumReversibleControlEnableTypeForZRN.Disabled,
                EnumReversibleControlEnableTypeForZRN.SinglePulseOutput,
                EnumReversibleControlEnableTypeForZRN.DualPulseOutput,
            };
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>()
            {
                    EnumReversibleControlEnableTypeForZRN.Disabled,
            };
        }

        /// <summary>
        /// Node selection is off for PIDA and PIDD inputs and outputs alike. The choices come from
        /// the module lists instead, which depend on PLCType.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            // The CPU module is always the first entry. The expansion slots are added only for the
            // variants that support expansion modules; see SupportsExpansionModules.
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return new List<EnumModuleItemsOfAnalogInputForPIDA>()
                    {
                        EnumModuleItemsOfAnalogInputForPIDA.CPUModule,
                    };
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return new List<EnumModuleItemsOfAnalogInputForPIDA>()
                    {
                        EnumModuleItemsOfAnalogInputForPIDA.CPUModule,
                        // Slotnumber01 = Expansion module on FC6B side.
                        // Slotnumber02 = Expansion module on CS2B side.
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot02,
                    };
                default:
                    // This is reached only when PLCType is none of the three variants. The
                    // constructor's range check leaves that possible only for enum values declared
                    // between them.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The Cartridge case calls the overload taking EnumAnalogIOLocation. That overload calls
        /// back into this method only for the CPUBuiltIn type, which returns directly, so the two
        /// methods cannot recurse endlessly.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                // FC6B-CPU
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    // The CPU or HMI module answer is taken from the base class unchanged.
                    return GetAnalogInputAddressRangeBase();
                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    // Slotnumber01 = Expansion module on FC6B side.
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                            // C16XXX has no expansion slot, so an empty list is returned rather
                            // than an exception.
                            return new List<int>();
                        case EnumPLCTypes.FC6B_C24XXX:
                        case EnumPLCTypes.FC6B_C40XXX:
                            // Analog Input 0-7.
                            return new List<int>()
                            {
                                0, 1, 2, 3, 4, 5, 6, 7,
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                // FC6B-CS2 side built-in, CH1
                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    // Only channel 1 is listed for the built-in input, not channel 0.
                    return new List<int>()
                    {
                        1,
                    };
                // CartrisgeSlotAll
                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                    // AI only
                    return GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                // Module types with no case here, including any added to the enum later, get an
                // empty list instead of an exception.
                default:
                    return new List<int>();
            }
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }

        /// <summary>
        /// This returns the same per-variant choices as the analog input module list, as output
        /// item types: CPU only for C16XXX, and CPU plus expansion slots 01 and 02 for C24XXX and
        /// C40XXX.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDA>()
                    {
                        EnumModuleItemsOfAnalogOutputForPIDA.CPUModule,
                    };
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDA>()
                    {
                        EnumModuleItemsOfAnalogOutputForPIDA.CPUModule,
                        // Slotnumber01 = Expansion module on FC6B side.
                        // Slotnumber02 = Expansion module on CS2B side.
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot02,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This mirrors GetAnalogInputAddressRange. The expansion module offers four outputs, 0 to
        /// 3, compared with eight inputs.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                // FC6B-CPU
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    return GetAnalogOutputAddressRangeBase();
                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    // Slotnumber01 = Expansion module on FC6B side.
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                            // As with inputs, C16XXX has no expansion outputs and gets an empty
                            // list instead of an exception.
                            return new List<int>();
                        case EnumPLCTypes.FC6B_C24XXX:
                        case EnumPLCTypes.FC6B_C40XXX:
                            // Analog Output 0-3.
                            return new List<int>()
                            {
                                0, 1, 2, 3,
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                // FC6B-CS2 side built-in
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    // No analog output in the FC6B-CS2 side built-in.
                    return new List<int>();
                // CartrisgeSlotAll
                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                    // AO only
                    return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// A data register may be chosen as the PIDA analog output whatever module list PLCType
        /// gives.
        /// </summary>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return true;
        }

        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// The PIDD module lists repeat the PIDA ones for both inputs and outputs. A change to the
        /// variant split must be made in all four methods.
        /// </summary>
        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return new List<EnumModuleItemsOfAnalogInputForPIDD>()
                    {
                        EnumModuleItemsOfAnalogInputForPIDD.CPUModule,
                    };
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return new List<EnumModuleItemsOfAnalogInputForPIDD>()
                    {
                        EnumModuleItemsOfAnalogInputForPIDD.CPUModule,
                        // Slotnumber01 = Expansion module on FC6B side.
                        // Slotnumber02 = Expansion module on CS2B side.
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot02,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDD>()
                    {
                        EnumModuleItemsOfAnalogOutputForPIDD.CPUModule,
                    };
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDD>()
                    {
                        EnumModuleItemsOfAnalogOutputForPIDD.CPUModule,
                        // Slotnumber01 = Expansion module on FC6B side.
                        // Slotnumber02 = Expansion module on CS2B side.
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot02,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        /// <summary>
        /// The END code is four zero bytes.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            // Filled by 0.
            return new byte[4];
        }

        /// <summary>
        /// This is a 12-byte record: two little-endian words for the code and the length in steps,
        /// two operand words, then four zero bytes. The cast keeps only the low 8 bits of
        /// programID, so 300 is written as 44.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // A new array is built on each call. programID is cast to byte, so programID 5 puts
            // 0x05 in the second byte of the D2 field, after 0x00. The instruction code and length
            // words do not depend on the argument.
            var binary = new byte[]
            {
                0x3F, 0x00, // Instruction code: $003F
                0x02, 0x00, // Instruction length: 2 steps
                (byte)'V', 0x03, // D1
                0x00, (byte)programID, // D2
                0, 0, 0, 0, // Filled by 0
            };
            return binary;
        }

        /// <summary>
        /// This is an 8-byte record laid out the same way as LABEL, but with one step, one operand
        /// and two zero bytes of padding.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            // LRET takes no argument. Its D1 field differs from LABEL's only in the second byte,
            // 0x04 instead of 0x03.
            var binary = new byte[]
            {
                0x42, 0x00, // Instruction code: $0042
                0x01, 0x00, // Instruction length: 1 steps
                (byte)'V', 0x04, // D1
                0, 0, // Filled by 0
            };
            return binary;
        }

        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        public bool SupportsDownload()
        {
            return true;
        }

        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        public bool SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        /// <summary>
        /// All three size displays for the comment download are off. With comment data kept apart
        /// from the program, GetMaxTotalProgramSize has no total to give.
        /// </summary>
        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            return false;
        }

        public bool DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return false;
        }

        public bool DisplaysPercentOfUsageForDownloadCommentData()
        {
            return false;
        }

        /// <summary>
        /// Memory cartridge upload is off, in line with SupportsMemoryCartridge returning false
        /// further down.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        public bool SupportsRunTimeProgram()
        {
            return true;
        }

        /// <summary>
        /// There are seven device types, in the order given. Only the four-digit data register form
        /// is listed for data registers.
        /// </summary>
        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            return new List<EnumSupportedDeviceTypesForDeviceDataList>()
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

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }

        /// <summary>
        /// Timer and counter preset values can be changed while running, and both confirming and
        /// clearing the changed status are offered for them.
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }

        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }

        public bool SupportsWriteProtectionForPLCStatus()
        {
            return true;
        }

        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }

        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The position of each entry matters. The NotSupported entries with empty text hold
            // their places, so removing one would shift every later entry.
            return new List<Tuple<EnumGeneralError, string>>()
            {
                Tuple.Create(EnumGeneralError.PowerFailure, "ERROR_CODE_POWER_FAILURE_0"),
                Tuple.Create(EnumGeneralError.WatchdogTimerError, "ERROR_CODE_WATCH_DOG_TIMER_ERROR_0"),
                Tuple.Create(EnumGeneralError.DataLinkConnectionError, "ERROR_CODE_DATA_LINK_CONNECTION_ERROR"),
                Tuple.Create(EnumGeneralError.UserProgramSumCheckError1, "ERROR_CODE_USER_PROGRAM_ROM_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError, "ERROR_CODE_TIM_CNT_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.KeepDataError, "ERROR_CODE_KEEP_DATA_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "ERROR_CODE_USER_PROGRAM_SYNTAX_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserProgramDownloadedError, "ERROR_CODE_WRITING_ERROR_0"),
                Tuple.Create(EnumGeneralError.SystemError, "ERROR_CODE_SYSTEM_ERROR_0"),
                Tuple.Create(EnumGeneralError.ClockError, "ERROR_CODE_CLOCK_ERROR_0"),
                Tuple.Create(EnumGeneralError.ExpansionBusInitializationError, "ERROR_CODE_EXPANSION_BUS_INITIALIZATION_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_USER_PROGRAM_EXECUTION_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
            };
        }

        /// <summary>
        /// Codes that are not listed, such as 15, 17, 24 and 0, fall through to the UNKNOWN
        /// resource ID.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // Format of resourceID is as below.
            // USER_PROGRAM_EXECUTION_ERROR_CODE_##
            // ## represents the error code value.
            switch (errorCode)
            {
                // Each resource ID is the two-digit code with a _0 suffix. For example, code 7
                // returns USER_PROGRAM_EXECUTION_ERROR_CODE_07_0 and code 23 returns
                // USER_PROGRAM_EXECUTION_ERROR_CODE_23_0.
                case 1:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_01_0";
                case 2:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_02_0";
                case 3:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_03_0";
                case 4:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_04_0";
                case 5:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_05_0";
                case 6:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_06_0";
                case 7:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_07_0";
                case 8:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_08_0";
                case 9:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_09_0";
                case 10:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_10_0";
                case 11:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_11_0";
                case 12:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_12_0";
                case 13:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_13_0";
                case 14:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_14_0";
                case 16:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_16_0";
                case 18:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_18_0";
                case 19:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_19_0";
                case 20:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_20_0";
                case 21:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_21_0";
                case 22:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_22_0";
                case 23:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_23_0";
                case 25:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_25_0";
                case 26:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_26_0";
                case 27:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_27_0";
                case 28:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_28_0";
                case 29:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_29_0";
                case 30:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_30_0";
                case 31:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_31_0";
                case 32:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_32_0";
                case 33:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_33_0";
                case 35:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_35_0";
                case 36:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_36_0";
                case 41:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_41_0";
                case 42:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_42_0";
                case 46:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_46_0";
                case 48:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_48_0";
                case 49:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_49_0";
                // Besides the codes named in the summary, the gaps 34, 37 to 40, 43 to 45 and 47,
                // and any code above 49 or below 1, also land here.
                default:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_UNKNOWN_0";
            }
        }

        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Execution error history is off for maintenance. The user program and advanced
        /// instruction syntax error flags further down are off as well.
        /// </summary>
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        /// <summary>
        /// is128kbEnabled is not read, so online edit is offered whether or not 128 KB mode is on.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return true;
        }

        /// <summary>
        /// systemVersion is not read, so every system software version is treated as supporting
        /// force I/O.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return true;
        }

        public bool SupportsPIDMonitor()
        {
            return true;
        }

        /// <summary>
        /// Communication and pulse monitors are off, while PID monitoring stays on.
        /// </summary>
        public bool SupportsCommunicationMonitor()
        {
            return false;
        }

        public bool SupportsPulseMonitor()
        {
            return false;
        }

        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Each group maps to one special internal relay. Group 6 uses M8167, which does not
        /// continue the M8140–M8143 sequence. Unknown groups return an empty string.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            switch (groupNo)
            {
                // 1st group:
                // I0-3(For G1), I4-7(For G2)
                case 1:
                    return "M8137";
                // 2nd group:
                // I1(For G2)
                case 2:
                    return "M8140";
                // 3rd group:
                // I3(For G1)
                case 3:
                    return "M8141";
                // 4th group:
                // I4(For G3)
                case 4:
                    return "M8142";
                // 5th group:
                // I6(For G4)
                case 5:
                    return "M8143";
                // 6th group:
                // I7(For G4)
                case 6:
                    return "M8167";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Port numbers follow the cartridge slots, so a model lists only the ports of the slots it
        /// has.
        /// </summary>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return new List<int>()
                    {
                        2, // Slot 1
                    };
                // These simulation ports cover more than SupportsCommunicationPort further down,
                // which accepts only port 2 for C16XXX and C24XXX and ports 2 and 3 for C40XXX.
                // The two tables are kept separately, and each must be edited on its own.
                case EnumPLCTypes.FC6B_C24XXX:
                    return new List<int>()
                    {
                        2, // Slot 1
                        4, 5, // Slot 2
                        6, 7, // Slot 3
                    };
                case EnumPLCTypes.FC6B_C40XXX:
                    return new List<int>()
                    {
                        2, 3, // Slot 1
                        4, 5, // Slot 2
                        6, 7, // Slot 3
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsAsInterface()
        {
            return false;
        }

        /// <summary>
        /// Serial, USB and Ethernet download settings are on, and modem dial-up and shutdown are
        /// off. The default interface method further down picks USB as the starting interface.
        /// </summary>
        public bool SupportsSerialForCommunicationSetting()
        {
            return true;
        }

        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return true;
        }

        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Item1 shows the pass-through option and Item2 is its default. Here the option is visible
        /// and off by default.
        /// </summary>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(true, false);
        }

        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return true;
        }

        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return false;
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return false;
        }

        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return true;
        }

        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return true;
        }

        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return true;
        }

        /// <summary>
        /// Help entries not listed here, including the other series' manuals, return false and are
        /// hidden.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            switch (plcHelpType)
            {
                // PLC Help
                case EnumHelpType.PLCHelp_FC6AMicroSmart:
                case EnumHelpType.PLCHelp_LadderProgramingManual:
                case EnumHelpType.PLCHelp_FC6AMicroSmartCommunication:
                case EnumHelpType.PLCHelp_FC6AMicroSmartPIDModule:
                case EnumHelpType.PLCHelp_FT1ASmartAXISProLite:
                case EnumHelpType.PLCHelp_FT1ASmartAXISLadder:
                case EnumHelpType.PLCHelp_FT1ASmartAXISFBD:
                case EnumHelpType.PLCHelp_FC5AWebServerCPUModule:
                case EnumHelpType.PLCHelp_FC5AMicroSmartPentra:
                case EnumHelpType.PLCHelp_FC4AMicroSmartPentra:
                case EnumHelpType.PLCHelp_OpenNetController:
                // Function Help
                case EnumHelpType.FunctionHelp_WindLDRHelp:
                case EnumHelpType.FunctionHelp_Shortcut:
                case EnumHelpType.FunctionHelp_HowToInstallUSBDriver:
                case EnumHelpType.FunctionHelp_DeviceAllocationNumbers:
                case EnumHelpType.FunctionHelp_SpecialInternalRelays:
                case EnumHelpType.FunctionHelp_SpecialDataRegisters:
                case EnumHelpType.FunctionHelp_DataLinkCommunicationDevices:
                case EnumHelpType.FunctionHelp_FunctionAreaSettings:
                case EnumHelpType.FunctionHelp_BasicInstructionsOverview:
                case EnumHelpType.FunctionHelp_AdvancedInstructionsOverview:
                case EnumHelpType.FunctionHelp_MacroInstructionsOverview:
                // Menu Item Help
                case EnumHelpType.MenuItemHelp_Readme:
                case EnumHelpType.MenuItemHelp_RevisionHistory:
                case EnumHelpType.MenuItemHelp_VersionInformations:
                case EnumHelpType.MenuItemHelp_SoftwareRegistration:
                case EnumHelpType.MenuItemHelp_DownloadCenter:
                case EnumHelpType.MenuItemHelp_ContactUs:
                case EnumHelpType.MenuItemHelp_UpdateSettings:
                case EnumHelpType.MenuItemHelp_CheckForupdates:
                case EnumHelpType.MenuItemHelp_AboutWindLDR:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Because comments are stored separately, GetMaxTotalProgramSize is not used for this
        /// family.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            // The COD file of FC6A and FC6B is split into Program area and Comment area.
            return true;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            // Comment download is marked Required, in line with comments being stored apart from
            // the program.
            return EnumOperationTypeForDownloadingCommentData.Required;
        }

        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            // The comment data size has to be a multiple of 4.
            return EnumCommentSizeMustBe.Alignment4n;
        }

        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return true;
        }

        /// <summary>
        /// No HMI module is supported. In line with this, the OnHMI cartridge answers below are
        /// false and the HMI slot address range methods return empty lists.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// Only OnCPU returns true; OnHMI and any other slot type, including values added to the
        /// enum later, return false. The analog and communication cartridge methods below apply the
        /// same rule.
        /// </summary>
        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case EnumCartridgeSlotType.OnHMI:
                    return false;
                case EnumCartridgeSlotType.OnCPU:
                    return true;
                default:
                    return false;
            }
        }

        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case EnumCartridgeSlotType.OnHMI:
                    return false;
                case EnumCartridgeSlotType.OnCPU:
                    return true;
                default:
                    return false;
            }
        }

        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case EnumCartridgeSlotType.OnHMI:
                    return false;
                case EnumCartridgeSlotType.OnCPU:
                    return true;
                default:
                    return false;
            }
        }

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return true;
        }

        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        public List<int> GetInputDeviceRangesForIOREFable()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    // The arguments are the octal bounds for each variant; the larger models use a
                    // higher upper bound.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 10);
                case EnumPLCTypes.FC6B_C24XXX:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 15);
                case EnumPLCTypes.FC6B_C40XXX:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 27);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// No input address is put in the NotIOREFable group. Every input range comes from the
        /// IOREFable method above or from the cartridge methods below.
        /// </summary>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Slot 1 exists on every variant; slot 2 exists only on C40XXX. Slot 3 and other slots
        /// fall to the default and return an empty list.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                        case EnumPLCTypes.FC6B_C40XXX:
                            // The same bounds, 630 to 633, are used on every variant, so a
                            // cartridge in slot 1 gets the same addresses whatever the CPU size.
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                            return new List<int>();
                        case EnumPLCTypes.FC6B_C40XXX:
                            // Slot 2 continues directly after slot 1's upper bound with 634 to
                            // 637, and only C40XXX has it. C16XXX and C24XXX get an empty list
                            // rather than an exception.
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    // Slot 3 and other slot numbers get an empty list without any check of
                    // PLCType.
                    return new List<int>();
            }
        }

        /// <summary>
        /// The HMI and cartridge base module slots carry no inputs for this family, so both methods
        /// return empty lists for every slot number.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }
        
        /// <summary>
        /// Output bounds differ from input bounds for the same variant, so the two tables must be
        /// edited separately.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    // For example, C16XXX outputs stop at 6 while its inputs stop at 10. Each
                    // variant's output bound is lower than its input bound: 6, 11 and 17 against
                    // 10, 15 and 27.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 6);
                case EnumPLCTypes.FC6B_C24XXX:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 11);
                case EnumPLCTypes.FC6B_C40XXX:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Cartridge outputs share the same address bounds as the cartridge inputs for each slot.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                        case EnumPLCTypes.FC6B_C40XXX:
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                            return new List<int>();
                        case EnumPLCTypes.FC6B_C40XXX:
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// As with inputs, no outputs are placed on HMI or cartridge base module slots.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// The two-phase group offers three counting modes, while the single-phase group offers
        /// adding mode only.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                // 2-phase HSC
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter,
                    };
                // single-phase HSC
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };
                // Any other group type, such as one that is not a counter group, gets an empty
                // list, so no counting mode can be chosen.
                default:
                    return new List<EnumCountingModeForHighSpeedCounter>();
            }
        }

        /// <summary>
        /// Only groups 1 and 5 can use the reset input, matching the groups that offer the
        /// two-phase counter.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>()
            {
                1,
                5,
            };
        }

        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }

        public int GetMaximumNumberOfSubroutines()
        {
            return 256;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Addresses in the CMT structure take size 2 here for rung comments.
        /// GetSizeOfAddressForTagNamesAndCommentsInCMTStruct also returns 2 for tag names and
        /// comments.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }

        public int GetSizeOfCalculationStackForInstruction()
        {
            return 2;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            // Ladder program monitoring is off, and GetMonitorablePrograms further down returns an
            // empty list to match.
            return false;
        }

        /// <summary>
        /// {0:D2} pads the number to two digits, so 3 gives project03.pjw.
        /// </summary>
        public string GetDefaultProjectName()
        {
            return "project{0:D2}.pjw";
        }

        /// <summary>
        /// The mode argument is not read, so Both and every other mode give an empty list.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            // Connections content on Ethernet port is not used in FC6B.
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Expansion module configuration is off for all variants, while SupportsExpansionModules
        /// is true for C24XXX and C40XXX.
        /// </summary>
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        /// <summary>
        /// This follows the same variant split as the PIDA and PIDD module lists: C16XXX has no
        /// expansion modules and the two larger variants do. An unknown type throws rather than
        /// returning false.
        /// </summary>
        public bool SupportsExpansionModules()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                    return false;
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Word is index 0 and Double is index 1.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>()
            {
                EnumDataTypes.Word,
                // Double word
                EnumDataTypes.Double,
            };
        }

        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return true;
        }

        public bool SupportsS2ConstantForIBMVandIBMVN()
        {
            return true;
        }

        public bool SupportsS2BlankForIBMVandIBMVN()
        {
            return true;
        }

        public bool SupportsD1DataRegisterForIBMVandIBMVN()
        {
            return true;
        }

        public bool SupportsD2ConstantForIBMVandIBMVN()
        {
            return true;
        }

        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }

        /// <summary>
        /// BCDLS uses the FC4A dialog style, while PULS, PWM, RAMP and ZRN all use the FC6A style.
        /// </summary>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }

        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.FC6AStyle;
        }

        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.FC6AStyle;
        }

        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.FC6AStyle;
        }

        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.FC6AStyle;
        }

        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        /// <summary>
        /// Both limits are zero for this family; callers read zero here rather than a real count.
        /// </summary>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        /// <summary>
        /// All app menu file commands and auto save are on for every variant.
        /// </summary>
        public bool SupportsAppMenuNew()
        {
            return true;
        }

        public bool SupportsAppMenuOpen()
        {
            return true;
        }

        public bool SupportsAppMenuSave()
        {
            return true;
        }

        public bool SupportsAppMenuSaveAs()
        {
            return true;
        }

        public bool SupportsAppMenuSaveAsDownloader()
        {
            return true;
        }

        public bool SupportsAppMenuClose()
        {
            return true;
        }

        public bool SupportsAutoSave()
        {
            return true;
        }

        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // coilType is ignored; all six groups can always be selected.
            return new List<int>() { 1, 2, 3, 4, 5, 6 };
        }

        public bool SupportsNV4Interface()
        {
            return false;
        }

        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }

        public bool SupportsPLCNetworkSetting()
        {
            // Network Configuration
            return true;
        }

        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV_FT1A";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        /// <summary>
        /// The IMOV dialog offers IMOV and IMOVN, and the IBMV dialog adds IBMV and IBMVN. This
        /// matches the IBMV and IBMVN operand flags above, which all return true.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.PIDA;
        }

        public bool SupportsUserProgramSyntaxError()
        {
            return false;
        }

        public bool SupportsAdvancedInstructionSyntaxError()
        {
            return false;
        }

        public bool SupportsLinkCommunicationError()
        {
            return false;
        }

        /// <summary>
        /// Each group maps to a pair of registers. Group numbers outside 1 to 6 return an empty
        /// list. This table is identical to GetCorrespondingSpecialDataRegisterForFRQRF and must be
        /// kept in step with it.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            var list = new List<string>();

            switch (groupNo)
            {
                // For example, group 3 yields D8218 then D8219. Every pair is two consecutive
                // registers, the lower one first. The register numbers do not rise with the group,
                // since groups 2 and 6 use D8192 and D8198, which are below group 1's D8210.
                case 1:
                    list.Add("D8210");
                    list.Add("D8211");
                    break;
                case 2:
                    list.Add("D8192");
                    list.Add("D8193");
                    break;
                case 3:
                    list.Add("D8218");
                    list.Add("D8219");
                    break;
                case 4:
                    list.Add("D8222");
                    list.Add("D8223");
                    break;
                case 5:
                    list.Add("D8226");
                    list.Add("D8227");
                    break;
                case 6:
                    list.Add("D8198");
                    list.Add("D8199");
                    break;
            }

            return list;
        }

        /// <summary>
        /// This returns the same register pairs as the HSCRF table above.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            var list = new List<string>();

            switch (groupNo)
            {
                case 1:
                    list.Add("D8210");
                    list.Add("D8211");
                    break;
                case 2:
                    list.Add("D8192");
                    list.Add("D8193");
                    break;
                case 3:
                    list.Add("D8218");
                    list.Add("D8219");
                    break;
                case 4:
                    list.Add("D8222");
                    list.Add("D8223");
                    break;
                case 5:
                    list.Add("D8226");
                    list.Add("D8227");
                    break;
                case 6:
                    list.Add("D8198");
                    list.Add("D8199");
                    break;
            }

            return list;
        }

        /// <summary>
        /// FC6B reports the FC6A series, so series-based checks treat it as FC6A.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.FC6A;
        }

        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.EditorOnWindLDR;
        }

        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            // Device addresses use the FC5A book format, while the series reported above is FC6A.
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        }

        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            return false;
        }

        public bool SupportsSearchWebServerUnit()
        {
            return false;
        }

        public bool SupportsConfigureWebServerUnit()
        {
            return false;
        }

        public bool SupportsSearchIPAddress()
        {
            return false;
        }

        /// <summary>
        /// The Ethernet port number can be set, while network adapter settings, web server search
        /// and configuration, and IP address search are off. The default port number comes from
        /// GetEthernetPortSettingDefaultPortNo.
        /// </summary>
        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        public bool SupportsDownloadSystemSoftware()
        {
            return true;
        }

        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }

        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }

        public bool SupportsHMIFunction()
        {
            return false;
        }

        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return true;
        }

        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }

        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }

        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        /// <summary>
        /// Ladder is the only program type offered.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>()
            {
                EnumProgramTypes.Ladder,
            };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            // This always returns true and sets both out values, so the ribbon button is shown for
            // every variant.
            resourceID = "EX_MODULES_CONFIG_SHORT";
            toolTipID = "TT_121";
            return true;
        }

        /// <summary>
        /// Only addresses 0 and 1 are configurable. For any other address the outputs are zero and
        /// the method returns false.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            // AI0-1
            if (address >= 0
                && address <= 1)
            {
                // Only AI0 and AI1 are configurable, the same two addresses
                // GetSpecialDataRegistersForAnalogInputAddress handles. For example, address 1
                // gives 0 to 1000 and returns true.
                minimum = 0;
                maximum = 1000;
                return true;
            }
            else
            {
                minimum = 0;
                maximum = 0;
                return false;
            }
        }

        /// <summary>
        /// The defaults equal the limits, 0 to 1000. When the method returns false, all four
        /// outputs are zero.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            // AI0-1
            if (address >= 0
                && address <= 1)
            {
                // Initial value All AI: 0 to 1000
                minimum = defaultMin = 0;
                // The chained assignment sets the limit and its default together, so maximum and
                // defaultMax are both 1000.
                maximum = defaultMax = 1000;
                return true;
            }
            else
            {
                // C# requires every out parameter to be assigned before the method returns, so the
                // false path also writes all four, here as zeros.
                minimum = defaultMin = 0;
                maximum = defaultMax = 0;
                return false;
            }
        }

        /// <summary>
        /// Each input has a data register and a status register. The method returns false with
        /// empty strings for any other address.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            // AI0-1
            switch (addressAI)
            {
                // For example, AI1 reads its value from D8058 and its status from D8060. The data
                // registers are consecutive, and each status register is two above its data
                // register.
                case 0:
                    data = "D8057";
                    status = "D8059";
                    return true;
                case 1:
                    data = "D8058";
                    status = "D8060";
                    return true;
                default:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
            }
        }

        public int GetPortNumberForPassThrough()
        {
            // The pass-through port 2538 is separate from the default Ethernet port number 2101
            // returned by GetEthernetPortSettingDefaultPortNo.
            return 2538;
        }

        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// This routes by location: CPUBultIn goes to the module-type overload, CartridgeSlotAll to
        /// a base-class helper, and slots 1 to 3 switch on PLCType. Any other location gives an
        /// empty list.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            // CPU maps to the built-in module type, which gives channel 1 only.
            if (location == EnumAnalogIOLocation.CPUBultIn)
            {
                return GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);
            }
            else if (location == EnumAnalogIOLocation.CartridgeSlotAll)
            {
                // The combined cartridge list comes from the base class, not from joining the
                // per-slot answers below.
                return GetAnalogInputAddressRangeBaseForCartridgeSlotAll();
            }
            // Cartridge Slot1
            else if (location == EnumAnalogIOLocation.CartridgeSlot1)
            {
                // Slot 1 carries channels 2 and 3 and slot 2 carries channels 4 and 5. Slot 3 is
                // empty on every variant, but an unknown PLC type still throws.
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                        // Slot 1 channels are the same on every variant, so all three share one
                        // case.
                        return new List<int>()
                        {
                            2, 3,
                        };
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            // Cartridge Slot2
            else if (location == EnumAnalogIOLocation.CartridgeSlot2)
            {
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                        return new List<int>();
                    case EnumPLCTypes.FC6B_C40XXX:
                        return new List<int>()
                        {
                            4, 5,
                        };
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            // Cartridge Slot3
            else if (location == EnumAnalogIOLocation.CartridgeSlot3)
            {
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                        return new List<int>();
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            else
            {
                return new List<int>();
            }
        }

        /// <summary>
        /// This routes the same way as the input overload. CPUBultIn yields an empty list here,
        /// since the module-type overload returns an empty list for CPUBuiltIn outputs.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            if (location == EnumAnalogIOLocation.CPUBultIn)
            {
                return GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);
            }
            else if (location == EnumAnalogIOLocation.CartridgeSlotAll)
            {
                return GetAnalogOutputAddressRangeBaseForCartridgeSlotAll();
            }
            // Cartridge Slot1
            else if (location == EnumAnalogIOLocation.CartridgeSlot1)
            {
                // The output channel numbers per slot match the input ones above.
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                        return new List<int>()
                        {
                            2, 3,
                        };
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            // Cartridge Slot2
            else if (location == EnumAnalogIOLocation.CartridgeSlot2)
            {
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                        return new List<int>();
                    case EnumPLCTypes.FC6B_C40XXX:
                        return new List<int>()
                        {
                            4, 5,
                        };
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            // Cartridge Slot3
            else if (location == EnumAnalogIOLocation.CartridgeSlot3)
            {
                switch (PLCType)
                {
                    case EnumPLCTypes.FC6B_C16XXX:
                    case EnumPLCTypes.FC6B_C24XXX:
                    case EnumPLCTypes.FC6B_C40XXX:
                        return new List<int>();
                    default:
                        throw new Exception("Invalid specification of PLC type.");
                }
            }
            else
            {
                return new List<int>();
            }
        }

        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            // This is returned as a number without the M prefix, unlike the string relays from
            // GetSpecialInternalRelayOfInterruptInputStatus.
            return 8020;
        }

#pragma warning disable S2376
        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "2#", Justification = "We are not going to modify the function because it conflicts for our assembly change policy which makes difficult for obfuscated assembly .")]
#pragma warning restore S2376
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            // The defaults are USB with CDC; etherType is zero because Ethernet is not the
            // default.
            etherType = 0;
            isUsbCdcUsed = true;
            return EnumCommunicationInterface.USB;
        }

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        public bool SupportsProjectPassword()
        {
            return true;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Slot 1 always yields two data registers and slot 2 yields them only on C40XXX. Slot 3
        /// and unknown slots yield an empty list and no exception.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            var list = new List<string>();

            switch (slotNo)
            {
                // Slot 1 has no PLCType switch, so it yields D8170 and D8171 on every variant and,
                // unlike slot 2, never throws.
                case EnumCartridgeSlotNo.Slot1:
                    // 4-Channel Analog Input/Output Cartridge (Option)	D8170	D8171
                    list.Add("D8170");
                    list.Add("D8171");
                    break;
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                            break;
                        case EnumPLCTypes.FC6B_C40XXX:
                            // 4-Channel Analog Input/Output Cartridge (Option)	D8174	D8175
                            list.Add("D8174");
                            list.Add("D8175");
                            break;
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                    break;
                // Slot 3 returns the empty list. Slot values with no case also do, since the
                // switch has no default.
                case EnumCartridgeSlotNo.Slot3:
                    break;
            }

            return list;
        }

        /// <summary>
        /// The status registers follow the data registers for the same slot.
        /// </summary>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // Each status pair sits two above its data pair: D8170 and D8171 pair with D8172 and
            // D8173 for slot 1, and D8174 and D8175 pair with D8176 and D8177 for slot 2.
            var list = new List<string>();

            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    // 4-Channel Analog Input/Output Cartridge (Option)	D8172	D8173
                    list.Add("D8172");
                    list.Add("D8173");
                    break;
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6B_C16XXX:
                        case EnumPLCTypes.FC6B_C24XXX:
                            break;
                        case EnumPLCTypes.FC6B_C40XXX:
                            // 4-Channel Analog Input/Output Cartridge (Option)	D8176	D8177
                            list.Add("D8176");
                            list.Add("D8177");
                            break;
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                    break;
                case EnumCartridgeSlotNo.Slot3:
                    break;
            }

            return list;
        }

        public bool SupportsAnalogOutputs()
        {
            // Not support Analog output.
            return false;
        }

        /// <summary>
        /// Every display type other than RibbonMenu, not only the project window, gets INPUTS_0.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            // Ribbon Menu
            if (type == EnumIOConfigurationDisplayType.RibbonMenu)
            {
                return "INPUTS_2";
            }
            // Project Window
            else
            {
                return "INPUTS_0";
            }
        }

        public string GetResourceIDForCPUModule()
        {
            return "CPU_MODULE_0";
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            // FC6B shows the dialog with the custom text.
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return "PIDA_CAUTION_APPLY_TUNED_VALUE";
        }

        /// <summary>
        /// Of the optional comment data to download, only recipe block and channel names are
        /// included. Host lists, address books, text and EDS files are left out.
        /// </summary>
        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            return false;
        }

        public bool SupportsEmailAddressBookForCommentsToDownload()
        {
            return false;
        }

        public bool SupportsTextForCommentsToDownload()
        {
            return false;
        }

        public bool SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload()
        {
            return true;
        }

        public bool SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }

        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.AllSupported;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return true;
        }

        public bool SupportsCODfileEncryption()
        {
            return true;
        }

        /// <summary>
        /// Because of the decimal-written hexadecimal convention, 10 stands for 0x10, not ten.
        /// Distinct keeps the first occurrence of each value and preserves order, so any duplicate
        /// added later is removed without reordering the list.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            // ** NOTICE ** 
            // The integer values are "Hexadecimal strings which doesn't start with $ and written by using only decimal characters".
            // e.g. integer value 80 represents 0x80.
            return new List<int>()
            {
                1,
                2,
                4,
                6,
                8,
                10,
                12,
                14,
                16,
                18,
                20,
                22,
                24,
                26,
                28,
                30,
                32,
                34,
                36,
                38,
                40,
            }.Distinct().ToList();
        }

        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return false;
        }

        public bool SupportsAssociationSimulationMode()
        {
            return true;
        }

        public bool SupportsSafetyRelayModule()
        {
            return false;
        }

        public bool SupportsInitializePLC()
        {
            return true;
        }

        public bool SupportsEnablesSettingByDataRegister()
        {
            return true;
        }

        public bool SupportsMemoryCartridge()
        {
            return false;
        }

        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            // This returns literal text rather than a resource ID like most strings in this class.
            return "Port Number";
        }

        /// <summary>
        /// Switch sections share one scope in C#, so the C40XXX case reassigns the supportedPorts
        /// variable declared in the first case instead of declaring it again.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                    var supportedPorts = new List<int>()
                    {
                        2,
                    };
                    // For example, port 3 returns false on C24XXX and true on C40XXX, while port 2
                    // returns true on every variant.
                    return supportedPorts.Contains(portNo);
                case EnumPLCTypes.FC6B_C40XXX:
                    supportedPorts = new List<int>()
                    {
                        2, 3,
                    };
                    return supportedPorts.Contains(portNo);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsExportExpansionModuleList()
        {
            // Unlike FC6A, the configuration is stored in the COD file and can be read with WindLDR.
            return true;
        }
    }
}

/*
 * Answers every capability, limit and lookup question that the rest of the program asks through
 * IPLCTypeDependentFunctionality, for the two PLC types EnumPLCTypes.FC6B_D16XXC and FC6B_D32XXC
 * only. Most members return a constant or build a new collection on each call, so callers may
 * change a returned list without affecting later calls, and the class declares no fields of its
 * own. Where an answer depends on an input, the code switches on a group number, register offset,
 * slot, channel number or PLCType, and unknown inputs usually get an empty list, an empty string
 * or a NotSupported value. Some members throw instead: GetMaxTotalProgramSize always throws,
 * memory-backup items throw for an unknown range type, and the PLCType switches throw for any
 * other type. The two GetAnalogInputAddressRange overloads and the two GetAnalogOutputAddressRange
 * overloads call each other for some inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    public class PLCTypeDep_FC6BBook : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// The base constructor receives the type before this body runs, and the guard then throws
        /// a plain Exception for any type other than FC6B_D16XXC or FC6B_D32XXC. No instance is
        /// ever returned for another model, so later switches on PLCType only expect these two
        /// values.
        /// </summary>
        public PLCTypeDep_FC6BBook(EnumPLCTypes type) : base(type)
        {
            if (type != EnumPLCTypes.FC6B_D16XXC && type != EnumPLCTypes.FC6B_D32XXC)
            {
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        #region Memory Usage Conditions

        /// <summary>
        /// Throws for either value of is128kbEnabled. Program code and comment data have separate
        /// limits here, returned by the next two methods, and IsCommentDataSavedAsCMTSeparately
        /// returns true to match. A caller that asks for one combined total for this type gets an
        /// exception rather than a number.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            throw new Exception("N/A because COD and CMT are separated.");
        }
        /// <summary>
        /// Limit for the user program code alone, in bytes. The same value is returned whether
        /// is128kbEnabled is true or false.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            return 72000; //Unit is bytes
        }
        /// <summary>
        /// Comment data has its own budget of 262000 bytes, which is checked apart from the
        /// 72000-byte program limit above. For example, a project with 70000 bytes of code and
        /// 200000 bytes of comments is within both limits, even though the sum is above either one.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            return 262000; //Unit is bytes
        }

        #endregion

        #region Function Area Settings

        /// <summary>
        /// Each Supports…ForFAS method returns a fixed answer. Run/stop control, memory backup, I/O
        /// configuration, communication ports, device settings, self-diagnostic and calendar clock
        /// are true. Network, email, web server, both Ethernet ports, key matrix and all cartridge
        /// entries are false.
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
        /// Unneeded because there is no cartridge
        /// </summary>
        /// <returns></returns>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            // This answer is independent of SupportsDigitalIOCartridge, SupportsAnalogIOCartridge
            // and SupportsCommunicationCartridge further down, which return true for
            // EnumCartridgeSlotType.OnCPU. Each answer is read on its own, so changing one does
            // not change the others.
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
        /// Network settings stay false, together with email, network management, both Ethernet
        /// ports, web server, BACnet/IP, MQTT, EtherNet/IP, connection settings and remote I/O.
        /// Turning one of these on does not turn on the related ones.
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
            => false;

        public bool SupportsWebServerForProjectWindowFAS()
        {
            return false;
        }

        /// <summary>
        /// Fixed at false, independent of the run/stop control answer above, which is true.
        /// </summary>
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return false;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }

        /// <summary>
        /// NotSupported agrees with the false answers from
        /// SupportsCartridgesOrCartridgesModulesForFAS and SupportsAnalogDigitalCartridgesForFAS.
        /// Keep all three in step if one of them changes.
        /// </summary>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.NotSupported;
        }

        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        /// <summary>
        /// The 32-bit storage setting, program protection and the watchdog timer setting are
        /// offered; the watchdog choices themselves come from GetWatchdogTimerItems.
        /// </summary>
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        /// <summary>
        /// Because needed to apply S=1 for Data Register number cannot specify in 16 bit area with IMOV/IMOVN under current support condition.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionDataRegisterForFAS()
        {
            // Fixed at false, so the expansion data register setting is not offered for either
            // FC6B type.
            return false;
        }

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

        /// <summary>
        /// Because the supported web-server is only FT1A based.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        /// <summary>
        /// Builds a new list with AccessFromApp as its only entry on every call. Adding a function
        /// means adding a line to this initializer.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>()
            {
                EnumUserAccountSettingsFunctions.AccessFromApp,
            };
        }

        /// <summary>
        /// N/A because there is no Ethernet.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }
        /// <summary>
        /// Returns the tuple (0, 0) for every rangeType, including Range1 and Range2. No address
        /// range is derived from the range type or the PLC type here.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            //FC6A and FT1A
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// Range1 returns three resource keys and Range2 returns an empty list. Any other
        /// EnumFASMemoryBackUpRangeType value throws NotImplementedException, so a new enum member
        /// needs its own case here before callers query it.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>() { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" };
                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>() {};
                default:
                    throw new NotImplementedException();
            }
        }

        #endregion

        #region Special Inputs

        /// <summary>
        /// Maps a special-input group number to the functions that group may use. Each recognised
        /// group gets the same five entries in the same order, and only the counter entry in second
        /// place differs between groups.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            List<EnumSpecialInputItems> list = new List<EnumSpecialInputItems>();
            // Groups 1 and 5 get TwoOrSinglePhaseHighSpeedCounter, and groups 2, 3, 4 and 6 get
            // SinglePhaseHighSpeedCounter. Any other number, such as 0 or 7, falls to the default
            // and gets a one-element list holding Off, so the result is never empty.
            switch (groupNo)
            {
                //X0, X1
                case 1: //I0_T-FT1A, I3_T-FT1A
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                //X2 to X5
                case 2:
                // Cases 2, 3 and 4 fall through to one shared body, so these three groups always
                // get identical lists.
                case 3:
                case 4:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                //X6, X7
                case 5: //I6_T-FT1A, I7_T-FT1A
                    // Group 5 repeats group 1 entry for entry.
                    // GetGroupNoListForAvailableUseHSCResetInput also names exactly groups 1 and
                    // 5, so keep both places in step if the set of two-phase groups changes.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                //X10 to X13
                case 6:
                    // Group 6 repeats the list of groups 2 to 4 but keeps its own case, so editing
                    // the shared body above does not change this group.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                // This fallback is also used for negative group numbers.
                default:
                    list.Add(EnumSpecialInputItems.Off);
                    break;
            }

            return list;
        }

        #endregion

        #region WindLDR Project/Comment dialog shared 

        /// <summary>
        /// NOTE: Is PLC is able to have a device data or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceData()
        {
            // Device data is available for these types. Script, recipe and the script value kinds
            // further down are answered by separate methods, each read on its own.
            return true;
        }

        /// <summary>
        /// NOTE: Is PLC is able to have a script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsScript()
        {
            return true;
        }

        /// <summary>
        /// All five script value kinds (AsWord, AsInteger, AsDoubleword, AsLong, AsFloat) return
        /// true. These answers do not check SupportsScript, so turning scripts off means changing
        /// each of them as well.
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

        /// <summary>
        /// Recipes are supported. SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload
        /// near the end of the class also returns true, so recipe names can be included in
        /// downloaded comments.
        /// </summary>
        public bool SupportsRecipe()
        {
            return true;
        }

        #endregion

        #region Instructions

        /// <summary>
        /// The timer delay setting, the CMP repeat mode and the S2 bit-count operand of SFT/SFTR
        /// are each enabled by a fixed true.
        /// </summary>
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
        /// NOTE: I0
        /// </summary>
        /// <returns></returns>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Builds a new dictionary with seven entries on each call. Item1 numbers the six input
            // interrupts "1" to "6" in key order, and the Timer entry has string.Empty there. A
            // duplicated key in this initializer would throw ArgumentException when the method
            // runs, not when it compiles.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
            {
                //             Interrupt No,    Interrupt Input,                  Ladder Diagram Display (Text),            Rung Comment Message
                { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") },
                { EnumInterruptItemsForDIEI.I1, Tuple.Create("2", "G2_INTERRUPT_INPUT_I1_0", "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") },
                { EnumInterruptItemsForDIEI.I4, Tuple.Create("4", "G4_INTERRUPT_INPUT_I4_0", "INTERRUPT INPUT I5_0") },
                { EnumInterruptItemsForDIEI.I6, Tuple.Create("5", "INTERRUPT_INPUT I6_0_FT1A", "INTERRUPT INPUT I6_0") },
                { EnumInterruptItemsForDIEI.I7, Tuple.Create("6", "INTERRUPT_INPUT I7_0_FT1A", "INTERRUPT INPUT I7_0") },
                { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
            };
        }

        #region PULS

        /// <summary>
        /// Offers two PULS modes. The list of functions for the standard mode comes from
        /// GetFC6AStandardModeFunctionsListForPULS.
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
        /// PULS1 and PULS2 accept 15 to 100000 in steps of 1, and the same values are returned for
        /// every modeNo. PULS3 and PULS4 stop at 5000 in the next method, so 20000 is valid for
        /// PULS1 but too high for PULS3.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// Upper limit 5000 for PULS3 and PULS4. GetMinAndMaxPulseFrequencyForPWM, and the RAMP3/4
        /// and ZRN3/4 methods, return the same three numbers.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// Fills both out lists with new four-element lists, {1, 2, 3, 4} and {0, 1, 2, 3}. The
        /// PWM, RAMP and ZRN versions below return the same two lists.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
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
        /// NOTE: Check the S1 area only.
        /// </summary>
        /// <returns></returns>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Names each word of the PULS S1 block by its offset from 0 to 7. Two-word values come
            // high word first, so offset 2 is the preset high word and offset 3 the low word. Any
            // other offset, including negative ones and 8, gives NotSupported.
            switch (offsetAddress)
            {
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
        /// Returns Any, and the PWM, RAMP and ZRN versions return Any too. No device address is
        /// restricted by its last digit for these types.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.Any;
        }
        
        /// <summary>
        /// Lists five standard-mode functions. Preset, current value and error status match words
        /// named by GetSettingNameForControlRegisterS1PULS.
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

        #endregion

        #region PWM

        /// <summary>
        /// Offers four PWM modes. The two FC5A-compatible entries differ only in the S2 device that
        /// can be selected, as their inline notes say.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>()
            {
                EnumSupportedModesForPWM.FC6AStandardMode,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD16andD32,       // S2 = D16 or D32 is selectable
                EnumSupportedModesForPWM.FC5ACompatibleModeForD12,             // S2 = D12 is selectable
                EnumSupportedModesForPWM.FC4ACompatibleMode,
            };
        }

        /// <summary>
        /// Returns the same number and device lists as PULS, RAMP and ZRN, each built new on every
        /// call.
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
        /// Returns Any, so the D1 device is not restricted by its last digit.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// Limits must stay equal to the PULS3/PULS4 limits: 15 to 5000 in steps of 1.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            //Same value with PLUS3.
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// The width ratio runs from 1 to 1000 in steps of 1 and uses the per1000 unit. The default
        /// of 500 is the middle of that range.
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
        /// Returns two resource keys, the disable entry first, as the choices for pulse counting on
        /// PWM3 and PWM4.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>()
            {
                "IDS_PWM_COUNT_DISABLE",
                "IDS_PWM_COUNT_ENABLE",
            };
        }

        #endregion

        #region RAMP

        /// <summary>
        /// Selection lists are identical to the PULS ones: numbers 1 to 4 and devices 0 to 3.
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

        /// <summary>
        /// RAMP offers the same two modes as PULS and ZRN.
        /// </summary>
        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>()
            {
                EnumSupportedModesForRAMP.FC6AStandardMode,
                EnumSupportedModesForRAMP.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// Names the twelve words of the RAMP S1 block. The two frequencies take offsets 0 to 3,
        /// high word first. Change time and direction are single words at 4 and 5, preset and
        /// current value take 6 to 9, and offsets 10 and 11 are error status and reserved. Offset 5
        /// therefore gives ControleDirection, and offset 12 or any negative offset gives
        /// NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            switch (offsetAddress)
            {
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

        /// <summary>
        /// Returns Any, like the PULS, PWM and ZRN versions.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// Lists nine standard-mode functions. ReversibleControlEnable here works together with the
        /// per-channel options from GetReversibleControlEnableTypeListForRAMP.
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
        /// RAMP1 and RAMP2 accept 15 to 100000, the same as PULS1/2 and ZRN1/2, and modeNo does not
        /// change the result.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// RAMP3 and RAMP4 stop at 5000, so an initial or steady frequency above that is accepted
        /// only on channels 1 and 2.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// NOTE: IMPORTANT: RAMP3/4 dual pulse output is not supported.
        /// </summary>
        /// <returns></returns>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            // RAMP1 and RAMP2 offer all three reversible options, while RAMP3 and RAMP4 offer only
            // Disabled. Any other number, such as 0 or 5, gets an empty list, so callers must
            // handle having no choice at all.
            switch (RAMPNumber)
            {
                case 1:
                case 2:
                    return new List<EnumReversibleControlEnableTypeForRAMP>()
                    {
                        EnumReversibleControlEnableTypeForRAMP.Disabled,
                        EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                        EnumReversibleControlEnableTypeForRAMP.DualPulseOutput,
                    };
                case 3:
                case 4:
                    return new List<EnumReversibleControlEnableTypeForRAMP>()
                    {
                        EnumReversibleControlEnableTypeForRAMP.Disabled,
                    };
                default:
                    return new List<EnumReversibleControlEnableTypeForRAMP>()
                    {
                    };
            }
        }

        #endregion

        #region ZRN

        /// <summary>
        /// Returns the same selection lists as PULS, PWM and RAMP.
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

        /// <summary>
        /// ZRN offers the same two modes as PULS and RAMP.
        /// </summary>
        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>()
            {
                EnumSupportedModesForZRN.FC6AStandardMode,
                EnumSupportedModesForZRN.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// Names the fourteen words of the ZRN S1 block. Initial and creep frequency take offsets 0
        /// to 3, high word first, then error status at 4 and reserved at 5. Steady frequency is at
        /// 6 and 7, acceleration, deceleration and direction at 8 to 10, and reserved at 11 to 13.
        /// Offset 9 gives DecelerationTime, and offset 14 or any negative offset gives
        /// NotSupported.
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
                default:
                    return EnumSettingNameForZRNControlRegister.NotSupported;
            }
        }

        /// <summary>
        /// Returns Any, so the D1 device is not restricted by its last digit.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// Lists ten standard-mode functions. ZRNMode and TriggerToStartMonitoringOriginInput have
        /// no word in the S1 offset map above.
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
        /// ZRN1 and ZRN2 accept 15 to 100000 for every modeNo.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// ZRN3 and ZRN4 stop at 5000, the same as the other channel-3/4 methods.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// ZRN1 and ZRN2 get all three reversible options. This matches RAMP, except that ZRN
        /// splits channels by method rather than by a number argument.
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

        /// <summary>
        /// ZRN3 and ZRN4 offer only Disabled, mirroring RAMP3 and RAMP4.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>()
            {
                EnumReversibleControlEnableTypeForZRN.Disabled,
            };
        }

        #endregion

        #region PIDM

        #region PIDA
        /// <summary>
        /// Node selection is off for PIDA analog input and output. The module choices are the CPU
        /// module plus expansion slots 01 to 04, five entries in all.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }
        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>()
            {
                EnumModuleItemsOfAnalogInputForPIDA.CPUModule,
                EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01,
                EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot02,
                EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot03,
                EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot04,
            };
        }

        /// <summary>
        /// This overload works together with GetAnalogInputAddressRange(EnumAnalogIOLocation)
        /// further down. Cartridge calls that overload with CartridgeSlotAll, which returns from a
        /// base helper and does not call back. Recursion therefore ends after one step in either
        /// direction.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    //NOTE: Not the minimal way.
                    return GetAnalogInputAddressRangeBase();

                // Expansion modules list eight input addresses, 0 to 7.
                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    return new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7 };

                // The CPU's built-in analog input has only address 1.
                // GetAnalogInputAddressRange(EnumAnalogIOLocation.CPUBultIn) reaches this same
                // case, so both routes give {1}.
                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    return new List<int>() { 1 };

                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                    return GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);

                // Any other module type gets an empty list, not an exception.
                default:
                    return new List<int>();
            }
        }


        
        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }
        /// <summary>
        /// Offers the same five modules for analog output as for analog input.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>()
            {
                EnumModuleItemsOfAnalogOutputForPIDA.CPUModule,
                EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot01,
                EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot02,
                EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot03,
                EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot04,
            };
        }

        /// <summary>
        /// Mirrors the input overload with fewer addresses: expansion modules get 0 to 3 and the
        /// CPU built-in entry gets none. Cartridge delegates to the location overload. For example,
        /// GetAnalogOutputAddressRange(EnumAnalogIOLocation.CPUBultIn) comes back here as
        /// CPUBuiltIn and returns an empty list.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    return GetAnalogOutputAddressRangeBase();

                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    return new List<int>() { 0, 1, 2, 3 };

                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    return new List<int>() { };

                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                    return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// A data register may be chosen as the analog output target for PIDA.
        /// </summary>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return true;
        }
        #endregion

        #region PIDD

        /// <summary>
        /// PIDD repeats the PIDA answers: node selection is off for input and output, and the same
        /// five modules are offered.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDD>()
            {
                EnumModuleItemsOfAnalogInputForPIDD.CPUModule,
                EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot01,
                EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot02,
                EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot03,
                EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot04,
            };
        }


        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// Gives the same CPU-plus-four-slots list as the other three module lists. Change all four
        /// together to keep PIDA and PIDD in step.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>()
            {
                EnumModuleItemsOfAnalogOutputForPIDD.CPUModule,
                EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot01,
                EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot02,
                EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot03,
                EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot04,
            };
        }

        /// <summary>
        /// Fixed at false, so the second DLOG version is not offered.
        /// </summary>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        #endregion

        #endregion

        #region Program Tab

        /// <summary>
        /// The END instruction is coded as four zero bytes, and a new array is returned on each
        /// call.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[] { 0, 0, 0, 0 };
        }

        /// <summary>
        /// Returns a 12-byte LABEL record with programID cast to byte at index 7. Only the low 8
        /// bits survive the cast, so 300 is written as 44. GetMaximumNumberOfSubroutines returns
        /// 256, which is exactly the number of values a byte can hold.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            return new byte[] { 63, 0, 2, 0, 86, 3, 0, (byte)programID, 0, 0, 0, 0 };
        }

        /// <summary>
        /// Returns a fixed 8-byte LRET record that does not depend on any argument.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { 66, 0, 1, 0, 86, 4, 0, 0 };
        }

        /// <summary>
        /// Returns false because the comment size is limited by GetMaxCommentDataSize on its own
        /// rather than together with the code.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            //COD+CMT
            return false;
        }

        #endregion

        #region Transfer

        /// <summary>
        /// Download, program verify, online transfer and upload are each enabled by a fixed true.
        /// </summary>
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
        /// The total size, maximum size and percent usage are not shown when downloading comment
        /// data. The same three answers would also be needed if GetMaxTotalProgramSize ever
        /// returned a number.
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
        /// Upload from a memory cartridge is off, in line with SupportsMemoryCartridge returning
        /// false near the end of the class.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        /// <summary>
        /// Returns true, so the run-time program feature is offered.
        /// </summary>
        public bool SupportsRunTimeProgram()
        {
            return true;
        }

        #endregion

        #region Device Data (Device Data List Only?)

        /// <summary>
        /// Lists seven device types for the device data list, built new on each call.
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

        /// <summary>
        /// Returns true, so the DEC_F data type is offered in the device data list.
        /// </summary>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }

        #endregion

        #region Online

        /// <summary>
        /// Presets can be changed while the PLC runs, and change confirmation, write protection and
        /// read protection are all offered.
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

        #endregion

        #region PLC Maintenance

        /// <summary>
        /// Position in the list is read as position in D8005, so entries must keep their order.
        /// ClockError sits at index 10, and the three NotSupported placeholders at 5, 12 and 14
        /// keep later entries in place. Removing a placeholder would shift every later error by
        /// one. The list has 15 entries, indices 0 to 14.
        /// </summary>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            //NOTE: The order is in D8005.
            return new List<Tuple<EnumGeneralError, string>>
            {
                //Bit Number, ResourceID
                Tuple.Create(EnumGeneralError.PowerFailure,                   "ERROR_CODE_POWER_FAILURE_0"),
                Tuple.Create(EnumGeneralError.WatchdogTimerError,             "ERROR_CODE_WATCH_DOG_TIMER_ERROR_0"),
                Tuple.Create(EnumGeneralError.DataLinkConnectionError,        "ERROR_CODE_DATA_LINK_CONNECTION_ERROR"),
                Tuple.Create(EnumGeneralError.UserProgramSumCheckError1,      "ERROR_CODE_USER_PROGRAM_ROM_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError, "ERROR_CODE_TIM_CNT_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported,                   string.Empty),

                Tuple.Create(EnumGeneralError.KeepDataError,                  "ERROR_CODE_KEEP_DATA_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "ERROR_CODE_USER_PROGRAM_SYNTAX_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserProgramDownloadedError,     "ERROR_CODE_WRITING_ERROR_0"),
                Tuple.Create(EnumGeneralError.SystemError,                    "ERROR_CODE_SYSTEM_ERROR_0"),
                Tuple.Create(EnumGeneralError.ClockError,                     "ERROR_CODE_CLOCK_ERROR_0"),
                Tuple.Create(EnumGeneralError.ExpansionBusInitializationError,"ERROR_CODE_EXPANSION_BUS_INITIALIZATION_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported,                   string.Empty),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_USER_PROGRAM_EXECUTION_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported,                   string.Empty),
            };
        }

        /// <summary>
        /// Known codes are 1 to 14, 16, 18 to 23, 25 to 33, 35, 36, 41, 42, 46, 48 and 49, which
        /// makes 37 in all. Any other code, such as 0, 15, 24 or 50, gets the UNKNOWN resource key,
        /// so the result is never null.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            switch (errorCode)
            {
                case 1: return "USER_PROGRAM_EXECUTION_ERROR_CODE_01_0";
                case 2: return "USER_PROGRAM_EXECUTION_ERROR_CODE_02_0";
                case 3: return "USER_PROGRAM_EXECUTION_ERROR_CODE_03_0";
                case 4: return "USER_PROGRAM_EXECUTION_ERROR_CODE_04_0";
                case 5: return "USER_PROGRAM_EXECUTION_ERROR_CODE_05_0";
                case 6: return "USER_PROGRAM_EXECUTION_ERROR_CODE_06_0";
                case 7: return "USER_PROGRAM_EXECUTION_ERROR_CODE_07_0";
                case 8: return "USER_PROGRAM_EXECUTION_ERROR_CODE_08_0";
                case 9: return "USER_PROGRAM_EXECUTION_ERROR_CODE_09_0";
                case 10: return "USER_PROGRAM_EXECUTION_ERROR_CODE_10_0";
                case 11: return "USER_PROGRAM_EXECUTION_ERROR_CODE_11_0";
                case 12: return "USER_PROGRAM_EXECUTION_ERROR_CODE_12_0";
                case 13: return "USER_PROGRAM_EXECUTION_ERROR_CODE_13_0";
                case 14: return "USER_PROGRAM_EXECUTION_ERROR_CODE_14_0";
                case 16: return "USER_PROGRAM_EXECUTION_ERROR_CODE_16_0";
                case 18: return "USER_PROGRAM_EXECUTION_ERROR_CODE_18_0";
                case 19: return "USER_PROGRAM_EXECUTION_ERROR_CODE_19_0";
                case 20: return "USER_PROGRAM_EXECUTION_ERROR_CODE_20_0";
                case 21: return "USER_PROGRAM_EXECUTION_ERROR_CODE_21_0";
                case 22: return "USER_PROGRAM_EXECUTION_ERROR_CODE_22_0";
                case 23: return "USER_PROGRAM_EXECUTION_ERROR_CODE_23_0";
                case 25: return "USER_PROGRAM_EXECUTION_ERROR_CODE_25_0";
                case 26: return "USER_PROGRAM_EXECUTION_ERROR_CODE_26_0";
                case 27: return "USER_PROGRAM_EXECUTION_ERROR_CODE_27_0";
                case 28: return "USER_PROGRAM_EXECUTION_ERROR_CODE_28_0";
                case 29: return "USER_PROGRAM_EXECUTION_ERROR_CODE_29_0";
                case 30: return "USER_PROGRAM_EXECUTION_ERROR_CODE_30_0";
                case 31: return "USER_PROGRAM_EXECUTION_ERROR_CODE_31_0";
                case 32: return "USER_PROGRAM_EXECUTION_ERROR_CODE_32_0";
                case 33: return "USER_PROGRAM_EXECUTION_ERROR_CODE_33_0";
                case 35: return "USER_PROGRAM_EXECUTION_ERROR_CODE_35_0";
                case 36: return "USER_PROGRAM_EXECUTION_ERROR_CODE_36_0";
                case 41: return "USER_PROGRAM_EXECUTION_ERROR_CODE_41_0";
                case 42: return "USER_PROGRAM_EXECUTION_ERROR_CODE_42_0";
                case 46: return "USER_PROGRAM_EXECUTION_ERROR_CODE_46_0";
                case 48: return "USER_PROGRAM_EXECUTION_ERROR_CODE_48_0";
                case 49: return "USER_PROGRAM_EXECUTION_ERROR_CODE_49_0";
                default: return "USER_PROGRAM_EXECUTION_ERROR_CODE_UNKNOWN_0";
            }
        }

        /// <summary>
        /// Clear data, data link initialisation and the data file manager are offered. Execution
        /// error history is not.
        /// </summary>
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

        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        #endregion

        #region Ribbon Edit

        /// <summary>
        /// Online edit is offered for either value of is128kbEnabled.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return true;
        }

        #endregion

        #region Ribbon Debug

        /// <summary>
        /// Force I/O is offered for every systemVersion.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return true;
        }

        /// <summary>
        /// Returns true, so the PID monitor is offered.
        /// </summary>
        public bool SupportsPIDMonitor()
        {
            return true;
        }

        /// <summary>
        /// The communication and pulse monitors are off, while the PWR and STAT status-bar LEDs are
        /// shown in simulation.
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

        #endregion

        #region Project Window

        /// <summary>
        /// Maps interrupt groups 1 to 6 to their status relays: 1 is M8137, 2 to 5 are M8140 to
        /// M8143, and 6 is M8167. Any other group gets string.Empty. These are the same six groups
        /// that GetAvailableFunctionListsOfSpecialInputs recognises.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            switch (groupNo)
            {
                case 1: return "M8137";
                case 2: return "M8140";
                case 3: return "M8141";
                case 4: return "M8142";
                case 5: return "M8143";
                case 6: return "M8167";
                default: return string.Empty;
            }
        }

        #endregion

        #region Simulation

        /// <summary>
        /// Lists ports 1 to 7, the same set that SupportsCommunicationPort accepts. Change both
        /// together.
        /// </summary>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            return new List<int>()
            {
                1,
                2,
                3,
                4,
                5,
                6,
                7,
            };
        }

        #endregion

        #region Communication Setting

        /// <summary>
        /// The AS interface is off, while serial, USB and the Ethernet download options are on.
        /// </summary>
        public bool SupportsAsInterface()
        {
            return false;
        }

        public bool SupportsSerialForCommunicationSetting()
        {
            return true;
        }
        /// <summary>
        /// Returns true, and the existing note says the same setting is used for serial.
        /// </summary>
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            //Same setting for Serial
            return true;
        }
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Item1 is true and Item2 is false, in the order of the method name. The pass-through port
        /// number itself comes from GetPortNumberForPassThrough.
        /// </summary>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(true, false);
        }

        /// <summary>
        /// Maintenance communication over Modbus TCP is offered.
        /// </summary>
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return true;
        }

        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Modem dial-up and modem shutdown are both off.
        /// </summary>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return false;
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return false;
        }

        /// <summary>
        /// Online edit shows test, confirm and cancel.
        /// </summary>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return true;
        }

        #endregion

        #region Options

        /// <summary>
        /// Comment auto-import, tag name auto-complete and resource update checks are on.
        /// </summary>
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

        #endregion

        #region Help

        /// <summary>
        /// Exactly the 31 help types listed return true. Any other EnumHelpType value, including
        /// members added later, returns false until a case is added.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            switch (plcHelpType)
            {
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

        #endregion

        #region Comment Dialog

        /// <summary>
        /// Comment data is saved as a separate CMT and its download is Required. The comment size
        /// must follow the Alignment4n rule, and the COD header carries a CRC of the comment data.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return true;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Required;
        }

        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.Alignment4n;
        }

        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return true;
        }

        #endregion

        #region Project Project window/Ribbon Common

        /// <summary>
        /// Returns false, so no HMI module is offered.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// Only OnCPU returns true. OnHMI and any other slot type return false. The analog and
        /// communication cartridge checks below use the same switch.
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

        /// <summary>
        /// The analog I/O cartridge check gives the same answers as the digital one.
        /// </summary>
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

        /// <summary>
        /// The communication cartridge check gives the same answers as the other two.
        /// </summary>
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

        /// <summary>
        /// Returns true, so a cartridge node is shown in the project window.
        /// </summary>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return true;
        }

        /// <summary>
        /// Input devices use the symbol "I" and output devices use "Q". The range methods below
        /// cover both.
        /// </summary>
        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        /// <summary>
        /// Operand type default is "TALVINIA_Octal"
        /// </summary>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            // D16 gets arguments 0 to 7 and D32 gets 0 to 13 from the shared address-list helper.
            // The output version passes the same numbers, so change both together.
            switch (PLCType)
            {
                //D16
                case EnumPLCTypes.FC6B_D16XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);

                //D32
                case EnumPLCTypes.FC6B_D32XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
                default:
                    // Reached only if PLCType holds a value other than the two accepted by the
                    // constructor.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// D16 has no addresses that cannot use IOREF. D32 adds the range 14 to 17 after its
        /// IOREF-able 0 to 13.
        /// </summary>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            switch (PLCType)
            {
                //D16
                case EnumPLCTypes.FC6B_D16XXC:
                    return new List<int>();

                //D32
                case EnumPLCTypes.FC6B_D32XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Cartridge slots on the CPU and on an HMI give no input addresses for any slotNo. Only
        /// the cartridge base module slots below have ranges.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            // Slot1 uses arguments 630 to 633 and Slot2 uses 634 to 637, one contiguous block for
            // each slot. Any other slot gets an empty list. The output version repeats these
            // numbers.
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);

                case EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);

                default:
                    return new List<int>();
            }
        }

        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }

        /// <summary>
        /// Operand type default is "TALVINIA_Octal"
        /// </summary>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            // Outputs use the same D16 and D32 arguments as inputs: 0 to 7 and 0 to 13.
            switch (PLCType)
            {
                //D16
                case EnumPLCTypes.FC6B_D16XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
                //D32
                case EnumPLCTypes.FC6B_D32XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// As with inputs, D16 has no addresses outside IOREF, and D32 adds 14 to 17.
        /// </summary>
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            switch (PLCType)
            {
                //D16
                case EnumPLCTypes.FC6B_D16XXC:
                    return new List<int>();

                //D32
                case EnumPLCTypes.FC6B_D32XXC:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The CPU and HMI cartridge slots give no output addresses for any slotNo.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// The slot ranges match GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule exactly.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {

            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);

                case EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// The two-phase group type offers three counting modes, and the single-phase type offers
        /// only AddingCounter. Any other group type gets an empty list.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                //reversible counter is available only at I0 and I3
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter,
                    };

                //adding counter is available for I2, I4, I5, I6, and I7
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };
                default:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                    };
            }
        }

        /// <summary>
        /// Groups 1 and 5 are the two that GetAvailableFunctionListsOfSpecialInputs gives
        /// TwoOrSinglePhaseHighSpeedCounter.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            //only G1 and G5
            return new List<int>()
            {
                1,
                5,
            };
        }

        /// <summary>
        /// Returns true, so a high-speed counter can keep its current value at power off.
        /// </summary>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }
        #endregion

        #region ADHOC
        /// <summary>
        /// Allows 256 subroutines.
        /// </summary>
        public int GetMaximumNumberOfSubroutines()
        {
            return 256;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Rung comment addresses in the CMT struct take 4 bytes, the same size
        /// GetSizeOfAddressForTagNamesAndCommentsInCMTStruct returns.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 4;
        }

        /// <summary>
        /// Returns 2 as the calculation stack size for instructions.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            //FC6A
            return 2;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        /// <summary>
        /// Returns a composite format string, not a name. string.Format with 3 gives
        /// "project03.pjw", and D2 only pads, so 123 gives "project123.pjw".
        /// </summary>
        public string GetDefaultProjectName()
        {
            //project{0:D2}.pjw
            return "project{0:D2}.pjw";
        }

        /// <summary>
        /// Returns a new empty list for every mode, including the default Both.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>()
            {
            };
        }

        /// <summary>
        /// Expansion module configuration is false while SupportsExpansionModules is true. The two
        /// answers are read separately.
        /// </summary>
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        public bool SupportsExpansionModules()
        {
            return true;
        }
        #endregion

        #region Instruction Options

        /// <summary>
        /// Since FC6A does not support Decimal BCD2, DecimalBCD3or4, LongFloat
        /// </summary>
        /// <returns></returns>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            // Counter instructions offer only Word and Double.
            return new List<EnumDataTypes>()
            {
                EnumDataTypes.Word,
                EnumDataTypes.Double,
            };
        }

        /// <summary>
        /// Every IBMV/IBMVN operand option is on: S1 data register or constant, S2 constant or
        /// blank, D1 data register and D2 constant.
        /// </summary>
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

        /// <summary>
        /// Returns true, so special internal relays are allowed with CMP instructions.
        /// </summary>
        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }

        /// <summary>
        /// BCDLS uses the FC4AStyle dialog, while PULS, PWM, RAMP and ZRN below use FC6AStyle.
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
        #endregion

        #region LadderDebugPreference

        /// <summary>
        /// Returns a new empty list, so no program is listed as monitorable.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>()
            {
            };
        }

        #endregion

        #region Application

        /// <summary>
        /// Both ladder limits return 0.
        /// </summary>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        #endregion

        #region Application Button and Auto Save

        /// <summary>
        /// Every application menu item and auto save are enabled.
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
        #endregion

        /// <summary>
        /// Returns the label "S2" for the BCDLS operand.
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }
        #region HSCR and FRQRF

        /// <summary>
        /// Groups 1 to 6 are offered for every coilType. These are exactly the groups the two
        /// register lookups at GetCorrespondingSpecialDataRegisterForHSCRF and FRQRF answer.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            return new List<int>() { 1, 2, 3, 4, 5, 6 };
        }

        /// <summary>
        /// Returns false, so the NV4 interface is off.
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return false;
        }
        #endregion

        #region FC6AAdhoc

        /// <summary>
        /// Mnemonic addresses are counted in Bytes.
        /// </summary>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }

        /// <summary>
        /// Input and output relay labels come from these two resource keys.
        /// </summary>
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV_FT1A";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        /// <summary>
        /// The IMOV dialog offers IMOV and IMOVN, and the IBMV dialog offers all four of IMOV,
        /// IMOVN, IBMV and IBMVN.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        /// <summary>
        /// Returns PIDA as the supported PIDA name.
        /// </summary>
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.PIDA;
        }
        #endregion

        #region Error Codes

        /// <summary>
        /// These three error kinds are not reported for these types.
        /// </summary>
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
        #endregion

        #region FC6A Adhoc
        /// <summary>
        /// Maps groups 1 to 6 to pairs of consecutive special data registers; group 3, for example,
        /// gives D8218 and D8219. There is no default case, so any other group returns an empty
        /// list. GetCorrespondingSpecialDataRegisterForFRQRF holds the identical table, so edit
        /// both together.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            List<string> list = new List<string>();

            switch (groupNo)
            {
                //X0, X1
                case 1:
                    list.Add("D8210");
                    list.Add("D8211");
                    break;

                //X2, X3
                case 2:
                    list.Add("D8192");
                    list.Add("D8193");
                    break;

                //X4, X5
                case 3:
                    list.Add("D8218");
                    list.Add("D8219");
                    break;

                //X6, X7
                case 4:
                    list.Add("D8222");
                    list.Add("D8223");
                    break;

                //X10, X11
                case 5:
                    list.Add("D8226");
                    list.Add("D8227");
                    break;

                //X12, X13
                case 6:
                    list.Add("D8198");
                    list.Add("D8199");
                    break;
            }
            return list;
        }

        /// <summary>
        /// This table matches the HSCRF lookup entry for entry, including the empty list returned
        /// for groups outside 1 to 6.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            List<string> list = new List<string>();

            switch (groupNo)
            {
                //X0, X1
                case 1:
                    list.Add("D8210");
                    list.Add("D8211");
                    break;

                //X2, X3
                case 2:
                    list.Add("D8192");
                    list.Add("D8193");
                    break;

                //X4, X5
                case 3:
                    list.Add("D8218");
                    list.Add("D8219");
                    break;

                //X6, X7
                case 4:
                    list.Add("D8222");
                    list.Add("D8223");
                    break;

                //X10, X11
                case 5:
                    list.Add("D8226");
                    list.Add("D8227");
                    break;

                //X12, X13
                case 6:
                    list.Add("D8198");
                    list.Add("D8199");
                    break;
            }
            return list;
        }


        #endregion
        #region PLCS Features

        /// <summary>
        /// Reports PLCSSeries.FC6A as the series, even though both accepted types are FC6B_ values.
        /// </summary>
        public PLCSSeries GetPLCSeries()
                 => PLCSSeries.FC6A;


        /// <summary>
        /// Modules are configured in the WindLDR editor, and device addresses use FC5ABookFormat.
        /// </summary>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            //FC6A
            return EnumModuleConfigurationMode.EditorOnWindLDR;
        }

        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            //FC6A
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }

        #endregion
        #region Read Error Codes
        /// <summary>
        /// Error codes are read with the ReadPLCOperatingStatus maintenance command.
        /// </summary>
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
                => MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        #endregion

        /// <summary>
        /// Network adapter settings, web server search and configure, and IP search are off. The
        /// Ethernet port number and system software download are on.
        /// </summary>
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
                => false;

        public bool SupportsSearchWebServerUnit()
                => false;

        public bool SupportsConfigureWebServerUnit()
                => false;

        public bool SupportsSearchIPAddress()
                => false;

        public bool SupportsEthernetPortNumber()
                => true;

        public bool SupportsDownloadSystemSoftware()
                => true;

        /// <summary>
        /// Returns WindLDRFormat as the data types format.
        /// </summary>
        public EnumDataTypesFormat GetDataTypesFormat()
                => EnumDataTypesFormat.WindLDRFormat;
        #region Remote HMI Comm Module

        /// <summary>
        /// The network adaptor configuration and HMI function are off.
        /// </summary>
        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }

        public bool SupportsHMIFunction()
        {
            return false;
        }
        #endregion

        #region ReadDateandTime

        /// <summary>
        /// Returns true, so clearing the timer/counter change status is offered.
        /// </summary>
        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }
        #endregion

        #region Shared FT1A & GFA & FC6A

        /// <summary>
        /// Expansion module settings can be printed, the LAD/FBD main window is used, and projects
        /// are saved as WindLDRProject files.
        /// </summary>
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
        #endregion

        /// <summary>
        /// Save As is shown as a split button.
        /// </summary>
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        /// <summary>
        /// Ladder is the only program type, in a new one-element list.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>()
            {
                EnumProgramTypes.Ladder,
            };
        }

        /// <summary>
        /// Returns true, so the PLC selection dialog is offered.
        /// </summary>
        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Always fills both resource IDs before returning true. A caller therefore always gets
        /// usable keys for the ribbon button of this type.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = "EX_MODULES_CONFIG_SHORT";
            toolTipID = "TT_121";
            return true;
        }

        /// <summary>
        /// Only analog input addresses 0 and 1 have a configurable resolution, from 0 to 1000. Any
        /// other address sets both outs to 0 and returns false, so callers should check the result
        /// before using the limits.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            switch (address)
            {
                case 0:
                case 1:
                    minimum = 0;
                    maximum = 1000;
                    return true;

                default:
                    minimum = 0;
                    maximum = 0;
                    return false;
            }
        }

        /// <summary>
        /// Each chained assignment gives the default the same value as the limit. For addresses 0
        /// and 1, the defaults equal the full 0 to 1000 range. Other addresses set all four outs to
        /// 0 and return false.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            switch (address)
            {
                case 0:
                case 1:
                    minimum = defaultMin = 0;
                    maximum = defaultMax = 1000;
                    return true;

                default:
                    minimum = defaultMin = 0;
                    maximum = defaultMax = 0;
                    return false;
            }
        }

        /// <summary>
        /// Address 0 maps to D8057 for data and D8059 for status, and address 1 to D8058 and D8060.
        /// Any other address returns false with both strings set to string.Empty.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            switch (addressAI)
            {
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

        /// <summary>
        /// The pass-through port is 2538, separate from the default Ethernet port 2101 returned by
        /// GetEthernetPortSettingDefaultPortNo.
        /// </summary>
        public int GetPortNumberForPassThrough()
        {
            return 2538;
        }

        /// <summary>
        /// Returns 255 as the largest number of sources for NSET.
        /// </summary>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// Cartridge slot 1 has input addresses 2 and 3, slot 2 has 4 and 5, and slot 3 and unknown
        /// locations get empty lists. CPUBultIn calls the module-type overload and gets {1} back.
        /// CartridgeSlotAll is answered by a base helper.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    return GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);

                case EnumAnalogIOLocation.CartridgeSlotAll:
                    return GetAnalogInputAddressRangeBaseForCartridgeSlotAll();

                case EnumAnalogIOLocation.CartridgeSlot1:
                    return new List<int>() { 2, 3 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int>() { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>();

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Output slots mirror the input slot addresses. CPUBultIn, however, comes back through the
        /// module-type overload as an empty list, because CPUBuiltIn has no output addresses there.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    return GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);

                case EnumAnalogIOLocation.CartridgeSlotAll:
                    return GetAnalogOutputAddressRangeBaseForCartridgeSlotAll();

                case EnumAnalogIOLocation.CartridgeSlot1:
                    return new List<int>() { 2, 3 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int>() { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>();

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// The system software version text is shown, and the calendar can be changed in the
        /// monitor.
        /// </summary>
        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        /// <summary>
        /// Returns the relay number as a bare int, 8020, with no device prefix, unlike the string
        /// relay names used elsewhere in this class.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            //FC6A
            return 8020;
        }

        /// <summary>
        /// FC6A/FC5A does not support because they'r SIO and USB only.
        /// </summary>
        /// <param name="etherType"></param>
        /// <param name="isUsbCdcUsed"></param>
        /// <returns></returns>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            //NOTE: GetDefaultInterfaceInWindLDRIni and SaveDefaultInterfaceInWindLDRIni are symmetry partners.
            //FC6A
            etherType = 0;
            // Every call reports USB with USB CDC on and an etherType of 0, whatever the saved
            // settings hold.
            isUsbCdcUsed = true;
            return EnumCommunicationInterface.USB;
        }

        /// <summary>
        /// Returns the resource key for the run/stop choice used when a keep data error occurs.
        /// </summary>
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        /// <summary>
        /// A project password and a version number for comment data types are both supported.
        /// </summary>
        public bool SupportsProjectPassword()
        {
            return true;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return true;
        }

        /// <summary>
        /// Tag names and comments in the CMT struct use 4-byte addresses, the same as rung
        /// comments.
        /// </summary>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 4;
        }

        /// <summary>
        /// Slot 1 data is in D8170 and D8171, and slot 2 data in D8174 and D8175. The status
        /// registers in the next method fill the gaps, so each slot uses four consecutive
        /// registers. Slot 3 and any other slot return an empty list.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            List<string> list = new List<string>();

            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    list.Add("D8170");
                    list.Add("D8171");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    list.Add("D8174");
                    list.Add("D8175");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    break;
            }
            return list;
        }

        /// <summary>
        /// Slot 1 status is in D8172 and D8173, and slot 2 status in D8176 and D8177. Slot 3
        /// returns an empty list, as in the data method.
        /// </summary>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            List<string> list = new List<string>();

            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    list.Add("D8172");
                    list.Add("D8173");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    list.Add("D8176");
                    list.Add("D8177");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    break;
            }
            return list;
        }

        /// <summary>
        /// Returns false, read separately from the output address lists above, where slots 1 and 2
        /// still list addresses.
        /// </summary>
        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// ProjectWindow gets INPUTS_0 and RibbonMenu gets INPUTS_2. Any other value falls out of
        /// the switch to INPUTS_0.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTS_0";

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";
            }

            return "INPUTS_0";
        }

        /// <summary>
        /// Returns the resource keys for the CPU module label, the instruction-limit message and
        /// the PID tuned-value caution.
        /// </summary>
        public string GetResourceIDForCPUModule()
        {
            return "CPU_MODULE_0";
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return "PIDA_CAUTION_APPLY_TUNED_VALUE";
        }
        #endregion

        #region FC6/FT1 Shared

        /// <summary>
        /// When comments are downloaded, only recipe block and channel names go with them. Remote
        /// hosts, email addresses, texts and EDS files do not.
        /// </summary>
        public bool SupportsRemoteHostListForCommentsToDownload()
                   => false;

        public bool SupportsEmailAddressBookForCommentsToDownload()
                   => false;

        public bool SupportsTextForCommentsToDownload()
                   => false;

        public bool SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload()
                    => true;

        public bool SupportsEDSFilesForCommentsToDownload()
                    => false;
        #endregion

        #region WindLDR Common

        /// <summary>
        /// Tag symbol files are fully supported, expansion module configurations are validated, and
        /// COD files may be encrypted.
        /// </summary>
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

        public List<int> GetWatchdogTimerItems()
        {
            // Returns 21 choices, 1 followed by the even numbers 2 to 40 in ascending order.
            return new List<int>() { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();
        }
        #endregion

        #region Fw Update

        /// <summary>
        /// FC6a series plc needs the application (MCU) inactive for FW update. (Serial can not do)
        /// </summary>
        /// <returns>true : support, false: Do not support</returns>
        public bool SupportsWriteFirmwareWhileBootMode()
                    => false;

        #endregion

        /// <summary>
        /// Association simulation mode, PLC initialisation and settings enabled by a data register
        /// are on. The safety relay module and memory cartridge are off.
        /// </summary>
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

        /// <summary>
        /// Returns 2101 as the default Ethernet port, labelled by the plain string "Port Number" in
        /// the next method.
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// For either accepted type, ports 1 to 7 are valid, the same set
        /// GetPLCCommunicationPortsForUseInSimulation lists. Port 0 or 8 returns false, and any
        /// other PLCType throws.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return new List<int>() { 1, 2, 3, 4, 5, 6, 7 }.Contains(portNo);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Returns true, so the expansion module list can be exported.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return true;
        }
    }
}

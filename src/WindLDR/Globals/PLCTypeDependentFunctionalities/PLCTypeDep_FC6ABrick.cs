/*
 * Answers the editor's model-specific questions for four compact controller types: capacity
 * limits, which dialogs and options appear, I/O and register address ranges, resource keys and a
 * few fixed opcode byte arrays. The only state read is PLCType, held by the base class and set
 * through the constructor, which refuses any other type. Methods that vary by model switch on
 * PLCType and keep a default throw for types the constructor has already refused. Several methods
 * hold tables that must stay in step: the port lists, the HSCRF and FRQRF register pairs, the
 * high-speed counter groups and the per-instruction device lists. The analog address-range
 * overloads call each other for the built-in and cartridge cases, and the recursion stops after
 * one hop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// This class supplies the feature flags, limits, address ranges and resource keys for the four
    /// compact models. Each call builds new collections, so callers may change what they get back.
    /// </summary>
    public class PLCTypeDep_FC6ABrick : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// The base constructor runs with the given type before the check in this body. A rejected
        /// type still reaches PLCTypeDep_Base, and the throw only stops the new object from being
        /// handed back to the caller.
        /// </summary>
        public PLCTypeDep_FC6ABrick(EnumPLCTypes type) : base(type)
        { 
            // Only the four C16, C24, C40 and C40 EJ types are accepted, so every later switch on
            // PLCType can reach its default throw only through a type this constructor has already
            // refused.
            if(type != EnumPLCTypes.FC6A_C16XXXE && type != EnumPLCTypes.FC6A_C24XXXE && type != EnumPLCTypes.FC6A_C40XXXE
                &&  type != EnumPLCTypes.FC6A_C40XXXEJ
                )
            {
                // The constructor throws a plain Exception rather than an ArgumentException, so
                // callers must catch Exception to handle a refused type. The same message text is
                // reused by every default branch in this class.
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        #region Basic Information About PLC

        /// <summary>
        /// is128kbEnabled is never read, because the call fails before any size logic for both
        /// values of the flag. In line with this, the three comment-data display flags further down
        /// return false, so there is no combined total for them to show.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // This always throws, because this family keeps program and comment data apart.
            // Callers must use GetMaxUserProgramSize and GetMaxCommentDataSize and never sum a
            // total.
            throw new Exception("N/A because COD and CMT are separated.");
        }

        /// <summary>
        /// The result is in bytes. With 128KB mode off, every model gets 72000. With it on, C40 EJ
        /// gets 640000 and the others 384000.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // Zero is only a starting value. Both branches below overwrite it, so 0 is never
            // returned.
            int retVal = 0;  // Byte
            // The 128KB flag is tested before the model. With the flag off, even C40 EJ gets the
            // small 72000-byte limit.
            if (is128kbEnabled)
            {
                // This is an equality test rather than a switch. Any type other than C40 EJ takes
                // the 384000 branch without reaching a throw.
                if (this.PLCType == EnumPLCTypes.FC6A_C40XXXEJ)
                {
                    retVal = 640000;  // Byte
                }
                else
                {
                    retVal = 384000;  // Byte
                }
            }
            else
            {
                retVal = 72000;  // Byte
            }
            return retVal;
        }

        /// <summary>
        /// 262000 bytes is more than the 72000-byte program limit with 128KB mode off, but less
        /// than the 384000 and 640000 limits with it on. A caller must not assume comment space
        /// scales with program space.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // The flag is ignored, and the same size serves both modes.
            return 262000;  // Byte, This is enough size for 128KB mode
        }

        #endregion

        #region Function Area Settings

        /// <summary>
        /// Every Function Area Settings method from here through SupportsRemoteIOForFAS returns a
        /// constant that does not read PLCType or any argument. All four models therefore answer
        /// these questions the same way.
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

        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return true;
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

        public bool SupportsNetworkSettingsForFAS()
        {
            return true;
        }

        /// <summary>
        /// Email settings are off, as are both Ethernet port pages and the web server page below.
        /// SupportsNetworkSettingsForFAS and SupportsNetworkManagementForProjectWindowFAS stay
        /// true, so those two pages remain the network entries for this family.
        /// </summary>
        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return true;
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
        /// False for all four models, so no power-on start option is offered by this class.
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
        /// NotSupported is returned for every model, even though
        /// SupportsCartridgesOrCartridgesModulesForFAS returns true. A caller must treat the two
        /// answers as separate questions and not derive one from the other.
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
        /// 32-bit data storage in device settings and the watchdog section in self diagnostic are
        /// both on. The watchdog choices offered are the list built by GetWatchdogTimerItems.
        /// </summary>
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        /// <summary>
        /// Program protection is on for every model, alongside the project password reported by
        /// SupportsProjectPassword.
        /// </summary>
        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        public bool SupportsExpansionDataRegisterForFAS()
        {
            return false;
        }

        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return true;
        }

        /// <summary>
        /// BACnet/IP, MQTT and EtherNet/IP settings are all off. This matches
        /// SupportsEthernetPort1ForFAS and SupportsEthernetPort2ForFAS, which also return false.
        /// </summary>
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

        /// <summary>
        /// Connection settings are on even though SSL/TLS for the web server is off. The six
        /// connection types offered come from GetConnectionsModeListForConnectionSettings.
        /// </summary>
        public bool SupportsConnectionSettingsForFAS()
        {
            return true;
        }

        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        /// <summary>
        /// A new two-item list is returned on each call. Callers receive WebServer first and
        /// AccessFromApp second, so any index-based selection depends on that order.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>()
            {
                EnumUserAccountSettingsFunctions.WebServer,
                EnumUserAccountSettingsFunctions.AccessFromApp
            };
        }

        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Both ends are inclusive. Range1 covers 8000 registers (0 to 7999) and Range2 covers
        /// 46000 registers (10000 to 55999). Range3 and any other value throw
        /// NotSupportedException, so callers must ask only for the first two.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // The two ranges leave a gap of 2000 registers, 8000 to 9999, that neither covers. A
            // backup setting for registers in that gap has no range to go into.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // Item1 is the first register and Item2 the last. The count is Item2 - Item1 +
                    // 1, so 7999 - 0 + 1 = 8000 here and 55999 - 10000 + 1 = 46000 for Range2.
                    return Tuple.Create(0, 7999);
                case EnumFASMemoryBackUpRangeType.Range2:
                    return Tuple.Create(10000, 55999);
                // Range3 shares the default's label, so both reach the same NotSupportedException.
                // This differs from the plain Exception used elsewhere for a refused model type,
                // so callers can tell the two failures apart.
                case EnumFASMemoryBackUpRangeType.Range3:
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Both supported ranges offer the same three resource keys. Range3 and unknown values
        /// throw, matching GetDataRegisterAddressRangeForMemoryBackup.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // The two supported cases build separate lists with equal contents. A caller editing
            // one result does not change what the other range returns, and a change to one range's
            // keys must be made in its own case.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string> { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" };
                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string> { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" };
                case EnumFASMemoryBackUpRangeType.Range3:
                default:
                    throw new NotSupportedException();
            }
        }
        #endregion
        #region Input Output Configuration

        /// <summary>
        /// Only groups 1 and 5 offer the two-phase counter. Groups 2, 3, 4 and 6 get the
        /// single-phase counter. Any other group number yields just Off, never an empty list. These
        /// groups must stay in step with GetGroupNoListForAvailableUseHSCResetInput and
        /// GetCountingModeListForSinglePhaseHighSpeedCounter.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // li starts empty, and only the default adds Off. Groups outside 1 to 6, including 0
            // and negative numbers, get a one-item list holding Off.
            var li = new List<EnumSpecialInputItems>();
            switch(groupNo)
            {
                // Every group from 1 to 6 keeps the same five-item order: NormalInput, a counter
                // item, CatchInput, InterruptInput, FrequencyMeasurement. Only the counter entry
                // at index 1 changes between the two-phase and single-phase groups.
                case 1:
                    li.Add(EnumSpecialInputItems.NormalInput);
                    li.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    li.Add(EnumSpecialInputItems.CatchInput);
                    li.Add(EnumSpecialInputItems.InterruptInput);
                    li.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // Cases 2, 3 and 4 share one body through stacked labels, while 5 and 6 repeat the
                // bodies of groups 1 and 2 in full.
                case 2:
                case 3:
                case 4:
                    li.Add(EnumSpecialInputItems.NormalInput);
                    li.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    li.Add(EnumSpecialInputItems.CatchInput);
                    li.Add(EnumSpecialInputItems.InterruptInput);
                    li.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // Group 5 repeats group 1's list word for word. A change to the two-phase groups
                // must be made in both cases, and also in
                // GetGroupNoListForAvailableUseHSCResetInput.
                case 5:
                    li.Add(EnumSpecialInputItems.NormalInput);
                    li.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    li.Add(EnumSpecialInputItems.CatchInput);
                    li.Add(EnumSpecialInputItems.InterruptInput);
                    li.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                // Group 6 repeats the single-phase list used by groups 2 to 4.
                case 6:
                    li.Add(EnumSpecialInputItems.NormalInput);
                    li.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    li.Add(EnumSpecialInputItems.CatchInput);
                    li.Add(EnumSpecialInputItems.InterruptInput);
                    li.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                default:
                    li.Add(EnumSpecialInputItems.Off);
                    break;
            }
            return li;
        }
            
        #endregion

        #region Function Support

        /// <summary>
        /// Every Function Support flag from here through SupportsS2_NB_BitsOperandForSFTandSFTR
        /// returns true for all models. This includes each of the five script data-type flags:
        /// word, integer, doubleword, long and float.
        /// </summary>
        public bool SupportsDeviceData()
        {
            return true;
        }

        public bool SupportsScript()
        {
            return true;
        }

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
        /// Each tuple holds a number string and two resource keys. The timer entry has an empty
        /// number string, so callers must not parse it as a number. The keys skip I2 and I5, so
        /// looking up those items throws KeyNotFoundException.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // A new dictionary is built on each call. Item1 holds the strings 1 to 6 in entry
            // order, not the input number: I3 carries 3 but I6 carries 5 and I7 carries 6. Item2
            // and Item3 differ for each input entry and are equal only for Timer.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> {
                { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A",      "INTERRUPT INPUT I2_0") },
                { EnumInterruptItemsForDIEI.I1, Tuple.Create("2", "G2_INTERRUPT_INPUT_I1_0",       "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A",      "INTERRUPT INPUT I4_0") },
                { EnumInterruptItemsForDIEI.I4, Tuple.Create("4", "G4_INTERRUPT_INPUT_I4_0",       "INTERRUPT INPUT I5_0") },
                { EnumInterruptItemsForDIEI.I6, Tuple.Create("5", "INTERRUPT_INPUT I6_0_FT1A",      "INTERRUPT INPUT I6_0") },
                { EnumInterruptItemsForDIEI.I7, Tuple.Create("6", "INTERRUPT_INPUT I7_0_FT1A",      "INTERRUPT INPUT I7_0") },
                { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
            };
        }

        /// <summary>
        /// Both PULS modes are offered on every model. The frequency limit methods that take modeNo
        /// ignore it, so the choice of mode does not change any range returned here.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>
            {
                EnumSupportedModesForPULS.FC6AStandardMode,
                EnumSupportedModesForPULS.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// modeNo is ignored, and every model gets 15 to 100000 with step 1.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            // With minimum 15, maximum 100000 and step 1, the selectable values are 15, 16, up to
            // 100000, which is 100000 - 15 + 1 = 99986 choices.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// The range runs 15 to 5000 Hz on C16, C24 and C40, while C40 EJ raises the maximum to
        /// 100000. The step is 1 in both cases.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            // Among the PULS limits, only the channel 3 and 4 limits switch on PLCType. Channels 1
            // and 2 return 100000 for every model.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    minValue = 15;
                    maxValue = 5000;
                    incrementValue = 1;
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    minValue = 15;
                    maxValue = 100000;
                    incrementValue = 1;
                    break;
                // Reached only by a type the constructor refuses. The throw also satisfies C#'s
                // rule that every path either assigns all out parameters or throws.
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The two lists run in parallel, so index i pairs PULS number i+1 with device i. C40 EJ
        /// steps the device by two (0, 2, 4, 6) while the other models step by one. Both lists must
        /// keep equal length.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // For example, PULS 3 is read at index 2 of each list. It maps to device 2 on C16, C24
            // and C40, and to device 6 on C40 EJ.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    PULSNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 1, 2, 3 };
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    PULSNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 2, 4, 6 };
                    break;
                // As in the other model switches, the throw ends the only path that leaves the two
                // out lists unassigned.
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// S1 has eight words at offsets 0 to 7. Each 32-bit value takes two words, high word
        /// first. Any other offset maps to NotSupported rather than throwing.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Negative offsets and offsets of 8 or more both reach NotSupported, so callers can
            // scan offsets upward until NotSupported without catching anything.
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
        /// Any last digit is accepted, so D0 needs no alignment.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// The five items follow the register order of GetSettingNameForControlRegisterS1PULS.
        /// PulseCounting is the only item with no offset in that mapping.
        /// </summary>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>
            {
                EnumFunctionItemsForPULS.OutputPulseFrequency,
                EnumFunctionItemsForPULS.PulseCounting,
                EnumFunctionItemsForPULS.PresetValue,
                EnumFunctionItemsForPULS.CurrentValue,
                EnumFunctionItemsForPULS.ErrorStatus,
            };
        }

        /// <summary>
        /// Four PWM modes are offered, two more than PULS, RAMP and ZRN, which each list the FC6A
        /// standard mode and one FC5A compatible mode.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>
            {
                EnumSupportedModesForPWM.FC6AStandardMode,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD16andD32,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD12,
                EnumSupportedModesForPWM.FC4ACompatibleMode,
            };
        }

        /// <summary>
        /// The lists pair by index as for PULS. C40 EJ uses even devices 0, 2, 4 and 6, the others
        /// 0 to 3.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            // The PULS, RAMP and ZRN selectable-instruction methods build the same number and
            // device lists per model. For example, PWM 2 maps to device 1 on C16, C24 and C40 and
            // to device 2 on C40 EJ.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    PWMNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 1, 2, 3 };
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    PWMNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 2, 4, 6 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Any last digit is accepted for D1.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// Every model gets the same limits, C40 EJ included.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            // 5000 stays the PWM ceiling on C40 EJ, even where the PULS and ZRN channel 3 and 4
            // limits reach 100000 for that model.
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// The ratio is in per-mille, so 500 is 50 percent and 1000 is 100 percent. The default
        /// must stay inside 1 to 1000.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            // In per-mille, a ratio of 1 is 0.1 percent, the smallest allowed width. A ratio of 0
            // lies outside the range.
            minValue = 1;
            maxValue = 1000;
            incrementValue = 1;
            defaultValue = 500;
            unitType = EnumRatioUnitsType.per1000;
        }

        /// <summary>
        /// The two strings are resource keys listed disable first. If a caller reads the selection
        /// by position, index 0 is disabled and index 1 enabled.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>
            {
                "IDS_PWM_COUNT_DISABLE",
                "IDS_PWM_COUNT_ENABLE"
            };
        }

        /// <summary>
        /// The lists pair by index as for PULS. C40 EJ uses even devices, the others consecutive
        /// ones.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            // For example, RAMP 4 is read at index 3 of each list. It maps to device 3 on C16, C24
            // and C40 and to device 6 on C40 EJ.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    RAMPNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 1, 2, 3 };
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    RAMPNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 2, 4, 6 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>
            {
                EnumSupportedModesForRAMP.FC6AStandardMode,
                EnumSupportedModesForRAMP.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// S1 has twelve words at offsets 0 to 11, and 32-bit values put the high word first. An
        /// offset of 12 or more maps to NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            // RAMP's layout differs from PULS. The steady frequency pair takes offsets 0 and 1,
            // the preset pair moves to 6 and 7, and ErrorStatus moves to 10. Offset 2 gives a
            // PresetValue high word for PULS but an InitialPulseFrequency high word here.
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
                    // Offsets 4 and 5 each hold a single-word setting. That is why the preset pair
                    // starts at 6 rather than 4.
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
        /// Any last digit is accepted for D1.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.Any;
        }

        /// <summary>
        /// Nine items are listed. ReversibleControlEnable and AbsolutePositionMode have no offset
        /// in GetSettingNameForControlRegisterS1RAMP, while each of the other seven maps to a word
        /// or a pair there, in the same order.
        /// </summary>
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>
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
        /// modeNo is ignored, and the limits are the same for all models.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            // RAMP 1 and 2 share the 15 to 100000 range with PULS 1 and 2 and ZRN 1 and 2 on every
            // model.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// modeNo is ignored. Unlike the PULS and ZRN 3-and-4 limits, this does not vary by model,
        /// so C40 EJ also gets 5000.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 5000;
            incrementValue = 1;
        }

        /// <summary>
        /// RAMP 1 and 2 always allow all three options. RAMP 3 and 4 allow only Disabled except on
        /// C40 EJ. Any other RAMP number gets an empty list, not an exception.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            // The outer switch reads RAMPNumber before PLCType. Numbers outside 1 to 4, including
            // 0, return an empty list without the model being checked.
            switch (RAMPNumber)
            {
                case 1:
                case 2:
                    return new List<EnumReversibleControlEnableTypeForRAMP>
                    {
                        EnumReversibleControlEnableTypeForRAMP.Disabled,
                        EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                        EnumReversibleControlEnableTypeForRAMP.DualPulseOutput
                    };
                case 3:
                case 4:
                    // Only channels 3 and 4 depend on the model. This follows the same split as
                    // the PULS and ZRN channel 3 and 4 frequency limits, where C40 EJ also differs
                    // from the other models.
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                            return new List<EnumReversibleControlEnableTypeForRAMP>
                                {
                                    EnumReversibleControlEnableTypeForRAMP.Disabled
                                };
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<EnumReversibleControlEnableTypeForRAMP>
                                {
                                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                                    EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                                    EnumReversibleControlEnableTypeForRAMP.DualPulseOutput
                                };
                        // The throw ends this case, so no break is needed before the outer
                        // default. C# does not allow control to fall from one case section into
                        // the next.
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<EnumReversibleControlEnableTypeForRAMP>();
            }
        }

        /// <summary>
        /// The lists pair by index as for PULS. C40 EJ uses even devices, the others consecutive
        /// ones.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            // For example, ZRN 2 is read at index 1 of each list. It maps to device 1 on C16, C24
            // and C40 and to device 2 on C40 EJ.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    ZRNNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 1, 2, 3 };
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    ZRNNumberList = new List<int> { 1, 2, 3, 4 };
                    deviceList = new List<int> { 0, 2, 4, 6 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>
            {
                EnumSupportedModesForZRN.FC6AStandardMode,
                EnumSupportedModesForZRN.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// S1 has fourteen words at offsets 0 to 13. ErrorStatus sits at 4, ahead of the steady
        /// frequency, and offsets 5 and 11 to 13 are Reserved. Larger offsets map to NotSupported.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            // Offset 4 reads as ErrorStatus here, as FrequencyChangeTime for RAMP and as
            // CurrentValueHighWord for PULS. Each instruction therefore needs its own mapping, and
            // none of the three can be reused for another.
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
                    // Reserved appears at four offsets: 5, 11, 12 and 13. A caller mapping names
                    // back to offsets cannot find a unique offset for Reserved.
                    return EnumSettingNameForZRNControlRegister.Reserved;
                case 6:
                    return EnumSettingNameForZRNControlRegister.SteadyPulseFrequency_HighWord;
                case 7:
                    return EnumSettingNameForZRNControlRegister.SteadyPulseFrequency_LowWord;
                case 8:
                    // Acceleration and deceleration time take one word each at 8 and 9, and
                    // control direction takes one word at 10. No pair is split across these
                    // offsets.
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
        /// Any last digit is accepted for D1.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.Any;
        }

        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            // Ten items are listed. The seven that have an offset in
            // GetSettingNameForControlRegisterS1ZRN appear in offset order, while ZRNMode,
            // TriggerToStartMonitoringOriginInput and ReversibleControlEnable have none.
            return new List<EnumFunctionItemsForZRN>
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
                EnumFunctionItemsForZRN.ControlDirection
            };
        }

        /// <summary>
        /// modeNo is ignored, and the limits are the same for all models.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        /// <summary>
        /// The maximum is 5000 on C16, C24 and C40 and 100000 on C40 EJ. The minimum and step are
        /// the same for all.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    minValue = 15;
                    maxValue = 5000;
                    incrementValue = 1;
                    break;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    minValue = 15;
                    maxValue = 100000;
                    incrementValue = 1;
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// ZRN 1 and 2 offer all three options on every model, matching RAMP 1 and 2. ZRN splits
        /// the channels into two methods instead of taking a channel number, so no empty-list case
        /// exists here.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>
            {
                EnumReversibleControlEnableTypeForZRN.Disabled,
                EnumReversibleControlEnableTypeForZRN.SinglePulseOutput,
                EnumReversibleControlEnableTypeForZRN.DualPulseOutput
            };
        }

        /// <summary>
        /// This mirrors RAMP 3 and 4, where only C40 EJ gets the reversible modes.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    return new List<EnumReversibleControlEnableTypeForZRN>
                        {
                            EnumReversibleControlEnableTypeForZRN.Disabled
                        };
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<EnumReversibleControlEnableTypeForZRN>
                        {
                            EnumReversibleControlEnableTypeForZRN.Disabled,
                            EnumReversibleControlEnableTypeForZRN.SinglePulseOutput,
                            EnumReversibleControlEnableTypeForZRN.DualPulseOutput
                        };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This class returns false from all four node-selection flags, for PIDA and PIDD inputs
        /// and outputs alike.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            // The list always starts with CPUorHMIModule, so expansion slot n sits at index n. For
            // example, slot 12 sits at index 12. C16 stops at slot 12, giving 13 entries.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<EnumModuleItemsOfAnalogInputForPIDA>
                    {
                        EnumModuleItemsOfAnalogInputForPIDA.CPUorHMIModule,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot12,
                    };
                // C24, C40 and C40 EJ share one list of 16 entries, the CPU or HMI entry plus
                // slots 1 to 15.
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<EnumModuleItemsOfAnalogInputForPIDA>
                    {
                        EnumModuleItemsOfAnalogInputForPIDA.CPUorHMIModule,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot12,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot13,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot14,
                        EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot15,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The Cartridge case forwards to the location overload with CartridgeSlotAll. CPUBuiltIn
        /// does not call back, so mutual recursion ends after one hop. Module types outside the
        /// listed ones get an empty list, not an exception.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    // Unlike the CPUBuiltIn case, this delegates to the base range.
                    return GetAnalogInputAddressRangeBase();  // AI0, 1
                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                            return new List<int>
                            {
                                1  // AI 1
                            };
                        // C40 EJ has no built-in analog input, in line with the false results of
                        // the AI resolution and register methods.
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>();  // None
                        default:
                            // Reached only by a type the constructor refuses.
                            throw new Exception("Invalid specification of PLC type.");
                    }
                // Expansion modules give eight input addresses, 0 to 7, on every model.
                // GetAnalogOutputAddressRange gives half that, four addresses, for the same module
                // type.
                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    return new List<int> { 0, 1, 2, 3, 4, 5, 6, 7 };
                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:  // Not Supported, but the function will not be called.
                    // Passing the location enum selects the other overload at compile time.
                    // Passing the module enum again would call this same method and recurse
                    // without end.
                    return GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                default:
                    return new List<int>();
            }
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }

        /// <summary>
        /// The output module lists mirror the PIDA input lists: 13 entries on C16 and 16 on C24,
        /// C40 and C40 EJ, with slot n at index n.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDA>
                    {
                        EnumModuleItemsOfAnalogOutputForPIDA.CPUorHMIModule,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot12,
                    };
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDA>
                    {
                        EnumModuleItemsOfAnalogOutputForPIDA.CPUorHMIModule,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot12,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot13,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot14,
                        EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot15,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Unlike the input overload, the CPUBuiltIn case does not read PLCType. It returns an
        /// empty list for all four models.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    // The CPUorHMIModule case delegates to GetAnalogOutputAddressRangeBase in the
                    // base class rather than building a list here.
                    return GetAnalogOutputAddressRangeBase();  // AO0, 1
                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    return new List<int> { 0, 1, 2, 3 };
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    return new List<int>();
                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:  // Not Supported, but the function will not be called.
                    // As with inputs, the location-typed overload is chosen by the argument's enum
                    // type. Its CartridgeSlotAll case does not call back, so the recursion stops
                    // after one hop.
                    return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                default:
                    return new List<int>();
            }
        }

        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return true;
        }

        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// The PIDD input lists repeat the PIDA lists: 13 entries on C16 and 16 on the other three
        /// models.
        /// </summary>
        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<EnumModuleItemsOfAnalogInputForPIDD>
                    {
                        EnumModuleItemsOfAnalogInputForPIDD.CPUorHMIModule,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot12,
                    };
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<EnumModuleItemsOfAnalogInputForPIDD>
                    {
                        EnumModuleItemsOfAnalogInputForPIDD.CPUorHMIModule,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot12,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot13,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot14,
                        EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot15,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// PIDD outputs follow the same C16 versus other-model split as the three module lists
        /// above. Adding a slot means editing all four methods.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDD>
                    {
                        EnumModuleItemsOfAnalogOutputForPIDD.CPUorHMIModule,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot12,
                    };
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<EnumModuleItemsOfAnalogOutputForPIDD>
                    {
                        EnumModuleItemsOfAnalogOutputForPIDD.CPUorHMIModule,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot01,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot02,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot03,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot04,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot05,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot06,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot07,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot08,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot09,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot10,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot11,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot12,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot13,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot14,
                        EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot15,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        #endregion

        #region Binary Opcode Data

        public byte[] GetBinaryCodeDataForEND()
        {
            // This is four zero bytes, since this family has no END instruction. Callers still get
            // a non-null array of fixed length.
            return new byte [] { 0x00, 0x00, 0x00, 0x00, };  // Dummy data due to no END in FC6A
        }

        /// <summary>
        /// The array is twelve bytes long. Only index 7 depends on the argument, and the other
        /// eleven bytes are the same on every call.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // programID is cast to byte, so only its low eight bits are kept. For example, 300 is
            // stored as 44. With at most 256 subroutines, IDs 0 to 255 fit without loss.
            return new byte[] { 0x3F, 0x00, 0x02, 0x00, 0x56, 0x03, 0x00, (byte)programID, 0x00, 0x00, 0x00, 0x00, };
        }
        
        /// <summary>
        /// A fixed eight-byte array, rebuilt on each call. Unlike LABEL, it takes no argument, so
        /// every subroutine return yields identical bytes.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { 0x42, 0x00, 0x01, 0x00, 0x56, 0x04, 0x00, 0x00, };
        }
        
        #endregion

        #region Miscellaneous

        /// <summary>
        /// False for every model. The CMT data still has its own limit, GetMaxCommentDataSize.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        /// <summary>
        /// Download, program verify, transfer and upload are all on for every model.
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
        /// All three comment-data display flags return false, consistent with
        /// GetMaxTotalProgramSize throwing, since there is no combined total to display.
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
        /// Upload from a memory cartridge is off, matching SupportsMemoryCartridge, which also
        /// returns false.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        public bool SupportsRunTimeProgram()
        {
            return true;
        }

        #endregion

        #region Online Menu

        /// <summary>
        /// Eight device types are offered, with separate entries for four-digit and five-digit data
        /// register addresses. Registers from 10000 up, such as those in backup Range2, have five
        /// digits.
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
                EnumSupportedDeviceTypesForDeviceDataList.DataRegister5DigitsAddresses,
                EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
            };
        }

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }

        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }

        /// <summary>
        /// Change-status confirm here and change-status clear further down are both on.
        /// </summary>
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
        
        /// <summary>
        /// Entries are read by position, so the NotSupported placeholder with an empty key keeps
        /// every later entry at its index. Removing it would move each following error onto the
        /// wrong slot.
        /// </summary>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The list has fifteen entries. The placeholder is at index 5, so KeepDataError sits
            // at index 6 and SDMemoryCardAccessError at index 14.
            return new List<Tuple<EnumGeneralError, string>>
            {
                Tuple.Create(EnumGeneralError.PowerFailure, "ERROR_CODE_POWER_FAILURE_0"),  // <- PowerFailiureOrWatchdogTimerError, but display as 0 for FC6A.
                Tuple.Create(EnumGeneralError.WatchdogTimerError, "ERROR_CODE_WATCH_DOG_TIMER_ERROR_0"),  // <- Invalid value for FC6A.
                Tuple.Create(EnumGeneralError.DataLinkConnectionError, "ERROR_CODE_DATA_LINK_CONNECTION_ERROR"),
                Tuple.Create(EnumGeneralError.UserProgramSumCheckError1, "ERROR_CODE_USER_PROGRAM_ROM_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError, "ERROR_CODE_TIM_CNT_SUM_CHECK_ERROR_0"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),  // Dummy
                Tuple.Create(EnumGeneralError.KeepDataError, "ERROR_CODE_KEEP_DATA_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "ERROR_CODE_USER_PROGRAM_SYNTAX_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserProgramDownloadedError, "ERROR_CODE_WRITING_ERROR_0"),
                Tuple.Create(EnumGeneralError.SystemError, "ERROR_CODE_SYSTEM_ERROR_0"),
                Tuple.Create(EnumGeneralError.ClockError, "ERROR_CODE_CLOCK_ERROR_0"),
                Tuple.Create(EnumGeneralError.ExpansionBusInitializationError, "ERROR_CODE_EXPANSION_BUS_INITIALIZATION_ERROR_0"),
                Tuple.Create(EnumGeneralError.SDMemoryCardTransferError, "ERROR_CODE_SD_TRANSFER_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_USER_PROGRAM_EXECUTION_ERROR_0"),
                Tuple.Create(EnumGeneralError.SDMemoryCardAccessError, "ERROR_CODE_SD_ACCESS_ERROR_0"),
            };
        }
        
        /// <summary>
        /// The resource key carries the decimal form of the hex code, so 0x1A maps to code 26.
        /// Codes not listed, such as 0x0F or 0x11, fall to the UNKNOWN key.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // The cases run from 0x01 to 0x31, with gaps at 0x0F, 0x11, 0x18, 0x22, 0x25 to 0x28,
            // 0x2B to 0x2D and 0x2F. Zero, negative codes and anything above 0x31 also reach the
            // UNKNOWN key.
            switch (errorCode)
            {
                case 0x01:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_01_0";
                case 0x02:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_02_0";
                case 0x03:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_03_0";
                case 0x04:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_04_0";
                case 0x05:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_05_0";
                case 0x06:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_06_0";
                case 0x07:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_07_0";
                case 0x08:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_08_0";
                case 0x09:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_09_0";
                case 0x0A:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_10_0";
                case 0x0B:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_11_0";
                case 0x0C:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_12_0";
                case 0x0D:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_13_0";
                case 0x0E:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_14_0";
                case 0x10:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_16_0";
                case 0x12:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_18_0";
                case 0x13:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_19_0";
                case 0x14:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_20_0";
                case 0x15:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_21_0";
                case 0x16:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_22_0";
                case 0x17:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_23_0";
                case 0x19:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_25_0";
                case 0x1A:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_26_0";
                case 0x1B:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_27_0";
                case 0x1C:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_28_0";
                case 0x1D:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_29_0";
                case 0x1E:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_30_0";
                case 0x1F:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_31_0";
                case 0x20:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_32_0";
                case 0x21:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_33_0";
                case 0x23:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_35_0";
                case 0x24:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_36_0";
                case 0x29:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_41_0";
                case 0x2A:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_42_0";
                case 0x2E:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_46_0";
                case 0x30:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_48_0";
                // 0x31 is 3 × 16 + 1 = 49, hence the 49 in this key.
                case 0x31:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_49_0";
                default:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_UNKNOWN_0";
            }
        }

        #endregion

        #region PLC Maintenance

        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Clear data, initialize data link and the data file manager are offered in maintenance
        /// for every model.
        /// </summary>
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Execution error history is off in maintenance, although
        /// GetStringOfUserProgramExecutionError still maps each listed code to a key.
        /// </summary>
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        #endregion

        #region Online Edit

        /// <summary>
        /// Online edit is offered only when 128KB mode is off, so the same project loses it as soon
        /// as that mode is enabled.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            if (is128kbEnabled)
            {
                return false;
            }
            else
            {
                return  true;
            }
        }

        #endregion

        #region Force IO
        
        /// <summary>
        /// systemVersion is ignored, so force I/O is offered for every firmware version.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return true;
        }
        #endregion


        #region Monitor

        /// <summary>
        /// PID monitoring is on, while communication and pulse monitoring are off.
        /// SupportsLadderProgramMonitoring further down also returns false.
        /// </summary>
        public bool SupportsPIDMonitor()
        {
            return true;
        }

        public bool SupportsCommunicationMonitor()
        {
            return false;
        }

        public bool SupportsPulseMonitor()
        {
            return false;
        }
        #endregion
        #region Simulation Mode
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Both the PWR and STAT status bar LEDs are shown in simulation mode for every model.
        /// </summary>
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Groups 1 to 5 map to M8137 and M8140 to M8143, and group 6 maps to M8167. Any other
        /// group yields an empty string, so callers must check for it.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // The relay numbers are not consecutive. Groups 2 to 5 run from M8140 to M8143, group
            // 1 sits below at M8137 and group 6 apart at M8167, so the relay cannot be computed
            // from the group number.
            switch (groupNo)
            {
                case 1:
                    return "M8137";
                case 2:
                    return "M8140";
                case 3:
                    return "M8141";
                case 4:
                    return "M8142";
                case 5:
                    return "M8143";
                case 6:
                    return "M8167";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// These must match SupportsCommunicationPort. C16 and C24 skip port 3, and C40 EJ has no
        /// port 1.
        /// </summary>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // Each case builds a new list. C16 and C24 hold the same eight ports, C40 holds nine
            // and C40 EJ holds eight, all in ascending order.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<int> { 1, 2, 4, 5, 6, 7, 8, 9 };
                case EnumPLCTypes.FC6A_C24XXXE:
                    return new List<int> { 1, 2, 4, 5, 6, 7, 8, 9 };
                case EnumPLCTypes.FC6A_C40XXXE:
                    return new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 };
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<int> { 2, 3, 4, 5, 6, 7, 8, 9 };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion

        #region Communication Settings

        public bool SupportsAsInterface()
        {
            return false;
        }
        
        /// <summary>
        /// Serial, USB and the Ethernet download and option sections are on.
        /// GetDefaultInterfaceInWindLDRIni picks USB as the starting interface.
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

        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            // Item1 is visibility and Item2 is the default state.
            return Tuple.Create(true, false);  // Default is OFF
        }

        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return true;
        }

        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Both modem options, dial-up and shutdown, are off for all four models.
        /// </summary>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return false;
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return false;
        }

        #endregion
        #region OnlineEdit
        /// <summary>
        /// Test, confirm and cancel for online edit are offered. SupportsOnlineEdit returns false
        /// once 128KB mode is on, so these apply only with that mode off.
        /// </summary>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return true;
        }
        #endregion

        #region WindLDR Options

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
        /// Help types not listed return false.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            // Thirty-one help types return true: eleven PLC manuals, eleven function help pages
            // and nine menu items. Any enum value not named here falls to false, so a new help
            // type must be added as its own case to appear.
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
                case EnumHelpType.FunctionHelp_DeviceAllocationNumbers:
                    return true;
                case EnumHelpType.FunctionHelp_SpecialInternalRelays:
                    return true;
                case EnumHelpType.FunctionHelp_SpecialDataRegisters:
                    return true;
                case EnumHelpType.FunctionHelp_DataLinkCommunicationDevices:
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
                default:
                    return false;
            }
        }
        #endregion
        #region Comment Data

        /// <summary>
        /// True here goes with GetMaxCommentDataSize and the throwing GetMaxTotalProgramSize.
        /// Comment data is counted and saved apart from the program.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return true;
        }

        /// <summary>
        /// Downloading comment data is marked Required, the same for every model.
        /// </summary>
        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Required;
        }

        /// <summary>
        /// Comment data size must be a multiple of four bytes, for example 10 bytes padded to 12.
        /// </summary>
        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            // See also CAdvancedCommentData.AdvSaveIntoFileStream
            return EnumCommentSizeMustBe.Alignment4n;
        }

        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return true;
        }

        #endregion
        #region Target Module

        /// <summary>
        /// The HMI module is supported. The HMI cartridge range methods below answer only for
        /// Slot3.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return true;
        }

        /// <summary>
        /// Cartridge slots other than the CPU and HMI slots get false.
        /// </summary>
        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case EnumCartridgeSlotType.OnHMI:
                    return true;
                case EnumCartridgeSlotType.OnCPU:
                    return true;
                default:
                    return false;
            }
        }

        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            // Analog cartridges are accepted on both the CPU and the HMI, like digital ones. Only
            // communication cartridges differ between the two places.
            switch (cartridgeSlotType)
            {
                case EnumCartridgeSlotType.OnHMI:
                    return true;  // They say that it works on real PLC.
                case EnumCartridgeSlotType.OnCPU:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Communication cartridges are accepted only in the CPU slot, not on the HMI.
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

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return true;
        }
        #endregion

        #region Address Range

        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        /// <summary>
        /// C40 and C40 EJ share the same end address. An unknown type throws rather than returning
        /// an empty range.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:  // I0 - I0.7, -1.0 - -1.7
                    // Only the end argument changes by model: 10 for C16, 15 for C24 and 27 for
                    // both C40 types. The start is always 0.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 10);
                case EnumPLCTypes.FC6A_C24XXXE:  // I0 - I0.7, I1 - I1.7, -1.0 - -1.7
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 15);
                case EnumPLCTypes.FC6A_C40XXXE:  // I0 - I0.7, I1 - I1.7, I2 - I2.7, -1.0 - -1.7
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 27);
                case EnumPLCTypes.FC6A_C40XXXEJ:  // I0 - I0.7, I1 - I1.7, I2 - I2.7, -1.0 - -1.7
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 27);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            // An empty list, never null, for every model.
            return new List<int>();  // None
        }
        /// <summary>
        /// Slot 1 is shared by all models. Slot 2 exists only on C40 and C40 EJ, and other slots
        /// get an empty list.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            // The slot switch comes first. Slot 1 gives the same arguments, 630 and 633, on every
            // model, so only slot 2 depends on PLCType.
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);  // I6.3 - I6.0
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            return new List<int>(); // None
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            // Slot 2 uses the next four addresses, 634 to 637, right after slot
                            // 1's 630 to 633. C16 and C24 get an empty list instead of a throw.
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);  // I6.7 - I6.4
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Only slot 3 sits on the HMI module, and every other slot gets an empty list.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot3:
                    // The HMI slot's arguments, 624 to 627, lie just below the CPU slot 1
                    // arguments, 630 to 633.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(624, 627);  // I6.3 - I6.0
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// No slot gives a range on a cartridge base module, whatever slot number is passed.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }

        /// <summary>
        /// C40 and C40 EJ share the same end address.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:  // Q0 - Q0.5
                    // The end argument is 6 for C16, 11 for C24 and 17 for both C40 types. Each is
                    // smaller than the matching input end of 10, 15 and 27.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 6);
                case EnumPLCTypes.FC6A_C24XXXE:  // Q0 - Q0.7, Q1 - Q1.2
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 11);
                case EnumPLCTypes.FC6A_C40XXXE:  // Q0 - Q0.7, Q1 - Q1.7, Q2 - Q2.1
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);
                case EnumPLCTypes.FC6A_C40XXXEJ:  // Q0 - Q0.7, Q1 - Q1.7, Q2 - Q2.1
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();  // None
        }

        /// <summary>
        /// This uses the same slot rules and address arguments as the input cartridge ranges.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:

                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);  // I6.3 - I6.0
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            return new List<int>(); // None
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);  // I6.7 - I6.4
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Only slot 3 on the HMI gives a range.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot3:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(624, 627);  // I6.3 - I6.0
                default:
                    return new List<int>();
            }
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        #endregion

        #region High Speed Counters

        /// <summary>
        /// The two-phase group allows three counting modes and the single-phase group only adding.
        /// Any other group type gets an empty list, not null.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            // AddingCounter is first in both non-empty lists, so index 0 is a valid default for
            // either group type.
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>() 
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter,
                    };
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>() 
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };
                default:
                    return new List<EnumCountingModeForHighSpeedCounter>();
            }
        }

        /// <summary>
        /// These must be the groups that offer the two-phase counter in
        /// GetAvailableFunctionListsOfSpecialInputs.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            // The list is fixed for all models and holds 1 before 5.
            return new List<int>() 
            {
                1,
                5
            };
        }

        #endregion

        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }

        #region OPCode, Miscellaneous

        public int GetMaximumNumberOfSubroutines()
        {
            // At most 256 subroutines are allowed, which matches the byte-wide program ID in the
            // LABEL opcode.
            return 256;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return true;
        }

        /// <summary>
        /// Two bytes hold one word, split into a device type byte and an address byte.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;  // Byte (One word for :Device type(1Byte), Address(1Byte))
        }

        /// <summary>
        /// Two bytes for every model.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 2;  // Bytes
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }
        #endregion

        #region MisleniousForNewVersionWindLDR

        public string GetDefaultProjectName()
        {
            // This is a composite format string. Passing 3 gives "project03.pjw", and numbers of
            // 100 or more print all their digits.
            return "project{0:D2}.pjw";
        }

        #endregion

        /// <summary>
        /// mode is ignored, so every mode gets the same six connection types.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            // The switch has only a default section, so every EnumConnectionMode value, including
            // the default Both, takes the same path. Unused comes first, so index 0 is the
            // no-connection choice.
            switch (mode)
            {
                default:
                    return new List<EnumConnectionType>
                    {
                        EnumConnectionType.Unused,
                        EnumConnectionType.MaintenanceCommunicationServer,
                        EnumConnectionType.UserCommunicationServer,
                        EnumConnectionType.UserCommunicationClient,
                        EnumConnectionType.ModbusTCPServer,
                        EnumConnectionType.ModbusTCPClient,
                    };
            }
        }

        /// <summary>
        /// Expansion modules are supported while this configuration flag is false.
        /// GetModuleConfigurationMode returns EditorOnWindLDR for the same models.
        /// </summary>
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        public bool SupportsExpansionModules()
        {
            return true;
        }
        
        /// <summary>
        /// Counter instructions accept Word and Double, in that order.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>
            {
                EnumDataTypes.Word,
                EnumDataTypes.Double
            };
        }

        /// <summary>
        /// Each of the five IBMV and IBMVN operand flags from here to
        /// SupportsD2ConstantForIBMVandIBMVN returns true.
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

        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }

        /// <summary>
        /// BCDLS keeps the FC4A dialog style, while PULS, PWM, RAMP and ZRN use the FC6A style.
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

        /// <summary>
        /// An empty list is returned, so no program is offered for monitoring.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms> { };
        }
        
        #region ProgramEditorItemConfigurations
        
        /// <summary>
        /// Zero means no limit, so callers must not compare counts against it directly.
        /// </summary>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;  // No limitation
        }

        /// <summary>
        /// Zero means no limit, as in GetMaximumLadderLinesPerCircuit.
        /// </summary>
        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;  // No limitation
        }

        /// <summary>
        /// Every application menu flag from here through SupportsAppMenuClose returns true, and so
        /// does SupportsAutoSave.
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
        /// The S2 operand label is the literal text S2, the same for every model.
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        /// <summary>
        /// These six groups are the same 1 to 6 that GetAvailableFunctionListsOfSpecialInputs and
        /// the HSCRF and FRQRF register tables handle.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // coilType is ignored, and all six groups are always selectable.
            return new List<int>() { 1, 2, 3, 4, 5, 6 };
        }

        /// <summary>
        /// The NV4 interface is off, and MustExecuteGetTagInfoInNV4 further down also returns
        /// false.
        /// </summary>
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
        /// The IMOV dialog offers IMOV and IMOVN. The IBMV dialog offers those two plus IBMV and
        /// IBMVN.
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
        
        /// <summary>
        /// User program syntax errors, advanced instruction syntax errors and link communication
        /// errors are all reported as unsupported.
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
        /// <summary>
        /// Unknown group numbers return an empty list, not null. This table must equal the FRQRF
        /// one.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            // There is no default case, which C# allows, so an unmatched group leaves li empty.
            // Each group yields a consecutive pair, but the pairs are out of numeric order: group
            // 2 gives D8192 and D8193, below group 1's D8210 and D8211.
            var li = new List<string>();
            switch (groupNo)
            {
                case 1:
                    li.Add("D8210");
                    li.Add("D8211");
                    break;
                case 2:
                    li.Add("D8192");
                    li.Add("D8193");
                    break;
                case 3:
                    li.Add("D8218");
                    li.Add("D8219");
                    break;
                case 4:
                    li.Add("D8222");
                    li.Add("D8223");
                    break;
                case 5:
                    li.Add("D8226");
                    li.Add("D8227");
                    break;
                case 6:
                    li.Add("D8198");
                    li.Add("D8199");
                    break;

            }
            return li;

        }

        /// <summary>
        /// The group-to-register pairs are the same as for HSCRF. A group outside 1 to 6 gives an
        /// empty list.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            var li = new List<string>();
            switch (groupNo)
            {
                case 1:
                    li.Add("D8210");
                    li.Add("D8211");
                    break;
                case 2:
                    li.Add("D8192");
                    li.Add("D8193");
                    break;
                case 3:
                    li.Add("D8218");
                    li.Add("D8219");
                    break;
                case 4:
                    li.Add("D8222");
                    li.Add("D8223");
                    break;
                case 5:
                    li.Add("D8226");
                    li.Add("D8227");
                    break;
                case 6:
                    li.Add("D8198");
                    li.Add("D8199");
                    break;
            }
            return li;
        }

        /// <summary>
        /// The series is FC6A for all four models.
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
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        }

        /// <summary>
        /// The network adapter setting, web server search and configure, and IP address search are
        /// all off, while the Ethernet port number setting is on.
        /// </summary>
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

        /// <summary>
        /// SupportsHMIFunction returns false while SupportsHMIModule returns true, so the two flags
        /// cannot stand in for each other.
        /// </summary>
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
        /// Ladder is the only program type listed, even though SupportsLADorFBDMainWindow returns
        /// true.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes> { EnumProgramTypes.Ladder };
        }
               

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Both out strings are assigned from literals before returning true, so neither is ever
        /// null.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = "EX_MODULES_CONFIG_SHORT";
            toolTipID = "TT_121";
            return true;
        }

        /// <summary>
        /// Only AI 0 and 1 on C16, C24 and C40 report a range, 0 to 1000. Other addresses, and
        /// every address on C40 EJ, return false with both outputs set to 0.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    switch (address)
                    {
                        case 0:
                        case 1:
                            // Minimum 0 and maximum 1000 span 1001 values.
                            minimum = 0;
                            maximum = 1000;
                            return true;
                        default:
                            minimum = 0;
                            maximum = 0;
                            return false;
                    }
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    minimum = 0;
                    maximum = 0;
                    return false;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The defaults equal the limits. Both out pairs are zeroed whenever the result is false.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            // Chained assignment fills each pair at once. For address 0 on C16, minimum and
            // defaultMin are both 0, and maximum and defaultMax are both 1000.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    switch (address)
                    {
                        case 0:
                        case 1:
                            minimum = defaultMin = 0;
                            maximum = defaultMax = 1000;
                            return true;
                        default:
                            minimum = maximum = 0;
                            defaultMin = defaultMax = 0;
                            return false;
                    }
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    minimum = maximum = 0;
                    defaultMin = defaultMax = 0;
                    return false;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// AI 0 uses data D8057 and status D8059, and AI 1 uses D8058 and D8060. When this returns
        /// false, both outputs are empty strings, never null, and C40 EJ always returns false.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                    switch (addressAI)
                    {
                        // The data registers D8057 and D8058 are adjacent, and the status
                        // registers D8059 and D8060 follow them. So AI n uses data D8057 + n and
                        // status D8059 + n, for n of 0 or 1.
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
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        public int GetPortNumberForPassThrough()
        {
            // The pass-through port is fixed at 2538 and is not taken from settings.
            return 2538;  // Fixed for FC6A
        }

        public int GetMaxNumberOfSourceForNSET()
        {
            //NB.255
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// The first case calls the enum-typed overload with CPUBuiltIn, which returns {1} on C16,
        /// C24 and C40 and an empty list on C40 EJ. That overload's Cartridge case calls back here
        /// with CartridgeSlotAll, which does not call back, so the two overloads cannot loop.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    return GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);
                case EnumAnalogIOLocation.CartridgeSlotAll:
                    // The cartridge-wide list comes from a base class method, not from joining the
                    // per-slot cases below.
                    return GetAnalogInputAddressRangeBaseForCartridgeSlotAll();
                case EnumAnalogIOLocation.CartridgeSlot1:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            // Slot 1 gives AI 2 and 3 on every model, slot 2 gives 4 and 5 on C40
                            // and C40 EJ only, and slot 3 gives 6 and 7 on every model. Each slot
                            // n owns addresses 2n and 2n + 1.
                            return new List<int>() 
                            {
                                2,  // AI 2
                                3,  // AI 3
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumAnalogIOLocation.CartridgeSlot2:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            // C16 and C24 return an empty list instead of throwing. This matches
                            // the empty slot 2 results of the digital range and cartridge register
                            // methods.
                            return new List<int>();  // None
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>() 
                            {
                                4,  // AI 4
                                5,  // AI 5
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumAnalogIOLocation.CartridgeSlot3:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>() 
                            {
                                6,  // AI 6
                                7,  // AI 7
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<int>();
            }
        }

        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            // Output numbering per cartridge slot repeats the input numbering, with slot n owning
            // 2n and 2n + 1. The CPUBultIn case reaches the module overload, which returns an
            // empty list for every model.
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    return GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);
                case EnumAnalogIOLocation.CartridgeSlotAll:
                    return GetAnalogOutputAddressRangeBaseForCartridgeSlotAll();
                case EnumAnalogIOLocation.CartridgeSlot1:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>() 
                            {
                                2,  // AO 2
                                3,  // AO 3
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumAnalogIOLocation.CartridgeSlot2:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            return new List<int>();  // None
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>() 
                            {
                                4,  // AO 4
                                5,  // AO 5
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                case EnumAnalogIOLocation.CartridgeSlot3:
                    switch (this.PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            return new List<int>() 
                            {
                                6,  // AO 6
                                7,  // AO 7
                            };
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                default:
                    return new List<int>();
            }
        }
        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        /// <summary>
        /// Calendar changes from the monitor are on, alongside SupportsCalendarClockForFAS in the
        /// Function Area Settings.
        /// </summary>
        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            // This is the relay number only, 8020, without the M device symbol.
            return 8020;  // M
        }

        /// <summary>
        /// Both out values are always set. The default interface is USB with CDC and an ether type
        /// of 0.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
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

        /// <summary>
        /// This uses the same two-byte layout as the rung comment address.
        /// </summary>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;  // Bytes (One word for :Device type(1Byte), Address(1Byte))
        }

        /// <summary>
        /// Each slot maps to two data registers. Slot 2 exists only on C40 and C40 EJ. C16, C24 and
        /// unknown slots return an empty list.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // Slots 1 and 3 do not read PLCType, so they give registers on all four models. Only
            // slot 2 switches on the model, and any other slot value leaves li empty.
            var li = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    // Each slot's data and status pairs take four consecutive registers, starting
                    // at D8170 for slot 1, D8174 for slot 2 and D8178 for slot 3, a stride of
                    // four.
                    li.Add("D8170");
                    li.Add("D8171");
                    break;
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            // This break leaves only the inner switch. Control then reaches the
                            // outer break and returns the empty list.
                            break;
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            li.Add("D8174");
                            li.Add("D8175");
                            break;
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                    break;
                case EnumCartridgeSlotNo.Slot3:
                    li.Add("D8178");
                    li.Add("D8179");
                    break;
            }
            return li;
        }

        /// <summary>
        /// Status registers follow each slot's data pair: slot 1 data D8170-D8171 with status
        /// D8172-D8173. The slot rules match GetDataSpecialDataRegistersForAnalogIOCartridges.
        /// </summary>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            var li = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    // Each status pair sits two registers after its data pair: D8172 follows
                    // D8170, D8176 follows D8174 and D8180 follows D8178.
                    li.Add("D8172");
                    li.Add("D8173");
                    break;
                case EnumCartridgeSlotNo.Slot2:
                    switch (PLCType)
                    {
                        case EnumPLCTypes.FC6A_C16XXXE:
                        case EnumPLCTypes.FC6A_C24XXXE:
                            break;
                        case EnumPLCTypes.FC6A_C40XXXE:
                        case EnumPLCTypes.FC6A_C40XXXEJ:
                            li.Add("D8176");
                            li.Add("D8177");
                            break;
                        default:
                            throw new Exception("Invalid specification of PLC type.");
                    }
                    break;
                case EnumCartridgeSlotNo.Slot3:
                    li.Add("D8180");
                    li.Add("D8181");
                    break;
            }
            return li;
        }

        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// Values outside the two named display types fall back to the project window key.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTS_0";
                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";
                default:
                    return "INPUTS_0";
            }
        }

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

        /// <summary>
        /// The remote host list, email address book and recipe block and channel names are
        /// downloaded with comments, while text and EDS files are not.
        /// </summary>
        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            return true;
        }
        public bool SupportsEmailAddressBookForCommentsToDownload()
        {
            return true;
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
        /// Distinct keeps the first occurrence of each value in its place. A value added twice
        /// shows up once, in the position where it first appears.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            // Distinct for changing order of list
            return new List<int>() { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();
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
            // 2101 is only the default and can be changed in the port setting.
            return 2101;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// The per-model port sets must equal those in GetPLCCommunicationPortsForUseInSimulation.
        /// Only C40 adds port 3, and C40 EJ drops port 1. A fresh list is built on each call.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            // Port numbers of 0, negative numbers and anything above 9 return false on every
            // model, since no list holds them.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC6A_C16XXXE:
                    return new List<int> { 1, 2, 4, 5, 6, 7, 8, 9 }.Contains(portNo);
                case EnumPLCTypes.FC6A_C24XXXE:
                    return new List<int> { 1, 2, 4, 5, 6, 7, 8, 9 }.Contains(portNo);
                case EnumPLCTypes.FC6A_C40XXXE:
                    return new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9 }.Contains(portNo);
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return new List<int> { 2, 3, 4, 5, 6, 7, 8, 9 }.Contains(portNo);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsExportExpansionModuleList()
        {
            return true;
        }
    }
}

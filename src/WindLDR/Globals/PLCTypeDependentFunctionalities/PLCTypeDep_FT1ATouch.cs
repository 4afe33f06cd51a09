/*
 * Answers every capability and setting query the editor makes about the FT1A_TOUCH controller
 * type, through the IPLCTypeDependentFunctionality members implemented on top of PLCTypeDep_Base.
 * Most answers are fixed constants, empty collections or NotSupported values. The rest depend on
 * one private field holding FT1A_X12 or FT1A_X14, or on GlobalFunctions.IsFBDProgram. That
 * function is read on every call, so those answers follow whatever program kind is open at that
 * moment. A caller constructs the object with FT1A_TOUCH, optionally calls SetFT1ATouchType, and
 * then queries; without the setter every model-dependent answer is the FT1A_X14 one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Functions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    // The capability enums this class names through Enums are declared in this namespace.
    using Enums = WindLDR.Globals.PLCTypeDependentFunctionalities;

    /// <summary>
    /// Holds no state besides the model field, so one instance can answer any number of queries in
    /// any order. A few members hand back the results of analog address helpers inherited from
    /// PLCTypeDep_Base without changing them. Inside this namespace the name Enums resolves to the
    /// alias declared just above the class, so members that need the controller-type or data-type
    /// enums spell out Globals.Enums instead.
    /// </summary>
    public class PLCTypeDep_FT1ATouch : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// Defaults to FT1A_X14, so any query made before SetFT1ATouchType gets the FT1A_X14
        /// answer. Every member whose answer differs between models switches on this field. The
        /// setter admits only FT1A_X12 and FT1A_X14, which is why those switches treat any other
        /// value as an error and throw.
        /// </summary>
        EnumFT1ATouchTypes FT1ATouchType = EnumFT1ATouchTypes.FT1A_X14;

        /// <summary>
        /// The base constructor receives the type before the check below runs, so a wrong type
        /// still reaches PLCTypeDep_Base and only then fails with a plain System.Exception; the
        /// caller gets no object in that case.
        /// </summary>
        public PLCTypeDep_FT1ATouch(Globals.Enums.EnumPLCTypes type)
            : base(type)
        {
            if (type != Globals.Enums.EnumPLCTypes.FT1A_TOUCH)
            {
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Validates before assigning, so a rejected value leaves the previous model in place. A
        /// change affects only later calls; lists already returned by earlier queries were built
        /// for the model current at that time and are not revisited.
        /// </summary>
        public void SetFT1ATouchType(EnumFT1ATouchTypes argFT1ATouchType)
        {
            if (argFT1ATouchType != EnumFT1ATouchTypes.FT1A_X12 && argFT1ATouchType != EnumFT1ATouchTypes.FT1A_X14)
            {
                throw new Exception("Invalid specification of FT1A Touch type.");
            }

            this.FT1ATouchType = argFT1ATouchType;
        }

        /// <summary>
        /// Throws for every flag value, because this type keeps program code and comment data apart
        /// (see IsCommentDataSavedAsCMTSeparately). Callers must use GetMaxUserProgramSize and
        /// GetMaxCommentDataSize and must not expect a combined limit from this class.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            throw new Exception("N/A because COD and CMT are separated.");
        }
        /// <summary>
        /// The flag is ignored; the limit depends only on the program kind at the time of the call.
        /// A non-FBD program gets 94800 and an FBD program gets 38000, so the same project can see
        /// different limits if its program kind changes between calls.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            if (!GlobalFunctions.IsFBDProgram())
            {
                return 94800;
            }
            else
            {
                return 38000;
            }
        }

        /// <summary>
        /// Zero for every flag value; together with the throwing total-size query, this class gives
        /// no usable size figure for comment data.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            return 0;
        }
        /// <summary>
        /// The FAS flags that follow are constants, apart from the cartridge-related ones that read
        /// the model field.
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
            return false;
        }
        /// <summary>
        /// FT1A_X12 has no cartridge support and FT1A_X14 does. Keep this in step with
        /// GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings and
        /// SupportsAnalogDigitalCartridgesForFAS, which split the two models the same way.
        /// </summary>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return false;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        public bool SupportsDeviceSettingsForFAS()
        {
            return false;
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
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return false;
        }
        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }
        /// <summary>
        /// FT1A_X14 maps to CartridgesOnly rather than to any modules value, in line with
        /// SupportsExpansionModules returning false for every model.
        /// </summary>
        public Enums.EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return Enums.EnumModulesCartridgesSupportedTypes.NotSupported;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return Enums.EnumModulesCartridgesSupportedTypes.CartridgesOnly;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Same split as the other cartridge queries: false for FT1A_X12, true for FT1A_X14.
        /// SupportsDigitalIOCartridge and SupportsAnalogIOCartridge give the same answers for slots
        /// on the CPU.
        /// </summary>
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return false;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return false;
        }
        public bool SupportsProgramProtectionForFAS()
        {
            return false;
        }
        public bool SupportsExpansionDataRegisterForFAS()
        {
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
            return true;
        }
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }
        /// <summary>
        /// An empty list rather than null, so callers can enumerate it without a null check. Every
        /// unsupported list query in this class follows the same convention.
        /// </summary>
        public List<Enums.EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<Enums.EnumUserAccountSettingsFunctions>();
        }
        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Returns the pair (0, 0) for every range type, including values other than Range1 and
        /// Range2, so it never throws, unlike GetDataRegisterItemsForMemoryBackup.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(Enums.EnumFASMemoryBackUpRangeType rangeType)
        {
            return Tuple.Create(0, 0);
        }
        /// <summary>
        /// Range1 yields three item keys and Range2 an empty list. Any other range type throws
        /// NotImplementedException, so callers should pass only those two values.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(Enums.EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case Enums.EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>() { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" };
                case Enums.EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>();
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Group 1 offers two items, and groups 2 to 5 offer five. Group 6 and any other number,
        /// including 0 or a negative, fall to the single Off item, so the list is never empty. For
        /// example, groupNo 3 gives NormalInput, SinglePhaseHighSpeedCounter, CatchInput,
        /// InterruptInput and FrequencyMeasurement, in that order.
        /// </summary>
        public List<Enums.EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            var retval = new List<Enums.EnumSpecialInputItems>();

            switch (groupNo)
            {
                // Group 1 is the only group with the two-phase counter.
                // GetGroupNoListForAvailableUseHSCResetInput lists only this group for the reset
                // input.
                case 1:
                    retval.Add(Enums.EnumSpecialInputItems.NormalInput);
                    retval.Add(Enums.EnumSpecialInputItems.TwoPhaseHighSpeedCounter);
                    break;

                // Only groups 2 to 5 list InterruptInput, and
                // GetSpecialInternalRelayOfInterruptInputStatus returns a relay name for exactly
                // these four groups.
                case 2:
                case 3:
                case 4:
                case 5:
                    retval.Add(Enums.EnumSpecialInputItems.NormalInput);
                    retval.Add(Enums.EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    retval.Add(Enums.EnumSpecialInputItems.CatchInput);
                    retval.Add(Enums.EnumSpecialInputItems.InterruptInput);
                    retval.Add(Enums.EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                // Case 6 shares the default body, so group 6 behaves exactly like an unknown group
                // number.
                case 6:
                default:
                    retval.Add(Enums.EnumSpecialInputItems.Off);
                    break;
            }

            return retval;
        }
        public bool SupportsDeviceData()
        {
            return false;
        }
        public bool SupportsScript()
        {
            return true;
        }
        public bool SupportsAsWordOfScript()
        {
            return false;
        }
        public bool SupportsAsIntegerOfScript()
        {
            return false;
        }
        public bool SupportsAsDoublewordOfScript()
        {
            return false;
        }
        public bool SupportsAsLongOfScript()
        {
            return false;
        }
        public bool SupportsAsFloatOfScript()
        {
            return false;
        }
        public bool SupportsRecipe()
        {
            return false;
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
        /// Builds a new dictionary on each call, with five entries: four input interrupts and the
        /// timer interrupt. Item1 is a digit string and is empty for the Timer entry, so code that
        /// parses or concatenates Item1 must allow an empty value. Item2 and Item3 are the text
        /// keys paired with each entry.
        /// </summary>
        public Dictionary<Enums.EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            return new Dictionary<Enums.EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
            {
                { Enums.EnumInterruptItemsForDIEI.I2, Tuple.Create(      "2", "INTERRUPT_INPUT I2_0_FT1A",          "INTERRUPT INPUT I3_0")},
                { Enums.EnumInterruptItemsForDIEI.I3, Tuple.Create(      "3", "INTERRUPT_INPUT I3_0_FT1A",          "INTERRUPT INPUT I4_0")},
                { Enums.EnumInterruptItemsForDIEI.I4, Tuple.Create(      "4", "INTERRUPT_INPUT I4_0_FT1A_DISPLAY",  "INTERRUPT INPUT I5_0")},
                { Enums.EnumInterruptItemsForDIEI.I5, Tuple.Create(      "5", "INTERRUPT_INPUT I5_0_FT1A_DISPLAY",  "INTERRUPT INPUT I6_0")},
                { Enums.EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty,  "TIMER INTERRUPT_0",                   "TIMER INTERRUPT_0")}
            };
        }
        /// <summary>
        /// PULS, PWM, RAMP and ZRN are all unsupported here. Their mode and selection lists are
        /// empty, their control-register and last-digit queries return NotSupported values, and
        /// their dialog style queries further down also return NotSupported.
        /// </summary>
        public List<Enums.EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<Enums.EnumSupportedModesForPULS>();
        }
        /// <summary>
        /// modeNo is ignored; all three outputs are zero for any mode, the same pattern as every
        /// other pulse frequency query below.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        /// <summary>
        /// Both out lists are new and empty, so callers get enumerable results rather than null.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            PULSNumberList = new List<int>();
            deviceList = new List<int>();
        }
        /// <summary>
        /// offsetAddress is ignored; every offset reports NotSupported.
        /// </summary>
        public Enums.EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            return Enums.EnumSettingNameForPULSControlRegister.NotSupported;
        }
        /// <summary>
        /// Reports NotSupportedInstructions rather than a digit rule, consistent with the empty
        /// PULS selection lists above.
        /// </summary>
        public Enums.EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return Enums.EnumLastDigit.NotSupportedInstructions;
        }
        public List<Enums.EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<Enums.EnumFunctionItemsForPULS>();
        }
        public List<Enums.EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<Enums.EnumSupportedModesForPWM>();
        }
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>();
            deviceList = new List<int>();
        }
        public Enums.EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return Enums.EnumLastDigit.NotSupportedInstructions;
        }
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        /// <summary>
        /// Every numeric output is zero, but unitType is still set to per100, because C# requires
        /// every out parameter to be assigned before the method returns.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out Enums.EnumRatioUnitsType unitType)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            unitType = Enums.EnumRatioUnitsType.per100;
        }
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>();
        }
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int>();
            deviceList = new List<int>();
        }
        public List<Enums.EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<Enums.EnumSupportedModesForRAMP>();
        }
        public Enums.EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            return Enums.EnumSettingNameForRAMPControlRegister.NotSupported;
        }
        public Enums.EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return Enums.EnumLastDigit.NotSupportedInstructions;
        }
        public List<Enums.EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<Enums.EnumFunctionItemsForRAMP>();
        }
        /// <summary>
        /// modeNo is ignored here and in the RAMP 3 and 4 query below; the outputs are zero for
        /// every mode.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        /// <summary>
        /// RAMPNumber is ignored; every RAMP number gets an empty list.
        /// </summary>
        public List<Enums.EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<Enums.EnumReversibleControlEnableTypeForRAMP>();
        }
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            ZRNNumberList = new List<int>();
            deviceList = new List<int>();
        }
        public List<Enums.EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<Enums.EnumSupportedModesForZRN>();
        }
        public Enums.EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            return Enums.EnumSettingNameForZRNControlRegister.NotSupported;
        }
        public Enums.EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return Enums.EnumLastDigit.NotSupportedInstructions;
        }
        public List<Enums.EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<Enums.EnumFunctionItemsForZRN>();
        }
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        public List<Enums.EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<Enums.EnumReversibleControlEnableTypeForZRN>();
        }
        public List<Enums.EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<Enums.EnumReversibleControlEnableTypeForZRN>();
        }
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }
        /// <summary>
        /// Only FT1A_X14 offers a module, the CPU module. FT1A_X12 gets an empty list, which
        /// matches GetSupportedPIDAName returning NotSupported for that model.
        /// </summary>
        public List<Enums.EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<Enums.EnumModuleItemsOfAnalogInputForPIDA>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    return new List<Enums.EnumModuleItemsOfAnalogInputForPIDA>()
                    { 
                        Enums.EnumModuleItemsOfAnalogInputForPIDA.CPUModule
                    };

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
        /// <summary>
        /// For FT1A_X12, every module type yields an empty list. For FT1A_X14, the CPU-or-HMI and
        /// Cartridge cases return the inherited base helpers' lists, and the built-in case returns
        /// addresses 0 and 1. The FC6AExpansionModule case and any other value return an empty
        /// list. The built-in addresses 0 and 1 are the same ones that
        /// GetConfigurableResolutionForAIBinaryData and
        /// GetSpecialDataRegistersForAnalogInputAddress accept.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(Enums.EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<int>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (moduleType)
                    {
                        case Enums.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                            return this.GetAnalogInputAddressRangeBase();
                        case Enums.EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                            return new List<int>();
                        case Enums.EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                            // The same pair is returned when GetAnalogInputAddressRange is asked
                            // for EnumAnalogIOLocation.CPUBultIn, because that overload delegates
                            // here.
                            return new List<int>() { 0, 1 };
                        case Enums.EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                            return this.GetAnalogInputAddressRangeBaseForCartridgeSlotAll();
                        default:
                            return new List<int>();
                    }

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }
        public List<Enums.EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<Enums.EnumModuleItemsOfAnalogOutputForPIDA>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    return new List<Enums.EnumModuleItemsOfAnalogOutputForPIDA>()
                    { 
                        Enums.EnumModuleItemsOfAnalogOutputForPIDA.CPUModule
                    };

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
        /// <summary>
        /// Same structure as the input query: empty for FT1A_X12, and for FT1A_X14 the CPU-or-HMI
        /// base helper, built-in addresses 0 and 1, or the cartridge list, with an empty list for
        /// every other module type.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(Enums.EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<int>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (moduleType)
                    {
                        case Enums.EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                            return this.GetAnalogOutputAddressRangeBase();
                        case Enums.EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                            return new List<int>();
                        case Enums.EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                            return new List<int>() { 0, 1 };
                        case Enums.EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                            // Goes through the EnumAnalogIOLocation overload rather than calling
                            // the base helper directly. Trace for FT1A_X14: Cartridge here calls
                            // that overload with CartridgeSlotAll, which returns
                            // GetAnalogOutputAddressRangeBaseForCartridgeSlotAll(), so no call
                            // cycle arises. The input version reaches its matching base helper
                            // directly.
                            return this.GetAnalogOutputAddressRange(Enums.EnumAnalogIOLocation.CartridgeSlotAll);
                        default:
                            return new List<int>();
                    }

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }
        public List<Enums.EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<Enums.EnumModuleItemsOfAnalogInputForPIDD>();
        }
        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }
        public List<Enums.EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<Enums.EnumModuleItemsOfAnalogOutputForPIDD>();
        }
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }
        /// <summary>
        /// The END code is four zero bytes, regardless of program.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[4] { 0, 0, 0, 0 };
        }
        /// <summary>
        /// Eight bytes, of which only the last varies: it is programID cast to byte. In the default
        /// unchecked context that cast keeps only the low 8 bits, so 300 becomes 44 and 256 becomes
        /// 0.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            return new byte[]
            {
                0x3F,
                0x00,
                0x01,
                0x00,
                0x56,
                0x03,
                0x00,
                (byte)programID
            };
        }
        /// <summary>
        /// Fixed eight bytes with no parameter, the same length as the LABEL code above.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[]
            {
                0x42,
                0x00,
                0x01,
                0x00,
                0x56,
                0x04,
                0x00,
                0x00,
            };
        }
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }
        /// <summary>
        /// Download, program verify, ribbon transfer and upload, and the three comment-data size
        /// displays, all report false for this type.
        /// </summary>
        public bool SupportsDownload()
        {
            return false;
        }
        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return false;
        }
        public bool SupportsTransferForRibbonOnline()
        {
            return false;
        }
        public bool SupportsUploadForRibbonTransfer()
        {
            return false;
        }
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
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }
        public bool SupportsRunTimeProgram()
        {
            return false;
        }
        public List<Enums.EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            return new List<Enums.EnumSupportedDeviceTypesForDeviceDataList>();
        }
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return false;
        }
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return false;
        }
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return false;
        }
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return false;
        }
        public bool SupportsReadProtectionForPLCStatus()
        {
            return false;
        }
        /// <summary>
        /// Returns fifteen positional entries. Positions without a message hold NotSupported with
        /// an empty string, so removing or reordering a placeholder shifts every later entry.
        /// Because NotSupported appears in several positions, callers cannot look entries up by
        /// enum value alone.
        /// </summary>
        public List<Tuple<Enums.EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            return new List<Tuple<Enums.EnumGeneralError, string>>() 
            {
                Tuple.Create(Enums.EnumGeneralError.PowerFailure,                       "IDS_M97Error001"),
                Tuple.Create(Enums.EnumGeneralError.WatchdogTimerError,                 "IDS_M97Error002"),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
                Tuple.Create(Enums.EnumGeneralError.UserProgramCRCError,                "IDS_FT1AGeneralError003"),
                Tuple.Create(Enums.EnumGeneralError.TIMCNTPresetValueSumCheckError,     "IDS_FT1AGeneralError004"),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
                Tuple.Create(Enums.EnumGeneralError.KeepDataError,                      "IDS_FT1AGeneralError005"),
                Tuple.Create(Enums.EnumGeneralError.UserOrLadderProgramSyntaxError,     "IDS_M97Error008"),
                Tuple.Create(Enums.EnumGeneralError.UserProgramDownloadedError,         "IDS_FT1AGeneralError007"),
                Tuple.Create(Enums.EnumGeneralError.SystemError,                        "IDS_FT1AGeneralError008"),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
                Tuple.Create(Enums.EnumGeneralError.UserOrLadderProgramExecutionError,  "IDS_M97Error015"),
                Tuple.Create(Enums.EnumGeneralError.NotSupported,                       string.Empty),
            };
        }
        /// <summary>
        /// Codes with no case fall through to the default key: 0, negatives, 11, 15, 17, 24, 33, 37
        /// to 40, and anything above 45. For example, 8 returns IDS_UserSyntaxError_121, while 11
        /// returns IDS_UserSyntaxError_075.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            switch (errorCode)
            {
                case 1:
                    return "IDS_UserSyntaxError_076";//HSCPSET

                case 2:
                    return "IDS_UserSyntaxError_077";//HSCRP

                case 3:
                    return "IDS_UserSyntaxError_078";//HSCPST

                case 4:
                    return "IDS_UserSyntaxError_079";//HSCSET

                case 5:
                    return "IDS_UserSyntaxError_080";//HSCST

                case 6:
                    return "IDS_UserSyntaxError_081";//INTA

                case 7:
                    return "IDS_UserSyntaxError_082";//INTF

                case 8:
                    return "IDS_UserSyntaxError_121";//INTTIMD

                case 9:
                    return "IDS_UserSyntaxError_122";//INTTIME

                case 10:
                    return "IDS_UserSyntaxError_123";//INTTIMW

                case 12:
                    return "IDS_UserSyntaxError_087";//TRC

                case 13:
                    return "IDS_UserSyntaxError_088";//TRD

                case 14:
                    return "IDS_UserSyntaxError_124";//TRP

                case 16:
                    return "IDS_ExecutionError_016";

                case 18:
                    return "IDS_ExecutionError_018";

                case 19:
                    return "IDS_ExecutionError_019";//TOY Clock

                case 20:
                    return "IDS_UserSyntaxError_125";

                case 21:
                    return "IDS_UserSyntaxError_110";//UIFR

                case 22:
                    return "IDS_UserSyntaxError_111";//UIFW

                case 23:
                    return "IDS_UserSyntaxError_112";//UNIRD

                case 25:
                    return "IDS_UserSyntaxError_114";//UNIWT

                case 26:
                    return "IDS_UserSyntaxError_115";//UNISND

                case 27:
                    return "IDS_UserSyntaxError_116";//UNIRCV

                case 28:
                    return "IDS_UserSyntaxError_126";

                case 29:
                    return "IDS_UserSyntaxError_118";//UNIEWT

                case 30:
                    return "IDS_UserSyntaxError_119";//UNIERD

                case 31:
                    return "IDS_UserSyntaxError_127";

                case 32:
                    return "IDS_UserSyntaxError_128";

                case 34:
                    return "IDS_UserSyntaxError_129";

                case 35:
                    return "IDS_UserSyntaxError_130";

                case 36:
                    return "IDS_UserSyntaxError_131";

                case 41:
                    return "IDS_UserSyntaxError_132";

                case 42:
                    return "IDS_Script_Execution_Error_42";

                case 43:
                    return "IDS_RCMP_EXECUTION_ERROR_0";

                case 44:
                    return "IDS_SFR_EXECUTION_ERROR_0";

                case 45:
                    return "IDS_RPULS_EXECUTION_ERROR_0";

                default:
                    return "IDS_UserSyntaxError_075";//Undefined Error
            }
        }
        public bool SupportsClearDataForPLCMaintenance()
        {
            return false;
        }
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return false;
        }
        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return false;
        }
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }
        /// <summary>
        /// The flag is ignored; online edit reports false for any value.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return false;
        }
        /// <summary>
        /// systemVersion is ignored; forced I/O reports false for every version.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return false;
        }
        /// <summary>
        /// True only for FT1A_X14, the model that also returns PID from GetSupportedPIDAName.
        /// </summary>
        public bool SupportsPIDMonitor()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return false;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return true;

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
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
            return false;
        }
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return false;
        }
        /// <summary>
        /// Groups 2 to 5 map to consecutive relays M8071 to M8074, group n giving M807 followed by
        /// n minus 1, so group 4 gives M8073. Group 1, group 6 and any other number give an empty
        /// string, so callers must treat an empty result as no relay. These are the same groups
        /// whose function list includes InterruptInput.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            switch (groupNo)
            {
                case 1:
                    return string.Empty;

                case 2:
                    return "M8071";

                case 3:
                    return "M8072";

                case 4:
                    return "M8073";

                case 5:
                    return "M8074";

                case 6:
                    return string.Empty;

                default:
                    return string.Empty;
            }
        }
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            return new List<int>();
        }
        public bool SupportsAsInterface()
        {
            return false;
        }
        public bool SupportsSerialForCommunicationSetting()
        {
            return false;
        }
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return false;
        }
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return false;
        }
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(false, false);
        }
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return false;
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
            return false;
        }
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return false;
        }
        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return false;
        }
        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return false;
        }
        /// <summary>
        /// Unlisted help types return false. Three answers depend on IsFBDProgram at call time. The
        /// basic and advanced instruction overviews are offered only for a non-FBD program, and the
        /// function block overview only for an FBD one, so exactly one of the two groups is
        /// available at any moment.
        /// </summary>
        public bool SupportsHelpInHelpMenu(Enums.EnumHelpType plcHelpType)
        {
            switch (plcHelpType)
            {
                //PLC Help
                case Enums.EnumHelpType.PLCHelp_FT1ASmartAXISTouch:
                    return true;
                case Enums.EnumHelpType.PLCHelp_FT1ASmartAXISLadder:
                    return true;
                case Enums.EnumHelpType.PLCHelp_FT1ASmartAXISFBD:
                    return true;

                //Function Help
                case Enums.EnumHelpType.FunctionHelp_WindLDRHelp:
                    return true;
                case Enums.EnumHelpType.FunctionHelp_Shortcut:
                    return true;
                case Enums.EnumHelpType.FunctionHelp_SpecialInternalRelays:
                    return true;
                case Enums.EnumHelpType.FunctionHelp_SpecialDataRegisters:
                    return true;
                case Enums.EnumHelpType.FunctionHelp_BasicInstructionsOverview:
                    return !GlobalFunctions.IsFBDProgram(); //LAD or SFC
                case Enums.EnumHelpType.FunctionHelp_AdvancedInstructionsOverview:
                    return !GlobalFunctions.IsFBDProgram(); //LAD or SFC
                case Enums.EnumHelpType.FunctionHelp_FunctionBlocksOverview:
                    return GlobalFunctions.IsFBDProgram(); //FBD

                //Menu Item Help
                case Enums.EnumHelpType.MenuItemHelp_AboutWindLDR:
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// Comment data is kept in its own CMT file, downloading it is Required, and its size must
        /// meet the Alignment4n rule. This is the same separation that makes GetMaxTotalProgramSize
        /// throw.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return true;
        }
        public Enums.EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return Enums.EnumOperationTypeForDownloadingCommentData.Required;
        }
        public Enums.EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return Enums.EnumCommentSizeMustBe.Alignment4n;
        }
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }
        /// <summary>
        /// False, consistent with the OnHMI slot type getting false in the cartridge queries and
        /// with the HMI slot range queries returning empty lists.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return false;
        }
        /// <summary>
        /// The slot type decides first. OnHMI and any value other than OnCPU give false for both
        /// models, and only OnCPU consults the model, giving true for FT1A_X14.
        /// SupportsAnalogIOCartridge below follows the same rule.
        /// </summary>
        public bool SupportsDigitalIOCartridge(Enums.EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case Enums.EnumCartridgeSlotType.OnHMI:
                    return false;

                case Enums.EnumCartridgeSlotType.OnCPU:
                    switch (this.FT1ATouchType)
                    {
                        case EnumFT1ATouchTypes.FT1A_X12:
                            return false;

                        case EnumFT1ATouchTypes.FT1A_X14:
                            return true;

                        default:
                            throw new Exception("Invalid specification of FT1A Touch type.");
                    }

                default:
                    return false;
            }
        }
        public bool SupportsAnalogIOCartridge(Enums.EnumCartridgeSlotType cartridgeSlotType)
        {
            switch (cartridgeSlotType)
            {
                case Enums.EnumCartridgeSlotType.OnHMI:
                    return false;

                case Enums.EnumCartridgeSlotType.OnCPU:
                    switch (this.FT1ATouchType)
                    {
                        case EnumFT1ATouchTypes.FT1A_X12:
                            return false;

                        case EnumFT1ATouchTypes.FT1A_X14:
                            return true;

                        default:
                            throw new Exception("Invalid specification of FT1A Touch type.");
                    }

                default:
                    return false;
            }
        }
        /// <summary>
        /// cartridgeSlotType is ignored; communication cartridges report false for every slot type.
        /// </summary>
        public bool SupportsCommunicationCartridge(Enums.EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }
        public string GetSymbolOfInputDevice()
        {
            return "I";
        }
        /// <summary>
        /// Passes 0 and 7 to the shared helper on PLCTypeDependentFunctionality. The CPU cartridge
        /// slot inputs below pass 10 to 13 and 14 to 17, so the bounds given in this class do not
        /// overlap.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
        }
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }
        /// <summary>
        /// Slot3 and any other slot number get an empty list rather than an exception. The model
        /// field is not read here, so the ranges are the same for both models.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(Enums.EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case Enums.EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(10, 13);

                case Enums.EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);

                default:
                    return new List<int>();
            }
        }
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(Enums.EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(Enums.EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }
        /// <summary>
        /// Bounds 0 to 3 here, and 4 to 7 and 10 to 13 for the CPU cartridge slots below, again
        /// without overlap.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 3);
        }
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(Enums.EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case Enums.EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(4, 7);

                case Enums.EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(10, 13);

                default:
                    return new List<int>();
            }
        }
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(Enums.EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(Enums.EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Only the single-phase group type gets a list, holding AddingCounter alone; every other
        /// group type gets an empty list.
        /// </summary>
        public List<Enums.EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(Enums.EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                case Enums.EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<Enums.EnumCountingModeForHighSpeedCounter>()
                    {
                        Enums.EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };

                default:
                    return new List<Enums.EnumCountingModeForHighSpeedCounter>();
            }
        }
        /// <summary>
        /// Only group 1, the group that GetAvailableFunctionListsOfSpecialInputs gives the
        /// two-phase counter, may use the reset input.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>()
            {
                1
            };
        }
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }
        /// <summary>
        /// A fixed limit of 256, independent of program kind and model.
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
        /// Both this and GetSizeOfAddressForTagNamesAndCommentsInCMTStruct return 2, so
        /// rung-comment addresses and tag or comment addresses in the CMT structure use the same
        /// size.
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
            return !GlobalFunctions.IsFBDProgram(); //LAD or SFC
        }
        public string GetDefaultProjectName()
        {
            return "Controller.pjw";
        }
        /// <summary>
        /// The mode argument is ignored, including its default of Both; every call gets Unused and
        /// RemoteIOMaster, in that order.
        /// </summary>
        public List<Enums.EnumConnectionType> GetConnectionsModeListForConnectionSettings(Enums.EnumConnectionMode mode = Enums.EnumConnectionMode.Both)
        {
            return new List<Enums.EnumConnectionType>()
            {
                Enums.EnumConnectionType.Unused,
                Enums.EnumConnectionType.RemoteIOMaster
            };
        }
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }
        public bool SupportsExpansionModules()
        {
            return false;
        }
        /// <summary>
        /// Written with Globals.Enums because the Enums alias inside this namespace points
        /// elsewhere. Counter instructions accept Word and Double.
        /// </summary>
        public List<Globals.Enums.EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<Globals.Enums.EnumDataTypes>() { Globals.Enums.EnumDataTypes.Word, Globals.Enums.EnumDataTypes.Double };
        }
        /// <summary>
        /// All five IBMV and IBMVN operand options are enabled, consistent with
        /// GetAvailableTypesInIBMVDialog offering IMOV_IMOVN_IBMV_IBMVN.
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
        public Enums.EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return Enums.EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }
        /// <summary>
        /// The PULS, PWM, RAMP and ZRN dialog styles are all NotSupported, matching the empty mode
        /// lists above; only BCDLS gets a style.
        /// </summary>
        public Enums.EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return Enums.EnumPULSDialogBoxStyleTypes.NotSupported;
        }
        public Enums.EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return Enums.EnumPWMDialogBoxStyleTypes.NotSupported;
        }
        public Enums.EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return Enums.EnumRAMPDialogBoxStyleTypes.NotSupported;
        }
        public Enums.EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return Enums.EnumZRNDialogBoxStyleTypes.NotSupported;
        }
        public List<Enums.EnumPrograms> GetMonitorablePrograms()
        {
            return new List<Enums.EnumPrograms>()
            {
                Enums.EnumPrograms.MainProgram,
                Enums.EnumPrograms.SubroutineProgram
            };
        }
        /// <summary>
        /// Together with the instruction limit below, this allows at most 4 ladder lines per
        /// circuit, each holding up to 11 instructions, which bounds a circuit at 44 instruction
        /// positions.
        /// </summary>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 4;
        }
        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 11;// Total 11 instructions including the empty ones
        }
        public bool SupportsAppMenuNew()
        {
            return false;
        }
        public bool SupportsAppMenuOpen()
        {
            return false;
        }
        public bool SupportsAppMenuSave()
        {
            return false;
        }
        /// <summary>
        /// The only application-menu file command that can be true, and only while IsFBDProgram
        /// reports false at the time of the call.
        /// </summary>
        public bool SupportsAppMenuSaveAs()
        {
            return !GlobalFunctions.IsFBDProgram(); //LAD or SFC
        }
        public bool SupportsAppMenuSaveAsDownloader()
        {
            return false;
        }
        public bool SupportsAppMenuClose()
        {
            return false;
        }
        public bool SupportsAutoSave()
        {
            return false;
        }
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }
        /// <summary>
        /// coilType is compared against raw codes. 1309 yields groups 1 to 5, while 1314, like any
        /// other code, yields an empty list. Groups 1 to 5 are the ones
        /// GetCorrespondingSpecialDataRegisterForHSCRF maps to register pairs.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            switch (coilType)
            {
                case 1309://HSCRF
                    return new List<int>()
                    {
                        1,
                        2,
                        3,
                        4,
                        5
                    };

                case 1314://FRQRF
                default:
                    return new List<int>();
            }
        }
        public bool SupportsNV4Interface()
        {
            return false;
        }
        public Enums.EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return Enums.EnumMnemonicsAddressUnit.Bytes;
        }
        public bool SupportsPLCNetworkSetting()
        {
            return false;
        }
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV_FT1A";
        }
        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }
        public Enums.EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return Enums.EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }
        public Enums.EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return Enums.EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }
        /// <summary>
        /// PID for FT1A_X14 and NotSupported for FT1A_X12. Keep this in step with the PIDA module
        /// lists and SupportsPIDMonitor, which split the same way.
        /// </summary>
        public Enums.EnumSupportedPIDAName GetSupportedPIDAName()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return Enums.EnumSupportedPIDAName.NotSupported;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return Enums.EnumSupportedPIDAName.PID;

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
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
        /// Each of groups 1 to 5 gets two registers in a fixed order. Any other group number,
        /// including 0, gets an empty list rather than an error. For example, group 3 returns D8068
        /// then D8069.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            var retval = new List<string>();

            switch (groupNo)
            {
                case 1:
                    retval.Add("D8050");
                    retval.Add("D8051");
                    break;

                case 2:
                    retval.Add("D8056");
                    retval.Add("D8057");
                    break;

                case 3:
                    retval.Add("D8068");
                    retval.Add("D8069");
                    break;

                case 4:
                    retval.Add("D8134");
                    retval.Add("D8135");
                    break;

                case 5:
                    retval.Add("D8140");
                    retval.Add("D8141");
                    break;
            }

            return retval;
        }
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            return new List<string>();
        }
        public Enums.PLCSSeries GetPLCSeries()
        {
            return Enums.PLCSSeries.FT1A;
        }
        /// <summary>
        /// Only FT1A_X14 gets a module configuration mode, EditorOnFAS; FT1A_X12 gets NotSupported.
        /// </summary>
        public Enums.EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return Enums.EnumModuleConfigurationMode.NotSupported;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return Enums.EnumModuleConfigurationMode.EditorOnFAS;

                default:
                    throw new Exception("Invalid specification of FT1A Touch type.");
            }
        }
        public Enums.EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return Enums.EnumDeviceAddressFormat.FC5ABookFormat;
        }
        public Enums.MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return Enums.MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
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
        public bool SupportsEthernetPortNumber()
        {
            return true;
        }
        public bool SupportsDownloadSystemSoftware()
        {
            return false;
        }
        public Enums.EnumDataTypesFormat GetDataTypesFormat()
        {
            return Enums.EnumDataTypesFormat.WindLDRFormat;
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
            return false;
        }
        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }
        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }
        public Enums.EnumPJWFileType GetPJWFileType()
        {
            return Enums.EnumPJWFileType.PartOfNV3Project;
        }
        public Enums.EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return Enums.EnumNameAndCtrlSaveAsButton.ExportButton;
        }
        /// <summary>
        /// Ladder and FBD, in that order. IsFBDProgram, consulted by several queries in this class,
        /// tells which of these two kinds is current.
        /// </summary>
        public List<Enums.EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<Enums.EnumProgramTypes>()
            {
                Enums.EnumProgramTypes.Ladder,
                Enums.EnumProgramTypes.FBD,
            };
        }
        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }
        /// <summary>
        /// Both out strings are empty and the result is false, so callers get no resource text for
        /// this type.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = string.Empty;
            toolTipID = string.Empty;

            return false;
        }
        /// <summary>
        /// Addresses 0 and 1, the built-in analog inputs reported by GetAnalogInputAddressRange,
        /// get a range of 0 to 1000 and true. Any other address gets 0 and 0 with false, so callers
        /// should test the return value before using the bounds. The model field is not read, so
        /// FT1A_X12 gets the same answer.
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
        /// All four outputs are zero and the result is false for every address.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            minimum = defaultMin = 0;
            maximum = defaultMax = 0;

            return false;
        }
        /// <summary>
        /// Address 0 gives data D8040 with status D8042, and address 1 gives data D8041 with status
        /// D8043, so each status register sits two above its data register. Other addresses give
        /// empty strings and false.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            switch (addressAI)
            {
                case 0:
                    data = "D8040";
                    status = "D8042";
                    return true;

                case 1:
                    data = "D8041";
                    status = "D8043";
                    return true;

                default:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
            }
        }
        public int GetPortNumberForPassThrough()
        {
            return -1;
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
        /// This overload is chosen by the EnumAnalogIOLocation argument type. For FT1A_X14,
        /// CPUBultIn delegates to the module-type overload with CPUBuiltIn and so returns 0 and 1,
        /// and CartridgeSlotAll uses the base helper. Slot 1 gives 2 and 3, slot 2 gives 4 and 5,
        /// and slot 3 or any other location gives an empty list. FT1A_X12 gets an empty list for
        /// every location.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(Enums.EnumAnalogIOLocation location)
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<int>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (location)
                    {
                        case Enums.EnumAnalogIOLocation.CPUBultIn:
                            return this.GetAnalogInputAddressRange(Enums.EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);

                        case Enums.EnumAnalogIOLocation.CartridgeSlotAll:
                            return this.GetAnalogInputAddressRangeBaseForCartridgeSlotAll();

                        case Enums.EnumAnalogIOLocation.CartridgeSlot1:
                            return new List<int>() { 2, 3 };

                        case Enums.EnumAnalogIOLocation.CartridgeSlot2:
                            return new List<int>() { 4, 5 };

                        case Enums.EnumAnalogIOLocation.CartridgeSlot3:
                            return new List<int>();

                        default:
                            return new List<int>();
                    }

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Mirrors the input overload with the same slot addresses. The module-type overload's
        /// Cartridge case calls back into this method with CartridgeSlotAll, which returns the base
        /// helper's list directly, so the two overloads never call each other in a loop.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(Enums.EnumAnalogIOLocation location)
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return new List<int>();

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (location)
                    {
                        case Enums.EnumAnalogIOLocation.CPUBultIn:
                            return this.GetAnalogOutputAddressRange(Enums.EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);

                        case Enums.EnumAnalogIOLocation.CartridgeSlotAll:
                            return this.GetAnalogOutputAddressRangeBaseForCartridgeSlotAll();

                        case Enums.EnumAnalogIOLocation.CartridgeSlot1:
                            return new List<int>() { 2, 3 };

                        case Enums.EnumAnalogIOLocation.CartridgeSlot2:
                            return new List<int>() { 4, 5 };

                        case Enums.EnumAnalogIOLocation.CartridgeSlot3:
                            return new List<int>();

                        default:
                            return new List<int>();
                    }

                default:
                    throw new Exception("Invalid specification of PLC type.");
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
        /// <summary>
        /// Returned as a bare number, unlike the register names this class returns as strings, such
        /// as M8071.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return 8020;
        }
        /// <summary>
        /// Both out values are set on every call: etherType 0 and isUsbCdcUsed true, with USB as
        /// the result. USB is also the only one of the communication-setting flags here that
        /// reports true.
        /// </summary>
        public Enums.EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = true;

            return Enums.EnumCommunicationInterface.USB;
        }
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }
        public bool SupportsProjectPassword()
        {
            return false;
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
        /// FT1A_X12 returns the empty list before the slot is examined. For FT1A_X14, slot 1 gives
        /// D8176 and D8177 and slot 2 gives D8186 and D8187; slot 3 and any other slot leave the
        /// list empty. The status registers from the next method sit two above these, so slot 1
        /// data D8176 pairs with status D8178.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(Enums.EnumCartridgeSlotNo slotNo)
        {
            var retval = new List<string>();

            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return retval;

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (slotNo)
                    {
                        case Enums.EnumCartridgeSlotNo.Slot1:
                            retval.Add("D8176"); retval.Add("D8177");
                            break;

                        case Enums.EnumCartridgeSlotNo.Slot2:
                            retval.Add("D8186"); retval.Add("D8187");
                            break;

                        case Enums.EnumCartridgeSlotNo.Slot3:
                            break;
                    }
                    return retval;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Same shape as the data query: slot 1 yields D8178 and D8179, slot 2 yields D8188 and
        /// D8189, and FT1A_X12 gets an empty list.
        /// </summary>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(Enums.EnumCartridgeSlotNo slotNo)
        {
            var retval = new List<string>();

            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return retval;

                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (slotNo)
                    {
                        case Enums.EnumCartridgeSlotNo.Slot1:
                            retval.Add("D8178"); retval.Add("D8179");
                            break;

                        case Enums.EnumCartridgeSlotNo.Slot2:
                            retval.Add("D8188"); retval.Add("D8189");
                            break;

                        case Enums.EnumCartridgeSlotNo.Slot3:
                            break;
                    }
                    return retval;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// False for FT1A_X12 and true for FT1A_X14, the same split as the analog output address
        /// lists, which are empty for FT1A_X12.
        /// </summary>
        public bool SupportsAnalogOutputs()
        {
            switch (FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return false;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// The model picks the key family and the display type picks within it. A display type
        /// other than ProjectWindow or RibbonMenu falls back to that model's ProjectWindow key.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(Enums.EnumIOConfigurationDisplayType type)
        {
            switch (FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    switch (type)
                    {
                        case Enums.EnumIOConfigurationDisplayType.ProjectWindow:
                            return "INPUTS_0";
                        case Enums.EnumIOConfigurationDisplayType.RibbonMenu:
                            return "INPUTS_2";
                        default:
                            return "INPUTS_0";
                    }
     
                case EnumFT1ATouchTypes.FT1A_X14:
                    switch (type)
                    {
                        case Enums.EnumIOConfigurationDisplayType.ProjectWindow:
                            return "INPUTSOUTOUT_1";
                        case Enums.EnumIOConfigurationDisplayType.RibbonMenu:
                            return "INPUTSOUTOUT_0";
                        default:
                            return "INPUTSOUTOUT_1";
                    }
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }
        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }
        /// <summary>
        /// FT1A_X12 gets an empty key, in line with its lack of PID support; FT1A_X14 gets the
        /// caution key.
        /// </summary>
        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            switch (this.FT1ATouchType)
            {
                case EnumFT1ATouchTypes.FT1A_X12:
                    return string.Empty;

                case EnumFT1ATouchTypes.FT1A_X14:
                    return "CAUTION_APPLY_TUNED_VALUE";

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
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
            return false;
        }
        public bool SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }
        public Enums.EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return Enums.EnumSupportsTagSymbol.SuportedUnallocatedTagsOnly;
        }
        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }
        public bool SupportsCODfileEncryption()
        {
            return false;
        }
        /// <summary>
        /// Twenty-six values: 1 followed by the even numbers 2 to 50. Distinct drops any repeated
        /// value, so a duplicate added to the literal would not appear twice; the current values
        /// are already unique.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            return new List<int>()
            {
                1, 2, 4, 6, 8, 10, 12, 14, 16, 18,
                20, 22, 24, 26, 28, 30, 32, 34, 36, 38,
                40, 42, 44, 46, 48, 50
            }.Distinct().ToList();
        }
        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return false;
        }
        public bool SupportsAssociationSimulationMode()
        {
            return false;
        }
        public bool SupportsSafetyRelayModule()
        {
            return false;
        }
        public bool SupportsInitializePLC()
        {
            return false ;
        }
        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }
        public bool SupportsMemoryCartridge()
        {
            return false;
        }
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2537;
        }
        /// <summary>
        /// Returns a literal display string rather than a resource key like most text in this
        /// class.
        /// </summary>
        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }
        /// <summary>
        /// portNo is ignored; every port number reports false.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            return false;
        }
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
    }
}

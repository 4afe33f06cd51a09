/*
 * Answers capability and configuration queries for one PLC type. The instance is checked once at
 * construction, and most methods then return a constant, a small table chosen by a switch, or a
 * list built fresh on each call. This class keeps no fields, so queries can come in any order and
 * repeat freely. Several methods describe one hardware feature from different sides and must stay
 * in step, for example special input groups 1 to 5 across the function list, the interrupt status
 * relays, the HSCRF and FRQRF register lookups and the group selection for them. The two analog
 * address range overloads call each other, and some answers come from helpers of the base class or
 * of the shared functionality class.
 */
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Implements the capability interface on top of PLCTypeDep_Base. No member here reads or
    /// writes instance state, so every answer depends only on its arguments. Each list or array
    /// returned is newly built on each call, so a caller that changes it does not affect later
    /// calls.
    /// </summary>
    public class PLCTypeDep_FT1J : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// PLCTypeDep_FT1J
        /// </summary>
        /// <param name="type"></param>
        public PLCTypeDep_FT1J(EnumPLCTypes type)
            : base(type)
        {
            // The base initializer always runs before this body, so the base constructor has
            // already seen the type by the time of this check. Any type other than FT1J still
            // throws, so no instance is handed back for a wrong type.
            if (type != EnumPLCTypes.FT1J)
                throw new System.Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Gets the maximum total program size. (COD + CMT)
        /// </summary>
        /// <param name="is128kbEnabled">if set to <c>true</c> [is128kb enabled].</param>
        /// <returns></returns>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // Always throws, whatever the flag. Program code and comment data have separate limits
            // here, so callers must use GetMaxUserProgramSize and GetMaxCommentDataSize instead.
            // This fits IsCommentDataSavedAsCMTSeparately returning true.
            throw new System.Exception("N/A because COD and CMT are separated.");
        }

        /// <summary>
        /// Gets the maximum program size. (COD only)
        /// </summary>
        /// <param name="is128kbEnabled">if set to <c>true</c> [is128kb enabled].</param>
        /// <returns></returns>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // 0x017700 is 96000 in decimal (0x010000 = 65536 plus 0x7700 = 30464). The 128kb flag
            // is not read, so both flag values give the same limit.
            return 0x017700;
        }

        /// <summary>
        /// Gets the comment data size. (CMT only)
        /// </summary>
        /// <param name="is128kbEnabled">if set to <c>true</c> [is128kb enabled].</param>
        /// <returns></returns>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // 262144 is 256 × 1024. Like the code limit, it ignores the flag. GetCommentSizeMustBe
            // and IsCmtFileSizeCheckRequiredWhenConvert add further rules on comment data.
            return 262144;
        }

        /// <summary>
        /// The function area settings flags are plain constants. The ones answering true are
        /// run/stop control, memory backup, I/O configuration and self diagnostic, plus the
        /// watchdog timer sub-setting further down.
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

        /// <summary>
        /// Communication ports, cartridge settings and device settings are all reported absent from
        /// the function area settings, and so is the calendar clock further down.
        /// </summary>
        public bool SupportsCommunicationPortsForFAS()
        {
            return false;
        }

        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return false;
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
            return false;
        }

        /// <summary>
        /// Network, e-mail, both Ethernet ports, network management and web server answer false
        /// here. So do the BACnet/IP, MQTT, EtherNet/IP, connection and SSL/TLS sub-settings
        /// further down, so none of those sub-settings sits under a parent that answers true.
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
        /// Unlike its neighbours, this flag has no FAS suffix, and it answers true.
        /// </summary>
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return true;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }

        /// <summary>
        /// NotSupported agrees with SupportsCartridgesOrCartridgesModulesForFAS answering false.
        /// The cartridge slot I/O ranges later in the class are answered independently of this
        /// value.
        /// </summary>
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

        /// <summary>
        /// True, and it is the only self diagnostic sub-setting queried in this class.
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
        /// Returns an empty list, meaning no user account functions are offered. A caller may add
        /// to it without changing what later calls return.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Range1 spans data registers 0 to 3999. Range2 returns the pair (0, 0) rather than
        /// throwing. Any other enum value throws NotImplementedException, so callers must pass one
        /// of these two ranges.
        /// </summary>
        public System.Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return System.Tuple.Create(0, 3999);
                case EnumFASMemoryBackUpRangeType.Range2:
                    return System.Tuple.Create(0, 0);
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Mirrors the address range method above. Range1 gets three string keys (clear all, keep
        /// all, keep a specified range), Range2 gets an empty list, and other values throw. Both
        /// switches must be kept in step when a range is added.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>() { "CLEAR_ALL_0", "KEEP_ALL_0", "KEEP_SPECIFIED_RANGE_0" };
                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>();
                default:
                    throw new System.NotImplementedException();
            }
        }

        /// <summary>
        /// Builds the functions offered for one special input group. Groups 1 to 5 all offer
        /// normal, catch and interrupt input. Group 1 alone adds the two-or-single-phase counter;
        /// groups 2 to 4 add the single-phase counter and frequency measurement; group 5 adds the
        /// single-phase counter only. For example, groupNo 3 yields five items and groupNo 5 yields
        /// four.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            List<EnumSpecialInputItems> lstResult = new List<EnumSpecialInputItems>();

            switch (groupNo)
            {
                case 1:
                    lstResult.Add(EnumSpecialInputItems.NormalInput);
                    // Group 1 gets the two-or-single-phase counter instead of the single-phase
                    // one. It is also the only group listed by
                    // GetGroupNoListForAvailableUseHSCResetInput.
                    lstResult.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    lstResult.Add(EnumSpecialInputItems.CatchInput);
                    lstResult.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                case 2:
                case 3:
                case 4:
                    lstResult.Add(EnumSpecialInputItems.NormalInput);
                    lstResult.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    lstResult.Add(EnumSpecialInputItems.CatchInput);
                    lstResult.Add(EnumSpecialInputItems.InterruptInput);
                    // Frequency measurement is offered only for groups 2 to 4. These are the
                    // groups GetCorrespondingSpecialDataRegisterForFRQRF answers, and the default
                    // group list of GetSelectableGroupsForHSCRForFRQRF returns them too.
                    lstResult.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;
                case 5:
                    lstResult.Add(EnumSpecialInputItems.NormalInput);
                    lstResult.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    lstResult.Add(EnumSpecialInputItems.CatchInput);
                    lstResult.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                default:
                    // Any group outside 1 to 5, including 0, 6 and negatives, yields a one-item
                    // list holding Off, never an empty list.
                    lstResult.Add(EnumSpecialInputItems.Off);
                    break;
            }
            return lstResult;
        }

        /// <summary>
        /// Device data, script and all five script conversions below answer true; recipes answer
        /// false.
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
            return false;
        }

        /// <summary>
        /// Timer delay, CMP repeat mode and the S2 bits operand of SFT and SFTR are all reported as
        /// available.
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
        /// Builds a new map from each interrupt item to three strings. I1 has no key, so indexing
        /// the map with I1 throws KeyNotFoundException. The first string runs from "1" to "5" for
        /// I0, I2, I3, I4 and I5, and is empty for Timer, whose second and third strings are the
        /// same key.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, System.Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            return new Dictionary<EnumInterruptItemsForDIEI, System.Tuple<string, string, string>>
            {
                { EnumInterruptItemsForDIEI.I0, System.Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") },
                { EnumInterruptItemsForDIEI.I2, System.Tuple.Create("2", "INTERRUPT_INPUT I2_0_FT1A", "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I3, System.Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") },
                { EnumInterruptItemsForDIEI.I4, System.Tuple.Create("4", "INTERRUPT_INPUT I4_0_FT1A_DISPLAY", "INTERRUPT INPUT I5_0") },
                { EnumInterruptItemsForDIEI.I5, System.Tuple.Create("5", "INTERRUPT_INPUT I5_0_FT1A_DISPLAY", "INTERRUPT INPUT I6_0") },
                { EnumInterruptItemsForDIEI.Timer, System.Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") }
            };
        }

        #region PULS

        /// <summary>
        /// FC6A standard mode is the only PULS mode listed, so the function list from
        /// GetFC6AStandardModeFunctionsListForPULS is the one that applies.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>()
            {
                EnumSupportedModesForPULS.FC6AStandardMode
            };
        }

        /// <summary>
        /// 0x0F is 15 and 0x4E20 is 20000, with a step of 1. modeNo is not read. The PULS3and4
        /// method below returns the same three values, so all four PULS outputs share one range.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0x0F;
            maxValue = 0x4E20;
            incrementValue = 0x01;
        }

        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0x0F;
            maxValue = 0x4E20;
            incrementValue = 0x01;
        }

        /// <summary>
        /// Four PULS numbers 1 to 4 and four device values 0 to 3, each list built fresh. The PWM
        /// method further down returns the same values.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            PULSNumberList = new List<int>() { 1, 2, 3, 4 };
            deviceList = new List<int>() { 0, 1, 2, 3 };
        }

        /// <summary>
        /// Maps an offset within the S1 control register block to its setting. Offsets 0/1, 2/3 and
        /// 4/5 each hold a value as a high word followed by its low word; 6 is error status and 7
        /// is reserved. For example, offset 3 gives PresetValueLowWord. Any offset outside 0 to 7,
        /// including negatives, gives NotSupported rather than throwing.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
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
        /// PULS and PWM return MustBe0 for their device rule, while RAMP and ZRN return
        /// NotSupportedInstructions.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.MustBe0;
        }

        /// <summary>
        /// Returns the five FC6A standard mode functions as a new list, in this fixed order.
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

        #endregion PULS

        #region PWM

        /// <summary>
        /// FC6A standard mode is the only PWM mode. This matches the FC6AStyle value of
        /// GetDialogBoxStyleForPWMInstruction.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>()
            {
                EnumSupportedModesForPWM.FC6AStandardMode
            };
        }

        /// <summary>
        /// Same four instruction numbers and device values as PULS, built as new lists on each
        /// call.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>() { 1, 2, 3, 4 };
            deviceList = new List<int>() { 0, 1, 2, 3 };
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.MustBe0;
        }

        /// <summary>
        /// 0x1E is 30 and 0x03E8 is 1000, with a step of 1. The PWM frequency range is therefore
        /// narrower than the PULS range of 15 to 20000.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0x1E;
            maxValue = 0x03E8;
            incrementValue = 0x01;
        }

        /// <summary>
        /// The ratio spans 1 to 1000 (0x01 to 0x03E8) in per-1000 units, with a step of 1. The
        /// default 0x01F4 is 500, so a new setting starts at 500/1000, a ratio of one half.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = 0x01;
            maxValue = 0x03E8;
            incrementValue = 0x01;
            defaultValue = 0x01F4;
            unitType = EnumRatioUnitsType.per1000;
        }

        /// <summary>
        /// Two string keys in a fixed order: disable first, enable second.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>()
            {
                "IDS_PWM_COUNT_DISABLE",
                "IDS_PWM_COUNT_ENABLE"
            };
        }

        #endregion PWM

        #region RAMP

        /// <summary>
        /// RAMP is not available on this type. Both lists are empty, the mode and function lists
        /// are empty, S1 offsets map to NotSupported, the D1 rule is NotSupportedInstructions, and
        /// both frequency ranges are all zero. GetDialogBoxStyleForRAMPInstruction also returns
        /// NotSupported.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>();
        }

        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            return EnumSettingNameForRAMPControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }

        /// <summary>
        /// Min, max and step are all 0 for every modeNo, as they are for RAMP3and4 below.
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
        /// Empty for every RAMPNumber; the argument is not read.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        #endregion RAMP

        #region ZRN

        /// <summary>
        /// ZRN follows the same pattern as RAMP. Lists are empty, S1 offsets give NotSupported,
        /// frequency ranges and steps are zero, and the dialog style is NotSupported.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            ZRNNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>();
        }

        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            return EnumSettingNameForZRNControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }

        /// <summary>
        /// Zero min, max and step whatever modeNo is passed.
        /// </summary>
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

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        #endregion ZRN

        #region PIDA

        /// <summary>
        /// PIDA analog input has no node selection and offers only the CPU module entry.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>
            {
                EnumModuleItemsOfAnalogInputForPIDA.CPUModule
            };
        }

        /// <summary>
        /// Resolves analog input addresses for a PID module type. CPUorHMIModule defers to the base
        /// helper; CPUBuiltIn gives AI0 and AI1; FC6AExpansionModule and unknown values give an
        /// empty list. Cartridge calls the location overload with CartridgeSlotAll, which returns
        /// the base helper for all cartridge slots. The location overload calls back here only for
        /// CPUBuiltIn, which returns directly, so neither path goes more than one hop; changing
        /// either switch must keep that so the overloads do not call each other endlessly.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    return GetAnalogInputAddressRangeBase();
                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    return new List<int>();      // Not supported.
                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    return new List<int> { (int)EnumAnalogAddresses.AI0, (int)EnumAnalogAddresses.AI1 };
                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                    // This goes to the overload taking EnumAnalogIOLocation. Its CartridgeSlotAll
                    // branch does not call back into this method.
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
        /// Like the input side, analog output offers only the CPU module entry, with no node
        /// selection.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>
            {
                EnumModuleItemsOfAnalogOutputForPIDA.CPUModule
            };
        }

        /// <summary>
        /// Same shape as the input version. CPUBuiltIn gives outputs 0 and 1 as plain integers
        /// rather than enum values, and Cartridge goes through the location overload with
        /// CartridgeSlotAll.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    return GetAnalogOutputAddressRangeBase();
                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    return new List<int>();      // Not supported.
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    return new List<int> { 0, 1 };
                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                    return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// True, so a data register may also serve as the PIDA analog output.
        /// </summary>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return true;
        }

        #endregion PIDA

        #region PIDD

        /// <summary>
        /// PIDD also has no node selection.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        /// <summary>
        /// PIDD lists Controller, not CPUModule, as its single selectable item, for both input and
        /// output.
        /// </summary>
        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDD>
            {
                EnumModuleItemsOfAnalogInputForPIDD.Controller
            };
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>
            {
                EnumModuleItemsOfAnalogOutputForPIDD.Controller
            };
        }

        #endregion PIDD

        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        /// <summary>
        /// C# zero-fills new arrays, so this is a fresh array of four 0 bytes on every call.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[4];
        }

        /// <summary>
        /// Returns a fresh 12-byte record with programID in the byte at index 7; the other eleven
        /// bytes are fixed. The cast keeps only the low 8 bits in the default unchecked context.
        /// For example, programID 300 is stored as 44 (300 − 256).
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            return new byte[] { 0x3F, 0x00, 0x02, 0x00, 0x56, 0x03, 0x00, (byte)programID, 0x00, 0x00, 0x00, 0x00 };
        }

        /// <summary>
        /// A fresh fixed 8-byte record; it takes no input.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { 0x42, 0x00, 0x01, 0x00, 0x56, 0x04, 0x00, 0x00 };
        }

        /// <summary>
        /// True, so comment data size is checked during conversion, in line with the separate CMT
        /// limit from GetMaxCommentDataSize.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return true;
        }

        /// <summary>
        /// Download and upload in the transfer ribbon answer false, while the transfer entry of the
        /// online ribbon answers true.
        /// </summary>
        public bool SupportsDownload()
        {
            return false;
        }

        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return false;
        }

        public bool SupportsTransferForRibbonOnline() => true;

        public bool SupportsUploadForRibbonTransfer()
        {
            return false;
        }

        /// <summary>
        /// None of the three figures (total size, maximum size, percent used) are shown when
        /// downloading comment data.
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

        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        public bool SupportsRunTimeProgram()
        {
            return false;
        }

        #region DEVICE DATA LIST

        /// <summary>
        /// Seven device types in a fixed order. Data registers appear only in their four-digit
        /// address form.
        /// </summary>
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
                EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister
            };
        }

        /// <summary>
        /// True, so the device data list offers the DEC_F data type.
        /// </summary>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }

        #endregion DEVICE DATA LIST

        /// <summary>
        /// Timer and counter presets cannot be changed while the PLC runs, and no change
        /// confirmation is offered. Clearing changes is still allowed, per
        /// SupportsTimerCounterChangeStatusClear.
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return false;
        }

        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return false;
        }

        /// <summary>
        /// Neither write nor read protection appears among the PLC status items.
        /// </summary>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return false;
        }

        public bool SupportsReadProtectionForPLCStatus()
        {
            return false;
        }

        /// <summary>
        /// Builds the general error table as an ordered list of 15 pairs, each an error kind and a
        /// string key. Order matters: NotSupported entries with empty strings hold places so that
        /// later entries keep their index. For example, KeepDataError sits at index 6 only because
        /// placeholders fill 3 to 5, and UserOrLadderProgramExecutionError sits at 13. Inserting or
        /// removing an entry shifts every entry after it.
        /// </summary>
        public List<System.Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            return new List<System.Tuple<EnumGeneralError, string>>
            {
                System.Tuple.Create(EnumGeneralError.PowerFailure, "ERROR_CODE_POWER_FAILURE_0"),
                System.Tuple.Create(EnumGeneralError.WatchdogTimerError, "ERROR_CODE_WATCH_DOG_TIMER_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.OvercurrentError, "OVERCURRENT_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                System.Tuple.Create(EnumGeneralError.KeepDataError, "ERROR_CODE_KEEP_DATA_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "ERROR_CODE_LADDER_PROGRAM_SYNTAX_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                System.Tuple.Create(EnumGeneralError.SystemError, "ERROR_CODE_SYSTEM_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.ClockError, "ERROR_CODE_CLOCK_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.ExpansionBusInitializationError, "ERROR_CODE_EXPANSION_BUS_INITIALIZATION_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                System.Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_LADDER_PROGRAM_EXECUTION_ERROR_0"),
                System.Tuple.Create(EnumGeneralError.NotSupported, string.Empty)
            };
        }

        /// <summary>
        /// Maps a user program execution error code to a string key. Codes 1 to 10, 12 to 14, 16,
        /// 18 to 23, 25 to 33, 35, 42, 46 and 48 each have their own key; 9 and 10 use
        /// FT2A-suffixed keys, and 16 uses a PIDA key. Every other code falls to the default key,
        /// for example 0, 11, 15, 17, 24, 34, 36 to 41, 43 to 45, 47, anything above 48 and
        /// negatives. Case 8 being listed first has no effect on matching.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            switch (errorCode)
            {
                case 8:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_08_0";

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

                case 9:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_09_FT2A_0";

                case 10:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_10_FT2A_0";

                case 12:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_12_0";

                case 13:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_13_0";

                case 14:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_14_0";

                case 16:
                    return "PIDA_EXECUTION_ERROR_0";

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

                case 42:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_42_0";

                case 46:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_46_0";

                case 48:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_48_0";

                default:
                    return "IDS_UserSyntaxError_075_FT2J";
            }
        }

        /// <summary>
        /// Clear data and the data file manager are offered in PLC maintenance; data link
        /// initialisation and the execution error history are not.
        /// </summary>
        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return false;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        /// <summary>
        /// Online edit is off for both values of the flag.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return false;
        }

        /// <summary>
        /// Force I/O is on for every systemVersion; the argument is not read.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return true;
        }

        /// <summary>
        /// The PID monitor is available; communication and pulse monitors are not.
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

        /// <summary>
        /// Neither the PWR nor the STAT LED is shown on the status bar in simulation mode.
        /// </summary>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        /// <summary>
        /// Returns the special internal relay for a group's interrupt input status. Groups 1 to 5
        /// map to M8070 to M8074 in order, so group n gives M807 followed by n − 1. Group 6 and
        /// every other number give an empty string rather than null.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            switch (groupNo)
            {
                case 1:
                    return "M8070";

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

        /// <summary>
        /// No communication port is offered for simulation, consistent with
        /// SupportsCommunicationPort answering false.
        /// </summary>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            return new List<int>();
        }

        public bool SupportsAsInterface()
        {
            return false;
        }

        /// <summary>
        /// Serial, USB, modem dial-up and modem shutdown are all absent from the communication
        /// settings, as are the Ethernet download settings and communication options.
        /// </summary>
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

        /// <summary>
        /// Returns Item1 false and Item2 true. By the order in the method name, the first is
        /// visibility and the second the default.
        /// </summary>
        public System.Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return System.Tuple.Create(false, true);
        }

        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return false;
        }

        public bool SupportsUSBForCommunicationSetting()
        {
            return false;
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

        /// <summary>
        /// Tag name auto-complete is the only one of these three option flags that answers true.
        /// </summary>
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return false;
        }

        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return false;
        }

        /// <summary>
        /// Lists the eleven help types this PLC shows. The stacked case labels all fall through to
        /// a single return true, and every other help type returns false. To enable another help
        /// entry, add its label to the stack.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            switch (plcHelpType)
            {
                case EnumHelpType.PLCHelp_FT1JSmartAXIS:

                case EnumHelpType.PLCHelp_LadderProgramingManual:

                case EnumHelpType.FunctionHelp_WindLDRHelp:

                case EnumHelpType.FunctionHelp_Shortcut:

                case EnumHelpType.FunctionHelp_SpecialInternalRelays:

                case EnumHelpType.FunctionHelp_SpecialDataRegisters:

                case EnumHelpType.FunctionHelp_FunctionAreaSettings:

                case EnumHelpType.FunctionHelp_BasicInstructionsOverview:

                case EnumHelpType.FunctionHelp_AdvancedInstructionsOverview:

                case EnumHelpType.FunctionHelp_MacroInstructionsOverview:

                case EnumHelpType.MenuItemHelp_AboutWindLDR:

                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// True. Together with the next three methods this describes comment data: kept in a
        /// separate CMT file, downloaded as Required, sized under the Alignment4n rule, and with
        /// its CRC carried in the COD header area.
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

        /// <summary>
        /// No HMI module, so the HMI slot type is refused by all three cartridge checks below, and
        /// the HMI slot device ranges are empty.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// Digital I/O cartridges are accepted only on the OnCPU slot type; OnHMI and any other
        /// slot type give false.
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
        /// Same rule as the digital check: only OnCPU answers true.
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
        /// Communication cartridges are refused for every slot type.
        /// </summary>
        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return true;
        }

        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        /// <summary>
        /// Delegates to the shared helper with bounds 0 and 5; the list of numbers those bounds
        /// expand to is decided inside that helper.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 5);
        }

        /// <summary>
        /// Bounds 12 and 13 for inputs that cannot be refreshed by IOREF; outputs have no such
        /// range and return an empty list.
        /// </summary>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(12, 13);
        }

        /// <summary>
        /// Slot 1 uses input bounds 20 to 23 and slot 2 uses 24 to 27. Only these two slots answer;
        /// Slot3 and any other value get an empty list.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(20, 23);

                case EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(24, 27);

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// HMI slot and cartridge base module slot inputs are always empty, whatever slot is
        /// passed.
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
        /// Outputs that IOREF can refresh use bounds 0 to 3.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 3);
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Output cartridge bounds are 10 to 13 for slot 1 and 14 to 17 for slot 2, below the input
        /// cartridge bounds of 20 to 27. Other slots get an empty list.
        /// </summary>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(10, 13);

                case EnumCartridgeSlotNo.Slot2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Output ranges on the HMI slot and cartridge base module are always empty.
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
        /// TwoSinglePhaseHighSpeedCounter offers adding, up/down selection reversible and dual
        /// pulse reversible counting. SinglePhaseHighSpeedCounter offers adding only. Any other
        /// group type gets an empty list.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter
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
        /// Only group 1 may use the HSC reset input. It is also the only group offering the
        /// two-or-single-phase counter in GetAvailableFunctionListsOfSpecialInputs.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>
            {
                1
            };
        }

        /// <summary>
        /// True, so the high speed counter settings offer keeping the current value at power off.
        /// </summary>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }

        /// <summary>
        /// 0x0100 is 256.
        /// </summary>
        public int GetMaximumNumberOfSubroutines()
        {
            return 0x0100;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Rung comment addresses in the CMT structure have size 4, the same as tag name and
        /// comment addresses from GetSizeOfAddressForTagNamesAndCommentsInCMTStruct.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 4;
        }

        /// <summary>
        /// The calculation stack size for an instruction is 2.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 2;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        public string GetDefaultProjectName()
        {
            return "project.pjw";
        }

        /// <summary>
        /// Returns an empty list for every mode, including the default Both, so no connection types
        /// are offered.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Expansion modules and their configuration are unsupported. This matches the cartridge
        /// keys returned by SupportsExpansionModulesOrCartridgesForRibbon.
        /// </summary>
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        public bool SupportsExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// Counters may be word or double; the order is fixed as given.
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
        /// All five IBMV and IBMVN operand options answer true.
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
        /// BCDLS uses the FC4A style dialog, while PULS and PWM use FC6A style and RAMP and ZRN
        /// return NotSupported.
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
            return EnumRAMPDialogBoxStyleTypes.NotSupported;
        }

        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.NotSupported;
        }

        /// <summary>
        /// No programs can be monitored, consistent with SupportsLadderProgramMonitoring answering
        /// false.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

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

        /// <summary>
        /// Of the application menu entries, only Save As answers true. New, Open, Save, Save As
        /// Downloader, Close and auto save all answer false.
        /// </summary>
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

        public bool SupportsAppMenuSaveAs()
        {
            return true;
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

        /// <summary>
        /// The S2 operand of BCDLS is labelled "S2".
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        /// <summary>
        /// Coil type 1309 allows groups 1 to 5. 1314 and every other value share the default branch
        /// and allow groups 2 to 4, the same groups that
        /// GetCorrespondingSpecialDataRegisterForFRQRF answers.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            switch (coilType)
            {
                case 1309:
                    return new List<int>() { 1, 2, 3, 4, 5 };

                case 1314:
                default:
                    return new List<int>() { 2, 3, 4 };
            }
        }

        /// <summary>
        /// True; MustExecuteGetTagInfoInNV4 further down also answers true.
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return true;
        }

        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return false;
        }

        /// <summary>
        /// Both relay resource keys carry the FT1A suffix, as do the interrupt input keys in
        /// GetPropertiesForSupportedInterruptItemsForDIEI.
        /// </summary>
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV_FT1A";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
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
        /// None of the user program syntax, advanced instruction syntax or link communication
        /// errors are reported.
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
        /// Returns the two special data registers for a group's high speed counter, with
        /// consecutive numbers each time. Group 1 gives D8050/D8051, 2 gives D8056/D8057, 3 gives
        /// D8068/D8069, 4 gives D8134/D8135 and 5 gives D8140/D8141. Any other group gives an empty
        /// list.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            var lstResult = new List<string>();
            switch (groupNo)
            {
                case 1:
                    lstResult.Add("D8050");
                    lstResult.Add("D8051");
                    break;

                case 2:
                    lstResult.Add("D8056");
                    lstResult.Add("D8057");
                    break;

                case 3:
                    lstResult.Add("D8068");
                    lstResult.Add("D8069");
                    break;

                case 4:
                    lstResult.Add("D8134");
                    lstResult.Add("D8135");
                    break;

                case 5:
                    lstResult.Add("D8140");
                    lstResult.Add("D8141");
                    break;
            }

            return lstResult;
        }

        /// <summary>
        /// Groups 2 to 4 return the same register pairs as the high speed counter lookup for those
        /// groups. Group 1, group 5 and all others give an empty list.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            var lstResult = new List<string>();
            switch (groupNo)
            {
                case 2:
                    lstResult.Add("D8056");
                    lstResult.Add("D8057");
                    break;

                case 3:
                    lstResult.Add("D8068");
                    lstResult.Add("D8069");
                    break;

                case 4:
                    lstResult.Add("D8134");
                    lstResult.Add("D8135");
                    break;
            }

            return lstResult;
        }

        /// <summary>
        /// The series value, module configuration mode, address format and maintenance command
        /// below are fixed answers with no inputs.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.FT1J;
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
        /// Network adapter settings, IP address search, Ethernet port number and adaptor
        /// configuration answer true, even though the function area network settings answer false.
        /// </summary>
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            return true;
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
            return true;
        }

        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        /// <summary>
        /// Downloading system software is not offered.
        /// </summary>
        public bool SupportsDownloadSystemSoftware()
        {
            return false;
        }

        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }

        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return true;
        }

        public bool SupportsHMIFunction()
        {
            return true;
        }

        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }

        /// <summary>
        /// The project file type is PartOfWindOI_NV4Project, and the save-as control is the export
        /// button.
        /// </summary>
        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.PartOfWindOI_NV4Project;
        }

        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.ExportButton;
        }

        /// <summary>
        /// Ladder is the only program type in the list.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return false;
        }

        /// <summary>
        /// Always returns true and always sets both out values to the cartridge keys. The ribbon
        /// entry therefore refers to cartridges, matching SupportsExpansionModules answering false.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = "PROJECT_WINDOW_CARTRIDGE";
            toolTipID = "TT_CARTRIDGES";
            return true;
        }

        /// <summary>
        /// AI0 and AI1 accept binary data from 0 to 4095 and return true. Any other address sets
        /// both bounds to 0 and returns false, so the bounds only carry meaning when the result is
        /// true.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            switch (address)
            {
                case (int)EnumAnalogAddresses.AI0:
                case (int)EnumAnalogAddresses.AI1:
                    minimum = 0;
                    maximum = 4095;
                    return true;

                default:
                    minimum = 0;
                    maximum = 0;
                    return false;
            }
        }

        /// <summary>
        /// Covers the same two addresses, but the optional range may span -32768 to 32767, the full
        /// signed 16-bit span, with defaults 0 and 4095 equal to the binary data bounds. For other
        /// addresses, the chained assignments set all four outputs to 0 and the method returns
        /// false.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            switch (address)
            {
                case (int)EnumAnalogAddresses.AI0:
                case (int)EnumAnalogAddresses.AI1:
                    minimum = -32768;
                    maximum = 32767;

                    defaultMin = 0;
                    defaultMax = 4095;
                    return true;

                default:
                    minimum = defaultMin = 0;
                    maximum = defaultMax = 0;
                    return false;
            }
        }

        /// <summary>
        /// Uses addressAI directly as the index into two-item lists, so this relies on AI0 and AI1
        /// having the values 0 and 1. AI0 then gives data D8040 with status D8042, and AI1 gives
        /// D8041 with status D8043. Other addresses get empty strings and false.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            var EnumResultData = new List<string> { "D8040", "D8041" };
            var EnumResultStatus = new List<string> { "D8042", "D8043" };

            switch (addressAI)
            {
                case (int)EnumAnalogAddresses.AI0:
                case (int)EnumAnalogAddresses.AI1:
                    data = EnumResultData[addressAI];
                    status = EnumResultStatus[addressAI];
                    return true;

                default:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
            }
        }

        /// <summary>
        /// Pass-through uses port 2540, distinct from the default Ethernet port 2537 returned by
        /// GetEthernetPortSettingDefaultPortNo.
        /// </summary>
        public int GetPortNumberForPassThrough()
        {
            return 2540;
        }

        /// <summary>
        /// NSET accepts at most 255 sources.
        /// </summary>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return true;
        }

        /// <summary>
        /// Location overload. CPUBultIn calls the module-type overload, whose CPUBuiltIn branch
        /// returns AI0 and AI1 without calling back here. Slot 1 gives 4 and 5, slot 2 gives 6 and
        /// 7, and CartridgeSlotAll defers to GetAnalogInputAddressRangeBaseForCartridgeSlotAll.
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
                    return new List<int> { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int> { 6, 7 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>();      // Not supported.

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// For outputs, the cartridge addresses follow the built-in 0 and 1: slot 1 gives 2 and 3
        /// and slot 2 gives 4 and 5. Slot 3 and unknown locations give an empty list.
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
                    return new List<int> { 2, 3 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int> { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>();      // Not supported.

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// The system software version text is hidden, and the calendar cannot be changed from the
        /// monitor.
        /// </summary>
        public bool SystemSoftwareVersionTextVisible()
        {
            return false;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return false;
        }

        /// <summary>
        /// Returns -1 rather than a relay number.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return -1;
        }

        /// <summary>
        /// Sets etherType to 1 and isUsbCdcUsed to false, and returns Ethernet as the default
        /// interface.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 1;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Ethernet;
        }

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "RUN_STOP_SELECTION_AT_KEEP_DATA_ERROR_OR_WDT_ERROR";
        }

        /// <summary>
        /// There is no project password, but comment data carries a data types version number.
        /// </summary>
        public bool SupportsProjectPassword()
        {
            return false;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return true;
        }

        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 4;
        }

        /// <summary>
        /// Returns the data registers of an analog cartridge slot. Slot 1 gives D8176/D8177 and
        /// slot 2 gives D8186/D8187. Slot 3 and any other value give an empty list.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            var lstResult = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    lstResult.Add("D8176");
                    lstResult.Add("D8177");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    lstResult.Add("D8186");
                    lstResult.Add("D8187");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    // Not supported.
                    break;
            }

            return lstResult;
        }

        /// <summary>
        /// Status registers sit two above the data registers of the same slot: slot 1 gives
        /// D8178/D8179 and slot 2 gives D8188/D8189. Slot 3 and other values give an empty list.
        /// </summary>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            var lstResult = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    lstResult.Add("D8178");
                    lstResult.Add("D8179");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    lstResult.Add("D8188");
                    lstResult.Add("D8189");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    // Not supported.
                    break;
            }

            return lstResult;
        }

        /// <summary>
        /// True, consistent with the built-in and cartridge analog output addresses listed above.
        /// </summary>
        public bool SupportsAnalogOutputs()
        {
            return true;
        }

        /// <summary>
        /// RibbonMenu gives the _0 key. ProjectWindow and any display type not in the switch give
        /// the _1 key, the latter by falling out of the switch.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTSOUTOUT_1";

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTSOUTOUT_0";
            }
            return "INPUTSOUTOUT_1";
        }

        /// <summary>
        /// The CPU module and the two caution and limit messages use fixed resource keys; the last
        /// two carry an FT2J suffix.
        /// </summary>
        public string GetResourceIDForCPUModule()
        {
            return "CPU_MODULE_CONTROLLER_0";
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED_FT2J";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return "PIDA_CAUTION_APPLY_TUNED_VALUE_FT2J";
        }

        /// <summary>
        /// No extra data (remote hosts, e-mail address book, text, recipe names, EDS files) is sent
        /// with the comments.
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
            return false;
        }

        public bool SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Tag symbol files are supported for unallocated tags only.
        /// </summary>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.SuportedUnallocatedTagsOnly;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// COD file encryption is on.
        /// </summary>
        public bool SupportsCODfileEncryption()
        {
            return true;
        }

        /// <summary>
        /// Returns 1 followed by the even numbers 2 to 40, 21 values in all. Distinct keeps the
        /// first of each value in order, and since no value repeats, the list comes back unchanged.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            return new List<int> { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();
        }

        /// <summary>
        /// Firmware writing in boot mode, initialising the PLC, enabling settings by data register
        /// and memory cartridges are all unavailable, while association simulation mode is
        /// available.
        /// </summary>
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
            return false;
        }

        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }

        public bool SupportsMemoryCartridge()
        {
            return false;
        }

        /// <summary>
        /// 2537 is the default Ethernet port number; GetConfigurationNameOfPortNumber returns
        /// "Handshake Port Number".
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2537;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            return "Handshake Port Number";
        }

        /// <summary>
        /// Every portNo answers false; the argument is not read.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            return false;
        }

        /// <summary>
        /// Exporting the expansion module list is unavailable, like every other expansion module
        /// feature in this class.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
    }
}

/*
 * Answers the capability, limit and lookup questions that the rest of the editor asks about a PLC
 * model, here for the two FC6A models the constructor accepts. Most members return a fixed
 * literal, and each list or array is built new on every call, so a caller may change what it gets
 * back without affecting later calls. Only the I/O range, reset-input group and communication-port
 * methods read the inherited PLCType, and each of them throws for any other model. A few members
 * hand work to helpers inherited from PLCTypeDep_Base or to each other, notably the two pairs of
 * analog address-range overloads, which cross over once and then stop. The class declares no
 * fields, so calls may come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Derives from PLCTypeDep_Base, which supplies PLCType and the analog address-range helpers
    /// called unqualified below, and implements IPLCTypeDependentFunctionality. Each public method
    /// answers one member of that interface with a value fixed for this model pair.
    /// </summary>
    public class PLCTypeDep_FC6ABook : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// Only the two models below are accepted; any other type throws here. The later switches
        /// on PLCType depend on this, so their default branches are reached only if this check
        /// changes.
        /// </summary>
        public PLCTypeDep_FC6ABook(EnumPLCTypes type) : base(type)
        {
            // The check compares against exactly two enum values. The empty branch lets those two
            // through, and everything else falls to the throw below before an object is returned.
            if ((type == EnumPLCTypes.FC6A_D16XXCEE) || (type == EnumPLCTypes.FC6A_D32XXCEE))
            {
                // do nothing.
            }
            else
            {
                // A plain Exception with a fixed message is thrown, not ArgumentException, so
                // callers that catch by argument-exception type will not see it. The same message
                // is reused in the PLCType switches further down.
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // This always throws. For this family the program and the comments are kept
            // separately, so callers must use GetMaxUserProgramSize and GetMaxCommentDataSize
            // instead of one total.
            throw new Exception("N/A because COD and CMT are separated.");
        }

        /// <summary>
        /// The is128kbEnabled flag is ignored, so the limit is 800000 whether or not it is set.
        /// Because GetMaxTotalProgramSize throws, this and GetMaxCommentDataSize are the only size
        /// limits this class gives.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            return 800000;
        }

        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // Like the program limit, this does not depend on is128kbEnabled. At 393000 it is a
            // little under half of the 800000 program limit.
            return 393000;
        }

        /// <summary>
        /// This and the SupportsXxxForFAS flags that follow each return a constant, so the function
        /// area settings pages shown for these two models differ only where one of these returns
        /// false.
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
            // Network settings report false even though both Ethernet ports report true further
            // down, so the port pages are offered without this separate network page.
            return false;
        }

        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            // Network management in the project window is off, as are the web server entry and the
            // network settings page.
            return false;
        }

        public bool SupportsEthernetPort1ForFAS()
        {
            // Ports 1 and 2 both return true. The BACnet/IP and MQTT flags below are tied to port
            // 1 and the EtherNet/IP flag to port 2, so turning a port off here leaves its
            // sub-feature flag with no page.
            return true;
        }

        public bool SupportsEthernetPort2ForFAS()
        {
            return true;
        }

        public bool SupportsWebServerForProjectWindowFAS()
        {
            // The web server node in the project window is off, yet
            // SupportsSSLTLSToConnectForWebServerForFAS further down returns true, so the two
            // flags are read separately.
            return false;
        }

        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            // Returns false, so the power-on run option is not offered for these models.
            return false;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            // Key matrix settings are not offered.
            return false;
        }

        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            // NotSupported is returned even though SupportsCartridgesOrCartridgesModulesForFAS
            // returns true, so callers that need the cartridge page must not rely on this type
            // value alone.
            return EnumModulesCartridgesSupportedTypes.NotSupported;
        }

        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            // Analog or digital cartridges are not offered on the FAS page, although the
            // SupportsDigitalIOCartridge and SupportsAnalogIOCartridge methods accept HMI and CPU
            // slots.
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            // 32-bit data storage settings are offered under device settings.
            return true;
        }

        public bool SupportsProgramProtectionForFAS()
        {
            // Program protection settings are offered.
            return true;
        }

        public bool SupportsExpansionDataRegisterForFAS()
        {
            // The expansion data register option is off.
            return false;
        }

        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            // The watchdog timer setting is offered under self-diagnostic. Its selectable values
            // come from GetWatchdogTimerItems.
            return true;
        }

        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            // BACnet/IP is tied to Ethernet port 1, so it only matters while
            // SupportsEthernetPort1ForFAS returns true.
            return true;
        }

        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            // MQTT settings are also tied to Ethernet port 1.
            return true;
        }

        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            // EtherNet/IP settings hang off Ethernet port 2 rather than port 1.
            return true;
        }

        public bool SupportsConnectionSettingsForFAS()
        {
            // Connection settings are offered. Their connection types come from
            // GetConnectionsModeListForConnectionSettings.
            return true;
        }

        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            // SSL/TLS for the web server returns true independently of
            // SupportsWebServerForProjectWindowFAS.
            return true;
        }

        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            // Returns three functions in a fixed order, and a new list on every call, so callers
            // may add or remove entries freely.
            return new List<EnumUserAccountSettingsFunctions>()
            {
                EnumUserAccountSettingsFunctions.WebServer,
                EnumUserAccountSettingsFunctions.FTPServer,
                EnumUserAccountSettingsFunctions.AccessFromApp
            };
        }
        
        public bool SupportsRemoteIOForFAS()
        {
            // Remote I/O settings are not offered.
            return false;
        }
              
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Both ranges are inclusive. Range 1 covers 8000 registers, 0 to 7999, and Range 2
            // covers 52000 registers, 10000 to 61999. Any other value throws.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return Tuple.Create(0, 7999);

                case EnumFASMemoryBackUpRangeType.Range2:
                    // The two ranges are not adjacent: registers 8000 to 9999 fall in neither of
                    // them, so an address there fits neither Range1 nor Range2.
                    return Tuple.Create(10000, 61999);

                default:
                    // Only the parameter name is passed, so the exception message is the
                    // framework's default text for an out-of-range argument.
                    throw new ArgumentOutOfRangeException("rangeType");
            }
        }
                
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Both ranges offer the same three option keys. An unknown range throws, as in
            // GetDataRegisterAddressRangeForMemoryBackup.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // The two cases build separate but equal lists. Changing the keys for one
                    // range does not change the other, so edit both if they must stay alike.
                    return new List<string>()
                    {
                        "KEEP_ALL_0",
                        "CLEAR_ALL_0",
                        "CLEAR_SPECIFIED_RANGE_0"
                    };

                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>()
                    {
                        "KEEP_ALL_0",
                        "CLEAR_ALL_0",
                        "CLEAR_SPECIFIED_RANGE_0"
                    };

                default:
                    // Same exception, with only the parameter name, as the address-range method,
                    // so both methods reject exactly the same range values.
                    throw new ArgumentOutOfRangeException("rangeType");
            }
        }

        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // The list starts empty, and every path below adds at least one item, so the caller
            // never gets an empty list.
            var retValue = new List<EnumSpecialInputItems>();

            // Odd groups 1, 3 and 5 offer the two-or-single-phase counter, and even groups 2, 4
            // and 6 offer only the single-phase one. Any other group number returns a one-item
            // list holding Off, not an empty list.
            switch (groupNo)
            {
                case 1:
                    // Each known group lists its five functions in the same order: normal input
                    // first, then the counter, catch, interrupt and frequency measurement. Only
                    // the counter entry differs between odd and even groups.
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 2:
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 3:
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 4:
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 5:
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 6:
                    retValue.Add(EnumSpecialInputItems.NormalInput);
                    retValue.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    retValue.Add(EnumSpecialInputItems.CatchInput);
                    retValue.Add(EnumSpecialInputItems.InterruptInput);
                    retValue.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                default:
                    // Off is the only entry for an unknown group. A caller that treats Off as a
                    // valid choice will accept group numbers outside 1 to 6.
                    retValue.Add(EnumSpecialInputItems.Off);
                    break;
            }

            return retValue;
        }

        public bool SupportsDeviceData()
        {
            // Device data is supported, which pairs with the type list from
            // GetSupportedDeviceTypesForDeviceDataList.
            return true;
        }

        public bool SupportsScript()
        {
            // Script is supported, and the five AsXxx flags below all return true, so every listed
            // data type is allowed in scripts.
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
            // Recipes are supported, and block and channel names for recipes are part of the
            // comment download further down.
            return true;
        }

        public bool SupportsDelaySettingForTimerInstructions()
        {
            // The delay setting is offered for timer instructions.
            return true;
        }

        public bool SupportsRepeatModeForCMPInstructions()
        {
            // Repeat mode is offered for CMP instructions.
            return true;
        }

        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            // The S2 NB bits operand is allowed for both SFT and SFTR.
            return true;
        }

        /// <summary>
        /// The dictionary is built on every call and holds only seven keys. Looking up I2, I5 or
        /// any other missing member with the indexer throws KeyNotFoundException, so callers should
        /// use TryGetValue or ContainsKey.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // The Timer entry has an empty code string. Only I0 to I7 carry a numeric code, 1 to 6
            // in declaration order, and I2 and I5 have no entry.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
            {
                // key, value = (code, symbolFile, PLCNetwork)
                { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") },
                { EnumInterruptItemsForDIEI.I1, Tuple.Create("2", "G2_INTERRUPT_INPUT_I1_0", "INTERRUPT INPUT I3_0") },
                { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") },
                { EnumInterruptItemsForDIEI.I4, Tuple.Create("4", "G4_INTERRUPT_INPUT_I4_0", "INTERRUPT INPUT I5_0") },
                { EnumInterruptItemsForDIEI.I6, Tuple.Create("5", "INTERRUPT_INPUT I6_0_FT1A", "INTERRUPT INPUT I6_0") },
                { EnumInterruptItemsForDIEI.I7, Tuple.Create("6", "INTERRUPT_INPUT I7_0_FT1A", "INTERRUPT INPUT I7_0") },
                { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") }
            };
        }

        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            // Two PULS modes are listed, FC6A standard first, so index 0 is the FC6A standard
            // mode.
            return new List<EnumSupportedModesForPULS>()
            {
                EnumSupportedModesForPULS.FC6AStandardMode,
                EnumSupportedModesForPULS.FC5ACompatibleMode
            };
        }

        public void GetMinAndMaxPulseFrequencyForPULS1and2(
            int modeNo, 
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            minValue = 15;
            // modeNo does not change the result. Every mode allows 15 to 100000 in steps of 1.
            maxValue = 100000;
            incrementValue = 1;
        }

        public void GetMinAndMaxPulseFrequencyForPULS3and4(
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            // This takes no mode number and returns the same 15 to 100000 in steps of 1 as the
            // PULS 1 and 2 method.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        public void GetSelectableInstructionsListForPULS(
            out List<int> PULSNumberList,
            out List<int> deviceList)
        {
            // Both lists have four entries, and the device offsets step by 2.
            PULSNumberList = new List<int>() { 1, 2, 3, 4 }; // PULS 1-4
            // A new pair of lists is built on each call. Each entry in deviceList is a D register
            // offset, 0 to 6, as the inline comment shows.
            deviceList = new List<int>() { 0, 2, 4, 6 };    // D0, D2, D4, D6
        }

        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Each 32-bit value takes two consecutive offsets with the high word first. Offsets 0
            // to 7 are defined, and anything else maps to NotSupported.
            switch (offsetAddress)
            {
                case 0:
                    // Offsets 0 and 1 hold one 32-bit frequency, high word at the even offset and
                    // low word at the odd one. Preset and current value follow the same pattern at
                    // 2 and 3 and at 4 and 5.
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
                    // Negative offsets also land here, since only 0 to 7 have cases.
                    return EnumSettingNameForPULSControlRegister.NotSupported;
            }
        }

        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            // Returns Any rather than a fixed digit. The PWM, RAMP and ZRN counterparts return the
            // same value.
            return EnumLastDigit.Any;
        }

        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            // Five functions in the same order as the control register layout: frequency,
            // counting, preset, current, error status.
            return new List<EnumFunctionItemsForPULS>()
            {
                EnumFunctionItemsForPULS.OutputPulseFrequency,
                EnumFunctionItemsForPULS.PulseCounting,
                EnumFunctionItemsForPULS.PresetValue,
                EnumFunctionItemsForPULS.CurrentValue,
                EnumFunctionItemsForPULS.ErrorStatus
            };
        }

        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            // Four modes, with two separate FC5A-compatible entries, one for D16 and D32 and one
            // for D12.
            return new List<EnumSupportedModesForPWM>()
            {
                EnumSupportedModesForPWM.FC6AStandardMode,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD16andD32,
                EnumSupportedModesForPWM.FC5ACompatibleModeForD12,
                EnumSupportedModesForPWM.FC4ACompatibleMode,
            };
        }

        public void GetSelectableInstructionsListForPWM(
            out List<int> PWMNumberList,
            out List<int> deviceList)
        {
            // The PWM numbers are used in pairs, 1 with 2 and 3 with 4, but four numbers and four
            // device offsets are still listed.
            PWMNumberList = new List<int>() { 1, 2, 3, 4 }; // PWM 1 & 2, PWM 3 & 4
            deviceList = new List<int>() { 0, 2, 4, 6 };    // D0, D2, D4, D6
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            // Any, as for the PULS, RAMP and ZRN counterparts.
            return EnumLastDigit.Any;
        }

        public void GetMinAndMaxPulseFrequencyForPWM(
            out int minValue,
            out int maxValue,
            out int incrementValue)
        {
            // The minimum of 15 matches PULS, RAMP and ZRN, and only the maximum is lower for PWM.
            minValue = 15;
            // PWM tops out at 5000, lower than the 100000 used for PULS, RAMP and ZRN.
            maxValue = 5000;
            incrementValue = 1;
        }

        public void GetMinAndMaxPulseWidthRatioForPWM(
            out int minValue,
            out int maxValue,
            out int incrementValue,
            out int defaultValue,
            out EnumRatioUnitsType unitType)
        {
            // The minimum is 1, not 0, so a zero ratio cannot be entered. With steps of 1 from 1
            // to 1000 there are 1000 values to choose from.
            minValue = 1;
            maxValue = 1000;
            incrementValue = 1;
            // The units are per 1000, so the default of 500 is a ratio of one half and the range 1
            // to 1000 is 0.1% to 100%.
            defaultValue = 500;
            unitType = EnumRatioUnitsType.per1000;
        }

        public List<string> GetPulseCountingListForPWM34()
        {
            // Two resource keys, disable first, so index 0 means counting is off.
            return new List<string>()
            {
                "IDS_PWM_COUNT_DISABLE",
                "IDS_PWM_COUNT_ENABLE",
            };
        }

        public void GetSelectableInstructionsListForRAMP(
            out List<int> RAMPNumberList,
            out List<int> deviceList)
        {
            // Same numbers and device offsets as PULS, PWM and ZRN: four instructions at D0, D2,
            // D4 and D6.
            RAMPNumberList = new List<int>() { 1, 2, 3, 4 }; // RAMP 1-4
            deviceList = new List<int>() { 0, 2, 4, 6 };    // D0, D2, D4, D6
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            // Two RAMP modes in the same order as for PULS and ZRN.
            return new List<EnumSupportedModesForRAMP>()
            {
                EnumSupportedModesForRAMP.FC6AStandardMode,
                EnumSupportedModesForRAMP.FC5ACompatibleMode
            };
        }

        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            // There are twelve offsets, 0 to 11. The 32-bit values are high word then low word.
            // Offsets 4 and 5 are single words, and any offset above 11 is NotSupported.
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
                    // The frequency change time takes the single word at offset 4, and the control
                    // direction takes offset 5. From offset 6 the 32-bit preset and current values
                    // resume the high-then-low order.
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
                   // Negative offsets also return NotSupported, since no case covers them.
                   return  EnumSettingNameForRAMPControlRegister.NotSupported;
            }
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            // Any, as for PULS, PWM and ZRN.
            return EnumLastDigit.Any;
        }

        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            // Ten functions are listed, more than the values in the control register, because
            // items such as frequency change curve, reversible control and absolute position mode
            // are set elsewhere.
            return new List<EnumFunctionItemsForRAMP>()
            {
                EnumFunctionItemsForRAMP.SteadyPulseFrequency,
                EnumFunctionItemsForRAMP.InitialPulseFrequency,
                EnumFunctionItemsForRAMP.FrequencyChangeTime,
                EnumFunctionItemsForRAMP.FrequencyChangeCurve,
                EnumFunctionItemsForRAMP.ReversibleControlEnable,
                EnumFunctionItemsForRAMP.ControlDirection,
                EnumFunctionItemsForRAMP.AbsolutePositionMode,
                EnumFunctionItemsForRAMP.PresetValue,
                EnumFunctionItemsForRAMP.CurrentValue,
                EnumFunctionItemsForRAMP.ErrorStatus
            };
        }

        public void GetMinAndMaxPulseFrequencyForRAMP1and2(
            int modeNo, 
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            // modeNo is not read. Every mode gives 15 to 100000 in steps of 1, the same as PULS.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        public void GetMinAndMaxPulseFrequencyForRAMP3and4(
            int modeNo, 
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            // Unlike the PULS and ZRN 3 and 4 methods, this one still takes modeNo, but it is not
            // read and the values equal those for RAMP 1 and 2.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            // A RAMP number outside 1 to 4 gives an empty list, not an exception.
            if (RAMPNumber >= 1 && RAMPNumber <= 4)
            {
                // Every valid RAMP number gets the same three options, Disabled first, so index 0
                // turns reversible control off.
                return new List<EnumReversibleControlEnableTypeForRAMP>()
                {
                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                    EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                    EnumReversibleControlEnableTypeForRAMP.DualPulseOutput
                };
            }
            else
            {
                return new List<EnumReversibleControlEnableTypeForRAMP>();
            }
        }

        public void GetSelectableInstructionsListForZRN(
            out List<int> ZRNNumberList,
            out List<int> deviceList)
        {
            // Same four instruction numbers and device offsets as PULS, PWM and RAMP.
            ZRNNumberList = new List<int>() { 1, 2, 3, 4 }; // ZRN 1-4
            deviceList = new List<int>() { 0, 2, 4, 6 };    // D0, D2, D4, D6
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            // Two ZRN modes, FC6A standard first.
            return new List<EnumSupportedModesForZRN>()
            {
                EnumSupportedModesForZRN.FC6AStandardMode,
                EnumSupportedModesForZRN.FC5ACompatibleMode
            };
        }

        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            // Offsets 11 to 13 are all Reserved, and 5 is Reserved as well. Any offset above 13 is
            // NotSupported.
            switch (offsetAddress)
            {
                case 0:
                    // ZRN puts the initial and creep frequencies at offsets 0 to 3 and error
                    // status at 4, before the steady frequency at 6 and 7. This order differs from
                    // RAMP, where the steady frequency comes first.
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
                    // The acceleration and deceleration times each take one word, at 8 and 9, and
                    // the direction takes 10.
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
                    // Offsets above 13 and negative offsets both return NotSupported.
                    return EnumSettingNameForZRNControlRegister.NotSupported;
            }
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            // Any, matching the other pulse instructions.
            return EnumLastDigit.Any;
        }

        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            // Ten functions, listed in the order of the control register above, followed by the
            // trigger, reversible control and direction items.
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
                EnumFunctionItemsForZRN.ControlDirection
            };
        }

        public void GetMinAndMaxPulseFrequencyForZRN1and2(
            int modeNo, 
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            // modeNo is not read, so every mode uses the same limits as PULS and RAMP.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        public void GetMinAndMaxPulseFrequencyForZRN3and4(
            out int minValue, 
            out int maxValue, 
            out int incrementValue)
        {
            // No mode parameter here, and the limits equal those for ZRN 1 and 2.
            minValue = 15;
            maxValue = 100000;
            incrementValue = 1;
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            // ZRN 1 and 2 and ZRN 3 and 4 get identical three-item lists from separate methods, so
            // changing one does not change the other.
            return new List<EnumReversibleControlEnableTypeForZRN>()
            {
                EnumReversibleControlEnableTypeForZRN.Disabled,
                EnumReversibleControlEnableTypeForZRN.SinglePulseOutput,
                EnumReversibleControlEnableTypeForZRN.DualPulseOutput
            };
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>()
            {
                EnumReversibleControlEnableTypeForZRN.Disabled,
                EnumReversibleControlEnableTypeForZRN.SinglePulseOutput,
                EnumReversibleControlEnableTypeForZRN.DualPulseOutput
            };
        }

        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            // Node selection is allowed at the PIDA analog input, with the choices in
            // GetSelectableModuleListInAnalogInputForPIDA.
            return true;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            // Sixteen entries: the CPU or HMI module, then expansion slots 01 to 15 in order, so
            // slot n is at index n.
            return new List<EnumModuleItemsOfAnalogInputForPIDA>()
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
                EnumModuleItemsOfAnalogInputForPIDA.ExpansionModuleSlot15
            };
        }

        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    // Passes the request to GetAnalogInputAddressRangeBase, which is inherited
                    // from PLCTypeDep_Base, so the result for the CPU or HMI module is set there.
                    return GetAnalogInputAddressRangeBase();

                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    // An FC6A expansion module offers eight analog input addresses, 0 to 7.
                    return new List<int>() { 0, 1, 2, 3, 4, 5, 6, 7 };

                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    // The built-in CPU input is reported as the single address 1.
                    return new List<int>() { 1 };

                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                    // This delegates to the EnumAnalogIOLocation overload. That overload calls
                    // back into this method only for CPUBuiltIn, which returns a literal list, so
                    // the mutual calls end after one round trip.
                    return GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);

                default:
                    // Any other module type gets an empty list rather than an exception, so
                    // callers should check Count.
                    return new List<int>();
            }
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            // Node selection is allowed at the PIDA analog output too.
            return true;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            // The same sixteen-entry layout as the analog input list, but typed with the output
            // enum.
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>()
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
                EnumModuleItemsOfAnalogOutputForPIDA.ExpansionModuleSlot15
            };
        }

        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    // Passes the request to GetAnalogOutputAddressRangeBase, inherited from
                    // PLCTypeDep_Base.
                    return GetAnalogOutputAddressRangeBase();

                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    // An expansion module offers four output addresses, 0 to 3, half the eight it
                    // offers on the input side.
                    return new List<int>() { 0, 1, 2, 3 };

                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    // The CPU has no built-in analog output in this table, so the result is empty
                    // rather than an exception.
                    return new List<int>();

                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                    // This delegates like the input side. CPUBultIn maps back to CPUBuiltIn, which
                    // returns an empty list for outputs.
                    return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);

                default:
                    // An unknown module type gives an empty list, as on the input side.
                    return new List<int>();
            }
        }

        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            // A data register can be used as the PIDA analog output.
            return true;
        }

        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            // The PIDD flags and lists below repeat the PIDA ones with PIDD enum types, so a
            // change to one family does not reach the other.
            return true;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            // Sixteen entries: the CPU or HMI module, then expansion slots 01 to 15.
            return new List<EnumModuleItemsOfAnalogInputForPIDD>()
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
                EnumModuleItemsOfAnalogInputForPIDD.ExpansionModuleSlot15
            };
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return true;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            // Same slot list, typed with the PIDD output enum.
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>()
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
                EnumModuleItemsOfAnalogOutputForPIDD.ExpansionModuleSlot15
            };
        }

        public bool SupportsDLOG2ndVersion()
        {
            // The second DLOG version is supported.
            return true;
        }

        public byte[] GetBinaryCodeDataForEND()
        {
            // A new four-byte array on every call, so callers may write into it without affecting
            // the next call.
            return new byte[] { 0x0, 0x0, 0x0, 0x0 };
        }

        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            switch (programID)
            {
                default:
                    // programID is cast to a single byte, so only its low 8 bits are kept. For
                    // example, 5 gives 0x05 and 257 gives 0x01. The switch has only a default
                    // branch, so every ID produces this same layout.
                    return new byte[] { 0x3F, 0x00, 0x02, 0x00, 0x56, 0x03, 0x00, (byte)programID, 0x00, 0x00, 0x00, 0x00 };
            }
        }

        public byte[] GetBinaryCodeDataForLRET()
        {
            // A fixed eight-byte array, built new on each call. Unlike the LABEL bytes, it does
            // not depend on any parameter.
            return new byte[] { 0x42, 0x00, 0x01, 0x00, 0x56, 0x04, 0x00, 0x00 };
        }

        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            // The CMT file size is not checked during conversion. The comment data limit is still
            // given by GetMaxCommentDataSize.
            return false;
        }

        public bool SupportsDownload()
        {
            // Download, verify, transfer and upload all return true for these models.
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

        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            // This and the next two flags turn off the total size, the maximum size and the
            // percent-used figures when comment data is downloaded.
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
            return false;  // backed-up data (plc) <-> memory cartridge.
        }

        public bool SupportsRunTimeProgram()
        {
            // Run-time program is supported.
            return true;
        }

        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            // Nine device types are listed. Both 4-digit and 5-digit data register addressing
            // appear, so callers may see either form.
            return new List<EnumSupportedDeviceTypesForDeviceDataList>()
            {
                EnumSupportedDeviceTypesForDeviceDataList.ShiftRegister,
                EnumSupportedDeviceTypesForDeviceDataList.TimerCurrent,
                EnumSupportedDeviceTypesForDeviceDataList.TimerPreset,
                EnumSupportedDeviceTypesForDeviceDataList.CounterCurrent,
                EnumSupportedDeviceTypesForDeviceDataList.CounterPreset,
                EnumSupportedDeviceTypesForDeviceDataList.DataRegister4DigitsAddresses,
                EnumSupportedDeviceTypesForDeviceDataList.DataRegister5DigitsAddresses,
                EnumSupportedDeviceTypesForDeviceDataList.NonRetentiveDataRegister5DigitsAddresses,
                EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
            };
        }

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            // DEC_F is offered as a data type in the device data list.
            return true;
        }

        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            // Timer and counter preset values can be changed while the PLC runs, and the change
            // status can be confirmed and, further down, cleared.
            return true;
        }
        
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }

        public bool SupportsWriteProtectionForPLCStatus()
        {
            // Both write and read protection are reported in the PLC status.
            return true;
        }

        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }

        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The list is read by position. The NotSupported entry with an empty key keeps its
            // slot, so removing it would move every later error to a different index.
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
                Tuple.Create(EnumGeneralError.SDMemoryCardTransferError, "ERROR_CODE_SD_TRANSFER_ERROR_0"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_USER_PROGRAM_EXECUTION_ERROR_0"),
                Tuple.Create(EnumGeneralError.SDMemoryCardAccessError, "ERROR_CODE_SD_ACCESS_ERROR_0"),
            };
        }

        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // Codes missing from this list, such as 15, 17, 24, 34 or 37–40, fall through to the
            // UNKNOWN key, as does any code above 49 or below 1.
            switch (errorCode)
            {
                // Each key is a literal, not built from errorCode, so a new code needs its own
                // case. Codes with no case reach the default key.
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

                default:
                    // One shared key covers every unlisted code, so no error code produces an
                    // empty string or an exception.
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_UNKNOWN_0";
            }
        }

        public bool SupportsClearDataForPLCMaintenance()
        {
            // The four PLC maintenance features listed here all return true.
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
            return true;
        }

        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            // is128kbEnabled is not read, so online edit is reported as supported whatever its
            // value.
            return true;
        }

        public bool SupportsForceIO(int systemVersion)
        {
            // systemVersion is not read, so Force I/O is available on every system version.
            return true;
        }

        public bool SupportsPIDMonitor()
        {
            // The PID, communication and pulse monitors are all available.
            return true;
        }

        public bool SupportsCommunicationMonitor()
        {
            return true;
        }

        public bool SupportsPulseMonitor()
        {
            return true;
        }

        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            // Both the PWR and STAT status bar LEDs are shown in simulation mode.
            return true;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // Group numbers outside 1 to 6 return an empty string instead of throwing, so callers
            // must check for it.
            switch (groupNo)
            {
                case 1:
                    // The relay names are not evenly spaced by group, so they cannot be computed
                    // from groupNo and stay as separate cases.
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

        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // Enumerable.Range(1, 33) yields 1 through 33 inclusive. This must match the range in
            // SupportsCommunicationPort, or simulation would offer ports that the check rejects.
            return Enumerable.Range(1, 33).ToList();
        }

        public bool SupportsAsInterface()
        {
            // The AS-Interface is not supported.
            return false;
        }

        public bool SupportsSerialForCommunicationSetting()
        {
            // Serial and USB communication are both offered, while the modem dial-up and shutdown
            // flags below return false.
            return true;
        }
         
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            // The download settings and communication options in the Ethernet communication
            // setting are both shown.
            return true;
        }

        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            // The first item is the visibility and the second is the default checked state, so the
            // option is shown but starts unchecked.
            return Tuple.Create(true, false);  // visible, defaultChecked.
        }

        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            // Maintenance communication over Modbus TCP is offered in the Ethernet setting.
            return true;
        }

        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        public bool SupportsModemDialUpForCommunicationSetting()
        {
            // Modem dial-up is not offered.
            return false;  
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return false;
        }

        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            // Test, confirm and cancel are offered during online edit.
            return true;
        }

        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            // Auto comment import, tag name auto-complete and update checks are all turned on in
            // the WindLDR options.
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
        /// Every help type not listed returns false, so a new EnumHelpType member is hidden until
        /// it gets a case here.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            // The true cases include help for other series, such as FT1A, FC5A and FC4A, so the
            // menu is not limited to FC6A entries.
            switch (plcHelpType)
            {
                case EnumHelpType.PLCHelp_FC6AMicroSmart:
                    return true;

                case EnumHelpType.PLCHelp_LadderProgramingManual:
                    return true;

                case EnumHelpType.PLCHelp_NetworkUsersManual:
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

        public bool IsCommentDataSavedAsCMTSeparately()
        {
            // Comment data is kept as a separate CMT, which is why GetMaxTotalProgramSize throws
            // and separate program and comment limits are given instead.
            return true;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            // Required means the comment data download is not optional for these models.
            return EnumOperationTypeForDownloadingCommentData.Required;
        }

        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            // The comment data size has to be a multiple of 4.
            return EnumCommentSizeMustBe.Alignment4n;
        }

        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            // The COD header carries a CRC of the comment data.
            return true;
        }

        public bool SupportsHMIModule()
        {
            // The HMI module is supported, and the cartridge methods below accept the OnHMI slot
            // type.
            return true;
        }

        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            // Any slot type other than OnHMI or OnCPU reports no support.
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
            switch (cartridgeSlotType)
            {
                // Same slot rule as digital I/O cartridges: OnHMI and OnCPU only.
                case EnumCartridgeSlotType.OnHMI:
                    return true;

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
                // Communication cartridges follow the same rule as the digital and analog I/O
                // ones.
                case EnumCartridgeSlotType.OnHMI:
                    return true;

                case EnumCartridgeSlotType.OnCPU:
                    return true;

                default:
                    return false;
            }
        }

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            // Cartridge nodes are shown in the project window.
            return true;
        }

        public string GetSymbolOfInputDevice()
        {
            // Input devices use the "I" prefix, and outputs use "Q".
            return "I";
        }

public List<int> GetInputDeviceRangesForIOREFable()
{
// The D16 model gets 0–7 and the D32 model 0–13 as I/O-refreshable inputs.
switch (PLCType)
{
case EnumPLCTypes.FC6A_D16XXCEE:
return /*0-7*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);

case EnumPLCTypes.FC6A_D32XXCEE:
return /*0-13*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
default: throw new Exception("Invalid specification of PLC type.");
}
}

public List<int> GetInputDeviceRangesForNotIOREFable()
{
// The D16 model has no non-refreshable inputs. The D32 model adds 14–17, which together with the
// list above gives its full built-in input set.
switch (PLCType)
{
// A new empty list is returned for D16 rather than null, so callers can iterate without a check.
case EnumPLCTypes.FC6A_D16XXCEE:
return new List<int>();

case EnumPLCTypes.FC6A_D32XXCEE:
return /*14-17*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);
default: throw new Exception("Invalid specification of PLC type.");
}
}

        // caution: I640-I643 as cod. ->use network.
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            // slotNo is not read, so every CPU cartridge slot reports no input addresses.
            return new List<int>();
        }

        // caution: I640-I643 as cod. ->use network.
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            // Only Slot3 on the HMI maps to addresses, 640–643. Every other slot returns an empty
            // list.
            if (slotNo == EnumCartridgeSlotNo.Slot3)
            {
                return /*640-643*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(640,643);
            }

            // Slots 1 and 2 and any other value fall through to an empty list.
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            // Slot1 and Slot2 get adjacent blocks, 630–633 and 634–637. Any other slot is empty.
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return /*630-633*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);

                case EnumCartridgeSlotNo.Slot2:
                    return /*634-637*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);

                default:
                    // Slot3 and other values give an empty list on the cartridge base module, the
                    // reverse of the HMI case, where only Slot3 has addresses.
                    return new List<int>();
            }
        }

        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }

public List<int> GetOutputDeviceRangesForIOREFable()
{
// Uses the same bounds per model as GetInputDeviceRangesForIOREFable, so inputs and outputs change
// together unless one side is edited on its own.
switch (PLCType)
{
case EnumPLCTypes.FC6A_D16XXCEE:
return /*0-7*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);

case EnumPLCTypes.FC6A_D32XXCEE:
return /*0-13*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
default: throw new Exception("Invalid specification of PLC type.");
}
}

public List<int> GetOutputDeviceRangesForNotIOREFable()
{
// This mirrors the input side: nothing for D16, and 14–17 for D32.
switch (PLCType)
{
case EnumPLCTypes.FC6A_D16XXCEE:
return new List<int>();

case EnumPLCTypes.FC6A_D32XXCEE:
return /*14-17*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(14, 17);
default: throw new Exception("Invalid specification of PLC type.");
}
}

        // caution: Q640-Q643 as cod. ->use network.
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            // slotNo is not read, so every CPU cartridge slot reports no output addresses, as on
            // the input side.
            return new List<int>();
        }

        // caution: Q640-Q643 as cod. ->use network.
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            // This mirrors the input side. Only Slot3 maps to 640–643.
            if (slotNo == EnumCartridgeSlotNo.Slot3)
            {
                return /*640-643*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(640,643);
            }

            // Any slot but Slot3 gives an empty list.
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            // Same blocks as the input side: Slot1 at 630 to 633 and Slot2 at 634 to 637.
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    return /*630-633*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(630, 633);

                case EnumCartridgeSlotNo.Slot2:
                    return /*634-637*/PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(634, 637);

                default:
                    return new List<int>();
            }
        }

        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(
            EnumSpecialInputGroupType specialInputGroupType)
        {
            // Only the two-single-phase group type offers reversible counting. Any other group
            // type gives an empty list.
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                        EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter
                    };

                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    // The single-phase group type offers only the adding counter, so callers get a
                    // one-item list.
                    return new List<EnumCountingModeForHighSpeedCounter>()
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter
                    };

                default:
                    return new List<EnumCountingModeForHighSpeedCounter>();
            }
        }

        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            // The D32 model adds group 3 to the groups that can use a reset input.
            switch (PLCType)
            {
                case EnumPLCTypes.FC6A_D16XXCEE:
                    // D16 allows groups 1 and 5. The D32 case below adds group 3.
                    return new List<int>() { 1, 5 };

                case EnumPLCTypes.FC6A_D32XXCEE:
                    return new List<int>() { 1, 3, 5 };

                default:
                    // Reachable only if PLCType is a model other than the two the constructor
                    // accepts.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            // The current counter value can be kept at power-off.
            return true;
        }

        public int GetMaximumNumberOfSubroutines()
        {
            // Subroutine IDs above 255 do not fit the single byte written in
            // GetBinaryCodeDataForLABEL.
            return 256;
        }

        public bool SupportsExternalMemoryDevices()
        {
            // External memory devices are supported.
            return true;
        }

        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            // Rung comment addresses take 4 in the CMT structure, the same size that tag names and
            // comments use further down.
            return 4;
        }

        public int GetSizeOfCalculationStackForInstruction()
        {
            // The calculation stack size for an instruction is 2.
            return 2;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            // Ladder program monitoring returns false, which matches the empty list from
            // GetMonitorablePrograms.
            return false;
        }

        public string GetDefaultProjectName()
        {
            // This is a composite format string. With D2, an index of 3 becomes "project03.pjw"
            // and 12 becomes "project12.pjw".
            return "project{0:D2}.pjw";
        }

        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(
            EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            // The mode parameter is not read, so the same eight types come back for any mode,
            // Unused first.
            return new List<EnumConnectionType>()
            {
                EnumConnectionType.Unused,
                EnumConnectionType.MaintenanceCommunicationServer,
                EnumConnectionType.UserCommunicationServer,
                EnumConnectionType.UserCommunicationClient,
                EnumConnectionType.UserCommunicationUDP,
                EnumConnectionType.ModbusTCPServer,
                EnumConnectionType.ModbusTCPClient,
                EnumConnectionType.MCProtocolClient
            };
        }

        public bool SupportsExpansionModuleConfiguration()
        {
            // The expansion module configuration flag is false, yet SupportsExpansionModules
            // returns true, so these two are read separately.
            return false;
        }

        public bool SupportsExpansionModules()
        {
            return true;
        }

        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            // Counters accept Word and Double, in that order.
            return new List<EnumDataTypes>()
            {
                EnumDataTypes.Word,
                EnumDataTypes.Double
            };
        }

        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            // All five IBMV and IBMVN operand options listed here return true.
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
            // Special internal relays are allowed with CMP instructions.
            return true;
        }

        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            // BCDLS uses the FC4A dialog style, while PULS, PWM, RAMP and ZRN below use the FC6A
            // style.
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
            // The list is empty, so no program is offered for monitoring.
            return new List<EnumPrograms>()
            {

            };
        }


        public int GetMaximumLadderLinesPerCircuit()
        {
            // Both this and GetMaximumInstructionsProgrammedLadderLine return 0 for this family.
            return 0;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            // Same 0 as the ladder-lines limit above.
            return 0;
        }

        public bool SupportsAppMenuNew()
        {
            // All six application menu commands and auto save return true.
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
            // The S2 label text for BCDLS is returned as a plain string.
            return "S2";
        }

        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // Both paths return groups 1 to 6.
            if (coilType == 1309)
            {
                // Both branches return a new, equal list, so the coilType test does not change the
                // result.
                return new List<int>() { 1, 2, 3, 4, 5, 6 }; // coilType 1 HSCRF.
            }

            return new List<int>() { 1, 2, 3, 4, 5, 6 };
        }

        public bool SupportsNV4Interface()
        {
            // The NV4 interface is not supported, and MustExecuteGetTagInfoInNV4 further down also
            // returns false.
            return false;
        }

        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            // Mnemonic addresses are counted in bytes.
            return EnumMnemonicsAddressUnit.Bytes;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }

        public string GetResourceIDForInputRelay()
        {
            // Both relay resource IDs carry an FT1A suffix, although this class serves FC6A
            // models.
            return "IDS_XDEV_FT1A";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            // The IMOV dialog offers IMOV and IMOVN, and the IBMV dialog below also adds IBMV and
            // IBMVN.
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
           return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            // The PIDA name is used for PID instructions.
            return EnumSupportedPIDAName.PIDA;
        }

        public bool SupportsUserProgramSyntaxError()
        {
            // The three syntax and link error flags below all return false.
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

        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            List<string> retValue = new List<string>();

            // Each known group yields two register names. An unknown group yields an empty list.
            // This table is identical to the one for FRQRF, and the two should be changed
            // together.
            switch (groupNo)
            {
                case 1:
                    // Each group's two registers are consecutive numbers, but the groups are not
                    // spaced evenly, so the cases stay explicit.
                    retValue.Add("D8210");
                    retValue.Add("D8211");
                    break;

                case 2:
                    retValue.Add("D8192");
                    retValue.Add("D8193");
                    break;

                case 3:
                    retValue.Add("D8218");
                    retValue.Add("D8219");
                    break;

                case 4:
                    retValue.Add("D8222");
                    retValue.Add("D8223");
                    break;

                case 5:
                    retValue.Add("D8226");
                    retValue.Add("D8227");
                    break;

                case 6:
                    retValue.Add("D8198");
                    retValue.Add("D8199");
                    break;
            }

            return retValue;
        }

        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            List<string> retValue = new List<string>();

            // This must stay identical to the table in
            // GetCorrespondingSpecialDataRegisterForHSCRF.
            switch (groupNo)
            {
                case 1:
                    retValue.Add("D8210");
                    retValue.Add("D8211");
                    break;

                case 2:
                    retValue.Add("D8192");
                    retValue.Add("D8193");
                    break;

                case 3:
                    retValue.Add("D8218");
                    retValue.Add("D8219");
                    break;

                case 4:
                    retValue.Add("D8222");
                    retValue.Add("D8223");
                    break;

                case 5:
                    retValue.Add("D8226");
                    retValue.Add("D8227");
                    break;

                case 6:
                    retValue.Add("D8198");
                    retValue.Add("D8199");
                    break;
            }

            return retValue;
        }

        public PLCSSeries GetPLCSeries()
        {
            // The series is reported as FC6A.
            return PLCSSeries.FC6A;
        }

        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            // Modules are configured in the editor on WindLDR.
            return EnumModuleConfigurationMode.EditorOnWindLDR;
        }

        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            // Device addresses are shown in the FC6ABook format.
            return EnumDeviceAddressFormat.FC6ABookFormat;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            // Error codes are read with the PLC operating status command.
            return MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        }

        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            // The network adapter setting, web server unit search and configure, and IP address
            // search all return false.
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
            // The Ethernet port number is supported, with its default from
            // GetEthernetPortSettingDefaultPortNo.
            return true;
        }

        public bool SupportsDownloadSystemSoftware()
        {
            // System software download is supported.
            return true;
        }

        public EnumDataTypesFormat GetDataTypesFormat()
        {
            // Data types use the WindLDR format.
            return EnumDataTypesFormat.WindLDRFormat;
        }

        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }

        public bool SupportsHMIFunction()
        {
            // The HMI function returns false even though SupportsHMIModule returns true.
            return false;
        }

        public bool SupportsTimerCounterChangeStatusClear()
        {
            // Timer and counter change status can be cleared as well as confirmed.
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
            // Projects are saved as WindLDR projects, named by the format in
            // GetDefaultProjectName.
            return EnumPJWFileType.WindLDRProject;
        }

        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            // Save As is shown as a split button.
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            // A one-item list holding only Ladder.
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            // Both out strings are set before the return, so callers can read them whenever the
            // method returns true, which here is always.
            resourceID = "EX_MODULES_CONFIG_SHORT";
            toolTipID = "TT_121";
            return true;
        }

        /// <summary>
        /// For an unknown address this returns false with both bounds set to 0. Callers must test
        /// the return value before using the bounds.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            //Must use this information.
            switch (address)
            {
                // Address 0 allows 0 to 1000 and address 1 allows 0 to 4000. These are the same
                // upper bounds that the optional-range method uses as defaults.
                case 0:
                    minimum = 0;
                    maximum = 1000;
                    return true;

                case 1:
                    minimum = 0;
                    maximum = 4000;
                    return true;

                default:
                    minimum = 0;
                    maximum = 0;
                    return false;
            }
        }

        public bool GetConfigurableResolutionForAIOptionalRange(
            int address, 
            out int minimum, 
            out int maximum, 
            out int defaultMin, 
            out int defaultMax)
        {
            switch (address)
            {
                // For address 0 the default equals the full range, 0 to 1000, so there is nothing
                // narrower to start from.
                case 0:
                    minimum = 0;
                    maximum = 1000;
                    defaultMin = 0;
                    defaultMax = 1000;
                    return true;

                case 1:
                    // For address 1, the allowed range is the full signed 16-bit span from -32768
                    // to 32767. The default is narrower, 0 to 4000, which matches the binary-data
                    // maximum for that address.
                    minimum = -32768;
                    maximum = 32767;
                    defaultMin = 0;     
                    defaultMax = 4000;
                    return true;

                default:
                    // Chained assignment sets both out pairs to 0, because every out parameter
                    // must be assigned before returning false.
                    minimum = defaultMin = 0;
                    maximum = defaultMax = 0;
                    // Returning false tells the caller to ignore all four zeros.
                    return false;
            }
        }

        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            switch (addressAI)
            {
                case 0:
                    // Address 0 uses D8057 for data and D8059 for status, and address 1 uses D8058
                    // and D8060, so each status register is two above its data register.
                    data = "D8057";
                    status = "D8059";
                    return true;

                case 1:
                    data = "D8058";
                    status = "D8060";
                    return true;

                // An unknown address gives empty strings and false. Only addresses 0 and 1 have
                // registers here.
                default:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
            }
        }
          
        public int GetPortNumberForPassThrough()
        {
            // The pass-through port is returned as a constant int, separate from the Ethernet
            // default port below.
            return 2538;
        }

        public int GetMaxNumberOfSourceForNSET()
        {
            // The most sources NSET can take is 255.
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            // Tag info is not fetched through NV4, in line with SupportsNV4Interface returning
            // false.
            return false;
        }

        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    // This calls back into the module-type overload. It ends there because
                    // CPUBuiltIn returns a fixed list without delegating further.
                    return GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn);

                case EnumAnalogIOLocation.CartridgeSlotAll:
                    // Passes the request to GetAnalogInputAddressRangeBaseForCartridgeSlotAll,
                    // inherited from PLCTypeDep_Base. This is the branch that the Cartridge
                    // module-type case reaches.
                    return GetAnalogInputAddressRangeBaseForCartridgeSlotAll();

                case EnumAnalogIOLocation.CartridgeSlot1:
                    // Each cartridge slot takes two addresses, starting at 2 for Slot1 and rising
                    // by 2 per slot up to 6 and 7 for Slot3.
                    return new List<int>() { 2, 3 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int>() { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>() { 6, 7 };

                default:
                    return new List<int>();
            }
        }

        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            switch (location)
            {
                case EnumAnalogIOLocation.CPUBultIn:
                    // Goes back to the module-type overload, whose CPUBuiltIn case returns an
                    // empty list for outputs, so the result here is empty.
                    return GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn);

                case EnumAnalogIOLocation.CartridgeSlotAll:
                    // Uses the inherited output helper for all cartridge slots.
                    return GetAnalogOutputAddressRangeBaseForCartridgeSlotAll();

                case EnumAnalogIOLocation.CartridgeSlot1:
                    // The per-slot output addresses equal the input ones: 2 and 3, 4 and 5, 6 and
                    // 7.
                    return new List<int>() { 2, 3 };

                case EnumAnalogIOLocation.CartridgeSlot2:
                    return new List<int>() { 4, 5 };

                case EnumAnalogIOLocation.CartridgeSlot3:
                    return new List<int>() { 6, 7 };

                default:
                    return new List<int>();
            }
        }

        public bool SystemSoftwareVersionTextVisible()
        {
            // The system software version text is shown.
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            // The calendar can be changed from the monitor.
            return true;
        }

        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            // This returns the relay number as an int, not a string with an "M" prefix like
            // GetSpecialInternalRelayOfInterruptInputStatus does.
            return 8020;
        }

        /// <summary>
        /// Returns USB and always sets both out values before returning, so callers need not preset
        /// them.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0; //Ethernet only this device.

            //This device uses USB, but after the HMI is connected to the PLC,
            //It is necessary to communicate with isUsbCdc == true.
            //It is a difficult connection to understand, so set both to true.
            isUsbCdcUsed = true;
            return EnumCommunicationInterface.USB;
        }

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            // The resource ID for the run or stop choice at a keep data error is returned as a
            // constant.
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        public bool SupportsProjectPassword()
        {
            // Project passwords and the comment data type version number are both supported.
            return true;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return true;
        }

        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            // Tag name and comment addresses take 4 in the CMT structure, matching the rung
            // comment size.
            return 4;
        }

        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            List<string> retValue = new List<string>();

            // Slots other than 1 to 3 return an empty list. The status registers for each slot sit
            // directly after its data registers, for example D8170–D8171 data and D8172–D8173
            // status.
            switch (slotNo)
            {
                // The slot blocks are four apart, D8170, D8174 and D8178. The first two registers
                // of each block are data, and the next two are status.
                case EnumCartridgeSlotNo.Slot1:
                    retValue.Add("D8170");
                    retValue.Add("D8171");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    retValue.Add("D8174");
                    retValue.Add("D8175");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    retValue.Add("D8178");
                    retValue.Add("D8179");
                    break;
            }

            return retValue;
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            List<string> retValue = new List<string>();

            // The slot mapping matches GetDataSpecialDataRegistersForAnalogIOCartridges. An
            // unknown slot returns an empty list.
            switch (slotNo)
            {
                // Each status pair is two above the matching data pair, for example Slot2 data
                // D8174 to D8175 and status D8176 to D8177.
                case EnumCartridgeSlotNo.Slot1:
                    retValue.Add("D8172");
                    retValue.Add("D8173");
                    break;

                case EnumCartridgeSlotNo.Slot2:
                    retValue.Add("D8176");
                    retValue.Add("D8177");
                    break;

                case EnumCartridgeSlotNo.Slot3:
                    retValue.Add("D8180");
                    retValue.Add("D8181");
                    break;
            }

            return retValue;
        }

        public bool SupportsAnalogOutputs()
        {
            // Returns false even though GetAnalogOutputAddressRange gives addresses for expansion
            // modules and cartridge slots, so callers use this flag and those ranges separately.
            return false;
        }

        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTS_0";

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";

                default:
                    // Any other display type falls back to the project window key, INPUTS_0.
                    return "INPUTS_0";
            }
        }

        public string GetResourceIDForCPUModule()
        {
            // The CPU module resource key is returned as a constant.
            return "CPU_MODULE_0";
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            // Resource key for the message shown when the instruction limit is exceeded.
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return "PIDA_CAUTION_APPLY_TUNED_VALUE";
        }

        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            // Of the comment download items, only plain text returns false. Remote hosts, the
            // email address book, recipe names and EDS files are included.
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
            return true;
        }

        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            // AllSupported is returned for tag symbol files.
            return EnumSupportsTagSymbol.AllSupported;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            // Expansion module configurations are validated.
            return true;
        } 

        public bool SupportsCODfileEncryption()
        {
            // COD files are encrypted.
            return true;
        }

        public List<int> GetWatchdogTimerItems()
        {
            // The list holds 1, then the even numbers 2 to 40, which is 21 entries. Distinct keeps
            // the first occurrence of each value, so this order is the order shown.
            return new List<int>() { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();
        }

        public bool SupportsWriteFirmwareWhileBootMode()
        {
            // Writing firmware while in boot mode is not offered.
            return false;
        }

        public bool SupportsAssociationSimulationMode()
        {
            // Association simulation mode is supported.
            return true;
        }

        public bool SupportsSafetyRelayModule()
        {
            // Safety relay modules are not supported.
            return false;
        }

        public bool SupportsInitializePLC()
        {
            // The PLC can be initialized.
            return true;
        }

        public bool SupportsEnablesSettingByDataRegister()
        {
            // A setting can be turned on by a data register.
            return true;
        }

        public bool SupportsMemoryCartridge()
        {
            // The memory cartridge flag is false, which matches SupportsMemoryCartridgeOfUpload.
            return false;
        }

        public int GetEthernetPortSettingDefaultPortNo()
        {
            // The default Ethernet port number is returned as a constant, separate from the
            // pass-through port.
            return 2101;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            // Returns the literal configuration name "Port Number".
            return "Port Number";
        }

        public bool SupportsCommunicationPort(int portNo)
        {
            // Reads the inherited PLCType. Both accepted models share one case, so the port range
            // is the same for D16 and D32.
            switch (PLCType)
            {
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                    // This is the same 1 to 33 range used for simulation ports. Port 0 and port 34
                    // or higher return false.
                    return Enumerable.Range(1, 33).Contains(portNo);

                default:
                    // Reachable only for a model other than the two the constructor accepts.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsExportExpansionModuleList()
        {
            // The expansion module list can be exported.
            return true;
        }
    }
}

/*
 * Answers the program's capability and limit queries for the two PLC type enum values the
 * constructor accepts. The answers are constants built inside each method. Almost all of them say
 * "not supported": false, zero, an empty string, a new empty collection, or a NotSupported-style
 * enum member. A handful return true, -1, a fixed symbol or a specific enum member. The class
 * declares no fields, and no method reads another method's result. Once construction succeeds, the
 * queries can be called in any order and as often as needed, and each call returns the same
 * answer.
 */
using System;
using System.Collections.Generic;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Each interface member is implemented here with a fixed answer. Callers holding the interface
    /// reference get these answers without needing to know the concrete type. Changing one answer
    /// affects only the PLC types the constructor admits.
    /// </summary>
    public class PLCTypeDep_HGxG_V : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// The base constructor receives the type first. Only after it returns does the switch
        /// below check the value. For an invalid type the base constructor has therefore already
        /// run before the exception is thrown.
        /// </summary>
        public PLCTypeDep_HGxG_V(WindLDR.Globals.Enums.EnumPLCTypes type)
            : base(type)
        {
            // The switch only validates the type: no branch stores or computes anything, so both
            // accepted values produce identical behaviour in every method below.
            switch (type)
            {
                // HG2G_V has no statements of its own and falls through to the shared break with
                // the next label.
                case WindLDR.Globals.Enums.EnumPLCTypes.HG2G_V:
                case WindLDR.Globals.Enums.EnumPLCTypes.HG5_4_3G_V:
                    break;
                // Any enum value other than the two labels above, including an undefined numeric
                // cast, lands here.
                default:
                    // The exception is the general System.Exception, not an ArgumentException, so
                    // a handler must catch Exception itself. When this throws, the caller never
                    // receives an instance.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        #region IPLCTypeDependentFunctionality メンバ

        /// <summary>
        /// is128kbEnabled is ignored, so the result is 0 for both true and false. Any caller that
        /// divides by this maximum must handle zero.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            return 0;
        }

        /// <summary>
        /// Same as the total size: 0 regardless of is128kbEnabled.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            return 0;
        }

        /// <summary>
        /// Comment data limit is 0 for either flag value, matching the two program size limits
        /// above.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            return 0;
        }

        /// <summary>
        /// Starts a run of function-area queries that all answer false. The exception is the
        /// BACnet/IP query further down.
        /// </summary>
        public bool SupportsRunStopControlForFAS()
        {
            return false;
        }

        public bool SupportsMemoryBackupForFAS()
        {
            return false;
        }

        public bool SupportsInputOutputConfigurationForFAS()
        {
            return false;
        }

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
            return false;
        }

        public bool SupportsCalendarClockForFAS()
        {
            return false;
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

        /// <summary>
        /// Both Ethernet port queries answer false, yet the port 1 BACnet/IP query below answers
        /// true. Callers that gate the sub-setting on the port query will not reach it.
        /// </summary>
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
        /// Returns the NotSupported member rather than a list or a flag, matching the false answers
        /// of the cartridge-related queries around it.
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

        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return false;
        }

        /// <summary>
        /// Returns true: the only true answer among the function-area queries in this class.
        /// </summary>
        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return true;
        }

        /// <summary>
        /// MQTT on port 1 and EtherNet/IP on port 2 both answer false, unlike the BACnet/IP query
        /// just above.
        /// </summary>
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
        /// A new empty list is built on every call, so a caller may add to it without changing what
        /// later calls return.
        /// </summary>
        public System.Collections.Generic.List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Returns a pair whose Item1 and Item2 are both 0 for every rangeType, so the start and
        /// end of the range are equal.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// rangeType is ignored, and the result is a fresh empty list of register names.
        /// </summary>
        public System.Collections.Generic.List<string>
            GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns null for any groupNo. This is the only list-returning method in the class that
        /// does so; every other list getter builds an instance. Callers must check for null before
        /// enumerating.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            return null;
        }

        public bool SupportsDeviceData()
        {
            return false;
        }

        /// <summary>
        /// Script support is false, and the five data-type queries for scripts that follow also
        /// answer false, so no script type is offered.
        /// </summary>
        public bool SupportsScript()
        {
            return false;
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

        /// <summary>
        /// Timer delay, CMP repeat mode and the SFT/SFTR operand queries all answer false.
        /// </summary>
        public bool SupportsDelaySettingForTimerInstructions()
        {
            return false;
        }

        public bool SupportsRepeatModeForCMPInstructions()
        {
            return false;
        }

        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return false;
        }

        /// <summary>
        /// The dictionary is new and empty. A lookup through its indexer throws
        /// KeyNotFoundException, while TryGetValue returns false.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>();
        }

        /// <summary>
        /// The PULS mode list is empty, consistent with the NotSupported answers of the other PULS
        /// queries below.
        /// </summary>
        public System.Collections.Generic.List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>();
        }

        /// <summary>
        /// modeNo is ignored. The chained assignment sets incrementValue, then maxValue, then
        /// minValue to 0, so all three are 0 when the method returns.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// No mode parameter here; all three outputs are 0, the same as the channel 1 and 2
        /// variant.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// Each out parameter gets its own new list, so the two are distinct, empty and not shared
        /// with each other or between calls.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            PULSNumberList = new List<int>();
            deviceList = new List<int>();
        }

        /// <summary>
        /// offsetAddress is ignored; every offset maps to NotSupported.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            return EnumSettingNameForPULSControlRegister.NotSupported;
        }

        /// <summary>
        /// Returns NotSupportedInstructions. The PWM, RAMP and ZRN counterparts below return the
        /// same member.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// An empty function list for PULS, built fresh on each call.
        /// </summary>
        public System.Collections.Generic.List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>();
        }

        /// <summary>
        /// The PWM queries mirror the PULS ones: empty lists, zero ranges and NotSupported answers.
        /// </summary>
        public System.Collections.Generic.List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>();
        }

        /// <summary>
        /// Two separate empty lists, as with PULS.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        /// <summary>
        /// All three frequency outputs are 0.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// Four integer outputs, including defaultValue, are 0. unitType is the one output set to a
        /// specific member, per100, so callers reading the unit still receive a defined enum value.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = maxValue = incrementValue = defaultValue = 0;
            unitType = EnumRatioUnitsType.per100;
        }

        /// <summary>
        /// Empty list of strings for PWM channels 3 and 4.
        /// </summary>
        public System.Collections.Generic.List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>();
        }

        /// <summary>
        /// The RAMP queries follow the same pattern: empty lists and NotSupported members.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public System.Collections.Generic.List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>();
        }

        /// <summary>
        /// offsetAddress is ignored; every offset answers NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            return EnumSettingNameForRAMPControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public System.Collections.Generic.List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }

        /// <summary>
        /// modeNo is ignored; minimum, maximum and increment are all 0.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// Unlike the PULS and ZRN channel 3 and 4 variants, this one takes modeNo, but it still
        /// ignores it and yields three zeros.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// RAMPNumber is ignored; every channel gets a new empty list.
        /// </summary>
        public System.Collections.Generic.List<EnumReversibleControlEnableTypeForRAMP>
            GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        /// <summary>
        /// The ZRN queries repeat the same pattern: two distinct empty lists.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            ZRNNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public System.Collections.Generic.List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>();
        }

        /// <summary>
        /// offsetAddress is ignored; the answer is always NotSupported.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            return EnumSettingNameForZRNControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public System.Collections.Generic.List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }

        /// <summary>
        /// modeNo is ignored; all three outputs are 0.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// No mode argument; all three outputs are 0.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = maxValue = incrementValue = 0;
        }

        /// <summary>
        /// Both ZRN reversible-control lists, for channels 1 and 2 and for 3 and 4, are new and
        /// empty.
        /// </summary>
        public System.Collections.Generic.List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        public System.Collections.Generic.List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        /// <summary>
        /// PIDA node selection is false for input here and for output below, and both module lists
        /// are empty.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>();
        }

        /// <summary>
        /// Overloaded with the EnumAnalogIOLocation version near the end of the class. The
        /// argument's enum type picks the overload, and both return a fresh empty list.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            return new List<int>();
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>();
        }

        /// <summary>
        /// Output counterpart of the PID module-type overload, also empty. Its sibling overload
        /// takes EnumAnalogIOLocation.
        /// </summary>
        public List<int>
            GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            return new List<int>();
        }

        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }

        /// <summary>
        /// PIDD node selection answers false for input and output, with empty module lists,
        /// mirroring PIDA.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDD>();
        }

        public bool SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>();
        }

        /// <summary>
        /// Answers false for the second DLOG version.
        /// </summary>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        /// <summary>
        /// Each call allocates a new zero-length array, so Length is 0 and appending it to a byte
        /// buffer adds nothing.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[] { };
        }

        /// <summary>
        /// programID is ignored; the result is a new zero-length array for any ID.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            return new byte[] { };
        }

        /// <summary>
        /// A zero-length array, like the END and LABEL encodings above.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { };
        }

        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        /// <summary>
        /// Download, verify, online transfer and upload queries all answer false.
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

        /// <summary>
        /// None of the three comment-data download displays is enabled: total size, maximum size
        /// and percent of usage.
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

        /// <summary>
        /// A fresh empty list of device types for the device data list.
        /// </summary>
        public System.Collections.Generic.List<EnumSupportedDeviceTypesForDeviceDataList>
            GetSupportedDeviceTypesForDeviceDataList()
        {
            return new List<EnumSupportedDeviceTypesForDeviceDataList>();
        }

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return false;
        }

        /// <summary>
        /// Timer and counter preset updates while running, and the status confirm, both answer
        /// false.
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
        /// Write and read protection queries for PLC status both answer false.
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
        /// The list always holds fifteen entries, so positions 0 through 14 are valid. Reading
        /// position 15 or higher through the List indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // Each of the fifteen tuples is built separately with NotSupported and string.Empty. A
            // caller showing Item2 gets an empty string, never null.
            return new List<Tuple<EnumGeneralError, string>>
                       {
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty),
                           new Tuple<EnumGeneralError, string>(EnumGeneralError.NotSupported, string.Empty)
                       };
        }

        /// <summary>
        /// errorCode is ignored; any code, including zero or a negative value, yields string.Empty.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            return string.Empty;
        }

        /// <summary>
        /// Every PLC maintenance query from here to the history entry answers false.
        /// </summary>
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
        /// is128kbEnabled is ignored; online edit is false for both values.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return false;
        }

        /// <summary>
        /// systemVersion is ignored, so no version number enables forced I/O.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return false;
        }

        /// <summary>
        /// The PID, communication and pulse monitors all answer false.
        /// </summary>
        public bool SupportsPIDMonitor()
        {
            return false;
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
        /// Both simulation-mode status bar LEDs, PWR and STAT, answer false.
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
        /// groupNo is ignored; the result is string.Empty rather than null.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            return string.Empty;
        }

        /// <summary>
        /// A fresh empty list of ports for simulation.
        /// </summary>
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

        /// <summary>
        /// Both items of the returned pair are false.
        /// </summary>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(false, false);
        }

        /// <summary>
        /// The communication-setting queries from here through modem shutdown all answer false.
        /// </summary>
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
        /// Any plcHelpType gives false.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            return false;
        }

        /// <summary>
        /// Returns true. The next two methods return UnNecessary and NotApplicable for the
        /// comment-data download operation and size rule.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return true;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.UnNecessary;
        }

        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.NotApplicable;
        }

        /// <summary>
        /// No CRC of comment data in the COD header area.
        /// </summary>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }

        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// cartridgeSlotType is ignored in all three cartridge-type queries, which answer false for
        /// every slot.
        /// </summary>
        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }

        /// <summary>
        /// Returns the fixed literal "#I". The output symbol below is "#Q".
        /// </summary>
        public string GetSymbolOfInputDevice()
        {
            return "#I";
        }

        /// <summary>
        /// All input device range queries, including the three slot-based ones, return a new empty
        /// list and ignore slotNo.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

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
            return new List<int>();
        }

        public string GetSymbolOfOutputDevice()
        {
            return "#Q";
        }

        /// <summary>
        /// Output device ranges mirror the input ones: empty lists, with slotNo ignored.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// specialInputGroupType is ignored; the result is a fresh empty list of counting modes.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            return new List<EnumCountingModeForHighSpeedCounter>();
        }

        /// <summary>
        /// The HSC reset-input group list is empty, and keeping the counter value at power off
        /// answers false.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>();
        }

        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }

        /// <summary>
        /// Returns 0 subroutines. A caller looping up to this count runs zero iterations.
        /// </summary>
        public int GetMaximumNumberOfSubroutines()
        {
            return 0;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// CMT address sizes for rung comments here, and for tag names and comments further down,
        /// are both 0.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 0;
        }

        /// <summary>
        /// The calculation stack size is 0.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 0;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        public string GetDefaultProjectName()
        {
            return string.Empty;
        }

        /// <summary>
        /// mode defaults to Both. C# compiles that default into each call site, and the method
        /// ignores mode anyway, returning an empty list either way.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(
            EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Both expansion-module queries answer false.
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
        /// A new empty list of data types for the counter instruction.
        /// </summary>
        public List<WindLDR.Globals.Enums.EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<WindLDR.Globals.Enums.EnumDataTypes>();
        }

        /// <summary>
        /// All five IBMV/IBMVN operand queries answer false.
        /// </summary>
        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return false;
        }

        public bool SupportsS2ConstantForIBMVandIBMVN()
        {
            return false;
        }

        public bool SupportsS2BlankForIBMVandIBMVN()
        {
            return false;
        }

        public bool SupportsD1DataRegisterForIBMVandIBMVN()
        {
            return false;
        }

        public bool SupportsD2ConstantForIBMVandIBMVN()
        {
            return false;
        }

        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return false;
        }

        /// <summary>
        /// The BCDLS, PULS, PWM, RAMP and ZRN dialog style queries each return their enum's
        /// NotSupported member.
        /// </summary>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.NotSupported;
        }

        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.NotSupported;
        }

        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.NotSupported;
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
        /// No monitorable programs: a fresh empty list.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        /// <summary>
        /// Both ladder limits, lines per circuit and instructions per line, are 0.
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
        /// Every application-menu query from New through Close, plus auto-save, answers false.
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
            return false;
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
        /// Returns string.Empty for the BCDLS S2 text.
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            return string.Empty;
        }

        /// <summary>
        /// coilType is ignored; the group list is empty.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            return new List<int>();
        }

        /// <summary>
        /// Returns true, one of the few affirmative answers in the class.
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return true;
        }

        /// <summary>
        /// Returns Undefined, not a NotSupported member.
        /// </summary>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Undefined;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return false;
        }

        /// <summary>
        /// Both relay resource IDs are string.Empty.
        /// </summary>
        public string GetResourceIDForInputRelay()
        {
            return string.Empty;
        }

        public string GetResourceIDForOutputRelay()
        {
            return string.Empty;
        }

        /// <summary>
        /// IMOV and IBMV dialog types and the PIDA name all return their NotSupported members.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.NotSupported;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.NotSupported;
        }

        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }

        /// <summary>
        /// The syntax-error and link-error queries all answer false.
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
        /// groupNo is ignored in both the HSCRF and FRQRF register lookups, which return fresh
        /// empty lists.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            return new List<string>();
        }

        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns the HGxG series member, the one series value this class reports for both
        /// accepted PLC types.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.HGxG;
        }

        /// <summary>
        /// Returns AnotherWindow as the module configuration mode.
        /// </summary>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.AnotherWindow;
        }

        /// <summary>
        /// Device address format and the maintenance command for reading error codes both return
        /// NotSupported.
        /// </summary>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.NotSupported;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.NotSupported;
        }

        /// <summary>
        /// The network adapter, web server unit, IP search, port number and system software queries
        /// all answer false.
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
            return false;
        }

        public bool SupportsDownloadSystemSoftware()
        {
            return false;
        }

        /// <summary>
        /// Returns WindLDRFormat, a specific member rather than a NotSupported one.
        /// </summary>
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
            return false;
        }

        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        public bool SupportsLADorFBDMainWindow()
        {
            return false;
        }

        /// <summary>
        /// Returns the WindLDRProject file type.
        /// </summary>
        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }

        /// <summary>
        /// Save-as button naming returns NotSupported.
        /// </summary>
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.NotSupported;
        }

        /// <summary>
        /// The result is not empty: it holds exactly one element, ProgramNotSupported. A caller
        /// testing Count against zero sees 1.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes> { EnumProgramTypes.ProgramNotSupported };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return false;
        }

        /// <summary>
        /// Both out strings are set to String.Empty before returning false, so callers that ignore
        /// the return value still read defined strings.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = String.Empty;
            toolTipID = String.Empty;
            return false;
        }

        /// <summary>
        /// address is ignored; minimum and maximum are 0 and the method returns false.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            minimum = maximum = 0;

            return false;
        }

        /// <summary>
        /// All four outputs, minimum, maximum, defaultMin and defaultMax, are 0, and the method
        /// returns false for any address.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin,
            out int defaultMax)
        {
            minimum = maximum = 0;
            defaultMin = defaultMax = 0;

            return false;
        }

        /// <summary>
        /// addressAI is ignored; data and status are string.Empty and the result is false.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            data = string.Empty;
            status = string.Empty;

            return false;
        }

        /// <summary>
        /// Returns -1 rather than the 0 used by most integer queries here.
        /// </summary>
        public int GetPortNumberForPassThrough()
        {
            return -1;
        }

        /// <summary>
        /// The maximum NSET source count is 0.
        /// </summary>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 0;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// EnumAnalogIOLocation overload of the PID module-type version above. It also ignores its
        /// argument and returns a new empty list; the output overload below does the same.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        public bool SystemSoftwareVersionTextVisible()
        {
            return false;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return false;
        }

        /// <summary>
        /// Returns -1, like the pass-through port number.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return -1;
        }

        /// <summary>
        /// etherType is set to 0 and isUsbCdcUsed to false, and the method returns NotSupported.
        /// All outputs are assigned on the single path.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.NotSupported;
        }

        /// <summary>
        /// The resource ID is string.Empty.
        /// </summary>
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return string.Empty;
        }

        /// <summary>
        /// Project password and comment data-type version number both answer false.
        /// </summary>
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
            return 0;
        }

        /// <summary>
        /// slotNo is ignored in both analog cartridge register lookups, data and status, which
        /// return fresh empty lists.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }


        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// type is ignored, and this and the three resource ID getters after it all return
        /// string.Empty.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            return string.Empty;
        }

        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return string.Empty;
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// None of the five extra comment download contents is supported.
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
        /// Returns the NotSupported member of EnumSupportsTagSymbol.
        /// </summary>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.NotSupported;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// Returns true for COD file encryption, unlike the false answers around it.
        /// </summary>
        public bool SupportsCODfileEncryption()
        {
            return true;
        }

        /// <summary>
        /// An empty watchdog timer item list, matching the false watchdog function-area query
        /// earlier.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            return new List<int>();
        }

        /// <summary>
        /// Firmware writing in boot mode, simulation association, the safety relay module, PLC
        /// initialize, data-register enabling and the memory cartridge all answer false.
        /// </summary>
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
        /// Returns 0 as the default port number, and the port configuration name below is
        /// string.Empty.
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 0;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            return string.Empty;
        }

        /// <summary>
        /// portNo is ignored, so every port number answers false.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            return false;
        }

        /// <summary>
        /// Exporting the expansion module list answers false.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }

        #endregion
    }
}

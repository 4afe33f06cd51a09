/*
 * Supplies the OpenNet PLC type's answers to the capability, limit and resource questions of
 * IPLCTypeDependentFunctionality. Most of these answers are fixed values: a literal, an empty
 * collection, or out-parameters set to zero. The constructor accepts only EnumPLCTypes.OpenNet, so
 * every instance stands for that one type. The class declares no fields, so its members can be
 * called in any order, and repeated calls give equal answers. The two device-symbol getters are
 * the exception, because they read the global options' selected language on every call. The few
 * members with real logic do three things: map execution error codes to resource IDs, test help
 * types against a fixed set, and pick input/output symbols by language.
 */
using System;
using System.Collections.Generic;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    #region Class PLCTypeDep_OpenNet

    /// <summary>
    /// Declares no fields of its own, so nothing here is shared between calls. Each
    /// collection-returning member builds a new instance per call, so a caller may add to or remove
    /// from a returned list without changing what the next caller sees.
    /// </summary>
    public class PLCTypeDep_OpenNet : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        #region Constructor

        /// <summary>
        /// base(type) runs before this body, so the base constructor always receives the value
        /// first, even when it is about to be rejected. Any value other than EnumPLCTypes.OpenNet
        /// then throws a plain System.Exception rather than an ArgumentException, so a caller that
        /// wants to catch this case must catch Exception. No partly built instance escapes.
        /// </summary>
        public PLCTypeDep_OpenNet(EnumPLCTypes type)
            : base(type)
        {
            if (type != EnumPLCTypes.OpenNet)
            {
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        #endregion

        #region Common/User program settings

        // 3.2
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // Returns the fixed limit 32000 whatever is128kbEnabled says. The flag is accepted
            // only because the shared signature requires it. GetMaxUserProgramSize reads its
            // answer from this method.
            return 32000;
        }

        // 3.2
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // Delegates instead of repeating the literal, so the user-program limit always equals
            // the total limit (32000 today). Changing the value in GetMaxTotalProgramSize changes
            // both answers at once. The flag is passed through, but neither method uses it.
            return GetMaxTotalProgramSize(is128kbEnabled);
        }

        // 3.2
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // Fixed at 63988 regardless of is128kbEnabled. It is independent of the program-size
            // limits above, so changing one does not move the other.
            return 63988;
        }

        #endregion

        #region FAS - Function Area Setting

        // [Function Area Setting]
        // 7.2
        public bool SupportsRunStopControlForFAS()
        {
            // Every Function Area Setting check from here down to
            // SupportsSSLTLSToConnectForWebServerForFAS answers false. The one exception is the
            // cartridge/module query, which returns the NotSupported enum value instead. None of
            // these checks reads state or parameters, so the answer is the same on every call.
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsMemoryBackupForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsInputOutputConfigurationForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsCommunicationPortsForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsDeviceSettingsForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsSelfDiagnosticForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsCalendarClockForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsNetworkSettingsForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsEthernetPort1ForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsEthernetPort2ForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsWebServerForProjectWindowFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 8.2
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            // Grouped with the Function Area Setting checks but tagged 8.2 rather than 7.2. Like
            // its neighbours, it returns a constant false.
            return false;
        }

        // [Function Area Setting]
        // 9.3
        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }

        // [Function Area Setting]
        // 9.3
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        // 9.1, 9.2
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            // Uses the enum's NotSupported member instead of a bool. This keeps the answer
            // consistent with the false cartridge checks around it, such as
            // SupportsCartridgesOrCartridgesModulesForFAS.
            return EnumModulesCartridgesSupportedTypes.NotSupported;
        }

        // 9.3
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsProgramProtectionForFAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsExpansionDataRegisterForFAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsConnectionSettingsForFAS()
        {
            return false;
        }

        // 9.3
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        #endregion

        #region  User account settings

        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            // Returns a new empty list, meaning no user account functions are offered. Because the
            // list is new on each call, appending to it cannot change later answers.
            return new List<EnumUserAccountSettingsFunctions>();
        }

        // [Function Area Setting]
        // 7.2
        public bool SupportsRemoteIOForFAS()
        {
            // Sits in the user-account region, but its tag marks it as a Function Area Setting
            // check. It is false like the rest of that group.
            return false;
        }

        #endregion

        #region Memory xx4

        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Both ends of the range are zero (Item1 = 0, Item2 = 0) for every rangeType. This
            // matches the empty item list from GetDataRegisterItemsForMemoryBackup, and
            // SupportsMemoryBackupForFAS is also false.
            return Tuple.Create(0, 0);
        }

        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Empty for every rangeType, consistent with the zero-width range returned just above.
            return new List<string>();
        }

        #endregion

        #region Special Inputs

        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // Returns null, not an empty list, for every groupNo. Iterating the result with
            // foreach or LINQ without a null check would throw NullReferenceException.
            return null;
        }

        #endregion

        #region DLOG Instruction - No I/O operand (HD or other)

        public bool SupportsDeviceData()
        {
            // The only true answer in the DLOG operand region. Script, every script data type, and
            // recipe all report false.
            return true;
        }

        public bool SupportsScript()
        {
            // False. All five script data-type checks below are false as well, so no script type
            // is offered even when a caller asks about one directly.
            return false;
        }

        #region Script specific types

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

        #endregion

        /// <summary>
        /// Recipe is false, so device data is the only DLOG source this type reports as supported.
        /// </summary>
        public bool SupportsRecipe()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// These three instruction options (timer delay, CMP repeat mode, SFT/SFTR S2 bits operand)
        /// each return a constant false. None of them takes parameters.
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

        #region  DI, EI Instructions

        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Returns an empty dictionary. TryGetValue on it returns false for every
            // EnumInterruptItemsForDIEI key, and the indexer throws KeyNotFoundException.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>();
        }

        #endregion
        #region PULS instruction

        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            // No PULS modes are listed. This agrees with GetDialogBoxStyleForPULSInstruction,
            // which returns NotSupported.
            return new List<EnumSupportedModesForPULS>();
        }

        /// <summary>
        /// Sets all three outputs to zero for every modeNo. Minimum and maximum are then equal, so
        /// there is no frequency range, and incrementValue is also zero. C# requires every out
        /// parameter to be assigned, which is why the zeros are written explicitly.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue,
            out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Same zeroed outputs as the 1-and-2 variant, but this signature takes no modeNo. Keep the
        /// two signatures distinct when editing.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Assigns two separate new empty lists, so the PULS numbers and the devices never share
        /// one list instance.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            PULSNumberList = new List<int>();
            deviceList = new List<int>();
        }

        #region FC6A - S1 Control Register

        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // offsetAddress is ignored. Every offset maps to NotSupported.
            return EnumSettingNameForPULSControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            // Returns NotSupportedInstructions. The PWM, RAMP and ZRN variants below return the
            // same value.
            return EnumLastDigit.NotSupportedInstructions;
        }
        #endregion

        #region FC6A - Function

        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            // Empty, so no FC6A standard-mode PULS functions are offered.
            return new List<EnumFunctionItemsForPULS>();
        }
        #endregion
        #endregion

        #region PWM instruction

        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            // PWM mirrors PULS: an empty mode list, empty selection lists, zero ranges, and
            // NotSupported for the dialog style returned at GetDialogBoxStyleForPWMInstruction.
            return new List<EnumSupportedModesForPWM>();
        }

        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int>();
            deviceList = new List<int>();
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// All four numeric outputs are zero. unitType is still set, to per100, because an out
        /// parameter cannot be left unassigned. It carries no range, since minimum and maximum are
        /// both zero.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue,
            out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            unitType = EnumRatioUnitsType.per100;
        }

        public List<string> GetPulseCountingListForPWM34()
        {
            // Returns a new empty list of strings for PWM 3/4 pulse counting.
            return new List<string>();
        }
        #endregion

        #region RAMP instruction

        /// <summary>
        /// The RAMP group follows the same pattern as PULS and PWM. Its selection lists, mode list
        /// and function list are empty, its register setting is NotSupported, and its frequency
        /// outputs are zero.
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
        #region FC6A - Function
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }
        #endregion

        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue,
            out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Unlike the PULS and ZRN 3-and-4 methods, this RAMP variant takes a modeNo. It ignores
        /// the value and zeroes all three outputs, exactly as the 1-and-2 variant does.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue,
            out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            // RAMPNumber is ignored. Every number yields a new empty list.
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        #endregion

        #region ZRN instruction
        /// <summary>
        /// The ZRN group repeats the RAMP pattern: empty lists, NotSupported for the control
        /// register and the last-digit rule, and zeroed frequency outputs.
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

        #region FC6A - Function
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }
        #endregion
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue,
            out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Takes no modeNo, matching the PULS 3-and-4 signature rather than the RAMP one. All three
        /// outputs are zero.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            // Both ZRN reversible-control lists (for 1-and-2 and for 3-and-4) are empty. Each call
            // returns a new instance.
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        #endregion
        #region PIDA/PIDD instruction

        /// <summary>
        /// The PIDA and PIDD checks all report no node selection, no module choices and no address
        /// ranges. This matches GetSupportedPIDAName, which returns NotSupported.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>();
        }

        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            // This overload takes an EnumModuleTypesOfAnalogInputForPIDs. Another overload further
            // down takes an EnumAnalogIOLocation, and the compiler picks between them by argument
            // type. Both return empty lists.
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

        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            // This is the output counterpart, overloaded the same way with an EnumAnalogIOLocation
            // version below. Both return empty lists.
            return new List<int>();
        }

        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }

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

        #endregion
        #region DLOG

        public bool SupportsDLOG2ndVersion()
        {
            // False. The DLOG region above still reports device data as supported.
            return false;
        }

        #endregion
        #region Binary Code Data

        public byte[] GetBinaryCodeDataForEND()
        {
            // Always two bytes, both 0xFF. A new array is created on each call, so a caller can
            // write into the result without affecting the next caller.
            return new byte[] { 0xFF, 0xFF }; // 0xFFFF
        }

        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // The output is four bytes, and the opcode pair comes first. The third byte is a fixed
            // zero, and the fourth is the low 8 bits of programID, taken by an unchecked byte
            // cast. For example, programID 5 gives 56 03 00 05. programID 300 gives 56 03 00 2C,
            // because 300 mod 256 is 44. Only IDs 0–255 therefore come through unchanged, which is
            // 256 values and matches GetMaximumNumberOfSubroutines.
            return new byte[] { 0x56, 0x03, 0x00, (byte)programID }; // 0x5603 + Unsigned 16-bit
        }

        public byte[] GetBinaryCodeDataForLRET()
        {
            // Two opcode bytes with no operand, unlike LABEL. A new array is built on each call.
            return new byte[] { 0x56, 0x04 }; // 0x5604
        }

        #endregion

        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            // Constant false. No size check is requested for the comment file during conversion.
            return false;
        }

        #region Ribbon - Tab [Home / Online]

        // 11.3
        public bool SupportsDownload()
        {
            // All four online ribbon actions here (download, verify, transfer, upload) report
            // true.
            return true;
        }

        // 11.3
        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        // 11.3
        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        // 11.3
        public bool SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        #endregion

        #region SubMenu - [IO Monitor / Word Device] in Ribbon - Tab [Home / Online /Monitor]

        // [Function Area Setting]
        // 11.2, 11.3
        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            // These three display flags for downloading comment data (total size, maximum size,
            // usage percent) are all true.
            return true;
        }

        // [Function Area Setting]
        // 11.2, 11.3
        public bool DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return true;
        }

        // [Function Area Setting]
        // 11.2, 11.3
        public bool DisplaysPercentOfUsageForDownloadCommentData()
        {
            return true;
        }

        #endregion

        #region Popup Window of Upload in Ribbon - Tab [Home / Online / Transfer]

        // [Sources]
        // 11.3
        public bool SupportsMemoryCartridgeOfUpload()
        {
            // Upload from a memory cartridge is off. This agrees with SupportsMemoryCartridge,
            // which is false further down.
            return false;
        }

        #endregion

        #region Device Data List

        public bool SupportsRunTimeProgram()
        {
            return false;
        }

        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            // Lists exactly seven device types, in a fixed order, as a new list on each call.
            // Adding or removing an entry here changes which types this method reports, with no
            // other code in this class to update.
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

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return false;
        }

        #endregion

        #region Monitor - Word Device / Timer Counter Change Status - [Timer / Counter] in Ribbon - Tab [Home / Online /Monitor]

        // [Function Area Setting]
        // 9.2
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            // Changing timer/counter presets while the PLC is running, and the confirm step, are
            // both false. The matching Clear operation (SupportsTimerCounterChangeStatusClear)
            // returns true.
            return false;
        }

        // [Function Area Setting]
        // 9.2
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return false;
        }

        #endregion

        #region Ribbon - Tab [Home / Online]

        // 12.1
        public bool SupportsWriteProtectionForPLCStatus()
        {
            // Write protection and read protection for PLC status are both reported as supported.
            return true;
        }

        // 12.1
        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }

        // 12.1
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // Fourteen general-error entries, each paired with a resource ID, in a fixed order. A
            // final fifteenth entry pairs NotSupported with string.Empty. A new list is built on
            // each call, and Tuple items are read-only, so callers cannot alter the entries in
            // place.
            return new List<Tuple<EnumGeneralError, string>>()
                    {
                        Tuple.Create(EnumGeneralError.PowerFailure, "IDS_M97Error001"),
                        Tuple.Create(EnumGeneralError.WatchdogTimerError, "IDS_M97Error002"),
                        Tuple.Create(EnumGeneralError.DataLinkConnectionError, "IDS_M97Error003"),
                        Tuple.Create(EnumGeneralError.UserProgramSumCheckError1, "IDS_M97Error004"),
                        Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError, "IDS_M97Error005"),
                        Tuple.Create(EnumGeneralError.UserProgramSumCheckError2, "IDS_M97Error006"),
                        Tuple.Create(EnumGeneralError.KeepDataSumCheckError, "IDS_M97Error007"),
                        Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "IDS_M97Error008"),
                        Tuple.Create(EnumGeneralError.UserProgramWritingError, "IDS_M97Error009"),
                        Tuple.Create(EnumGeneralError.ProtectOutputOverloadError, "IDS_M97Error010"),
                        Tuple.Create(EnumGeneralError.CalendarClockError, "IDS_M97Error011"),
                        Tuple.Create(EnumGeneralError.IOBusError, "IDS_M97Error012"),
                        Tuple.Create(EnumGeneralError.INTERBUSMasterAccessError, "IDS_M97Error013"),
                        Tuple.Create(EnumGeneralError.IOBusInitializeError, "IDS_M97Error014"),
                        Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                    };
        }

        #endregion

        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // The codes fall into three blocks. Codes 1–8 map to IDS_UserSyntaxError_066–073 and
            // codes 9–15 to 084–090, so the numbering jumps between 8 and 9. Code 16 uses the
            // separate IDS_ExecutionError_ prefix, and codes 20–27 map to 109–116. For example, 12
            // gives IDS_UserSyntaxError_087 and 21 gives IDS_UserSyntaxError_110.
            switch (errorCode)
            {
                case 1:  // RUN mode timeout error 
                    return "IDS_UserSyntaxError_066";
                case 2:  // Syntax error: Undefined instruction code (Invalid binary code data)
                    return "IDS_UserSyntaxError_067";
                case 3:  // Syntax error: Label number (256 or more of program numbers, subroutines last digits)
                    return "IDS_UserSyntaxError_068";
                case 4:  // Syntax error: Circuit 193 or more not including the label
                    return "IDS_UserSyntaxError_069";
                case 5:  // Syntax error: An undefined area is 0
                    return "IDS_UserSyntaxError_070";
                case 6:  // Syntax error: The subscript exceeds the data register or timer / counter range
                    return "IDS_UserSyntaxError_071";
                case 7:  // Syntax error: Minus in subscripts for a non-data register
                    return "IDS_UserSyntaxError_072";
                case 8:  // Syntax error: Illegal read / write data format
                    return "IDS_UserSyntaxError_073";
                case 9:  // Calculation error: Full stack instruction error for scientific calculation instruction
                    return "IDS_UserSyntaxError_084";
                case 10: // Operation error: Zero division instruction error for scientific calculation instruction
                    return "IDS_UserSyntaxError_085";
                case 11: // Full / empty stack instruction error for operation error: data shift instruction
                    return "IDS_UserSyntaxError_086";
                case 12: // Operation error: Index register error
                    return "IDS_UserSyntaxError_087";
                case 13: // Operation error: SP instruction error
                    return "IDS_UserSyntaxError_088";
                case 14: // Operation error: DLOG instruction error
                    return "IDS_UserSyntaxError_089";
                case 15: // Security unlock error
                    return "IDS_UserSyntaxError_090";
                case 16: // Script syntax error
                    // The only case whose resource ID does not use the IDS_UserSyntaxError_
                    // prefix. Keep this in mind when searching resources by prefix.
                    return "IDS_ExecutionError_016";
                case 20: // Input / output BUS error
                    return "IDS_UserSyntaxError_109";
                case 21: // Input/output BUS setting data error
                    return "IDS_UserSyntaxError_110";
                case 22: // INTERBUS host access error
                    return "IDS_UserSyntaxError_111";
                case 23: // INTERBUS node definition mismatch error
                    return "IDS_UserSyntaxError_112";
                case 24: // Not enough program capacity
                    return "IDS_UserSyntaxError_113";
                case 25: // Skelton, custom instruction registration data error
                    return "IDS_UserSyntaxError_114";
                case 26: // Keep symbol comment area size error
                    return "IDS_UserSyntaxError_115";
                case 27: // Other errors
                    return "IDS_UserSyntaxError_116";

                // ERC_UNKNOWN_ERROR
                // 0 - No error
                // 17 – 19
                // 28 –
                default:
                    // Reached for 0, for 17–19, for 28 and above, and for any negative code, since
                    // no case covers negatives. All of these share IDS_UserSyntaxError_075.
                    return "IDS_UserSyntaxError_075";
            }
        }

        #region Maintenance

        public bool SupportsClearDataForPLCMaintenance()
        {
            // Clear data and initialize data link are true, while the data file manager and
            // execution error history are false.
            return true;
        }

        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return false;
        }

        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        #endregion

        #region Monitor Symbols / Simulation - Tab [Home / Online / Monitor]

        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            // is128kbEnabled is ignored, so online edit is off in both memory modes.
            return false;
        }

        #region TC Preset Value Change (Tag Name Status)

        public bool SupportsForceIO(int systemVersion)
        {
            // systemVersion is ignored. Force I/O is false for every version number.
            return false;
        }

        #endregion
        /// <summary>
        /// PID, communication and pulse monitors all report false.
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

        #endregion

        #region Simulation - Tab [Home / Online / Simulation - PWR LED / STAT LED of the Status bar]

        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            // In simulation the PWR LED is shown but the STAT LED is not. Each answer is a
            // constant.
            return true;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        #endregion

        #region Special Inputs (2) in IO Simulation Popup Window

        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // Returns string.Empty for every groupNo, so there is no relay name to report.
            return string.Empty;
        }

        #endregion

        #region Simulation - Tab [Home / Online]

        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // Returns ports 1 and 2 in that order, as a new list each call. This is independent of
            // SupportsCommunicationPort, which answers false for every portNo.
            return new List<int>() { 1, 2 };
        }

        #endregion

        public bool SupportsAsInterface()
        {
            return false;
        }

        #region Communication Settings

        // 16.1
        public bool SupportsSerialForCommunicationSetting()
        {
            // Serial, Ethernet download settings and Ethernet options are all true here. USB and
            // modem dial-up and shutdown, in 16.3 and 16.4, are true as well.
            return true;
        }

        // 16.2
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return true;
        }

        // 16.2
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        // 16.2
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            // Item1 is true and Item2 is false. Following the method name, pass-through is visible
            // but off by default.
            return Tuple.Create(true, false);
        }

        // 16.2
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            // Maintenance over Modbus TCP is the only false answer in this communication-settings
            // region.
            return false;
        }

        // 16.3
        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        // 16.4
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return true;
        }

        // 16.4
        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return true;
        }

        #endregion

        #region Online Edit

        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            // Constant false, consistent with SupportsOnlineEdit returning false.
            return false;
        }

        #endregion

        #region WindLDR options - General / Resource

        // [Help - WindLDR Options... - General]
        // 19.1
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            // All three WindLDR option checks (auto comment import, tag name auto-complete, check
            // for updates) are true.
            return true;
        }

        // [Help - WindLDR Options... - General]
        // 19.1
        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        // [Help - WindLDR Options... - Resources]
        // 19.1
        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return true;
        }

        #endregion

        #region WindLDR Help

        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            // Every listed help type returns true, and any other EnumHelpType value falls to
            // default and returns false. Adding a new enum member therefore makes it unavailable
            // here until a case is added. For example, PLCHelp_OpenNetController gives true, but a
            // member missing from the list gives false.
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
        #region Comment data

        // 23.5
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            // Comment data is not saved as a separate CMT file, and downloading it is Optional.
            return false;
        }

        // 23.7
        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Optional;
        }

        // 23.9
        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.Alignment2n; // 2 of n only
        }

        // 23.16
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            // No CRC in the COD header area. As with the other comment-data answers here, this is
            // a constant.
            return false;
        }

        #endregion

        #region Expansion/Module configuration (USB, etc.)

        // 24.2
        public bool SupportsHMIModule()
        {
            // The HMI module and all three cartridge kinds are false. cartridgeSlotType is
            // ignored, so every slot gives the same answer.
            return false;
        }

        // 24.4
        public bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        // 24.4
        public bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        // 24.4
        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        // 24.8
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }

        #endregion

        #region I/O Configuration - Space for Input / Output

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 24.3.2(1), 24.3.3(1), 24.3.4(1), 24.3.5(1), 24.3.6(1)
        public string GetSymbolOfInputDevice()
        {
            // Reads the global options singleton on every call, so a language change applies to
            // the next call. The comparison is ordinal string equality against
            // Languages.Japanese.ToString(). For example, Japanese gives "X" and any other value
            // gives "I".
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "X";
            }

            return "I";
        }

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 24.3.2(1), 24.3.3(1), 24.3.4(1), 24.3.5(1), 24.3.6(1)
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            // Both I/O range lists, IOREFable and not IOREFable, are empty for inputs. The output
            // versions below are empty too.
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 24.3.2(1), 24.3.3(1), 24.3.4(1), 24.3.5(1), 24.3.6(1)
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 26
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            // slotNo is ignored. The CPU, HMI and cartridge-base slot queries each return a new
            // empty list.
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 26
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Input / Output]
        // 26
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 24.3.2(3), 24.3.3(3), 24.3.4(3), 24.3.5(3), 24.3.6(3)
        public string GetSymbolOfOutputDevice()
        {
            // Follows the same rule as the input symbol. Japanese selects "Y" and every other
            // language selects "Q".
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "Y";
            }

            return "Q";
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 24.3.2(3), 24.3.3(3), 24.3.4(3), 24.3.5(3), 24.3.6(3)
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            // Empty for outputs, matching the input range answers above.
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 24.3.2(3), 24.3.3(3), 24.3.4(3), 24.3.5(3), 24.3.6(3)
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 26
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 26
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        // [Project Window - I/O Configuration - Space for Output / Output]
        // 26
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        #endregion

        #region High-speed counter

        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            // The high-speed counter answers are an empty counting-mode list for any group type,
            // no reset-input groups, and no keeping of the current value at power-off.
            return new List<EnumCountingModeForHighSpeedCounter>();
        }

        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>();
        }

        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }

        #endregion

        public int GetMaximumNumberOfSubroutines()
        {
            // Fixed at 256. This equals the count of distinct IDs the one-byte operand in
            // GetBinaryCodeDataForLABEL can carry (0–255).
            return 256;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            // Returns 2. GetSizeOfAddressForTagNamesAndCommentsInCMTStruct also returns 2, so
            // change both together if the CMT layout changes.
            return 2;
        }

        public int GetSizeOfCalculationStackForInstruction()
        {
            // Fixed at 1 for every instruction.
            return 1;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        public string GetDefaultProjectName()
        {
            // This is a composite format string, not a finished name. With string.Format, {0:D2}
            // zero-pads to at least two digits: 1 gives "project01.pjw", and 123 gives
            // "project123.pjw".
            return "project{0:D2}.pjw";
        }

        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            // mode defaults to Both, but it is ignored. Every mode gives a new empty list.
            return new List<EnumConnectionType>();
        }

        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        public bool SupportsExpansionModules()
        {
            return false;
        }

        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            // Empty, so no data types are offered for counter instructions.
            return new List<EnumDataTypes>();
        }

        #region IBMV / IBMVN operands

        /// <summary>
        /// All five IBMV/IBMVN operand options report false.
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

        #endregion

        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return false;
        }

        #region Dialog box styles

        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            // BCD-LS is the only dialog in this group with a real style, FC3AStyle. PULS, PWM,
            // RAMP and ZRN all return NotSupported.
            return EnumBCDLSDialogBoxStyleTypes.FC3AStyle;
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

        #endregion

        #region Project - opening and saving in different formats

        public List<EnumPrograms> GetMonitorablePrograms()
        {
            // No monitorable programs. The two ladder-size limits below both return 0.
            return new List<EnumPrograms>();
        }

        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        #endregion

        #region WindLDR Main Window - Application Menu

        // 27.2
        public bool SupportsAppMenuNew()
        {
            // Every application menu check here returns true: New, Open, Save, Save As, Save As
            // Downloader, Close and auto-save.
            return true;
        }

        // 27.3
        public bool SupportsAppMenuOpen()
        {
            return true;
        }

        // 27.4
        public bool SupportsAppMenuSave()
        {
            return true;
        }

        // 27.5
        public bool SupportsAppMenuSaveAs()
        {
            return true;
        }

        // 27.6
        public bool SupportsAppMenuSaveAsDownloader()
        {
            return true;
        }

        // 27.11
        public bool SupportsAppMenuClose()
        {
            return true;
        }

        // 27.11
        public bool SupportsAutoSave()
        {
            return true;
        }
        #endregion

        #region BCD-LS operand

        // 12531(Japanese) - p.349 - Operand S2 [digits]
        // 12554(Global) - p.445 - Parameter S2 [digits]
        public string GetTextOfS2ForBCDLS()
        {
            // This is display text, not a resource ID, and it does not depend on the selected
            // language, unlike the device symbols.
            return "digits"; // text as it is
        }

        #endregion

        #region HSCR / FRQR

        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // coilType is ignored. Every value gives a new empty group list.
            return new List<int>();
        }

        #endregion

        #region NV4_1

        public bool SupportsNV4Interface()
        {
            return false;
        }

        #endregion
        #region 3.2
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            // Mnemonic addresses are counted in words.
            return EnumMnemonicsAddressUnit.Words;
        }
        #endregion

        #region 10.8
        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }
        #endregion

        #region 12.21
        public string GetResourceIDForInputRelay()
        {
            // These resource IDs are fixed. They do not switch with the selected language the way
            // GetSymbolOfInputDevice and GetSymbolOfOutputDevice do.
            return "IDS_XDEV";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV";
        }

        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            // The IMOV dialog allows IMOV and IMOVN, and the IBMV dialog allows IBMV and IBMVN.
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IBMV_IBMVN;
        }
        #endregion

        #region 12.35
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }
        #endregion

        #region 12.53.2
        public bool SupportsUserProgramSyntaxError()
        {
            // User program syntax, advanced instruction syntax and link communication errors are
            // all true.
            return true;
        }

        public bool SupportsAdvancedInstructionSyntaxError()
        {
            return true;
        }

        public bool SupportsLinkCommunicationError()
        {
            return true;
        }
        #endregion

        #region 12.92
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            // groupNo is ignored. Both the HSCRF and FRQRF special register lookups return new
            // empty lists.
            return new List<string>();
        }

        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            return new List<string>();
        }
        #endregion

        #region 19.2
        public PLCSSeries GetPLCSeries()
        {
            // Series, module-configuration mode, address format and maintenance command are all
            // fixed enum values chosen per type.
            return PLCSSeries.OpenNet;
        }
        #endregion

        #region 24.1
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.NotSupported;
        }
        #endregion

        #region 26.10
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC3AFormat;
        }
        #endregion

        #region 28.11.2
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadErrorCode;
        }
        #endregion

        #region 16.3 
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            // Network adapter setting is false, but searching for and configuring a web server
            // unit are both true.
            return false;
        }

        public bool SupportsSearchWebServerUnit()
        {
            return true;
        }

        public bool SupportsConfigureWebServerUnit()
        {
            return true;
        }

        #endregion
        /// <summary>
        /// Searching by IP address is false, but choosing an Ethernet port number is true.
        /// </summary>
        public bool SupportsSearchIPAddress()
        {
            return false;
        }

        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        #region 28.11.5
        public bool SupportsDownloadSystemSoftware()
        {
            // Downloading system software is off, and the data types use WindLDRFormat.
            return false;
        }
        #endregion
        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }

        #region 8.6
        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }
        #endregion

        #region 24.13
        public bool SupportsHMIFunction()
        {
            return false;
        }
        #endregion

        #region 9.2
        public bool SupportsTimerCounterChangeStatusClear()
        {
            // Clear is true, while SupportsTimerCounterChangeStatusConfirm above is false.
            return true;
        }
        #endregion

        #region 24.3.7
        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }
        #endregion

        #region 12.5.6
        public bool SupportsLADorFBDMainWindow()
        {
            // A LAD/FBD main window is supported, and the project file type is a WindLDR project.
            return true;
        }

        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }
        #endregion

        #region 27.6
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }
        #endregion

        #region 12.8
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            // Ladder is the only program type listed, in a new list on each call.
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder };
        }
        #endregion

        #region 12.9
        public bool SupportsPLCSelectionDialog()
        {
            // Constant true for the PLC selection dialog.
            return true;
        }
        #endregion

        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            // Returns false and sets both IDs to string.Empty, because an out parameter must be
            // assigned even when the feature is off.
            resourceID = string.Empty;
            toolTipID = string.Empty;
            return false;
        }

        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            // The chained assignment sets maximum to 0 first and then minimum to the same 0. The
            // false return means there is no configurable resolution for any address.
            minimum = maximum = 0;
            return false;
        }

        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            minimum = maximum = 0;
            defaultMin = defaultMax = 0;
            // All four outputs are zero, and false is returned for every address.
            return false;
        }

        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            // Both register names are empty, and false is returned for any addressAI.
            data = string.Empty;
            status = string.Empty;
            return false;
        }

        public int GetPortNumberForPassThrough()
        {
            // A fixed port value, separate from GetEthernetPortSettingDefaultPortNo (2101). The
            // two are not derived from each other.
            return 2538; // default value = 2538 for FC6A
        }

        public int GetMaxNumberOfSourceForNSET()
        {
            // Fixed at 200 and independent of every other limit in this class.
            return 200;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// The EnumAnalogIOLocation overloads are empty for inputs and outputs alike, as are the
        /// PID module-type overloads above.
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
            // Showing the system software version text is true, and so is changing the calendar in
            // the monitor.
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            // Returned as a bare int, not as a device string with a prefix, unlike the resource-ID
            // getters.
            return 8020;
        }

        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            // Both outputs are cleared (etherType 0 and isUsbCdcUsed false), and the chosen
            // interface is Serial.
            etherType = 0;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Serial;
        }

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            // No resource ID exists for this item, so string.Empty is returned.
            return string.Empty;
        }

        public bool SupportsProjectPassword()
        {
            // Project password and comment data-type version numbers are both false.
            return false;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            // Same address size as the rung-comment entry. Keep the two consistent.
            return 2;
        }

        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // slotNo is ignored for both data and status registers, and each gives a new empty
            // list.
            return new List<string>();
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        public bool SupportsAnalogOutputs()
        {
            // Analog outputs are off. The FAS I/O name, CPU module name and PID caution resource
            // IDs are empty strings.
            return false;
        }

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
            // The only non-empty resource ID in this run of getters.
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }

        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            // None of the optional comment-download contents is supported: remote hosts, address
            // book, text, recipe names and EDS files.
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

        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            // Returns AllSupported, while the neighbouring expansion-module validation check is
            // false.
            return EnumSupportsTagSymbol.AllSupported;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }
        #region Firmware Update
        public bool SupportsCODfileEncryption()
        {
            // Firmware update answers are no COD encryption, an empty watchdog timer list and no
            // writing in boot mode.
            return false;
        }

        public List<int> GetWatchdogTimerItems()
        {
            return new List<int>();
        }

        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return false;
        }
        #endregion

        public bool SupportsAssociationSimulationMode()
        {
            // These four checks, and the memory cartridge check after them, all return a constant
            // false.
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

        public int GetEthernetPortSettingDefaultPortNo()
        {
            // A fixed default port, separate from GetPortNumberForPassThrough.
            return 2101;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            // Literal English text that does not change with the selected language.
            return "Port Number";
        }

        public bool SupportsCommunicationPort(int portNo)
        {
            // Returns false for every portNo, including 1 and 2 from
            // GetPLCCommunicationPortsForUseInSimulation. The two answers come from separate
            // members.
            return false;
        }

        public bool SupportsExportExpansionModuleList()
        {
            // Constant false. Exporting the expansion module list is off, in line with
            // SupportsExpansionModules being false.
            return false;
        }
    }
    #endregion
}

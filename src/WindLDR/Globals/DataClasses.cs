/*
 * Declares the capability contract that code consults for values that differ between PLC series:
 * program and comment size caps, which settings pages, instructions, transfer and monitor features
 * exist, device address ranges, dialog styles and error texts. Two enums feed it. One names the
 * series that GetPLCSeries reports, and the other names how error codes are read. Two small
 * structs hold MSG grid corner coordinates and a typed one-byte entry. A second namespace defines
 * a WCF service contract through which a client and this service exchange notifications,
 * certificate and key byte arrays, exception text and a window position.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;
using WindLDR.Globals.Structures;
using System.Windows.Forms.Design;
using System.ServiceModel;
using WindLDR.Globals.PLCTypeDependentFunctionalities;

#pragma warning disable 1591

namespace WindLDR.Globals
{ 
    namespace PLCTypeDependentFunctionalities
    {
        /// <summary>
        /// Series identifiers take implicit values counted from zero in declaration order, so
        /// MicroSmart is 0 and FT1J is 6. Inserting or reordering members changes those numbers
        /// wherever a series is stored, compared or cast as an int, while appending at the end
        /// keeps the existing values.
        /// </summary>
        public enum PLCSSeries
        {
            MicroSmart,
            OpenNet,
            FT1A,
            FC6A,
            HGxG,
            FT2A,
            FT1J
        }

        /// <summary>
        /// Answer type of GetMaintenanceCommandUsedForReadingErrorCodes: ReadErrorCode is 0,
        /// ReadPLCOperatingStatus is 1 and NotSupported is 2 by declaration order. Because
        /// NotSupported is one of the possible answers, a caller switching on it needs a branch for
        /// the case with no command rather than assuming one of the first two.
        /// </summary>
        public enum MaintenanceCommandsForAcquiringErrorCodes
        {
            ReadErrorCode,
            ReadPLCOperatingStatus,
            NotSupported
        }

        #region interfaces

        /// <summary>
        /// The interface declares only methods, with no properties, events or fields, so every
        /// answer comes from a call and can depend only on the arguments given and on whatever the
        /// implementer holds. Most members are parameterless yes/no switches, and the rest return
        /// limits, lists and tuples or fill out parameters. Since GetPLCSeries is itself a member,
        /// an implementation also reports a series alongside its answers. Adding a member here
        /// forces every implementing class to add it too, or the build fails.
        /// </summary>
        public interface IPLCTypeDependentFunctionality
        {
            #region abstract methods

            // FAS //
            int GetMaxTotalProgramSize(bool is128kbEnabled);
            /// <summary>
            /// The is128kbEnabled argument appears on the total, user program and comment size
            /// getters and on SupportsOnlineEdit. An implementation can answer differently for each
            /// value, so callers comparing these limits should pass the same setting to all of
            /// them.
            /// </summary>
            int GetMaxUserProgramSize(bool is128kbEnabled);
            int GetMaxCommentDataSize(bool is128kbEnabled);

            bool SupportsRunStopControlForFAS();
            bool SupportsMemoryBackupForFAS();
            bool SupportsInputOutputConfigurationForFAS();
            bool SupportsCommunicationPortsForFAS();
            bool SupportsCartridgesOrCartridgesModulesForFAS();
            bool SupportsDeviceSettingsForFAS();
            bool SupportsSelfDiagnosticForFAS();
            bool SupportsCalendarClockForFAS();
            bool SupportsNetworkSettingsForFAS();
            bool SupportsEmailSettingsForFAS();
            bool SupportsNetworkManagementForProjectWindowFAS();
            bool SupportsEthernetPort1ForFAS();
            bool SupportsEthernetPort2ForFAS();
            bool SupportsWebServerForProjectWindowFAS();
            bool SupportsStartRunningImmediatelyWhenPowerOn();
            bool SupportsKeyMatrixForFAS();
            EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings();
            bool SupportsAnalogDigitalCartridgesForFAS();
            bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS();
            bool SupportsProgramProtectionForFAS();
            bool SupportsExpansionDataRegisterForFAS();
            bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS();
            bool SupportsBACnetIPSettingsForEthernetPort1FAS();
            bool SupportsMQTTSettingsForEthernetPort1FAS();
            bool SupportsEtherNetIPSettingsForEthernetPort2FAS();
            bool SupportsConnectionSettingsForFAS();
            bool SupportsSSLTLSToConnectForWebServerForFAS();
            List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings();
            bool SupportsRemoteIOForFAS();
            /// <summary>
            /// Takes the same rangeType as GetDataRegisterItemsForMemoryBackup just below, so a
            /// caller wanting a numeric range and an item list that match should pass one value to
            /// both.
            /// </summary>
            Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType);
            List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType);
            List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo);

            // WindLDR //
            bool SupportsDeviceData();
            bool SupportsScript();
            bool SupportsAsWordOfScript();
            bool SupportsAsIntegerOfScript();
            bool SupportsAsDoublewordOfScript();
            bool SupportsAsLongOfScript();
            bool SupportsAsFloatOfScript();
            bool SupportsRecipe();
            bool SupportsDelaySettingForTimerInstructions();
            bool SupportsRepeatModeForCMPInstructions();
            bool SupportsS2_NB_BitsOperandForSFTandSFTR();
            Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI();
            List<EnumSupportedModesForPULS> GetSupportedModeListForPULS();
            /// <summary>
            /// Results come back through out parameters, which C# requires the implementation to
            /// assign on every normal return path, so callers always receive all three values
            /// unless the method throws. Only this PULS1and2 variant takes modeNo; the PULS3and4
            /// variant has no mode argument.
            /// </summary>
            void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue);
            void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue);
            /// <summary>
            /// Both lists arrive through out parameters, so callers need no pre-created lists:
            /// whatever their variables held is replaced before the method returns normally.
            /// </summary>
            void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList);
            EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress);
            EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS();
            List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS();
            List<EnumSupportedModesForPWM> GetSupportedModeListForPWM();
            void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList);
            EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM();
            void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue);
            /// <summary>
            /// This getter has the most outputs in the interface: five out values, including a
            /// default and an EnumRatioUnitsType, and every one must be assigned before a normal
            /// return.
            /// </summary>
            void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType);
            List<string> GetPulseCountingListForPWM34();
            void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList);
            List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP();
            EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress);
            EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP();
            List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP();
            void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue);
            void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue);
            List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber);
            void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList);
            List<EnumSupportedModesForZRN> GetSupportedModeListForZRN();
            EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress);
            EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN();
            List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN();
            void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue);
            void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue);
            List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2();
            List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4();
            bool SupportsNodeSelectionAtAnalogInputForPIDA();
            List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA();
            /// <summary>
            /// Overloaded with GetAnalogInputAddressRange(EnumAnalogIOLocation) further down, and
            /// the compiler picks the overload from the argument's enum type. A literal 0 converts
            /// implicitly to either enum, so passing it is a compile-time ambiguity; cast it to the
            /// intended enum.
            /// </summary>
            List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType);
            bool SupportsNodeSelectionAtAnalogOutputForPIDA();
            List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA();
            /// <summary>
            /// Shares the same overload pairing as the input getter, with
            /// GetAnalogOutputAddressRange(EnumAnalogIOLocation) further down, so the same rule
            /// about a literal 0 applies.
            /// </summary>
            List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType);
            bool SupportsDataRegisterForAnalogOutputOfPIDA();
            bool SupportsNodeSelectionAtAnalogInputForPIDD();
            List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD();
            bool SupportsNodeSelectionAtAnalogOutputForPIDD();
            List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD();
            bool SupportsDLOG2ndVersion();
            byte[] GetBinaryCodeDataForEND();
            byte[] GetBinaryCodeDataForLABEL(int programID);
            byte[] GetBinaryCodeDataForLRET();
            bool IsCmtFileSizeCheckRequiredWhenConvert();
            bool SupportsDownload();
            bool SupportsProgramVerifyOfProgramForRibbonHome();
            bool SupportsTransferForRibbonOnline();
            bool SupportsUploadForRibbonTransfer();
            bool DisplaysTotalProgramSizeForDownloadCommentData();
            bool DisplaysMaximumProgramSizeForDownloadCommentData();
            bool DisplaysPercentOfUsageForDownloadCommentData();
            bool SupportsMemoryCartridgeOfUpload();
            bool SupportsRunTimeProgram();
            List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList();
            bool SupportsDEC_FofDataTypeForDeviceDataList();
            /// <summary>
            /// Whether the data registers come in two ranges (lower and upper).
            /// </summary>
            bool IsPLCHavingMultipleDataRegisterRange();
            /// <summary>
            /// Whether the data registers come in three ranges (lower, middle and upper).
            /// </summary>
            bool IsPLCHavingTripleRangeDataRegister();
            bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning();
            bool SupportsTimerCounterChangeStatusConfirm();
            bool SupportsWriteProtectionForPLCStatus();
            bool SupportsReadProtectionForPLCStatus();
            List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005();
            string GetStringOfUserProgramExecutionError(int errorCode);
            bool SupportsClearDataForPLCMaintenance();
            bool SupportsInitializeDataLinkForPLCMaintenance();
            bool SupportsDataFileManagerForPLCMaintenance();
            bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance();
            /// <summary>
            /// Unlike the parameterless Supports members, this answer can change with
            /// is128kbEnabled, so it has to be asked again after that setting changes rather than
            /// cached once.
            /// </summary>
            bool SupportsOnlineEdit(bool is128kbEnabled);
            /// <summary>
            /// The answer can vary with the integer systemVersion passed in, so one implementation
            /// may allow force I/O for some versions and not others.
            /// </summary>
            bool SupportsForceIO(int systemVersion);
            bool SupportsPIDMonitor();
            bool SupportsCommunicationMonitor();
            bool SupportsPulseMonitor();
            bool SupportsPWRLEDOfStatusBarForSimulationMode();
            bool SupportsSTATLEDOfStatusBarForSimulationMode();
            string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo);
            List<int> GetPLCCommunicationPortsForUseInSimulation();
            bool SupportsAsInterface();
            bool SupportsSerialForCommunicationSetting();
            bool SupportsDownloadSettingsForEthernetCommunicationSetting();
            bool SupportsCommunicationOptionsForEthernetCommunicationSetting();
            Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault();
            bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting();
            bool SupportsUSBForCommunicationSetting();
            bool SupportsModemDialUpForCommunicationSetting();
            bool SupportsModemShutdownForCommuniationSetting();
            bool SupportsTestConfirmCancleForOnlineEdit();
            bool SupportsAutoCommentImportForGeneralOfWindLDROptions();
            bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions();
            bool SupportsCheckForUpdatesForResourcesOfWindLDROptions();
            bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType);
            bool IsCommentDataSavedAsCMTSeparately();
            EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData();
            EnumCommentSizeMustBe GetCommentSizeMustBe();
            bool SupportsCRCofCommentDataForCODHeaderArea();
            bool SupportsHMIModule();
            bool SupportsDigitalIOCartridge(EnumCartridgeSlotType cartridgeSlotType);
            bool SupportsAnalogIOCartridge(EnumCartridgeSlotType cartridgeSlotType);
            bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType);
            bool SupportsCartridgeNodeOnProjectWindow();
            string GetSymbolOfInputDevice();
            List<int> GetInputDeviceRangesForIOREFable();
            List<int> GetInputDeviceRangesForNotIOREFable();
            List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo);
            List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo);
            List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo);
            string GetSymbolOfOutputDevice();
            List<int> GetOutputDeviceRangesForIOREFable();
            List<int> GetOutputDeviceRangesForNotIOREFable();
            List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo);
            List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo);
            List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo);
            List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType);
            List<int> GetGroupNoListForAvailableUseHSCResetInput();
            bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings();
            int GetMaximumNumberOfSubroutines();
            bool SupportsExternalMemoryDevices();
            int GetSizeOfAddressForRungCommnetInCMTStruct();
            int GetSizeOfCalculationStackForInstruction();
            bool SupportsLadderProgramMonitoring();
            string GetDefaultProjectName();
            /// <summary>
            /// EnumConnectionMode.Both applies only when the method is called through the interface
            /// type without an argument. C# copies default values into each call site at compile
            /// time and takes them from the static type being called, so changing this default
            /// needs callers rebuilt. A different default declared on an implementing class applies
            /// only to calls made through that class type.
            /// </summary>
            List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both);
            bool SupportsExpansionModuleConfiguration();
            bool SupportsExpansionModules();
            List<Enums.EnumDataTypes> GetDataTypeForCounterInstruction();
            bool SupportsS1DataRegisterConstantForIBMVandIBMVN();
            bool SupportsS2ConstantForIBMVandIBMVN();
            bool SupportsS2BlankForIBMVandIBMVN();
            bool SupportsD1DataRegisterForIBMVandIBMVN();
            bool SupportsD2ConstantForIBMVandIBMVN();
            bool SupportsSpecialInternalRelayForCMPInstructions();
            EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction();
            EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction();
            EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction();
            EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction();
            EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction();
            List<EnumPrograms> GetMonitorablePrograms();
            int GetMaximumLadderLinesPerCircuit();
            int GetMaximumInstructionsProgrammedLadderLine();
            bool SupportsAppMenuNew();
            bool SupportsAppMenuOpen();
            bool SupportsAppMenuSave();
            bool SupportsAppMenuSaveAs();
            bool SupportsAppMenuSaveAsDownloader();
            bool SupportsAppMenuClose();
            bool SupportsAutoSave();
            string GetTextOfS2ForBCDLS();
            List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType);
            bool SupportsNV4Interface();
            EnumMnemonicsAddressUnit GetMnemonicsAddressUnit();
            bool SupportsPLCNetworkSetting();
            string GetResourceIDForInputRelay();
            string GetResourceIDForOutputRelay();
            EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog();
            EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog();
            EnumSupportedPIDAName GetSupportedPIDAName();
            bool SupportsUserProgramSyntaxError();
            bool SupportsAdvancedInstructionSyntaxError();
            bool SupportsLinkCommunicationError();
            List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo);
            List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo);
            /// <summary>
            /// Code that branches on the series instead of on a specific Supports member depends on
            /// the PLCSSeries values staying stable.
            /// </summary>
            PLCSSeries GetPLCSeries();
            EnumModuleConfigurationMode GetModuleConfigurationMode();
            EnumDeviceAddressFormat GetDeviceAddressFormat();
            /// <summary>
            /// NotSupported is a possible answer here, so callers need a path for it alongside the
            /// two read commands.
            /// </summary>
            MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes();
            bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting();
            bool SupportsSearchWebServerUnit();
            bool SupportsConfigureWebServerUnit();
            bool SupportsSearchIPAddress();
            bool SupportsEthernetPortNumber();
            bool SupportsDownloadSystemSoftware();
            EnumDataTypesFormat GetDataTypesFormat();
            bool SupportsExecuteNetworkAdaptorConfig();
            bool SupportsHMIFunction();
            bool SupportsTimerCounterChangeStatusClear();
            bool SupportsPrintItemsExpansionModuleSettings();
            bool SupportsLADorFBDMainWindow();
            EnumPJWFileType GetPJWFileType();
            EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton();
            List<EnumProgramTypes> GetSupportedProgramTypeList();
            bool SupportsPLCSelectionDialog();
            /// <summary>
            /// Returns a flag and also fills the resource and tool-tip identifiers. C# requires
            /// both out strings to be assigned on every return, so they hold some value even when
            /// the result is false, and only the bool tells whether they are meant to be used.
            /// </summary>
            bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID);
            /// <summary>
            /// The out minimum and maximum are assigned whatever the bool says, so check the bool
            /// before using them.
            /// </summary>
            bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum);
            /// <summary>
            /// Shares the same rule as the binary-data variant: all four out values are set on
            /// every return, and the bool decides whether they apply to the given address.
            /// </summary>
            bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax);
            /// <summary>
            /// Both out strings are filled for any addressAI, so the bool result must be checked
            /// before the data and status register names are used.
            /// </summary>
            bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status);
            int GetPortNumberForPassThrough();
            int GetMaxNumberOfSourceForNSET();
            bool MustExecuteGetTagInfoInNV4();
            /// <summary>
            /// This is the location-based overload, chosen over the module-type version above
            /// whenever the argument is an EnumAnalogIOLocation.
            /// </summary>
            List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location);
            List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location);
            bool SystemSoftwareVersionTextVisible();
            bool SupportsCalendarChangeInMonitor();
            int GetSpecialInternalRelayOfCalendarClockDataWriteFlag();
            /// <summary>
            /// Returns the interface and fills etherType and isUsbCdcUsed in the same call, so the
            /// three values come from one answer and stay consistent with each other.
            /// </summary>
            EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed);
            string GetRunStopSelectionAtKeepDataErrorResourceID();
            bool SupportsProjectPassword();
            bool SupportsCommentDataTypesVersionNumber();
            int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct();
            List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo);
            List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo);
            bool SupportsAnalogOutputs();
            string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type);
            string GetResourceIDForCPUModule();
            string GetResourceIDForMaximumInstructionsExceedance();
            string GetResourceIDForPIDCautionApplyTunedValue();
            bool SupportsRemoteHostListForCommentsToDownload();
            bool SupportsEmailAddressBookForCommentsToDownload();
            bool SupportsTextForCommentsToDownload();
            bool SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload();
            bool SupportsEDSFilesForCommentsToDownload();
            EnumSupportsTagSymbol SupportsTagSymbolFile();
            bool SupportsConfigurationValidationOfExpansionModules();
            bool SupportsCODfileEncryption();
            List<int> GetWatchdogTimerItems();
            bool SupportsWriteFirmwareWhileBootMode();
            bool SupportsAssociationSimulationMode();
            bool SupportsSafetyRelayModule();
            bool SupportsInitializePLC();
            bool SupportsEnablesSettingByDataRegister();
            bool SupportsMemoryCartridge();
            int GetEthernetPortSettingDefaultPortNo();
            string GetConfigurationNameOfPortNumber();
            /// <summary>
            /// Any int can be passed as portNo; the signature sets no range, so deciding which
            /// numbers count as supported is left to each implementation.
            /// </summary>
            bool SupportsCommunicationPort(int portNo);
            bool SupportsExportExpansionModuleList();

            #endregion
        }

        #endregion
    }
    namespace Structures
    {
        /// <summary>
        /// Four public mutable ints name the top-left and bottom-right corners. As a struct it is
        /// copied on assignment and when passed by value, so changing a field on a copy, such as an
        /// element read out of a List, leaves the stored one unchanged. A default instance has all
        /// four values at 0.
        /// </summary>
        public struct MSGGridPoint
        {
            public int topLeftX;
            public int topLeftY;
            public int bottomRightX;
            public int bottomRightY;
        }
        /// <summary>
        /// A value type pairing an instruction parameter type with an integer id and a single byte.
        /// plainTextBytes holds only 0 to 255, so an int cast into it in an unchecked context
        /// wraps: for example 300 becomes 44.
        /// </summary>
        public struct MsgBytes
        {
            public Enums.MSGInstructionParametersType type;
            public int id;
            public byte plainTextBytes;
        }
    }
}

namespace WindLDR.WCFForBatchSettingWizard
{
    /// <summary>
    /// Kinds passed as the first argument of SendNotification, with the message as free text. WCF's
    /// DataContractSerializer sends enum members by name, so both ends must declare the same member
    /// names; the numeric positions do not travel on the wire.
    /// </summary>
    public enum EnumSendNotificateType
    {
        ServerHealthCheck,
        CloseClientWindow
    }
    /// <summary>
    /// Certificate is 0 and PrivateKey is 1 by declaration order, so casting a member to int gives
    /// an index into a two-element array such as the byte[][] that
    /// SendRequestRootCertificateAndPrivateKey returns. Reordering the members swaps which index
    /// means which.
    /// </summary>
    public enum EnumSendRequestRootArrayIndex
    {
        Certificate,
        PrivateKey
    }

    /// <summary>
    /// WCF exposes only members marked OperationContract, and the default contract name comes from
    /// the interface name. Renaming the interface or its operations therefore breaks the channel
    /// unless client and service change together.
    /// </summary>
    [ServiceContract]
    public interface WindLDRWCFServerInterface
    {
        #region Service Signature

        /// <summary>
        /// A request-reply operation: the sender blocks until the service returns the bool or the
        /// call times out.
        /// </summary>
        [OperationContract]
        bool SendNotification(EnumSendNotificateType type, string message);
        /// <summary>
        /// A jagged array is an outer array of byte arrays, each with its own length. Nothing in
        /// the signature fixes the outer length at two, so check it before indexing with
        /// EnumSendRequestRootArrayIndex values.
        /// </summary>
        [OperationContract]
        byte[][] SendRequestRootCertificateAndPrivateKey();
        /// <summary>
        /// Fully qualified System.Drawing.Point, a struct of two ints, X and Y, serialized by
        /// value, so the caller receives its own copy of the coordinates.
        /// </summary>
        [OperationContract]
        System.Drawing.Point SendRequestCenterPosOfParentWindow();
        /// <summary>
        /// Both arrays go in one call, and the bool reply is the only feedback, so the caller
        /// learns success or failure and nothing more.
        /// </summary>
        [OperationContract]
        bool SendPLCCertificateAndPrivateKey(byte[] plcCert, byte[] plcPrivateKey);
        /// <summary>
        /// Takes the same shape as the PLC variant. Together with
        /// SendRequestRootCertificateAndPrivateKey, root certificate and key data can move in
        /// either direction.
        /// </summary>
        [OperationContract]
        bool SendRootCertificateAndPrivateKey(byte[] rootCert, byte[] rootPrivateKey);
        /// <summary>
        /// Declared void but not marked IsOneWay, so WCF still treats it as request-reply: the
        /// caller waits until the service has handled the message, and a fault raised there
        /// surfaces to the caller.
        /// </summary>
        [OperationContract]
        void SendExceptionMessage(string message, string stackTrace);

        #endregion Service Signature
    }
}
#pragma warning restore 1591

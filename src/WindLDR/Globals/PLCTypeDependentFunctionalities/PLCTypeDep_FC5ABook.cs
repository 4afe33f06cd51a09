using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Class to handle PLC type dependent functionalities for FC5A book type PLC.
    /// </summary>
    public class PLCTypeDep_FC5ABook : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public PLCTypeDep_FC5ABook(EnumPLCTypes type)
            : base(type)
        {
            // Only the three book-type models are accepted, so every per-model switch below can
            // treat any other value as unreachable and throw.
            switch (type)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Constructor
        #region Constract or System Policy

        /// <summary>
        /// Get max total program size.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return 62400;

                case EnumPLCTypes.FC5A_D12:
                    // Only the D12 honours the 128 KB flag. With it set the limit is 127800,
                    // otherwise 62400, the same as the D16R and D32.
                    return is128kbEnabled ? 127800 : 62400;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Get max user program size.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // The user program limit is deliberately the same figure as the total program limit,
            // so both follow the 128 KB flag together.
            return this.GetMaxTotalProgramSize(is128kbEnabled);
        }

        /// <summary>
        /// Get max comment data size.
        /// </summary>
        /// <param name="is128kbEnabled"></param>
        /// <returns></returns>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return 62388;

                case EnumPLCTypes.FC5A_D12:
                    // Each comment data limit sits 12 below the matching program limit: 62400 - 12
                    // = 62388 and 127800 - 12 = 127788. Keep both pairs in step if either changes.
                    return is128kbEnabled ? 127788 : 62388;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Constract or System Policy

        #region FAS

        #region Device Settings

        /// <summary>
        /// Return whether Run/Stop control is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRunStopControlForFAS()
        {
            return true;
        }
        #endregion Device Settings

        #region Memory Backup

        /// <summary>
        /// if memory backup is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryBackupForFAS()
        {
            return true;
        }
        #endregion Memory Backup

        #region Input & Output Configuration

        /// <summary>
        /// Return if input & output configuration is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInputOutputConfigurationForFAS()
        {
            return true;
        }
        #endregion Input & Output Configuration

        #region Communication Ports

        /// <summary>
        /// Return if Communication port is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationPortsForFAS()
        {
            return true;
        }

        #endregion Communication Porrts

        #region Cartridges or Modules

        /// <summary>
        /// Return if Cartridges or Modules is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return true;
        }

        #endregion Cartridges or Modules

        #region Device Settings

        /// <summary>
        /// if device settings are supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceSettingsForFAS()
        {
            return true;
        }

        #endregion Device Settings

        #region Self Diagnostic

        /// <summary>
        /// Returns whether self diagnostic is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSelfDiagnosticForFAS()
        {
            return true;
        }
        #endregion Self Diagnostic

        #region Calendar and Clock

        /// <summary>
        /// If calendar clock is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCalendarClockForFAS()
        {
            return false;
        }
        #endregion Calendar and Clock

        #region Network Settings

        /// <summary>
        /// Returns whether network settings are supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkSettingsForFAS()
        {
            // Network settings, email, network management, web server, watchdog timer and
            // connection settings all split the same way: the D12 supports them and the D16R and
            // D32 do not.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Network Settings

        #region Email Settings

        /// <summary>
        /// Returns whether email settings are supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEmailSettingsForFAS()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion

        #region Network management
        /// <summary>
        /// Returns whether Network Management is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        #endregion Network management

        #region Ethernet Port1
        /// <summary>
        /// Returns whether Ethernet Port1 is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPort1ForFAS()
        {
            return false;
        }

        #endregion Ethernet Port1

        #region Ethernet Port2
        /// <summary>
        /// Returns whether Ethernet Port2 is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPort2ForFAS()
        {
            return false;
        }
        #endregion Ethernet Port2

        #region Web Server

        /// <summary>
        /// Returns whether web server is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWebServerForProjectWindowFAS()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Web Server

        #region Other
        /// <summary>
        /// Return if Start Running Immediately When Power On is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsStartRunningImmediatelyWhenPowerOn()
        {
            return false;
        }
        /// <summary>
        /// Return if Key Matrix is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsKeyMatrixForFAS()
        {
            return true;
        }
        #endregion Other

        #region Cartridges or CartridgeModules

        /// <summary>
        /// Returns the supported types of cartridges and modules for function area settings.
        /// </summary>
        /// <returns></returns>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.CartridgeAndModules;
        }

        /// <summary>
        /// Returns if analog digital cartridges are supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }
        #endregion Cartridges or CartridgeModules

        #region Device Settings

        /// <summary>
        /// if 32bit support is needed for device settings(program settings for FT1A) or not.
        /// </summary>
        /// <returns></returns>
        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        /// <summary>
        /// Is Program protection supported or not.
        /// </summary>
        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }
        #endregion Device Settings

        #region Expansion data register

        /// <summary>
        /// Returns if Expansion data register is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionDataRegisterForFAS()
        {
            return true;
        }

        #endregion

        #region WatchdogTimerSettings for SelfDiagnostic
        /// <summary>
        /// If watchdog timer settings is supported for self diagnostic or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion WatchdogTimerSettings for SelfDiagnostic
        #endregion FAS

        #region Ethernet Port 1

        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return false;
        }

        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            return false;
        }

        #endregion

        #region Ethernet Port 2

        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            return false;
        }

        #endregion

        #region Connection Settings

        /// <summary>
        /// if connection settings is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsConnectionSettingsForFAS()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Returns if SSL/TLS to Connect for Webserver is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }

        #endregion Connection Settings

        #region User Account Settings

        /// <summary>
        /// Return supported function list in User Account Settings
        /// </summary>
        /// <returns></returns>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        #endregion

        #region Remote IO

        /// <summary>
        /// Returns if Remote IO supports or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        #endregion Remote IO

        #region Data Register for memory backup

        /// <summary>
        /// Gets the range of device address and its data item list for the specified rangetype whether custom range is visible or not, before user downloads a user created custom range.
        /// </summary>
        /// <param name="rangeType"></param>
        /// <returns></returns>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // The pair (0, 0) is returned for every range type, so callers get the same start and
            // end address whatever range is asked for.
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// Returns dataregister items list for selecteditemnos
        /// </summary>
        /// <param name="rangeType"></param>
        /// <returns></returns>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // Range1 offers three item keys and Range2 offers none. Any other range type throws
            // NotImplementedException instead of returning an empty list.
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    return new List<string>
                    {
                        "KEEP_ALL_0",
                        "CLEAR_ALL_0",
                        "CLEAR_SPECIFIED_RANGE_0"
                    };

                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<string>();

                default:
                    throw new NotImplementedException();
            }
        }
        #endregion Data Registers for memory backup

        #region Special Inputs

        /// <summary>
        /// Returns available function lists of special inputs
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            var retLst = new List<EnumSpecialInputItems>();
            // Groups 1 and 4 may use the two-or-single-phase counter, while groups 2 and 3 only
            // get the single-phase one. Any group number outside 1..4 yields a single Off entry,
            // never an empty list.
            switch (groupNo)
            {
                case 1:
                    retLst.Add(EnumSpecialInputItems.NormalInput);
                    retLst.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    retLst.Add(EnumSpecialInputItems.CatchInput);
                    retLst.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                case 2:
                case 3:
                    retLst.Add(EnumSpecialInputItems.NormalInput);
                    retLst.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    retLst.Add(EnumSpecialInputItems.CatchInput);
                    retLst.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                case 4:
                    retLst.Add(EnumSpecialInputItems.NormalInput);
                    retLst.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    retLst.Add(EnumSpecialInputItems.CatchInput);
                    retLst.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                default:
                    retLst.Add(EnumSpecialInputItems.Off);
                    break;
            }
            return retLst;
        }
        #endregion Special Inputs

        #region Classs
        /// <summary>
        /// Returns if PLC support Device data.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceData()
        {
            return true;
        }
        /// <summary>
        /// Returns if device data supports script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if device data supports As Word of Script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsWordOfScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if device data supports As Integer of Script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsIntegerOfScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if device data supports As Doubleword of Script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsDoublewordOfScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if device data supports As Long of Script or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsLongOfScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if device data supports As Float of Script or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsFloatOfScript()
        {
            return false;
        }
        /// <summary>
        /// Returns if recipe is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRecipe()
        {
            return false;
        }
        /// <summary>
        /// Returns if the PLC supports delay setting for each timer instractions
        /// </summary>
        /// <returns></returns>
        public bool SupportsDelaySettingForTimerInstructions()
        {
            return true;
        }
        #endregion Classs

        #region CMP
        /// <summary>
        /// Returns if repeat mode is supported for cmp instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsRepeatModeForCMPInstructions()
        {
            return true;
        }
        /// <summary>
        /// Returns if S2 and nB operands of SFT and SFTR instruction is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return true;
        }
        #endregion CMP

        #region DIEI

        /// <summary>
        /// Returns supported interrupt items list for DIEI PLC Instruction.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Item1 of every tuple is empty, and Item2 and Item3 differ only by an underscore
            // versus a space. Callers that look entries up by either key must match that spelling
            // exactly.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>
            {
                {EnumInterruptItemsForDIEI.I2, Tuple.Create(string.Empty, "INTERRUPT_INPUT I2_0", "INTERRUPT INPUT I2_0" ) },
                {EnumInterruptItemsForDIEI.I3, Tuple.Create(string.Empty, "INTERRUPT_INPUT I3_0", "INTERRUPT INPUT I3_0") },
                {EnumInterruptItemsForDIEI.I4, Tuple.Create(string.Empty, "INTERRUPT_INPUT I4_0" ,"INTERRUPT INPUT I4_0") },
                {EnumInterruptItemsForDIEI.I5, Tuple.Create(string.Empty, "INTERRUPT_INPUT I5_0" ,"INTERRUPT INPUT I5_0") },
                {EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0" ,"TIMER INTERRUPT_0") },
            };
        }
        #endregion DIEI

        #region High-Speed Pulse I/O and PWM
        #region PULS
        /// <summary>
        /// Returns supported PULS mode list.
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>
            {
                EnumSupportedModesForPULS.FC5ACompatibleMode,
            };
        }
        /// <summary>
        /// All PULS, PWM, RAMP and ZRN frequency and ratio getters return 0 for minimum, maximum
        /// and increment, so any range check built on them admits only 0.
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
        /// Returns list of PULS instruction usable.
        /// </summary>
        /// <param name="PULSNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // The D16R offers instruction numbers 1..2 on devices 0..1, while the D32 and D12 add
            // number 3 and device 2. The two lists run in parallel, index for index.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    PULSNumberList = new List<int> { 1, 2 };
                    deviceList = new List<int> { 0, 1 };
                    break;
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    PULSNumberList = new List<int> { 1, 2, 3 };
                    deviceList = new List<int> { 0, 1, 2 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Returns setting item name for control register S1 of PULS.
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Offsets 0..7 map to the words of the S1 control block. The preset and current values
            // each take two words, high word first. Any other offset reports NotSupported.
            switch (offsetAddress)
            {
                case 0:
                    return EnumSettingNameForPULSControlRegister.OperationMode;
                case 1:
                    return EnumSettingNameForPULSControlRegister.OutputPulseFrequency;
                case 2:
                    return EnumSettingNameForPULSControlRegister.PulseCounting;
                case 3:
                    return EnumSettingNameForPULSControlRegister.PresetValueHighWord;
                case 4:
                    return EnumSettingNameForPULSControlRegister.PresetValueLowWord;
                case 5:
                    return EnumSettingNameForPULSControlRegister.CurrentValueHighWord;
                case 6:
                    return EnumSettingNameForPULSControlRegister.CurrentValueLowWord;
                case 7:
                    return EnumSettingNameForPULSControlRegister.ErrorStatus;
                default:
                    return EnumSettingNameForPULSControlRegister.NotSupported;
            }
        }
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.MustBe0;
        }
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>();
        }
        #endregion PULS

        #region PWM
        /// <summary>
        /// Get supported mode list for PWM
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return new List<EnumSupportedModesForPWM>
                    {
                        EnumSupportedModesForPWM.FC5ACompatibleModeForD16andD32,
                    };

                case EnumPLCTypes.FC5A_D12:
                    return new List<EnumSupportedModesForPWM>
                    {
                        EnumSupportedModesForPWM.FC5ACompatibleModeForD12,
                    };

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Returns the list of instructions usable for PWM.
        /// </summary>
        /// <param name="PWMNumberList"></param>
        /// <param name="deviceList"></param>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    PWMNumberList = new List<int> { 1, 2 };
                    deviceList = new List<int> { 0, 1 };
                    break;
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    PWMNumberList = new List<int> { 1, 2, 3 };
                    deviceList = new List<int> { 0, 1, 2 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.MustBe0;
        }
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }
        /// <summary>
        /// Returns min,max,default and increment value for pulse width ratio.
        /// </summary>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="incrementValue"></param>
        /// <param name="defaultValue"></param>
        /// <param name="unitType"></param>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            // The unit type is per100 even though every numeric bound is 0.
            unitType = EnumRatioUnitsType.per100;
        }
        /// <summary>
        /// Returns list of the texts of the combo box item in Pulse Counting combobox of PWM3 and PWM4  
        /// </summary>
        /// <returns></returns>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>();
        }
        #endregion PWM
        #endregion High-Speed Pulse I/O and PWM

        #region RAMP

        /// <summary>
        /// Returns list of RAMP usable.
        /// </summary>
        /// <param name="RAMPNumberList"></param>
        /// <param name="deviceList"></param>
        /// <returns></returns>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    // RAMP has one fewer channel than PULS, PWM and ZRN: the D16R gets number 1 on
                    // device 0, and the other models get numbers 1..2 on devices 0..1.
                    RAMPNumberList = new List<int> { 1 };
                    deviceList = new List<int> { 0 };
                    break;
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    RAMPNumberList = new List<int> { 1, 2 };
                    deviceList = new List<int> { 0, 1 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Get supported mode list for RAMP
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>
            {
                EnumSupportedModesForRAMP.FC5ACompatibleMode,
            };
        }

        /// <summary>
        /// Returns setting item name for control register S1 of RAMP.
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            // Offsets 0..10 cover the RAMP S1 block, with preset and current values as high/low
            // word pairs. Offset 11 and anything beyond report NotSupported.
            switch (offsetAddress)
            {
                case 0:
                    return EnumSettingNameForRAMPControlRegister.OperationMode;
                case 1:
                    return EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency;
                case 2:
                    return EnumSettingNameForRAMPControlRegister.InitialPulseFrequency;
                case 3:
                    return EnumSettingNameForRAMPControlRegister.FrequencyChangeRate;
                case 4:
                    return EnumSettingNameForRAMPControlRegister.ReversibleControlEnable;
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
                    return EnumSettingNameForRAMPControlRegister.NotSupported;
                default:
                    return EnumSettingNameForRAMPControlRegister.NotSupported;
            }
        }
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.MustBe0;
        }
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }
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
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        #endregion RAMP

        #region ZRN
        /// <summary>
        /// Returns list of ZRN usable.
        /// </summary>
        /// <param name="ZRNNumberList"></param>
        /// <param name="deviceList"></param>
        /// <returns></returns>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    ZRNNumberList = new List<int> { 1, 2 };
                    deviceList = new List<int> { 0, 1 };
                    break;
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    ZRNNumberList = new List<int> { 1, 2, 3 };
                    deviceList = new List<int> { 0, 1, 2 };
                    break;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Get supported mode list for ZRN
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>()
            {
                EnumSupportedModesForZRN.FC5ACompatibleMode,
            };
        }
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            // The ZRN S1 block uses offsets 0..4, and any other offset reports NotSupported.
            switch (offsetAddress)
            {
                case 0:
                    return EnumSettingNameForZRNControlRegister.InitialOperationMode;
                case 1:
                    return EnumSettingNameForZRNControlRegister.InitialPulseFrequency;
                case 2:
                    return EnumSettingNameForZRNControlRegister.CreepOperationMode;
                case 3:
                    return EnumSettingNameForZRNControlRegister.CreepPulseFrequency;
                case 4:
                    return EnumSettingNameForZRNControlRegister.ErrorStatus;
                default:
                    return EnumSettingNameForZRNControlRegister.NotSupported;
            }
        }
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.MustBe0;
        }
        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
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
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }
        #endregion ZRN

        #region PID Analog input module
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
            // All analog I/O address lookups return an empty list, meaning no addresses can be
            // selected for these models.
            return new List<int> { };
        }
        #endregion

        #region PID Analog output module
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
            return new List<int>() { };
        }
        #endregion

        #region PIDA

        /// <summary>
        /// If DataRegister for AnalogOutput of PIDA is supported by PLC type
        /// </summary>
        /// <returns></returns>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }
        #endregion

        #region PIDD(DMCR)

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
        #endregion PIDD(DMCR)

        #region DLOG

        /// <summary>
        /// If DLOG 2nd version is support for PLC
        /// </summary>
        /// <returns></returns>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }
        #endregion

        #region Program

        /// <summary>
        /// Returns byte code data for instruction name[END] of PLC instruction list view.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForEND()
        {
            return new byte[] { 0x00, 0x01, 0x00, 0x00 };
        }
        /// <summary>
        /// Returns byte code data for instruction name[LALEL] of PLC instruction list view.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // The cast keeps only the low 8 bits of programID, so for example 300 is written as
            // 44. IDs above 255 wrap around.
            return new byte[] { 0x3f, 0x00, 0x02, 0x00, 0x56, 0x03, 0x00, (byte)programID };
        }
        /// <summary>
        /// Returns byte code data for instruction name[LRET] of PLC instruction list view.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLRET()
        {
            return new byte[] { 0x42, 0x00, 0x01, 0x00, 0x56, 0x04 };
        }
        /// <summary>
        /// Returns if the PLC needs checking comment data file size for Convert PLC Bulk program to another model
        /// </summary>
        /// <returns></returns>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        #endregion AddInogo#1

        #region Communication

        /// <summary>
        /// if download system softwware is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownload()
        {
            return true;
        }

        #endregion Communication

        #region Program⇒SystemSoftware Verify

        /// <summary>
        /// if verify is supported for PLC type or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        #endregion Program⇒SystemSoftware Verify

        #region Online

        /// <summary>
        /// If transfer is supported for online program or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        #endregion Online

        #region Transfer Commands

        /// <summary>
        /// If upload is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        #endregion 

        #region Download Program

        /// <summary>
        /// If display total program size is supported of download comment data of download program or not.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// If display maximum program size is supported of download comment data of download program or not.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// If display percent of usage is supported of download comment data of download program or not.
        /// </summary>
        /// <returns></returns>
        public bool DisplaysPercentOfUsageForDownloadCommentData()
        {
            return true;
        }

        #endregion

        #region Upload From

        /// <summary>
        /// if memory cartridge is supported for upload or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return true;
        }
        #endregion

        #region RunTimeProgram

        /// <summary>
        /// if Run time program is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsRunTimeProgram()
        {
            return true;
        }

        #endregion

        #region Device/Variable Monitor
        /// <summary>
        /// Returns supported device type list for device data list triggered from Device/Variable Monitor's Device Data View. 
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
                EnumSupportedDeviceTypesForDeviceDataList.ExtendedDataRegister,
                EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
                EnumSupportedDeviceTypesForDeviceDataList.ExtraDataRegister,
            };
        }

        /// <summary>
        /// Returns if DEC/F data type is supported for device data list triggered from Device/Variable Monitor or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }
        /// <summary>
        /// If PLC support a Timer/Counter Preset to be updated while the Run/ Stop LED indicator is in RUN mode in device/variable monitor or not.
        /// </summary>
        /// <returns></returns>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }
        /// <summary>
        /// If support of Timer/Counter Preset Status Change Confirm for PLC or not.(After confirming after write status change)
        /// </summary>
        /// <returns></returns>
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }

        /// <summary>
        /// If PLC support write protection to be updated while the Run/ Stop LED indicator is in Stop mode in Device/variable monitor or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return true;
        }

        /// <summary>
        /// If PLC support read protection to be updated while the Run/ Stop LED indicator is Protected in Stop mode in Device/variable monitor or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }

        #endregion

        #region PLCMaintenance
        /// <summary>
        /// Gets list of GeneralError and resource ids.  D8005
        /// </summary>
        /// <returns></returns>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // Each list is indexed by error bit position, where the trailing comment gives the
            // decimal and hex bit, so entries must stay in order. NotSupported placeholders with
            // empty keys keep the positions aligned.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return new List<Tuple<EnumGeneralError, string>>
                                          {
                                          Tuple.Create(EnumGeneralError.PowerFailure,"IDS_M97Error001"), //0.00
                                          Tuple.Create(EnumGeneralError.WatchdogTimerError,"IDS_M97Error002"), //1.01
                                          Tuple.Create(EnumGeneralError.DataLinkConnectionError,"IDS_M97Error003"), //2.02
                                          Tuple.Create(EnumGeneralError.UserProgramSumCheckError1,"IDS_M97Error004"), //3.03
                                          Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError,"IDS_M97Error005"), //4.04
                                          Tuple.Create(EnumGeneralError.UserProgramSumCheckError2,"IDS_M97Error006"), //5.05
                                          Tuple.Create(EnumGeneralError.KeepDataSumCheckError,"IDS_M97Error007"), //6.06
                                          Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError,"IDS_M97Error008"), //7.07
                                          Tuple.Create(EnumGeneralError.UserProgramWritingError,"IDS_M97Error009"), //8.08
                                          Tuple.Create(EnumGeneralError.BasicUnitError,"IDS_ValterenError010"), //9.09
                                          Tuple.Create(EnumGeneralError.CalendarClockError,"IDS_M97Error011"),//10.0A
                                          Tuple.Create(EnumGeneralError.NotSupported,string.Empty),//11.0B
                                          Tuple.Create(EnumGeneralError.NotSupported,string.Empty),//12.0C
                                          Tuple.Create(EnumGeneralError.IOBusInitializeError,"IDS_M97Error014"), //13.0d
                                          Tuple.Create(EnumGeneralError.NotSupported,string.Empty)//14.0E
                                      };

                // The D12 differs from the other models only at bit 12, which reports a memory
                // cartridge transfer error instead of a placeholder.
                case EnumPLCTypes.FC5A_D12:
                    return new List<Tuple<EnumGeneralError, string>>
                                          {
                                          Tuple.Create(EnumGeneralError.PowerFailure,"IDS_M97Error001"), //0.00
                                          Tuple.Create(EnumGeneralError.WatchdogTimerError,"IDS_M97Error002"), //1.01
                                          Tuple.Create(EnumGeneralError.DataLinkConnectionError,"IDS_M97Error003"), //2.02
                                          Tuple.Create(EnumGeneralError.UserProgramSumCheckError1,"IDS_M97Error004"), //3.03
                                          Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError,"IDS_M97Error005"), //4.04
                                          Tuple.Create(EnumGeneralError.UserProgramSumCheckError2,"IDS_M97Error006"), //5.05
                                          Tuple.Create(EnumGeneralError.KeepDataSumCheckError,"IDS_M97Error007"), //6.06
                                          Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError,"IDS_M97Error008"), //7.07
                                          Tuple.Create(EnumGeneralError.UserProgramWritingError,"IDS_M97Error009"), //8.08
                                          Tuple.Create(EnumGeneralError.BasicUnitError,"IDS_ValterenError010"), //9.09
                                          Tuple.Create(EnumGeneralError.CalendarClockError,"IDS_M97Error011"),//10.0A 
                                          Tuple.Create(EnumGeneralError.NotSupported,string.Empty),//11.0B
                                          Tuple.Create(EnumGeneralError.MemoryCartridgeTransferError,"IDS_FT1AGeneralError009"),//12.0C
                                          Tuple.Create(EnumGeneralError.IOBusInitializeError,"IDS_M97Error014"), //13.0d
                                          Tuple.Create(EnumGeneralError.NotSupported,string.Empty)//14.0E
                                      };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// D8007
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // Codes 1..31, 33, 46 and 47 each map to their own key. Code 32, codes from 34 to 45,
            // 0, negative numbers and anything above 47 all fall back to the code 0 key.
            switch (errorCode)
            {
                case 1:
                    return "IDS_UserSyntaxError_076"; //1
                case 2:
                    return "IDS_UserSyntaxError_077";  //2
                case 3:
                    return "IDS_UserSyntaxError_078";    //3
                case 4:
                    return "IDS_UserSyntaxError_079";  //4
                case 5:
                    return "IDS_UserSyntaxError_080";  //5
                case 6:
                    return "IDS_UserSyntaxError_081";  //6
                case 7:
                    return "IDS_UserSyntaxError_082";  //7
                case 8:
                    return "IDS_UserSyntaxError_083";  //8
                case 9:
                    // Codes 9 and 14 use the A-suffixed key variants rather than the plain
                    // numbered ones.
                    return "IDS_UserSyntaxError_084A"; //9 FC5A & FC5A-Like
                case 10:
                    return "IDS_UserSyntaxError_085"; //10
                case 11:
                    return "IDS_UserSyntaxError_086"; //11
                case 12:
                    return "IDS_UserSyntaxError_087"; //12
                case 13:
                    return "IDS_UserSyntaxError_088"; //13
                case 14:
                    return "IDS_UserSyntaxError_089A";//14 FC5A & FC5A-Like
                case 15:
                    return "IDS_UserSyntaxError_090"; //15
                case 16:
                    // Codes 16..19 come from the execution error key set, not the syntax error set
                    // that the surrounding codes use.
                    return "IDS_ExecutionError_016";
                case 17:
                    return "IDS_ExecutionError_017";
                case 18:
                    return "IDS_ExecutionError_018";
                case 19:
                    return "IDS_ExecutionError_019";
                case 20:
                    return "IDS_UserSyntaxError_109"; //20
                case 21:
                    return "IDS_UserSyntaxError_110"; //21
                case 22:
                    return "IDS_UserSyntaxError_111"; //22
                case 23:
                    return "IDS_UserSyntaxError_112"; //23
                case 24:
                    return "IDS_UserSyntaxError_113"; //24
                case 25:
                    return "IDS_UserSyntaxError_114"; //25
                case 26:
                    return "IDS_UserSyntaxError_115"; //26
                case 27:
                    return "IDS_UserSyntaxError_116"; //27
                case 28:
                    return "IDS_UserSyntaxError_117"; //28
                case 29:
                    return "IDS_UserSyntaxError_118"; //29
                case 30:
                    return "IDS_UserSyntaxError_119"; //30
                case 31:
                    return "IDS_UserSyntaxError_120"; //31
                case 33:
                    return "IDS_S1_S2_Comparison"; //33
                case 46:
                    return "SCALE_INVALID_SETTING_0"; //46
                case 47:
                    return "IDS_FLWA_EXECUTION_ERROR_0"; //47
                default:
                    return "IDS_UserSyntaxError_075"; //0
            }
        }

        /// <summary>
        /// if clear data is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }
        /// <summary>
        /// if initialize data link is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return true;
        }
        /// <summary>
        /// if data file manager is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// if user program block execution history is supported or not
        /// </summary>
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            //FC6AMicroSmart UserProgramExecutionErrorHistory(for only embedded type)
            return false;
        }

        #endregion PLCMaintenance

        #region Run Time Operation

        /// <summary>
        /// Is Online edit command supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return true;

                case EnumPLCTypes.FC5A_D12:
                    // On the D12, online edit is offered only while the 128 KB program size is
                    // off, the same flag that raises the program limit to 127800.
                    return !is128kbEnabled;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// if force I/O is supported or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsForceIO(int systemVersion)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    // The comparison treats the version as major times 100, so 200 means 2.0 and
                    // 199 is rejected. The D12 supports forced I/O at any version.
                    return (systemVersion >= 200); //From Version 2.0
                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Run Time Operation

        #region MainWindow/Online/SimulationMode
        /// <summary>
        /// if Support PID monitor for Status bar off line mode or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPIDMonitor()
        {
            return false;
        }
        /// <summary>
        ///  Return if support Communication Monitor for Status bar off line mode or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationMonitor()
        {
            return false;
        }

        /// <summary>
        /// support pulse moniter for off line mode status bar
        /// </summary>
        /// <returns></returns>
        public bool SupportsPulseMonitor()
        {
            return false;
        }

        /// <summary>
        /// if PLC support PWR LED of status bar for Simulation mode or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// if PLC support STAT LED of status bar for Simulation mode or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Returns the special internal relay showing the interrupt input status of the group.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // Group numbers 1..4 map to M8140..M8143 in order. Any other group gets an empty
            // string, so callers must check for it before use.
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
        /// Returns the PLC communication ports usable in simulation.
        /// </summary>
        /// <returns></returns>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    // The D12 lacks port 1. Keep this list in step with SupportsCommunicationPort,
                    // which encodes the same port sets.
                    return new List<int> { 1, 2, 3, 4, 5, 6, 7 };

                case EnumPLCTypes.FC5A_D12:
                    return new List<int> { 2, 3, 4, 5, 6, 7 };

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion MainWindow/Online/SimulationMode

        #region General Configuration

        /// <summary>
        /// if PLCType depended function support PLC Configuration or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsInterface()
        {
            return true;
        }

        #endregion General Configuration

        #region Communication Setting
        public bool SupportsSerialForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Returns if plctype supports Download settings of Ethernet interface or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return true;
        }
        /// <summary>
        /// Returns if plctype supports Communication options of Ethernet interface or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }
        /// <summary>
        /// Returns Use PassThrough visible state and default value in communication settings.
        /// </summary>
        /// <returns>Item1 is visible statue, Item2 is default value. (PLC does not support serial in communication setting)</returns>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(true, false);
        }
        /// <summary>
        /// Return whether PLC or software supports maintenance communication over Modbus TCP for Ethernet communication setting or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return true;
        }
        /// <summary>
        /// Returns if plctype supports USB interface for communication setting or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }
        /// <summary>
        /// Gets whether modem dial up settings is shown for devices or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return true;

                case EnumPLCTypes.FC5A_D12:
                    return false;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Returns if plc type support modem shut down operation or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemShutdownForCommuniationSetting()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return true;

                case EnumPLCTypes.FC5A_D12:
                    return false;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        #endregion Communication Setting

        #region Test (Online Edit)
        /// <summary>
        /// Gets if TestConfirmCancle is supported to be visible on test teason in OnLineEdit tool tip and balloon or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return true;
        }
        #endregion Test (Online Edit)

        #region WindLDROptions
        /// <summary>
        /// Get if plc type supports auto comment import for GENERAL tab of WindLDROptions.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return true;
        }

        /// <summary>
        /// Get if plc type supports tagnames auto complete for GENERAL tab of WindLDROptions.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }
        /// <summary>
        /// Returns whether plc supports resources check for updates for Resources tab in WindLDROptions (SR_142903) or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return true;
        }
        #endregion WindLDROptions

        #region Help

        /// <summary>
        /// Checks if the help type should be shown in Help Menu (via Files)
        /// </summary>
        /// <param name="plcHelpType"></param>
        /// <returns></returns>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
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
                default:
                    return false;
            }

        }

        #endregion Help

        #region File Handling

        /// <summary>
        /// Returns whether comment data is saved as a separate CMT file or not.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return false;
        }
        #endregion File Handling

        #region Download/Upload Comment Data
        /// <summary>
        /// Returns operation type for downloading comment data in download dialog.
        /// </summary>
        /// <returns></returns>
        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Optional;
        }
        /// <summary>
        /// Returns expected comment size of savable to CMT file.
        /// </summary>
        /// <returns></returns>
        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.NotApplicable;
        }
        /// <summary>
        /// Returns whether plc type memory structure data has crc of commet data or not for project file
        /// </summary>
        /// <returns></returns>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }
        #endregion Download/Upload Comment Data

        #region Cartridges
        /// <summary>
        /// Checks if PLC type supports HMI Module or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsHMIModule()
        {
            return false;
        }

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

        #endregion Cartridges

        #region General
        /// <summary>
        /// Gets string of input relay symbol according to the current language for the target PLC type. 
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfInputDevice()
        {
            // The symbol follows the language selected at the time of the call rather than at
            // construction, so it can change between calls. Japanese uses X and every other
            // language uses I.
            return WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString()
                ? "X"
                : "I";
        }

        /// <summary>
        /// Gets input device ranges for IOREF-able.
        /// </summary>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            // The D32 is given the wider end value of 17, while the D16R and D12 use 07. The two
            // numbers are handed to the helper exactly as written.
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 07);

                case EnumPLCTypes.FC5A_D32:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 17);

                case EnumPLCTypes.FC5A_D12:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 07);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Gets input device ranges for not IOREF-able.
        /// </summary>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }
        /// <summary>
        /// Gets input device range for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Gets input device range for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Gets input device ranges for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Gets string of output relay symbol according to the current language for the target PLC type. 
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfOutputDevice()
        {
            // The output symbol follows the same language rule as the input one: Y for Japanese
            // and Q otherwise.
            return WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString()
                ? "Y"
                : "Q";
        }

        /// <summary>
        /// Get output device range for IOREF-able.
        /// </summary>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 07);

                case EnumPLCTypes.FC5A_D32:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 17);

                case EnumPLCTypes.FC5A_D12:
                    // The D12 gets the narrowest output range of the three models, ending at 03.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(00, 03);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Get output device range for not IOREF-able.
        /// </summary>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }
        /// <summary>
        /// Get output device range for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Get output device range for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        /// <summary>
        /// Get output device range for cartridge slot.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        #endregion General

        #region High-Speed Counter

        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            // A group set up as two single-phase counters offers three counting modes, a plain
            // single-phase group offers only adding, and any other group type gets an empty list.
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
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            // Only groups 1 and 4 accept a reset input, matching the groups that allow the
            // two-or-single-phase counter.
            return new List<int> { 1, 4 };
        }
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return true;
        }
        #endregion High-Speed Counter

        #region Subroutine
        public int GetMaximumNumberOfSubroutines()
        {
            // At most 256 subroutines are allowed.
            return 256;
        }
        #endregion

        #region External data file
        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }
        #endregion External data file

        #region File Export
        /// <summary>
        /// Gets the size(byte) of address for rung comment in CMT struct.
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }
        #endregion File Export

        #region Calculation Stack
        /// <summary>
        /// Gets the size(byte) of calculation stack.
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 2;
        }
        #endregion Calculation Stack

        #region Monitoring

        /// <summary>
        /// Gets whether it is supported ladder program monitoring.
        /// </summary>
        /// <returns></returns>
        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }
        #endregion Monitoring

        #region File Import Export

        /// <summary>
        /// Returns default project name of the plc
        /// </summary>
        /// <returns></returns>
        public string GetDefaultProjectName()
        {
            // This is a composite format string. A caller formats it with a number padded to two
            // digits, so 3 becomes project03.pjw.
            return "project{0:D2}.pjw";
        }

        #endregion

        #region File Converter
        /// <summary>
        /// Returns the list of connection mode items.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return new List<EnumConnectionType>();
                case EnumPLCTypes.FC5A_D12:
                    // The Server and Client lists both begin with Unused. The combined branch
                    // concatenates the two lists and then removes duplicates, so Unused appears
                    // only once and server entries come first.
                    if (mode == EnumConnectionMode.Server)
                    {
                        return new List<EnumConnectionType>
                {
                            EnumConnectionType.Unused,
                    EnumConnectionType.MaintenanceCommunicationServer,
                    EnumConnectionType.UserCommunicationServer,
                    EnumConnectionType.ModbusTCPServer,
                };
                    }
                    else if (mode == EnumConnectionMode.Client)
                    {
                        return new List<EnumConnectionType>
                {
                            EnumConnectionType.Unused,
                    EnumConnectionType.UserCommunicationClient,
                    EnumConnectionType.ModbusTCPClient,
                };
                    }
                    else
                    {
                        var server_client = new List<EnumConnectionType>();
                        // The recursion always ends, because each call passes Server or Client
                        // explicitly and those branches return without recursing.
                        server_client.AddRange(this.GetConnectionsModeListForConnectionSettings(EnumConnectionMode.Server));
                        server_client.AddRange(this.GetConnectionsModeListForConnectionSettings(EnumConnectionMode.Client));
                        // Distinct keeps the first occurrence of each value, so the order stays
                        // Unused, then the server types, then the client types.
                        return server_client.Distinct().ToList();
                    }
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        #endregion

        #region Expansion Modules

        /// <summary>
        /// Returns if plc support Expansion Modules configuration.
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionModuleConfiguration()
        {
            return true;
        }

        /// <summary>
        /// Returns if plc support Expansion Modules
        /// </summary>
        /// <returns></returns>
        public bool SupportsExpansionModules()
        {
            return false;
        }

        #endregion
        #region Settings
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            // Counter instructions may use word or double data, in that order.
            return new List<EnumDataTypes>() { EnumDataTypes.Word, EnumDataTypes.Double };
        }

        #endregion
        #region IBMV,IMOV and IBMVN instructions
        /// <summary>
        /// Returns if support S1 as Data register or Constant for IBMV and IBMVN instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return true;
        }
        /// <summary>
        /// Returns if support S2 as Constant for IBMV and IBMVN instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2ConstantForIBMVandIBMVN()
        {
            return true;
        }
        /// <summary>
        /// Returns if support S2 as Blank for IBMV and IBMVN instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsS2BlankForIBMVandIBMVN()
        {
            return true;
        }
        /// <summary>
        /// Returns if support D1 as Data register for IBMV and IBMVN instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsD1DataRegisterForIBMVandIBMVN()
        {
            return true;
        }
        /// <summary>
        /// Returns if support d2 as Constant for IBMV and IBMVN instruction or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsD2ConstantForIBMVandIBMVN()
        {
            return true;
        }
        #endregion

        #region CMP
        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }
        #endregion

        #region BCDLS,PULS,PWM ,RAMP,ZRN
        /// <summary>
        /// Returns type of dialog box style for BCDLS instruction.
        /// </summary>
        /// <returns></returns>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }
        /// <summary>
        /// Returns type of dialog box style for PULS instruction.
        /// </summary>
        /// <returns></returns>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.FC4AStyle;

        }
        /// <summary>
        /// Returns type of dialog box style for PWM instruction.
        /// </summary>
        /// <returns></returns>
        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.FC4AStyle;
        }
        /// <summary>
        /// Returns type of dialog box style for RAMP instruction.
        /// </summary>
        /// <returns></returns>
        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.FC4AStyle;

        }
        /// <summary>
        /// Returns type of dialog box style for ZRN instruction.
        /// </summary>
        /// <returns></returns>
        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.FC4AStyle;
        }

        #endregion
        #region Monitoring

        /// <summary>
        /// Get the list of programs that can be selected as start program for monitoring.
        /// </summary>
        /// <returns></returns>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        #endregion Monitoring

        #region File

        /// <summary>
        /// Gets maximum ladder lines per circuit
        /// </summary>
        /// <returns></returns>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }
        /// <summary>
        /// Gets maximum instructions in programmed ladder line.
        /// </summary>
        /// <returns></returns>
        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }
        #endregion File

        #region Menu settings

        /// <summary>
        /// Returns whether application menu new should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuNew()
        {
            return true;
        }

        /// <summary>
        /// Returns whether application menu open should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuOpen()
        {
            return true;
        }

        /// <summary>
        /// Returns whether application menu save should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSave()
        {
            return true;
        }

        /// <summary>
        /// Returns whether application menu saveas should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSaveAs()
        {
            return true;
        }

        /// <summary>
        /// Returns whether application menu save as downloader should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuSaveAsDownloader()
        {
            return true;
        }

        /// <summary>
        /// Returns whether application menu close should be supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAppMenuClose()
        {
            return true;
        }
        #endregion

        #region Other

        /// <summary>
        /// if auto save is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAutoSave()
        {
            return true;
        }

        /// <summary>
        /// Gets text of S2 for BCDLS instruction
        /// </summary>
        /// <returns></returns>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        /// <summary>
        /// Gets the selectable groups no list for High Speed Counter Reset.
        /// </summary>
        /// <param name="coilType"></param>
        /// <returns></returns>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            // Every coil type, 1309 included, receives groups 1..4.
            switch (coilType)
            {
                case 1309:  //High Speed Counter Reset Instruction

                default:
                    return new List<int> { 1, 2, 3, 4 };

            }
        }
        /// <summary>
        /// Returns if PLC type support NV4Interface menu for port or not.(SR_125428)
        /// </summary>
        /// <returns></returns>
        public bool SupportsNV4Interface()
        {
            return false;
        }
        /// <summary>
        /// Returns the unit for units of S1 and S2 text box in Copy Block/Fill Block dialog box.
        /// </summary>
        /// <returns></returns>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }
        /// <summary>
        /// Returns if support PLC network setting  to PLCSelection dialog in file menu or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }

        /// <summary>
        /// Returns correct resource ID for plc references of the input relay.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV";
        }

        /// <summary>
        /// Returns correct resource ID for plc references of the output relay.
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV";
        }
        /// <summary>
        /// Returns available types for instructions in IMOV dialog.
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }
        /// <summary>
        /// Returns available types for instructions in IBMV dialog.
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }
        /// <summary>
        /// Returns supported PIDA Name.
        /// </summary>
        /// <returns></returns>
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }
        /// <summary>
        /// Returns if support User Program Syntax for plc type in ladder syntax error dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUserProgramSyntaxError()
        {
            return true;
        }
        /// <summary>
        /// Returns if support Advanced Instruction Syntax for plc type in ladder syntax error dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAdvancedInstructionSyntaxError()
        {
            return true;
        }
        /// <summary>
        /// Returns if plc type supports link communication error in ladder syntax error dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsLinkCommunicationError()
        {
            return true;
        }

        /// <summary>
        /// Returns corresponding special data register for HSCR & FRQRF instructions
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            var specialDataRegisterList = new List<string>();
            // Each group maps to two consecutive special data registers. Unknown groups get an
            // empty list and no exception.
            switch (groupNo)
            {
                case 1:
                    specialDataRegisterList.Add("D8210");
                    specialDataRegisterList.Add("D8211");
                    break;
                case 2:
                    specialDataRegisterList.Add("D8218");
                    specialDataRegisterList.Add("D8219");
                    break;
                case 3:
                    specialDataRegisterList.Add("D8222");
                    specialDataRegisterList.Add("D8223");
                    break;
                case 4:
                    specialDataRegisterList.Add("D8226");
                    specialDataRegisterList.Add("D8227");
                    break;
            }
            return specialDataRegisterList;
        }
        /// <summary>
        /// Returns corresponding special data register for FRQRF instructions
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            var specialDataRegisterList = new List<string>();
            // The FRQRF registers run D8060..D8067, two per group, in group order 1..4. Any other
            // group gets an empty list.
            switch (groupNo)
            {
                case 1:
                    specialDataRegisterList.Add("D8060");
                    specialDataRegisterList.Add("D8061");
                    break;
                case 2:
                    specialDataRegisterList.Add("D8062");
                    specialDataRegisterList.Add("D8063");
                    break;
                case 3:
                    specialDataRegisterList.Add("D8064");
                    specialDataRegisterList.Add("D8065");
                    break;
                case 4:
                    specialDataRegisterList.Add("D8066");
                    specialDataRegisterList.Add("D8067");
                    break;
            }
            return specialDataRegisterList;
        }
        /// <summary>
        /// Return PLC Series
        /// </summary>
        /// <returns></returns>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.MicroSmart;
        }

        /// <summary>
        /// Return the Module Configuration Mode
        /// </summary>
        /// <returns></returns>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.Dialog;
        }
        /// <summary>
        /// Returns enum DeviceAddressFormat that how the plc supports device addresss for selected plc type.
        /// </summary>
        /// <returns></returns>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }
        /// <summary>
        /// Returns commans(enum) what command should be used for acquiring error codes by the plc type.
        /// </summary>
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadErrorCode;
        }

        /// <summary>
        /// Gets whether plc type support network adapter setting for network setting in communication settings or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            return false;
        }
        /// <summary>
        /// Returns if support search web server unit button for plc setting in Web Server tab of port dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSearchWebServerUnit()
        {
            return false;
        }
        /// <summary>
        /// Returns if support configure web server unit button for plc setting in Web Server tab of port dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsConfigureWebServerUnit()
        {
            return false;
        }
        /// <summary>
        /// Returns if support search IP address button for plc setting in Web Server tab of port dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSearchIPAddress()
        {
            return false;
        }
        /// <summary>
        /// Returns if support Ethernet Port Number in Ethernet Port dialog or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        /// <summary>
        /// Returns whether system software download is supported or not.
        /// </summary>
        public bool SupportsDownloadSystemSoftware()
        {
            return true;
        }
        /// <summary>
        /// Gets data types format for PLC types
        /// </summary>
        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }
        /// <summary>
        /// Returns if PLC supports Execute Network Adapter Config for FT1A or not. 
        /// </summary>
        public bool SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }
        /// <summary>
        /// Returns if support HMI Functions or not for device settings for FAS
        /// </summary>
        public bool SupportsHMIFunction()
        {
            return false;
        }
        /// <summary>
        /// Returns if plc supports Time/Counter Status Change Clear operation for M-m menu and window status bar or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        /// <summary>
        /// Returns whether print supports expansion module settings items or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }
        /// <summary>
        /// What type of file is pjw file
        /// </summary>
        /// <returns></returns>
        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }

        /// <summary>
        /// Returns information what text should be shown and what ribbon button control should be used for Save As button of ribbon file tabgroup window.(Read items comment clearly)
        /// </summary>
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        /// <summary>
        /// Get the list of supported program types.(Read items comment clearly)
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder };
        }
        /// <summary>
        ///C0 Support Added for PLC Selection dialog
        ///if PLCtype supports PLC Selection Dialog.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }
        /// <summary>
        /// Get if plc type supports expansion modules or cartridges and its resource id and tooltip id for ribbon home.
        /// </summary>
        /// <param name="resourceID"></param>
        /// <param name="toolTipID"></param>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = "EX_MODULES_CONFIG_SHORT";
            toolTipID = "TT_121";
            return true;
        }

        /// <summary>
        /// Get configurable resolution for address AI(Analog Input).
        /// </summary>
        /// <param name="address"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <returns></returns>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            // Only analog input address 0 is configurable, with a range of 0..255. For every other
            // address the method returns false and both outputs are 0.
            if (address == 0)
            {
                minimum = 0;
                maximum = 255;
                return true;
            }
            minimum = 0;
            maximum = 0;
            return false;
        }
        /// <summary>
        /// Returns configurable value range for AI(Analog Input) optional range.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="minimum"></param>
        /// <param name="maximum"></param>
        /// <param name="defaultMin"></param>
        /// <param name="defaultMax"></param>
        /// <returns></returns>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            minimum = maximum = 0;
            defaultMin = defaultMax = 0;
            return false;
        }
        /// <summary>
        /// Returns Special DataRegister for AI(Analog Input) Address according to the supporting analog input address and the PLC type.
        /// </summary>
        /// <param name="addressAI"></param>
        /// <param name="data"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            // Only address 0 has a data register, D8058, and it never has a status register. Other
            // addresses return false with both strings empty.
            if (addressAI == 0)
            {
                data = "D8058";
                status = string.Empty;
                return true;
            }
            data = string.Empty;
            status = string.Empty;
            return false;
        }
        /// <summary>
        /// Return port number for pass through
        /// </summary>
        /// <returns></returns>
        public int GetPortNumberForPassThrough()
        {
            // This fixed TCP port is used for pass-through regardless of model.
            return 2538;
        }
        /// <summary>
        /// Get maxnsource for NSEt instruction.
        /// </summary>
        /// <returns></returns>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }
        /// <summary>
        /// Returns if plc supports Get Tag Info in NV4 for NSET insturction or not.TA 94998
        /// </summary>
        /// <returns></returns>
        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// Get address range according to analog input location.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }
        /// <summary>
        /// Get address range according to analog output location.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
           return new List<int>();
        }
        /// <summary>
        /// Returns if support system software version text is visible for plc
        /// </summary>
        /// <returns></returns>
        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        /// <summary>
        /// Returns if support functionality to be changed
        /// </summary>
        /// <returns></returns>
        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }
        /// <summary>
        /// Returns Special Internal Relays for Calendar Clock Data Write Flag.
        /// </summary>
        /// <returns></returns>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            // The value is a special internal relay number, returned as an integer without its
            // device prefix.
            return 8020;
        }

        /// <summary>
        /// Get EnumCommunicationInterface, etherType when whe port is Ethernet, isUsbCdcUsed when the port is USB that read from plctype ini for different EXE using the same port in WindLDR.ini . (use this port in expansion softwar instead use read from plctype Ini file for different EXE using the same port in WindLDR.ini)
        /// </summary>
        /// <param name="etherType">EnumCommunicationInterface.Ethernet</param>
        /// <param name="isUsbCdcUsed">EnumCommunicationInterface.USB_CDC_Driver</param>
        /// <returns></returns>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = false;
            // Serial is the default interface. The Ethernet type output is 0 and the USB CDC flag
            // is false, so both are unused for this default.
            return EnumCommunicationInterface.Serial;
        }
        /// <summary>
        /// Returns resource id to be displayed in error message box for run/stop selection at keep data error.
        /// </summary>

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        /// <summary>
        /// Returns if PLCType Support Project password. Related to 131532 Project password for Password to lock the project instead of existed Access Lock Settings
        /// </summary>
        /// <returns></returns>
        public bool SupportsProjectPassword()
        {
            return false;
        }

        /// <summary>
        /// Returns if the plctype support version number of comment datatypes in the postion after the size of comment data area in comment data comntrol area in the memory map data or not. (Wrapping changes)
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        /// <summary>
        /// Gets the size(byte) of address for Tag names and Comments in CMT struct.
        /// </summary>
        /// <returns></returns>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Returns the list of special data register names of analog I/O cartridge for datas
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// Returns the list of special data register names of analog I/O cartridge for status.
        /// </summary>
        /// <param name="slotNo"></param>
        /// <returns></returns>
        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }
        /// <summary>
        /// Returns whether Analog outputs supported for plc or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAnalogOutputs()
        {
            return false;
        }
        /// <summary>
        /// Get Resource ID for Input & Output Configuration display in FAS
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            // The ribbon menu uses its own label, while the project window and any display type
            // added later share the default label.
            switch (type)  //No Modification Needed if they have the same display in Project file Structure and Ribbon Menu. 
            {
                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";

                case EnumIOConfigurationDisplayType.ProjectWindow: //Falls Here
                default:
                    return "INPUTS_0";
            }
        }

        /// <summary>
        /// Returns resource ID for CPU Module display in FAS
        /// </summary>
        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns ResourceID to display when instruction exceeds the maximum number of instructions per circuit
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        /// <summary>
        /// Returns ResourceID for PID.Displays Caution pop-up window for PID analog PLCtypes while applying tuned values 
        /// </summary>
        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }
        /// <summary>
        /// Returns whether the plc type supports remote host list for download comment data.
        /// </summary>
        /// <returns></returns>
        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Returns whether the plc type supports email address book for download comment data.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEmailAddressBookForCommentsToDownload()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return false;

                case EnumPLCTypes.FC5A_D12:
                    return true;

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Returns whether the plc type supports text in the download comment data editor.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTextForCommentsToDownload()
        {
            return false;
        }
        /// <summary>
        /// Returns whether the plc type supports Block names and channel names for recipe option in the download comment data editor.
        /// </summary>
        /// <returns></returns>
        public bool SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload()
        {
            return false;
        }
        /// <summary>
        /// Returns whether the plc type supports EDS files in the download comment data editor.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }
        /// <summary>
        /// Returns whether the plctypes Tag Symbol File supports address checking, device and address combination checking, network and ip address checking and ethernet port type checking or not.
        /// </summary>
        /// <returns></returns>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.AllSupported;
        }
        /// <summary>
        /// Returns whether the plc type supports configuration validation of expansion modules when file is opening..
        /// </summary>
        /// <returns></returns>
        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// Returns whether COD file encryption is supported or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCODfileEncryption()
        {
            return false;
        }

        /// <summary>
        /// Gets the watchdog timer items
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    return new List<int>();

                case EnumPLCTypes.FC5A_D12:
                    // The D12 offers 1 followed by the even values 2 through 40. The D16R and D32
                    // get an empty list, consistent with their lack of watchdog timer settings.
                    return new List<int> { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }
        /// <summary>
        /// Supports the system software update while the PLC is in the boot mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return true;
        }
        /// <summary>
        /// Gets whether it is supported for simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAssociationSimulationMode()
        {
            return false;
        }
        /// <summary>
        /// Returns whether it supports the safety relay module for the online mode or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSafetyRelayModule()
        {
            return false;
        }

        /// <summary>
        /// Returns whether the PLC supports the function "Initialize PLC" at the time of PLC creation or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsInitializePLC()
        {
            return false;
        }
        /// <summary>
        /// Returns whether the PLC supports the function "Enables Setting by Data Register" at the time of PLC creation or not.
        /// </summary>
        /// <returns></returns>
        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }
        /// <summary>
        /// Returns whether it supports a memory cartridge or not
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryCartridge()
        {
            return true;
        }

        /// <summary>
        /// Gets the default Port Number of Ethernet Port Setting window
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            // This is the preset port number shown in the Ethernet port setting window.
            return 2101;
        }

        /// <summary>
        /// Gets the configuration name of port number item in FAS.
        /// </summary>
        public string GetConfigurationNameOfPortNumber()
        {
            // This label is fixed English text and does not change with the selected language.
            return "Port Number";  // String items are items are created for FC5A later. So It is hard coded for it now.
        }
        public bool SupportsCommunicationPort(int portNo)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                    // These port sets must match GetPLCCommunicationPortsForUseInSimulation. The
                    // D12 rejects port 1, and every model rejects 0 and any port above 7.
                    return new List<int>() { 1, 2, 3, 4, 5, 6, 7 }.Contains(portNo);

                case EnumPLCTypes.FC5A_D12:
                    return new List<int>() { 2, 3, 4, 5, 6, 7 }.Contains(portNo);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Returns whether support or not of Export Expansion Modules to CSV File function (from WindLDR)
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
        #endregion
    }
}

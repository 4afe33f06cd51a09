/*
 * Answers every question in the shared PLC capability interface for the FT2A touch type, mostly
 * with a fixed flag, number, string or small lookup table, and most methods ignore their
 * arguments. The constructor rejects any other PLC type, so an instance always describes FT2A
 * touch. The class declares no fields, and each list, dictionary or array built here is created
 * new on every call, so a caller may change a result without affecting later calls. Some methods
 * agree through shared numbering. Special input groups 1 to 6 run through the special-input,
 * interrupt-relay, HSCRF and FRQRF tables. Analog addresses 0 to 7 run through the two overloads
 * of each analog range method and the resolution and register lookups. Digital I/O ranges come
 * from a static helper on PLCTypeDependentFunctionality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Builds on PLCTypeDep_Base, which supplies the helpers this class forwards to, such as
    /// GetAnalogInputAddressRangeBase and the cartridge-slot-all ranges. A member added to
    /// IPLCTypeDependentFunctionality has to be given a body here unless the base class already
    /// provides one.
    /// </summary>
    public class PLCTypeDep_FT2ATouch : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {

        /// <summary>
        /// The base constructor runs with the given type before the check below. Whatever it does
        /// therefore happens even when the type is then rejected.
        /// </summary>
        public PLCTypeDep_FT2ATouch(EnumPLCTypes type)
                : base(type)
        {
            // Only EnumPLCTypes.FT2A_TOUCH passes this check. Every other value, including other
            // FT2A variants if the enum has them, ends in the throw below.
            if ((type != EnumPLCTypes.FT2A_TOUCH))
            {
                // The exception is a plain Exception, not an ArgumentException, so a caller that
                // only catches argument exceptions will not handle it.
                throw new Exception("Invalid specification of PLC type.");
            }
        }


        #region Maximum Information

        /// <summary>
        /// Throws for either flag value because this type keeps program code and comment data apart
        /// (see IsCommentDataSavedAsCMTSeparately). Code that needs limits for this type must call
        /// GetMaxUserProgramSize and GetMaxCommentDataSize instead of this method.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            throw new Exception("N/A because COD and CMT are separated.");
        }

        /// <summary>
        /// 96000 is a decimal figure, not 96 × 1024 = 98304. A size check against it has to count
        /// bytes the same way to avoid a 2304-byte gap.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            return 96000; /* Always 96K, regardless of 128K setting */
        }

        /// <summary>
        /// The flag is ignored, so the comment-data limit is 256 × 1024 bytes whether or not the
        /// 128K option is on. Unlike the user program limit, this one is a power of two.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            return 262144; /* 256 KB*/
        }

        #endregion

        #region FunctionAreaSettings

       
        /// <summary>
        /// Taken together, the Function Area Settings flags enable run/stop control, memory backup,
        /// I/O configuration, self-diagnostic with the watchdog setting, and start-on-power-up.
        /// Every port, network, cartridge, clock, e-mail, protection and web-server page in those
        /// settings is turned off.
        /// </summary>
        public bool SupportsRunStopControlForFAS()
        {
            return true;
        }

        /// <summary>
        /// Returning true here makes the memory-backup range and item tables further down relevant.
        /// Of those tables, only Range1 has content.
        /// </summary>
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
        /// False here agrees with GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings
        /// returning NotSupported. It is also in line with SupportsAnalogDigitalCartridgesForFAS
        /// being false, even though cartridges are supported outside Function Area Settings.
        /// </summary>
        public bool SupportsCartridgesOrCartridgesModulesForFAS()
        {
            return false;
        }

        public bool SupportsDeviceSettingsForFAS()
        {
            return false;
        }

        /// <summary>
        /// Pairs with SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS, which is also true. The
        /// selectable watchdog values come from GetWatchdogTimerItems.
        /// </summary>
        public bool SupportsSelfDiagnosticForFAS()
        {
            return true;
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
            return true;
        }

        public bool SupportsKeyMatrixForFAS()
        {
            return false;
        }

        /// <summary>
        /// NotSupported matches the false answers for cartridges and expansion modules in Function
        /// Area Settings.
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
        /// An empty list, created new on each call: no user-account function is offered for this
        /// type.
        /// </summary>
        public List <EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        #endregion

        #region DataRegisterForMemoryBackUp

        /// <summary>
        /// Only Range1 has a real span, from 0 to 3999. Range2 returns (0, 0), and
        /// GetDataRegisterItemsForMemoryBackup returns no items for Range2, so together the two
        /// methods give Range2 nothing to choose.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // Tuple.Create makes a new tuple on each call. Item1 is the lower bound and
                    // Item2 the upper.
                    return Tuple.Create(0, 3999);
                case EnumFASMemoryBackUpRangeType.Range2:
                    return Tuple.Create(0, 0);
                default:
                    // Any enum value other than Range1 or Range2 throws here instead of falling
                    // back to an empty range. A new range type must therefore be added to this
                    // switch and to the item switch below.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Must stay in step with GetDataRegisterAddressRangeForMemoryBackup. Both switch on the
        /// same enum, both handle only Range1 and Range2, and both throw NotImplementedException
        /// for any other value.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // The three identifiers are returned in this order; a caller that picks by
                    // position sees CLEAR_ALL_0 at index 0.
                    return new List<string>
                               {
                                   "CLEAR_ALL_0",
                                   "KEEP_ALL_0",
                                   "KEEP_SPECIFIED_RANGE_0"
                               };

                case EnumFASMemoryBackUpRangeType.Range2:
                    // An empty list rather than null, so callers can iterate the result for Range2
                    // without a null check.
                    return new List<string>();

                default:
                    throw new NotImplementedException();
            }
        }

        #endregion

        #region DataRegisterForMemoryBackUp

        /// <summary>
        /// Get the items available in the context menu of each special input group.
        /// </summary>
        /// <param name="groupNo"></param>
        /// <returns></returns>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // The switch fills one new list. The group numbers used here also key
            // GetSpecialInternalRelayOfInterruptInputStatus, GetSelectableGroupsForHSCRForFRQRF
            // and the HSCRF and FRQRF register lookups further down.
            var result = new List<EnumSpecialInputItems>();
            switch (groupNo)
            {
                // Group 1 is the only group that offers the two- or single-phase counter. It is
                // also the only entry in GetGroupNoListForAvailableUseHSCResetInput.
                case 1:
                    {
                        result.Add(EnumSpecialInputItems.NormalInput);
                        result.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                        result.Add(EnumSpecialInputItems.CatchInput);
                        result.Add(EnumSpecialInputItems.InterruptInput);
                        break;
                    }

                // Groups 2 to 4 add FrequencyMeasurement. The same three numbers are the FRQRF
                // groups in GetSelectableGroupsForHSCRForFRQRF and
                // GetCorrespondingSpecialDataRegisterForFRQRF.
                case 2:
                case 3:
                case 4:
                    {
                        result.Add(EnumSpecialInputItems.NormalInput);
                        result.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                        result.Add(EnumSpecialInputItems.CatchInput);
                        result.Add(EnumSpecialInputItems.InterruptInput);
                        result.Add(EnumSpecialInputItems.FrequencyMeasurement);
                        break;
                    }

                // Group 5 has the single-phase counter but no frequency measurement. It is
                // therefore an HSCRF group (1 to 5) but not an FRQRF group.
                case 5:
                    {
                        result.Add(EnumSpecialInputItems.NormalInput);
                        result.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                        result.Add(EnumSpecialInputItems.CatchInput);
                        result.Add(EnumSpecialInputItems.InterruptInput);
                        break;
                    }

                // Group 6 shares this branch with every other number, including 0 and negative
                // values. An out-of-range group therefore gets a one-item list holding Off, not an
                // empty list and not an error.
                case 6:
                default:
                    {
                        // For the 6th group, show off only.
                        result.Add(EnumSpecialInputItems.Off);
                        break;
                    }
            }

            // The returned list is never empty: each branch adds at least one item.
            return result;
        }
        #endregion

        #region DataMonitor

        public bool SupportsDeviceData()
        {
            return true;
        }

        #endregion

        #region DataTypeOfDeviceDataAndScript

        /// <summary>
        /// Script support comes with every data type that the following flags cover: word, integer,
        /// double word, long and float.
        /// </summary>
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
        /// <summary>
        /// Recipes are off. SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload is
        /// false as well.
        /// </summary>
        public bool SupportsRecipe()
        {
            return false;

        }
        #endregion

        #region DirectInputAndInterruptInput

        /// <summary>
        /// The instruction-related flags in this region are all true: timer delay setting, the CMP
        /// repeat mode and the SFT/SFTR bits operand.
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
        /// Builds a new dictionary with six entries on each call.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>
            GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // The keys are I0, I2, I3, I4, I5 and Timer, with no I1. Indexing with a key that is
            // not present throws KeyNotFoundException, so look up unknown keys with TryGetValue.
            // In the Timer tuple Item1 is String.Empty, while the input entries hold a number
            // string there, so code that reads Item1 must handle the empty case.
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>
                       {
                           {EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0")},
                           {EnumInterruptItemsForDIEI.I2, Tuple.Create("2", "INTERRUPT_INPUT I2_0_FT1A", "INTERRUPT INPUT I3_0")},
                           {EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0")},
                           {EnumInterruptItemsForDIEI.I4, Tuple.Create("4", "INTERRUPT_INPUT I4_0_FT1A_DISPLAY", "INTERRUPT INPUT I5_0")},
                           {EnumInterruptItemsForDIEI.I5, Tuple.Create("5", "INTERRUPT_INPUT I5_0_FT1A_DISPLAY", "INTERRUPT INPUT I6_0")},
                           {EnumInterruptItemsForDIEI.Timer, Tuple.Create(String.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0")}
                       };
        }

        #endregion

        #region InstructionPULS

        /// <summary>
        /// FC6A standard mode is the only PULS mode. The dialog style from
        /// GetDialogBoxStyleForPULSInstruction is the matching FC6A style.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS> { EnumSupportedModesForPULS.FC6AStandardMode };
        }

        /// <summary>
        /// modeNo is ignored, so every mode gets 15 to 20000 in steps of 1. These are the same
        /// figures as GetMinAndMaxPulseFrequencyForPULS3and4, so PULS1 to PULS4 share one range;
        /// for example 14 and 20001 are both out of range.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo,
                                                           out int minValue,
                                                           out int maxValue,
                                                           out int incrementValue)
        {
            minValue = 15;
            maxValue = 20000;
            incrementValue = 1;
        }

        /// <summary>
        /// Takes no mode number and gives the same 15 to 20000 range as the PULS1/PULS2 method.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 15;
            maxValue = 20000;
            incrementValue = 1;
        }

        /// <summary>
        /// Returns the list of selectable PLS instructions
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // Both lists have four entries and are built new on each call. PULS numbers run from 1
            // to 4 and device numbers from 0 to 3; the PWM method below returns the same two
            // lists.
            PULSNumberList = new List<int> {1, 2, 3, 4};
            deviceList = new List<int>(){0, 1, 2, 3};
        }
        
        /// <summary>
        /// Gets the property table info of S1+0 to S1+7 for PLUSE instruction.
        /// </summary>
        /// <param name="offsetAddress"></param>
        /// <returns></returns>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Maps an offset from the start of S1 to the role of that word. Frequency, preset
            // value and current value each take a high word and then a low word (offsets 0/1, 2/3
            // and 4/5), followed by error status at 6 and a reserved word at 7. Any other offset,
            // such as 8 or -1, leaves the switch and returns NotSupported.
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
            }

            // Reached only when no case matched. Every offset from 0 to 7 returns inside the
            // switch.
            return EnumSettingNameForPULSControlRegister.NotSupported;
        }

        /// <summary>
        /// Gets allowed value of the last digit of D0 device of PULS instruction.
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            // PWM returns the same MustBe0 for its D1 device. RAMP and ZRN return
            // NotSupportedInstructions because those instructions are unavailable here.
            return EnumLastDigit.MustBe0;
        }


        /// <summary>
        /// Gets the list of functions items in FC6A standard mode.
        /// </summary>
        /// <returns></returns>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            // Five function items. Output pulse frequency, preset value, current value and error
            // status map onto S1 offsets 0 to 6 in GetSettingNameForControlRegisterS1PULS;
            // PulseCounting has no offset of its own there.
            return new List<EnumFunctionItemsForPULS>
                       {
                           EnumFunctionItemsForPULS.OutputPulseFrequency,
                           EnumFunctionItemsForPULS.PulseCounting,
                           EnumFunctionItemsForPULS.PresetValue,
                           EnumFunctionItemsForPULS.CurrentValue,
                           EnumFunctionItemsForPULS.ErrorStatus
                       };
        }

        #endregion

        #region InstructionPWM

        /// <summary>
        /// Gets the spupported modes list for PWM instruction
        /// </summary>
        /// <returns></returns>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            // A new one-item list on each call. FC6A standard mode is the only PWM mode, in line
            // with the FC6A style from GetDialogBoxStyleForPWMInstruction.
            return new List<EnumSupportedModesForPWM> { EnumSupportedModesForPWM.FC6AStandardMode };
        }

        /// <summary>
        /// Returns the list of selectable PLS instructions
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            // Same numbers as the PULS version: PWM 1 to 4 and devices 0 to 3, both in new lists.
            PWMNumberList = new List<int> { 1, 2, 3, 4 };
            deviceList = new List<int>() { 0, 1, 2, 3 };
        }

        /// <summary>
        /// Gets allowed value of the last digit of D1 device of PWM instruction.
        /// </summary>
        /// <returns></returns>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.MustBe0;
        }

        /// <summary>
        /// Gets the property values for pulse frequency attribute of PWM instruction
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue,
                                                     out int maxValue,
                                                     out int incrementValue)
        {
            // PWM frequency spans 30 to 1000 in steps of 1, a narrower span than the 15 to 20000
            // allowed for PULS. The method takes no PWM number, so one range serves all four PWM
            // instructions.
            minValue = 30;
            maxValue = 1000;
            incrementValue = 1;
        }

        /// <summary>
        /// Gets the property values for ratio attribute of PWM instruction
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue,
                                                      out int maxValue,
                                                      out int incrementValue,
                                                      out int defaultValue,
                                                      out EnumRatioUnitsType unitType)
        {
            // The ratio is counted in thousandths (per1000). The default 500 means 500/1000, a 50%
            // duty, and the range 1 to 1000 covers 0.1% to 100%; 0 is not allowed.
            minValue = 1;
            maxValue = 1000;
            incrementValue = 1;
            defaultValue = 500;
            unitType = EnumRatioUnitsType.per1000;
        }

        /// <summary>
        /// Gets the pulse counting list of PWM instruction
        /// </summary>
        /// <returns></returns>
        public List<string> GetPulseCountingListForPWM34()
        {
            // Disable comes first and enable second. A selector built from this list by position
            // therefore has disable at index 0 and enable at index 1.
            return new List<string>
                       {
                           "IDS_PWM_COUNT_DISABLE",
                           "IDS_PWM_COUNT_ENABLE"
                       };
        }

        #endregion

        #region InstructionRAMP

        /// <summary>
        /// Every RAMP member in this region returns empty lists, zeros or a NotSupported value.
        /// This matches GetDialogBoxStyleForRAMPInstruction, so no RAMP number or device can be
        /// selected on this type.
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
            // offsetAddress is ignored; every offset is NotSupported, unlike the PULS mapping
            // above.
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

        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo,
                                                           out int minValue,
                                                           out int maxValue,
                                                           out int incrementValue)
        {
            // The chained assignment runs right to left and sets all three out values to 0. C#
            // requires each out parameter to be assigned before the method returns, even when the
            // feature is not supported.
            minValue =
                maxValue =
                incrementValue = 0;
        }

        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo,
                                                           out int minValue,
                                                           out int maxValue,
                                                           out int incrementValue)
        {
            // Same all-zero answer as the RAMP1/RAMP2 method; modeNo is ignored.
            minValue =
                maxValue =
                incrementValue = 0;
        }

        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            // RAMPNumber is ignored, and the list is empty for every number.
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        #endregion

        #region InstructionZRN

        /// <summary>
        /// Like RAMP, ZRN is unavailable. Every member in this region returns empty lists, zeros or
        /// NotSupported, matching GetDialogBoxStyleForZRNInstruction.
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

        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo,
                                                          out int minValue,
                                                          out int maxValue,
                                                          out int incrementValue)
        {
            // All three out values are set to 0 for any modeNo, for the same out-parameter reason
            // as in the RAMP methods.
            minValue =
                maxValue =
                incrementValue = 0;
        }

        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue =
                maxValue =
                incrementValue = 0;
        }

        /// <summary>
        /// An empty list for ZRN1/ZRN2, and the ZRN3/ZRN4 method below is empty too.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        #endregion

        #region InstructionPIDA

        /// <summary>
        /// PIDA analog input has no node selection and offers only the CPU module. The addresses
        /// for each module kind come from GetAnalogInputAddressRange just below.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            // A one-item list, built new on each call.
            return new List<EnumModuleItemsOfAnalogInputForPIDA>
                       {
                           EnumModuleItemsOfAnalogInputForPIDA.CPUModule
                       };
        }

        /// <summary>
        /// Picks the analog input addresses for a module kind. CPUorHMIModule defers to the base
        /// helper, and CPUBuiltIn gives inputs 0 to 3. FC6AExpansionModule and unknown kinds give
        /// an empty list, matching SupportsExpansionModules being false.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule:
                    return GetAnalogInputAddressRangeBase();

                case EnumModuleTypesOfAnalogInputForPIDs.FC6AExpansionModule:
                    return new List<int>();

                case EnumModuleTypesOfAnalogInputForPIDs.CPUBuiltIn:
                    return new List<int> { 0, 1, 2, 3 };

                case EnumModuleTypesOfAnalogInputForPIDs.Cartridge:
                    {
                        // Passes the request to the EnumAnalogIOLocation overload with
                        // CartridgeSlotAll, which uses a base-class helper. That overload calls
                        // back into this method only with CPUBuiltIn, which does not recurse, so
                        // the two overloads cannot loop.
                        return GetAnalogInputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                    }

                default:
                    return new List<int>();
            }
        }
        public bool SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            return false;
        }

        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>
                       {
                           EnumModuleItemsOfAnalogOutputForPIDA.CPUModule
                       };
        }

        /// <summary>
        /// Has the same shape as the input version. Built-in outputs are 0 and 1, and the cartridge
        /// slot outputs in the EnumAnalogIOLocation overload (2 and 3, then 4 and 5) continue after
        /// them.
        /// </summary>
        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            switch (moduleType)
            {
                case EnumModuleTypesOfAnalogOutputForPIDs.CPUorHMIModule:
                    return GetAnalogOutputAddressRangeBase();

                case EnumModuleTypesOfAnalogOutputForPIDs.FC6AExpansionModule:
                    return new List<int>();

                case EnumModuleTypesOfAnalogOutputForPIDs.CPUBuiltIn:
                    return new List<int> { 0, 1 };

                case EnumModuleTypesOfAnalogOutputForPIDs.Cartridge:
                    {
                        // Delegates to the location overload with CartridgeSlotAll. As with
                        // inputs, the reverse call uses only CPUBuiltIn, so there is no recursion
                        // loop.
                        return GetAnalogOutputAddressRange(EnumAnalogIOLocation.CartridgeSlotAll);
                    }

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Lets a data register serve as the PIDA analog output, alongside the CPU module choice
        /// above.
        /// </summary>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return true;
        }
        #endregion

        #region InstructionPIDD

        /// <summary>
        /// PIDD has no node selection either way, and both of its module lists offer only
        /// Controller.
        /// </summary>
        public bool SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            return false;
        }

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

        /// <summary>
        /// The second DLOG version is not supported.
        /// </summary>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        #endregion

        #region CODFileCreation

        /// <summary>
        /// Gets the binary code data of "END" instruction.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForEND()
        {
            // Four zero bytes in a new array on each call. A caller that writes into the returned
            // array does not change later results.
            return new byte[]
                       {
                           0x00,
                           0x00,
                           0x00,
                           0x00
                       };
        }
        /// <summary>
        /// Get the binary code data of "LABEL_PROGRAM" instruction.
        /// </summary>
        /// <param name="programID"></param>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // Returns 12 bytes that are fixed except index 7, which holds programID cast to byte.
            // In the default unchecked context the cast keeps only the low 8 bits, so 300 is
            // written as 44 and 256 as 0. Callers must keep programID within 0 to 255 to get
            // distinct values.
            return new byte[]
                       {
                           0x3f,
                           0x00,
                           0x02,
                           0x00,                           
                           0x56,
                           0x03,
                           0x00,
                           (byte)programID,
                           0x00,
                           0x00,
                           0x00,
                           0x00
                       };
        }
        /// <summary>
        /// Gets the binary code data of "LRET" instruction.
        /// </summary>
        /// <returns></returns>
        public byte[] GetBinaryCodeDataForLRET()
        {
            // Eight fixed bytes in a new array on each call; the method takes no argument.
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

        #endregion

        #region Download

        /// <summary>
        /// Returns true, so the comment file size is checked at conversion. Comment data is kept
        /// separately for this type, and GetMaxCommentDataSize gives 262144 bytes as its limit.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return true;
        }

        /// <summary>
        /// Download is off, while SupportsTransferForRibbonOnline stays true and
        /// SupportsUploadForRibbonTransfer is false.
        /// </summary>
        public bool SupportsDownload()
        {
            return false;
        }
        #endregion

        #region RibbonComponents

        public bool SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return false;
        }

        
        public bool SupportsTransferForRibbonOnline()
        {
            return true;
        }

        
        public bool SupportsUploadForRibbonTransfer()
        {
            return false;
        }
        #endregion

        #region DownloadCommentData

        /// <summary>
        /// All three displays for comment-data downloads are off. This fits GetMaxTotalProgramSize
        /// having no combined program and comment size to show.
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

        #endregion

        #region UploadMemoryCartridge

        /// <summary>
        /// Memory cartridge upload is off, in line with SupportsMemoryCartridge being false.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        #endregion

        #region SwitchRunTimeProgram

        /// <summary>
        /// Run-time program switching is not supported.
        /// </summary>
        public bool SupportsRunTimeProgram()
        {
            return false;
        }

        #endregion

        #region DeviceDataList

        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            // Seven device types, listed in a new list on each call. Data registers appear only in
            // their four-digit-address form plus the special data registers.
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

        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }

        /// <summary>
        /// Preset values cannot be changed while the PLC runs. Confirming a change status is not
        /// supported either, while clearing it is (SupportsTimerCounterChangeStatusClear).
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return false;
        }

        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return false;
        }

        #endregion

        #region CreateChangeProjectList
        
        /// <summary>
        /// Both protection flags are false, consistent with SupportsProgramProtectionForFAS.
        /// </summary>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return false;
        }
        public bool SupportsReadProtectionForPLCStatus()
        {
            return false;
        }
        #endregion

        #region PLCMaintenance

        /// <summary>
        /// Each entry's position in this 15-entry list is its index. The six NotSupported
        /// placeholders keep the later entries at fixed positions, so removing one would shift
        /// every entry after it. Because NotSupported appears more than once, an entry cannot be
        /// found reliably by its enum value alone.
        /// </summary>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            return new List<Tuple<EnumGeneralError, string>>
                       {
                           Tuple.Create(EnumGeneralError.PowerFailure, "ERROR_CODE_POWER_FAILURE_0"),
                           Tuple.Create(EnumGeneralError.WatchdogTimerError, "ERROR_CODE_WATCH_DOG_TIMER_ERROR_0"),
                           Tuple.Create(EnumGeneralError.OvercurrentError, "OVERCURRENT_ERROR_0"),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty),
                           Tuple.Create(EnumGeneralError.KeepDataError, "ERROR_CODE_KEEP_DATA_ERROR_0"),
                           Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "ERROR_CODE_LADDER_PROGRAM_SYNTAX_ERROR_0"),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty),
                           Tuple.Create(EnumGeneralError.SystemError, "ERROR_CODE_SYSTEM_ERROR_0"),
                           Tuple.Create(EnumGeneralError.ClockError, "ERROR_CODE_CLOCK_ERROR_0"),
                           Tuple.Create(EnumGeneralError.ExpansionBusInitializationError, "ERROR_CODE_EXPANSION_BUS_INITIALIZATION_ERROR_0"),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty),
                           Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "ERROR_CODE_LADDER_PROGRAM_EXECUTION_ERROR_0"),
                           Tuple.Create(EnumGeneralError.NotSupported, String.Empty)
                       };
        }

        /// <summary>
        /// Maps an execution error code to a string identifier. Only which codes are listed
        /// matters; the order of the cases does not change the result. Codes 9 and 10 get
        /// FT2A-specific identifiers and 16 gets the PIDA identifier, while unlisted codes such as
        /// 0, 11, 15, 17 or 24 fall to the default.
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


                case 20:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_20_0";

                case 18:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_18_0";

                case 19:
                    return "USER_PROGRAM_EXECUTION_ERROR_CODE_19_0";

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
                    // Every unlisted code, including negative ones, ends here, so the method never
                    // returns null or an empty string. A code that needs its own text must get its
                    // own case.
                    return "IDS_UserSyntaxError_075_FT2J";
            }
        }

        /// <summary>
        /// Clear data and the data file manager are available in PLC maintenance. Data link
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

        #endregion

        #region RibbonContextAreaOnline

        /// <summary>
        /// The 128K flag is ignored; online edit is off in every case, as is the
        /// test/confirm/cancel choice further down.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return false;
        }

        #endregion

        #region RibbonViewTabSimulationGroup

        /// <summary>
        /// Gets if the PLC type supports forcing inputs and outputs.
        /// </summary>
        /// <returns></returns>
        public bool SupportsForceIO(int systemVersion)
        {
            // systemVersion is ignored, so forcing inputs and outputs is offered for every system
            // version.
            return true;
        }


        /// <summary>
        /// PID monitoring is available, but communication and pulse monitoring are not.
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

        #region SimulationMode_CPUPanel_FASPLUpdatePanel_FASIOCARDConfigPanel

        /// <summary>
        /// Gets if the PWR LED is shown on the status bar in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            // Neither the PWR nor the STAT LED appears on the simulation status bar for this type.
            return false;
        }

        /// <summary>
        /// Gets if the STAT LED is shown on the status bar in simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        /// <summary>
        /// Maps a special input group to its interrupt-status relay. Groups 1 to 5 give M8070 to
        /// M8074 in order, so group 3 gives M8072. Group 6, which
        /// GetAvailableFunctionListsOfSpecialInputs limits to Off, and any other number give
        /// String.Empty, so callers must check for an empty result before using it as a device.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            switch (groupNo)
            {
                case 1:         // I0 to I2
                    return "M8070";

                case 2:         // I3
                    return "M8071";

                case 3:        // I4
                    return "M8072";

                case 4:        // I5
                    return "M8073";

                case 5:
                    return "M8074";

                case 6:
                    return String.Empty;

                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Gets the list of communication ports of PLC type for use in simulation.
        /// </summary>
        /// <returns></returns>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // An empty list: no communication port is offered in simulation, consistent with
            // SupportsCommunicationPort returning false for every port.
            return new List<int>();
        }

        #endregion

        #region CommunicationSettingDialogBox

        /// <summary>
        /// Gets if the PLC type supports AS InterfaceSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAsInterface()
        {
            // Of the connection choices in this region, only the hidden pass-through setting is
            // on. Serial, USB, modem and the Ethernet download and communication options are all
            // off.
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "Serial" in CommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSerialForCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "DownloadSettings" of EthernetCommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "CommunicationOptions" of EthernetCommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if PLC type supports "PassThrough" of EthernetCommunicationSetting.
        /// Item1 is visible/invisible. Item 2 is default value
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            // Item1 false hides the pass-through option and Item2 true makes it default to on.
            // GetPortNumberForPassThrough supplies port 2540 for it.
            return Tuple.Create(false,
                                true);
        }

        /// <summary>
        /// Gets if the PLC type supports "UseMaintenaceCommunicationOverModbusTCP" of EthernetCommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "USB" in CommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsUSBForCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "ModemDialUp" in CommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "ModemShutdown" in CommunicationSetting.
        /// </summary>
        /// <returns></returns>
        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return false;
        }

        #endregion

        #region OnlineEdit

        /// <summary>
        /// Gets if the PLC type has the Test/Confirm/Cancle selection in online edit.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return false;
        }

        #endregion
        #region WindLDROptions

        /// <summary>
        /// Gets if the PLC type supports "AutoCommentImport" in General of WindLDR Options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            // Of the general options, only tag-name auto-complete is on. Automatic comment import
            // and checking for updates are off.
            return false;
        }

        /// <summary>
        /// Gets if the PLC type supports "TagNamesAutoComplete" in General of WindLDR Options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        /// <summary>
        /// Gets if the PLC type supports "CheckForUpdates" in Resources of WindLDR Options.
        /// </summary>
        /// <returns></returns>
        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return false;
        }
        #endregion

        #region HelpMenu

        /// <summary>
        /// Eleven help types return true: the FT2A SmartAXIS PLC help, the ladder programming
        /// manual, eight function-help topics and About. Any other EnumHelpType value returns
        /// false.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            switch (plcHelpType)
            {
                case EnumHelpType.PLCHelp_FT2ASmartAXIS:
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

        #endregion

        #region Comment Things..
        /// <summary>
        /// Keeping comment data separate is why GetMaxTotalProgramSize throws. The following
        /// members make downloading comment data Required and put a CRC of the comment data into
        /// the COD header area.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return true;
        }
        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            // Comment data is part of every download, not an optional choice.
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

        #region CartridgeForRibbonHomeTab

        /// <summary>
        /// Gets if the PLC type supports "HMI Module".
        /// </summary>
        /// <returns></returns>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// Digital I/O cartridges fit only the CPU slot. OnHMI and any other slot type return
        /// false, in line with SupportsHMIModule being false.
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
        /// Analog cartridges follow the same rule as digital ones: CPU slot only. Their addresses
        /// come from the EnumAnalogIOLocation overloads further down.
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
        /// The slot type is ignored; no slot accepts a communication cartridge.
        /// </summary>
        public bool SupportsCommunicationCartridge(EnumCartridgeSlotType cartridgeSlotType)
        {
            return false;
        }

        /// <summary>
        /// The project window shows a cartridge node even though the cartridge pages in Function
        /// Area Settings are off.
        /// </summary>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return true;
        }

        #endregion

        #region IORefTable

        /// <summary>
        /// Gets the symbol of Input Device.
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        /// <summary>
        /// Passes bounds 0 and 11 to the static helper. The bounds of the other input groups follow
        /// without overlap: not-IOREF inputs use 12 to 15 and the two CPU cartridge slots use 20 to
        /// 23 and 24 to 27.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 11);
        }

        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(12, 15);
        }

        /// <summary>
        /// Only CPU slots 1 and 2 carry inputs. Slot3 and any other value get an empty list, as do
        /// the HMI and base-module slot queries below for every slot.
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

        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        /// <summary>
        /// Gets the symbol of Output Device.
        /// </summary>
        /// <returns></returns>
        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }

        /// <summary>
        /// Outputs use bounds 0 to 7, and the not-IOREF output group is empty. Cartridge outputs
        /// use 10 to 13 and 14 to 17.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
        }

        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Works like the input slot method: slots 1 and 2 map to the bounds below, and any other
        /// slot gives an empty list.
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

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>();
        }
        #endregion

        #region HighSpeedCounter

        /// <summary>
        /// Returns the counting modes allowed for a special input group type.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(
            EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                // The two- or single-phase group type, offered only by group 1, allows adding,
                // up/down selection and dual-pulse counting.
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>
                                   {
                                       EnumCountingModeForHighSpeedCounter.AddingCounter,
                                       EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                                       EnumCountingModeForHighSpeedCounter.DualPulseReversibleCounter
                                   };
                    }

                // Plain single-phase groups allow only the adding counter.
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>
                                   {
                                       EnumCountingModeForHighSpeedCounter.AddingCounter
                                   };
                    }

                // Any other group type gives an empty list rather than an error.
                default:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>();
                    }
            }
        }

        /// <summary>
        /// Gets the list of group no that is selectable for "Use HSC Reset input".
        /// </summary>
        /// <returns></returns>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            // Only group 1 may use the HSC reset input. This matches group 1 being the only
            // two-phase-capable group.
            return new List<int> { 1 };
        }

        /// <summary>
        /// Gets if the PLC type supports "Keep the current value of HSC at the time power OFF".
        /// </summary>
        /// <returns></returns>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            // Keeping the high-speed counter value at power off is supported.
            return true;
        }

        #endregion

        #region UserProgramChart

        /// <summary>
        /// At most 256 subroutines.
        /// </summary>
        public int GetMaximumNumberOfSubroutines()
        {
            return 256;
        }

        #endregion

        #region PLCDataStorage

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        #endregion

        #region CMTFileForRungComments

        /// <summary>
        /// Four, the same size GetSizeOfAddressForTagNamesAndCommentsInCMTStruct returns for tag
        /// names and comments.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 4;
        }

        #endregion

        #region CalculationStackForInstruction

        /// <summary>
        /// Get size of calculation stack for each instruction
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            // Each instruction gets a calculation stack of size 2.
            return 2;
        }
        #endregion
        #region LadderMonitorView

        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        #endregion

        #region StandardCommunicationMode

        /// <summary>
        /// Gets the default name of PROJECT file
        /// </summary>
        /// <returns></returns>
        public string GetDefaultProjectName()
        {
            // The default project file name, including its .pjw extension.
            return "project.pjw";
        }

        #endregion

        #region ConnectionsSettingDialog

        /// <summary>
        /// Gets the list of connection modes for Connections Setting
        /// </summary>
        /// <returns></returns>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(
            EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            // mode is ignored, and the list is empty for Both and for every other mode.
            return new List<EnumConnectionType>();
        }

        #endregion

        #region ExpansionModuleConfiguration

        /// <summary>
        /// Neither expansion module configuration nor expansion modules are supported.
        /// </summary>
        public bool SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        #endregion

        #region ExpansionModule

        public bool SupportsExpansionModules()
        {
            return false;
        }

        #endregion

        #region CounterInstruction

        /// <summary>
        /// Counters may use word or double data. The list is built new on each call.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>
                       {
                           EnumDataTypes.Word,
                           EnumDataTypes.Double
                       };
        }

        #endregion

        #region IBMV_IBMVN_Interface

        /// <summary>
        /// All five IBMV/IBMVN operand flags are true. S1 may be a data register or a constant, S2
        /// a constant or blank, D1 a data register and D2 a constant.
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

        #endregion

        #region CMPInstruction

        /// <summary>
        /// CMP instructions may use special internal relays here, alongside the repeat mode allowed
        /// earlier.
        /// </summary>
        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }
            
        #endregion

        #region BCDLSInstruction

        /// <summary>
        /// BCDLS uses the FC4A dialog style, and GetTextOfS2ForBCDLS gives the operand label S2.
        /// </summary>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }

        #endregion

        #region PULSInstruction

        /// <summary>
        /// PULS and PWM use the FC6A dialog style, while ZRN and RAMP have no dialog style.
        /// </summary>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.FC6AStyle;
        }

        #endregion

        #region PWMInstruction

        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.FC6AStyle;
        }

        #endregion

        #region ZRNInstruction

        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.NotSupported;
        }

        #endregion

        #region RAMPInstruction

        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.NotSupported;
        }

        #endregion

        #region MonitorableProgramType

        /// <summary>
        /// An empty list: no program type can be monitored, consistent with
        /// SupportsLadderProgramMonitoring being false.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        #endregion

        #region Circuit

        public int GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        #endregion

        #region LadderLine

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        #endregion

        #region AppMenu

        /// <summary>
        /// Of the application-menu flags, only Save As is true. New, Open, Save, Save As
        /// Downloader, Close and auto-save are all false.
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
        #endregion

        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }

        /// <summary>
        /// coilType selects between the HSCRF and FRQRF group lists. HSCRF offers groups 1 to 5 and
        /// FRQRF groups 2 to 4, the same groups that the two register lookup methods below handle.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            switch (coilType)
            {
                // Coil type 1309 is the HSCRF case, which offers groups 1 to 5.
                case 1309: // HSCRF
                    {
                        //For FT2A all 5 items are supported
                        return new List<int>() { 1,
                            2,
                            3,
                            4,
                            5};
                    }
                // FRQRF and any unknown coil type share the default branch, so an unrecognised
                // value silently gets groups 2 to 4 instead of an error.
                case 1314: // FRQRF
                default:
                    {
                        //For FT2A , group 2,3,4 items are supported
                        return new List<int>() { 2,
                            3,
                            4 };
                    }
            }
        }

        /// <summary>
        /// NV4 interfacing is on. Addresses are counted in bytes (GetMnemonicsAddressUnit), and
        /// GetTagInfo must be used (MustExecuteGetTagInfoInNV4).
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return true;
        }

        /// <summary>
        /// Returns the enum based on the PLC unit for the mnemonic
        /// N:NV4Address or N:NV3Address
        /// </summary>
        /// <returns></returns>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }

        public bool SupportsPLCNetworkSetting()
        {
            return false;
        }

        /// <summary>
        /// returns the resource id of the InputRelay
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForInputRelay()
        {
            // Input and output relays use the two identifiers returned here and in
            // GetResourceIDForOutputRelay.
            return "IDS_XDEV_FT1A";
        }

        /// <summary>
        /// returns the resource id of the OutputRelay
        /// </summary>
        /// <returns></returns>
        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        /// <summary>
        /// returns the IMOVTypes available for the PLCType
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        /// <summary>
        /// returns the IBMVTypes available for the PLCType
        /// </summary>
        /// <returns></returns>
        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.PIDA;
        }

        /// <summary>
        /// The user program syntax, advanced instruction syntax and link communication error
        /// reports are all off.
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
        /// Groups 1 to 5 each add two registers in ascending order. Any other group, such as 0 or
        /// 6, leaves the new list empty instead of throwing, so callers should check Count.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            var devicesList = new List<string>();
            
            switch (groupNo)
            {
                case 1:
                    devicesList.Add("D8050");
                    devicesList.Add("D8051");
                    break;
                case 2:
                    devicesList.Add("D8056");
                    devicesList.Add("D8057");
                    break;
                case 3:
                    devicesList.Add("D8068");
                    devicesList.Add("D8069");
                    break;
                case 4:
                    devicesList.Add("D8134");
                    devicesList.Add("D8135");
                    break;
                case 5:
                    devicesList.Add("D8140");
                    devicesList.Add("D8141");
                    break;
            }

            return devicesList;
        }

        /// <summary>
        /// Groups 2 to 4 return the same register pairs as
        /// GetCorrespondingSpecialDataRegisterForHSCRF does for those groups; for example, group 3
        /// gives D8068 and D8069 in both. Keep the two methods in step. Groups 1, 5 and others give
        /// an empty list.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            var devicesList = new List<string>();
            
            switch (groupNo)
            {                
                case 2:
                    devicesList.Add("D8056");
                    devicesList.Add("D8057");
                    break;
                case 3:
                    devicesList.Add("D8068");
                    devicesList.Add("D8069");
                    break;
                case 4:
                    devicesList.Add("D8134");
                    devicesList.Add("D8135");
                    break;
            }

            return devicesList;
        }

        /// <summary>
        /// Places this type in the FT2A series.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.FT2A;
        }

        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.EditorOnWindLDR;
        }

        /// <summary>
        /// Returns the string representation of enum based on PLC Type for the Format DevAddress
        /// </summary>
        /// <returns></returns>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }

        /// <summary>
        /// Error codes are read with the ReadPLCOperatingStatus maintenance command.
        /// </summary>
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        }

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

        /// <summary>
        /// Searching for an IP address and setting the Ethernet port number are supported; web
        /// server unit search and configuration are not.
        /// </summary>
        public bool SupportsSearchIPAddress()
        {
            return true;
        }

        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        /// <summary>
        /// Downloading system software is not supported. The version text is hidden as well
        /// (SystemSoftwareVersionTextVisible).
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

        /// <summary>
        /// HMI functions are supported, though SupportsHMIModule is false.
        /// </summary>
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



        #region WindOI_NV_Integration

        public bool SupportsLADorFBDMainWindow()
        {
            return true;
        }

        #endregion

        #region WindOI_NV_Integration_

        public EnumPJWFileType GetPJWFileType()
        {
            // The project file is part of a WindOI NV4 project. GetNameAndCtrlSaveAsButton picks
            // the Export button.
            return EnumPJWFileType.PartOfWindOI_NV4Project;
        }

        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.ExportButton;
        }

        #endregion

        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            // Ladder is the only program type, in a new one-item list.
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return false;
        }

        /// <summary>
        /// Always returns true and always sets both out parameters to the cartridge resource and
        /// tooltip identifiers. This fits a type that has cartridge slots but no expansion modules.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = "PROJECT_WINDOW_CARTRIDGE";
            toolTipID = "TT_CARTRIDGES";
            return true;
        }

        /// <summary>
        /// Addresses 0 to 3 are the built-in analog inputs, the same four that CPUBuiltIn gives.
        /// Their binary data spans 0 to 4095, which is 2^12 − 1, giving 4096 steps.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            switch (address)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    minimum = 0;
                    maximum = 4095;
                    return true;

                default:
                    // Cartridge inputs 4 to 7 and every other address return false with both
                    // outputs set to 0. A false result must therefore not be read as a range of 0
                    // to 0.
                    minimum = maximum = 0;
                    return false;
            }
        }

        /// <summary>
        /// For the same four addresses, an optional range may be set anywhere from -32768 to 32767,
        /// the full signed 16-bit span. It starts at 0 to 4095, the binary data range above.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            switch (address)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    minimum = -32768;
                    maximum = 32767;
                    defaultMin = 0;
                    defaultMax = 4095;
                    return true;

                default:
                    // All four out values are set to 0 on the false path so the method can return.
                    minimum = defaultMin = maximum = defaultMax = 0;
                    return false;
            }
        }

        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            // The two lists are indexed by addressAI, so each must keep four entries in input
            // order. For example, address 2 gives data D8172 and status D8174. Both lists are
            // built new on each call.
            var dataRegisterMapping = new List<string>() { "D8040", "D8041", "D8172", "D8173" };
            var statusRegisterMapping = new List<string>() { "D8042", "D8043", "D8174", "D8175" };

            switch (addressAI)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    data = dataRegisterMapping[addressAI];
                    status = statusRegisterMapping[addressAI];
                    return true;

                default:
                    data = string.Empty;
                    status = string.Empty;
                    // The switch guards the index, so an address outside 0 to 3 returns false with
                    // empty strings instead of throwing ArgumentOutOfRangeException.
                    return false;
            }
        }

        public int GetPortNumberForPassThrough()
        {
            // Pass-through uses port 2540, which differs from the default Ethernet port 2537
            // returned by GetEthernetPortSettingDefaultPortNo.
            return 2540;
        }

        /// <summary>
        /// NSET accepts at most 255 sources.
        /// </summary>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }
        /// <summary>
        /// Returns true that NV4 expect GetTagInfo to be issued by the FBs to get the infoList of the symbol
        /// Else returns False NV4 expects infoList to be sent by the FB
        /// </summary>
        /// <returns></returns>
        public bool MustExecuteGetTagInfoInNV4()
        {
            return true;
        }

        /// <summary>
        /// Resolves an analog input location to addresses. CPUBultIn delegates to the module-type
        /// overload and gives 0 to 3, and CartridgeSlotAll uses a base-class helper. Slot 1 is 4
        /// and 5, and slot 2 is 6 and 7, continuing after the built-in four; slot 3 and unknown
        /// locations are empty.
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
                    return new List<int>();

                default:
                    return new List<int>();
            }
        }

        /// <summary>
        /// Output addresses follow the same pattern. The built-in pair 0 and 1 comes through the
        /// module-type overload, slot 1 is 2 and 3, slot 2 is 4 and 5, and slot 3 and unknown
        /// locations are empty.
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
                    return new List<int>();

                default:
                    return new List<int>();
            }
        }

        public bool SystemSoftwareVersionTextVisible()
        {
            return false;
        }

        /// <summary>
        /// Changing the calendar in the monitor is not supported, in line with
        /// SupportsCalendarClockForFAS being false.
        /// </summary>
        public bool SupportsCalendarChangeInMonitor()
        {
            return false;
        }

        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return -1;
        }

        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType,
                                                                          out bool isUsbCdcUsed)
        {
            // Both out parameters are always assigned before returning. USB CDC is off, in line
            // with SupportsUSBForCommunicationSetting being false, and Ethernet is the returned
            // interface.
            etherType = 1;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Ethernet;
        }

        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "RUN_STOP_SELECTION_AT_KEEP_DATA_ERROR_OR_WDT_ERROR";
        }

        public bool SupportsProjectPassword()
        {
            return false;
        }

        /// <summary>
        /// Comment data carries a data-types version number, and tag-name and comment addresses in
        /// the CMT structure take 4, matching the rung-comment size.
        /// </summary>
        public bool SupportsCommentDataTypesVersionNumber()
        {
            return true;
        }

        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 4;
        }

        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // Slots 1 and 2 each add two data registers; slot 3 and any other value return an
            // empty list. The status method below uses the next two register numbers for each
            // slot, so keep the two methods in step when a slot changes.
            var result = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    {
                        result.Add("D8176");
                        result.Add("D8177");
                        break;
                    }

                case EnumCartridgeSlotNo.Slot2:
                    {
                        result.Add("D8186");
                        result.Add("D8187");
                        break;
                    }

                case EnumCartridgeSlotNo.Slot3:
                    {
                        break; // not supported yet
                    }
            }

            return result;
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            // For slot 1 the status registers D8178/D8179 follow the data registers D8176/D8177,
            // and for slot 2 D8188/D8189 follow D8186/D8187. Any slot without a case returns an
            // empty list.
            var result = new List<string>();
            switch (slotNo)
            {
                case EnumCartridgeSlotNo.Slot1:
                    {
                        result.Add("D8178");
                        result.Add("D8179");
                        break;
                    }

                case EnumCartridgeSlotNo.Slot2:
                    {
                        result.Add("D8188");
                        result.Add("D8189");
                        break;
                    }

                case EnumCartridgeSlotNo.Slot3:
                    {
                        break; // not supported yet
                    }
            }

            return result;
        }

        public bool SupportsAnalogOutputs()
        {
            return true;
        }

        /// <summary>
        /// ProjectWindow and any unlisted display type share the _1 identifier; only RibbonMenu
        /// gets the _0 one.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTSOUTOUT_1";

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTSOUTOUT_0";

                default:
                    return "INPUTSOUTOUT_1";
            }
        }

        public string GetResourceIDForCPUModule()
        {
            return "CPU_MODULE_CONTROLLER_0";
        }

        /// <summary>
        /// Both this identifier and the PID caution identifier below carry an FT2J suffix and are
        /// returned unchanged for this type.
        /// </summary>
        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED_FT2J";

        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return "PIDA_CAUTION_APPLY_TUNED_VALUE_FT2J";
        }

        /// <summary>
        /// None of the extra comment-data kinds is downloaded here: remote hosts, e-mail address
        /// book, text, recipe names or EDS files.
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
        /// COD file encryption is on for this type.
        /// </summary>
        public bool SupportsCODfileEncryption()
        {
            return true;
        }

        public List<int> GetWatchdogTimerItems()
        {
            // Builds 21 values: 1, then the even numbers from 2 to 40. The literal has no repeats,
            // so Distinct keeps the values in the same order and removes nothing. ToList then
            // returns a new list on each call.
            return (from item in new List<int>
                                     {
                                         1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30,
                                         32, 34, 36, 38, 40}.Distinct()
                   select item).ToList();
        }

        /// <summary>
        /// Writing firmware in boot mode, the safety relay module, PLC initialisation, settings by
        /// data register and memory cartridges are all off. Association with simulation mode is on.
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

        public int GetEthernetPortSettingDefaultPortNo()
        {
            // 2537 is the default Ethernet port, and GetConfigurationNameOfPortNumber names the
            // setting that holds it.
            return 2537;
        }

        public string GetConfigurationNameOfPortNumber()
        {
            return "Handshake Port Number";
        }

        public bool SupportsCommunicationPort(int portNo)
        {
            // portNo is ignored, so every port number returns false.
            return false;
        }

        #region WUK_CONSOLIDATION_START_INDEX
        /// <summary>
        /// Exporting the expansion module list is off, consistent with SupportsExpansionModules
        /// returning false.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
        #endregion
    }
}

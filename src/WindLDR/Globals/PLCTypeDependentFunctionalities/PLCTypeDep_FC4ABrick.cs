/*
 * Answers, for three compact PLC models, the many capability and limit queries the rest of the
 * program makes through IPLCTypeDependentFunctionality: program sizes, dialog options, error-text
 * resource keys, device ranges and instruction byte codes. The constructor hands the model to the
 * base class and rejects any model outside the FC4A_C10R2 to FC4A_C24R2 span. After that, the only
 * per-instance value the methods read is PLCType. Most methods return one fixed answer for all
 * three models; a few switch on PLCType, and in those FC4A_C10R2 gets the smallest sizes and the
 * fewest features. No call order is needed beyond construction, and every method that returns a
 * list or array builds a new one on each call.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using WindLDR.Globals.Enums;
using WindLDR.Globals.WindLDROptions;

#endregion

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// Answers come straight from code rather than from stored tables. To change one model's
    /// behaviour, edit the cases in the methods that switch on PLCType; to change all three models
    /// at once, edit the constant returns.
    /// </summary>
    public class PLCTypeDep_FC4ABrick : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// base(type) runs before the range check below, so a rejected type still reaches the base
        /// constructor before the exception is thrown.
        /// </summary>
        public PLCTypeDep_FC4ABrick(EnumPLCTypes type)
            : base(type)
        {
            // The check relies on the numeric order of EnumPLCTypes: any value from FC4A_C10R2
            // through FC4A_C24R2 inclusive passes. Reordering the enum, or inserting members
            // inside that span, changes which types are accepted.
            if (type < EnumPLCTypes.FC4A_C10R2 || EnumPLCTypes.FC4A_C24R2 < type)
            {
                // A plain Exception with this message is also thrown by each per-model switch
                // below, so a caller cannot tell by type alone whether construction or a later
                // query failed.
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Returns a fixed size per model: 4800, 15000 or 27000. is128kbEnabled is not read, so the
        /// result is the same whether the flag is true or false. A PLCType matched by none of the
        /// three cases falls through to the exception.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return 4800;
                case EnumPLCTypes.FC4A_C16R2:
                    return 15000;
                case EnumPLCTypes.FC4A_C24R2:
                    return (27000);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Delegates to GetMaxTotalProgramSize, so the user program limit always equals the total
        /// limit here; for FC4A_C16R2 both are 15000, and editing that table changes both answers.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            return this.GetMaxTotalProgramSize(is128kbEnabled);
        }

        /// <summary>
        /// Each comment limit is exactly 9 below the matching total program size, for example 4800
        /// - 9 = 4791 for FC4A_C10R2 and 27000 - 9 = 26991 for FC4A_C24R2. These numbers do not
        /// follow the totals automatically, so change both tables together. The flag is ignored
        /// here as well.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return 4791;
                case EnumPLCTypes.FC4A_C16R2:
                    return 14991;
                case EnumPLCTypes.FC4A_C24R2:
                    return (26991);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        #region "Function Area Settings Dialog"

        /// <summary>
        /// Function Area Settings answers: run/stop control, memory backup, I/O configuration,
        /// communication ports and cartridges report true for every model. The answers from device
        /// settings through key matrix all report false, whatever PLCType holds.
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
        /// Returns CartridgeAndModules for every model; the answer does not look at PLCType.
        /// </summary>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.CartridgeAndModules;
        }

        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return false;
        }

        /// <summary>
        /// Program protection is reported as offered, while user account functions below come back
        /// empty and SSL/TLS for the web server reports false.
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
            return false;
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
        /// A fresh empty list on every call, so a caller that adds to it does not change what later
        /// calls return.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            return new List<EnumUserAccountSettingsFunctions>();
        }

        /// <summary>
        /// Reports false for every model, the same as the other network-related items in this
        /// region.
        /// </summary>
        public bool SupportsRemoteIOForFAS()
        {
            // Doesn't support Remote IO
            return false;
        }

        /// <summary>
        /// Returns the pair (0, 0) for every rangeType, including Range1, whose item list below is
        /// not empty; the address pair never varies.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            return Tuple.Create<int, int>(0, 0);
        }

        /// <summary>
        /// Range1 yields three resource keys and Range2 yields an empty list. Any other enum value
        /// throws NotImplementedException, so callers must pass only these two.
        /// </summary>
        public List<String> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // The three keys are returned in the order keep-all, clear-all,
                    // clear-specified-range, in a new list each call.
                    return new List<String>()
                               {
                                    "KEEP_ALL_0",
                                    "CLEAR_ALL_0",
                                    "CLEAR_SPECIFIED_RANGE_0",
                               };

                case EnumFASMemoryBackUpRangeType.Range2:
                    return new List<String>();

                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Maps an input group number to the special input functions it may take. Group 1 offers
        /// normal input, the two-or-single-phase high-speed counter, catch input and interrupt
        /// input. Groups 2 to 4 offer the same set but with the single-phase counter only.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(Int32 groupNo)
        {
            List<EnumSpecialInputItems> result = new List<EnumSpecialInputItems>();

            switch (groupNo)
            {
                // Group 1 is the only group given the two-or-single-phase counter, which matches
                // GetGroupNoListForAvailableUseHSCResetInput returning only group 1.
                case 1:
                    result.Add(EnumSpecialInputItems.NormalInput);
                    result.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    result.Add(EnumSpecialInputItems.CatchInput);
                    result.Add(EnumSpecialInputItems.InterruptInput);
                    break;

                case 2:
                case 3:
                case 4:
                    result.Add(EnumSpecialInputItems.NormalInput);
                    result.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    result.Add(EnumSpecialInputItems.CatchInput);
                    result.Add(EnumSpecialInputItems.InterruptInput);
                    break;

                // Group 6 is named explicitly but shares the default path, so 5, 6, 0, negative
                // numbers and anything above 6 all get a one-item list holding Off. For example,
                // groupNo 5 returns [Off].
                case 6:
                default:
                    result.Add(EnumSpecialInputItems.Off);
                    break;
            }

            // result always holds at least one item, because every path through the switch adds to
            // it before returning.
            return result;
        }

        #endregion

        #region "EZTools Options Dialog"

        /// <summary>
        /// EZTools options: device data reports true; script support and each of its data-type
        /// variants (word, integer, doubleword, long, float) report false.
        /// </summary>
        public bool SupportsDeviceData()
        {
            return true;
        }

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

        #endregion

        #region "R/W (PGM) Dialog"

        /// <summary>
        /// R/W dialog: recipe, delay setting for timer instructions and repeat mode for CMP
        /// instructions all report false for every model.
        /// </summary>
        public bool SupportsRecipe()
        {
            return false;
        }

        public bool SupportsDelaySettingForTimerInstructions()
        {
            return false;
        }

        public bool SupportsRepeatModeForCMPInstructions()
        {
            return false;
        }

        #endregion

        #region "Instruction Dialog"

        /// <summary>
        /// The S2 NB bits operand for SFT and SFTR is not offered on any of the three models.
        /// </summary>
        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return false;
        }

        /// <summary>
        /// Returns a new empty dictionary, so there are no interrupt items with properties for
        /// DI/EI on these models.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<String, String, String>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            return new Dictionary<EnumInterruptItemsForDIEI, Tuple<String, String, String>>();
        }

        #region "PULS"

        /// <summary>
        /// Every PULS query in this region returns an empty list, zero ranges or NotSupported, in
        /// line with GetDialogBoxStyleForPULSInstruction, which also returns NotSupported.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS>();
        }

        /// <summary>
        /// modeNo is not read. C# requires every out parameter to be assigned before return, so all
        /// three are set to zero rather than left unassigned.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(Int32 modeNo,
                                                           out Int32 minValue,
                                                           out Int32 maxValue,
                                                           out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Same zero minimum, maximum and increment as the PULS1/2 query, with no mode parameter.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS3and4(out Int32 minValue,
                                                           out Int32 maxValue,
                                                           out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Both out lists come back new and empty, so no PULS number and no device can be selected.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<Int32> PULSNumberList,
                                                         out List<Int32> deviceList)
        {
            PULSNumberList = new List<Int32>();
            deviceList = new List<Int32>();
        }

        /// <summary>
        /// Returns NotSupported for every offsetAddress.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(Int32 offsetAddress)
        {
            return EnumSettingNameForPULSControlRegister.NotSupported;
        }

        /// <summary>
        /// Returns NotSupportedInstructions instead of a digit rule, matching the empty PULS lists
        /// above.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        #endregion

        #region "FC6A-Standard Mode functions of PULS"

        /// <summary>
        /// No FC6A standard mode functions are listed for PULS on these models.
        /// </summary>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>();
        }

        #endregion

        #region "PWM"

        /// <summary>
        /// PWM follows the same pattern as PULS: an empty mode list, empty instruction and device
        /// lists, and zero ranges; GetDialogBoxStyleForPWMInstruction also returns NotSupported.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM>();
        }

        public void GetSelectableInstructionsListForPWM(out List<Int32> PWMNumberList,
                                                        out List<Int32> deviceList)
        {
            PWMNumberList = new List<Int32>();
            deviceList = new List<Int32>();
        }

        /// <summary>
        /// Same NotSupportedInstructions answer as the PULS and RAMP digit queries.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        public void GetMinAndMaxPulseFrequencyForPWM(out Int32 minValue,
                                                     out Int32 maxValue,
                                                     out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Every numeric output is zero. unitType must still be given an enum value, and per100 is
        /// the one assigned.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out Int32 minValue,
                                                              out Int32 maxValue,
                                                              out Int32 incrementValue,
                                                              out Int32 defaultValue,
                                                              out EnumRatioUnitsType unitType)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            unitType = EnumRatioUnitsType.per100;
        }

        /// <summary>
        /// New empty list: no pulse counting entries for PWM3/4.
        /// </summary>
        public List<String> GetPulseCountingListForPWM34()
        {
            return new List<String>();
        }

        #endregion

        #region "RAMP"

        /// <summary>
        /// RAMP follows the same pattern as PULS and PWM; GetDialogBoxStyleForRAMPInstruction also
        /// returns NotSupported.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<Int32> RAMPNumberList,
                                                         out List<Int32> deviceList)
        {
            RAMPNumberList = new List<Int32>();
            deviceList = new List<Int32>();
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP>();
        }

        /// <summary>
        /// Returns NotSupported for every offsetAddress.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(Int32 offsetAddress)
        {
            return EnumSettingNameForRAMPControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        #endregion

        #region "FC6A-Standard Mode functions of RAMP"

        /// <summary>
        /// No FC6A standard mode functions are listed for RAMP.
        /// </summary>
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }

        #endregion

        #region "Pulse frequency of RAMP"

        /// <summary>
        /// modeNo is not read; both RAMP frequency queries set all three outputs to zero.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(Int32 modeNo,
                                                           out Int32 minValue,
                                                           out Int32 maxValue,
                                                           out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        public void GetMinAndMaxPulseFrequencyForRAMP3and4(Int32 modeNo,
                                                           out Int32 minValue,
                                                           out Int32 maxValue,
                                                           out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Returns an empty list for every RAMPNumber.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(Int32 RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        #endregion

        #region "ZRN"

        /// <summary>
        /// ZRN: empty lists and NotSupported answers throughout, matching
        /// GetDialogBoxStyleForZRNInstruction.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<Int32> ZRNNumberList,
                                                         out List<Int32> deviceList)
        {
            ZRNNumberList = new List<Int32>();
            deviceList = new List<Int32>();
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            return new List<EnumSupportedModesForZRN>();
        }

        /// <summary>
        /// NotSupported for every offsetAddress, as in the PULS and RAMP control register queries.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(Int32 offsetAddress)
        {
            return EnumSettingNameForZRNControlRegister.NotSupported;
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            return EnumLastDigit.NotSupportedInstructions;
        }

        #endregion

        #region "FC6A-Standard Mode functions of ZRN"

        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }

        #endregion

        #region "Pulse frequency of ZRN"

        /// <summary>
        /// modeNo is not read; the ZRN3/4 query below takes no mode and returns the same zeros.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(Int32 modeNo,
                                                         out Int32 minValue,
                                                         out Int32 maxValue,
                                                         out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        public void GetMinAndMaxPulseFrequencyForZRN3and4(out Int32 minValue,
                                                          out Int32 maxValue,
                                                          out Int32 incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Both ZRN reversible-control queries return new empty lists.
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

        #region "PIDA"
        //1. Node selection at analog input
        public Boolean SupportsNodeSelectionAtAnalogInputForPIDA()
        {
            // PIDA node selection at analog input reports false for every model.
            return false;
        }

        /// <summary>
        /// No selectable analog input modules for PIDA.
        /// </summary>
        public List<EnumModuleItemsOfAnalogInputForPIDA> GetSelectableModuleListInAnalogInputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDA>();
        }

        /// <summary>
        /// Empty for every module type. Another overload further down takes EnumAnalogIOLocation
        /// instead, and the compiler picks between them by the argument's type.
        /// </summary>
        public List<Int32> GetAnalogInputAddressRange(EnumModuleTypesOfAnalogInputForPIDs moduleType)
        {
            return new List<Int32>();
        }

        //2. Node selection at analog output
        public Boolean SupportsNodeSelectionAtAnalogOutputForPIDA()
        {
            // PIDA node selection at analog output also reports false, in line with
            // SupportsAnalogOutputs.
            return false;
        }

        /// <summary>
        /// No selectable analog output modules for PIDA.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDA> GetSelectableModuleListInAnalogOutputForPIDA()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDA>();
        }

        /// <summary>
        /// Empty for every module type; this overload takes the PID module-type enum.
        /// </summary>
        public List<Int32> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            return new List<Int32>();
        }

        //3. Utilizing a data register/specifying a module for the analog input of PIDA instructions
        public Boolean SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            // A data register cannot be used for the PIDA analog output on these models.
            return false;
        }
        #endregion

        #region "PIDD"
        //1. node selection at analog input
        public Boolean SupportsNodeSelectionAtAnalogInputForPIDD()
        {
            // PIDD node selection at analog input reports false, as PIDA does.
            return false;
        }
        /// <summary>
        /// New empty list: no analog input modules for PIDD.
        /// </summary>
        public List<EnumModuleItemsOfAnalogInputForPIDD> GetSelectableModuleListInAnalogInputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogInputForPIDD>();
        }

        //2. node selection at analog output
        public Boolean SupportsNodeSelectionAtAnalogOutputForPIDD()
        {
            // PIDD node selection at analog output reports false.
            return false;
        }

        /// <summary>
        /// New empty list: no analog output modules for PIDD.
        /// </summary>
        public List<EnumModuleItemsOfAnalogOutputForPIDD> GetSelectableModuleListInAnalogOutputForPIDD()
        {
            return new List<EnumModuleItemsOfAnalogOutputForPIDD>();
        }
        #endregion

        #region "DLOG 2nd version"
        /// <summary>
        /// The second DLOG version is not offered on these models.
        /// </summary>
        public Boolean SupportsDLOG2ndVersion()
        {
            return false;
        }
        #endregion
        #endregion

        #region "Binary Code"

        /// <summary>
        /// Two fixed bytes for END. A new array is made each call, so a caller may write into it
        /// without changing the next result.
        /// </summary>
        public Byte[] GetBinaryCodeDataForEND()
        {
            return new[] { (Byte)238, (Byte)18 };
        }

        /// <summary>
        /// Eight bytes, of which only the last depends on the argument. programID is cast to Byte,
        /// which in C#'s default unchecked context keeps only its low eight bits, so 300 would
        /// become 44 and 256 would become 0.
        /// </summary>
        public Byte[] GetBinaryCodeDataForLABEL(Int32 programID)
        {
            return new[] { (Byte)239, (Byte)63, (Byte)254, (Byte)5, (Byte)86, (Byte)3, (Byte)0, (Byte)programID };
        }

        /// <summary>
        /// Six fixed bytes for LRET, again in a new array per call.
        /// </summary>
        public Byte[] GetBinaryCodeDataForLRET()
        {
            return new[] { (Byte)239, (Byte)66, (Byte)254, (Byte)3, (Byte)86, (Byte)4 };
        }

        #endregion

        #region "CommentDataExtractor"

        /// <summary>
        /// The CMT file size is not checked during conversion for these models.
        /// </summary>
        public Boolean IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        #endregion

        #region "WindLDR Ribbon Interface"

        #region "Home menu"

        /// <summary>
        /// Ribbon Home: download and program verify both report true for every model.
        /// </summary>
        public Boolean SupportsDownload()
        {
            return true;
        }

        public Boolean SupportsProgramVerifyOfProgramForRibbonHome()
        {
            return true;
        }

        #endregion

        #region "Online menu"

        /// <summary>
        /// Transfer on the Online ribbon reports true.
        /// </summary>
        public Boolean SupportsTransferForRibbonOnline()
        {
            return true;
        }

        #endregion

        #region "Transfer menu"

        /// <summary>
        /// Upload on the Transfer ribbon reports true.
        /// </summary>
        public Boolean SupportsUploadForRibbonTransfer()
        {
            return true;
        }

        #endregion

        #region "Download/Upload Dialog"

        /// <summary>
        /// The download dialog shows total size, maximum size and percent of usage for comment
        /// data; all three report true.
        /// </summary>
        public Boolean DisplaysTotalProgramSizeForDownloadCommentData()
        {
            return true;
        }

        public Boolean DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return true;
        }

        public Boolean DisplaysPercentOfUsageForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// Upload from a memory cartridge reports false for every model. This answer is independent
        /// of the per-model SupportsMemoryCartridge at the end of the class.
        /// </summary>
        public Boolean SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        /// <summary>
        /// FC4A_C10R2 reports false; FC4A_C16R2 and FC4A_C24R2 report true. Any other PLCType falls
        /// through to the exception.
        /// </summary>
        public Boolean SupportsRunTimeProgram()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return false;
                case EnumPLCTypes.FC4A_C16R2:
                    return true;
                case EnumPLCTypes.FC4A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        #endregion

        #region "PLC Maintenance Dialog"

        /// <summary>
        /// Seven device types in a fixed order, in a new list per call; data registers are given
        /// only as the four-digit-address type.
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
        /// The DEC_F data type is not offered in the device data list.
        /// </summary>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return false;
        }

        /// <summary>
        /// Timer and counter preset values can be updated while the PLC is running, on every model.
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }

        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }

        /// <summary>
        /// Both write and read protection are reported for PLC status.
        /// </summary>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return true;
        }

        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }

        /// <summary>
        /// The list is positional: each resource key's numeric suffix equals its index plus one
        /// (index 0 ends in 001, index 13 in 014). Deleting or inserting an entry would shift every
        /// later entry off its number.
        /// </summary>
        public List<Tuple<EnumGeneralError, String>> GetListOfGeneralErrorD8005()
        {
            List<Tuple<EnumGeneralError, String>> ret = new List<Tuple<EnumGeneralError, String>>();

            //System Descriptions
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.PowerFailure, "IDS_M97Error001"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.WatchdogTimerError, "IDS_M97Error002"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.DataLinkConnectionError, "IDS_M97Error003"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.UserProgramSumCheckError1, "IDS_M97Error004"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.TIMCNTPresetValueSumCheckError, "IDS_M97Error005"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.UserProgramSumCheckError2, "IDS_M97Error006"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.KeepDataSumCheckError, "IDS_M97Error007"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.UserOrLadderProgramSyntaxError, "IDS_M97Error008"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.UserProgramWritingError, "IDS_M97Error009"));
            // This entry's key uses a different prefix from its neighbours but keeps the 010
            // suffix that its index 9 calls for.
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.BasicUnitError, "IDS_ValterenError010"));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.CalendarClockError, "IDS_M97Error011"));
            // Indexes 11 and 12 hold NotSupported with an empty string. They keep
            // IOBusInitializeError at index 13, whose key ends in 014.
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.NotSupported, String.Empty));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.NotSupported, String.Empty));
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.IOBusInitializeError, "IDS_M97Error014"));
            // The last NotSupported entry brings the list to fifteen entries, indexes 0 to 14.
            ret.Add(Tuple.Create<EnumGeneralError, String>(EnumGeneralError.NotSupported, String.Empty));

            return ret;
        }

        /// <summary>
        /// Codes 1 to 31, 33, 46 and 47 each map to a resource key. Every other code, including 0,
        /// 32 and 34 to 45, falls to the default key labelled no error, so for example 32 returns
        /// IDS_UserSyntaxError_075.
        /// </summary>
        public String GetStringOfUserProgramExecutionError(Int32 errorCode)
        {
            switch (errorCode)
            {
                case 1: return "IDS_UserSyntaxError_076"; //Operand data error
                case 2: return "IDS_UserSyntaxError_077"; //Loop counter overflow (for command extension instruction)
                case 3: return "IDS_UserSyntaxError_078"; //Conversion target data error
                case 4: return "IDS_UserSyntaxError_079"; //String data error 0
                case 5: return "IDS_UserSyntaxError_080"; //String data error 1
                case 6: return "IDS_UserSyntaxError_081"; //Read source address error (not used)
                case 7: return "IDS_UserSyntaxError_082"; //Read source device error (not used)
                case 8: return "IDS_UserSyntaxError_083"; //Read target device error (not used)
                case 9: return "IDS_UserSyntaxError_084A"; // Data length error
                case 10: return "IDS_UserSyntaxError_085"; //Send data device specification error 0 (not used)
                case 11: return "IDS_UserSyntaxError_086"; //Send data device specification error 1 (not used)
                case 12: return "IDS_UserSyntaxError_087"; //Reception data device specification error 0 (not used)
                case 13: return "IDS_UserSyntaxError_088"; //Reception data device specification error 1 (not used)
                case 14: return "IDS_UserSyntaxError_089A"; //Operand address data error
                case 15: return "IDS_UserSyntaxError_090"; //System register setting contents error (not used)
                // For codes 16 to 19 the keys switch to the ExecutionError prefix and carry the
                // code number itself, so 16 gives IDS_ExecutionError_016.
                case 16: return "IDS_ExecutionError_016"; //Non-existent subroutine is specified
                case 17: return "IDS_ExecutionError_017"; //Subroutine program fails to reach RET
                case 18: return "IDS_ExecutionError_018"; //Subroutine nesting set level overflowed
                case 19: return "IDS_ExecutionError_019"; //Repeat nesting set level overflowed
                // From code 20 on, the UserSyntaxError suffix rises by one per code, from 109 up
                // to 120 for code 31.
                case 20: return "IDS_UserSyntaxError_109"; //A servo instruction other than ZRN is invoked in regions where ZRN is active.
                case 21: return "IDS_UserSyntaxError_110"; //The specified servo instruction is invoked in regions where ZRN is active.
                case 22: return "IDS_UserSyntaxError_111"; //The invoked servo instructions are concurrent.
                case 23: return "IDS_UserSyntaxError_112"; //ZRNs of the same number are concurrent.
                case 24: return "IDS_UserSyntaxError_113"; //ZRN sequences are concurrent.
                case 25: return "IDS_UserSyntaxError_114"; //Number of ZRN instructions invoked exceeds the maximum value.
                case 26: return "IDS_UserSyntaxError_115"; //The PID execution condition is OFF and the PID output value has been set to overwrite.
                case 27: return "IDS_UserSyntaxError_116"; //The nodes assigned to the PID instruction are duplicated.
		        case 28: return "IDS_UserSyntaxError_117"; //Invalid node
                case 29: return "IDS_UserSyntaxError_118"; //Data Log key not found
                case 30: return "IDS_UserSyntaxError_119"; //Configuration error of Analog 4input/Analog 2output/Analog 2input AI
                case 31: return "IDS_UserSyntaxError_120"; //PIDA may not work properly. Check the configuration of Analog 4input/Analog 2output/Analog 2input AI.
                // Codes 33, 46 and 47 use keys outside the numbered series, and 32 and 34 to 45
                // have no case of their own.
                case 33: return "IDS_S1_S2_Comparison";
                case 46: return "SCALE_INVALID_SETTING_0";
                case 47: return "IDS_FLWA_EXECUTION_ERROR_0";
                default: return "IDS_UserSyntaxError_075"; //No error
            }
        }

        /// <summary>
        /// Clear data is offered in PLC maintenance for every model.
        /// </summary>
        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Same per-model split as the run-time program answer: FC4A_C10R2 false, the other two
        /// true. This also matches FC4A_C10R2 being the only model with port 1 alone.
        /// </summary>
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return false;
                case EnumPLCTypes.FC4A_C16R2:
                    return true;
                case EnumPLCTypes.FC4A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// The data file manager is offered, but the execution error history below reports false.
        /// </summary>
        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        #endregion

        #region "Online Edit Dialog"

        /// <summary>
        /// is128kbEnabled is not read. Online edit uses the same split: false for FC4A_C10R2, true
        /// for the other two, and an exception for any other type.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return false;
                case EnumPLCTypes.FC4A_C16R2:
                    return true;
                case EnumPLCTypes.FC4A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        #endregion

        #region "Force I/O Dialog"

        /// <summary>
        /// systemVersion is not read, so force I/O reports false for every system version.
        /// </summary>
        public bool SupportsForceIO(Int32 systemVersion)
        {
            return false;
        }

        #endregion

        #region "Monitor Menu"

        /// <summary>
        /// The PID, communication and pulse monitors all report false; the pulse monitor answer
        /// matches the empty PULS and PWM queries.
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

        #region "Simulation Mode"

        /// <summary>
        /// Both the PWR and STAT LEDs are shown in the simulation status bar.
        /// </summary>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return true;
        }

        /// <summary>
        /// Groups 1 to 4 map to M8140 to M8143, one relay per group; for example group 3 gives
        /// "M8142". These are the groups that list InterruptInput in
        /// GetAvailableFunctionListsOfSpecialInputs. Any other group, including 6, returns an empty
        /// string.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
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
                    return String.Empty;
            }
        }

        /// <summary>
        /// FC4A_C10R2 simulates port 1 only; the other two models simulate ports 1 and 2.
        /// SupportsCommunicationPort checks against the same sets, so change both together.
        /// </summary>
        public List<Int32> GetPLCCommunicationPortsForUseInSimulation()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return new List<Int32>() { 1 };
                case EnumPLCTypes.FC4A_C16R2:
                    return new List<Int32>() { 1, 2 };
                case EnumPLCTypes.FC4A_C24R2:
                    return new List<Int32>() { 1, 2 };
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        #endregion

        #region "Communication Settings Dialog"

        /// <summary>
        /// AS-Interface is not offered; serial communication below reports true.
        /// </summary>
        public Boolean SupportsAsInterface()
        {
            return false;
        }

        public Boolean SupportsSerialForCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Ethernet download settings and communication options both report true.
        /// </summary>
        public Boolean SupportsDownloadSettingsForEthernetCommunicationSetting()
        {
            return true;
        }

        public Boolean SupportsCommunicationOptionsForEthernetCommunicationSetting()
        {
            return true;
        }

        /// <summary>
        /// Returns true as the first item and false as the second, the same for every model.
        /// </summary>
        public Tuple<Boolean, Boolean> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create<Boolean, Boolean>(true, false);
        }

        /// <summary>
        /// Maintenance communication over Modbus TCP reports false; USB, modem dial-up and modem
        /// shutdown below report true.
        /// </summary>
        public Boolean SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return false;
        }

        public Boolean SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        public Boolean SupportsModemDialUpForCommunicationSetting()
        {
            return true;
        }

        public Boolean SupportsModemShutdownForCommuniationSetting()
        {
            return true;
        }

        #endregion

        #region "Ladder Diagram Setting - Online Edit Tab"

        /// <summary>
        /// The test, confirm and cancel steps of online edit are not offered on these models.
        /// </summary>
        public Boolean SupportsTestConfirmCancleForOnlineEdit()
        {
            return false;
        }

        #endregion

        #region "WindLDR Options Dialog"

        /// <summary>
        /// The WindLDR options for auto comment import, tag name auto-complete and checking for
        /// resource updates all report true.
        /// </summary>
        public bool SupportsAutoCommentImportForGeneralOfWindLDROptions()
        {
            return true;
        }

        public Boolean SupportsTagNamesAutoCompleteForGeneralOfWindLDROptions()
        {
            return true;
        }

        public bool SupportsCheckForUpdatesForResourcesOfWindLDROptions()
        {
            return true;
        }

        #endregion

        #region "Help Menu"

        /// <summary>
        /// Only the help types named in a case return true; every EnumHelpType value not listed
        /// reaches the false at the end.
        /// </summary>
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
            }

            // Reached by every help type not listed above.
            return false;
        }

        #endregion

        #region "Comment"

        /// <summary>
        /// Comment data is not saved as a separate CMT file. Downloading it is optional, and no
        /// comment size rule applies.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return false;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Optional;
        }

        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.NotApplicable;
        }

        /// <summary>
        /// The COD header area carries no CRC of the comment data for these models.
        /// </summary>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }

        #endregion

        #region "Input/Output confirmation"

        /// <summary>
        /// The HMI module and every cartridge type report false; the slot-type parameters below are
        /// not read.
        /// </summary>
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

        /// <summary>
        /// The cartridge node is not shown in the project window, in line with the false cartridge
        /// answers above.
        /// </summary>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }

        /// <summary>
        /// Reads the language from the WindLDROptionsData singleton on every call, so a language
        /// change takes effect at the next call. The result is "X" only when the selected language
        /// string equals Languages.Japanese.ToString(); otherwise it is "I".
        /// </summary>
        public String GetSymbolOfInputDevice()
        {
            return (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString() ? "X" : "I");
        }

        /// <summary>
        /// Only the second argument to the shared static helper differs by model: 5, 10 or 15,
        /// against 3, 6 or 11 for outputs. Any other PLCType throws.
        /// </summary>
        public List<Int32> GetInputDeviceRangesForIOREFable()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 5);
                case EnumPLCTypes.FC4A_C16R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 10);
                case EnumPLCTypes.FC4A_C24R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 15);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// No input devices fall outside the IOREF-able ranges.
        /// </summary>
        public List<Int32> GetInputDeviceRangesForNotIOREFable()
        {
            return new List<Int32>();
        }

        public List<Int32> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            //Microsmart is not relevant
            return new List<Int32>();
        }

        public List<Int32> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            //Microsmart is not relevant
            return new List<Int32>();
        }

        public List<Int32> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            // The Microsmart PLC doesn't have a HMI
            return new List<Int32>();
        }

        /// <summary>
        /// Same language test as the input symbol: "Y" for Japanese, otherwise "Q".
        /// </summary>
        public String GetSymbolOfOutputDevice()
        {
            return (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString() ? "Y" : "Q");
        }

        /// <summary>
        /// Uses the same helper as the input ranges, with second arguments 3, 6 and 11 for the
        /// three models.
        /// </summary>
        public List<Int32> GetOutputDeviceRangesForIOREFable()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 3);
                case EnumPLCTypes.FC4A_C16R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 6);
                case EnumPLCTypes.FC4A_C24R2:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 11);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// No output devices fall outside the IOREF-able ranges.
        /// </summary>
        public List<Int32> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<Int32>();
        }

        public List<Int32> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            //Microsmart is not relevant
            return new List<Int32>();
        }

        public List<Int32> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            //Microsmart is not relevant
            return new List<Int32>();
        }

        public List<Int32> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            // The Microsmart PLC doesn't have a HMI
            return new List<Int32>();
        }

        /// <summary>
        /// Both single-phase group types yield a one-item list holding the adding counter; any
        /// other group type yields an empty list.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>() { EnumCountingModeForHighSpeedCounter.AddingCounter };

                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>() { EnumCountingModeForHighSpeedCounter.AddingCounter };

            }

            return new List<EnumCountingModeForHighSpeedCounter>();
        }

        /// <summary>
        /// Only group 1 may use the HSC reset input, the same group that alone gets the
        /// two-or-single-phase counter in the special input lists.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int>() { 1 };
        }

        /// <summary>
        /// The high-speed counter value is not kept at power-off on these models.
        /// </summary>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }

        #endregion

        /// <summary>
        /// 128 subroutines for every model; the limit does not depend on PLCType.
        /// </summary>
        public Int32 GetMaximumNumberOfSubroutines()
        {
            return 128;
        }

        /// <summary>
        /// External memory devices report false, separate from the per-model memory cartridge
        /// answer.
        /// </summary>
        public Boolean SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Returns 2, the same value as GetSizeOfAddressForTagNamesAndCommentsInCMTStruct.
        /// </summary>
        public Int32 GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }
        /// <summary>
        /// A calculation stack of size 1 for every model.
        /// </summary>
        public Int32 GetSizeOfCalculationStackForInstruction()
        {
            return 1;
        }

        /// <summary>
        /// Ladder program monitoring reports false, and GetMonitorablePrograms below returns an
        /// empty list in agreement.
        /// </summary>
        public Boolean SupportsLadderProgramMonitoring()
        {
            return false;
        }

        /// <summary>
        /// A composite format string: formatting it with 7 gives project07.pjw, because D2 pads to
        /// at least two digits, and 123 gives project123.pjw.
        /// </summary>
        public string GetDefaultProjectName()
        {
            return "project{0:D2}.pjw";
        }

        /// <summary>
        /// mode defaults to Both and is not read; the result is always a new empty list.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Expansion module configuration and expansion modules both report false.
        /// </summary>
        public Boolean SupportsExpansionModuleConfiguration()
        {
            return false;
        }

        public Boolean SupportsExpansionModules()
        {
            return false;
        }

        #region "COU Dialog (Counter Instruction)"
        /// <summary>
        /// No data types are offered in the counter instruction dialog.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>();
        }
        #endregion

        #region "IBMV/IBMVN Dialog"
        /// <summary>
        /// All five IBMV/IBMVN operand options report false, consistent with
        /// GetAvailableTypesInIBMVDialog returning NotSupported.
        /// </summary>
        public Boolean SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return false;
        }

        public Boolean SupportsS2ConstantForIBMVandIBMVN()
        {
            return false;
        }

        public Boolean SupportsS2BlankForIBMVandIBMVN()
        {
            return false;
        }

        public Boolean SupportsD1DataRegisterForIBMVandIBMVN()
        {
            return false;
        }

        public Boolean SupportsD2ConstantForIBMVandIBMVN()
        {
            return false;
        }
        #endregion

        #region "CMP"
        /// <summary>
        /// Special internal relays are not offered for CMP instructions.
        /// </summary>
        public Boolean SupportsSpecialInternalRelayForCMPInstructions()
        {
            return false;
        }
        #endregion

        #region "BCDLS Dialog"
        /// <summary>
        /// The BCDLS dialog style is NotSupported, and GetTextOfS2ForBCDLS returns an empty string
        /// in line with it.
        /// </summary>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.NotSupported;
        }
        #endregion

        #region "PULS Dialog"
        /// <summary>
        /// Each of the PULS, RAMP, PWM and ZRN dialog styles in the regions below returns
        /// NotSupported, matching the empty settings in the instruction dialog regions above.
        /// </summary>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.NotSupported;
        }
        #endregion

        #region "RAMP Dialog"
        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.NotSupported;
        }
        #endregion

        #region "PWM Dialog"
        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.NotSupported;
        }
        #endregion

        #region "ZRN Dialog"
        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.NotSupported;
        }
        #endregion

        #region Ladder Monitoring
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }
        #endregion

        /// <summary>
        /// Returns 0 here, and the instructions-per-line limit below also returns 0.
        /// </summary>
        public Int32 GetMaximumLadderLinesPerCircuit()
        {
            return 0;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 0;
        }

        /// <summary>
        /// Every application menu command (new, open, save, save as, save as downloader, close) and
        /// auto save report true.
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

        public String GetTextOfS2ForBCDLS()
        {
            return String.Empty;
        }

        /// <summary>
        /// coilType is not read; no groups can be selected for HSCRF or FRQRF.
        /// </summary>
        public List<Int32> GetSelectableGroupsForHSCRForFRQRF(Int32 coilType)
        {
            return new List<Int32>();
        }

        /// <summary>
        /// The NV4 interface is not offered, and MustExecuteGetTagInfoInNV4 also returns false.
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return false;
        }

        /// <summary>
        /// Mnemonic addresses are counted in bytes for every model.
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
        /// The relay resource IDs are fixed and do not follow the language test used by the device
        /// symbols above.
        /// </summary>
        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV";
        }

        /// <summary>
        /// IMOV and IMOVN are both available, unlike the IBMV dialog.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.NotSupported;
        }

        /// <summary>
        /// No PIDA name is supported, matching the false PIDA answers.
        /// </summary>
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }

        /// <summary>
        /// User program syntax, advanced instruction syntax and link communication errors are all
        /// reported.
        /// </summary>
        public bool SupportsUserProgramSyntaxError()
        {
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

        /// <summary>
        /// Returns an empty list for every group number.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(Int32 groupNo)
        {
            return new List<string>();
        }

        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(Int32 groupNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// The same series for all three models.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.MicroSmart;
        }

        /// <summary>
        /// FC4A_C24R2 is the only model that returns InOtherWays; the other two return
        /// NotSupported, and any other type throws.
        /// </summary>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return EnumModuleConfigurationMode.NotSupported;
                case EnumPLCTypes.FC4A_C16R2:
                    return EnumModuleConfigurationMode.NotSupported;
                case EnumPLCTypes.FC4A_C24R2:
                    return EnumModuleConfigurationMode.InOtherWays;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// The FC3A address format is used for all three models.
        /// </summary>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC3AFormat;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadErrorCode;
        }

        /// <summary>
        /// The network adapter setting reports false. Web server unit search and configuration and
        /// the Ethernet port number below report true, while IP address search and system software
        /// download report false.
        /// </summary>
        public Boolean SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
            return false;
        }

        public Boolean SupportsSearchWebServerUnit()
        {
            return true;
        }

        public Boolean SupportsConfigureWebServerUnit()
        {
            return true;
        }

        public Boolean SupportsSearchIPAddress()
        {
            return false;
        }

        public Boolean SupportsEthernetPortNumber()
        {
            return true;
        }

        public Boolean SupportsDownloadSystemSoftware()
        {
            return false;
        }

        /// <summary>
        /// The WindLDR data type format is used for every model.
        /// </summary>
        public EnumDataTypesFormat GetDataTypesFormat()
        {
            return EnumDataTypesFormat.WindLDRFormat;
        }

        public Boolean SupportsExecuteNetworkAdaptorConfig()
        {
            return false;
        }

        public Boolean SupportsHMIFunction()
        {
            // Microsmart doesn't have a HMI
            return false;
        }

        /// <summary>
        /// Clearing timer and counter change status is supported, as is confirming it.
        /// </summary>
        public Boolean SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        public Boolean SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        /// <summary>
        /// The LAD or FBD main window is offered, though only Ladder is in the program type list
        /// below.
        /// </summary>
        public Boolean SupportsLADorFBDMainWindow()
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
        /// A new one-item list holding Ladder.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes> { EnumProgramTypes.Ladder };
        }

        public Boolean SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Both out strings are set to empty and the method returns false, so there is no ribbon
        /// entry for expansion modules or cartridges.
        /// </summary>
        public Boolean SupportsExpansionModulesOrCartridgesForRibbon(out String resourceID, out String toolTipID)
        {
            resourceID = String.Empty;
            toolTipID = String.Empty;
            return false;
        }

        /// <summary>
        /// The chained assignment sets both outputs to 0. The method returns false for any address,
        /// so callers should not use the zeros as a range.
        /// </summary>
        public Boolean GetConfigurableResolutionForAIBinaryData(Int32 address, out Int32 minimum, out Int32 maximum)
        {
            minimum = maximum = 0;
            return false;
        }

        /// <summary>
        /// All four outputs are zero and the result is false for every address.
        /// </summary>
        public Boolean GetConfigurableResolutionForAIOptionalRange(Int32 address, out Int32 minimum, out Int32 maximum,
                                                                   out Int32 defaultMin, out Int32 defaultMax)
        {
            minimum = maximum = 0;
            defaultMin = defaultMax = 0;
            return false;
        }

        /// <summary>
        /// Both strings are empty and the result is false for any analog input address.
        /// </summary>
        public Boolean GetSpecialDataRegistersForAnalogInputAddress(Int32 addressAI, out String data, out String status)
        {
            data = String.Empty;
            status = String.Empty;
            return false;
        }

        /// <summary>
        /// A fixed pass-through port of 2538 for all models, separate from the default Ethernet
        /// port 2101 returned further down.
        /// </summary>
        public Int32 GetPortNumberForPassThrough()
        {
            return 2538;
        }

        /// <summary>
        /// NSET accepts no sources on these models.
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
        /// Overload chosen when the argument is an EnumAnalogIOLocation; it returns a new empty
        /// list, as does the output version below.
        /// </summary>
        public List<int> GetAnalogInputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        public List<int> GetAnalogOutputAddressRange(EnumAnalogIOLocation location)
        {
            return new List<int>();
        }

        /// <summary>
        /// The system software version text is shown, and calendar changes are allowed in the
        /// monitor.
        /// </summary>
        public Boolean SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        public Boolean SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        /// <summary>
        /// Returns the relay number 8020 as a plain integer, whereas the interrupt status relays
        /// above are returned as strings with an M prefix.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return 8020;
        }

        /// <summary>
        /// Serial is the default interface. etherType is set to 0 and isUsbCdcUsed to false on
        /// every call.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out Int32 etherType, out Boolean isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Serial;
        }

        public String GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        /// <summary>
        /// No project password and no version number for comment data types.
        /// </summary>
        public Boolean SupportsProjectPassword()
        {
            return false;
        }

        public Boolean SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        /// <summary>
        /// Returns 2, the same as the rung comment address size above.
        /// </summary>
        public Int32 GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Both analog cartridge register queries return empty lists for every slot.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        /// <summary>
        /// Analog outputs report false, in line with the false PIDA and PIDD output node selection.
        /// </summary>
        public Boolean SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// RibbonMenu returns INPUTS_2. ProjectWindow breaks out of the switch and, like any value
        /// not listed, returns INPUTS_0.
        /// </summary>
        public String GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    break;
                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";
            }

            return "INPUTS_0";
        }

        /// <summary>
        /// The CPU module and PID caution resource IDs are empty strings, while the instruction
        /// limit message has its own key.
        /// </summary>
        public String GetResourceIDForCPUModule()
        {
            return String.Empty;
        }

        public String GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public String GetResourceIDForPIDCautionApplyTunedValue()
        {
            return String.Empty;
        }

        /// <summary>
        /// No remote host list, address book, text, recipe names or EDS files are offered among
        /// comments to download.
        /// </summary>
        public Boolean SupportsRemoteHostListForCommentsToDownload()
        {
            return false;
        }

        public Boolean SupportsEmailAddressBookForCommentsToDownload()
        {
            return false;
        }

        public Boolean SupportsTextForCommentsToDownload()
        {
            return false;
        }

        public Boolean SupportsBlockNamesAndChannelNamesForRecipeForCommentsToDownload()
        {
            return false;
        }

        public Boolean SupportsEDSFilesForCommentsToDownload()
        {
            return false;
        }

        /// <summary>
        /// Every tag symbol file option reports as supported.
        /// </summary>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.AllSupported;
        }

        /// <summary>
        /// Expansion module validation, COD encryption, firmware writing in boot mode, association
        /// simulation, safety relay modules, PLC initialization and settings by data register all
        /// report false.
        /// </summary>
        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        public bool SupportsCODfileEncryption()
        {
            return false;
        }

        /// <summary>
        /// No watchdog timer items, in line with the false watchdog setting in Function Area
        /// Settings.
        /// </summary>
        public List<int> GetWatchdogTimerItems()
        {
            return new List<Int32>();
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
            return false;
        }

        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }

        /// <summary>
        /// Memory cartridges use the same split as online edit: false for FC4A_C10R2, true for the
        /// other two, and an exception for any other type.
        /// </summary>
        public bool SupportsMemoryCartridge()
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return false;
                case EnumPLCTypes.FC4A_C16R2:
                    return true;
                case EnumPLCTypes.FC4A_C24R2:
                    return true;
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// A fixed default of 2101 for the Ethernet port setting, on every model.
        /// </summary>
        public Int32 GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        /// <summary>
        /// Returns literal display text rather than a resource ID.
        /// </summary>
        public String GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// Builds the port set fresh on each call and tests membership. Port 2 gives false on
        /// FC4A_C10R2 and true on the other two; 0 or 3 gives false on all three. The sets match
        /// GetPLCCommunicationPortsForUseInSimulation.
        /// </summary>
        public Boolean SupportsCommunicationPort(Int32 portNo)
        {
            switch (PLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return new List<Int32>() { 1 }.Contains(portNo);
                case EnumPLCTypes.FC4A_C16R2:
                    return new List<Int32>() { 1, 2 }.Contains(portNo);
                case EnumPLCTypes.FC4A_C24R2:
                    return new List<Int32>() { 1, 2 }.Contains(portNo);
            }

            throw new Exception("Invalid specification of PLC type.");
        }

        /// <summary>
        /// Exporting the expansion module list reports false, consistent with expansion modules not
        /// being supported.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }

        #endregion
    }
}

/*
 * Answers capability, limit and resource-key queries for three controller models through the
 * IPLCTypeDependentFunctionality members, mostly with fixed values. The type given to the
 * constructor goes to the base constructor and is read back through PLCType. Only the
 * model-dependent methods switch on it; the rest ignore it and often their own parameters.
 * Construction rejects any other type, so a built instance never reaches the throwing default
 * branches of those switches. Returned lists, dictionaries and arrays are built anew on each call,
 * apart from ranges from the octal address helper, and two symbol getters read the current
 * language from the options singleton each time.
 */
namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    using System;
    using System.Collections.Generic;
    using WindLDR.Globals.Enums;
    using WindLDR.Globals.WindLDROptions;

    /// <summary>
    /// Capability table for the three FC4A models; the constructor and every per-model switch admit
    /// only FC4A_D20, FC4A_D20R and FC4A_D40, and every other member returns the same value for all
    /// three.
    /// </summary>
    public class PLCTypeDep_FC4ABook : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        /// <summary>
        /// Rejects any other PLC type here, so the per-model switches below can treat their default
        /// branches as unreachable for a constructed instance.
        /// </summary>
        public PLCTypeDep_FC4ABook(EnumPLCTypes type) : base(type)
        {
            // The empty branch is the accepted path; only the else branch acts.
            if (type == EnumPLCTypes.FC4A_D20 ||
                type == EnumPLCTypes.FC4A_D20R ||
                type == EnumPLCTypes.FC4A_D40)
            {
            }
            else
            {
                // Throwing stops construction, so no instance ever holds a type outside these
                // three. Every per-model switch below throws the same message from its default
                // branch.
                throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The 128 KB flag is ignored; the limit depends only on the model, with D20R and D40
        /// sharing the larger figure.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // The switch reads only the stored type and is128kbEnabled never reaches it, so for
            // D20R both true and false give 64500.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return 27000;
                case EnumPLCTypes.FC4A_D20R:
                    return 64500;
                case EnumPLCTypes.FC4A_D40:
                    return 64500;
                default:
                    // Reached only if PLCType holds a type the constructor would refuse. A model
                    // added to the constructor must also get a case here, or calls for it throw.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The user program limit is the same as the total program limit for this family, so
        /// changing one changes both.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // Passing is128kbEnabled on changes nothing because the callee ignores it. D20 gives
            // 27000, and D20R or D40 give 64500, exactly the total limits.
            return this.GetMaxTotalProgramSize(is128kbEnabled);
        }

        /// <summary>
        /// Each comment limit is 9 below the matching program limit, for example 27000 - 9 = 26991
        /// and 64500 - 9 = 64491; keep that gap if either table changes.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // D20R and D40 are separate cases with equal values, so either model's limit can be
            // changed without touching the other. D20 gives 26991.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return 26991;
                case EnumPLCTypes.FC4A_D20R:
                    return 64491;
                case EnumPLCTypes.FC4A_D40:
                    return 64491;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This flag and the next four return true without reading PLCType. Run/stop, memory
        /// backup, I/O configuration, communication ports and cartridges are therefore answered
        /// identically for D20, D20R and D40.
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

        /// <summary>
        /// From device settings through the key matrix, each getter returns false on every model.
        /// None of them reads PLCType, so no model can differ on these settings.
        /// </summary>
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

        /// <summary>
        /// Start-on-power-up sits among the FAS flags and, like its neighbours, returns false
        /// whatever the model.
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
        /// The enum answer is fixed at CartridgeAndModules for every model. It is independent of
        /// the boolean cartridge flags around it, so each of them must be changed on its own.
        /// </summary>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.CartridgeAndModules;
        }

        /// <summary>
        /// Analog and digital cartridges, and the 32-bit data storage setting that follows, are
        /// both off for all three models.
        /// </summary>
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return false;
        }

        /// <summary>
        /// Program protection returns true on every model, while the expansion data register flag
        /// that follows varies by model.
        /// </summary>
        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        /// <summary>
        /// Only D20R and D40 offer the expansion data register setting; D20 does not.
        /// </summary>
        public bool SupportsExpansionDataRegisterForFAS()
        {
            switch (this.PLCType)
            {
                // D20 has its own case so that it can return false. D20R and D40 fall through to
                // one shared return of true.
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Watchdog, BACnet/IP, MQTT, EtherNet/IP, connection and SSL/TLS settings all return false
        /// for every model. This is in line with the self-diagnostic, Ethernet port and web server
        /// flags above, which are also false.
        /// </summary>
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
        /// An empty list means no user account functions are offered.
        /// </summary>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            // A new empty list is built per call, so a caller that adds items to it cannot change
            // what later calls return.
            return new List<EnumUserAccountSettingsFunctions>();
        }

        /// <summary>
        /// Remote I/O is off on all three models.
        /// </summary>
        public bool SupportsRemoteIOForFAS()
        {
            return false;
        }

        /// <summary>
        /// Returns (0, 0) for every range type.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // rangeType is never read, so even an enum value other than Range1 and Range2 returns
            // (0, 0) here. GetDataRegisterItemsForMemoryBackup throws for such a value instead.
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// Range1 lists resource keys for the three backup choices and Range2 lists none; any other
        /// range type throws NotImplementedException, so callers must pass only these two.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // The three entries are resource keys returned in this fixed order: keep all,
                    // clear all, clear specified range. A new list is built each call.
                    return new List<string> { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" };
                case EnumFASMemoryBackUpRangeType.Range2:
                    // Range2 gets an empty list instead of an exception, so iterating its items
                    // does nothing.
                    return new List<string>();
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Groups 1 and 4 add the two-or-single-phase high-speed counter, groups 2 and 3 only the
        /// single-phase one; any other group number yields a list holding only Off, never an empty
        /// list.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // Exactly one branch fills the list. The result holds four items for groups 1 to 4 and
            // one item otherwise, and it is never null.
            List<EnumSpecialInputItems> list = new List<EnumSpecialInputItems>();

            switch (groupNo)
            {
                case 1:
                    // Every group lists its items in the same order: normal input, a counter,
                    // catch input, interrupt input. Only the counter item differs between groups.
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                case 2:
                case 3:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    // Groups 2 and 3 share this branch and get the single-phase counter in place
                    // of the two-or-single-phase one.
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                case 4:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    break;
                default:
                    // For example, groupNo 0 or 5 returns a list holding just Off.
                    list.Add(EnumSpecialInputItems.Off);
                    break;
            }

            return list;
        }

        /// <summary>
        /// Device data returns true on every model. Script, its data-type options, recipe and the
        /// timer, CMP and SFT options that follow all return false on every model.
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

        public bool SupportsS2_NB_BitsOperandForSFTandSFTR()
        {
            return false;
        }

        /// <summary>
        /// D20 returns an empty dictionary, so DI/EI offers no interrupt items there. Each tuple's
        /// first item is always empty and the other two are resource keys.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Each path builds a new dictionary per call, so callers may change the returned map
            // without affecting later calls.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>();
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    // D20R and D40 share five entries, I2 to I5 and Timer. For each input the two
                    // keys differ only in an underscore versus a space before the input name, and
                    // the Timer entry repeats one key for both.
                    return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
                {
                    { EnumInterruptItemsForDIEI.I2, Tuple.Create(string.Empty, "INTERRUPT_INPUT I2_0", "INTERRUPT INPUT I2_0")},
                    { EnumInterruptItemsForDIEI.I3, Tuple.Create(string.Empty, "INTERRUPT_INPUT I3_0", "INTERRUPT INPUT I3_0")},
                    { EnumInterruptItemsForDIEI.I4, Tuple.Create(string.Empty, "INTERRUPT_INPUT I4_0", "INTERRUPT INPUT I4_0")},
                    { EnumInterruptItemsForDIEI.I5, Tuple.Create(string.Empty, "INTERRUPT_INPUT I5_0", "INTERRUPT INPUT I5_0")},
                    { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0")},
                };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// PULS offers only FC5ACompatibleMode on every model. The PWM list below offers
        /// FC4ACompatibleMode instead, and the two lists are set separately.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            return new List<EnumSupportedModesForPULS> { EnumSupportedModesForPULS.FC5ACompatibleMode };
        }

        /// <summary>
        /// All PULS, PWM, RAMP and ZRN frequency and ratio getters in this class return zeros for
        /// every out value; callers get 0 as min, max and increment.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            // modeNo is not read, so every mode number gets the same zeros.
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
        /// PULS1 and PULS2 pair with devices 0 and 1 by position in the two lists, so the lists
        /// must keep the same length and order.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            // For example, PULS2 sits at index 1 of the first list and so pairs with device 1 at
            // index 1 of the second.
            PULSNumberList = new List<int> { 1, 2 };
            deviceList = new List<int> { 0, 1 };
        }

        /// <summary>
        /// Maps an offset from the S1 control register base to its setting; offsets 0 to 7 are
        /// defined and any other offset, including a negative one, yields NotSupported.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            // Preset and current values each take two offsets, high word first. The preset high
            // word is at offset 3 and its low word at 4, and the current value uses 5 and 6.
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

        /// <summary>
        /// The D0 rule is MustBe0 for every model here. The PWM and RAMP D1 getters below return
        /// the same value, while the ZRN one varies by model.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            return EnumLastDigit.MustBe0;
        }

        /// <summary>
        /// This list is empty for PULS, and likewise for RAMP and ZRN below, matching that none of
        /// their mode lists offers an FC6A standard mode.
        /// </summary>
        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            return new List<EnumFunctionItemsForPULS>();
        }

        /// <summary>
        /// PWM offers only FC4ACompatibleMode, whereas PULS, RAMP and ZRN offer FC5ACompatibleMode.
        /// </summary>
        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            return new List<EnumSupportedModesForPWM> { EnumSupportedModesForPWM.FC4ACompatibleMode };
        }

        /// <summary>
        /// Pairs PWM1 and PWM2 with devices 0 and 1 by position, in the same way as PULS.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            PWMNumberList = new List<int> { 1, 2 };
            deviceList = new List<int> { 0, 1 };
        }

        /// <summary>
        /// The PWM D1 device must end in 0 on every model, like the PULS D0 device.
        /// </summary>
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
        /// The unit is per100 even though every range value is zero.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
            defaultValue = 0;
            unitType = EnumRatioUnitsType.per100;
        }

        /// <summary>
        /// The selectable PWM list holds only 1 and 2, and the pulse-counting list for PWM3 and
        /// PWM4 is empty on every model.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            return new List<string>();
        }

        /// <summary>
        /// Only RAMP1 with device 0 is offered.
        /// </summary>
        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            RAMPNumberList = new List<int> { 1 };
            deviceList = new List<int> { 0 };
        }

        /// <summary>
        /// RAMP offers only FC5ACompatibleMode, the same mode that PULS and ZRN offer.
        /// </summary>
        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            return new List<EnumSupportedModesForRAMP> { EnumSupportedModesForRAMP.FC5ACompatibleMode };
        }

        /// <summary>
        /// Offsets 0 to 10 are defined; 11 and every other value yield NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            // Preset and current values take two offsets each, high word first: 6 and 7, then 8
            // and 9. Error status follows at 10, and offset 7, for example, yields
            // PresetValue_LowWord.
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

        /// <summary>
        /// The RAMP D1 device must end in 0 on every model.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            return EnumLastDigit.MustBe0;
        }

        /// <summary>
        /// Like the PULS list above, RAMP has no FC6A standard mode functions.
        /// </summary>
        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            return new List<EnumFunctionItemsForRAMP>();
        }

        /// <summary>
        /// modeNo is ignored here and in the RAMP3 and RAMP4 getter below, so all modes get zeros.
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
        /// RAMPNumber is not read, so RAMP1, the only RAMP number offered, gets an empty list like
        /// any other number.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            return new List<EnumReversibleControlEnableTypeForRAMP>();
        }

        /// <summary>
        /// D20 gets two empty lists, so ZRN cannot be selected there; D20R and D40 offer ZRN1 with
        /// device 0.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            // Unlike PULS, PWM and RAMP, the ZRN instruction list depends on the model. The mode
            // list, control register names and D1 rule below follow the same split.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    // Both out lists must be assigned before each return. D20 receives two empty
                    // lists rather than null, so a caller can read Count without a null check.
                    ZRNNumberList = new List<int>();
                    deviceList = new List<int>();
                    return;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    ZRNNumberList = new List<int> { 1 };
                    deviceList = new List<int> { 0 };
                    return;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This follows the selectable list: D20 gets no modes, and D20R and D40 get
        /// FC5ACompatibleMode.
        /// </summary>
        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return new List<EnumSupportedModesForZRN>();
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return new List<EnumSupportedModesForZRN> { EnumSupportedModesForZRN.FC5ACompatibleMode };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// On D20 every offset yields NotSupported; on the other models offsets 0 to 4 are defined.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            // The model is checked first, so on D20 offsetAddress is never examined. On D20R,
            // offset 3 yields CreepPulseFrequency and offset 5 yields NotSupported.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return EnumSettingNameForZRNControlRegister.NotSupported;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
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
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// D20 reports NotSupportedInstructions instead of a digit rule, matching its empty ZRN
        /// lists.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return EnumLastDigit.NotSupportedInstructions;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    // D20R and D40 require the ZRN D1 device to end in 0, the same rule as PULS,
                    // PWM and RAMP.
                    return EnumLastDigit.MustBe0;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// This list is empty on every model, including D20R and D40 where ZRN itself is offered.
        /// </summary>
        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            return new List<EnumFunctionItemsForZRN>();
        }

        /// <summary>
        /// modeNo is not read, and the ZRN3 and ZRN4 getter below takes no mode at all. Both return
        /// zeros.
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

        /// <summary>
        /// Both reversible-control lists for ZRN are empty on every model, including the models
        /// that offer ZRN1.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        /// <summary>
        /// PIDA node selection, module lists, address ranges and data register output all return
        /// false or empty. This is in line with GetSupportedPIDAName returning NotSupported.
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
        /// moduleType is not read, so every module type gets an empty address range. The output
        /// version below does the same.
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

        public List<int> GetAnalogOutputAddressRange(EnumModuleTypesOfAnalogOutputForPIDs moduleType)
        {
            return new List<int>();
        }

        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }

        /// <summary>
        /// PIDD mirrors PIDA: node selection is off and both module lists are empty on every model.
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
        /// The second DLOG version is off for all three models.
        /// </summary>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }

        /// <summary>
        /// Fixed instruction byte codes written into the converted program; the LABEL code carries
        /// the program ID in its final byte.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            // A new two-byte array is built per call, so a caller may write into the result
            // without changing later ones.
            return new byte[] { 0xEE, 0x12 };
        }

        /// <summary>
        /// The cast keeps only the low 8 bits of programID, so IDs above 255 wrap, for example 256
        /// becomes 0.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // The first seven bytes are fixed. For programID 5 the array ends in 0x05, and for 300
            // it ends in 300 - 256 = 44.
            return new byte[] { 0xEF, 0x3F, 0xFE, 0x05, 0x56, 0x03, 0x00, (byte)programID };
        }

        public byte[] GetBinaryCodeDataForLRET()
        {
            // LRET shares its first, third and fifth bytes with LABEL, but it has six bytes and
            // carries no program ID.
            return new byte[] { 0xEF, 0x42, 0xFE, 0x03, 0x56, 0x04 };
        }

        /// <summary>
        /// No CMT size check is required at conversion, consistent with comment data not being
        /// saved as a separate CMT file below.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        /// <summary>
        /// Download, program verify, transfer and upload all return true on every model.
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
        /// All three comment-data download display flags return true together on every model.
        /// </summary>
        public bool DisplaysTotalProgramSizeForDownloadCommentData()
        {
            return true;
        }

        public bool DisplaysMaximumProgramSizeForDownloadCommentData()
        {
            return true;
        }

        public bool DisplaysPercentOfUsageForDownloadCommentData()
        {
            return true;
        }

        /// <summary>
        /// Upload from a memory cartridge is off, although SupportsMemoryCartridge near the end
        /// returns true. The two flags are answered separately.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return false;
        }

        /// <summary>
        /// Run-time program support is on for every model.
        /// </summary>
        public bool SupportsRunTimeProgram()
        {
            return true;
        }

        /// <summary>
        /// D20R and D40 add the AS-Interface and extended data register types to the D20 list; the
        /// list order is the order shown to the user.
        /// </summary>
        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            // The two extra types appear on exactly the models for which SupportsAsInterface and
            // SupportsExpansionDataRegisterForFAS return true. Keep those three getters in step if
            // a model gains either feature.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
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
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return new List<EnumSupportedDeviceTypesForDeviceDataList>
                    {
                        EnumSupportedDeviceTypesForDeviceDataList.ShiftRegister,
                        EnumSupportedDeviceTypesForDeviceDataList.TimerCurrent,
                        EnumSupportedDeviceTypesForDeviceDataList.TimerPreset,
                        EnumSupportedDeviceTypesForDeviceDataList.CounterCurrent,
                        EnumSupportedDeviceTypesForDeviceDataList.CounterPreset,
                        EnumSupportedDeviceTypesForDeviceDataList.DataRegister4DigitsAddresses,
                        EnumSupportedDeviceTypesForDeviceDataList.AsiDataRegister,
                        EnumSupportedDeviceTypesForDeviceDataList.ExtendedDataRegister,
                        EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
                    };
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// The DEC_F data type is not offered in the device data list on any model.
        /// </summary>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return false;
        }

        /// <summary>
        /// Preset changes while running, change-status confirm, and read and write protection all
        /// return true on every model.
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return true;
        }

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
        /// List position carries meaning: entry n appears to stand for error bit n of D8005, so
        /// unsupported bits keep NotSupported placeholders with an empty key instead of being
        /// removed. The BasicUnitError entry uses a resource key with a different prefix from its
        /// neighbours.
        /// </summary>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The list holds 15 entries. Keys ending 001 to 011 sit at positions 0 to 10 and 014
            // at position 13, so each key number is its position plus one. Positions 11, 12 and 14
            // hold the placeholders.
            return new List<Tuple<EnumGeneralError, string>>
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
                Tuple.Create(EnumGeneralError.BasicUnitError, "IDS_ValterenError010"),
                Tuple.Create(EnumGeneralError.CalendarClockError, "IDS_M97Error011"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.IOBusInitializeError, "IDS_M97Error014"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
            };
        }

        /// <summary>
        /// Codes 32 and 34 to 45, and any code not listed, fall back to the generic
        /// IDS_UserSyntaxError_075 key.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            // Codes 1 to 15 map to key numbers 076 to 090 (code plus 75), with codes 9 and 14
            // taking an A suffix. Codes 20 to 31 map to 109 to 120 (code plus 89), and codes 16 to
            // 19 use the ExecutionError prefix with the code itself.
            switch (errorCode)
            {
                case 1: return "IDS_UserSyntaxError_076";
                case 2: return "IDS_UserSyntaxError_077";
                case 3: return "IDS_UserSyntaxError_078";
                case 4: return "IDS_UserSyntaxError_079";
                case 5: return "IDS_UserSyntaxError_080";
                case 6: return "IDS_UserSyntaxError_081";
                case 7: return "IDS_UserSyntaxError_082";
                case 8: return "IDS_UserSyntaxError_083";
                case 9: return "IDS_UserSyntaxError_084A";
                case 10: return "IDS_UserSyntaxError_085";
                case 11: return "IDS_UserSyntaxError_086";
                case 12: return "IDS_UserSyntaxError_087";
                case 13: return "IDS_UserSyntaxError_088";
                case 14: return "IDS_UserSyntaxError_089A";
                case 15: return "IDS_UserSyntaxError_090";
                case 16: return "IDS_ExecutionError_016";
                case 17: return "IDS_ExecutionError_017";
                case 18: return "IDS_ExecutionError_018";
                case 19: return "IDS_ExecutionError_019";
                case 20: return "IDS_UserSyntaxError_109";
                case 21: return "IDS_UserSyntaxError_110";
                case 22: return "IDS_UserSyntaxError_111";
                case 23: return "IDS_UserSyntaxError_112";
                case 24: return "IDS_UserSyntaxError_113";
                case 25: return "IDS_UserSyntaxError_114";
                case 26: return "IDS_UserSyntaxError_115";
                case 27: return "IDS_UserSyntaxError_116";
                case 28: return "IDS_UserSyntaxError_117";
                case 29: return "IDS_UserSyntaxError_118";
                case 30: return "IDS_UserSyntaxError_119";
                case 31: return "IDS_UserSyntaxError_120";
                case 33: return "IDS_S1_S2_Comparison";
                case 46: return "SCALE_INVALID_SETTING_0";
                case 47: return "IDS_FLWA_EXECUTION_ERROR_0";
                // Zero and negative codes also reach this fallback.
                default: return "IDS_UserSyntaxError_075";
            }
        }

        /// <summary>
        /// Clear data, initialize data link and data file manager are offered on every model.
        /// Execution error history is not, even though GetStringOfUserProgramExecutionError maps
        /// error codes to keys.
        /// </summary>
        public bool SupportsClearDataForPLCMaintenance()
        {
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
            return false;
        }

        /// <summary>
        /// The 128 KB flag is ignored; online edit is reported as supported for every model.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return true;
        }

        /// <summary>
        /// systemVersion is ignored; forced I/O is never offered.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return false;
        }

        /// <summary>
        /// PID, communication and pulse monitors are all off on every model.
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
        /// Both status bar LED flags for simulation mode return true for every model.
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
        /// Groups 1 to 4 map to M8140 to M8143 in order; any other group yields an empty string.
        /// </summary>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // These are the same group numbers that get interrupt input in
            // GetAvailableFunctionListsOfSpecialInputs. Group 5 returns an empty string here,
            // where that method returns a list holding Off.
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

        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            // A new list is built per call, and SupportsCommunicationPort accepts exactly these
            // two port numbers.
            return new List<int> { 1, 2 };
        }

        public bool SupportsAsInterface()
        {
            // This matches the device data list, where only D20R and D40 include AsiDataRegister.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Serial, download settings and communication options are offered on every model.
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

        /// <summary>
        /// The first item is whether the pass-through option is visible and the second is its
        /// default value.
        /// </summary>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(true, false);
        }

        /// <summary>
        /// Maintenance communication over Modbus TCP is off on every model.
        /// </summary>
        public bool SupportsUseMaintenaceCommunicationOverModbusTCPForEthernetCommunicationSetting()
        {
            return false;
        }

        /// <summary>
        /// USB, modem dial-up and modem shutdown are offered on every model.
        /// </summary>
        public bool SupportsUSBForCommunicationSetting()
        {
            return true;
        }

        public bool SupportsModemDialUpForCommunicationSetting()
        {
            return true;
        }

        public bool SupportsModemShutdownForCommuniationSetting()
        {
            return true;
        }

        /// <summary>
        /// The online edit test confirm and cancel option is off, while SupportsOnlineEdit above
        /// returns true.
        /// </summary>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return false;
        }

        /// <summary>
        /// Auto comment import, tag name autocomplete and update checks in the options are on for
        /// every model.
        /// </summary>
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

        /// <summary>
        /// Returns true for the listed help topics, including those of other controller families;
        /// any topic not listed is hidden.
        /// </summary>
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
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
                case EnumHelpType.FunctionHelp_UpgradedAndNewFunctionList:
                case EnumHelpType.FunctionHelp_DeviceAllocationNumbers:
                case EnumHelpType.FunctionHelp_SpecialInternalRelays:
                case EnumHelpType.FunctionHelp_SpecialDataRegisters:
                case EnumHelpType.FunctionHelp_DataLinkCommunicationDevices:
                case EnumHelpType.FunctionHelp_AnalogModuleDevices:
                case EnumHelpType.FunctionHelp_ASInterfaceDevices:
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
                    // The 34 listed topics return true. Any enum value not listed, including a new
                    // one, falls to false, so a new topic needs its own case.
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Comment data is not saved as a separate CMT file. With the next two getters, downloading
        /// it is Optional and the size rule is NotApplicable.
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
        /// A CRC of comment data in the COD header area is not supported on any model.
        /// </summary>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }

        /// <summary>
        /// HMI module support is off. Each cartridge getter below ignores its slot type and returns
        /// false.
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
        /// The project window cartridge node flag is false on every model.
        /// </summary>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }

        /// <summary>
        /// Japanese uses X as the input symbol and every other language uses I; the check compares
        /// the setting against the enum name as a string.
        /// </summary>
        public string GetSymbolOfInputDevice()
        {
            // The language is read from the options singleton on each call, so a changed setting
            // changes the symbol the next time this runs, without rebuilding this object.
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "X";
            }
            else
            {
                return "I";
            }
        }

        /// <summary>
        /// Ranges are passed as octal-style addresses; D20 and D20R cover 0 to 13, while D40 covers
        /// 0 to 7 here and adds 10 to 27 as inputs that IOREF cannot read.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    // D20 and D20R pass identical bounds through separate cases, so either model's
                    // range can be changed alone.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
                case EnumPLCTypes.FC4A_D20R:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 13);
                case EnumPLCTypes.FC4A_D40:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Only D40 has inputs outside the IOREF-readable range.
        /// </summary>
        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                    // D20 and D20R share one branch returning an empty list.
                    return new List<int>();
                case EnumPLCTypes.FC4A_D40:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(10, 27);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// slotNo is ignored, and no cartridge slot on the CPU, HMI or cartridge base module
        /// supplies input ranges. This matches the cartridge support flags being false.
        /// </summary>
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

        /// <summary>
        /// Japanese uses Y as the output symbol and every other language uses Q.
        /// </summary>
        public string GetSymbolOfOutputDevice()
        {
            // This uses the same language test as the input symbol, read fresh on each call.
            if (WindLDROptionsData.Instance.SelectedLanguage == Languages.Japanese.ToString())
            {
                return "Y";
            }
            else
            {
                return "Q";
            }
        }

        /// <summary>
        /// D20 and D20R cover outputs 0 to 7 and D40 covers 0 to 17, all of them readable by IOREF.
        /// </summary>
        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    // D20 and D20R share bounds 0 to 7 through separate cases.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
                case EnumPLCTypes.FC4A_D20R:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);
                case EnumPLCTypes.FC4A_D40:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Empty on all three models, so of these two getters only the readable one supplies output
        /// ranges.
        /// </summary>
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>();
        }

        /// <summary>
        /// Output ranges for all cartridge slots are empty and slotNo is not read, as for inputs.
        /// </summary>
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
        /// Both single-phase group types allow only adding counting; any other group type gets an
        /// empty list.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            // The two single-phase group types are separate cases returning the same one-item
            // list, so each can be widened alone.
            switch (specialInputGroupType)
            {
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    return new List<EnumCountingModeForHighSpeedCounter>
                    {
                        EnumCountingModeForHighSpeedCounter.AddingCounter,
                    };
                default:
                    return new List<EnumCountingModeForHighSpeedCounter>();
            }
        }

        /// <summary>
        /// Only groups 1 and 4 allow the HSC reset input; these are also the groups that offer the
        /// two-phase counter.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int> { 1, 4 };
        }

        /// <summary>
        /// Keeping the counter current value at power off is not offered on any model.
        /// </summary>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }

        /// <summary>
        /// A fixed count of 128 for every model, not read from PLCType.
        /// </summary>
        public int GetMaximumNumberOfSubroutines()
        {
            return 128;
        }

        public bool SupportsExternalMemoryDevices()
        {
            return false;
        }

        /// <summary>
        /// Returns 2, the same value GetSizeOfAddressForTagNamesAndCommentsInCMTStruct returns.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// A fixed stack size of 1 for every model.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 1;
        }

        /// <summary>
        /// Ladder program monitoring is off on every model.
        /// </summary>
        public bool SupportsLadderProgramMonitoring()
        {
            return false;
        }

        /// <summary>
        /// The result is a composite format string; {0:D2} pads the number to two digits, so 3
        /// gives project03.pjw.
        /// </summary>
        public string GetDefaultProjectName()
        {
            return "project{0:D2}.pjw";
        }

        /// <summary>
        /// mode defaults to Both and is never read, so every mode returns an empty connection-type
        /// list.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            return new List<EnumConnectionType>();
        }

        /// <summary>
        /// Expansion module configuration and expansion modules are both off on every model.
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
        /// The counter instruction data type list is empty on every model.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes>();
        }

        /// <summary>
        /// The IBMV/IBMVN operand options, the CMP special relay and the BCDLS dialog are all
        /// absent on D20 and present on D20R and D40; keep these getters consistent with the IMOV
        /// and IBMV dialog types below.
        /// </summary>
        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsS2ConstantForIBMVandIBMVN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsS2BlankForIBMVandIBMVN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsD1DataRegisterForIBMVandIBMVN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsD2ConstantForIBMVandIBMVN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return false;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return true;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return EnumBCDLSDialogBoxStyleTypes.NotSupported;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// PULS, PWM, RAMP and ZRN dialogs all use the FC4A style regardless of model. This holds
        /// even on D20, where ZRN has no selectable instructions.
        /// </summary>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            return EnumPULSDialogBoxStyleTypes.FC4AStyle;
        }

        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            return EnumPWMDialogBoxStyleTypes.FC4AStyle;
        }

        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            return EnumRAMPDialogBoxStyleTypes.FC4AStyle;
        }

        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            return EnumZRNDialogBoxStyleTypes.FC4AStyle;
        }

        /// <summary>
        /// No programs are listed as monitorable.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms>();
        }

        /// <summary>
        /// Zero is returned for both ladder limits.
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
        /// Every application menu command, and auto save below, returns true for all three models.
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

        /// <summary>
        /// The default branch, not a listed case, covers D20R and D40; only D20 gets an empty S2
        /// label.
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            // The default returns S2 instead of throwing, so this is the one per-model switch here
            // that never throws, even for a type outside the family.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return string.Empty;
                default:
                    return "S2";
            }
        }

        /// <summary>
        /// coilType is not read, and no groups are selectable.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            return new List<int>();
        }

        public bool SupportsNV4Interface()
        {
            return false;
        }

        /// <summary>
        /// The mnemonics address unit is Bytes on every model.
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
        /// The relay resource keys are fixed, while the symbol getters above vary with language.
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
        /// D20 offers only IMOV and IMOVN, matching its lack of the IBMV operand options.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// D20 reports NotSupported here even though its IMOV dialog still offers IMOV and IMOVN.
        /// D20R and D40 return a member of the same name in both dialog enums.
        /// </summary>
        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                    return EnumAvailableTypesInIBMVDialog.NotSupported;
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }

        /// <summary>
        /// User program syntax, advanced instruction syntax and link communication errors are
        /// reported on every model.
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
        /// groupNo is not read. HSCRF and FRQRF both get empty register lists, as
        /// GetSelectableGroupsForHSCRForFRQRF offers no groups.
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
        /// Series, module configuration mode, address format and error-code command are fixed for
        /// all three models.
        /// </summary>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.MicroSmart;
        }

        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.InOtherWays;
        }

        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC3AFormat;
        }

        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadErrorCode;
        }

        /// <summary>
        /// Network adapter setting, IP address search and system software download are off. Web
        /// server unit search and configuration and the Ethernet port number are on.
        /// </summary>
        public bool SupportsNetworkAdapterSettingForEthernetCommunicationSetting()
        {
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

        /// <summary>
        /// Clearing timer/counter change status is on, matching the confirm option above.
        /// </summary>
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

        public EnumPJWFileType GetPJWFileType()
        {
            return EnumPJWFileType.WindLDRProject;
        }
        public EnumNameAndCtrlSaveAsButton GetNameAndCtrlSaveAsButton()
        {
            return EnumNameAndCtrlSaveAsButton.SaveAsSplitButton;
        }

        /// <summary>
        /// A new one-item list per call, with Ladder as the only program type.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>
            {
                EnumProgramTypes.Ladder,
            };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Both out strings are set to empty before returning false, so callers get empty IDs
        /// rather than null when no ribbon entry is offered.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = string.Empty;
            toolTipID = string.Empty;
            return false;
        }

        /// <summary>
        /// Only analog input address 0 is configurable, with binary range 0 to 255; every other
        /// address returns false with both bounds at 0.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            // PLCType is not read, so address 0 gives 0 to 255 on all three models.
            switch (address)
            {
                case 0:
                    minimum = 0;
                    maximum = 255;
                    return true;
                default:
                    minimum = 0;
                    maximum = 0;
                    return false;
            }
        }

        /// <summary>
        /// The optional range is never configurable: the method returns false with all four bounds
        /// at 0 for every address.
        /// </summary>
        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            minimum = 0;
            maximum = 0;
            defaultMin = 0;
            defaultMax = 0;
            return false;
        }

        /// <summary>
        /// Only analog input address 0 maps to a data register, D8058, and it has no status
        /// register; other addresses return false with empty strings.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            switch (addressAI)
            {
                case 0:
                    data = "D8058";
                    status = string.Empty;
                    return true;
                default:
                    data = string.Empty;
                    status = string.Empty;
                    return false;
            }
        }

        /// <summary>
        /// A fixed port for every model. Whether pass-through is shown and on by default comes from
        /// UsePassThroughForEthernetCommunicationSettingVisibleAndDefault.
        /// </summary>
        public int GetPortNumberForPassThrough()
        {
            return 2538;
        }

        /// <summary>
        /// NSET allows no sources here, so this returns 0.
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
        /// This overload takes a location where the earlier one takes a module type. Both the input
        /// and output versions return empty lists whatever the argument.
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
        /// The system software version text is visible, and calendar changes in the monitor are
        /// allowed, on every model.
        /// </summary>
        public bool SystemSoftwareVersionTextVisible()
        {
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        /// <summary>
        /// Returns the bare number 8020 without the M prefix that the interrupt status getter
        /// includes.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return 8020;
        }

        /// <summary>
        /// The default interface is Serial, with both out values reset to 0 and false.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = false;
            return EnumCommunicationInterface.Serial;
        }

        /// <summary>
        /// A fixed resource key for every model.
        /// </summary>
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        /// <summary>
        /// Project password and comment data types version number are both off.
        /// </summary>
        public bool SupportsProjectPassword()
        {
            return false;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        /// <summary>
        /// Returns 2, matching the rung comment address size.
        /// </summary>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// Analog cartridge data and status registers are empty for every slot, and slotNo is not
        /// read.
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
        /// Analog outputs are off on every model, consistent with the empty analog output ranges.
        /// </summary>
        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// Any display type other than the two listed falls back to the Project Window key.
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

        /// <summary>
        /// Both this key and the PID caution key below are empty strings, not null.
        /// </summary>
        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }

        /// <summary>
        /// A fixed key for every model.
        /// </summary>
        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// None of the five extra comment-data items for download is offered on any model.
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
        /// Tag symbol files are reported as AllSupported on every model.
        /// </summary>
        public EnumSupportsTagSymbol SupportsTagSymbolFile()
        {
            return EnumSupportsTagSymbol.AllSupported;
        }

        /// <summary>
        /// Expansion module validation, COD encryption, watchdog items, boot mode firmware writes,
        /// simulation association, safety relay module, PLC initialisation and enabling settings by
        /// data register are all off or empty.
        /// </summary>
        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        public bool SupportsCODfileEncryption()
        {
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
        /// Memory cartridge support is on, independent of the cartridge upload flag above, which is
        /// off.
        /// </summary>
        public bool SupportsMemoryCartridge()
        {
            return true;
        }

        /// <summary>
        /// A fixed default for every model, different from the pass-through port number above.
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        /// <summary>
        /// A plain label with a space, not a key in the upper-case style of the other strings here.
        /// </summary>
        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// All three models accept only ports 1 and 2, the same ports used in simulation; the type
        /// check still throws for any type outside the family.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    // A new two-item list is built on each call only to test membership. For
                    // example, port 2 returns true and port 3 returns false.
                    return new List<int> { 1, 2 }.Contains(portNo);
                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// Exporting the expansion module list is off, matching the absence of expansion modules.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
    }
}

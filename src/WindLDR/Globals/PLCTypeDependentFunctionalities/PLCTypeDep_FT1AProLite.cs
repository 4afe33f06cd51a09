/*
 * Answers the editor's capability and limit questions for the four FT1A Pro Lite models, X12, X24,
 * X40 and X48, behind the IPLCTypeDependentFunctionality interface. Every answer is worked out on
 * demand. Most methods return a constant, and the rest switch on the model held by the base class,
 * so the constructor's check of the model is what keeps their throwing default branches out of
 * reach. The X12 alone is reported without communication ports, network, connection or remote I/O
 * support, and the pulse output instructions PULS, PWM, ZRN and RAMP are reported as available
 * only on the X40 and X48. A few answers also depend on whether the open program is FBD, which
 * GlobalFunctions.IsFBDProgram reports afresh at each call. The class declares no fields of its
 * own, each list or array is newly built per call, and no call order is required.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// PLC type dependent functionalities for FT1A Pro Lite PLC
    /// </summary>
    public class PLCTypeDep_FT1AProLite : PLCTypeDep_Base, IPLCTypeDependentFunctionality
    {
        #region Constructor

        /// <summary>
        /// Constructor at first time of selecting PLC
        /// </summary>
        /// <param name="type">PLC type</param>
        public PLCTypeDep_FT1AProLite(EnumPLCTypes type)
            : base(type)
        {
            // Only these four models are accepted, so every later "default" branch that throws
            // cannot be reached for an instance built here.
            switch (type)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    break;
                default:
                    // Because base(type) runs before this body, the base constructor has already
                    // seen the value when an unsupported model is rejected here; the new
                    // expression throws and no object reaches the caller.
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        #endregion Constructor

        #region Public Methods

        #region For Basic mainformation

        /// <summary>
        /// The limit depends on whether the open program is FBD, which is global state and not a
        /// parameter, so the same instance can return different values. is128kbEnabled has no
        /// effect for this family.
        /// </summary>
        public int GetMaxTotalProgramSize(bool is128kbEnabled)
        {
            // The X12 has its own pair of limits and the X24, X40 and X48 share another, so a new
            // model must be added here and to the matching switch in GetMaxCommentDataSize.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        // X12 example: an FBD program gets 10 * 1000 = 10000 and a ladder program
                        // 12 * 1000 = 12000, so FBD is 2000 lower on this model.
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            return (10 * 1000);
                        }
                        else
                        {
                            return (12 * 1000);
                        }
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // On the larger models the FBD limit of 38000 is 9400 below the ladder
                        // limit of 47400, a much wider gap than the 2000 on the X12.
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            return (38 * 1000);
                        }
                        else
                        {
                            // 47 * 1000 + 4 * 100 = 47400 for the larger models in ladder mode.
                            // The FBD limit is 38000.
                            return (47 * 1000) + (4 * 100);
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The user program limit is the same as the total program limit on these models.
        /// </summary>
        public int GetMaxUserProgramSize(bool is128kbEnabled)
        {
            // Delegating, rather than repeating the switch, means the user program limit cannot
            // drift from the total limit; a change to GetMaxTotalProgramSize changes both results,
            // including the FBD dependence.
            return this.GetMaxTotalProgramSize(is128kbEnabled);
        }

        /// <summary>
        /// Each limit is the matching total program size minus 2 * 6 = 12. For example, 12000 - 12
        /// = 11988 for an X12 ladder program, and 47400 - 12 = 47388 for the larger models. Keep
        /// this in step with GetMaxTotalProgramSize.
        /// </summary>
        public int GetMaxCommentDataSize(bool is128kbEnabled)
        {
            // This switch repeats the cases of GetMaxTotalProgramSize instead of calling it, so
            // the subtraction of 12 is applied to literal values and both methods must be edited
            // together.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            // X12 FBD: 10000 - 12 = 9988.
                            return (10 * 1000) - (2 * 6);
                        }
                        else
                        {
                            return (12 * 1000) - (2 * 6);
                        }
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        if (GlobalFunctions.IsFBDProgram())
                        {
                            // Larger models in FBD mode: 38000 - 12 = 37988.
                            return (38 * 1000) - (2 * 6);
                        }
                        else
                        {
                            return (47 * 1000) + (4 * 100) - (2 * 6);
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For Basic mainformation

        #region FunctionAreaSettings
        /// <summary>
        /// Most flags in this Function Area Settings group are the same for all four models; only
        /// the communication port and network settings flags look at the model.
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
        /// Only the X12 returns false. The network, connection and remote I/O settings follow the
        /// same split.
        /// </summary>
        public bool SupportsCommunicationPortsForFAS()
        {
            switch (this.PLCType)
            {
                // The X12 has no communication ports here, which agrees with
                // SupportsCommunicationPort returning false for every port number and with the
                // empty list from GetPLCCommunicationPortsForUseInSimulation.
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return true;
                    }
                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// True on every model, while
        /// GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings narrows the kind to
        /// cartridges only.
        /// </summary>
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

        /// <summary>
        /// Network settings follow the same X12 versus larger-model split as
        /// SupportsCommunicationPortsForFAS, connection settings and remote I/O.
        /// </summary>
        public bool SupportsNetworkSettingsForFAS()
        {
            switch (this.PLCType)
            {
                // The X12 reports no network settings, just as it reports no communication ports.
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return true;
                    }
                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Email, network management, both Ethernet ports, the web server, power-on start and the
        /// key matrix are false on all four models, whatever PLCType holds.
        /// </summary>
        public bool SupportsEmailSettingsForFAS()
        {
            return false;
        }

        public bool SupportsNetworkManagementForProjectWindowFAS()
        {
            return false;
        }

        /// <summary>
        /// With neither Ethernet port 1 nor port 2 offered, the BACnet/IP, MQTT and EtherNet/IP
        /// flags further down are also false.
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
        /// Only cartridges are offered, in line with SupportsExpansionModules and
        /// SupportsExpansionModuleConfiguration returning false further down.
        /// </summary>
        public EnumModulesCartridgesSupportedTypes GetSupportedTypesOfCartridgesAndModulesForFunctionAreaSettings()
        {
            return EnumModulesCartridgesSupportedTypes.CartridgesOnly;
        }

        /// <summary>
        /// Analog and digital cartridges are not offered, even though cartridges in general are
        /// reported as supported.
        /// </summary>
        public bool SupportsAnalogDigitalCartridgesForFAS()
        {
            return false;
        }

        public bool Supports32BitDataStorageSettingsForDeviceSettingsOfFAS()
        {
            return true;
        }

        public bool SupportsProgramProtectionForFAS()
        {
            return true;
        }

        public bool SupportsExpansionDataRegisterForFAS()
        {
            return false;
        }

        /// <summary>
        /// Watchdog timer settings are offered on every model; GetWatchdogTimerItems further down
        /// supplies the selectable values this class knows.
        /// </summary>
        public bool SupportsWatchdogTimerSettingsForSelfDiagnosticOfFAS()
        {
            return true;
        }

        /// <summary>
        /// False on all models, consistent with SupportsEthernetPort1ForFAS being false.
        /// </summary>
        public bool SupportsBACnetIPSettingsForEthernetPort1FAS()
        {
            return false;
        }

        public bool SupportsMQTTSettingsForEthernetPort1FAS()
        {
            return false;
        }

        /// <summary>
        /// False on all models, consistent with SupportsEthernetPort2ForFAS being false.
        /// </summary>
        public bool SupportsEtherNetIPSettingsForEthernetPort2FAS()
        {
            return false;
        }
        #endregion FunctionAreaSettings

        #region For Connection Settings
        /// <summary>
        /// Return true if FT1A Pro Lite supports connection settings.
        /// </summary>
        /// <returns>True if FT1A Pro Lite supports connection settings, otherwise false.</returns>
        public bool SupportsConnectionSettingsForFAS()
        {
            // Connection settings use the same split as the communication port, network and remote
            // I/O flags: false for the X12, true for the other three.
            switch (this.PLCType)
            {
                // The X12 also gets an empty list from
                // GetConnectionsModeListForConnectionSettings, so both answers agree that it has
                // no connections.
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return true;
                    }
                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For Connection Settings

        #region For WebServer
        /// <summary>
        /// False, in line with SupportsWebServerForProjectWindowFAS also being false.
        /// </summary>
        public bool SupportsSSLTLSToConnectForWebServerForFAS()
        {
            return false;
        }
        #endregion For WebServer

        #region For User Account Settings
        /// <summary>
        /// Returns supported functions in user account settings
        /// </summary>
        /// <returns>A list of supported functions in user account settings</returns>
        public List<EnumUserAccountSettingsFunctions> GetSupportedFunctionsInUserAccountSettings()
        {
            // A new empty list on each call, so no user account function is offered, and a caller
            // that adds to the result does not change what later calls return.
            return new List<EnumUserAccountSettingsFunctions>();
        }
        #endregion For User Account Settings

        #region For Remote IO
        public bool SupportsRemoteIOForFAS()
        {
            // Remote I/O is unavailable on the X12 and available on the other three models.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }

                // These three models also list RemoteIOMaster among their connection types in
                // GetConnectionsModeListForConnectionSettings.
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return true;
                    }
                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For Remote IO

        #region For MemoryBackup

        /// <summary>
        /// Always returns (0, 0), whatever the range type.
        /// </summary>
        public Tuple<int, int> GetDataRegisterAddressRangeForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            return Tuple.Create(0, 0);
        }

        /// <summary>
        /// Range2 yields an empty list rather than an error. Any range type other than Range1 or
        /// Range2 throws ArgumentOutOfRangeException.
        /// </summary>
        public List<string> GetDataRegisterItemsForMemoryBackup(EnumFASMemoryBackUpRangeType rangeType)
        {
            // The result is assigned in exactly one branch, and the default branch throws, so the
            // compiler sees items as assigned before the return.
            List<string> items;

            switch (rangeType)
            {
                case EnumFASMemoryBackUpRangeType.Range1:
                    // Range1 offers three items, always in this order and in a new list on each
                    // call.
                    items = new List<string> { "KEEP_ALL_0", "CLEAR_ALL_0", "CLEAR_SPECIFIED_RANGE_0" }; break;
                case EnumFASMemoryBackUpRangeType.Range2:
                    items = new List<string>() { }; break;
                default:
                    // Passing the name sets the exception's ParamName to rangeType, which tells a
                    // caller which argument was outside the handled values.
                    throw new ArgumentOutOfRangeException("rangeType");
            }

            return items;
        }
        #endregion For MemoryBackup

        #region For Input/Output Configuration

        /// <summary>
        /// Groups 1 and 3 offer the two-or-single-phase counter, while groups 2 and 4 offer only
        /// the single-phase counter. Groups 5 and 6 exist only on models other than the X12, where
        /// they are forced to Off. Any other group number also yields Off alone, so the list is
        /// never empty.
        /// </summary>
        public List<EnumSpecialInputItems> GetAvailableFunctionListsOfSpecialInputs(int groupNo)
        {
            // A new list is built per call, and every branch below only appends to it.
            List<EnumSpecialInputItems> list = new List<EnumSpecialInputItems>();
            switch (groupNo)
            {
                // Groups 1 and 3 are the two groups that offer TwoOrSinglePhaseHighSpeedCounter;
                // GetGroupNoListForAvailableUseHSCResetInput returns exactly these two numbers.
                case 1:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                // Group 2 has the same five items as group 1 in the same positions, except that
                // the second entry is SinglePhaseHighSpeedCounter.
                case 2:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 3:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.TwoOrSinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                case 4:
                    list.Add(EnumSpecialInputItems.NormalInput);
                    list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                    list.Add(EnumSpecialInputItems.CatchInput);
                    list.Add(EnumSpecialInputItems.InterruptInput);
                    list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    break;

                // Group 5 depends on the model: an X12 gets Off alone, and any other model gets
                // the same five items as groups 2 and 4.
                case 5:
                    if (this.PLCType == EnumPLCTypes.FT1A_X12)
                    {
                        list.Add(EnumSpecialInputItems.Off);
                    }
                    else
                    {
                        list.Add(EnumSpecialInputItems.NormalInput);
                        list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                        list.Add(EnumSpecialInputItems.CatchInput);
                        list.Add(EnumSpecialInputItems.InterruptInput);
                        list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    }
                    break;

                // Group 6 follows the same rule as group 5, so on the X12 only groups 1 to 4 offer
                // real functions, matching the four groups GetSelectableGroupsForHSCRForFRQRF
                // returns for that model.
                case 6:
                    if (this.PLCType == EnumPLCTypes.FT1A_X12)
                    {
                        list.Add(EnumSpecialInputItems.Off);
                    }
                    else
                    {
                        list.Add(EnumSpecialInputItems.NormalInput);
                        list.Add(EnumSpecialInputItems.SinglePhaseHighSpeedCounter);
                        list.Add(EnumSpecialInputItems.CatchInput);
                        list.Add(EnumSpecialInputItems.InterruptInput);
                        list.Add(EnumSpecialInputItems.FrequencyMeasurement);
                    }
                    break;

                default:
                    list.Add(EnumSpecialInputItems.Off);
                    break;
            }
            return list;
        }
        #endregion For Input/Output Configuration

        #region For Dialog for Device Data List

        /// <summary>
        /// Returns if device data supported. Always true.
        /// </summary>
        /// <returns></returns>
        public bool SupportsDeviceData()
        {
            return true;
        }
        #endregion For Dialog for Device Data List

        #region Script
        /// <summary>
        /// Returns if script supported. Always true.
        /// </summary>
        /// <returns></returns>
        public bool SupportsScript()
        {
            return true;
        }

        /// <summary>
        /// Scripts are supported, but every typed access option (word, integer, doubleword, long
        /// and float) is false on all four models.
        /// </summary>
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

        /// <summary>
        /// Recipes are not offered on any model.
        /// </summary>
        public bool SupportsRecipe()
        {
            return false;
        }
        #endregion Script

        #region For Instructions settings

        /// <summary>
        /// The timer delay setting, the CMP repeat mode and the S2 NB bits operand for SFT and SFTR
        /// are offered on all four models.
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

        #region For DIEI

        /// <summary>
        /// Item1 is a number as text, and Item2 and Item3 are resource IDs. The timer entry has an
        /// empty Item1. The X12 omits I6 and I7, so callers must not expect the same keys on every
        /// model.
        /// </summary>
        public Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>> GetPropertiesForSupportedInterruptItemsForDIEI()
        {
            // Both branches build a new dictionary on each call, so a caller may change its copy;
            // the I0 to I5 entries are the same in both.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        // X12: five entries, namely the four input interrupts I0, I2, I3 and I5
                        // plus the timer interrupt. No I1 or I4 key appears for any model.
                        return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
                        {
                            { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") },
                            { EnumInterruptItemsForDIEI.I2, Tuple.Create("2", "INTERRUPT_INPUT I2_0_FT1A", "INTERRUPT INPUT I3_0") },
                            { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") },
                            { EnumInterruptItemsForDIEI.I5, Tuple.Create("4", "INTERRUPT_INPUT I5_0_FT1A", "INTERRUPT INPUT I5_0") },
                            { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
                        };
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Larger models: seven entries. I6 and I7 take the next numbers, 5 and 6,
                        // after I5's 4, so the Item1 numbers run without a gap from 1 to 6.
                        return new Dictionary<EnumInterruptItemsForDIEI, Tuple<string, string, string>>()
                        {
                            { EnumInterruptItemsForDIEI.I0, Tuple.Create("1", "INTERRUPT_INPUT I0_0_FT1A", "INTERRUPT INPUT I2_0") },
                            { EnumInterruptItemsForDIEI.I2, Tuple.Create("2", "INTERRUPT_INPUT I2_0_FT1A", "INTERRUPT INPUT I3_0") },
                            { EnumInterruptItemsForDIEI.I3, Tuple.Create("3", "INTERRUPT_INPUT I3_0_FT1A", "INTERRUPT INPUT I4_0") },
                            { EnumInterruptItemsForDIEI.I5, Tuple.Create("4", "INTERRUPT_INPUT I5_0_FT1A", "INTERRUPT INPUT I5_0") },
                            { EnumInterruptItemsForDIEI.I6, Tuple.Create("5", "INTERRUPT_INPUT I6_0_FT1A", "INTERRUPT INPUT I6_0") },
                            { EnumInterruptItemsForDIEI.I7, Tuple.Create("6", "INTERRUPT_INPUT I7_0_FT1A", "INTERRUPT INPUT I7_0") },
                            { EnumInterruptItemsForDIEI.Timer, Tuple.Create(string.Empty, "TIMER INTERRUPT_0", "TIMER INTERRUPT_0") },
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For DIEI

        #region For PULS

        /// <summary>
        /// An empty list means the instruction is unavailable. All the pulse-output methods that
        /// follow use the same X12/X24 versus X40/X48 split.
        /// </summary>
        public List<EnumSupportedModesForPULS> GetSupportedModeListForPULS()
        {
            switch (this.PLCType)
            {
                // The X12 and X24 get an empty list. GetLastDigitOfD0DevicceMustBe0ForPULS and
                // GetDialogBoxStyleForPULSInstruction report the same two models as unsupported.
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumSupportedModesForPULS>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // The X40 and X48 offer a single mode, FT1AMode.
                        return new List<EnumSupportedModesForPULS> { EnumSupportedModesForPULS.FT1AMode };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Mode 0 gives 1 to 10000 in steps of 1. Every other mode number, including out-of-range
        /// ones, gives 200 to 100000 in steps of 10. The ZRN version returns zeros for unknown
        /// modes instead.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForPULS1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        // The out parameters must be assigned on every path, so unsupported models
                        // report 0 for the minimum, maximum and step.
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Only the X40 and X48 reach this test. A plain if is used, so a negative
                        // modeNo also takes the else branch below.
                        if (modeNo == 0)
                        {
                            minValue = 1;
                            maxValue = 10000;
                            incrementValue = 1;
                        }
                        else
                        {
                            // Example: modeNo 1 gives 200 to 100000 in steps of 10, so the
                            // accepted values are 200, 210, 220 and so on up to 100000.
                            minValue = 200;
                            maxValue = 100000;
                            incrementValue = 10;
                        }
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public void GetMinAndMaxPulseFrequencyForPULS3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            // PULS3 and PULS4 take no mode number, so each model has exactly one range for them.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // On the larger models the range is 1 to 5000 in steps of 1, half the mode
                        // 0 maximum of 10000 that PULS1 and PULS2 allow.
                        minValue = 1;
                        maxValue = 5000;
                        incrementValue = 1;
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The two lists are parallel: PULS1 to PULS4 pair by index with 14 to 17.
        /// </summary>
        public void GetSelectableInstructionsListForPULS(out List<int> PULSNumberList, out List<int> deviceList)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        PULSNumberList = new List<int>();
                        deviceList = new List<int>();
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Index 2, for example, pairs PULS3 with 16, and index 3 pairs PULS4 with
                        // 17.
                        PULSNumberList = new List<int>() { 1, 2, 3, 4 };
                        deviceList = new List<int>() { 14, 15, 16, 17 };
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The preset and current values each span two registers, with the high word at the lower
        /// offset (2/3 and 4/5). Offset 7 and anything beyond offset 6 report NotSupported.
        /// </summary>
        public EnumSettingNameForPULSControlRegister GetSettingNameForControlRegisterS1PULS(int offsetAddress)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumSettingNameForPULSControlRegister.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Example: offset 0 gives OutputPulseFrequency, offset 3 gives
                        // PresetValueLowWord, and offset 8 or a negative offset gives
                        // NotSupported.
                        switch (offsetAddress)
                        {
                            case 0: return EnumSettingNameForPULSControlRegister.OutputPulseFrequency;
                            case 1: return EnumSettingNameForPULSControlRegister.Reserved;
                            case 2: return EnumSettingNameForPULSControlRegister.PresetValueHighWord;
                            case 3: return EnumSettingNameForPULSControlRegister.PresetValueLowWord;
                            case 4: return EnumSettingNameForPULSControlRegister.CurrentValueHighWord;
                            case 5: return EnumSettingNameForPULSControlRegister.CurrentValueLowWord;
                            case 6: return EnumSettingNameForPULSControlRegister.ErrorStatus;
                            // Case 7 has no body of its own and shares the default return.
                            case 7://Reserved
                            default: return EnumSettingNameForPULSControlRegister.NotSupported;
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Models that support the instruction require the last digit of the D0 device to be 0.
        /// Models without it report that the instruction is unsupported.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD0DevicceMustBe0ForPULS()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        // The X12 and X24 answer NotSupportedInstructions instead of a digit rule,
                        // matching the empty mode list from GetSupportedModeListForPULS.
                        return EnumLastDigit.NotSupportedInstructions;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumLastDigit.MustBe0;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public List<EnumFunctionItemsForPULS> GetFC6AStandardModeFunctionsListForPULS()
        {
            // The X12 and X24 get an empty list, and the larger models get six function items in a
            // fixed order.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumFunctionItemsForPULS>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // The order runs from OperationMode to ErrorStatus, and a new list is
                        // built per call.
                        return new List<EnumFunctionItemsForPULS>
                        {
                            EnumFunctionItemsForPULS.OperationMode,
                            EnumFunctionItemsForPULS.OutputPulseFrequency,
                            EnumFunctionItemsForPULS.PulseCounting,
                            EnumFunctionItemsForPULS.PresetValue,
                            EnumFunctionItemsForPULS.CurrentValue,
                            EnumFunctionItemsForPULS.ErrorStatus,
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For PULS

        #region For PWM

        public List<EnumSupportedModesForPWM> GetSupportedModeListForPWM()
        {
            // PWM uses the same model split as PULS: no modes for the X12 and X24, and FT1AMode
            // alone for the X40 and X48.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumSupportedModesForPWM>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return new List<EnumSupportedModesForPWM> { EnumSupportedModesForPWM.FT1AMode };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// As with PULS, the number list and the device list are paired by index.
        /// </summary>
        public void GetSelectableInstructionsListForPWM(out List<int> PWMNumberList, out List<int> deviceList)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        PWMNumberList = new List<int>();
                        deviceList = new List<int>();
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // These are the same numbers and devices as PULS: PWM1 to PWM4 pair with
                        // 14 to 17 by index.
                        PWMNumberList = new List<int>() { 1, 2, 3, 4 };
                        deviceList = new List<int>() { 14, 15, 16, 17 };
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The larger models require a final digit of 0 for the D1 device, and the X12 and X24
        /// report the instruction as unsupported.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForPWM()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumLastDigit.NotSupportedInstructions;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumLastDigit.MustBe0;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        public void GetMinAndMaxPulseFrequencyForPWM(out int minValue, out int maxValue, out int incrementValue)
        {
            // Unlike PULS1 and PULS2, PWM takes no mode number, so one range serves all its
            // channels.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // 1 to 1000 in steps of 1, a tenth of the 10000 maximum that PULS mode 0
                        // allows.
                        minValue = 1;
                        maxValue = 1000;
                        incrementValue = 1;
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// unitType is set to per100 even on unsupported models, so that every out parameter is
        /// assigned. The default ratio is 50 within the range 1 to 100.
        /// </summary>
        public void GetMinAndMaxPulseWidthRatioForPWM(out int minValue, out int maxValue, out int incrementValue, out int defaultValue, out EnumRatioUnitsType unitType)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        defaultValue = 0;
                        // Even on models without PWM, unitType is still set to per100, so a caller
                        // that reads only the unit sees the same value on every model.
                        unitType = EnumRatioUnitsType.per100;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        minValue = 1;
                        maxValue = 100;
                        incrementValue = 1;
                        defaultValue = 50;
                        unitType = EnumRatioUnitsType.per100;
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The X12 and X24 get an empty list. The X40 and X48 get a list holding one resource ID,
        /// so exactly one choice is offered.
        /// </summary>
        public List<string> GetPulseCountingListForPWM34()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<string>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return new List<string>() { "IDS_PWM_COUNT_DISABLE" };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For PWM

        #region For ZRN

        /// <summary>
        /// Only two channels are listed here, against four for PULS and PWM. Index 0 pairs 1 with
        /// 14, and index 1 pairs 2 with 15.
        /// </summary>
        public void GetSelectableInstructionsListForZRN(out List<int> ZRNNumberList, out List<int> deviceList)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        ZRNNumberList = new List<int>();
                        deviceList = new List<int>();
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        ZRNNumberList = new List<int>() { 1, 2 };
                        deviceList = new List<int>() { 14, 15 };
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public List<EnumSupportedModesForZRN> GetSupportedModeListForZRN()
        {
            // ZRN follows the same split as PULS and PWM, and FT1AMode is the only mode on the
            // larger models.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumSupportedModesForZRN>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // A new one-item list on each call.
                        return new List<EnumSupportedModesForZRN> { EnumSupportedModesForZRN.FT1AMode };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Only offsets 0 to 2 have meaning. Any other offset reports NotSupported.
        /// </summary>
        public EnumSettingNameForZRNControlRegister GetSettingNameForControlRegisterS1ZRN(int offsetAddress)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumSettingNameForZRNControlRegister.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        switch (offsetAddress)
                        {
                            // Example: offset 1 gives CreepPulseFrequency, and offset 3 or a
                            // negative offset gives NotSupported.
                            case 0: return EnumSettingNameForZRNControlRegister.InitialPulseFrequency;
                            case 1: return EnumSettingNameForZRNControlRegister.CreepPulseFrequency;
                            case 2: return EnumSettingNameForZRNControlRegister.ErrorStatus;
                            default: return EnumSettingNameForZRNControlRegister.NotSupported;
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The ZRN D1 device rule matches PWM and RAMP: MustBe0 on the X40 and X48.
        /// </summary>
        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForZRN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumLastDigit.NotSupportedInstructions;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumLastDigit.MustBe0;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The larger models get five items, initial operation mode through error status, and the
        /// other two models get none.
        /// </summary>
        public List<EnumFunctionItemsForZRN> GetFC6AStandardModeFunctionsListForZRN()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumFunctionItemsForZRN>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return new List<EnumFunctionItemsForZRN>
                        {
                            EnumFunctionItemsForZRN.InitialOperationMode,
                            EnumFunctionItemsForZRN.InitialPulseFequency,
                            EnumFunctionItemsForZRN.CreepOperationMode,
                            EnumFunctionItemsForZRN.CreepPulseFrequency,
                            EnumFunctionItemsForZRN.ErrorStatus,
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }


        /// <summary>
        /// Unlike PULS, an unrecognised mode number gives zeros here rather than the mode 1 range.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Example: modeNo 2 on an X40 returns 0, 0 and 0, the same values an X12
                        // gets for every mode.
                        switch (modeNo)
                        {
                            case 0:
                                minValue = 1;
                                maxValue = 10000;
                                incrementValue = 1;
                                break;

                            // Mode 1 has the same range as PULS mode 1: 200 to 100000 in steps of
                            // 10.
                            case 1:
                                minValue = 200;
                                maxValue = 100000;
                                incrementValue = 10;
                                break;

                            default:
                                minValue = 0;
                                maxValue = 0;
                                incrementValue = 0;
                                break;
                        }
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Always zeros on every model, since only channels 1 and 2 exist.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForZRN3and4(out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// ZRN offers no reversible control choices on any model, for either channel pair, unlike
        /// RAMP1 and RAMP2.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN1and2()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }

        /// <summary>
        /// Also a new empty list on every model.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForZRN> GetReversibleControlEnableTypeListForZRN3and4()
        {
            return new List<EnumReversibleControlEnableTypeForZRN>();
        }
        #endregion For ZRN

        #region For RAMP

        public void GetSelectableInstructionsListForRAMP(out List<int> RAMPNumberList, out List<int> deviceList)
        {
            // RAMP lists channels in the same way as ZRN. The X12 and X24 get two empty lists.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        RAMPNumberList = new List<int>();
                        deviceList = new List<int>();
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Only RAMP1 and RAMP2, with devices 14 and 15, so the RAMP3 and RAMP4
                        // methods below have nothing to configure.
                        RAMPNumberList = new List<int>() { 1, 2 };
                        deviceList = new List<int>() { 14, 15 };
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public List<EnumSupportedModesForRAMP> GetSupportedModeListForRAMP()
        {
            // The X40 and X48 get FT1AMode alone, and the other two models get an empty list.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumSupportedModesForRAMP>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return new List<EnumSupportedModesForRAMP> { EnumSupportedModesForRAMP.FT1AMode };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Offsets 4/5 and 6/7 hold the high and low words of the 32-bit preset and current values.
        /// Offsets outside 0 to 8 report NotSupported.
        /// </summary>
        public EnumSettingNameForRAMPControlRegister GetSettingNameForControlRegisterS1RAMP(int offsetAddress)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumSettingNameForRAMPControlRegister.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        switch (offsetAddress)
                        {
                            // Offsets 0 to 3 are single-word settings: steady frequency, initial
                            // frequency, change time and direction.
                            case 0: return EnumSettingNameForRAMPControlRegister.SteadyPulseFrequency;
                            case 1: return EnumSettingNameForRAMPControlRegister.InitialPulseFrequency;
                            case 2: return EnumSettingNameForRAMPControlRegister.FrequencyChangeTime;
                            case 3: return EnumSettingNameForRAMPControlRegister.ControleDirection;
                            case 4: return EnumSettingNameForRAMPControlRegister.PresetValue_HihgWord;
                            case 5: return EnumSettingNameForRAMPControlRegister.PresetValue_LowWord;
                            case 6: return EnumSettingNameForRAMPControlRegister.CurrentValue_HighWrod;
                            case 7: return EnumSettingNameForRAMPControlRegister.CurrentValue_LowWord;
                            case 8: return EnumSettingNameForRAMPControlRegister.ErrorStatus;
                            // Example: offset 8 gives ErrorStatus, while offset 9 or a negative
                            // offset gives NotSupported.
                            default: return EnumSettingNameForRAMPControlRegister.NotSupported;
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public EnumLastDigit GetLastDigitOfD1DevicceMustBe0ForRAMP()
        {
            // The X40 and X48 require the last digit of the D1 device to be 0, as for PWM and ZRN.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumLastDigit.NotSupportedInstructions;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumLastDigit.MustBe0;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public List<EnumFunctionItemsForRAMP> GetFC6AStandardModeFunctionsListForRAMP()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumFunctionItemsForRAMP>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Nine items in a fixed order, one more than the eight settings that
                        // GetSettingNameForControlRegisterS1RAMP names (counting each 32-bit value
                        // once), because ReversibleControlEnable and OperationMode also appear
                        // here.
                        return new List<EnumFunctionItemsForRAMP>
                        {
                            EnumFunctionItemsForRAMP.OperationMode,
                            EnumFunctionItemsForRAMP.SteadyPulseFrequency,
                            EnumFunctionItemsForRAMP.InitialPulseFrequency,
                            EnumFunctionItemsForRAMP.FrequencyChangeTime,
                            EnumFunctionItemsForRAMP.ReversibleControlEnable,
                            EnumFunctionItemsForRAMP.ControlDirection,
                            EnumFunctionItemsForRAMP.PresetValue,
                            EnumFunctionItemsForRAMP.CurrentValue,
                            EnumFunctionItemsForRAMP.ErrorStatus,
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The minimum for mode 1 is 20 here, against 200 for PULS and ZRN mode 1. The step is 10
        /// in both cases.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP1and2(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        minValue = 0;
                        maxValue = 0;
                        incrementValue = 0;
                        break;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        switch (modeNo)
                        {
                            // Mode 0 has the same range as PULS and ZRN mode 0: 1 to 10000 in
                            // steps of 1.
                            case 0:
                                minValue = 1;
                                maxValue = 10000;
                                incrementValue = 1;
                                break;

                            case 1:
                                // Example: the accepted values run 20, 30, 40 and so on up to
                                // 100000.
                                minValue = 20;
                                maxValue = 100000;
                                incrementValue = 10;
                                break;

                            // As with ZRN, any other mode number gives zeros rather than another
                            // mode's range.
                            default:
                                minValue = 0;
                                maxValue = 0;
                                incrementValue = 0;
                                break;
                        }
                        break;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// modeNo is ignored and all three values are always 0 on every model, like
        /// GetMinAndMaxPulseFrequencyForZRN3and4.
        /// </summary>
        public void GetMinAndMaxPulseFrequencyForRAMP3and4(int modeNo, out int minValue, out int maxValue, out int incrementValue)
        {
            minValue = 0;
            maxValue = 0;
            incrementValue = 0;
        }

        /// <summary>
        /// Only RAMP1 offers dual pulse output, and RAMP2 offers single pulse output at most. Any
        /// other number, including 4, gets an empty list.
        /// </summary>
        public List<EnumReversibleControlEnableTypeForRAMP> GetReversibleControlEnableTypeListForRAMP(int RAMPNumber)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<EnumReversibleControlEnableTypeForRAMP>();
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Reached only on the X40 and X48. RAMPNumber picks how many reversible
                        // control choices are offered, and Disabled is always the first entry.
                        switch (RAMPNumber)
                        {
                            case 1:
                                return new List<EnumReversibleControlEnableTypeForRAMP>
                                {
                                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                                    EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                                    EnumReversibleControlEnableTypeForRAMP.DualPulseOutput,
                                };

                            case 2:
                                return new List<EnumReversibleControlEnableTypeForRAMP>
                                {
                                    EnumReversibleControlEnableTypeForRAMP.Disabled,
                                    EnumReversibleControlEnableTypeForRAMP.SinglePulseOutput,
                                };

                            // Case 4 shares the default body, so 3, 4, 0 and negative numbers all
                            // get a new empty list.
                            case 4:
                            default:
                                return new List<EnumReversibleControlEnableTypeForRAMP>();
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For RAMP

        #region For PIDA

        /// <summary>
        /// PIDA gets no analog input or output node selection and no module lists on any model, in
        /// line with GetSupportedPIDAName returning NotSupported.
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
        /// moduleType is ignored, and the result is always a new empty list.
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

        /// <summary>
        /// Data registers are not offered for the PIDA analog output on any model.
        /// </summary>
        public bool SupportsDataRegisterForAnalogOutputOfPIDA()
        {
            return false;
        }
        #endregion For PIDA

        #region For PIDD

        /// <summary>
        /// PIDD also gets no node selection and no module lists on any model.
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
        #endregion For PIDD

        #region For DLOG
        /// <summary>
        /// DLOG is reported without its second version on all four models.
        /// </summary>
        public bool SupportsDLOG2ndVersion()
        {
            return false;
        }
        #endregion For DLOG

        #endregion For Instructions settings

        #region For Branch Instructions and Subroutine Programs

        /// <summary>
        /// The END code is four zero bytes.
        /// </summary>
        public byte[] GetBinaryCodeDataForEND()
        {
            // The runtime fills a new byte array with zeros, so no explicit values are needed.
            return new byte[4];
        }

        /// <summary>
        /// The layout is eight bytes: the instruction code, the operand count, the operand device
        /// code and then the constant. Each of these is a pair of bytes. Only the low byte of
        /// programID is kept by the cast, so a value of 256 would be written as 0. IDs must stay
        /// within 0 to 255.
        /// </summary>
        public byte[] GetBinaryCodeDataForLABEL(int programID)
        {
            // Example: programID 5 puts 0x05 in the last byte, while programID 300 keeps only 300
            // mod 256 = 44 (0x2C).
            return new byte[] {
                0x3F, // Instruction Code(HEX)
                0x00,
                0x01, // Number of Operands
                0x00,
                0x56, // Operand1 Device Code(Program No.)
                0x03,
                0x00, // Operand1 Constant Range (0-255)
                (byte)programID
            };
        }

        /// <summary>
        /// Same layout as LABEL, with a different instruction code and a constant always 0.
        /// </summary>
        public byte[] GetBinaryCodeDataForLRET()
        {
            // LRET differs from LABEL in three bytes: the instruction code 0x42, the sixth byte
            // 0x04 instead of 0x03, and a constant byte that is always 0.
            return new byte[] {
                0x42, // Instruction Code(HEX)
                0x00,
                0x01, // Number of Operands
                0x00,
                0x56, // Operand1 Device Code(Program No.)
                0x04,
                0x00, // Operand1 Constant Range(0-255)
                0x00
            };
        }
        #endregion For Branch Instructions and Subroutine Programs

        #region For Download
        /// <summary>
        /// The CMT file size is not checked during conversion, which fits
        /// IsCommentDataSavedAsCMTSeparately returning false.
        /// </summary>
        public bool IsCmtFileSizeCheckRequiredWhenConvert()
        {
            return false;
        }

        /// <summary>
        /// Download, program verify, transfer and upload are all reported as supported on every
        /// model.
        /// </summary>
        public bool SupportsDownload()
        {
            return true;
        }
        #endregion For Download

        #region For Verify / Upload Process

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
        /// The three size displays for comment data download (total size, maximum size and percent
        /// of usage) are shown on every model.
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
        /// Upload from a memory cartridge is supported, in line with SupportsMemoryCartridge
        /// returning true.
        /// </summary>
        public bool SupportsMemoryCartridgeOfUpload()
        {
            return true;
        }

        /// <summary>
        /// No run-time program support on any model.
        /// </summary>
        public bool SupportsRunTimeProgram()
        {
            return false;
        }
        #endregion For Verify / Upload Process

        #region For Dialog for Device Data List

        public List<EnumSupportedDeviceTypesForDeviceDataList> GetSupportedDeviceTypesForDeviceDataList()
        {
            // The X12 gets seven device types and the other models eight. The only difference is
            // NonRetentiveDataRegister4DigitsAddresses, which sits just before
            // SpecialDataRegister.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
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

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // The order here matters to any caller that shows the list as given. The
                        // shared entries appear in the same order as in the X12 list.
                        return new List<EnumSupportedDeviceTypesForDeviceDataList>()
                        {
                            EnumSupportedDeviceTypesForDeviceDataList.ShiftRegister,
                            EnumSupportedDeviceTypesForDeviceDataList.TimerCurrent,
                            EnumSupportedDeviceTypesForDeviceDataList.TimerPreset,
                            EnumSupportedDeviceTypesForDeviceDataList.CounterCurrent,
                            EnumSupportedDeviceTypesForDeviceDataList.CounterPreset,
                            EnumSupportedDeviceTypesForDeviceDataList.DataRegister4DigitsAddresses,
                            EnumSupportedDeviceTypesForDeviceDataList.NonRetentiveDataRegister4DigitsAddresses,
                            EnumSupportedDeviceTypesForDeviceDataList.SpecialDataRegister,
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// The DEC_F data type is offered in the device data list on every model.
        /// </summary>
        public bool SupportsDEC_FofDataTypeForDeviceDataList()
        {
            return true;
        }
        #endregion For Dialog for Device Data List

        #region Timer Counter Settings

        /// <summary>
        /// Preset values cannot be changed while the PLC runs, although the change status confirm
        /// and clear operations are supported.
        /// </summary>
        public bool CanBeUpdatedTimerCounterPresetValueWhilePLCRunning()
        {
            return false;
        }

        /// <summary>
        /// True on every model, and so is SupportsTimerCounterChangeStatusClear further down.
        /// </summary>
        public bool SupportsTimerCounterChangeStatusConfirm()
        {
            return true;
        }
        #endregion Timer Counter Settings

        #region For Write Protection
        /// <summary>
        /// Boolean value indicating whether to support modification in user program related project properties.
        /// for Write Protection 
        /// </summary>
        /// <returns></returns>
        public bool SupportsWriteProtectionForPLCStatus()
        {
            return true;
        }


        /// <summary>
        /// Boolean value indicating whether to support modification in user program related project properties for 
        /// Read Protection 
        /// </summary>
        /// <returns></returns>
        public bool SupportsReadProtectionForPLCStatus()
        {
            return true;
        }
        #endregion For Write Protection

        #region For PLC Error Codes
        /// <summary>
        /// Returns a list of general errors in PLC.
        /// </summary>
        /// <returns></returns>
        public List<Tuple<EnumGeneralError, string>> GetListOfGeneralErrorD8005()
        {
            // The entries are positional. NotSupported entries with empty text hold their places
            // so that the later errors keep their positions. Do not remove them or reorder the
            // list.
            return new List<Tuple<EnumGeneralError, string>>()
            {
                Tuple.Create(EnumGeneralError.PowerFailure, "IDS_M97Error001"),
                Tuple.Create(EnumGeneralError.WatchdogTimerError, "IDS_M97Error002"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.UserProgramCRCError, "IDS_FT1AGeneralError003"),
                Tuple.Create(EnumGeneralError.TIMCNTPresetValueSumCheckError, "IDS_FT1AGeneralError004"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.KeepDataError, "IDS_FT1AGeneralError005"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramSyntaxError, "IDS_M97Error008"),
                Tuple.Create(EnumGeneralError.UserProgramDownloadedError, "IDS_FT1AGeneralError007"),
                Tuple.Create(EnumGeneralError.SystemError, "IDS_FT1AGeneralError008"),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.NotSupported, string.Empty),
                Tuple.Create(EnumGeneralError.MemoryCartridgeTransferError, "IDS_FT1AGeneralError009"),
                Tuple.Create(EnumGeneralError.UserOrLadderProgramExecutionError, "IDS_M97Error015"),
                Tuple.Create(EnumGeneralError.SDMemoryCardAccessError, "IDS_FT1AGeneralError011"),
            };
        }

        /// <summary>
        /// Codes with no case (for example 11, 15, 17, 24, 33 and 37 to 40) fall to the generic
        /// default text, just as unknown codes do.
        /// </summary>
        public string GetStringOfUserProgramExecutionError(int errorCode)
        {
            switch (errorCode)
            {
                // Codes 1 to 7 map to code plus 75. For example, code 3 gives
                // IDS_UserSyntaxError_078, and code 7 gives 082.
                case 1:
                    return "IDS_UserSyntaxError_076";

                case 2:
                    return "IDS_UserSyntaxError_077";

                case 3:
                    return "IDS_UserSyntaxError_078";

                case 4:
                    return "IDS_UserSyntaxError_079";

                case 5:
                    return "IDS_UserSyntaxError_080";

                case 6:
                    return "IDS_UserSyntaxError_081";

                case 7:
                    return "IDS_UserSyntaxError_082";

                // Codes 8, 9, 10, 14, 20, 28, 31, 32, 34, 35, 36 and 41 take the IDs 121 to 132 in
                // rising order, one each. For example, code 28 gives 126.
                case 8:
                    return "IDS_UserSyntaxError_121";

                case 9:
                    return "IDS_UserSyntaxError_122";

                case 10:
                    return "IDS_UserSyntaxError_123";

                // Codes 12 and 13 give 087 and 088, which again follow the code plus 75 rule of
                // codes 1 to 7.
                case 12:
                    return "IDS_UserSyntaxError_087";

                case 13:
                    return "IDS_UserSyntaxError_088";

                case 14:
                    return "IDS_UserSyntaxError_124";

                // Codes 16, 18 and 19 use the ExecutionError resource family and keep their own
                // number in the ID: 16 gives IDS_ExecutionError_016.
                case 16:
                    return "IDS_ExecutionError_016";

                case 18:
                    return "IDS_ExecutionError_018";

                case 19:
                    return "IDS_ExecutionError_019";

                case 20:
                    return "IDS_UserSyntaxError_125";

                // Codes 21 to 23, 25 to 27, 29 and 30 map to code plus 89: 21 gives 110, 25 gives
                // 114 and 30 gives 119.
                case 21:
                    return "IDS_UserSyntaxError_110";

                case 22:
                    return "IDS_UserSyntaxError_111";

                case 23:
                    return "IDS_UserSyntaxError_112";

                case 25:
                    return "IDS_UserSyntaxError_114";

                case 26:
                    return "IDS_UserSyntaxError_115";

                case 27:
                    return "IDS_UserSyntaxError_116";

                case 28:
                    return "IDS_UserSyntaxError_126";

                case 29:
                    return "IDS_UserSyntaxError_118";

                case 30:
                    return "IDS_UserSyntaxError_119";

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

                // Codes 42 to 45 each use their own resource family, not the UserSyntaxError
                // numbering.
                case 42:
                    return "IDS_Script_Execution_Error_42";

                case 43:
                    return "IDS_RCMP_EXECUTION_ERROR_0";

                case 44:
                    return "IDS_SFR_EXECUTION_ERROR_0";

                case 45:
                    return "IDS_RPULS_EXECUTION_ERROR_0";

                // Code 0 and negative codes land here too, as do gaps such as 11 and codes above
                // 45.
                default:
                    return "IDS_UserSyntaxError_075";
            }
        }
        #endregion For PLC Error Codes

        #region For PLC Maintenance

        public bool SupportsClearDataForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// Data link initialisation is not offered, while clearing data and the data file manager
        /// are.
        /// </summary>
        public bool SupportsInitializeDataLinkForPLCMaintenance()
        {
            return false;
        }

        public bool SupportsDataFileManagerForPLCMaintenance()
        {
            return true;
        }

        /// <summary>
        /// The user program execution error history is not offered, although
        /// GetStringOfUserProgramExecutionError maps the codes to text.
        /// </summary>
        public bool SupportsUserProgramExecutionErrorHistoryForPLCMaintenance()
        {
            return false;
        }

        /// <summary>
        /// is128kbEnabled is ignored, and online edit is unavailable on every model.
        /// </summary>
        public bool SupportsOnlineEdit(bool is128kbEnabled)
        {
            return false;
        }

        /// <summary>
        /// systemVersion is ignored, so force I/O is reported as supported for any version number,
        /// including 0.
        /// </summary>
        public bool SupportsForceIO(int systemVersion)
        {
            return true;
        }
        #endregion For PLC Maintenance

        #region For Monitoring

        /// <summary>
        /// The PID, communication and pulse monitors are all unavailable, even though the X40 and
        /// X48 support the pulse instructions.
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
        /// Indicate whether to support PWR LED of Status Bar for simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsPWRLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        /// <summary>
        /// Indicate whether to support STAT LED of Status Bar for simulation mode.
        /// </summary>
        /// <returns></returns>
        public bool SupportsSTATLEDOfStatusBarForSimulationMode()
        {
            return false;
        }

        /// <summary>
        /// Gets special internal relay of interrupt input status.
        /// </summary>
        /// <param name="groupNo">the group number of interrupt input status.</param>
        /// <returns>Special internal relay of interrupt input status.</returns>
        public string GetSpecialInternalRelayOfInterruptInputStatus(int groupNo)
        {
            // Groups 1 to 6 map in order to M8070 to M8075. Any other group gives an empty string,
            // not an exception.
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
                    return "M8075";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// These port numbers must stay consistent with SupportsCommunicationPort: none on the X12,
        /// port 2 on the X24, and ports 2 and 3 on the X40 and X48.
        /// </summary>
        public List<int> GetPLCCommunicationPortsForUseInSimulation()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        return new List<int>();
                    }

                case EnumPLCTypes.FT1A_X24:
                    {
                        return new List<int> { 2 };
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return new List<int> { 2, 3 };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For Monitoring

        #region For COMServer
        /// <summary>
        /// Returns whether AS interface is supported.
        /// </summary>
        /// <returns>False.</returns>
        public bool SupportsAsInterface()
        {
            return false;
        }
        #endregion For COMServer

        #region For Communication
        /// <summary>
        /// Serial, USB and the Ethernet download and option settings are offered, while modem
        /// dial-up and shutdown are not.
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
        /// Item1 is whether the option is visible and Item2 is its default: shown, but off.
        /// </summary>
        public Tuple<bool, bool> UsePassThroughForEthernetCommunicationSettingVisibleAndDefault()
        {
            return Tuple.Create(true, false);
        }

        /// <summary>
        /// Maintenance communication over Modbus TCP is not offered in the Ethernet settings, even
        /// though ModbusTCPServer and ModbusTCPClient appear in the connection type list.
        /// </summary>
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

        /// <summary>
        /// False, consistent with SupportsOnlineEdit returning false.
        /// </summary>
        public bool SupportsTestConfirmCancleForOnlineEdit()
        {
            return false;
        }
        #endregion For Communication

        #region For Script
        /// <summary>
        /// A fixed string, the same on every model.
        /// </summary>
        public string GetTextOfS2ForBCDLS()
        {
            return "S2";
        }
        #endregion For Script

        #region Options
        #region For GeneralTab

        /// <summary>
        /// The three WindLDR option features are on for every model.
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
        #endregion For GeneralTab

        #region For Help Menu
        public bool SupportsHelpInHelpMenu(EnumHelpType plcHelpType)
        {
            // Only the three instruction overview entries depend on the program type. Every other
            // listed help type returns true on all models, and unlisted types return false.
            switch (plcHelpType)
            {
                // Manuals for other PLC families named in this enum are also returned true here,
                // not only the FT1A ones.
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

                case EnumHelpType.FunctionHelp_DeviceAllocationNumbers:
                    return true;

                case EnumHelpType.FunctionHelp_SpecialInternalRelays:
                    return true;

                case EnumHelpType.FunctionHelp_SpecialDataRegisters:
                    return true;

                case EnumHelpType.FunctionHelp_FunctionAreaSettings:
                    return true;

                case EnumHelpType.FunctionHelp_BasicInstructionsOverview:
                    // The overview entries switch with the program type. The basic and advanced
                    // overviews appear only for ladder programs, and the function block overview
                    // appears only for FBD.
                    return !GlobalFunctions.IsFBDProgram();

                case EnumHelpType.FunctionHelp_AdvancedInstructionsOverview:
                    return !GlobalFunctions.IsFBDProgram();

                case EnumHelpType.FunctionHelp_FunctionBlocksOverview:
                    return GlobalFunctions.IsFBDProgram();

                // The menu items from Readme to AboutWindLDR are all available.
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

                // Help types not listed above are hidden for this family.
                default:
                    {
                        return false;
                    }
            }
        }
        #endregion For Help Menu

        #region For ProjectWindow

        /// <summary>
        /// Comment data is not kept in a separate CMT file, and its download is optional, as
        /// GetOperationTypeForDownloadingCommentData returns.
        /// </summary>
        public bool IsCommentDataSavedAsCMTSeparately()
        {
            return false;
        }

        public EnumOperationTypeForDownloadingCommentData GetOperationTypeForDownloadingCommentData()
        {
            return EnumOperationTypeForDownloadingCommentData.Optional;
        }

        /// <summary>
        /// Comment data size must follow a 4n alignment, that is, be a multiple of 4 bytes. For
        /// example, 10 bytes would not meet it but 12 would.
        /// </summary>
        public EnumCommentSizeMustBe GetCommentSizeMustBe()
        {
            return EnumCommentSizeMustBe.Alignment4n;
        }

        /// <summary>
        /// The COD header carries no CRC of comment data for this family.
        /// </summary>
        public bool SupportsCRCofCommentDataForCODHeaderArea()
        {
            return false;
        }

        /// <summary>
        /// No HMI module, and SupportsHMIFunction further down is also false.
        /// </summary>
        public bool SupportsHMIModule()
        {
            return false;
        }

        /// <summary>
        /// cartridgeSlotType is ignored. The digital, analog and communication cartridge checks are
        /// all false for every slot.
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

        /// <summary>
        /// No cartridge node is shown on the project window, which is consistent with the three
        /// cartridge checks above.
        /// </summary>
        public bool SupportsCartridgeNodeOnProjectWindow()
        {
            return false;
        }
        #endregion For ProjectWindow

        #region For ProjectWindow/I/O Tree (For IOREF)

        public string GetSymbolOfInputDevice()
        {
            return "I";
        }

        /// <summary>
        /// The upper bound passed to the helper grows with the model. Output ranges follow the same
        /// pattern below.
        /// </summary>
        public List<int> GetInputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    // Only the upper bound changes from model to model: 7, 17, 27 and 35 for
                    // inputs, while the lower bound is always 0.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);

                case EnumPLCTypes.FT1A_X24:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);

                case EnumPLCTypes.FT1A_X40:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 27);

                case EnumPLCTypes.FT1A_X48:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 35);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        public List<int> GetInputDeviceRangesForNotIOREFable()
        {
            // Empty for every model, so no input range is reported as not IOREF-able.
            return new List<int>() { };
        }

        /// <summary>
        /// slotNo is ignored. The CPU, HMI and cartridge base module slot ranges are all empty.
        /// </summary>
        public List<int> GetInputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }

        public List<int> GetInputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }

        /// <summary>
        /// The output ranges below use the bounds 3, 7, 17 and 21, with the same helper and a lower
        /// bound of 0.
        /// </summary>
        public string GetSymbolOfOutputDevice()
        {
            return "Q";
        }

        public List<int> GetOutputDeviceRangesForIOREFable()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    // X12 outputs end at bound 3, the smallest on any model.
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 3);

                case EnumPLCTypes.FT1A_X24:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 7);

                case EnumPLCTypes.FT1A_X40:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 17);

                case EnumPLCTypes.FT1A_X48:
                    return PLCTypeDependentFunctionality.GetStringListOfDeviceAddressForTALVINIAOctal(0, 21);

                default:
                    throw new Exception("Invalid specification of PLC type.");
            }
        }

        /// <summary>
        /// As with inputs, no output range is listed as not IOREF-able, and each slot-based output
        /// range is empty.
        /// </summary>
        public List<int> GetOutputDeviceRangesForNotIOREFable()
        {
            return new List<int>() { };
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCPU(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnHMI(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }

        public List<int> GetOutputDeviceRangesForCartridgeSlotOnCartridgeBaseModule(EnumCartridgeSlotNo slotNo)
        {
            return new List<int>() { };
        }
        #endregion For ProjectWindow/I/O Tree (For IOREF)

        #region For Dialog for High Speed Counter Settings

        /// <summary>
        /// Group types other than the two single-phase kinds get no counting modes.
        /// </summary>
        public List<EnumCountingModeForHighSpeedCounter> GetCountingModeListForSinglePhaseHighSpeedCounter(EnumSpecialInputGroupType specialInputGroupType)
        {
            switch (specialInputGroupType)
            {
                // This group type offers two modes: the adding counter and the up/down selection
                // reversible counter.
                case EnumSpecialInputGroupType.TwoSinglePhaseHighSpeedCounter:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>
                        {
                            EnumCountingModeForHighSpeedCounter.AddingCounter,
                            EnumCountingModeForHighSpeedCounter.UpDownSelectionReversibleCounter,
                        };
                    }

                // Plain single-phase groups offer only the adding counter.
                case EnumSpecialInputGroupType.SinglePhaseHighSpeedCounter:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>
                        {
                            EnumCountingModeForHighSpeedCounter.AddingCounter,
                        };
                    }

                // Any other group type gets a new empty list rather than an exception.
                default:
                    {
                        return new List<EnumCountingModeForHighSpeedCounter>();
                    }
            }
        }

        /// <summary>
        /// Only groups 1 and 3 may use a reset input. These are the groups that offer the
        /// two-or-single-phase counter.
        /// </summary>
        public List<int> GetGroupNoListForAvailableUseHSCResetInput()
        {
            return new List<int> { 1, 3 };
        }

        /// <summary>
        /// The high-speed counter current value cannot be kept through power off.
        /// </summary>
        public bool SupportsKeepTheCurrentValueAtTheTimeOfPowerOffForHighSpeedCounterSettings()
        {
            return false;
        }
        #endregion For Dialog for High Speed Counter Settings

        /// <summary>
        /// 256 matches the 0 to 255 program numbers that fit in the single byte
        /// GetBinaryCodeDataForLABEL writes.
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
        /// Addresses for rung comments take 2 bytes in the CMT structure, as tag names and comments
        /// do in GetSizeOfAddressForTagNamesAndCommentsInCMTStruct.
        /// </summary>
        public int GetSizeOfAddressForRungCommnetInCMTStruct()
        {
            return 2;
        }

        /// <summary>
        /// The calculation stack size per instruction is 2 on every model.
        /// </summary>
        public int GetSizeOfCalculationStackForInstruction()
        {
            return 2;
        }

        public bool SupportsLadderProgramMonitoring()
        {
            return true;
        }

        public string GetDefaultProjectName()
        {
            // This is a composite format string. For example, string.Format with 1 gives
            // "project01.pjw".
            return "project{0:D2}.pjw";
        }

        #region For ConnectionSettings

        /// <summary>
        /// The mode argument has no effect. The X12 gets an empty list because it has no connection
        /// settings.
        /// </summary>
        public List<EnumConnectionType> GetConnectionsModeListForConnectionSettings(EnumConnectionMode mode = EnumConnectionMode.Both)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        // The X12 gets no connection types at all, not even Unused.
                        return new List<EnumConnectionType>();
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Seven types with Unused first. The list is the same for all three larger
                        // models, and the optional mode argument does not change it.
                        return new List<EnumConnectionType>()
                        {
                            EnumConnectionType.Unused,
                            EnumConnectionType.MaintenanceCommunicationServer,
                            EnumConnectionType.UserCommunicationServer,
                            EnumConnectionType.UserCommunicationClient,
                            EnumConnectionType.ModbusTCPServer,
                            EnumConnectionType.ModbusTCPClient,
                            EnumConnectionType.RemoteIOMaster,
                        };
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For ConnectionSettings

        /// <summary>
        /// Neither expansion module configuration nor expansion modules are offered.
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
        /// Counter instructions accept Word and Double, in that order.
        /// </summary>
        public List<EnumDataTypes> GetDataTypeForCounterInstruction()
        {
            return new List<EnumDataTypes> { EnumDataTypes.Word, EnumDataTypes.Double };
        }

        #region For instructions of Convert group
        /// <summary>
        /// The IBMV and IBMVN operand options (S1 data register, S2 constant or blank, D1 data
        /// register and D2 constant) are all allowed.
        /// </summary>
        public bool SupportsS1DataRegisterConstantForIBMVandIBMVN()
        {
            return true;
        }
        #endregion For instructions of Convert group

        #region For instructions of Shift Register Group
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
        #endregion For instructions of Shift Register Group

        #region For instructions of Compare Group

        /// <summary>
        /// CMP instructions may use special internal relays on every model.
        /// </summary>
        public bool SupportsSpecialInternalRelayForCMPInstructions()
        {
            return true;
        }
        #endregion For instructions of Compare Group

        #region For Dialog for Customized Instructions

        /// <summary>
        /// Get Dialog Box Style Type for BCDLS Instruction = FC4A Style.
        /// </summary>
        /// <returns>Dialog Box Style Type for BCDLS Instruction</returns>
        public EnumBCDLSDialogBoxStyleTypes GetDialogBoxStyleForBCDLSInstruction()
        {
            return EnumBCDLSDialogBoxStyleTypes.FC4AStyle;
        }

        /// <summary>
        /// Get Dialog Box Style Type for PULS Instruction = FT1A Style. 
        /// </summary>
        /// <returns>Dialog Box Style Type for PULS Instruction </returns>
        public EnumPULSDialogBoxStyleTypes GetDialogBoxStyleForPULSInstruction()
        {
            // The PULS dialog style follows the pulse support split: NotSupported for the X12 and
            // X24, FT1AStyle for the X40 and X48.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumPULSDialogBoxStyleTypes.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumPULSDialogBoxStyleTypes.FT1AStyle;
                    }
                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Get Dialog Box Style Type for PWM Instruction = FT1A Style.
        /// </summary>
        /// <returns>Dialog Box Style Type for PWM Instruction</returns>
        public EnumPWMDialogBoxStyleTypes GetDialogBoxStyleForPWMInstruction()
        {
            // The same split applies to the PWM dialog.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumPWMDialogBoxStyleTypes.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumPWMDialogBoxStyleTypes.FT1AStyle;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Get Dialog Box Style Type for RAMP Instruction = FT1A Style.
        /// </summary>
        /// <returns>Dialog Box Style Type for RAMP Instruction</returns>
        public EnumRAMPDialogBoxStyleTypes GetDialogBoxStyleForRAMPInstruction()
        {
            // The same split applies to the RAMP dialog.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumRAMPDialogBoxStyleTypes.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumRAMPDialogBoxStyleTypes.FT1AStyle;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Get Dialog Box Style Type for ZRN Instruction = FT1A Style.
        /// </summary>
        /// <returns>Dialog Box Style Type for ZRN Instruction</returns>
        public EnumZRNDialogBoxStyleTypes GetDialogBoxStyleForZRNInstruction()
        {
            // The same split applies to the ZRN dialog.
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                    {
                        return EnumZRNDialogBoxStyleTypes.NotSupported;
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return EnumZRNDialogBoxStyleTypes.FT1AStyle;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For Dialog for Customized Instructions

        #region For Interval Monitor
        /// <summary>
        /// The interval monitor lists the main program and subroutine programs, in that order.
        /// </summary>
        public List<EnumPrograms> GetMonitorablePrograms()
        {
            return new List<EnumPrograms> { EnumPrograms.MainProgram, EnumPrograms.SubroutineProgram };
        }
        #endregion For Interval Monitor

        #region For FileMenu
        /// <summary>
        /// A circuit may span at most 4 ladder lines, and each line holds up to 11 instructions
        /// (see GetMaximumInstructionsProgrammedLadderLine).
        /// </summary>
        public int GetMaximumLadderLinesPerCircuit()
        {
            return 4;
        }

        public int GetMaximumInstructionsProgrammedLadderLine()
        {
            return 11;
        }

        /// <summary>
        /// Every file menu command, including save as downloader and auto save, is offered on all
        /// models.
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
        #endregion For FileMenu


        #region For instructions settings
        /// <summary>
        /// Only coil type 1309 returns groups: 1 to 4 on the X12, or 1 to 6 on the other models,
        /// which matches the special input groups above. 1314 and all other values give an empty
        /// list.
        /// </summary>
        public List<int> GetSelectableGroupsForHSCRForFRQRF(int coilType)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        switch (coilType)
                        {
                            // Coil type 1309 gets four groups on the X12, matching the four groups
                            // that GetAvailableFunctionListsOfSpecialInputs leaves usable there.
                            case 1309: return new List<int>() { 1, 2, 3, 4 };
                            case 1314:// FRQRF
                            default: return new List<int>();

                        }
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        switch (coilType)
                        {
                            case 1309: return new List<int>() { 1, 2, 3, 4, 5, 6 };
                            case 1314:// FRQRF
                            default: return new List<int>();

                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }
        #endregion For instructions settings

        #region For Import/Export Device Symbol List And Device Comment List
        /// <summary>
        /// The NV4 interface is not used, and MustExecuteGetTagInfoInNV4 further down is also
        /// false.
        /// </summary>
        public bool SupportsNV4Interface()
        {
            return false;
        }
        #endregion

        #region For MnemonicsTab
        /// <summary>
        /// Mnemonic addresses are counted in bytes.
        /// </summary>
        public EnumMnemonicsAddressUnit GetMnemonicsAddressUnit()
        {
            return EnumMnemonicsAddressUnit.Bytes;
        }
        #endregion For MnemonicsTab

        public bool SupportsPLCNetworkSetting()
        {
            return true;
        }

        public string GetResourceIDForInputRelay()
        {
            return "IDS_XDEV_FT1A";
        }

        public string GetResourceIDForOutputRelay()
        {
            return "IDS_YDEV_FT1A";
        }

        /// <summary>
        /// The IMOV and IBMV dialogs report the same combined type, so either dialog offers all
        /// four instructions.
        /// </summary>
        public EnumAvailableTypesInIMOVDialog GetAvailableTypesInIMOVDialog()
        {
            return EnumAvailableTypesInIMOVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        public EnumAvailableTypesInIBMVDialog GetAvailableTypesInIBMVDialog()
        {
            return EnumAvailableTypesInIBMVDialog.IMOV_IMOVN_IBMV_IBMVN;
        }

        /// <summary>
        /// PIDA is not offered on this family, in line with the PIDA settings above.
        /// </summary>
        public EnumSupportedPIDAName GetSupportedPIDAName()
        {
            return EnumSupportedPIDAName.NotSupported;
        }

        /// <summary>
        /// FT1A Pro Lite not support User Program Syntax Error PLC error.
        /// </summary>
        /// <returns>False</returns>
        public bool SupportsUserProgramSyntaxError()
        {
            return false;
        }

        /// <summary>
        /// FT1A Pro Lite not support Advanced Instruction Syntax Error PLC error.
        /// </summary>
        /// <returns>False</returns>
        public bool SupportsAdvancedInstructionSyntaxError()
        {
            return false;
        }

        /// <summary>
        /// FT1A Pro Lite not support Link Communication Error PLC error.
        /// </summary>
        /// <returns>False</returns>
        public bool SupportsLinkCommunicationError()
        {
            return false;
        }

        /// <summary>
        /// Each group maps to a pair of consecutive registers. Groups 1 to 4 step by 6 (D8050,
        /// D8056, D8062, D8068). An unknown group returns an empty list rather than throwing.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForHSCRF(int groupNo)
        {
            List<string> devList = new List<string>();

            // This method does not look at the model, so groups 5 and 6 map to registers on the
            // X12 too. There is no default case; any other group leaves the list empty.
            switch (groupNo)
            {
                case 1:
                    devList.Add("D8050");
                    devList.Add("D8051");
                    break;

                case 2:
                    devList.Add("D8056");
                    devList.Add("D8057");
                    break;

                case 3:
                    devList.Add("D8062");
                    devList.Add("D8063");
                    break;

                case 4:
                    devList.Add("D8068");
                    devList.Add("D8069");
                    break;

                // Groups 5 and 6 move to D8134 and D8140, which are still six apart from each
                // other, like groups 1 to 4.
                case 5:
                    devList.Add("D8134");
                    devList.Add("D8135");
                    break;

                case 6:
                    devList.Add("D8140");
                    devList.Add("D8141");
                    break;
            }

            return devList;
        }

        /// <summary>
        /// groupNo is ignored, and FRQRF has no corresponding special data registers here.
        /// </summary>
        public List<string> GetCorrespondingSpecialDataRegisterForFRQRF(int groupNo)
        {
            return new List<string> { };
        }

        /// <summary>
        /// Gets the PLC series.
        /// </summary>
        /// <returns>PLC series.</returns>
        public PLCSSeries GetPLCSeries()
        {
            return PLCSSeries.FT1A;
        }

        /// <summary>
        /// Module configuration mode is NotSupported, matching the lack of expansion modules.
        /// </summary>
        public EnumModuleConfigurationMode GetModuleConfigurationMode()
        {
            return EnumModuleConfigurationMode.NotSupported;
        }

        /// <summary>
        /// Device addresses use the FC5ABookFormat value on this family.
        /// </summary>
        public EnumDeviceAddressFormat GetDeviceAddressFormat()
        {
            return EnumDeviceAddressFormat.FC5ABookFormat;
        }

        /// <summary>
        /// Error codes are read through the ReadPLCOperatingStatus maintenance command.
        /// </summary>
        public MaintenanceCommandsForAcquiringErrorCodes GetMaintenanceCommandUsedForReadingErrorCodes()
        {
            return MaintenanceCommandsForAcquiringErrorCodes.ReadPLCOperatingStatus;
        }

        /// <summary>
        /// Network adapter settings, web server unit search and configuration, and IP address
        /// search are all unavailable.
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

        /// <summary>
        /// The Ethernet port number can be set (see GetEthernetPortSettingDefaultPortNo), and
        /// system software can be downloaded.
        /// </summary>
        public bool SupportsEthernetPortNumber()
        {
            return true;
        }

        public bool SupportsDownloadSystemSoftware()
        {
            return true;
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
        /// Timer and counter change status can be cleared as well as confirmed.
        /// </summary>
        public bool SupportsTimerCounterChangeStatusClear()
        {
            return true;
        }

        public bool SupportsPrintItemsExpansionModuleSettings()
        {
            return false;
        }

        /// <summary>
        /// Both ladder and FBD main windows are available, matching the two program types in
        /// GetSupportedProgramTypeList.
        /// </summary>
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
        /// Ladder and FBD, in that order. Which one is open decides the IsFBDProgram-dependent
        /// results above.
        /// </summary>
        public List<EnumProgramTypes> GetSupportedProgramTypeList()
        {
            return new List<EnumProgramTypes>() { EnumProgramTypes.Ladder, EnumProgramTypes.FBD };
        }

        public bool SupportsPLCSelectionDialog()
        {
            return true;
        }

        /// <summary>
        /// Both out strings must be assigned before returning, so they are set to empty even though
        /// the method returns false.
        /// </summary>
        public bool SupportsExpansionModulesOrCartridgesForRibbon(out string resourceID, out string toolTipID)
        {
            resourceID = string.Empty;
            toolTipID = string.Empty;
            return false;
        }

        /// <summary>
        /// The valid analog input addresses are 0 to 1 (X12), 0 to 3 (X24), 0 to 5 (X40) and 0 to 7
        /// (X48), all with a range of 0 to 1000. An out-of-range address returns false with both
        /// outputs set to 0.
        /// </summary>
        public bool GetConfigurableResolutionForAIBinaryData(int address, out int minimum, out int maximum)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        // X12 example: address 1 passes and gives 0 to 1000, while address 2 fails
                        // the check and returns false with both outputs at 0.
                        if (address >= 0 && address <= 1)
                        {
                            minimum = 0;
                            maximum = 1000;
                            return true;
                        }
                        else
                        {
                            // Both outputs are set on the failure path too, as out parameters
                            // require.
                            minimum = 0;
                            maximum = 0;
                            return false;
                        }
                    }

                case EnumPLCTypes.FT1A_X24:
                    {
                        if (address >= 0 && address <= 3)
                        {
                            minimum = 0;
                            maximum = 1000;
                            return true;
                        }
                        else
                        {
                            minimum = 0;
                            maximum = 0;
                            return false;
                        }
                    }

                // The X40 accepts addresses 0 to 5, and the range is 0 to 1000 as on every model.
                case EnumPLCTypes.FT1A_X40:
                    {
                        if (address >= 0 && address <= 5)
                        {
                            minimum = 0;
                            maximum = 1000;
                            return true;
                        }
                        else
                        {
                            minimum = 0;
                            maximum = 0;
                            return false;
                        }
                    }

                case EnumPLCTypes.FT1A_X48:
                    {
                        // The X48 has the widest span, 0 to 7, which is the same as the eight
                        // entries in the register list of
                        // GetSpecialDataRegistersForAnalogInputAddress.
                        if (address >= 0 && address <= 7)
                        {
                            minimum = 0;
                            maximum = 1000;
                            return true;
                        }
                        else
                        {
                            minimum = 0;
                            maximum = 0;
                            return false;
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        public bool GetConfigurableResolutionForAIOptionalRange(int address, out int minimum, out int maximum, out int defaultMin, out int defaultMax)
        {
            // Optional ranges are not offered, so every out parameter is zeroed and false is
            // returned.
            maximum = minimum = defaultMax = defaultMin = 0;
            return false;
        }

        /// <summary>
        /// The per-model range check keeps addressAI within the eight-entry list. For example,
        /// address 3 on an X24 gives D8043. There is no status register, so status is always empty.
        /// </summary>
        public bool GetSpecialDataRegistersForAnalogInputAddress(int addressAI, out string data, out string status)
        {
            // A new list of eight registers is built on each call, and each index equals its
            // analog input address: index 0 is D8040 and index 7 is D8047.
            var dataList = new List<string>()
            {
                "D8040",
                "D8041",
                "D8042",
                "D8043",
                "D8044",
                "D8045",
                "D8046",
                "D8047",
            };

            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        if (addressAI >= 0 && addressAI <= 1)
                        {
                            // Safe to index because the check above bounds addressAI to 0 to 1.
                            // For example, address 1 gives D8041.
                            data = dataList[addressAI];
                            status = string.Empty;
                            return true;
                        }
                        else
                        {
                            data = string.Empty;
                            status = string.Empty;
                            return false;
                        }
                    }

                case EnumPLCTypes.FT1A_X24:
                    {
                        if (addressAI >= 0 && addressAI <= 3)
                        {
                            data = dataList[addressAI];
                            status = string.Empty;
                            return true;
                        }
                        else
                        {
                            data = string.Empty;
                            status = string.Empty;
                            return false;
                        }
                    }

                case EnumPLCTypes.FT1A_X40:
                    {
                        if (addressAI >= 0 && addressAI <= 5)
                        {
                            data = dataList[addressAI];
                            status = string.Empty;
                            return true;
                        }
                        else
                        {
                            data = string.Empty;
                            status = string.Empty;
                            return false;
                        }
                    }

                case EnumPLCTypes.FT1A_X48:
                    {
                        if (addressAI >= 0 && addressAI <= 7)
                        {
                            // On the X48 the bound 7 reaches the last entry, D8047, so every entry
                            // of the list is usable there.
                            data = dataList[addressAI];
                            status = string.Empty;
                            return true;
                        }
                        else
                        {
                            data = string.Empty;
                            status = string.Empty;
                            return false;
                        }
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// A fixed port number, the same for all four models.
        /// </summary>
        public int GetPortNumberForPassThrough()
        {
            return 2538;
        }

        /// <summary>
        /// NSET accepts up to 255 sources on every model.
        /// </summary>
        public int GetMaxNumberOfSourceForNSET()
        {
            return 255;
        }

        public bool MustExecuteGetTagInfoInNV4()
        {
            return false;
        }

        /// <summary>
        /// location is ignored. Both this and the analog output overload return a new empty list,
        /// and SupportsAnalogOutputs is false.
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
            return true;
        }

        public bool SupportsCalendarChangeInMonitor()
        {
            return true;
        }

        /// <summary>
        /// Returned as a plain number without a device letter, unlike the string forms such as
        /// M8070 that GetSpecialInternalRelayOfInterruptInputStatus returns.
        /// </summary>
        public int GetSpecialInternalRelayOfCalendarClockDataWriteFlag()
        {
            return 8020;
        }

        /// <summary>
        /// etherType is set to 0 and isUsbCdcUsed to true, and USB is the default interface that is
        /// returned.
        /// </summary>
        public EnumCommunicationInterface GetDefaultInterfaceInWindLDRIni(out int etherType, out bool isUsbCdcUsed)
        {
            etherType = 0;
            isUsbCdcUsed = true;
            return EnumCommunicationInterface.USB;
        }

        /// <summary>
        /// The resource ID for RUN/STOP selection at a keep data error. KeepDataError also appears
        /// in the D8005 general error list above.
        /// </summary>
        public string GetRunStopSelectionAtKeepDataErrorResourceID()
        {
            return "IDS_RUN_STOP_SELECTION_AT_MBE";
        }

        public bool SupportsProjectPassword()
        {
            return true;
        }

        public bool SupportsCommentDataTypesVersionNumber()
        {
            return false;
        }

        /// <summary>
        /// Tag names and comments also use 2-byte addresses, the same size as rung comments.
        /// </summary>
        public int GetSizeOfAddressForTagNamesAndCommentsInCMTStruct()
        {
            return 2;
        }

        #region For Module

        /// <summary>
        /// slotNo is ignored. Both the data and status register lists for analog I/O cartridges are
        /// empty, since analog cartridges are not offered.
        /// </summary>
        public List<string> GetDataSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }

        public List<string> GetStatusSpecialDataRegistersForAnalogIOCartridges(EnumCartridgeSlotNo slotNo)
        {
            return new List<string>();
        }
        #endregion For Module

        /// <summary>
        /// No analog outputs, although analog inputs are described by the AI methods above.
        /// </summary>
        public bool SupportsAnalogOutputs()
        {
            return false;
        }

        /// <summary>
        /// Any unrecognised display type falls back to the project window resource.
        /// </summary>
        public string GetResourceIDForFASIOConfigurationName(EnumIOConfigurationDisplayType type)
        {
            switch (type)
            {
                // The project window and the ribbon menu use different resource IDs.
                case EnumIOConfigurationDisplayType.ProjectWindow:
                    return "INPUTS_0";

                case EnumIOConfigurationDisplayType.RibbonMenu:
                    return "INPUTS_2";

                // Any other display type gets the project window ID, INPUTS_0.
                default:
                    return "INPUTS_0";
            }
        }

        /// <summary>
        /// Empty resource IDs for the CPU module and the PID caution, since there is no separate
        /// CPU module entry and PID is not offered.
        /// </summary>
        public string GetResourceIDForCPUModule()
        {
            return string.Empty;
        }

        public string GetResourceIDForMaximumInstructionsExceedance()
        {
            return "IDS_INSTRUCTION_LIMIT_EXCEEDED";
        }

        public string GetResourceIDForPIDCautionApplyTunedValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// The remote host list for comments to download follows the communication split again:
        /// false for the X12 and true for the larger models.
        /// </summary>
        public bool SupportsRemoteHostListForCommentsToDownload()
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }

                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        return true;
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }

        }

        /// <summary>
        /// Of the comment download items, only text and, on the larger models, the remote host list
        /// are offered. The email address book, recipe names and EDS files are not.
        /// </summary>
        public bool SupportsEmailAddressBookForCommentsToDownload()
        {
            return false;
        }

        public bool SupportsTextForCommentsToDownload()
        {
            return true;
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
            return EnumSupportsTagSymbol.AllSupported;
        }

        public bool SupportsConfigurationValidationOfExpansionModules()
        {
            return false;
        }

        /// <summary>
        /// COD file encryption is supported, and every tag symbol kind is reported as supported by
        /// SupportsTagSymbolFile.
        /// </summary>
        public bool SupportsCODfileEncryption()
        {
            return true;
        }

        /// <summary>
        /// Watch dog timer items
        /// </summary>
        /// <returns></returns>
        public List<int> GetWatchdogTimerItems()
        {
            // Distinct followed by ToList returns a new list on each call, so a caller can modify
            // its copy freely.
            return new List<int> { 1, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38, 40 }.Distinct().ToList();
        }

        /// <summary>
        /// Firmware can be written in boot mode, and the PLC can be initialised.
        /// </summary>
        public bool SupportsWriteFirmwareWhileBootMode()
        {
            return true;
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
            return true;
        }

        /// <summary>
        /// Settings cannot be enabled through a data register on this family.
        /// </summary>
        public bool SupportsEnablesSettingByDataRegister()
        {
            return false;
        }

        #region For Communication Port 2/3 Settings
        /// <summary>
        /// Indicate whether the selected PLC supports memory cartridge.
        /// True for FT1A.
        /// </summary>
        /// <returns></returns>
        public bool SupportsMemoryCartridge()
        {
            return true;
        }
        #endregion For Communication Port 2/3 Settings

        /// <summary>
        /// The default Ethernet port number, the same on every model, shown under the label from
        /// GetConfigurationNameOfPortNumber.
        /// </summary>
        public int GetEthernetPortSettingDefaultPortNo()
        {
            return 2101;
        }

        /// <summary>
        /// A literal label rather than a resource ID, unlike most display strings in this class.
        /// </summary>
        public string GetConfigurationNameOfPortNumber()
        {
            return "Port Number";
        }

        /// <summary>
        /// The X12 supports no port number at all. The other models accept only the listed ports.
        /// </summary>
        public bool SupportsCommunicationPort(int portNo)
        {
            switch (this.PLCType)
            {
                case EnumPLCTypes.FT1A_X12:
                    {
                        return false;
                    }

                case EnumPLCTypes.FT1A_X24:
                    {
                        // A new one-item list is built and searched on each call. For example,
                        // portNo 2 on an X24 gives true and portNo 3 gives false.
                        return new List<int>() { 2 }.Contains(portNo);
                    }

                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                    {
                        // Ports 2 and 3 are accepted, so portNo 1 returns false on every model.
                        return new List<int>() { 2, 3 }.Contains(portNo);
                    }

                default:
                    {
                        throw new Exception("Invalid specification of PLC type.");
                    }
            }
        }

        /// <summary>
        /// Expansion module lists cannot be exported, consistent with the lack of expansion module
        /// support.
        /// </summary>
        public bool SupportsExportExpansionModuleList()
        {
            return false;
        }
        #endregion Options

        #endregion For Public Methods
    }
}

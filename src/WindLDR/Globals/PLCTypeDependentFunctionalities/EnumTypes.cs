/*
 * Declares only enumerations, with no methods or state, naming options such as cartridge and
 * module support, special input roles, pulse-output modes and dialog styles, control-register
 * setting names, help topics, PID analog sources, network connections and device-list types. Many
 * of them hold a first block of members numbered implicitly from 0 and a second block given
 * explicit values from 256 upward. The two blocks cannot overlap as long as the first stays under
 * 257 members. Some member names recur across enums with different numbers. An integer cast from
 * one of these types to another can therefore land on a differently named member, while converting
 * by name keeps the meaning wherever the target declares that name.
 */
using System;

namespace WindLDR.Globals.PLCTypeDependentFunctionalities
{
    /// <summary>
    /// NotSupported is pinned to 0, which is also the default of any field or array element of this
    /// type, so an unset value reads as NotSupported; CartridgesOnly is 1 and CartridgeAndModules
    /// 2.
    /// </summary>
    public enum EnumModulesCartridgesSupportedTypes
    {
        NotSupported = 0,
        CartridgesOnly,
        CartridgeAndModules
    }

    /// <summary>
    /// Off is 0 and the default; the rest count up in order, NormalInput 1 through
    /// TwoPhaseHighSpeedCounter 7 and the watchdog trigger 8, so inserting a member mid-list
    /// renumbers every member after it.
    /// </summary>
    public enum EnumSpecialInputItems
    {
        Off,
        NormalInput,
        SinglePhaseHighSpeedCounter,
        TwoOrSinglePhaseHighSpeedCounter,
        CatchInput,
        InterruptInput,
        FrequencyMeasurement,
        TwoPhaseHighSpeedCounter,
        /// <summary>
        /// The input triggers the watchdog timer (off delay).
        /// </summary>
        WatchdogTimerTrigger_OffDelay
    }

    /// <summary>
    /// Each value is one less than the slot number, Slot1 0 and Slot3 2, so the value works as a
    /// zero-based index over three slots, and casting 3 gives an unnamed value rather than an
    /// error.
    /// </summary>
    public enum EnumCartridgeSlotNo
    {
        Slot1, 
        Slot2,
        Slot3
    }

    /// <summary>
    /// Dividing range of SpecialInput address into which group (slotNo). 
    /// </summary>
    public enum EnumSpecialInputGroupType
    {
        /// <summary>
        /// TwoSinglePhaseHighSpeedCounter is 0 and so is the default; SinglePhaseHighSpeedCounter
        /// is 1.
        /// </summary>
        TwoSinglePhaseHighSpeedCounter,
        SinglePhaseHighSpeedCounter
    }

    /// <summary>
    /// OnHMI is 0 and OnCPU 1, while the left slots jump to 256 and 257, so a test such as value
    /// &gt;= LeftSlot1 separates them from the two on-unit locations, and casting 2 through 255
    /// yields no named member.
    /// </summary>
    public enum EnumCartridgeSlotType
    {
        OnHMI, 
        OnCPU,
        LeftSlot1 = 256,
        LeftSlot2 = 257
    }

    /// <summary>
    /// With no explicit values the three groups run on from one another: PLCHelp members take 0 to
    /// 14, FunctionHelp members 15 to 29 and MenuItemHelp members 30 to 38, so adding a member to
    /// an earlier group shifts the numbers of every later group; the group comments mark a naming
    /// convention, not separate ranges.
    /// </summary>
    public enum EnumHelpType
    {
        //Manuals & OnLine Help 
        PLCHelp_FC6AMicroSmart,
        PLCHelp_FT2ASmartAXIS,
        PLCHelp_LadderProgramingManual,
        PLCHelp_NetworkUsersManual,
        PLCHelp_FC6AMicroSmartCommunication,
        PLCHelp_FC6AMicroSmartPIDModule,
        PLCHelp_FT1ASmartAXISProLite,
        PLCHelp_FT1ASmartAXISTouch,
        PLCHelp_FT1ASmartAXISLadder,
        PLCHelp_FT1ASmartAXISFBD,
        PLCHelp_FC5AWebServerCPUModule,
        PLCHelp_FC5AMicroSmartPentra,
        PLCHelp_FC4AMicroSmartPentra,
        PLCHelp_OpenNetController,
        PLCHelp_FT1JSmartAXIS,


        //Function Helps
        FunctionHelp_WindLDRHelp,
        FunctionHelp_Shortcut,
        FunctionHelp_HowToInstallUSBDriver,
        FunctionHelp_UpgradedAndNewFunctionList,
        FunctionHelp_DeviceAllocationNumbers,
        FunctionHelp_SpecialInternalRelays,
        FunctionHelp_SpecialDataRegisters,
        FunctionHelp_DataLinkCommunicationDevices,
        FunctionHelp_AnalogModuleDevices,
        FunctionHelp_ASInterfaceDevices,
        FunctionHelp_FunctionAreaSettings,
        FunctionHelp_BasicInstructionsOverview,
        FunctionHelp_AdvancedInstructionsOverview,
        FunctionHelp_MacroInstructionsOverview,
        FunctionHelp_FunctionBlocksOverview,

        //Under Help menu item
        MenuItemHelp_Readme,
        MenuItemHelp_RevisionHistory,
        MenuItemHelp_VersionInformations,
        MenuItemHelp_SoftwareRegistration,
        MenuItemHelp_DownloadCenter,
        MenuItemHelp_ContactUs,
        MenuItemHelp_UpdateSettings,
        MenuItemHelp_CheckForupdates,
        MenuItemHelp_AboutWindLDR
    }

    public enum EnumIOConfigurationDisplayType
    {
        /// <summary>
        /// Both values are fixed explicitly, so reordering the two members leaves ProjectWindow at
        /// 0 and RibbonMenu at 1.
        /// </summary>
        ProjectWindow = 0, 
        RibbonMenu = 1
    }

    public enum EnumLastDigit
    {
        /// <summary>
        /// NotSupportedInstructions 0, Any 1 and MustBe0 2 form the implicit block; Invalid 256,
        /// Valid 257 and Zero 259 form the explicit one, with 258 unused, so a cast of 258 matches
        /// no name.
        /// </summary>
        NotSupportedInstructions,
        Any,
        MustBe0,
        Invalid = 256,
        Valid = 257,
        Zero = 259
    }

    /// <summary>
    /// SaveAsSplitButton is 0 and the default; NotSupported comes last at 2 rather than first.
    /// </summary>
    public enum EnumNameAndCtrlSaveAsButton
    {
        SaveAsSplitButton,
        ExportButton,
        NotSupported
    }

    /// <summary>
    /// Disabled, SinglePulseOutput and DualPulseOutput take 0 to 2, the same numbers as in the ZRN
    /// counterpart below; the 256 block differs, Ignore_Backward, Ignore_Forward and Use here
    /// against NotSupported, TA_ReversibleControlEnable and TB_ReverseControlEnable there.
    /// </summary>
    public enum EnumReversibleControlEnableTypeForRAMP
    {
        Disabled, 
        SinglePulseOutput,
        DualPulseOutput,
        Ignore_Backward = 256,
        Ignore_Forward = 257,
        Use = 258
    }

    public enum EnumReversibleControlEnableTypeForZRN
    {
        /// <summary>
        /// NotSupported is 256 here rather than 0, so an unset field of this type reads as
        /// Disabled, not as NotSupported.
        /// </summary>
        Disabled, 
        SinglePulseOutput,
        DualPulseOutput,
        NotSupported = 256,
        TA_ReversibleControlEnable = 257,
        TB_ReverseControlEnable = 258
    }

    public enum EnumAvailableTypesInIBMVDialog
    {
        /// <summary>
        /// IMOV_IMOVN_IBMV_IBMVN is 1 and NotSupported 2 both here and in the IMOV enum, so only
        /// the member at 0 differs between the two.
        /// </summary>
        IBMV_IBMVN,
        IMOV_IMOVN_IBMV_IBMVN,
        NotSupported
    }

    public enum EnumAvailableTypesInIMOVDialog
    {
        /// <summary>
        /// IMOV_IMOVN takes 0 here where IBMV_IBMVN takes 0 in the IBMV enum.
        /// </summary>
        IMOV_IMOVN, 
        IMOV_IMOVN_IBMV_IBMVN,
        NotSupported
    }

    public enum EnumCommentSizeMustBe
    {
        /// <summary>
        /// Alignment2n is 0 and the default, Alignment4n 1 and NotApplicable 2.
        /// </summary>
        Alignment2n,
        Alignment4n,
        NotApplicable
    }

    public enum EnumSupportedModesForPWM
    {
        /// <summary>
        /// The implicit block runs from FC6AStandardMode 0 to FT1AMode 4 and the explicit one from
        /// CircularMode 256 to ZONE 277; FC6AStandardMode 0 and FC6A_MODE 263 are distinct values,
        /// as are FC5ACompatibleModeForD16andD32 1 and Fc5ACompatibleMode 264.
        /// </summary>
        FC6AStandardMode,
        FC5ACompatibleModeForD16andD32,
        FC5ACompatibleModeForD12,
        FC4ACompatibleMode,
        FT1AMode,
        CircularMode = 256,
        ContinousOutputWithAccelerationOrDecelerationFrequency = 257,
        ContinuousOutputWithAccelerationDecelerationFrequencyForGPWM = 258,
        Default_15 = 259,
        Device_Type_700_Polaris = 260,
        FC4A_MODE_WITH_PRESETVALUEES = 261,
        FC5A_MODE = 262,
        FC6A_MODE = 263,
        Fc5ACompatibleMode = 264,
        Fc5AIncludingFc5AD12X1ECompatibleMode = 265,
        MeasurementTimeSpecified = 266,
        Mode1 = 267,
        Mode2 = 268,
        Mode3 = 269,
        Mode4 = 270,
        MultiMode = 271,
        RAMP = 272,
        SingleDutyFineMode = 273,
        SingleMode = 274,
        StandardMode = 275,
        TargetValuePerCycleSpecified = 276,
        ZONE = 277
    }

    public enum EnumSupportedModesForRAMP
    {
        /// <summary>
        /// FC5ACompatibleMode is 0 and FC6AStandardMode 1 here, the reverse of the PWM and PULS
        /// mode enums where FC6AStandardMode is 0, so casting 0 from one to the other swaps the two
        /// modes.
        /// </summary>
        FC5ACompatibleMode, 
        FC6AStandardMode, 
        FT1AMode,
        /// <summary>
        /// The explicit block runs from 256 to 264 with no gaps.
        /// </summary>
        Device_Type_169_SmartAxis_AI_Plus = 256,
        Device_Type_174_SmartAxis_AI_Lite = 257,
        Mode0 = 258,
        Mode2 = 259,
        OneCycleOfContinousOutputOducation = 260,
        OneMode = 261,
        Simplified = 262,
        Standard = 263,
        TwoMode = 264
    }
    
    

    public enum EnumSupportedModesForZRN
    {
        /// <summary>
        /// The first three members match the RAMP mode enum in order and value, 0 to 2, but the
        /// explicit blocks differ: Mode0 is 261 here against 258 there.
        /// </summary>
        FC5ACompatibleMode, 
        FC6AStandardMode, 
        FT1AMode,
        CompatibilityMode = 256,
        DATAREGISTER = 257,
        Device_Type_169_SmartPLC = 258,
        Device_Type_174_SmartAxis_AI_Lite = 259,
        MechanicalHomePositionReturnAndSpeedControl = 260,
        Mode0 = 261,
        Mode2 = 262,
        OneMode = 263,
        StandardMode = 264,
        TwoMode = 265
    }

    public enum EnumFASMemoryBackUpRangeType
    {
        /// <summary>
        /// Range1 is 0 and Range3 is 2, one less than the number in each name.
        /// </summary>
        Range1,
        Range2,
        Range3
    }


    public enum EnumSupportedModesForPULS
    {
        /// <summary>
        /// FC6AStandardMode 0, FC5ACompatibleMode 1 and FT1AMode 2, then
        /// AccelerationAndDeceleration 256 through TwoMode 266.
        /// </summary>
        FC6AStandardMode, 
        FC5ACompatibleMode, 
        FT1AMode,
        AccelerationAndDeceleration = 256,
        ContinousOutputWithAccelerationOrDecelerationFrequency = 257,
        Default_7 = 258,
        Device_Type_167_SmartAxis_AI_Pro = 259,
        MECHATRONICS = 260,
        MODE_PULSE = 261,
        Mode1 = 262,
        Mode2 = 263,
        MultipleMode = 264,
        STANDARD = 265,
        TwoMode = 266
    }

    public enum EnumSupportsTagSymbol
    {
        /// <summary>
        /// NotSupported is 0 and the default, AllSupported 1 and SuportedUnallocatedTagsOnly 2;
        /// NanoAce2 and UnallocatedSymbolic sit at 256 and 257.
        /// </summary>
        NotSupported, 
        AllSupported, 
        SuportedUnallocatedTagsOnly,
        NanoAce2 = 256,
        UnallocatedSymbolic = 257
    }

    /// <summary>
    /// Built-in analog input addresses of the CPU (AI0, AI1).
    /// </summary>
    public enum EnumAnalogAddresses
    {
        /// <summary>
        /// Both values are set explicitly to the digit in their names, so AI1 stays 1 even if the
        /// members are reordered.
        /// </summary>
        AI0 = 0,
        AI1 = 1
    }

    public enum EnumFT1ATouchTypes
    {
        /// <summary>
        /// FT1A_X12 is 0 and the default, FT1A_X14 is 1.
        /// </summary>
        FT1A_X12,
        FT1A_X14
    }
    
    public enum EnumPULSDialogBoxStyleTypes
    {
        /// <summary>
        /// NotSupported is pinned to 0 and is the default; A9RankedPulseDialog opens the explicit
        /// block at 256 and ZenTellusPulseDialog closes it at 263.
        /// </summary>
        NotSupported = 0, 
        FC4AStyle, 
        FC6AStyle, 
        FT1AStyle,
        A9RankedPulseDialog = 256,
        FC5A_COMPATIBLE_STYLE = 257,
        FC5A_PULS = 258,
        FC6A_PULS_INSTRUCTION = 259,
        FT1A_PULS_INSTRUCTION = 260,
        NONE = 261,
        Style3 = 262,
        ZenTellusPulseDialog = 263
    }

    public enum EnumPWMDialogBoxStyleTypes
    {
        NotSupported = 0, 
        FC4AStyle, 
        FC6AStyle, 
        FT1AStyle,
        A9RankedPWMDialog = 256,
        /// <summary>
        /// EnhancedPulseOutput at 257 pushes every later explicit member up by one against the PULS
        /// and RAMP style enums: FC5A_COMPATIBLE_STYLE is 258 and NONE 262 here, but 257 and 261
        /// there.
        /// </summary>
        EnhancedPulseOutput = 257,
        FC5A_COMPATIBLE_STYLE = 258,
        FC5A_PWM = 259,
        FC6A_PWM_INSTRUCTION = 260,
        FT1A_PWM_INSTRUCTION = 261,
        NONE = 262,
        Style3 = 263,
        ZenTellusPWMDialog = 264
    }

    public enum EnumRAMPDialogBoxStyleTypes
    {
        /// <summary>
        /// Numbering matches the PULS style enum member for member, with NONE at 261 and Style3 at
        /// 262.
        /// </summary>
        NotSupported = 0, 
        FC4AStyle, 
        FC6AStyle, 
        FT1AStyle,
        A9RankedRAMPDialog = 256,
        FC5A_COMPATIBLE_STYLE = 257,
        FC5A_RAMP = 258,
        FC6A_RAMP_INSTRUCTION = 259,
        FT1A_RAMP_INSTRUCTION = 260,
        NONE = 261,
        Style3 = 262,
        ZenTellusRAMPDialog = 263
    }

    public enum EnumZRNDialogBoxStyleTypes
    {
        NotSupported = 0, 
        FC4AStyle, 
        FC6AStyle, 
        FT1AStyle,
        A9RankedZRNDialog = 256,
        FC5A_COMPATIBLE_STYLE = 257,
        FC5A_ZRN = 258,
        FC6A_ZRN_INSTRUCTION = 259,
        FT1A_ZRN_INSTRUCTION = 260,
        NONE = 261,
        /// <summary>
        /// With no Style3 member, ZenTellusZRNDialog is 262, one lower than the PULS and RAMP
        /// ZenTellus members at 263.
        /// </summary>
        ZenTellusZRNDialog = 262
    }

    public enum EnumBCDLSDialogBoxStyleTypes
    {
        /// <summary>
        /// NotSupported is 0, FC3AStyle 1 and FC4AStyle 2; this enum has no FC6A or FT1A style.
        /// </summary>
        NotSupported = 0, 
        FC3AStyle, 
        FC4AStyle
    }


    public enum EnumFunctionItemsForPULS
    {
        /// <summary>
        /// OperationMode 0 through ErrorStatus 5, in implicit order.
        /// </summary>
        OperationMode,
        OutputPulseFrequency,
        PulseCounting,
        PresetValue,
        CurrentValue,
        ErrorStatus
    }

    public enum EnumFunctionItemsForRAMP
    {
        /// <summary>
        /// OperationMode 0 through ErrorStatus 10 form the implicit block;
        /// AbsolutePositionModeSetting opens the explicit one at 256, a value distinct from
        /// AbsolutePositionMode at 7.
        /// </summary>
        OperationMode,
        SteadyPulseFrequency,
        InitialPulseFrequency,
        FrequencyChangeTime,
        FrequencyChangeCurve,
        ReversibleControlEnable,
        ControlDirection,
        AbsolutePositionMode,
        PresetValue,
        CurrentValue,
        ErrorStatus,
        AbsolutePositionModeSetting = 256,
        AccelerationTime = 257,
        FrequencyCurveSelection = 258,
        PulseCurrentValue = 259,
        PulseFrequencyS1 = 260,
        PulseFrequencyS2 = 261,
        ReversibleControl = 262,
        TargetPulseCounter = 263
    }

    public enum EnumFunctionItemsForZRN
    {
        /// <summary>
        /// ZRNMode 0 through ControlDirection 11 form the implicit block; InitialPulseFequency is 2
        /// while InitialPulseFrequency is a separate member at 256, so parsing the two names gives
        /// different values.
        /// </summary>
        ZRNMode,
        InitialOperationMode,
        InitialPulseFequency,
        CreepOperationMode,
        CreepPulseFrequency,
        ErrorStatus,
        SteadyPulseFrequency,
        AccelerationTime,
        DecelerationTime,
        TriggerToStartMonitoringOriginInput,
        ReversibleControlEnable,
        ControlDirection,
        InitialPulseFrequency = 256,
        Mode = 257,
        ReversibleOperation = 258,
        SlowPulseFrequency = 259,
        TriggerInput = 260
    }

    public enum EnumSettingNameForPULSControlRegister
    {
        /// <summary>
        /// NotSupported 0 and Reserved 1 come first, then OperationMode 2 through ErrorStatus 11
        /// with each high-word member directly before its low-word partner, PresetValueHighWord 7
        /// then PresetValueLowWord 8; the explicit block runs DHOM 256 to PULSE_COUNT_USE 265.
        /// </summary>
        NotSupported,
        Reserved,
        OperationMode,
        OutputPulseFrequency,
        OutputPulseFrequencyHighWord,
        OutputPulseFrequencyLowWord,
        PulseCounting,
        PresetValueHighWord,
        PresetValueLowWord,
        CurrentValueHighWord,
        CurrentValueLowWord,
        ErrorStatus,
        DHOM = 256,
        DKEEP = 257,
        DMODE = 258,
        DOSNO = 259,
        DPG = 260,
        DPL = 261,
        DPOT = 262,
        DSEL = 263,
        MODE = 264,
        PULSE_COUNT_USE = 265
    }

    public enum EnumSettingNameForRAMPControlRegister
    {
        /// <summary>
        /// The implicit block runs NotSupported 0 to Reserved 17, each high-word member directly
        /// before its low-word partner, SteadyPulseFrequency_HighWord 3 then
        /// SteadyPulseFrequency_LowWord 4; the explicit block runs AccelerationTime 256 to
        /// TargetPulseCounterLowerWord 269 with no gaps.
        /// </summary>
        NotSupported,
        OperationMode,
        SteadyPulseFrequency,
        SteadyPulseFrequency_HighWord,
        SteadyPulseFrequency_LowWord,
        InitialPulseFrequency,
        InitialPulseFrequency_HighWord,
        InitialPulseFrequency_LowWord,
        FrequencyChangeRate,
        FrequencyChangeTime,
        ReversibleControlEnable,
        ControleDirection,
        PresetValue_HihgWord,
        PresetValue_LowWord,
        CurrentValue_HighWrod,
        CurrentValue_LowWord,
        ErrorStatus,
        Reserved,
        AccelerationTime = 256,
        Empty = 257,
        PulseCurrentValue = 258,
        PulseCurrentValueLowerWord = 259,
        PulseFrequencyS1 = 260,
        PulseFrequencyS1LowerWord = 261,
        PulseFrequencyS2 = 262,
        PulseFrequencyS2LowerWord = 263,
        PulseOutputSettingBits = 264,
        Reserved1 = 265,
        Reserved2 = 266,
        Reserved3 = 267,
        TargetPulseCounter = 268,
        TargetPulseCounterLowerWord = 269
    }

    public enum EnumSettingNameForZRNControlRegister
    {
        /// <summary>
        /// NotSupported 0 through Reserved 15, then CreepPulseFrequencyLower 256 through
        /// SlowPulseFrequencyUpper 263; in the explicit block each Lower member precedes its Upper
        /// one, the reverse of the high-then-low order of the implicit block.
        /// </summary>
        NotSupported,
        InitialOperationMode,
        InitialPulseFrequency,
        InitialPulseFrequency_HighWord,
        InitialPulseFrequency_LowWord,
        CreepOperationMode,
        CreepPulseFrequency,
        CreepPulseFrequency_HighWord,
        CreepPulseFrequency_LowWord,
        SteadyPulseFrequency_HighWord,
        SteadyPulseFrequency_LowWord,
        AccelerationTime,
        DecelerationTime,
        ControlDirection,
        ErrorStatus,
        Reserved,
        CreepPulseFrequencyLower = 256,
        CreepPulseFrequencyUpper = 257,
        InitialPulseFrequencyLower = 258,
        InitialPulseFrequencyUpper = 259,
        NO_SETTING = 260,
        NowAreaAddress = 261,
        SlowPulseFrequencyLower = 262,
        SlowPulseFrequencyUpper = 263
    }

    public enum EnumCountingModeForHighSpeedCounter
    {
        /// <summary>
        /// AddingCounter is 0 and the default; the six modes run to ForeEdgeCount at 5.
        /// </summary>
        AddingCounter,
        UpDownSelectionReversibleCounter,
        DualPulseReversibleCounter,
        OneEdgeCount,
        TwoEdgeCount,
        ForeEdgeCount
    }


    public enum EnumMnemonicsAddressUnit
    {
        /// <summary>
        /// Bytes 0, Words 1, Undefined 2, then Word at 257 with 256 unused; Words and Word are
        /// different values, so comparing one against the other never matches.
        /// </summary>
        Bytes,
        Words,
        Undefined,
        Word = 257
    }

    /// <summary>
    /// Pulse Width Modulation Operation Mode Type
    /// </summary>
    public enum EnumRatioUnitsType
    {
        /// <summary>
        /// per100 is 0 and the default, per1000 1 and RATIO_PERCENT 256.
        /// </summary>
        per100,
        per1000,
        RATIO_PERCENT = 256
    }

    public enum EnumInterruptItemsForDIEI
    {
        /// <summary>
        /// I0 to I7 take 0 to 7, matching the digit in each name, and Timer follows at 8; the
        /// explicit block holds CPUErrorInterruptMask 256 and MasterInterrupt 257.
        /// </summary>
        I0,
        I1,
        I2,
        I3,
        I4,
        I5,
        I6,
        I7,
        Timer,
        CPUErrorInterruptMask = 256,
        MasterInterrupt = 257
    }

    /// <summary>
    /// Programming Modules Types 
    /// </summary>
    public enum EnumProgramTypes
    {
        /// <summary>
        /// Ladder 0, FBD 1 and ProgramNotSupported 2.
        /// </summary>
        Ladder,
        FBD,
        ProgramNotSupported
    }

    public enum EnumPJWFileType
    {
        /// <summary>
        /// WindLDRProject is 0 and the default.
        /// </summary>
        WindLDRProject,
        PartOfNV3Project,
        PartOfWindOI_NV4Project
    }

    /// <summary>
    /// Program Types 
    /// </summary>
    public enum EnumPrograms
    {
        /// <summary>
        /// MainProgram is 0 and the default, SubroutineProgram 1.
        /// </summary>
        MainProgram,
        SubroutineProgram
    }

    public enum EnumDataTypesFormat
    {
        /// <summary>
        /// WindLDRFormat is 0 and the default, NV4Format 1.
        /// </summary>
        WindLDRFormat,
        NV4Format
    }

    public enum EnumGeneralError
    {
        /// <summary>
        /// Members count up from PowerFailure 0 to UserOrLadderProgramExecutionError 25 and
        /// NotSupported 26; inserting an error in this list renumbers everything below it, while
        /// USER_EXEC_ERR stays fixed at 257.
        /// </summary>
        PowerFailure,                                   //Power Failure
        WatchdogTimerError,                             //Watchdog timer error
        DataLinkConnectionError,                        //Data Link Connection Error
        OvercurrentError,                               //Over-current error (Turns OFF the expansion Power of the power supply.)
        UserProgramSumCheckError1,                      //User program sum check error 1
        UserProgramCRCError,                            //User program CRC error
        TIMCNTPresetValueSumCheckError,                 //TIM/CNT preset value sum check error
        UserProgramSumCheckError2,                      //User program sum check error 2
        KeepDataSumCheckError,                          //Keep data sum check error
        KeepDataError,                                  //Keep Data Error
        UserOrLadderProgramSyntaxError,                 //User or ladder program syntax error
        UserProgramWritingError,                        //User program writing error
        UserProgramDownloadedError,                     //User program not yet downloaded
        ProtectOutputOverloadError,                     //Protected output overload
        SystemError,                                    //System Error
        BasicUnitError,                                 //Basic unit error
        CalendarClockError,                             //Calendar Clock Error
        ClockError,                                     //Clock error
        ExpansionBusInitializationError,                //Expansion Bus Initialization Error
        MemoryCartridgeTransferError,                   //Memory Cartridge Transfer Error
        SDMemoryCardTransferError,                      //SD Memory Card Transfer Error
        IOBusInitializeError,                           //I/O Bus Initialize Error
        IOBusError,                                     //I/O Bus Error
        INTERBUSMasterAccessError,                      //INTERBUS Master Access Error
        SDMemoryCardAccessError,                        //SD Memory Card Access Error
        UserOrLadderProgramExecutionError,              //User or ladder program execution error
        NotSupported,
        USER_EXEC_ERR = 257
    }

    /// <summary>
    /// Available Module Types For PIDA item in PIDA
    /// </summary>
    public enum EnumModuleTypesOfAnalogInputForPIDs
    {
        /// <summary>
        /// CPUorHMIModule 0, FC6AExpansionModule 1 and DataRegister 2, then CPUBuiltIn 3 and
        /// Cartridge 4, one numbering across both groups.
        /// </summary>
        CPUorHMIModule,
        FC6AExpansionModule,
        DataRegister,
        
        //For FC5A
        CPUBuiltIn,
        Cartridge
    }
    /// <summary>
    /// Module Item types for PIDA in PIDA Dialog
    /// </summary>
    public enum EnumModuleItemsOfAnalogInputForPIDA
    {
        /// <summary>
        /// CPUModule is 0 and CPUorHMIModule 1, so each ExpansionModuleSlot member is its slot
        /// number plus 1: ExpansionModuleSlot01 is 2 and ExpansionModuleSlot15 is 16.
        /// </summary>
        CPUModule,
        CPUorHMIModule,
        ExpansionModuleSlot01,
        ExpansionModuleSlot02,
        ExpansionModuleSlot03,
        ExpansionModuleSlot04,
        ExpansionModuleSlot05,
        ExpansionModuleSlot06,
        ExpansionModuleSlot07,
        ExpansionModuleSlot08,
        ExpansionModuleSlot09,
        ExpansionModuleSlot10,
        ExpansionModuleSlot11,
        ExpansionModuleSlot12,
        ExpansionModuleSlot13,
        ExpansionModuleSlot14,
        ExpansionModuleSlot15
    }

    /// <summary>
    /// Module Item types for PIDA in PIDD Dialog
    /// </summary>
    public enum EnumModuleItemsOfAnalogInputForPIDD
    {
        /// <summary>
        /// Same numbering as the PIDA analog input list, with Controller added at 17 after
        /// ExpansionModuleSlot15 at 16.
        /// </summary>
        CPUModule,
        CPUorHMIModule,
        ExpansionModuleSlot01,
        ExpansionModuleSlot02,
        ExpansionModuleSlot03,
        ExpansionModuleSlot04,
        ExpansionModuleSlot05,
        ExpansionModuleSlot06,
        ExpansionModuleSlot07,
        ExpansionModuleSlot08,
        ExpansionModuleSlot09,
        ExpansionModuleSlot10,
        ExpansionModuleSlot11,
        ExpansionModuleSlot12,
        ExpansionModuleSlot13,
        ExpansionModuleSlot14,
        ExpansionModuleSlot15,
        Controller
    }

    /// <summary>
    /// Available Module Types For PIDA item in PIDA
    /// </summary>
    public enum EnumModuleTypesOfAnalogOutputForPIDs
    {
        /// <summary>
        /// Numbered exactly like the analog input module types, CPUorHMIModule 0 to Cartridge 4.
        /// </summary>
        CPUorHMIModule,
        FC6AExpansionModule,
        DataRegister,

        //For FC5A
        CPUBuiltIn,
        Cartridge
    }
    /// <summary>
    /// Module Item types for PIDA in PIDA Dialog
    /// </summary>
    public enum EnumModuleItemsOfAnalogOutputForPIDA
    {
        /// <summary>
        /// Same numbering as the PIDA analog input list: ExpansionModuleSlot01 is 2 and
        /// ExpansionModuleSlot15 is 16.
        /// </summary>
        CPUModule,
        CPUorHMIModule,
        ExpansionModuleSlot01,
        ExpansionModuleSlot02,
        ExpansionModuleSlot03,
        ExpansionModuleSlot04,
        ExpansionModuleSlot05,
        ExpansionModuleSlot06,
        ExpansionModuleSlot07,
        ExpansionModuleSlot08,
        ExpansionModuleSlot09,
        ExpansionModuleSlot10,
        ExpansionModuleSlot11,
        ExpansionModuleSlot12,
        ExpansionModuleSlot13,
        ExpansionModuleSlot14,
        ExpansionModuleSlot15
    }

    /// <summary>
    /// Module Item types for PIDA in PIDD Dialog
    /// </summary>
    public enum EnumModuleItemsOfAnalogOutputForPIDD
    {
        /// <summary>
        /// Same as the PIDA output list, plus Controller at 17.
        /// </summary>
        CPUModule,
        CPUorHMIModule,
        ExpansionModuleSlot01,
        ExpansionModuleSlot02,
        ExpansionModuleSlot03,
        ExpansionModuleSlot04,
        ExpansionModuleSlot05,
        ExpansionModuleSlot06,
        ExpansionModuleSlot07,
        ExpansionModuleSlot08,
        ExpansionModuleSlot09,
        ExpansionModuleSlot10,
        ExpansionModuleSlot11,
        ExpansionModuleSlot12,
        ExpansionModuleSlot13,
        ExpansionModuleSlot14,
        ExpansionModuleSlot15,
        Controller
    }

    public enum EnumSupportedPIDAName
    {
        /// <summary>
        /// NotSupported is 0 and the default, PID 1, PIDA 2 and TPID_C108 256.
        /// </summary>
        NotSupported,
        PID, 
        PIDA,
        TPID_C108 = 256
    }

    public enum EnumWhereToExecuteAlarmValidationForPIDA
    {
        /// <summary>
        /// NotSupported is last at 3, so the default of this type is DialogOKClicked, not
        /// NotSupported.
        /// </summary>
        DialogOKClicked,
        ProgramConversion,
        Both,
        NotSupported
    }

    public enum EnumConnectionMode
    {
        /// <summary>
        /// Server 0, Client 1 and Both 2; Both is its own value, not a combination of the other
        /// two, since the type has no Flags attribute and 0 OR 1 gives 1, not 2.
        /// </summary>
        Server,
        Client,
        Both
    }

    public enum EnumConnectionType
    {
        /// <summary>
        /// Unused is 0 and the default; RemoteIOMaster is last at 8.
        /// </summary>
        Unused,
        MaintenanceCommunicationServer,
        UserCommunicationServer,
        UserCommunicationClient,
        UserCommunicationUDP,
        ModbusTCPServer,
        ModbusTCPClient,
        MCProtocolClient,
        RemoteIOMaster
    }

    public enum EnumDeviceAddressFormat
    {
        /// <summary>
        /// FC3AFormat is 0 and the default; NotSupported sits at 3, before DeviceAddressFormat_01
        /// at 256 and DeviceAddressFormat_02 at 257.
        /// </summary>
        FC3AFormat,
        FC5ABookFormat,
        FC6ABookFormat,
        NotSupported,
        DeviceAddressFormat_01 = 256,
        DeviceAddressFormat_02 = 257
    }

    public enum EnumUserAccountSettingsFunctions
    {
        /// <summary>
        /// WebServer 0, FTPServer 1 and AccessFromApp 2, then the explicit members 256 to 258 with
        /// FTP_SERVER_ACCESS_MANAGEMENT last.
        /// </summary>
        WebServer,
        FTPServer,
        AccessFromApp,
        ACCESSABLE_PATH_CONFIGURATION = 256,
        AccessKeyField = 257,
        FTP_SERVER_ACCESS_MANAGEMENT = 258
    }

    public enum EnumCommunicationInterface
    {
        /// <summary>
        /// Serial is 0 and the default, NotSupported 3.
        /// </summary>
        Serial,
        USB,
        Ethernet,
        NotSupported
    }

    public enum EnumOperationTypeForDownloadingCommentData
    {
        /// <summary>
        /// The values run Required 0, Optional 1 and UnNecessary 2, then
        /// DOWNLOAD_COMMENT_BY_DEFAULT at 256.
        /// </summary>
        Required,       //FT2A
        Optional,       //FC6A
        UnNecessary,     //FT1A,
        DOWNLOAD_COMMENT_BY_DEFAULT = 256
    }


    public enum EnumModuleConfigurationMode
    {
        /// <summary>
        /// EditorOnWindLDR is 0 and the default; NotSupported comes last at 5.
        /// </summary>
        EditorOnWindLDR,
        EditorOnFAS,
        Dialog,
        AnotherWindow,
        InOtherWays,
        NotSupported
    }

    public enum EnumSupportedDeviceTypesForDeviceDataList
    {
        /// <summary>
        /// ShiftRegister is set to 0 explicitly and the rest follow in order up to
        /// ExtraDataRegister at 12, so DataRegister4DigitsAddresses is 5 and
        /// DataRegister5DigitsAddresses 6.
        /// </summary>
        ShiftRegister = 0,
        TimerCurrent,
        TimerPreset,
        CounterCurrent,
        CounterPreset,
        DataRegister4DigitsAddresses,
        DataRegister5DigitsAddresses,
        AsiDataRegister,
        ExtendedDataRegister,
        NonRetentiveDataRegister4DigitsAddresses,
        NonRetentiveDataRegister5DigitsAddresses,
        SpecialDataRegister,
        ExtraDataRegister
    }
}

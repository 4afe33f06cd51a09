namespace WindLDR.DialogManager
{
    /// <summary>
    /// Rows of the PID monitor table (functionTableGrid) that the value editors write back, named by
    /// the item they hold; each value is the zero-based row index InitializeFunctionTableGrid gives
    /// the item: PV 0, MV 1, high/low alarm 3/4, sampling period 5, SP 7, P/I/D 8/9/10,
    /// derivative gain 11, ARW 12, AT bias 13, 14, 15, MV rate of change 16, manual MV 17, MV 18,
    /// proportional offset 20, control period 21, then alarms 3 to 6 with four rows each
    /// (type, value, hysteresis, delay time) from row 22.
    /// </summary>
    public enum PIDInstructionMonitorItems
    {
        PV = 0,
        MVTMP = 1,
        PRIASETUP = 3,
        PRIBSETUP = 4,
        Transfupperlimitsetting = 5,
        SCALINGSPEU = 7,
        KPG = 8,
        OUTMAXSETUP = 9,
        OUTMINSETUP = 10,
        ALARMEN = 11,
        ALARMREF1ST = 12,
        REFUPSETUP = 13,
        REFLOSETUP = 14,
        MANCTRLES = 15,
        HYSTERESIS = 16,
        KIG = 17,
        DEADBAND = 18,
        ALARMPMAX = 20,
        TRANSF = 21,
        ALARMTYPE_1 = 23,
        ALARMHYSTERESIS_1 = 24,
        ALARMPOS_1 = 25,
        ALARMTYPE_2 = 27,
        ALARMHYSTERESIS_2 = 28,
        ALARMPOS_2 = 29,
        ALARMTYPE_3 = 31,
        ALARMHYSTERESIS_3 = 32,
        ALARMPOS_3 = 33,
        ALARMTYPE_4 = 35,
        ALARMHYSTERESIS_4 = 36,
        ALARMPOS_4 = 37
    }

    /// <summary>
    /// Analog inputs (PIDTouchInputSettings.CmbAnalogInput) of the PID instruction whose process
    /// variable the monitor scales: the two CPU inputs are 0 and 1, the cartridge and module
    /// channels follow from 2.
    /// </summary>
    /// <summary>
    /// Grid column indexes and literal values as PIDAMonitor names them.
    /// </summary>
    public static class ConstantResource
    {
        public const int COLUMNINDEX_2 = 2, COLUMNINDEX_3 = 3, INTEGER_0 = 0, INTEGER_1 = 1;
        public const bool BOOL_FALSE = false;
    }

    public static class ControllerNamesResource
    {
        public const int eCPU_ANALOGINPUT_12BITV = 0;
        public const int eCPU_ANALOGINPUT_14BITV = 1;
        public const int eCPU_ANALOGINPUT_4CHTCMODULE_A_TYPE = 2;
        public const int eCPU_ANALOGINPUT_4CHTCMODULE_B_TYPE = 3;
        public const int eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_A_TYPE = 4;
        public const int eCPU_ANALOGINPUT_4CHTCMODULE_D_TYPE = 5;
        public const int eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_B_TYPE = 6;
        public const int eCPU_ANALOGINPUT_4CHTEMPERATUREINMODULE_C_TYPE = 7;
        // The built-in analog input as PIDTouchInputSettings.ModuleTypeForInputTab holds it.
        public const int eCPUBUILTIN_ANALOGINPUT = (int)WindLDR.Globals.PLCTypeDependentFunctionalities.EnumModuleTypesOfAnalogInputForPIDs.CPUorHMIModule;
    }
    /// <summary>
    /// Rows of the PID monitor table that Apply reads back into the instruction, at the same row
    /// indexes PIDAMonitor's apply uses: 1, 2, 18 and 19 are read-only status rows, 40 the MV limit
    /// setting.
    /// </summary>
    public enum PIDControlDataDisplayRows
    {
        PVAverage = 1,
        ErrorReading = 2,
        HighAlarm = 3,
        LowAlarm = 4,
        SamplePeriod = 5,
        ControlMode = 6,
        SetPoint = 7,
        ProportionalBand = 8,
        IntegralTime = 9,
        DerivativeTime = 10,
        DerivativeGain = 11,
        AntiReset1 = 12,
        ControlBias = 13,
        OutputMVHigh = 14,
        OutputMVLow = 15,
        OutputMVRateOfChange = 16,
        ManualModeOutputMV = 17,
        PVAverageResult = 18,
        ExternalDigitalBits = 19,
        ProportionalBandOffset = 20,
        ControlPeriod = 21,
        InputManipulatedVariableLimiterEnable = 40
    }

    /// <summary>
    /// Alarm types (the alarm type combo's index) that Apply treats apart: 0 turns the alarm off,
    /// 3 and 9 need a hysteresis smaller than the alarm value.
    /// </summary>
    public enum AlarmTypeInString
    {
        Disable = 0,
        ProcessValueLowAlarm = 3,
        DeviationHighLowAlarm = 9
    }

    /// <summary>
    /// Values Apply stores for an alarm turned off (hysteresis 1, delay 0) and the scale of the
    /// proportional band register (hundredths).
    /// </summary>
    public enum DefaultValues
    {
        DefaultDelayValue = 0,
        HysteresisDefaultValue = 1,
        MultiplyValueBy100 = 100
    }

    /// <summary>
    /// The MV limit setting of the PID instruction.
    /// </summary>
    public enum EnableSettings
    {
        Disable = 0,
        Enable = 1
    }
}

namespace WindLDR.Base.PIDInstructions
{
    /// <summary>
    /// Alarm types of the PID monitor's alarm type combo (0 to 9) as the alarm value rows treat
    /// them: 0 (none) has no value, 5 and 6 follow the process variable range, 1, 2, 7 and 8 are
    /// signed values.
    /// </summary>
    public enum PIDSettings
    {
        SelectBinaryData = 0,
        SelectPVCH3 = 1,
        SelectPVCH4 = 2,
        SelectPVCH1HB = 5,
        SelectPVCH2HB = 6,
        SelectPVREM1 = 7,
        SelectPVREM2 = 8
    }
}

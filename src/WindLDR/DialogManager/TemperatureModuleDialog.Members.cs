using WindLDR.CommonInterfaces;
using WindLDR.DataClasses.ExpansionModules;

namespace WindLDR.DialogManager
{
    public partial class TemperatureModuleDialog
    {
        #region [ Grid layout ]

        /// <summary>
        /// Rows of the program grids, in the order SetupProgramGrid fills them. CH0 has 20 rows
        /// (its cooling band and overlap last); CH1 has 18. The heater alarm row is added after
        /// the last row of each grid.
        /// </summary>
        private static class Row
        {
            public const int PROGRAM_SETPOINT = 0;
            public const int PROGRAM_TIME = 1;
            public const int PROGRAM_WAIT = 2;
            public const int PROGRAM_PROPORTIONAL = 3;
            public const int PROGRAM_I_SETTING = 4;
            public const int PROGRAM_D_SETTING = 5;
            public const int PROGRAM_ARW = 6;
            public const int PROGRAM_OUTPUT_RATE = 7;
            public const int PROGRAM_ALARM1 = 8;
            public const int PROGRAM_ALARM2 = 9;
            public const int PROGRAM_ALARM3 = 10;
            public const int PROGRAM_ALARM4 = 11;
            public const int PROGRAM_ALARM5 = 12;
            public const int PROGRAM_ALARM6 = 13;
            public const int PROGRAM_ALARM7 = 14;
            public const int PROGRAM_ALARM8 = 15;
            public const int PROGRAM_OUT_HIGH_LIMIT = 16;
            public const int PROGRAM_OUT_LOW_LIMIT = 17;
            public const int PROGRAM_COOL_P_BAND = 18;
            public const int PROGRAM_OVERLAP_DEADBAND = 19;
            public const int PROGRAM_HEATER_ALARM = 20;
            public const int PROGRAM_HEATER_ALARM_CH1 = 18;
        }

        /// <summary>
        /// Columns of the program grids (name, range, then one column per program step) and of
        /// the alarm grids (number, type, preset, hysteresis, timer).
        /// </summary>
        private static class Col
        {
            public const int PATTERN = 0;
            public const int RANGE_COL = 1;
            public const int STEP0 = 2;
            public const int STEP_LAST = STEP0 + TemperatureModuleBlocks.NumberOfProgramSteps - 1;
            public const int TYPE = 1;
            public const int PRESET = 2;
            public const int SUKIMA = 3;
            public const int TIMER = 4;
        }

        /// <summary>
        /// Number of alarms of a channel (rows of the alarm grid, alarm rows of the program grid).
        /// </summary>
        private static class Items
        {
            public const int NUM_OF_ALARMS = 8;
        }

        // The names the program grid part (TemperatureModuleDialog.OutputParametersAndProgramGrid) gives to the same rows, columns and alarm count.
        private const int grdRowNumberSetPoint1 = Row.PROGRAM_SETPOINT, grdRowNumberPrgTime = Row.PROGRAM_TIME,
            grdRowNumberPrgWait = Row.PROGRAM_WAIT, grdRowNumberPterm_1 = Row.PROGRAM_PROPORTIONAL,
            grdRowNumberItime_1 = Row.PROGRAM_I_SETTING, grdRowNumberDtime_1 = Row.PROGRAM_D_SETTING,
            grdRowNumberAWR_1 = Row.PROGRAM_ARW, grdRowNumberOutLimit = Row.PROGRAM_OUTPUT_RATE,
            grdRowNumberWarnings = Row.PROGRAM_ALARM1, grdRowNumberOutHighLimit = Row.PROGRAM_OUT_HIGH_LIMIT,
            grdRowNumberOutLowLimit = Row.PROGRAM_OUT_LOW_LIMIT, grdRowNumberCoolingPband_1 = Row.PROGRAM_COOL_P_BAND,
            grdRowNumberOverLap_1 = Row.PROGRAM_OVERLAP_DEADBAND, grdRowNumberHeaterAlarm_1 = Row.PROGRAM_HEATER_ALARM,
            grdRowNumberOverLapOrHBandAlarm = Row.PROGRAM_HEATER_ALARM_CH1, grdColumnNumberParamName = Col.PATTERN,
            grdColumnNumberPrgRange = Col.RANGE_COL, grdColumnNumberPrgStepNo1 = Col.STEP0,
            grdColumnNumberPrgStepNum = Col.STEP_LAST, MaxCountOfThereInDataGrid = Items.NUM_OF_ALARMS;

        #endregion

        #region [ Program step block ]

        /// <summary>
        /// Words of a program step block (Block 10-19 for CH0, 30-39 for CH1). CH1's blocks are
        /// 19 words long and end with the heater alarm; CH0 adds the cooling band and overlap.
        /// </summary>
        private const int sblkProgSetPoint = 0;
        private const int sblkProgSetTime = 1;
        private const int sblkProgWaitSetting = 2;
        private const int sblkProgPterm = 3;
        private const int sblkProgItime = 4;
        private const int sblkProgDtime = 5;
        private const int sblkProgAWR = 6;
        private const int sblkProgOutRateLimit = 7;
        private const int sblkProgAWS1 = 8;
        private const int sblkProgOutLimitMax = 16;
        private const int sblkProgOutLimitMin = 17;
        private const int sblkProgHeaterAlarm = 18;
        private const int sblkProgCPband = 19;
        private const int sblkProgOverlap = 20;

        private const int modulePrgTopBlock0 = TemperatureModuleBlocks.Block10Num;
        private const int modulePrgTopBlock1 = TemperatureModuleBlocks.Block30Num;

        #endregion

        #region [ Status bits and ranges ]

        /// <summary>
        /// Bits of the module status word (alarm 1 is bit 7, the heater alarm bit 6) and of the
        /// control status word (parameter error after the hold and external SP bits). Alarm 2 and
        /// 3 are also the external PV and manual-operation bits of the input settings word.
        /// </summary>
        private const int HeaterAlarmFlagBit = 0x0040;
        private const int Alarm2FlagBit = 0x0100;
        private const int Alarm3FlagBit = 0x0200;
        private const int Alarm4FlagBit = 0x0400;
        private const int Alarm5FlagBit = 0x0800;
        private const int Alarm6FlagBit = 0x1000;
        private const int Alarm7FlagBit = 0x2000;
        private const int Alarm8FlagBit = 0x4000;
        private const int ParameterErrorFlagBit = 0x0040;

        /// <summary>
        /// Input ranges: current/voltage inputs start at 0, J thermocouple ends at 1000 °C (also
        /// the milliseconds of one second of the monitor interval), the resistance thermometers
        /// end at 850.0/500.0 °C (1562.0/932.0 °F).
        /// </summary>
        private const int IN_CUR_VOL_MIN = 0;
        private const int IN_J_C_MAX = 1000;
        private const double IN_PT100_C_MAX_DECIMAL_PT = 850.0;
        private const double IN_PT100_F_MAX_DECIMAL_PT = 1562.0;
        private const double IN_JPT100_C_MAX_DECIMAL_PT = 500.0;
        private const double IN_JPT100_F_MAX_DECIMAL_PT = 932.0;

        /// <summary>
        /// Highest output limit (%) of a current output.
        /// </summary>
        private const int OutputHighLowLimitCurrentMax = 105;

        #endregion

        #region [ Diagrams ]

        // Program mode diagram: the time axis starts at GRAPH_LEFT, one step every GRAPH_STEP_WIDTH.
        private const int GRAPH_LEFT = 50;
        private const int GRAPH_BOTTOM = 190;
        private const int GRAPH_STEP_WIDTH = 90;

        // Combination diagram: the right/left edges of the input, combination, control and output
        // boxes, and the rows of CH0 (CH1 is at 100).
        private const int X_IN_CONFIG_RIGHT = 130;
        private const int X_IN_COMBINATION_LEFT = 160;
        private const int X_IN_COMBINATION_RIGHT = 320;
        private const int X_CONTROL_LEFT = 350;
        private const int X_CONTROL_CENTER = 410;
        private const int X_CONTROL_RIGHT = 470;
        private const int X_OUT_COMBINATION_LEFT = 600;
        private const int X_OUT_COMBINATION_RIGHT = 760;
        private const int X_OUT_COMBINATION_RIGHT_2 = 780;
        private const int X_OUT_CONFIG_LEFT = 810;
        private const int Y_CH0 = 40;
        private const int Y_CH_MID_1 = 52;
        private const int Y_CH_MID_3 = 130;

        #endregion

        #region [ State ]

        private ITemperatureModuleBlocks originalSettings;
        private int slotNumber;
        private int nodeNumber;
        private bool isMonitoring;
        private bool inMonitorReadOperation;
        private bool isInATOperationCH0;
        private bool isInATOperationCH1;
        private bool isManualModeCH0;
        private bool isManualModeCH1;
        private int inputCombinationCh1Index;
        private IConnection connection;
        private PLCCommunication.ConnectionManager connectionManager;
        private IProtocol protocol;

        #endregion

        #region [ Combo box items ]

        /// <summary>PV2 source (external PV combo).</summary>
        private enum PVTypeSelection
        {
            ModuleInput,
            AllocatedData
        }

        /// <summary>Proportional term setting (P selection combo).</summary>
        private enum ProportionSetOption
        {
            P_BandSetting,
            Gain_Setting
        }

        /// <summary>CH1 input combination combo.</summary>
        private enum InputCombinationCH1
        {
            InputCH1,
            OffsetCH0CH1,
            OffsetCH1CH0,
            AdditionCH0CH1,
            ExternalSetPoint,
            CascadeAuto
        }

        /// <summary>Heating/cooling control combo of CH0 (disabled: heating only).</summary>
        private enum OutTypeCH0
        {
            Heat,
            HeatCool
        }

        /// <summary>CH0 output combination combo.</summary>
        private enum TwoPointOutputCountCH0
        {
            Point1,
            Point2,
            Both2
        }

        /// <summary>Control mode combo (preset set point or program control).</summary>
        private enum TemperatureControlModeCH0
        {
            Manual,
            Program
        }

        /// <summary>
        /// Stored input types: 0-14 the thermocouple/RTD types in Celsius, 15-29 the same in
        /// Fahrenheit, then the current/voltage inputs.
        /// </summary>
        private enum ValueType
        {
            NTC2021Deg = 14,
            NTC2021Fahr = 29
        }

        /// <summary>Items of the module, cooling and program combos.</summary>
        private static class TemperatureControllerModule
        {
            /// <summary>Module combo indexes of the modules with heater alarm.</summary>
            public enum eModuleType
            {
                TWINLOOP = 4,
                FFDL = 5
            }

            public enum eTemperatureCoolingMethod
            {
                Air,
                Oil,
                Water
            }

            public enum eTemperatureProgramAtPrgStartAction
            {
                PVStart,
                PVRStart,
                SPStart
            }

            public enum eTemperatureProgramStepTimeUnit
            {
                Min,
                Sec
            }

            public enum Temp_End_Action
            {
                Termminate,
                Continue,
                Suspend
            }
        }

        #endregion
    }
}

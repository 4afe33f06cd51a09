/*
 * Declares two private enumerations for this form, each giving fixed, gap-free integer values to a
 * list of names.
 */
namespace WindLDR.DialogManager
{
    using System.Windows.Forms;
    using WindLDR.CommonInterfaces.DialogManager;

    public partial class PIDAMonitor : Form, IModelessDialog
    {
        /// <summary>
        /// Each value from 0 to 45 is used by exactly one member. Casting any int in that range
        /// gives a named member. A cast of 46 or more still succeeds but yields an unnamed value.
        /// </summary>
        private enum PIDD_GRID_ROW
        {
            PV = 0,
            LSP = 1,
            RSP = 2,
            KP = 3,
            KI = 4,
            KD = 5,
            MANUAL_OUTPUT_MV = 6,
            OUTPUT_MV = 7,
            PV_LOWER_RANGE_VALUE = 8,
            PV_UPPER_RANGE_VALUE = 9,
            SP_LOW_LIMIT = 10,
            SP_HIGH_LIMIT = 11,
            MV_LOW_LIMIT = 12,
            MV_HIGH_LIMIT = 13,
            ERROR_STATUS = 14,
            SP_LOWER_RANGE_VALUE = 15,
            SP_UPPER_RANGE_VALUE = 16,
            INHIBITED_OUTPUT = 17,
            INPUT_DEVIATION = 18,
            DEAD_BAND = 19,
            ST_UPDATE_CYCLE = 20,
            KP_LOW = 21,
            KP_HIGH = 22,
            KI_LOW = 23,
            KI_HIGH = 24,
            CONTROL_PERIOD = 25,
            MV_ANALOG_VALUE = 26,
            ST_CYCLE = 27,
            CONTROL_ACTION = 28,
            MANUAL_MODE_SELECT = 29,
            AUTO_MODE_SELECT = 30,
            CASCADE_MODE_SELECT = 31,
            MANUAL_MODE_ACTIVE = 32,
            AUTO_MODE_ACTIVE = 33,
            CASCADE_MODE_ACTIVE = 34,
            PV_TRACKING = 35,
            KP_DEPENDENT = 36,
            DERIVATIVE = 37,
            DERIVATIVE_DECAY = 38,
            INHIBITED = 39,
            PID_CONTROL_INHIBIT_MONITOR = 40,
            DERIVATIVE_ACTION_EXECUTION_MONITOR = 41,
            MV_DIGITAL_VALUE = 42,
            AUTO_TUNING = 43,
            AUTO_TUNING_GAIN = 44,
            /// <summary>
            /// This is the highest member; any new entry needs an explicit 46 to keep the run
            /// unbroken.
            /// </summary>
            AUTO_TUNING_PROGRESS = 45,
        }

        /// <summary>
        /// Five members take the explicit values 0 through 4, each used once, so reordering lines
        /// here changes no value.
        /// </summary>
        private enum dataGridViewcolum
        {
            No = 0,
            FunctionName = 1,
            FunctionValue = 2,
            Value = 3,
            Device = 4
        }
    }
}

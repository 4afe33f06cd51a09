using System.Resources;
using System.Windows.Forms;
using WindLDR.ConfigurationManagement;
using WLRNV4CommonDialog;

namespace WindLDR.DialogManager
{
    /// <summary>
    /// Temperature module
    /// ・Native 2 ch (FP-TC1)
    /// ・PT100 4 ch (FP-TC2)
    /// ・Thermocouple 4 ch (FP-TC4)
    /// </summary>
    public partial class TemperatureModuleDialog : Form
    {
        #region [ Fields ]

        /// <summary>
        /// Previous selected sensor type in CH1
        /// </summary>
        private static int previousSelectedSignalTypeCH1 = -1;

        /// <summary>
        /// Previous selected data type in CH1
        /// </summary>
        private static int previousSelectedDataTypeCH1 = -1;

        /// <summary>
        /// Previous selected sensor type in CH0
        /// </summary>
        private static int previousSelectedSignalTypeCH0 = -1;

        /// <summary>
        /// Previous selected data type in CH0
        /// </summary>
        private static int previousSelectedDataTypeCH0 = -1;

        /// <summary>
        /// Data register setting value to copy
        /// </summary>
        private static string dataRegisterValue = string.Empty;

        /// <summary>
        /// Internal relay setting value to copy
        /// </summary>
        private static string internalRelayValue = string.Empty;

        #endregion

        #region [ Enums ]

        /// <summary>
        /// Values are implicit and follow position from 0, so Unused is 0 and UpperLowerWithWait is
        /// 9; inserting or reordering a member renumbers every member after it.
        /// </summary>
        private enum Alarm
        {
            Unused,
            Upper,
            Lower,
            UpperLower,
            UpperLowerRange,
            AbsUpper,
            AbsLower,
            UpperWithWait,
            LowerWithWait,
            UpperLowerWithWait
        }

        private enum Channel
        {
            CH0,
            CH1
        }

        /// <summary>
        /// Implicit values run from OnOff = 0 to PID = 4, so reordering changes the number each
        /// control mode maps to.
        /// </summary>
        private enum ControlType
        {
            OnOff,
            P,
            PI,
            PD,
            PID
        }

        /// <summary>
        /// Cascade is 6; the three two-channel combinations sit between the single channels and the
        /// external modes.
        /// </summary>
        private enum InputCombinationType
        {
            Ch0,
            Ch1,
            AddCh0Ch1,
            SubCh0Ch1,
            SubCh1Ch0,
            ExternalSP,
            Cascade
        }

        private enum OutputType
        {
            Relay,
            Voltage,
            Current
        }

        /// <summary>
        /// CH1 tabs repeat the CH0 layout four places later, so InputParametersCH1 (4) equals
        /// InputParametersCH0 (0) plus 4, and Monitor is 8; keep both groups in the same order.
        /// </summary>
        private enum Tabs
        {
            InputParametersCH0,
            ControlParametersCH0,
            OutputParametersCH0,
            ProgramParametersCH0,
            InputParametersCH1,
            ControlParametersCH1,
            OutputParametersCH1,
            ProgramParametersCH1,
            Monitor
        }

        private enum TransferType
        {
            Download,
            Upload
        }

        /// <summary>
        /// NONE is 0, which makes it the value of a default ValueUnitType; TIMES is 10.
        /// </summary>
        private enum ValueUnitType
        {
            NONE,
            CELSIUS,
            FAHRENHEIT,
            PERCENT,
            SECOND,
            MINUTE,
            PER_MINUTE,
            CELSIUS_PER_MINUTE,
            FAHRENHEIT_PER_MINUTE,
            PERCENT_PER_MINUTE,
            TIMES
        }

        #endregion
    }
}

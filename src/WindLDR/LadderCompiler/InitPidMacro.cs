using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.Globals.ResourceManagement;

namespace WindLDR.LadderCompiler
{
    /// <summary>
    /// The devices of one PID instruction (coil type 1295) in a user-defined macro: when the macro
    /// is expanded, a device above 100 in the PID's rungs is an offset from these. Operand[0] is
    /// the PID's first operand (its control register block, used by all instructions but SET and
    /// RST), Operand[1] its second (its control relays, used by SET and RST), and so on.
    /// For the PIDST instruction (S1, S2, S3) it also holds the 29 settings that are the PIDST
    /// element's communication data: Setting[i] is the value the settings block moves into the
    /// register S1+3+i (operation mode at S1+3 ... derivative gain at S1+26), except slots 15, 20
    /// and 21 (S1+18, S1+23, S1+24), which hold the manual mode value, the module type and the data
    /// type, and slots 24 to 28: set point, then the four control bits at S2+0..3.
    /// </summary>
    public class InitPidMacro
    {
        private ISymbolTable symbolTable;

        public InitPidMacro(ISymbolTable symbolTable)
        {
            this.symbolTable = symbolTable;
            this.Operand = new string[3];
        }

        /// <summary>
        /// The PIDST settings of the element: its operands S1..S3 and its stored settings (an empty
        /// setting keeps 0).
        /// </summary>
        public InitPidMacro(ISymbolTable symbolTable, IRungElement rungElement)
            : this(symbolTable)
        {
            this.Operand = new string[] { string.Empty, string.Empty, string.Empty };
            for (int i = 0; i < Setting.Length; i++)
            {
                int value;
                if (int.TryParse(rungElement.GetCommunicationData(i), out value))
                {
                    Setting[i] = value;
                }
            }
        }

        /// <summary> The allocation numbers of the PID's operands, the instruction symbol left out. </summary>
        public string[] Operand { get; private set; }

        /// <summary> The 29 PIDST settings, in the order of the element's communication data. </summary>
        public int[] Setting { get; } = new int[29];

        public int OperationMode { get { return Setting[0]; } set { Setting[0] = value; } }
        public int LinearConversionValue { get { return Setting[1]; } set { Setting[1] = value; } }
        public int ConversionMaximumValue { get { return Setting[2]; } set { Setting[2] = value; } }
        public int ConversionMinimumValue { get { return Setting[3]; } set { Setting[3] = value; } }
        public int ProportionalGain { get { return Setting[4]; } set { Setting[4] = value; } }
        public int IntegralTime { get { return Setting[5]; } set { Setting[5] = value; } }
        public int DerivativeTime { get { return Setting[6]; } set { Setting[6] = value; } }
        public int IntegralStartCoefficientValue { get { return Setting[7]; } set { Setting[7] = value; } }
        public int InputFilterCoefficient { get { return Setting[8]; } set { Setting[8] = value; } }
        public int SamplingPeriod { get { return Setting[9]; } set { Setting[9] = value; } }
        public int ControlPeriod { get { return Setting[10]; } set { Setting[10] = value; } }
        public int HighAlarmValue { get { return Setting[11]; } set { Setting[11] = value; } }
        public int LowAlarmValue { get { return Setting[12]; } set { Setting[12] = value; } }
        public int OutputUpperLimit { get { return Setting[13]; } set { Setting[13] = value; } }
        public int OutputLowerLimit { get { return Setting[14]; } set { Setting[14] = value; } }
        public int ATSamplingPeriod { get { return Setting[16]; } set { Setting[16] = value; } }
        public int ATControlPeriod { get { return Setting[17]; } set { Setting[17] = value; } }
        public int ATSetPoint { get { return Setting[18]; } set { Setting[18] = value; } }
        public int ATOutputVariable { get { return Setting[19]; } set { Setting[19] = value; } }
        public int ModuleType { get { return Setting[20]; } set { Setting[20] = value; } }
        public int DataType { get { return Setting[21]; } set { Setting[21] = value; } }
        public int ProportionalBandOffset { get { return Setting[22]; } set { Setting[22] = value; } }
        public int DerivativeGain { get { return Setting[23]; } set { Setting[23] = value; } }
        public int SetPoint { get { return Setting[24]; } set { Setting[24] = value; } }
        public int ControlAction { get { return Setting[25]; } set { Setting[25] = value; } }
        public int AutoManualMode { get { return Setting[26]; } set { Setting[26] = value; } }
        public int OutputLimitEnable { get { return Setting[27]; } set { Setting[27] = value; } }
        public int IntegralStartCoefficientDisable { get { return Setting[28]; } set { Setting[28] = value; } }
        public int ManualModeValue { get { return Setting[15]; } set { Setting[15] = value; } }

        /// <summary> The settings were made in the FC5A-style dialog (module and data type, band offset, derivative gain). </summary>
        public bool Fc5a { get; set; }

        /// <summary> The operation modes, numbered as the dialog's list (setting 0). </summary>
        public enum OperationModes { NORMAL = 0, NORMAL_TUNE = 1, TUNE_NORMAL = 2, SET_POINT_ONLY = 3, TUNE = 4 }

        /// <summary> The input module types (setting 20): 0 is the generic 0-4095 input. </summary>
        public enum ModuleTypes { GENERIC = 0 }

        /// <summary> The data types of the values (setting 21). </summary>
        public enum DataTypes { WORD = 0, INTEGER = 1 }

        /// <summary> The integral start coefficient choice; DISABLE is the disable bit 0, the coefficient then in use. </summary>
        public enum IntegralMethod { DISABLE = 0, ENABLE = 1 }

        /// <summary> The proportional term: a gain, or a band (the second one with the integral start coefficient + 10000). </summary>
        public enum ProportionalBandStatus { DISABLE = 0, PV_DEVIATION = 1, PV_ENABLE = 2 }

        /// <summary> The linear conversion choice of the dialog. </summary>
        public enum LinearConversion { DISABLE = 0, ENABLE = 1 }

        /// <summary> Setting 1: bit 0 linear conversion, bit 1 proportional band. </summary>
        public enum LinearConversionValues { LC_DISABLE = 0, LC_ENABLE = 1, PV_ENABLE = 2, PVSV_ENABLE_LC = 3 }

        /// <summary> The output limit choice (control bit S2+2; 2 keeps the upper limit + 10000 as a percentage). </summary>
        public enum OutputLimitEnables { LIMIT_DISABLE = 0, LIMIT_ENABLE = 1, LIMIT_ENABLE_PERCENTAGE = 2 }

        /// <summary> The auto/manual control bit (S2+1). </summary>
        public enum AutoManualModes { AUTO = 0, MANUAL = 1 }

        /// <summary>
        /// The number of SET/RST lines at the end of the settings block: the four control bits, or
        /// three when the operation mode leaves out the control action bit (the first bit written
        /// is then S2+1).
        /// </summary>
        public int SetResetEndSequenceCount
        {
            get { return OperationMode != 0 ? 3 : 4; }
        }

        /// <summary>
        /// The range of set point, alarm and AT set point values: the linear conversion range when
        /// conversion is on, else 0-4095 for the generic module and 0-50000 for the other.
        /// </summary>
        private void GetProcessValueRange(out int minimum, out int maximum)
        {
            if ((LinearConversionValue & 1) != 0)
            {
                minimum = ConversionMinimumValue;
                maximum = ConversionMaximumValue;
            }
            else
            {
                minimum = 0;
                maximum = ModuleType == (int)ModuleTypes.GENERIC ? 4095 : 50000;
            }
        }

        /// <summary> True when the value is in one of the ranges (pairs of minimum, maximum); else the message gives the first range. </summary>
        private static bool IsInRange(int value, ref string message, params int[] ranges)
        {
            for (int i = 0; i + 1 < ranges.Length; i += 2)
            {
                if (value >= ranges[i] && value <= ranges[i + 1])
                {
                    return true;
                }
            }
            message = string.Format(XMLResourceManager.Default.GetMLString("IDS_CONSTANT_RANGE_FORMAT", "({0} to {1})"), ranges[0], ranges[1]);
            return false;
        }

        /// <summary> 1-100 %, kept + 10000 when the proportional band uses it. </summary>
        public bool IsIntegralStartCoefficientValid(ref string message) { return IsInRange(IntegralStartCoefficientValue, ref message, 1, 100, 10001, 10100); }

        /// <summary> The linear conversion limits are one word of the data type (signed for the generic module). </summary>
        public bool IsLinearConversionMaxValid(ref string message)
        {
            return ModuleType == (int)ModuleTypes.GENERIC || DataType == (int)DataTypes.INTEGER
                ? IsInRange(ConversionMaximumValue, ref message, short.MinValue, short.MaxValue) : IsInRange(ConversionMaximumValue, ref message, 0, ushort.MaxValue);
        }

        public bool IsLinearConversionMinValid(ref string message)
        {
            return ModuleType == (int)ModuleTypes.GENERIC || DataType == (int)DataTypes.INTEGER
                ? IsInRange(ConversionMinimumValue, ref message, short.MinValue, short.MaxValue) : IsInRange(ConversionMinimumValue, ref message, 0, ushort.MaxValue);
        }

        public bool IsSetPointValid(ref string message) { int min, max; GetProcessValueRange(out min, out max); return IsInRange(SetPoint, ref message, min, max); }
        public bool IsATSetPointValid(ref string message) { int min, max; GetProcessValueRange(out min, out max); return IsInRange(ATSetPoint, ref message, min, max); }
        public bool IsHighAlarmValueValid(ref string message) { int min, max; GetProcessValueRange(out min, out max); return IsInRange(HighAlarmValue, ref message, min, max); }
        public bool IsLowAlarmValueValid(ref string message) { int min, max; GetProcessValueRange(out min, out max); return IsInRange(LowAlarmValue, ref message, min, max); }

        /// <summary> x 0.01 s. </summary>
        public bool IsSamplingPeriodValid(ref string message) { return IsInRange(SamplingPeriod, ref message, 1, 10000); }
        public bool IsATSamplingPeriodValid(ref string message) { return IsInRange(ATSamplingPeriod, ref message, 1, 10000); }

        /// <summary> x 0.1 s. </summary>
        public bool IsControlPeriodValid(ref string message) { return IsInRange(ControlPeriod, ref message, 1, 500); }
        public bool IsATControlPeriodValid(ref string message) { return IsInRange(ATControlPeriod, ref message, 1, 500); }

        /// <summary> x 0.01 % (gain or band). </summary>
        public bool IsProportionalGainValid(ref string message) { return IsInRange(ProportionalGain, ref message, 1, 10000); }

        /// <summary> x 0.1 s; 0 leaves the term out. </summary>
        public bool IsIntegralTimeValid(ref string message) { return IsInRange(IntegralTime, ref message, 0, ushort.MaxValue); }
        public bool IsDerivativeTimeValid(ref string message) { return IsInRange(DerivativeTime, ref message, 0, ushort.MaxValue); }

        /// <summary> Percentages. </summary>
        public bool IsDerivativeGainValid(ref string message) { return IsInRange(DerivativeGain, ref message, 0, 100); }
        public bool IsATOutputVariableValid(ref string message) { return IsInRange(ATOutputVariable, ref message, 0, 100); }
        public bool IsInputFilterCoefficientValid(ref string message) { return IsInRange(InputFilterCoefficient, ref message, 0, 99); }
        public bool IsOutputLowerLimitValid(ref string message) { return IsInRange(OutputLowerLimit, ref message, 0, 100); }
        public bool IsManualModeValueValid(ref string message) { return IsInRange(ManualModeValue, ref message, 0, 100); }
        public bool IsProportionalBandOffsetValid(ref string message) { return IsInRange(ProportionalBandOffset, ref message, -100, 100); }

        /// <summary> 0-100 %; in percentage mode it is kept + 10000. </summary>
        public bool IsOutputUpperLimitValid(ref string message)
        {
            int offset = OutputLimitEnable == (int)OutputLimitEnables.LIMIT_ENABLE_PERCENTAGE ? 10000 : 0;
            return IsInRange(OutputUpperLimit - offset, ref message, 0, 100);
        }

        /// <summary> Writes the 29 settings into the element's communication data. </summary>
        public void SetMemberVariableToRungElementData(IRungElement rungElement)
        {
            for (int index = 0; index < Setting.Length; index++)
            {
                rungElement.SetCommunicationData(index, Setting[index].ToString());
            }
        }

        /// <summary>
        /// Takes the operands of the PID element. Operand 0 of an instruction box is its symbol, so
        /// the devices start at operand 1.
        /// </summary>
        public void SetRungElementDataToMemberVariable(IRungElement rungElement)
        {
            int count = rungElement.GetNoOfOperands() - 1;
            this.Operand = new string[count < 0 ? 0 : count];
            for (int i = 0; i < this.Operand.Length; i++)
            {
                this.Operand[i] = rungElement.GetOperand(i + 1).AllocationNumber;
            }
        }
    }
}

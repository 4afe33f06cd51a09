using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.TagManager;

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
            this.Operand = new string[0];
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

        /// <summary>
        /// The number of SET/RST lines at the end of the settings block: the four control bits, or
        /// three when the operation mode leaves out the control action bit (the first bit written
        /// is then S2+1).
        /// </summary>
        public int SetResetEndSequenceCount
        {
            get { return OperationMode != 0 ? 3 : 4; }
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

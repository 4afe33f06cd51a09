using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;


namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Class implementing Alternate Output(ALT) instruction.
    /// </summary>
    class SimAlternateOutput : InstructionImpl
    {

        #region Public Functions

        /// <summary>
        /// Default constructor.
        /// </summary>
        public SimAlternateOutput() { }

        /// <summary>
        /// Constructor accepting a Alternated Output instruction.
        /// </summary>
        /// <param name="parameter">Parameter represents the instruction to be
        /// processed.</param>
        public SimAlternateOutput(Parameter parameter) : base(parameter) { }

        /// <summary>
        /// Method to alter the Bit state
        /// </summary>
        /// <param name="simulatorPLC">Simulator PLC on which the instruction 
        /// should be executed.</param> 
        public override void Execute(SimPLC simulatorPLC)
        {
            // Runs only while the top of the calculation register is on; an off input leaves the
            // bit unchanged.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }
            WindLDR.DataClasses.Online.MonitorOperand operand =
                m_Parameter.GetOperand(0);
            // The bit is read and written back inverted on every scan with the input on.
            bool bitValue = this.GetOneBitValue(operand, simulatorPLC);
            this.SetOneBitValue(operand, !bitValue, simulatorPLC);
        }
        #endregion Public Functions
    }
}

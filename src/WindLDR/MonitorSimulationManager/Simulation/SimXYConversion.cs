using WindLDR.DataClasses.Online;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// CVXTY (X to Y) and CVYTX (Y to X): while the input is on, converts operand 1 through XY
    /// table number operand 0 and stores the result in operand 2. An undefined table, or a value
    /// outside the table, is an invalid operand error and leaves the destination as it was.
    /// </summary>
    class SimXYConversion : InstructionImpl
    {
        public SimXYConversion()
        { }

        public SimXYConversion(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            int index = (int)GetValue(a_SimPLC, WindLDR.Globals.Enums.EnumDataTypes.Word, m_Parameter.GetOperand(0).OperandString);
            if (!a_SimPLC.IsXYFSExecuted(index))
            {
                a_SimPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_OPERAND);
                return;
            }
            int source = (int)GetValue(a_SimPLC, m_Parameter.DataType, m_Parameter.GetOperand(1).OperandString);
            int result = (m_Parameter.CoilType == 1135) ? a_SimPLC.GetYValue(index, source) : a_SimPLC.GetXValue(index, source);
            if (!a_SimPLC.IsLastConversionSuccessful(index))
            {
                a_SimPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_OPERAND);
                return;
            }
            SetOperandValue(a_SimPLC, result, m_Parameter.DataType, m_Parameter.GetOperand(2).OperandString);
        }
    }
}

using System;
using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// ROOT: while the input is on, stores the square root of operand 0 in operand 1: rounded to
    /// a whole number for word and double-word data, as a float for float data. A negative or
    /// invalid float source is a format error.
    /// </summary>
    class SimRoot : InstructionImpl
    {
        public SimRoot()
        { }

        public SimRoot(Parameter a_Parameter)
            : base(a_Parameter)
        { }

        public override void Execute(SimPLC a_SimPLC)
        {
            if (!a_SimPLC.GetCalcRegister().Top())
            {
                return;
            }
            MonitorOperand source = m_Parameter.GetOperand(0);
            MonitorOperand destination = m_Parameter.GetOperand(1);

            if (m_Parameter.DataType == EnumDataTypes.Float)
            {
                float value = BitConverter.ToSingle(BitConverter.GetBytes(Get32BitValue(source, EnumDataTypes.Float, a_SimPLC, EnumOperandTypes.DESTINATION_OPERAND)), 0);
                if (float.IsNaN(value) || float.IsInfinity(value) || value < 0)
                {
                    a_SimPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                    return;
                }
                float result = CheckFloatResult(a_SimPLC, (float)Math.Sqrt(value));
                Set32BitValue(destination, BitConverter.ToUInt32(BitConverter.GetBytes(result), 0), a_SimPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                return;
            }

            long source_value = GetValue(a_SimPLC, m_Parameter.DataType, source.OperandString);
            SetOperandValue(a_SimPLC, (long)Math.Round(Math.Sqrt(source_value), MidpointRounding.AwayFromZero), m_Parameter.DataType, destination.OperandString);
        }
    }
}

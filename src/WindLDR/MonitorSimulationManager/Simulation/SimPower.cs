/*
 * Emulates the power instruction for the simulator. When the rung result is true, Execute reads
 * both sources as raw 32-bit patterns and reinterprets them as floats. It computes source 1 to the
 * power of source 2 with Math.Pow in double precision, narrows the result to float, passes it
 * through CheckFloatResult and writes its bits to the destination. Invalid inputs return with a
 * format error and no write, while zero to the power zero, NaN results and exceptions write 0
 * alongside the error.
 */
using System;
using System.Windows.Forms;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Emulates the power instruction: source 1 raised to source 2 as 32-bit floats.
    /// </summary>
    internal class SimPower : InstructionImpl
    {
        public SimPower()
        {
        }

        public SimPower(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand1 = m_Parameter.GetOperand(0);
            MonitorOperand sourceOperand2 = m_Parameter.GetOperand(1);
            MonitorOperand destinationOperand = m_Parameter.GetOperand(2);

            // Both operands are read as Float whatever the parameter's data type.
            uint sourceValueSrc = Get32BitValue(sourceOperand1, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

            uint sourceValueS = Get32BitValue(sourceOperand2, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

            float srcOp1 = BitConverter.ToSingle(BitConverter.GetBytes(sourceValueSrc), 0);
            float srcOp2 = BitConverter.ToSingle(BitConverter.GetBytes(sourceValueS), 0);

            if ((!GlobalFunctions.IsValidFloatValue(srcOp1)) || (!GlobalFunctions.IsValidFloatValue(srcOp2)))
            {
                // Either source being invalid stops before any write, so the destination keeps its
                // prior value.
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                return;
            }

            // Zero to the power zero is treated as undefined: a format error with a result of 0.
            if ((srcOp1 == 0) && (srcOp2 == 0))
            {
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                Set32BitValue(destinationOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                return;
            }

            float floatPower = 0;
            uint destinationValue;

            try
            {
                // For example, 2 to the power 10 gives 1024, and -8 to the power 1/3 gives NaN
                // because Math.Pow takes no real roots of negative bases. Zero to the power -1
                // gives positive infinity, which passes on to CheckFloatResult.
                floatPower = (float)Math.Pow(srcOp1, srcOp2);

                // A NaN result, for example a negative base with a fractional exponent, writes 0
                // and raises a format error.
                if (System.Single.IsNaN(floatPower))
                {
                    simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                    Set32BitValue(destinationOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    return;
                }
            }
            catch (Exception e)
            {
                // Math.Pow reports problems through NaN and infinity rather than exceptions, so
                // this is a fallback path that also shows a dialog.
                MessageBox.Show(e.Source + ": " + e.Message);
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                Set32BitValue(destinationOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                return;
            }

            // Overflow such as infinity is left to CheckFloatResult.
            floatPower = CheckFloatResult(simulatorPLC, floatPower);

            try
            {
                // Stores the float's bit pattern rather than a numeric conversion; for example,
                // 1024f becomes 0x44800000.
                destinationValue = BitConverter.ToUInt32(BitConverter.GetBytes(floatPower), 0);
            }
            catch
            {
                destinationValue = 0;
            }

            Set32BitValue(destinationOperand, destinationValue, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
        }
    }
}

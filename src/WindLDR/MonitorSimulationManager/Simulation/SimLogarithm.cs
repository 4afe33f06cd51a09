/*
 * Emulates the logarithm and exponential instructions on single-precision floats. When the rung
 * result is true, Execute reads the source as 32 raw bits and reinterprets them as a float. It
 * rejects invalid values and guards LOG and LN against zero and negative inputs. It then computes
 * the result in double precision, narrows it to float, passes it through CheckFloatResult and
 * writes its bit pattern to the destination. Some error paths write a fallback result before
 * raising UserProgramExecutionEror, while the invalid-input path leaves the destination untouched.
 */
using System;
using System.Windows.Forms;

using WindLDR.DataClasses.Online;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    /// <summary>
    /// Emulates LOG, LN and EXP on a 32-bit float.
    /// </summary>
    internal class SimLogarithm : InstructionImpl
    {

        public SimLogarithm()
        {
        }

        public SimLogarithm(Parameter parameter)
            : base(parameter)
        {
        }

        public override void Execute(SimPLC simulatorPLC)
        {
            // When the condition on top of the calc register is false, nothing runs and the
            // destination keeps its old value.
            if (!simulatorPLC.GetCalcRegister().Top())
            {
                return;
            }

            MonitorOperand sourceOperand = m_Parameter.GetOperand(0);
            MonitorOperand destinationOperand = m_Parameter.GetOperand(1);

            uint sourceValueSrc = Get32BitValue(sourceOperand, EnumDataTypes.Float, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND);

            // The word pair arrives as raw bits, and reinterpreting the same bytes gives the
            // float; for example, 0x3F800000 becomes 1.0f.
            float srcOp = BitConverter.ToSingle(BitConverter.GetBytes(sourceValueSrc), 0);

            if (!GlobalFunctions.IsValidFloatValue(srcOp))
            {
                // Unlike the domain errors below, an invalid source returns before any write.
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                return;
            }

            // EXP is not guarded here because exponentiation is defined for every float input.
            if ((m_Parameter.CoilType == EnumCoilTypes.LOG) || (m_Parameter.CoilType == EnumCoilTypes.LN))
            {
                // A negative input writes 0; zero writes 0xFF800000, the float bit pattern for
                // negative infinity.
                if (srcOp < 0)
                {
                    simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                    Set32BitValue(destinationOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    return;
                }
                else if (srcOp == 0)
                {
                    simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_FORMAT);
                    Set32BitValue(destinationOperand, 0xFF800000, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                    return;
                }
            }

            float floatLog = 0;

            try
            {
                switch (m_Parameter.CoilType)
                {
                    case EnumCoilTypes.LOG:
                        {
                            floatLog = (float)Math.Log10(srcOp);
                            break;
                        }
                    case EnumCoilTypes.LN:
                        {
                            // Natural logarithm: the base is e.
                            floatLog = (float)Math.Log(srcOp, Math.E);
                            break;
                        }
                    case EnumCoilTypes.EXP:
                        {
                            // Large inputs overflow single precision: EXP(100) is about 2.7e43 as
                            // a double, above the float maximum of about 3.4e38, so the cast gives
                            // positive infinity.
                            floatLog = (float)Math.Exp(srcOp);
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                // These Math calls report domain problems as NaN or infinity rather than by
                // throwing, so this handler is a fallback that also shows a dialog before writing
                // 0.
                MessageBox.Show(e.Source + ": " + e.Message);
                simulatorPLC.UserProgramExecutionEror(ScreenCommon.ERROR_CODE_INVALID_OPERAND_STATUS);
                Set32BitValue(destinationOperand, 0, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
                return;
            }

            // Result checks and error flags for an out-of-range float are left to
            // CheckFloatResult.
            floatLog = CheckFloatResult(simulatorPLC, floatLog);

            uint destinationValue;
            try
            {
                // Reverses the read-side reinterpretation so the destination holds the float's bit
                // pattern; for example, 1.0f becomes 0x3F800000.
                destinationValue = BitConverter.ToUInt32(BitConverter.GetBytes(floatLog), 0);
            }
            catch
            {
                destinationValue = 0;
            }

            Set32BitValue(destinationOperand, destinationValue, simulatorPLC, EnumOperandTypes.DESTINATION_OPERAND_STATUS);
        }
    }
}

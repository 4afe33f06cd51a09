/*
 * Simulates a jump to a label. When the top of the calculation register is set, it looks up the
 * label number from the first operand and returns that label's instruction index as the next one
 * to run. It falls through to the next instruction when the condition is false or a jump operation
 * is active. Execute does nothing because all the work happens in GetNextMnemonicAddress.
 */
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLJMP : InstructionImpl
    {
        public SimLJMP()
        {

        }

        public SimLJMP(Parameter a_Parameter)
            : base(a_Parameter)
        {
            
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            //Execution will be done in GetNextMnemonicAddress().
        }

        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            if (a_SimPLC.GetJumpOperation())
            {
                return (a_iMnemonicIndex = a_iMnemonicIndex + 1);
            }

            if (a_SimPLC.GetCalcRegister().Top())
            {
                MonitorOperand mopSource1 =  m_Parameter.GetOperand(0);
                int iLabel = Get16BitValue(mopSource1, Globals.Enums.EnumDataTypes.Word, a_SimPLC, Globals.Enums.EnumOperandTypes.Constant );
                int iIndex = a_SimPLC.GetLabelAddress(iLabel);
                // A label that is not found raises an error, and execution continues with the next
                // instruction instead of jumping.
                if (iIndex == -1)
                {
                    a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NO_LABEL_FOUND);
                    a_iMnemonicIndex++;
                }
                else
                {
                    a_iMnemonicIndex = iIndex;
                }
            }
            else
            {
                a_iMnemonicIndex++;
            }

            return a_iMnemonicIndex;
        }
    }
}

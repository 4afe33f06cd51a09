/*
 * Simulates a subroutine call, which is carried out while choosing the next instruction index
 * rather than in Execute. When the top of the calculation register is set, the label exists and
 * nesting is below the model's limit, it raises the nesting count and runs the user program from
 * the label's index. It then restores the caller's calculation register and decides where
 * execution continues.
 */
using WindLDR.DataClasses.Online;

using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLCAL : InstructionImpl
    {
        const int MAX_NEST_FC3A = 10;
        const int MAX_NEST_FC4A = 4;

        public SimLCAL()
        {

        }

        public SimLCAL(Parameter a_Parameter)
            : base(a_Parameter)
        {
            
        }

        public override void Execute(SimPLC a_SimPLC)
        {
            //Execution will be done in GetNextMnemonicAddress().
        }

        public override int GetNextMnemonicAddress(SimPLC a_SimPLC, int a_iMnemonicIndex)
        {
            // While a jump operation is active, the call is skipped and execution moves to the
            // next instruction.
            if (a_SimPLC.GetJumpOperation())
            {
                return (a_iMnemonicIndex = a_iMnemonicIndex + 1);
            }

            if (a_SimPLC.GetCalcRegister().Top())
            {
                MonitorOperand mopSource1 =  m_Parameter.GetOperand(0);
                int iLabel = Get16BitValue(mopSource1, Globals.Enums.EnumDataTypes.Word, a_SimPLC, Globals.Enums.EnumOperandTypes.Constant );
                int iIndex = a_SimPLC.GetLabelAddress(iLabel);
                // An unknown label raises an error and falls through to the next instruction.
                if (iIndex == -1)
                {
                    a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NO_LABEL_FOUND);
                    a_iMnemonicIndex++;
                }
                else
                {
                    int iNestCount;
                    if (a_SimPLC.IsFc3a())
                        iNestCount = MAX_NEST_FC3A;
                    else    //FC4A
                        iNestCount = MAX_NEST_FC4A;
                    // FC3A allows 10 nested calls and any other model 4, so with 4 calls already
                    // active on FC4A the new call is refused with an error.
                    if (iNestCount <= a_SimPLC.GetSubRoutineNestedCount())
                    {
                        a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.EXCEED_MAX_NESTING);
                        a_iMnemonicIndex++;
                    }
                    else
                    {
                        int iCallerNestCount = a_SimPLC.GetSubRoutineNestedCount();

                        a_SimPLC.IncSubRoutineNestedCount();

                        //Keep current calc register.
                        CalcRegister calcRegister = new CalcRegister(a_SimPLC.CalcRegister);

                        a_SimPLC.RunUserProgram(iIndex);

                        //Restore calc register.
                        a_SimPLC.CalcRegister = calcRegister;

                        // A return through SimLRET brings the count back to the caller's value,
                        // and execution continues after the call. Otherwise -1 is returned, the
                        // same value SimLRET gives after a return.
                        if (iCallerNestCount == a_SimPLC.GetSubRoutineNestedCount())
                        {
                            a_iMnemonicIndex++;
                        }
                        else
                        {
                            //From SUBROUTINE to CALL
                            a_iMnemonicIndex = -1;
                        }
                    }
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

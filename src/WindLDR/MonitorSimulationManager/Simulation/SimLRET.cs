

/*
 * Simulates a subroutine return, handled while choosing the next instruction rather than in
 * Execute. Unlike the call and the jump, it does not test the calculation register.
 */
using GlobalFunctions = WindLDR.Globals.Functions.GlobalFunctions;
using Enums = WindLDR.Globals.Enums;

namespace WindLDR.MonitorSimulationManager.Simulation
{
    class SimLRET : InstructionImpl
    {
        const int MAX_NEST_FC3A = 10;
        const int MAX_NEST_FC4A = 4;

        public SimLRET()
        {

        }

        public SimLRET(Parameter a_Parameter)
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

            // A return with no active call raises an error and continues with the next
            // instruction. Otherwise the nesting count drops by one and -1 is returned, and
            // SimLCAL spots the return by comparing the count with its own caller's value.
            if (0 == a_SimPLC.GetSubRoutineNestedCount())
            {
                a_SimPLC.UserProgramExecutionEror((int)Enums.EnumATSpecialFunctionErrorCodes.NO_CALLING_ROUTINE_FOUND);
                a_iMnemonicIndex++;
            }
            else
            {
                a_SimPLC.DecSubRoutineNestedCount();

                //Exit normally.
                a_iMnemonicIndex = -1;
            }

            return a_iMnemonicIndex;
        }
    }

}
